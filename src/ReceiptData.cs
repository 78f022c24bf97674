/*
 * Builds a fixed Japanese receipt text for a user, signs it as CMS data with that user's
 * certificate, posts form data to a URL and reads back the server's reply. The constructor fills
 * RawData from the certificate description, so CreateEncodingSignData can be called right away and
 * leaves its Base64 result in Base64SignData. CreateWebResponse stores the reply in webResponse,
 * which GetResponseMessage, IsValidResponseMessage and GetResponseServerMessage then read, so it
 * must run first. ParseResponseMessage splits the reply text into an id, a description and a date.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CertificateManagementTool
{
    public class ReceiptData : CertificateManagementData
    {
        /// <summary>
        /// Source of the user id and romaji name placed in the receipt; read only while the
        /// constructor builds RawData.
        /// </summary>
        CertificateDescription certDesc;
        string receiptString = null;
        /// <summary>
        /// Stays null until CreateEncodingSignData has run.
        /// </summary>
        string base64SignData = null;

        public string ReceiptString
        {
            get { return receiptString; }
        }
        public string Base64SignData
        {
            get { return base64SignData; }
        }

        public ReceiptData(CertificateDescription certDesc)
        {
            this.certDesc = certDesc;

            GenerateReceiptStringAndRawData();
        }

        /// <summary>
        /// Placeholder {0} receives the user id and {1} the romaji name. The text is turned into
        /// Shift_JIS bytes for RawData, so the signature covers those bytes rather than the UTF-16
        /// string.
        /// </summary>
        private void GenerateReceiptStringAndRawData()
        {
            string userId = certDesc.BasicInfoUserId;
            string userName = certDesc.BasicInfoNameRomaji;

            string format = null;
            format += "\t\t\t\t受領書" + "\r\n";
            format += "\r\n";
            format += " ユーザーID　：　{0}" + "\r\n";
            format += " 氏名　　　　 ：　{1}" + "\r\n";
            format += " " + "\r\n";
            format += " 電子証明書をダウンロードし、記載事項に誤りがないことを確認しました。" ;

            receiptString = string.Format(format, userId, userName);
            RawData = Encoding.GetEncoding("shift_jis").GetBytes(receiptString);
        }

        /// <summary>
        /// The SignedCms is built without the detached flag, so the encoded output embeds RawData
        /// itself. The signer is identified by subject key identifier, and ComputeSignature throws
        /// if the certificate has no usable private key.
        /// </summary>
        public void CreateEncodingSignData(CertificateDescription certificateDescription)
        {
            // X509データに署名し、Base64でエンコードしたデータを生成し、encodingSignDataプロパティに保持する。
            var rsa = certificateDescription.Certificate.GetRSAPrivateKey();
            
            try
            {
                rsa = certificateDescription.Certificate.GetRSAPrivateKey();
            }
            catch (DivideByZeroException e)
            {
                LogHelper.LogWithEnv("X509データに署名し、Base64でエンコードしたデータを生成し、encodingSignDataプロパティに保持する。(不明なエラー )", e);
            }

            ContentInfo content = new ContentInfo(RawData);
            SignedCms signedCms = new SignedCms(SubjectIdentifierType.SubjectKeyIdentifier, content);
            CmsSigner cmsSigner = new CmsSigner(certificateDescription.Certificate);
            signedCms.ComputeSignature(cmsSigner);
            var sign = signedCms.Encode();
            base64SignData = System.Convert.ToBase64String(sign);
        }

        /// <summary>
        /// Returns true only when a response arrives. Any WebException returns false, and an HTTP
        /// error status also prints its URI and status to the console. Other exception types
        /// propagate to the caller.
        /// </summary>
        public bool CreateWebResponse(string sendReceiptUrl, string postData)
        {
            try
            {
                // 送信データをバイト型に変換します。
                byte[] stringBytes = Encoding.ASCII.GetBytes(postData);

                // The default proxy and the certificate callback set below are process-wide
                // settings, so they also govern every later WebRequest in the application.
                WebRequest webRequest = WebRequest.Create(sendReceiptUrl);
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultNetworkCredentials;

                // メソッド
                webRequest.Method = "POST";
                // ContentType
                webRequest.ContentType = "application/x-www-form-urlencoded";
                // バイト数を指定
                webRequest.ContentLength = stringBytes.Length;
                // 証明書を使用して相手を認証する場合
                // BouncyCastle Ocspライブラリなどで、OCSPリクエスト（認証局に対して証明書の有効性のリクエストを出す処理）する場合は使用
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                Stream stream = webRequest.GetRequestStream();
                stream.Write(stringBytes, 0, stringBytes.Length);
                stream.Close();

                // This call sends the request. A non-success HTTP status surfaces as a
                // WebException with ProtocolError rather than as a returned response.
                webResponse = webRequest.GetResponse();

                return true;
            }
            catch (WebException e)
            {
                LogHelper.LogWithEnv("Webレスポンスを作成する。(不明なエラー )", e);
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    HttpWebResponse response = (HttpWebResponse)e.Response;
                    Console.WriteLine(response.ResponseUri);
                    Console.WriteLine("{0}:{1}", response.StatusCode, response.StatusDescription);
                    return false;
                }
            }
            // Any other WebException, such as a refused connection or a timeout, is a failure too.
            return false;
        }
 
        /// <summary>
        /// Returns null if no response was stored, or if the content type is not exactly
        /// "text/plain;charset=Shift_JIS". The comparison is ordinal, so a change in case or
        /// spacing also yields null.
        /// </summary>
        public string GetResponseMessage()
        {
           string responseMessage = null;
            if (webResponse == null) return responseMessage;
            if (webResponse.ContentType == "text/plain;charset=Shift_JIS")
            {
                responseMessage = GetResponseServerMessage(webResponse);
            }
            return responseMessage;
        }
 

        /// <summary>
        /// Reads webResponse without a null check, so it needs a prior CreateWebResponse call that
        /// returned true.
        /// </summary>
        public bool IsValidResponseMessage()
        {
            return webResponse.ContentType == "text/plain;charset=Shift_JIS";
        }
        
        /// <summary>
        /// Checks the status on the field this.webResponse but reads the body from the argument.
        /// GetResponseMessage passes that same object, so both refer to one response.
        /// </summary>
        private string GetResponseServerMessage(WebResponse webResponse)
        {
            string responseMessage = string.Empty;
             try
            {
                // Stateを返さない時はエラー応答データを返さない
                if (((HttpWebResponse)this.webResponse).StatusCode != HttpStatusCode.OK)
                {
                    // Any status other than 200 returns the literal "error" without reading the
                    // body.
                    return "error";
                }

                // ストリームから読み込む
                Stream stream = webResponse.GetResponseStream();

                Encoding shiftJis = System.Text.Encoding.GetEncoding("shift_jis");
                using (StreamReader sr = new StreamReader(stream, shiftJis))
                {
                    // Decodes the whole body as Shift_JIS, matching the charset that
                    // GetResponseMessage required.
                    responseMessage = sr.ReadToEnd();
                }
                // Closeする
                stream.Close();
            }
            catch (Exception e)
            {
                // A read failure is only logged. The method then returns the empty string, because
                // responseMessage is assigned only after ReadToEnd completes.
                LogHelper.LogWithEnv("Webレスポンスメッセージを作成する。(不明なエラー )", e);
            }


            return responseMessage;
        }

        //HTTPレスポンス解析
        public bool ParseResponseMessage(string responseMessage,out string messageId,out string messageDesc,out string receiveDate )
        {
            // Expects "id:desc,date". For example, "A1:ok,x" yields messageId A1, messageDesc ok
            // and receiveDate x. Any other count of commas or colons returns false. If only the
            // colon check fails, receiveDate has already been set. A null message throws.
            messageId = string.Empty;
            messageDesc = string.Empty;
            receiveDate = string.Empty;
            var tokens = responseMessage.Split(',');
            if (tokens.Length != 2) return false;

            string responseMessageAndId = tokens[0];
            receiveDate = tokens[1];
            var messageAndDesc = responseMessageAndId.Split(':');
            if (messageAndDesc.Length != 2) return false;
            messageId = messageAndDesc[0];
            messageDesc = messageAndDesc[1];


            return true;
        }

        // 検証エラーのない証明書のみを信頼
        private static bool OnRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any policy error, such as a name mismatch or an untrusted chain, rejects the server
            // certificate.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

    }

}
