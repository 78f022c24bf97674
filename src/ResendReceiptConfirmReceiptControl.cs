/*
 * A page of a receipt resend wizard that shows the receipt text, takes a PIN, opens the
 * certificate file with it, signs the receipt's raw data and posts the signature to a server.
 * Setup fills the page from the wizard's ReceiptData. Perform runs on Next and chains
 * CheckPinCode, CreateX509CertificateInstance, CreateBase64SignData and SendReceiptData, stopping
 * at the first one that returns false. State passes through the parent FormResendReceiptWizard:
 * its CertificateDescription holds the certificate, and its ResendReceiptCheckService carries the
 * signature and the server response between steps. A failing step shows its own message box or
 * notice, and Perform then returns false.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 受領書の再送信内容を確認し、署名して送信するコントロールクラス
    /// </summary>
    public class ResendReceiptConfirmReceiptControl : CertificateManagementControl
    {
        #region インスタンス変数
        /// <summary>
        /// Parent wizard form, assigned in the Load handler; Setup and Perform dereference it, so
        /// they depend on Load having run first.
        /// </summary>
        FormResendReceiptWizard wizard = null; //WIZARDコントロール
        /// <summary>
        /// Built from the PIN text box by CheckPinCode and read by CreateX509CertificateInstance;
        /// Perform's finally block sets it back to null.
        /// </summary>
        PinCode pinCode = null; //pinコードクラス
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResendReceiptConfirmReceiptControl()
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
        private void ResendReceiptConfirmReceiptControl_Load(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the control is hosted by any other form
            // type.
            this.wizard = (FormResendReceiptWizard)this.ParentForm;
        }

        /// <summary>
        /// PINコードの表示あり・なしの切り替えを行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            RenrevoCommonLib.ChangePasswordVisiblity(this.tbPinCode, this.cbVisiblePinCode);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 最初のセットアップ
        /// </summary>
        public override void Setup()
        {
            // Back stays disabled on this page.
            this.wizard.SetWizardButtonVisibility(true, false, true, true, true, true, true);
            // Hides the already-sent notice that SendReceiptData may have shown on an earlier
            // attempt, so each setup starts without it.
            this.lblReceiptAlreadySent.Visible = false;
            // ReceiptData must already be set on the wizard when Setup runs; the text box is
            // read-only, so the user can only review this text.
            this.tbReceiptDescription.Text = this.wizard.ReceiptData.ReceiptString;
        }

        /// <summary>
        /// NEXT
        /// </summary>
        public override bool Perform()
        {
            // The finally block runs on every exit, including the early false returns and any
            // exception, so the cursor is restored and the PIN is cleared whether the send
            // succeeded or not.
            try
            {
                this.wizard.SetWaitCursor();

                if (!this.CheckPinCode())
                {
                    return false;
                }

                if (!this.CreateX509CertificateInstance())
                {
                    return false;
                }

                if (!this.CreateBase64SignData())
                {
                    return false;
                }

                // The certificate is released once the signature exists and before the network
                // call; a retry still works because Perform recreates it from the file and the PIN
                // each time.
                this.wizard.CertificateDescription.DisposeX509Certificate();

                if (!this.SendReceiptData())
                {
                    // Same flags as in Setup except the fourth, which becomes false after a failed
                    // send.
                    this.wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
                    return false;
                }

                return true;
            }
            finally
            {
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
            // Kept in a field because CreateX509CertificateInstance needs it to open the
            // certificate file.
            this.pinCode = new PinCode(this.tbPinCode.Text);

            if (!this.pinCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16610_InvalidCurrentPinCodeFormat);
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
            // CryptographicException is caught before the general Exception so the two failure
            // kinds show different messages; both make Perform return false.
            try
            {
                // The file chosen on the first page is opened again with the PIN entered here.
                this.wizard.CertificateDescription.CreateX509Certificate(this.wizard.CertificateDescription.FilePath, this.pinCode);
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                //PINコードが間違っている
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16620_CreateCertificate_CryptographicException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16630_CreateCertificate_Exception);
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
            // A new service on every attempt, so a retry never reads an earlier response.
            this.wizard.ResendReceiptCheckService = new ResendReceiptCheckService();
            // The receipt's RawData is what gets signed, so it must be set on the service before
            // CreateBase64SignData is called.
            this.wizard.ResendReceiptCheckService.RawData = this.wizard.ReceiptData.RawData;

            try
            {
                // Signs with the certificate just opened by CreateX509CertificateInstance, which
                // is why Perform runs that step first.
                this.wizard.ResendReceiptCheckService.CreateBase64SignData(this.wizard.CertificateDescription);
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("Base64でエンコードした署名データを生成する。(16165:署名データ作成中または署名データをBase64にエンコード中にエラーが発生しました。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16165_CreateBase64SignData_Exception);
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
            // Base64SignData was filled by CreateBase64SignData, so this method must run after it,
            // as Perform ensures.
            RenrevoCodeBase base64SignData = new RenrevoCodeBase(this.wizard.ResendReceiptCheckService.Base64SignData);

            //WebResponseオブジェクトを作成
            try
            {
                // Each exception type maps to its own message, so an encoding failure, a network
                // failure and anything else are told apart.
                this.wizard.ResendReceiptCheckService.CreateWebResponse(base64SignData);
            }
            catch (EncoderFallbackException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16170_CreateWebResponse_EncoderFallbackException);
                return false;
            }
            catch (WebException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16175_CreateWebResponse_WebException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16180_CreateWebResponse_Exception);
                return false;
            }

            // The server answers a receipt it already holds with the PKCS#12 content type instead
            // of a status text. This is told on the page, not as an error.
            if (this.wizard.ResendReceiptCheckService.IsReceiptAlreadySend())
            {
                this.lblReceiptAlreadySent.Text = Properties.Resources.StatusResendReceiptAlreadySent;
                this.lblReceiptAlreadySent.Visible = true;
                // Returning false keeps the wizard on this page with the notice shown instead of a
                // message box.
                return false;
            }

            // A false result and an exception while reading both lead to the same 16190 message.
            try
            {
                //Responseメッセージ読込
                if (!this.wizard.ResendReceiptCheckService.ReadResponseMessage())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16190_UnableToReadResponseMessage);
                    return false;
                }
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16190_UnableToReadResponseMessage);
                return false;
            }

            //Webレスポンスステータスを確認
            if (!this.wizard.ResendReceiptCheckService.IsWebResponseStatusOK())
            {
                //レスポンスメッセージ表示
                RenrevoCommonLib.ShowErrorMessageBox(this, this.wizard.ResendReceiptCheckService.ResponseMessage);
                return false;
            }

            return true;
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.tbReceiptDescription = new System.Windows.Forms.TextBox();
            this.lblConfirmReceipt = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSendCertificateStatement = new System.Windows.Forms.Label();
            this.lblEnterPinCode = new System.Windows.Forms.Label();
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.tbPinCode = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.lblReceiptAlreadySent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbReceiptDescription
            // 
            this.tbReceiptDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbReceiptDescription.Location = new System.Drawing.Point(34, 73);
            this.tbReceiptDescription.Multiline = true;
            this.tbReceiptDescription.Name = "tbReceiptDescription";
            this.tbReceiptDescription.ReadOnly = true;
            this.tbReceiptDescription.Size = new System.Drawing.Size(612, 208);
            this.tbReceiptDescription.TabIndex = 9;
            // 
            // lblConfirmReceipt
            // 
            this.lblConfirmReceipt.AutoSize = true;
            this.lblConfirmReceipt.Location = new System.Drawing.Point(25, 50);
            this.lblConfirmReceipt.Name = "lblConfirmReceipt";
            this.lblConfirmReceipt.Size = new System.Drawing.Size(167, 12);
            this.lblConfirmReceipt.TabIndex = 2;
            this.lblConfirmReceipt.Text = "受領書の内容を確認してください。";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(23, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(223, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "電子受領書の再送信内容の確認";
            // 
            // lblSendCertificateStatement
            // 
            this.lblSendCertificateStatement.AutoSize = true;
            this.lblSendCertificateStatement.Location = new System.Drawing.Point(24, 305);
            this.lblSendCertificateStatement.Name = "lblSendCertificateStatement";
            this.lblSendCertificateStatement.Size = new System.Drawing.Size(244, 12);
            this.lblSendCertificateStatement.TabIndex = 4;
            this.lblSendCertificateStatement.Text = "電子署名を付与し、電子受領書を再送信します。";
            // 
            // lblEnterPinCode
            // 
            this.lblEnterPinCode.AutoSize = true;
            this.lblEnterPinCode.Location = new System.Drawing.Point(24, 327);
            this.lblEnterPinCode.Name = "lblEnterPinCode";
            this.lblEnterPinCode.Size = new System.Drawing.Size(237, 12);
            this.lblEnterPinCode.TabIndex = 5;
            this.lblEnterPinCode.Text = "PINコードを入力して、[次へ]をクリックしてください。";
            // 
            // cbVisiblePinCode
            // 
            this.cbVisiblePinCode.AutoSize = true;
            this.cbVisiblePinCode.Location = new System.Drawing.Point(349, 356);
            this.cbVisiblePinCode.Name = "cbVisiblePinCode";
            this.cbVisiblePinCode.Size = new System.Drawing.Size(103, 16);
            this.cbVisiblePinCode.TabIndex = 8;
            this.cbVisiblePinCode.Text = "PINコードの表示";
            this.cbVisiblePinCode.UseVisualStyleBackColor = true;
            this.cbVisiblePinCode.CheckedChanged += new System.EventHandler(this.cbVisiblePinCode_CheckedChanged);
            // 
            // tbPinCode
            // 
            this.tbPinCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPinCode.Location = new System.Drawing.Point(141, 354);
            this.tbPinCode.MaxLength = 0;
            this.tbPinCode.Name = "tbPinCode";
            this.tbPinCode.PasswordChar = '●';
            this.tbPinCode.Size = new System.Drawing.Size(192, 19);
            this.tbPinCode.TabIndex = 7;
            // 
            // lblPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new System.Drawing.Point(64, 357);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(52, 12);
            this.lblPinCode.TabIndex = 6;
            this.lblPinCode.Text = "PINコード:";
            // 
            // lblReceiptAlreadySent
            // 
            this.lblReceiptAlreadySent.ForeColor = System.Drawing.Color.Red;
            this.lblReceiptAlreadySent.Location = new System.Drawing.Point(340, 300);
            this.lblReceiptAlreadySent.Name = "lblReceiptAlreadySent";
            this.lblReceiptAlreadySent.Size = new System.Drawing.Size(306, 40);
            this.lblReceiptAlreadySent.TabIndex = 10;
            this.lblReceiptAlreadySent.Visible = false;
            // 
            // ResendReceiptConfirmReceiptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblReceiptAlreadySent);
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblEnterPinCode);
            this.Controls.Add(this.lblSendCertificateStatement);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblConfirmReceipt);
            this.Controls.Add(this.tbReceiptDescription);
            this.Name = "ResendReceiptConfirmReceiptControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.ResendReceiptConfirmReceiptControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Stays null because InitializeComponent in this class creates nothing that needs a
        /// container, so Dispose only runs the base disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbReceiptDescription;
        private System.Windows.Forms.Label lblConfirmReceipt;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSendCertificateStatement;
        private System.Windows.Forms.Label lblEnterPinCode;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
        private System.Windows.Forms.TextBox tbPinCode;
        private System.Windows.Forms.Label lblPinCode;
        private System.Windows.Forms.Label lblReceiptAlreadySent;
    }
}
