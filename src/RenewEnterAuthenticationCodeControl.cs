/*
 * A wizard step that reads an authentication code and, on Perform, checks its format, creates a
 * fresh RenewAuthenticationService on the wizard and uses it to request, read, check and download
 * the XML data for the user ID in the wizard's certificate description. Each stage is a protected
 * virtual wrapper around one service call, and the calls must run in order on the same service
 * instance: CreateWebResponse, ReadResponseMessage, IsValidResponseMessage, IsDownloadAvairable,
 * DownloadXml. Each failure shows an error, exceptions are also logged, and Perform returns false.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    public class RenewEnterAuthenticationCodeControl : CertificateManagementControl
    {
        /// <summary>
        /// Parent wizard, set in the Load handler; Setup and Perform call into it, so Load must
        /// have run first.
        /// </summary>
        private FormRenewProcedureWizard wizard;

        public RenewEnterAuthenticationCodeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 申込情報入力
        /// </summary>
        private void RenewEnterAuthenticationCodeControl_Load(object sender, EventArgs e)
        {
            this.wizard = (FormRenewProcedureWizard)this.ParentForm;
        }

        /// <summary>
        /// 矯正コントロールを呼び出る時その内容をセットアップする
        /// </summary>
        public override void Setup()
        {
            // Differs from the phone step's filled state only in the second argument, which is
            // DISABLE here; the fourth, the one the phone step toggles, stays ENABLE, so Next can
            // be pressed at once.
            this.wizard.SetWizardButtonVisibility(
                                      WizardButton.VISIBLE,
                                      WizardButton.DISABLE,
                                      WizardButton.VISIBLE,
                                      WizardButton.ENABLE,
                                      WizardButton.VISIBLE,
                                      WizardButton.ENABLE,
                                      WizardButton.VISIBLE
            );
        }

        /// <summary>
        /// Performメソッドの内容を全て変更する
        /// </summary>
        /// <returns></returns>
        public override bool Perform()
        {
            // A badly formatted code stops here, before any service is created or contacted.
            if (!CheckAuthenticationCode())
            {
                return false;
            }

            // A new service on each attempt, so a retry after a failure starts without the
            // previous response state.
            SetRenewAuthenticationService();

            if (!DownloadJudicialScrivenerXmlData())
            {
                // Re-applies the same button layout that Setup sets, after the download path has
                // failed.
                this.wizard.SetWizardButtonVisibility(
                                      WizardButton.VISIBLE,
                                      WizardButton.DISABLE,
                                      WizardButton.VISIBLE,
                                      WizardButton.ENABLE,
                                        WizardButton.VISIBLE,
                                        WizardButton.ENABLE,
                                        WizardButton.VISIBLE
                );
                return false;
            }
            return true;
        }

        /// <summary>
        /// 個別証明更新をセットする
        /// </summary>
        protected virtual void SetRenewAuthenticationService()
        {
            this.wizard.RenewAuthenticationService = new RenewAuthenticationService();
        }

        /// <summary>
        /// 認証コードの妥当性を調べる
        /// </summary>
        /// <returns>認証コードが正しいかどうか</returns>
        protected virtual bool CheckAuthenticationCode()
        {
            // Stored on the wizard even when invalid, because CreateResponse later reads the code
            // from the wizard rather than from the text box.
            wizard.AuthenticationCode = new AuthenticationCode(this.tbAuthenticationCode.Text);
            if (!wizard.AuthenticationCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12190_InvalidAuthenticationCode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 申込証明書の登録情報の都合を取得する
        /// </summary>
        /// <returns>取得に成功したかどうか</returns>
        protected virtual bool DownloadJudicialScrivenerXmlData()
        {
            RenrevoCodeBase userId = new RenrevoCodeBase(this.wizard.CertificateDescription.BasicInfoUserId);
            // Both values are read outside the try blocks, so an exception while reading them is
            // not caught by this method.
            RenrevoCodeBase csrfToken = new RenrevoCodeBase(this.wizard.RenewProvisionalApplyService.CsrfToken);

            try
            {
                // A false result returns without showing a message here; only an exception
                // produces the 12120 message.
                if (!this.CreateResponse(userId, csrfToken))
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                LogHelper.LogWithEnv("電子証明書に記載されたユーザーIDの司法書士名簿の控えのXMLデータを取得する。(12120:サーバーに認証できません。)", exception);
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12120_UnableToAuthenticate);
                return false;
            }

            try
            {
                this.ReadResponseMessage();
            }
            catch (Exception exception)
            {
                LogHelper.LogWithEnv("電子証明書に記載されたユーザーIDの司法書士名簿の控えのXMLデータを取得する。(12375:サーバーから応答を取得できませんでした。)", exception);
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12375_UnableToReadResponseMessage);
                return false;
            }

            // A true result is treated as a failure here: the service's ResponseMessage text is
            // shown as the error and false is returned.
            if (this.IsValidResponseMessage())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, this.wizard.RenewAuthenticationService.ResponseMessage);
                return false;
            }

            if (this.IsDownloadAvairable())
            {
                // ArgumentNullException derives from ArgumentException, so its clause has to come
                // first for the 12380 message to be reachable; any other exception falls through
                // to the 12050 message.
                try
                {
                    this.DownloadXml();
                    return true;
                }
                catch (ArgumentNullException exception)
                {
                    LogHelper.LogWithEnv("電子証明書に記載されたユーザーIDの司法書士名簿の控えのXMLデータを取得する。(12380:司法書士名簿情報をダウンロードできません。)", exception);
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12380_DownloadXml_ArgumentNullException);
                    return false;
                }
                catch (ArgumentException exception)
                {
                    LogHelper.LogWithEnv("電子証明書に記載されたユーザーIDの司法書士名簿の控えのXMLデータを取得する。(12385:司法書士名簿情報をダウンロードできません。)", exception);
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12385_DownloadXml_ArgumentException);
                    return false;
                }
                catch (Exception exception)
                {
                    LogHelper.LogWithEnv("電子証明書に記載されたユーザーIDの司法書士名簿の控えのXMLデータを取得する。(12050:司法書士名簿データをダウンロードできません。)", exception);
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12050_UnableToDownloadJudicialScrivnerListCopy);
                    return false;
                }
            }
            else
            {
                // Reached when the service reports that the download isn't available; no exception
                // is involved, so nothing is logged.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12040_UnableToDownloadJudicialScrivnerListCopy);
                return false;
            }
        }

        /// <summary>
        /// 司法書士情報のダウンロードを行う
        /// </summary>
        protected virtual void DownloadXml()
        {
            this.wizard.RenewAuthenticationService.DownloadXml();
        }

        /// <summary>
        /// ダウンロードが可能かどうか判定する
        /// </summary>
        /// <returns>ダウンロード可能かどうか</returns>
        protected virtual bool IsDownloadAvairable()
        {
            return this.wizard.RenewAuthenticationService.IsDownloadAvairable();
        }

        /// <summary>
        /// サーバーからの応答が正しいかどうかを判定する
        /// </summary>
        /// <returns>応答が正しいかどうか</returns>
        protected virtual bool IsValidResponseMessage()
        {
            return this.wizard.RenewAuthenticationService.IsValidResponseMessage();
        }

        /// <summary>
        /// サーバーからの応答を読み込む
        /// </summary>
        protected virtual void ReadResponseMessage()
        {
            this.wizard.RenewAuthenticationService.ReadResponseMessage();
        }

        /// <summary>
        /// サーバーへレスポンスを送信する
        /// </summary>
        /// <param name="userId">取得者のuserId</param>
        /// <param name="csrfToken">セッションで利用するトークン</param>
        /// <returns>送信できたかどうか</returns>
        protected virtual bool CreateResponse(RenrevoCodeBase userId, RenrevoCodeBase csrfToken)
        {
            // Uses the AuthenticationCode stored by CheckAuthenticationCode, so Perform must call
            // that check first.
            return this.wizard.RenewAuthenticationService.CreateWebResponse(userId, wizard.AuthenticationCode, csrfToken);
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base class release the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load event; the code box is limited to 8 characters with
        /// the IME off, and the expired-code label starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSentence2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbAuthenticationCode = new System.Windows.Forms.TextBox();
            this.lblAuthenticationCode = new System.Windows.Forms.Label();
            this.lblSentence1 = new System.Windows.Forms.Label();
            this.lblSentence3 = new System.Windows.Forms.Label();
            this.lblSentence4 = new System.Windows.Forms.Label();
            this.lblAuthenticationExpiredMessage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSentence2
            // 
            this.lblSentence2.AutoSize = true;
            this.lblSentence2.Location = new System.Drawing.Point(40, 110);
            this.lblSentence2.Name = "lblSentence2";
            this.lblSentence2.Size = new System.Drawing.Size(471, 12);
            this.lblSentence2.TabIndex = 9;
            this.lblSentence2.Text = "続いて、現在の登録内容をご確認いただくため、「司法書士名簿の写し」をサーバーから取得します。";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(39, 35);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(115, 16);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "認証コード入力";
            // 
            // tbAuthenticationCode
            // 
            this.tbAuthenticationCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbAuthenticationCode.Location = new System.Drawing.Point(127, 168);
            this.tbAuthenticationCode.MaxLength = 8;
            this.tbAuthenticationCode.Name = "tbAuthenticationCode";
            this.tbAuthenticationCode.Size = new System.Drawing.Size(89, 19);
            this.tbAuthenticationCode.TabIndex = 11;
            // 
            // lblAuthenticationCode
            // 
            this.lblAuthenticationCode.AutoSize = true;
            this.lblAuthenticationCode.Location = new System.Drawing.Point(66, 171);
            this.lblAuthenticationCode.Name = "lblAuthenticationCode";
            this.lblAuthenticationCode.Size = new System.Drawing.Size(58, 12);
            this.lblAuthenticationCode.TabIndex = 10;
            this.lblAuthenticationCode.Text = "認証コード:";
            // 
            // lblSentence1
            // 
            this.lblSentence1.AutoSize = true;
            this.lblSentence1.Location = new System.Drawing.Point(40, 79);
            this.lblSentence1.Name = "lblSentence1";
            this.lblSentence1.Size = new System.Drawing.Size(397, 12);
            this.lblSentence1.TabIndex = 13;
            this.lblSentence1.Text = "ご登録いただいたメールアドレス宛に「仮登録完了のお知らせ」メールを送信しました。";
            // 
            // lblSentence3
            // 
            this.lblSentence3.AutoSize = true;
            this.lblSentence3.Location = new System.Drawing.Point(40, 217);
            this.lblSentence3.Name = "lblSentence3";
            this.lblSentence3.Size = new System.Drawing.Size(194, 12);
            this.lblSentence3.TabIndex = 15;
            this.lblSentence3.Text = "※認証コードの有効期限は1時間です。";
            // 
            // lblSentence4
            // 
            this.lblSentence4.AutoSize = true;
            this.lblSentence4.Location = new System.Drawing.Point(52, 235);
            this.lblSentence4.Name = "lblSentence4";
            this.lblSentence4.Size = new System.Drawing.Size(411, 12);
            this.lblSentence4.TabIndex = 16;
            this.lblSentence4.Text = "メールを受信してから1時間以内に、認証コードを入力して、[次へ]をクリックしてください。";
            // 
            // lblAuthenticationExpiredMessage
            // 
            this.lblAuthenticationExpiredMessage.AutoSize = true;
            this.lblAuthenticationExpiredMessage.ForeColor = System.Drawing.Color.Red;
            this.lblAuthenticationExpiredMessage.Location = new System.Drawing.Point(187, 342);
            this.lblAuthenticationExpiredMessage.Name = "lblAuthenticationExpiredMessage";
            this.lblAuthenticationExpiredMessage.Size = new System.Drawing.Size(265, 12);
            this.lblAuthenticationExpiredMessage.TabIndex = 17;
            this.lblAuthenticationExpiredMessage.Text = "認証コード発行から1時間以上経過したため無効です。";
            this.lblAuthenticationExpiredMessage.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "メールの本文内に表記されている【認証コード】を入力し、[次へ]をクリックしてください。";
            // 
            // RenewEnterAuthenticationCodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblAuthenticationExpiredMessage);
            this.Controls.Add(this.lblSentence4);
            this.Controls.Add(this.lblSentence3);
            this.Controls.Add(this.lblSentence1);
            this.Controls.Add(this.tbAuthenticationCode);
            this.Controls.Add(this.lblAuthenticationCode);
            this.Controls.Add(this.lblSentence2);
            this.Controls.Add(this.lblTitle);
            this.Name = "RenewEnterAuthenticationCodeControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RenewEnterAuthenticationCodeControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSentence2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox tbAuthenticationCode;
        private System.Windows.Forms.Label lblAuthenticationCode;
        private System.Windows.Forms.Label lblSentence1;
        private System.Windows.Forms.Label lblSentence3;
        private System.Windows.Forms.Label lblSentence4;
        private System.Windows.Forms.Label lblAuthenticationExpiredMessage;
        private System.Windows.Forms.Label label1;
    }
}
