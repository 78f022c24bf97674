/*
 * Performs the reference-number check for certificate issuance. CreateWebResponse posts the
 * reference number and a hash of the PIN through the shared base request. IsDownloadAvailable then
 * decides from the response content type whether the check passed. Afterwards DownloadCsrfToken
 * reads the response body as the token, and SetDefaultFileNameFromHeader takes a suggested file
 * name from Content-Disposition. All of these read the inherited webResponse field, so
 * CreateWebResponse must run first and the body can be consumed once.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using CertificateManagementTool;
using NLog;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// 証明書発行申請からの遷移時はReferNoを、PinCodeを
    /// 照合処理成功後はCsrfTokenProperty、を通しで利用する。
    /// </summary>
    public class ObtainCertificateAuthenticationService : RenrevoWebAccessService
    {
        /// <summary>
        /// 参照番号をプロパティで保持するクラスのフィールド定義            
        /// </summary>
        private ReferNo referNo;

        /// <summary>
        /// 照合処理の結果として得られる、CSRFトークンをプロパティで保持するクラスのフィールド定義            
        /// </summary>
        private string csrfToken;

        /// <summary>
        /// 照合処理の結果として得られる、ダウンロードファイル提案名をプロパティで保持するクラスのフィールド定義            
        /// </summary>
        private string defaultDownloadFileName;

        /// <summary>
        /// 参照番号をセットするプロパティの定義            
        /// </summary>
        public ReferNo ReferNo
        {
            get { return this.referNo; }
            set { this.referNo = value; }
        }

        /// <summary>
        /// 照合処理の結果として得られる、CSRFトークンを返すプロパティ                        
        /// </summary>
        public string CsrfToken
        {
            get { return this.csrfToken; }
        }

        /// <summary>
        /// 照合処理の結果として得られる、ダウンロードファイル提案名を返すプロパティ                        
        /// </summary>
        public string DefaultDownloadFileName
        {
            get { return this.defaultDownloadFileName; }
            set { this.defaultDownloadFileName = value; }
        }

        /// <summary>
        /// 照合処理HTTP応答オブジェクト生成
        /// </summary>
        /// <param name="referNo"></param>
        /// <param name="pinCode"></param>
        /// <returns></returns>
        public bool CreateWebResponse(ReferNo referNo, PinCode pinCode)
        {
            string serviceUrl = Resources.UrlReferAuthentication_Release;

            // Builds a body such as referno=<encoded number>&pinhash=<encoded hash>. The PIN
            // itself is never posted, only the URL-encoded hash from PinCode; the method uses its
            // arguments rather than the ReferNo property.
            string postData = string.Format("referno={0}&pinhash={1}"
                , referNo.UrlEncode()
                , pinCode.GetUrlEncodedHash()
            );

            // Every handler rethrows the exception unchanged, so callers see the original type.
            // The returned true only means no exception was raised.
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
            catch (WebException)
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
        /// </summary>
        /// <returns></returns>
        public bool IsDownloadAvailable()
        {
            // No response exists yet, so nothing can be downloaded.
            if (webResponse == null)
            {
                return false;
            }

            // The content type must equal the resource string exactly; a value with added
            // parameters such as a charset does not match.
            if (webResponse.ContentType == Resources.WebResponseContentTypeOctetStream)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CSRFトークンをダウンロードし、CsrfTokenプロパティに保持する。
        /// 
        /// 後続の処理に向けて、
        /// HTTP応答のドキュメント情報の臨時ファイルに保存されている
        /// CSRFトークンをローカル変数に読み込む。
        /// </summary>
        /// <returns></returns>
        public bool DownloadCsrfToken()
        {
            // CSRFトークンを読み取る
            try
            {
                // Disposing the reader closes the response stream, so the body is read only once
                // per response.
                using (StreamReader sr = new StreamReader(
                    webResponse.GetResponseStream(),
                    Encoding.ASCII
                ))
                {
                    this.csrfToken = sr.ReadToEnd();
                }

                return true;
            }
            catch (Exception)
            {
                // On any failure, including a missing response, the method returns false and
                // csrfToken keeps its previous value.
                return false;
            }
        }

        /// <summary>
        /// HTTPヘッダに含まれる、ダウンロードファイルの提案名を読み込み、内部で保持する
        /// </summary>
        public void SetDefaultFileNameFromHeader()
        {
                // Cleared first, so a missing or empty header leaves an empty name rather than the
                // previous one.
                this.defaultDownloadFileName = string.Empty;
                // A missing header becomes an empty string, and percent-escapes in the whole
                // header value are decoded before parsing.
                string headerString = Uri.UnescapeDataString(webResponse.Headers["Content-Disposition"] ?? string.Empty);
                if (!String.IsNullOrEmpty(headerString))
                {
                    // When "filename*=" is absent, the plain "filename=" is read. Any charset
                    // prefix of the extended form stays in the name.
                    int extendedIndex = headerString.IndexOf("filename*=");
                    // Example: attachment; filename="cert.p12" gives "cert.p12" after the index
                    // plus 9, then cert.p12 once the quotes are removed. Everything up to the end
                    // of the header is kept. If neither marker occurs, IndexOf returns -1 and the
                    // substring starts at index 8.
                    this.defaultDownloadFileName = (extendedIndex < 0
                        ? headerString.Substring(headerString.IndexOf("filename=") + 9)
                        : headerString.Substring(extendedIndex + 10))
                        .Replace("\"", "");
                }
        }

    }
}
