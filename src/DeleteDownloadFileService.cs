using NLog;
using NLog.Config;

namespace CertificateManagementTool
{
    /// <summary>
    /// 今後使わない
    /// </summary>
    public class DeleteDownloadFileService : RenrevoWebAccessService
    {
    }
}
