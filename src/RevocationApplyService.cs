
namespace CertificateManagementTool
{
    /// <summary>
    /// 失効申請サービス
    /// </summary>
    public class RevocationApplyService : RenrevoWebAccessService
    {
        /// <summary>
        /// No state or request logic here; everything comes from RenrevoWebAccessService.
        /// </summary>
        public RevocationApplyService()
        {
            //do nothing
        }
    }
}
