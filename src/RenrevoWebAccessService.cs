/*
 * Talks to the web service. It posts form data, reads the Shift_JIS text reply, parses its
 * "ID:description" status, and separately builds base64 CMS signed data over RawData. The methods
 * rely on this order: CreateWebResponse, then ReadResponseMessage, which fills responseMessage,
 * then StatusCode or IsWebResponseStatusOK, and finally CloseWebResponse; each step dereferences
 * what the earlier one stored. Unlike CertificateData, failures here reach the caller, some of
 * them after logging. The request steps are protected virtual, so a subclass can replace stream or
 * response handling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

namespace CertificateManagementTool
{
    /// <summary>
    /// GIDへWebリクエスト/Webレスポンスのデータ出し入れ処理を行います。
    /// </summary>
    public class RenrevoWebAccessService
    {
        /// <summary>
        /// Set by SetWebResponse and read by every response method. It stays null until
        /// CreateWebResponse succeeds.
        /// </summary>
        protected WebResponse webResponse;

        private byte[] rawData;
        private string base64SignData;

        /// <summary>
        /// アクセス結果の応答データ
        /// </summary>
        protected string responseMessage;


        /// <summary>
        /// 署名対象となるX509データを作成し、格納するプロパティ
        /// </summary>
        public byte[] RawData
        {
            get { return rawData; }
            set { rawData = value; }
        }

        /// <summary>
        /// X509データに署名し、Base64でエンコードしたデータを取得するプロパティ
        /// </summary>
        public string Base64SignData
        {
            get { return base64SignData; }
        }

        /// <summary>
        /// 取得した応答データを取得するプロパティ
        /// </summary>
        public string ResponseMessage
        {
            get { return responseMessage; }
        }

        /// <summary>
        /// ステータスコードを取得するプロパティ
        /// </summary>
        public string StatusCode
        {
            get
            {
                string messageId;
                string messageDesc;
                // Parses the message on every read. responseMessage must already be set by
                // ReadResponseMessage, because a null message makes Split throw; "OK:abc" gives
                // "OK".
                ParseResponseMessage(responseMessage, out messageId, out messageDesc);
                return messageId;
            }
        }

        /// <summary>
        /// レスポンスメッセージをパースして、ステータスコードとメッセージを取り出す
        /// </summary>
        /// <param name="responseMessage">GIDからのレスポンスメッセージ  フォーマットは「OK:xxxxxx.yy.zz;MAXAGE=300」</param>
        /// <param name="messageId">ステータスコード</param>
        /// <param name="messageDesc">レスポンスメッセージ</param>
        /// <returns>成功時:true 失敗時:false</returns>
        public bool ParseResponseMessage(string responseMessage, out string messageId, out string messageDesc)
        {
            messageId = string.Empty;
            messageDesc = string.Empty;

            var splitResponseMessage = responseMessage.Split(':');

            if (splitResponseMessage.Length < 1)
            {
                //「ステータスコード:詳細メッセージ」の形式に満たない時はエラー
                return false;
            }


            // A message with no ':' comes back whole as messageId, with an empty messageDesc.
            messageId = splitResponseMessage[0];
            if (splitResponseMessage.Length > 1)
            {
                // Only the second segment is kept. "OK:xxxxxx.yy.zz;MAXAGE=300" gives
                // "xxxxxx.yy.zz;MAXAGE=300", but "NG:a:b" gives just "a".
                messageDesc = splitResponseMessage[1];
            }

            return true;
        }



        /// <summary>
        /// レスポンスメッセージの書式を解析して、ステータスコードとメッセージ、ServerTimeを取り出す。
        /// </summary>
        /// <param name="responseMessage">GIDからのレスポンスメッセージ</param>
        /// <param name="messageId">ステータスコード</param>
        /// <param name="messageDesc">レスポンスメッセージ</param>
        /// <param name="receiveDate">ServerTime</param>
        /// <returns>成功時:true 失敗時:false</returns>
        public bool ParseResponseMessageOld(string responseMessage, out string messageId, out string messageDesc
            , out string receiveDate)
        {
            messageId = string.Empty;
            messageDesc = string.Empty;
            receiveDate = string.Empty;


            // Expects exactly one comma and one colon before it. "OK:done,T1" gives messageId
            // "OK", messageDesc "done" and receiveDate "T1".
            var splitMessage = responseMessage.Split(',');

            if (splitMessage.Length != 2)
            {
                return false;
            }
            var splitMessageTop = splitMessage[0];
            // receiveDate is assigned before the colon check, so it can be filled even when the
            // method returns false.
            receiveDate = splitMessage[1];

            var splitMessageTopCode = splitMessageTop.Split(':');
            if (splitMessageTopCode.Length != 2)
            {
                return false;
            }
            messageId = splitMessageTopCode[0];
            messageDesc = splitMessageTopCode[1];
            return true;
        }

        /// <summary>
        /// WebサービスのURLとPOSTデータを指定してWebResponseを生成する
        /// </summary>
        /// <param name="webServiceUrl">WebサービスのURL</param>
        /// <param name="postData">POSTデータ</param>
        /// <returns>成功時true 失敗時false</returns>
        public bool CreateWebResponse(string webServiceUrl, string postData)
        {
            try
            {
                var postDataBytes = Encoding.ASCII.GetBytes(postData);

                var webRequest = WebRequest.Create(webServiceUrl);
                // A non-numeric timeout resource throws FormatException, which reaches the caller
                // like every other failure here.
                webRequest.Timeout = int.Parse(Properties.Resources.WebRequestTimeout);
                webRequest.Method = "POST";
                webRequest.ContentType = Properties.Resources.WebResponseContentTypeApplicaitonUrlEncoded;
                webRequest.ContentLength = postDataBytes.Length;

                // This callback is process-wide and replaces any earlier one. It is set before the
                // request stream opens the HTTPS connection.
                ServicePointManager.ServerCertificateValidationCallback
                    = new RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);
                // The request stream is opened, written, closed and only then is the response
                // requested, each step through a virtual method.
                var requestStream = GetRequestStream(webRequest);
                WritePostData(requestStream, postDataBytes);
                CloseStream(requestStream);
                SetWebResponse(webRequest);
                return true;
            }
            catch (EncoderFallbackException)
            {
                // Each handler only rethrows with the original stack trace, so the method either
                // returns true or throws.
                throw;
            }
            catch (WebException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected virtual void SetWebResponse(WebRequest webRequest)
        {
            // For error HTTP status codes GetResponse throws WebException, and webResponse keeps
            // its previous value.
            webResponse = webRequest.GetResponse();
        }

        protected virtual void CloseStream(Stream requestStream)
        {
            requestStream.Close();
        }

        protected virtual Stream GetRequestStream(WebRequest webRequest)
        {
            return webRequest.GetRequestStream();
        }

        private static bool OnRemoteCertificateValidationCallback(object sender,
            System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the server certificate only when no SSL policy error is reported.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        protected virtual void WritePostData(Stream requestStream, byte[] postDataBytes)
        {
            // Each byte is cast to sbyte and written as one byte with the same bits; 0xC8 becomes
            // -56 and is still sent as 0xC8. The writer is not disposed, which leaves the stream
            // open for CloseStream.
            var binaryWriter = new BinaryWriter(requestStream);
            //バイト配列をsbyteに変換して書き込む
            foreach (var data in postDataBytes)
            {
                var sData = (sbyte)data;
                binaryWriter.Write(sData);
            }
        }

        /// <summary>
        /// 戻り値メッセージチェック
        /// </summary>
        /// <returns>戻り値メッセージがGID戻り値フォーマットであればTRUE
        /// それ以外(null）で有ればFALSEを返します</returns>
        public bool IsValidResponseMessage()
        {
            // Unlike the other response methods, this one returns false when no response is stored
            // instead of throwing.
            if (webResponse == null)
            {
                return false;
            }
            if (webResponse.ContentType != Properties.Resources.WebResponseContentTypeTextPlain)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 戻り値？null時はStringEmptyを格納してから戻す
        ///             Stringの時：Shift_JISで読み込んでから戻す
        /// </summary>
        /// <returns>戻り値</returns>
        public string GetResponseMessage()
        {
            var serverMessage = string.Empty;

            // A non-text reply returns an empty string without reading the body.
            if (webResponse.ContentType != Properties.Resources.WebResponseContentTypeTextPlain)
            {
                return serverMessage;
            }

            try
            {
                serverMessage = GetResponseServerMessage(webResponse);
            }
            catch (Exception)
            {
                throw;
            }
            return serverMessage;
        }

        /// <summary>
        /// レスポンスメッセージを読み込む
        /// </summary>
        /// <returns>正常に応答メッセージを取得した場合は:true
        /// 正しい形式を受け取れなかった場合は:false</returns>
        /// <remarks>ステータスコードが正常かどうかはチェックしません。</remarks>
        /// <exception cref="EncoderFallbackException">
        /// ・文字列を正しいエンコードでエンコードできない場合
        /// ・文字列に無効な文字列が含まれている場合
        /// </exception>
        /// <exception cref="DecoderFallbackException">
        /// ・バイト配列を正しいエンコードでデコードできない場合
        /// ・バイト配列に無効な文字列が含まれている場合
        /// </exception>
        /// <exception cref="Exception">
        /// その他、システムエラーの場合
        /// </exception>
        public bool ReadResponseMessage()
        {
            // CheckContentType returns true when the content type differs from the plain-text
            // resource value, so any other reply returns false unread.
            if (CheckContentType())
            {
                return false;
            }

            try
            {
                SetResponseMessage();
            }
            catch (Exception ex)
            {
                // Read failures are logged and rethrown, and responseMessage keeps its previous
                // value.
                LogHelper.LogWithEnv("レスポンスメッセージを取得し、responseMessageプロパティに設定する。(システムエラー)", ex);
                throw;
            }

            return true;
        }

        protected virtual void SetResponseMessage()
        {
            responseMessage = GetResponseServerMessage(webResponse);
        }

        protected virtual bool CheckContentType()
        {
            return webResponse.ContentType != Properties.Resources.WebResponseContentTypeTextPlain;
        }

        /// <summary>
        /// 通信結果がOKか
        /// </summary>
        /// <returns></returns>
        public bool IsWebResponseStatusOK()
        {
            // Exact comparison of the text before the first ':' with the OK code from resources.
            // It throws if no message has been read yet.
            if (StatusCode != Properties.Resources.WebResponseStatusCodeOK)
            {
                //正常以外終了
                return false;
            }

            return true;
        }

        /// <summary>
        /// WebResponseを閉じる
        /// </summary>
        public void CloseWebResponse()
        {
            // Does nothing when no response was stored. The field still refers to the response
            // after it is closed.
            webResponse?.Close();
        }

        /// <summary>
        /// Webサーバからの応答メッセージを取得する
        /// </summary>
        /// <param name="webResponse">webResponse</param>
        /// <returns>レスポンスのメッセージ</returns>
        /// <exception cref="DecoderFallbackException">データが正しく変換できない場合</exception>
        /// <exception cref="Exception">その他、システムエラーの場合</exception>
        private string GetResponseServerMessage(WebResponse webResponse)
        {
            //このメソッドではメッセージ内容を問わない為コンテンツタイプは表示しない
            try
            {
                //Webレスポンスの文字コードを取得
                var encoding = Encoding.GetEncoding("shift_jis");

                //Webレスポンスストリーム読み込み
                var streamReader = new StreamReader(webResponse.GetResponseStream(), encoding);
                // The body is decoded as Shift_JIS whatever charset the header names, reading
                // until the stream ends.
                var responseData = streamReader.ReadToEnd();
                streamReader.Close();

                return responseData;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// X509データに署名し、Base64でエンコードしたデータを生成し、base64SignDataプロパティに保持する
        /// </summary>
        /// <param name="certificateDescription">certificateDescription</param>
        /// <exception cref="Exception">不明なエラーです</exception>
        public void CreateBase64SignData(CertificateDescription certificateDescription)
        {
            try
            {
                var certs = new List<Org.BouncyCastle.X509.X509Certificate>();
                // Both .NET certificates are converted to BouncyCastle certificates through their
                // DER bytes. The signer certificate and then the root certificate are embedded in
                // the signed data.
                var certBytes = certificateDescription.Certificate.GetRawCertData();
                var crtParser = new X509CertificateParser();
                var bouncyCert = crtParser.ReadCertificate(certBytes);
                certs.Add(bouncyCert);
                var rootCertBytes = certificateDescription.RootCert.GetRawCertData();
                var rootCrtParser = new X509CertificateParser();
                var bouncyRootCert = rootCrtParser.ReadCertificate(rootCertBytes);
                certs.Add(bouncyRootCert);

                var gen = new CmsSignedDataGenerator();
                var store = new Org.BouncyCastle.X509.Store.X509CollectionStoreParameters(certs.ToArray());
                var x509Certs = Org.BouncyCastle.X509.Store.X509StoreFactory.Create
                    (
                        "CERTIFICATE/COLLECTION/CERTIFICATEPAIR",
                        store
                    );

                gen.AddCertificates(x509Certs);

                // The signer certificate must carry an RSA private key, which is converted to a
                // BouncyCastle key. Any failure in this method is logged and rethrown.
                var privateKey = Org.BouncyCastle.Security.DotNetUtilities
                    .GetKeyPair(certificateDescription.Certificate.GetRSAPrivateKey())
                    .Private;
                //自分の秘密鍵をセットします
                gen.AddSigner(privateKey, bouncyCert, CmsSignedGenerator.DigestSha256);

                // Signs the current RawData, so RawData must be set first; the digest is SHA-256.
                var content = new CmsProcessableByteArray(rawData);

                //1つめのパラメータは署名対象のデータです。
                //この場合は2つめのパラメータがtrueなので、署名対象のデータが署名データ内に埋め込まれます。
                byte[] p7DataBytes = gen.Generate(content, true).GetEncoded();

                // Stores the standard Base64 of the DER-encoded CMS structure for Base64SignData.
                base64SignData = Org.BouncyCastle.Utilities.Encoders.Base64.ToBase64String(p7DataBytes);
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("X509データに署名し、Base64でエンコードしたデータを生成し、base64SignDataプロパティに保持する。(不明なエラー)", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds CMS signed data that carries the given certificates and embeds rowData but adds
        /// no signer, so it contains no signature.
        /// </summary>
        private byte[] CreateP7bData(IEnumerable<Org.BouncyCastle.X509.X509Certificate> certs, byte[] rowData)
        {
            try
            {
                var gen = new CmsSignedDataGenerator();
                var store = new Org.BouncyCastle.X509.Store.X509CollectionStoreParameters(certs.ToArray());
                var x509Certs = Org.BouncyCastle.X509.Store.X509StoreFactory.Create
                    (
                        "CERTIFICATE/COLLECTION/CERTIFICATEPAIR",
                        store
                    );

                gen.AddCertificates(x509Certs);

                var content = new CmsProcessableByteArray(rowData);
                return gen.Generate(content, true).GetEncoded();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     +と/をdentity_tokenに入れるとパースに失敗するので%2B、%2Fに変換
        /// </summary>
        /// <param name="postDataParameter">dentityToken</param>
        /// <returns>dentityToken(string)</returns>
        public string EncodePostDataParameter(string postDataParameter)
        {
            // Same escaping as RenrevoCodeBase.EncodePostDataParameter, applied to the argument; a
            // null argument throws.
            return postDataParameter.Replace("+", "%2B").Replace("/", "%2F");
        }

        /// <summary>
        /// Base64エンコード
        /// </summary>
        /// <param name="source">信設マーク取消情報＋HMAC値(byte型)</param>
        /// <returns>信設マーク取消情報＋HMAC値部分(string型)</returns>
        public static string Base64JavaEncode(byte[] source){
            string EncTbl = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
            // Output length: 8 bits per byte packed into 6-bit characters, rounded up and padded
            // to a multiple of four. For 1 byte, 8/6 = 1, plus 1 gives 2, plus 2 padding gives 4;
            // 3 bytes give exactly 4 with no padding.
            int encLength = source.Length * 8 / 6;
            int paddingLength = 0;
            if(source.Length * 8 % 6 > 0){
                encLength++;
                // A partial group yields 4k+2 or 4k+3 characters, so the padding is 2 or 1 and
                // never 4.
                paddingLength = 4 - encLength % 4;
                encLength += paddingLength;
            }
            char[] values = new char[encLength];
            int i = 0;
            byte carry = 0;
            int totalCount = 0;
            int destCount = 0;
            while( totalCount < source.Length )
            {
                carry = 0;
                // Each pass takes up to three bytes. For byte j the shift i is 2, 4, then 6, and
                // the bits left below the shift are kept in carry for the next character.
                for( int j = 0; j < 3 && totalCount < source.Length; j++ , totalCount++ )
                {
                    i = (j+1)*2;
                    // & binds tighter than |, so carry is combined with the shifted, masked byte.
                    // For the single byte 0x4D, 0x4D >> 2 = 19 gives 'T', and carry becomes (0x4D
                    // << 4) & 63 = 16.
                    values[destCount++] = EncTbl[ (carry | (source[totalCount] >> i) & 63 )];
                    carry = (byte)((source[totalCount] << (6-i)) & 63);
                }
                // Writes the leftover bits as one more character: carry 16 gives 'Q', so 0x4D
                // encodes as "TQ==" after padding. For a full group the carry is the low six bits
                // of the third byte.
                values[destCount++] = EncTbl[ carry ];
 
            }
 
            // Fills the trailing slots with '='. An empty array gives an empty string.
            if( paddingLength > 0 )
                for( int j = encLength - paddingLength; j < encLength ; j++ )
                    values[j] = '=';
 
            return new String( values );

        }

    }
}
