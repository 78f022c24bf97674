/*
 * Holds the inputs of a revocation request: a telephone number and a reason code, whose display
 * text ReasonString looks up in the project's resources.
 */
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    public class RevocationRequiredInfo
    {
        private RenrevoTelephoneNumber telephone;
        private string reasonCode;
        private string reasonString;

        public RenrevoTelephoneNumber Telephone { get => telephone; set => telephone = value; }
        public string ReasonCode { get => reasonCode; set => reasonCode = value; }

        public string ReasonString
        {
            get
            {
                string result = string.Empty;
                // Only "10" and "12" map to resource strings. Any other code, including null,
                // gives an empty string, since a null switch value falls through to default.
                switch (this.reasonCode)
                {
                    case "10":
                        result = Resources.RevocationRequiredInfoReason_10_Compromise;
                        break;
                    case "12":
                        result = Resources.RevocationRequiredInfoReason_12_Discontinuance;
                        break;
                    default:
                        result = string.Empty;
                        break;
                }
                return result;
            }
        }

        public RevocationRequiredInfo()
        {
            this.reasonString = string.Empty;
            // Telephone starts as an instance rather than null, so callers can read it before
            // assigning one.
            this.telephone = new RenrevoTelephoneNumber("");
        }
    }
}
