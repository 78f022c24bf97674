/*
 * Holds state shared by certificate requests: the reference number, the web response that
 * subclasses such as CertificateData fill and read, and a byte array exposed through RawData.
 */
using System.Net;
namespace CertificateManagementTool
{
    public class CertificateManagementData
    {
        protected ReferNo referNo;

        protected WebResponse webResponse;

        /// <summary>
        /// 取得したPKCS#12を保持する
        /// </summary>
        private byte[] rawData;

        /// <summary>
        /// 照会番号
        /// </summary>
        public ReferNo ReferNo
        {
            get { return referNo; }
            set { referNo = value; }
        }

        /// <summary>
        /// 受け取った電子証明書データ
        /// </summary>
        public byte[] RawData
        {
            get { return rawData; }
            set { rawData = value; }
        }
    }
}
