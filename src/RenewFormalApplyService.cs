
/*
 * Holds an XML string for the formal renewal application; the string can only be set, and no
 * request is built here.
 */
namespace CertificateManagementTool
{
    /// <summary>
    /// 更新証明書本申請処理
    /// XMLを引数に本申請
    /// ローカルにダウンロードされている更新証明書クラスを返却する
    /// </summary>
    public class RenewFormalApplyService : RenrevoWebAccessService
    {
        private string xmlString;
        
        public string XmlString
        {
            set { this.xmlString = value; }
        }
    }
}
