/*
 * Makes the provisional renewal application. CreateWebResponse posts the user ID and a Base64
 * email signature. An octet-stream response means the application was accepted. DownloadCsrfToken
 * then reads the body as ASCII into CsrfToken, which later requests use. Failures while reading
 * are logged and reported as false.
 */
using CertificateManagementTool.Properties;
using NLog;
using System;
using System.IO;
using System.Text;

namespace CertificateManagementTool
{
    /// <summary>
    /// 更新証明書仮申請処理
    /// ユーザーIDとメール署名を引数に起動
    /// CSRFトークンを返却
    /// </summary>
    public class RenewProvisionalApplyService : RenrevoWebAccessService
    {
        /// <summary>
        /// Empty until DownloadCsrfToken succeeds; exposed read-only.
        /// </summary>
        private string csrfToken;

        /// <summary>
        /// 照合処理の結果として得られる、CSRFトークンを返すプロパティ                        
        /// </summary>
        public string CsrfToken
        {
            get { return this.csrfToken; }
        }

        /// <summary>
        /// 更新証明書仮申請する
        /// 引数は、ユーザーIDとメールメッセージの署名(Base64)
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="emailBase64SignData"></param>
        public bool CreateWebResponse(RenrevoCodeBase userId, RenrevoCodeBase emailBase64SignData)
        {
            string serviceUrl = Resources.UrlRenewProvisionalApply_Release;
            // The user ID is URL-encoded, while the signature goes through EncodePostDataParameter
            // instead.
            string postData
                = string.Format("userid={0}&&email={1}"
                , userId.UrlEncode()
                , emailBase64SignData.EncodePostDataParameter());

            // Handlers rethrow unchanged, and true is returned whenever the base call does not
            // throw, whatever it returns.
            try
            {
                base.CreateWebResponse(serviceUrl, postData);
            }
            // 送信前に非同期で接続中止したとき発生
            catch (EncoderFallbackException)
            {
                throw;
            }
            // 送信中に非同期で接続中止したとき発生
            catch (System.Net.WebException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return true;
        }

        /// <summary>
        /// 照合処理のHTTP応答するドキュメント情報の精査                
        /// 2017.08.01
        /// パスワードが違っていた場合は、status=NGのタグが返ってくるので、
        /// Content-type: application/octet-stream であったら、OKが返ってきている場合です。
        /// それ以外は NGが返ってきています
        /// </summary>
        /// <returns></returns>
        public bool IsDownloadAvailable()
        {
            if (webResponse == null)
            {
                return false;
            }

            // The comparison is exact, so a content type with extra parameters is treated as a
            // rejection.
            if (webResponse.ContentType == Resources.WebResponseContentTypeOctetStream)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CSRFトークンをダウンロードし、CsrfTokenプロパティに保持する。
        /// </summary>
        /// <returns></returns>
        public bool DownloadCsrfToken()
        {
            // CSRFトークンを読み取る
            try
            {
                // Disposing the reader closes the response stream; the body is read once.
                using (StreamReader sr = new StreamReader(
                    webResponse.GetResponseStream(),
                    Encoding.ASCII
                ))
                {
                    this.csrfToken = sr.ReadToEnd();
                }

                return true;
            }
            catch (Exception exc)
            {
                // The exception is logged with its context before false is returned; csrfToken
                // keeps its previous value.
                LogHelper.LogWithEnv("CSRFトークンをダウンロードし、CsrfTokenプロパティに保持する。(システムエラー)", exc);
                return false;
            }
        }
    }
}
