/*
 * Sends re-issue receipt data and checks the reply. CreateWebResponse posts Base64 signed data as
 * the sendFile field through the inherited request. IsReceiptAlreadySend then reports true when
 * the response carries the PKCS#12 content type. A private helper reads a response body as
 * Shift-JIS text and gives an empty string if reading fails.
 */
using System;
using System.Net;
using System.Text;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// 再発行受領者はこちらサービスクラス
    /// </summary>
    public class ResendReceiptCheckService : RenrevoWebAccessService
    {
        public ResendReceiptCheckService()
        {
        }

        /// <summary>
        /// 再働行認証者受領書送信
        /// </summary>
        /// <param name="base64SignData"></param>
        /// <returns></returns>
        public bool CreateWebResponse(RenrevoCodeBase base64SignData)
        {
            string urlCheckReceiptFile = Resources.UrlSendReipt_Release;
            // The signed data is encoded with EncodePostDataParameter before it is placed in the
            // body.
            string postData = string.Format("sendFile={0}", base64SignData.EncodePostDataParameter());

            try
            {
                // Only exceptions affect the outcome; each handler rethrows unchanged.
                base.CreateWebResponse(urlCheckReceiptFile, postData);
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
        /// 受領書はHTTP応答済みであるか判定
        /// </summary>
        /// <returns></returns>
        public bool IsReceiptAlreadySend()
        {
            // No response means nothing has been confirmed.
            if (webResponse == null)
            {
                return false;
            }

            // A PKCS#12 content type is the only result that counts as sent.
            if (webResponse.ContentType == Resources.WebResponseContentTypePkcs12)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 証明発行データセンターからの応答メッセージボディ
        /// 応答するドキュメント情報の精査                
        /// </summary>
        /// <param name="webResponse"></param>
        /// <returns></returns>
        private string GetResponseServerMessage(WebResponse webResponse)
        {
            try
            {
                // The server message is decoded as Shift-JIS and read to the end.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
                System.IO.StreamReader stm = new System.IO.StreamReader(webResponse.GetResponseStream(), enc);
                string serverMessage = stm.ReadToEnd();
                stm.Close();

                return serverMessage;
            }
            catch (Exception)
            {
                // Any read or decode failure becomes an empty string, so callers cannot tell an
                // error from an empty body.
                return string.Empty;
            }
        }
    }
}
