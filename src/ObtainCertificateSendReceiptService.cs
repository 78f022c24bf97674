/*
 * Builds the certificate receipt text that is sent after a successful download. The constructor
 * stores the certificate description and immediately formats a receipt from its user ID and romaji
 * name. It keeps that text for display and places its Shift-JIS bytes in the inherited RawData for
 * sending.
 */
using CertificateManagementTool;
using CertificateManagementTool.Properties;
using NLog;

namespace CertificateManagementTool
{
    /// <summary>
    /// 証明書受領書送信HTTPリクエストを生成 
    /// 証明書ダウンロードが成功したときにサービスを起動。               
    /// </summary>
    public class ObtainCertificateSendReceiptService : RenrevoWebAccessService
    {
        /// <summary>
        /// 退避処理した証明書オブジェクト
        /// </summary>
        private CertificateDescription certificateDescription;

        /// <summary>
        /// 受領書文字列
        /// </summary>
        private string receiptString;

        /// <summary>
        /// 受領書エリアに表示する受領書文字列を返すプロパティ
        /// </summary>
        public string ReceiptString { get { return this.receiptString; } }

        /// <summary>
        /// コンストラクタ
        /// CertificateDescriptionクラスのをメンバ変数に退避する。                
        /// </summary>
        /// <param name="certificateDescription"></param>
        public ObtainCertificateSendReceiptService(CertificateDescription certificateDescription)
        {
            // Must be stored before generation, which reads it; a null description makes
            // generation throw.
            this.certificateDescription = certificateDescription;

            // Called from the constructor so that ReceiptString and RawData are ready as soon as
            // the object exists.
            this.GenerateReceiptStringAndRawData();
        }

        /// <summary>
        /// 受領書情報、ユーザーID、氏名から文字列を生成
        /// 文字列はShift-JISで送信データに変換する。                
        /// </summary>
        /// <returns></returns>
        private void GenerateReceiptStringAndRawData()
        {
            // 受領書生成に必要な情報を抽出
            string userId = this.certificateDescription.BasicInfoUserId;
            // Both values are passed as format arguments, so braces inside them are not treated as
            // placeholders.
            string nameRomaji = this.certificateDescription.BasicInfoNameRomaji;

            // 受領書文字列をフォーマットして生成
            string fmt = string.Empty;
            // Lines end with CRLF; {0} and {1} below receive the user ID and the name.
            fmt += "\t\t\t\t受領書\r\n";
            fmt += "\r\n";
            fmt += " ユーザーID　：　{0}\r\n";
            fmt += " 氏名　　　　 ：　{1}\r\n";
            fmt += " \r\n";
            fmt += " 電子証明書をダウンロードし、記載事項に誤りがないことを確認しました。";

            // 受領書文字列をプロパティに保持する
            this.receiptString = string.Format(fmt, userId, nameRomaji);

            // 受領書文字列をShift-Jisへエンコーディング
            this.RawData = System.Text.Encoding.GetEncoding("shift_jis").GetBytes(this.receiptString);
        }

    }
}
