/*
 * A wizard page that shows the receipt text for a downloaded certificate, checks a PIN, opens the
 * certificate with it, signs the receipt and posts the Base64 signature to a server. Setup must
 * run before Perform, because Setup creates the send-receipt service on the wizard that every
 * later step reads. Perform runs the steps in a fixed order and stops at the first one that
 * returns false. Each step shows its own error box, so Perform only passes back a flag. Shared
 * state lives on the parent wizard: the certificate description, the download service's save path
 * and the send-receipt service.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 電子証明書受領書送信確認を行うコントロールクラスを表すフォーム クラスです。
    /// </summary>
    public partial class ConfirmSendReceiptControl : CertificateManagementControl
    {
        #region インスタンス変数
        /// <summary>
        /// Set in Load by casting ParentForm, which throws if the hosting form is another type;
        /// Setup and Perform dereference it, so Load must have run first.
        /// </summary>
        FormObtainCertificateWizard wizard = null; //WIZARDコントロール
        /// <summary>
        /// Built from the text box in CheckPinCode, read by CreateX509CertificateInstance, and
        /// reset to null in Perform's finally after every attempt.
        /// </summary>
        PinCode pinCode = null; //pinコードクラス
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfirmSendReceiptControl()
        {
            this.InitializeComponent();
        }
        #endregion

        #region イベント
        /// <summary>
        /// コントロールがロードされた時に発生する
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void ConfirmSendReceiptControl_Load(object sender, System.EventArgs e)
        {
            this.wizard = (FormObtainCertificateWizard)this.ParentForm;
        }
        #endregion

        /// <summary>
        /// PINコードの表示あり・なしの切り替えを行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            RenrevoCommonLib.ChangePasswordVisiblity(this.tbPinCode, this.cbVisiblePinCode);
        }

        #region メソッド
        /// <summary>
        /// 最初のセットアップ
        /// </summary>
        public override void Setup()
        {
            // All seven flags are true here; after a failed send, Perform sets the second and
            // fourth to false.
            this.wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);
            // Each call replaces any earlier service on the wizard, and its ReceiptString
            // overwrites the designer's placeholder receipt text.
            this.wizard.ObtainCertificateSendReceiptService = new ObtainCertificateSendReceiptService(this.wizard.CertificateDescription);
            this.tbReceiptDescription.Text = this.wizard.ObtainCertificateSendReceiptService.ReceiptString;
        }

        /// <summary>
        /// NEXT
        /// </summary>
        public override bool Perform()
        {
            try
            {
                // The finally block restores the cursor on every path, including early returns and
                // exceptions.
                this.wizard.SetWaitCursor();

                if (!this.CheckPinCode())
                {
                    return false;
                }

                // The certificate must be opened with the PIN before signing, because signing
                // reads it back from the certificate description.
                if (!this.CreateX509CertificateInstance())
                {
                    return false;
                }

                if (!this.CreateBase64SignData())
                {
                    return false;
                }

                this.wizard.CertificateDescription.DisposeX509Certificate();

                if (!this.SendReceiptData())
                {
                    // Only a failed send changes button visibility; earlier failures leave the
                    // buttons as Setup set them.
                    this.wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
                    return false;
                }

                return true;
            }
            finally
            {
                // Whether Perform succeeds or fails, the PIN box is cleared and the PinCode
                // reference dropped, so each attempt needs the PIN typed again; GC.Collect then
                // requests a collection.
                this.wizard.SetDefaultCursor();
                this.tbPinCode.Clear();
                this.pinCode = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// pinコードの形式をチェックする
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckPinCode()
        {
            // A bad format shows message 11605 and ends Perform before any certificate is touched.
            this.pinCode = new PinCode(this.tbPinCode.Text);

            if (!this.pinCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11605_InvalidPinCode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// X509証明書を取得する
        /// </summary>
        /// <returns>取得結果</returns>
        private bool CreateX509CertificateInstance()
        {
            try
            {
                // Opens the file saved by the download service using the PIN. A
                // CryptographicException is treated as a wrong PIN (11610), while anything else
                // gives 11615; the specific catch must stay before the general one.
                this.wizard.CertificateDescription.CreateX509Certificate(this.wizard.ObtainCertificateDownloadService.SaveFilePath, this.pinCode);
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                //PINコードが間違っている
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11610_CreateCertificate_CryptographicException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11615_CreateCertificate_Exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 署名データの作成
        /// </summary>
        /// <returns>作成結果</returns>
        private bool CreateBase64SignData()
        {
            try
            {
                // This is the only step that logs the exception, through LogHelper, before showing
                // its message (11620).
                this.wizard.ObtainCertificateSendReceiptService.CreateBase64SignData(this.wizard.CertificateDescription);
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("Base64でエンコードした署名データを生成する。(11620:署名データ作成中または署名データをBase64にエンコード中にエラーが発生しました。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11620_CreateBase64SignData_Exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 受領書送信
        /// </summary>
        /// <returns>送信結果</returns>
        private bool SendReceiptData()
        {
            string url = Properties.Resources.UrlSendReipt_Release;
            RenrevoCodeBase renrevoCode = new RenrevoCodeBase(this.wizard.ObtainCertificateSendReceiptService.Base64SignData);
            // The body is form-style text with a single sendFile field holding the encoded
            // signature. It is built outside the try, so an exception here leaves Perform
            // uncaught, although the finally still runs.
            string postData = string.Format("sendFile={0}", renrevoCode.EncodePostDataParameter());

            //WebResponseオブジェクトを作成
            try
            {
                // A false return shows 11625; thrown exceptions map to 11630 (encoding),
                // 11635/11640 (web), 11645 (I/O) or 11650 (other).
                if (!this.wizard.ObtainCertificateSendReceiptService.CreateWebResponse(url, postData))
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11625_UnableToCreateWebResponse);
                    return false;
                }
            }
            catch (EncoderFallbackException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11630_InvalidCharactersContainedToSendData);
                return false;
            }
            catch (WebException ex)
            {
                // ProtocolError means the server answered with an error HTTP status, so
                // ex.Response is cast and its StatusCode is formatted into 11635; other statuses
                // get 11640.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    //プロトコルエラー
                    HttpWebResponse response = (HttpWebResponse)ex.Response;
                    RenrevoCommonLib.ShowErrorMessageBox(this, string.Format(Properties.Resources.MessageError_11635_CreateWebResponse_ProtocolErrorOccured
                        , response.StatusCode));
                }
                else
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11640_CreateWebResponse_WebException);
                }
                return false;
            }
            catch (IOException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11645_CreateWebResponse_IOException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11650_CreateWebResponse_Exception);
                return false;
            }

            // Three checks follow in order: a response message exists, it can be read, and the
            // status is OK. The read must come before the status check, because a non-OK status
            // displays ResponseMessage.
            if (!this.wizard.ObtainCertificateSendReceiptService.IsValidResponseMessage())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11655_UnableToGetResponseMessage);
                return false;
            }

            try
            {
                //Responseメッセージ読込
                this.wizard.ObtainCertificateSendReceiptService.ReadResponseMessage();
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11660_UnableToReadResponseMessage);
                return false;
            }

            //Webレスポンスステータスを確認
            try
            {
                // On a non-OK status, the user sees the server's own message text instead of a
                // resource string; an exception during the check shows 11670.
                if (!this.wizard.ObtainCertificateSendReceiptService.IsWebResponseStatusOK())
                {
                    //レスポンスメッセージ表示
                    RenrevoCommonLib.ShowErrorMessageBox(this, this.wizard.ObtainCertificateSendReceiptService.ResponseMessage);
                    return false;
                }
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11670_UnableToReadResponseMessage);
                return false;
            }

            return true;
        }
        #endregion
    }
}
