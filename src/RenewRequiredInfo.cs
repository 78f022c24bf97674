/*
 * Holds the inputs of a renewal request, which AppendRenewElement writes into Renew/RequiredInfo
 * XML. The contact type is kept as an enum and becomes a Japanese label only when the XML is
 * written.
 */
namespace CertificateManagementTool
{
    public class RenewRequiredInfo
    {
        private RenrevoTelephoneNumber telephoneNumber;
        private RenrevoCodeBase officeName;
        private RenrevoCodeBase emailAddress;
        private RenewContactTypeEnum renewContactType;
        private RenrevoCodeBase renewContactDescription;

        public RenrevoTelephoneNumber TelephoneNumber { get => telephoneNumber; set => telephoneNumber = value; }
        public RenrevoCodeBase OfficeName { get => officeName; set => officeName = value; }
        public RenrevoCodeBase EmailAddress { get => emailAddress; set => emailAddress = value; }
        public RenewContactTypeEnum RenewContactType { get => renewContactType; set =>renewContactType = value; }
        public string RenewContactTypeGetDisplayName()
        {
            string[] typeNameArray = { "なし", "入金について", "その他" };

            // The cast indexes the array, so the array's order must match the enum: None 0 "なし",
            // Deposit 1 "入金について", Others 2 "その他". Any other value throws IndexOutOfRangeException.
            return typeNameArray[(int)this.renewContactType];
        }
        public RenrevoCodeBase RenewContactDescription { get => renewContactDescription; set => renewContactDescription = value; }

        //なし ,入金について ,その他
        public enum RenewContactTypeEnum
        {
            /// <summary>
            /// The order of declaration fixes the integer values that
            /// RenewContactTypeGetDisplayName uses as indexes.
            /// </summary>
            None,
            Deposit,
            Others
        };

    }

   
}
