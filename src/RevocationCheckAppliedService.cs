
namespace CertificateManagementTool
{
    /// <summary>
    /// 失効申請済み確認サービスクラス        
    /// </summary>
    public class RevocationCheckAppliedService : RenrevoWebAccessService
    {

        /// <summary>
        /// Adds nothing to RenrevoWebAccessService; all request handling is inherited.
        /// </summary>
        public RevocationCheckAppliedService()
        {
            // do nothing
        }

    }
}
