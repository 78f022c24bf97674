/*
 * Posts form data to a web service and handles the reply, either as a Shift_JIS text message or as
 * a PKCS#12 file saved to SaveFilePath. CreateWebRespose stores the reply in the inherited
 * webResponse field. IsValidResponseMessage, GetResponseMessage, IsDownloadAvailable and
 * DownloadPkcs12RawData all read that field, so they need a successful CreateWebRespose first, and
 * CloseWebResponse releases it afterwards. Web errors and read errors are logged and turned into
 * false or an empty string instead of being thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CertificateManagementTool
{
    public class CertificateData : CertificateManagementData
    {
        /// <summary>
        /// Target path for DownloadPkcs12RawData. FileStream rejects an empty path, so if it is
        /// never set the download logs an error and returns false.
        /// </summary>
        private string saveFilePath = string.Empty;

        /// <summary>
        /// 保存する電子証明書ファイルのパス
        /// </summary>
        public string SaveFilePath
        {
            get { return saveFilePath; }
            set { saveFilePath = value; }
        }

                /// <summary>
        /// WebサービスのURLとPOSTデータを指定してWebResponseを生成する
        /// </summary>
        /// <param name="webServiceUrl">WebサービスのURL</param>
        /// <param name="postData">POSTデータ</param>
        /// <returns>成功時true 失敗時false</returns>
        public bool CreateWebRespose(string webServiceUrl, string postData)
        {
            try
            {
                //Shift_JISエンコード指定
                var encoding = Encoding.GetEncoding
                    (
                        "shift_jis",
                        new EncoderExceptionFallback(),
                        new DecoderExceptionFallback()
                    );

                //ASCIIエンコード
                var postDataBytes = Encoding.ASCII.GetBytes(postData);

                //リクエスト用クラスの生成（引数：WebサービスのURL）
                var webRequest = WebRequest.Create(webServiceUrl);
                // The timeout is in milliseconds and comes from a resource string. A non-numeric
                // value throws FormatException, which neither catch below handles, so it reaches
                // the caller.
                webRequest.Timeout = int.Parse(Properties.Resources.WebRequestTimeout);
                // リクエストのメソッドをPOSTに
                webRequest.Method = "POST";

                webRequest.ContentType = Properties.Resources.WebResponseContentTypeApplicaitonUrlEncoded;
                // The content length must match the bytes written below. Encoding.ASCII sends any
                // non-ASCII character as '?', so postData should already be ASCII, such as
                // URL-encoded text.
                webRequest.ContentLength = postDataBytes.Length;

                //https接続時のサーバ証明書検証
                ServicePointManager.ServerCertificateValidationCallback
                    = new RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);

                // The validation callback is process-wide and replaces any callback set elsewhere.
                // It is assigned before the request stream opens the connection, where the HTTPS
                // handshake takes place.
                var requestStream = webRequest.GetRequestStream();
                requestStream.Write(postDataBytes, 0, postDataBytes.Length);
                requestStream.Close();

                // GetResponse throws WebException for error HTTP status codes. On success the
                // response stays open in the shared field until CloseWebResponse is called.
                webResponse = webRequest.GetResponse();

                return true;
            }
            catch (EncoderFallbackException ex)
            {
                LogHelper.LogWithEnv("WebサービスのURLとPOSTデータを指定してWebResponseを生成する。(不明なエラー )", ex);
                return false;
            }
            catch (WebException ex)
            {
                LogHelper.LogWithEnv("WebサービスのURLとPOSTデータを指定してWebResponseを生成する。(不明なエラー )", ex);
                //通信異常の詳細を取得するには、Statusメンバを確認してください
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    //応答詳細はHttpWebResponseオブジェクトのResponseUriプロパティで取得できます
                    var response = (HttpWebResponse)ex.Response;
                    // With ProtocolError the server did reply, so ex.Response holds the HTTP
                    // response whose URI, status code and description are printed to the console.
                    Console.WriteLine(response.ResponseUri);
                    //ステータスコードと説明文は
                    //HttpWebResponseオブジェクトのStatusCodeプロパティとStatusDescriptionプロパティで取得できます
                    Console.WriteLine("{0}:{1}", response.StatusCode, response.StatusDescription);
                }
                return false;
            }
        }

        private static bool OnRemoteCertificateValidationCallback(object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Same rule as RenrevoWebAccessService: the server certificate is accepted only with no
            // SSL policy errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// 戻り値メッセージチェック
        /// </summary>
        /// <returns>戻り値メッセージがGID戻り値フォーマットであればTRUE
        /// それ以外(null）で有ればFALSEを返します</returns>
        public bool IsValidResponseMessage()
        {
            // The comparison is exact and case-sensitive, so "text/plain; charset=Shift_JIS" with
            // a space would not match. It throws if no response has been stored.
            if (webResponse.ContentType == "text/plain;charset=Shift_JIS")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 戻り値？null時はStringEmptyを格納してから戻す
        ///             Stringの時：Shift_JISで読み込んでから戻す
        /// </summary>
        /// <returns>戻り値</returns>
        public string GetResponseMessage()
        {
            var serverMessage = string.Empty;

            // Any other content type yields an empty string without reading the body.
            if (webResponse.ContentType == "text/plain;charset=Shift_JIS")
            {
                serverMessage = GetResponseServerMessage(webResponse);
            }

            return serverMessage;
        }

        /// <summary>
        /// WebResponseを閉じる
        /// </summary>
        public void CloseWebResponse()
        {
            webResponse?.Close();
        }

        /// <summary>
        /// ダウンロード可能判定
        /// </summary>
        /// <returns>
        /// 問題なければTrue、 ダウンロードできなかった場合はFalseを返す
        /// </returns>
        public bool IsDownloadAvailable()
        {
            // The PKCS#12 content type comes from a resource. Any other type, such as the
            // plain-text error reply, means there is nothing to save.
            if (webResponse.ContentType == Properties.Resources.WebResponseContentTypePkcs12)
            {
                //コンテントがPKCS#12ならば受信成功
                return true;
            }
            return false;
        }

        /// <summary>
        /// ダウンロード処理
        /// </summary>
        /// <returns>正常処理時True</returns>
        public bool DownloadPkcs12RawData()
        {
            try
            {
                var stream = webResponse.GetResponseStream();

                // This is only the chunk size; the loop copies a body of any length. For example,
                // 2500 bytes are written as 1000, 1000 and 500 before Read returns 0.
                var readSize = 1000; //読み込みサイズ

                // FileMode.Create overwrites any existing file at the path. The data goes only to
                // the file; the inherited RawData property is not filled here.
                var fs = new FileStream(SaveFilePath, FileMode.Create);

                while (true)
                {
                    var rawData = new byte[readSize];
                    var size = stream.Read(rawData, 0, readSize);
                    // Read may return fewer bytes than requested before the end, so only size
                    // bytes are written. Zero marks the end of the body.
                    if (size == 0)
                    {
                        break;
                    }

                    fs.Write(rawData, 0, size);
                }
                stream.Close();
                fs.Close();

                return true;
            }
            catch (Exception e)
            {
                // Any failure, such as a bad path, a denied access or a broken stream, is logged
                // and reported as false.
                LogHelper.LogWithEnv("電子証明書をダウンロードする。(不明なエラー )", e);
                return false;
            }
        }

        /// <summary>
        /// Webサーバからの応答メッセージを取得する
        /// </summary>
        /// <param name="webResponse">webResponse</param>
        /// <returns>レスポンスのメッセージ 取得できない場合は空文字</returns>
        private string GetResponseServerMessage(WebResponse webResponse)
        {
            //このメソッドではメッセージ内容を問わない為コンテンツタイプは表示しない
            try
            {
                //Webレスポンスの文字コードを取得
                var encoding = Encoding.GetEncoding("shift_jis");

                //Webレスポンスストリーム読み込み
                var streamReader = new StreamReader(webResponse.GetResponseStream(), encoding);
                // The whole body is decoded as Shift_JIS, which matches the charset that
                // GetResponseMessage requires before calling this.
                var responseData = streamReader.ReadToEnd();
                streamReader.Close();

                return responseData;
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("ダウンロードできない場合のサーバーレスポンスのエラーメッセージを取得する。(不明なエラー )", ex);

                // Failures are logged and turned into an empty string, unlike RenrevoWebAccessService,
                // which rethrows.
                return string.Empty;
            }
        }
    }
}
