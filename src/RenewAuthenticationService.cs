/*
 * Sends the renewal authentication request and reads back its XML result. CreateWebResponse posts
 * the user ID, authentication code and CSRF token. IsDownloadAvairable accepts only a text/xml
 * response, and DownloadXml then reads the body as UTF-8 into XmlString. Calls must follow that
 * order because all of them use the inherited webResponse.
 */
using NLog;
using System;
using System.IO;
using System.Text;
using CertificateManagementTool;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// 更新認証通信HTTP応答オブジェクト生成               
    /// </summary>
    public class RenewAuthenticationService : RenrevoWebAccessService
    {
        /// <summary>
        /// Holds the XML body once DownloadXml succeeds; it can also be set from outside.
        /// </summary>
        private string xmlString;
        
        public string XmlString
        {
            set { this.xmlString = value; }
            get { return xmlString; }
        }

        /// <summary>
        /// HTTP応答オブジェクト生成
        /// OKボタン押下時に、ユーザーIDと認証キーを引数として起動
        /// 成功判定はstatusプロパティ
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="authCode"></param>
        /// <param name="csrfToken"></param>
        /// <returns></returns>
        public bool CreateWebResponse(RenrevoCodeBase userId, AuthenticationCode authCode, RenrevoCodeBase csrfToken)
        {
            string serviceUrl = Resources.UrlRenewAuthentication_Release;
            // Produces userid=<encoded>&authcode=<encoded>&token=<encoded>, with each value
            // URL-encoded by its own type.
            string postData
                = string.Format("userid={0}&authcode={1}&token={2}"
                , userId.UrlEncode()
                , authCode.UrlEncode()
                , csrfToken.UrlEncode());

            // HTTP応答を生成
            if (!base.CreateWebResponse(serviceUrl, postData))
            {
                // A false result from the base request means no usable response.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 更新認証通信HTTP応答するドキュメント情報の精査                
        /// </summary>
        /// <returns></returns>
        public bool IsDownloadAvairable()
        {
            // Without a response there is no XML to read.
            if (webResponse == null)
            {
                return false;
            }

            // HTTP応答中のContentTypeから処理を分岐
            if (webResponse.ContentType == Resources.WebResponseContentTypeTextXml)
            {
                // Only an exact match with the text/xml resource string counts as success.
                return true;
            }

            return false;
        }

        /// <summary>
        /// HTTPのメッセージボディのストリームから、
        /// XML文字列を取り出す
        /// </summary>
        /// <returns></returns>
        public bool DownloadXml()
        {
            // The body is decoded as UTF-8 and read to the end in a single pass.
            try
            {
                // HTTPストリームを取得
                StreamReader sr = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding("UTF-8"));

                // HTTPストリームのXMLデータを取り出してバッファに保持
                this.xmlString = sr.ReadToEnd();

                // HTTPストリーム クローズ
                sr.Close();

                return true;
            }
            catch (ArgumentNullException)
            {
                // All three handlers rethrow unchanged, so the caller gets the original exception.
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
