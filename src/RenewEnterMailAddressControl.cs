/*
 * Implements the renewal wizard page that asks for the e-mail address to which the authentication
 * code is sent. On Load the control takes its parent form as the FormRenewProcedureWizard. Setup
 * then sets the wizard's buttons. Perform checks the two text boxes in order (empty, format,
 * match) and stops at the first failure with an error box. Only when every check passes does
 * Perform store the address in the wizard's RenewRequiredInfo, where later pages read it, so Setup
 * and Perform must not run before Load.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 継続利用申込ウィザードのメールアドレス入力ページのコントロール
    /// </summary>
    public class RenewEnterMailAddressControl : CertificateManagementControl
    {
        #region プライベート メンバ変数

        /// <summary>
        /// 継続利用申込ウィザード
        /// </summary>
        private FormRenewProcedureWizard wizard;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RenewEnterMailAddressControl()
        {
            // InitializeComponent also subscribes the Load handler that sets wizard; if that
            // subscription is removed, Setup and Perform would dereference a null wizard.
            InitializeComponent();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void RenewEnterMailAddressControl_Load(object sender, EventArgs e)
        {
            // Setup and Perform depend on wizard being set here.
            wizard = (FormRenewProcedureWizard)ParentForm;
        }

        #endregion

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // All seven flags are passed as true here, while the certificate-selection page of the
            // resend wizard passes false for the first two.
            wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);
        }

        /// <summary>
        /// 画面遷移時の処理
        /// </summary>
        /// <returns>
        /// true : 画面遷移OK
        /// false: 画面遷移NG
        /// </returns>
        public override bool Perform()
        {
            string emailAddress = tbEmailAddress.Text;

            //メールアドレス未入力チェック
            if (string.IsNullOrEmpty(emailAddress))
            {
                // Only null or "" reach this branch; a whitespace-only entry is not empty and is
                // rejected by the format check instead.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12070_NoEmailSpecified);
                return false;
            }

            //メールアドレス書式チェック
            if (!Regex.IsMatch(emailAddress, @"^[0-9A-Za-z._%+\-]+@[0-9A-Za-z\-]+(\.[0-9A-Za-z\-]+)+$"))
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12080_InvalidEmailFormat);
                return false;
            }

            //確認用メールアドレスとの一致チェック
            if (emailAddress != tbEmailAddressConfirmation.Text)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12060_MismatchToEmailConfirmation);
                return false;
            }

            // 後続のページが使う継続利用手続きに必要な情報は、ここで初めて作る。
            if (wizard.RenewRequiredInfo == null)
            {
                // The object is created only when absent, so on a revisit the existing instance is
                // kept and only its address is replaced.
                wizard.RenewRequiredInfo = new RenewRequiredInfo();
            }
            // Each successful Perform overwrites the stored address with the current text box
            // value.
            wizard.RenewRequiredInfo.EmailAddress = new RenrevoCodeBase(emailAddress);

            return true;
        }

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSentence1 = new System.Windows.Forms.Label();
            this.lblSentence2 = new System.Windows.Forms.Label();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.tbEmailAddress = new System.Windows.Forms.TextBox();
            this.lblEmailAddressConfirmation = new System.Windows.Forms.Label();
            this.tbEmailAddressConfirmation = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(39, 35);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(148, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "メールアドレスの入力";
            // 
            // lblSentence1
            // 
            this.lblSentence1.AutoSize = true;
            this.lblSentence1.Location = new System.Drawing.Point(40, 79);
            this.lblSentence1.Name = "lblSentence1";
            this.lblSentence1.Size = new System.Drawing.Size(460, 12);
            this.lblSentence1.TabIndex = 1;
            this.lblSentence1.Text = "お手続きに必要な「認証コード」をお知らせするメールアドレスを入力してください。";
            // 
            // lblSentence2
            // 
            this.lblSentence2.AutoSize = true;
            this.lblSentence2.Location = new System.Drawing.Point(40, 97);
            this.lblSentence2.Name = "lblSentence2";
            this.lblSentence2.Size = new System.Drawing.Size(460, 12);
            this.lblSentence2.TabIndex = 2;
            this.lblSentence2.Text = "確認のため、同じメールアドレスを2回入力し、[次へ]をクリックしてください。";
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Location = new System.Drawing.Point(66, 143);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(71, 12);
            this.lblEmailAddress.TabIndex = 3;
            this.lblEmailAddress.Text = "メールアドレス:";
            // 
            // tbEmailAddress
            // 
            this.tbEmailAddress.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbEmailAddress.Location = new System.Drawing.Point(183, 140);
            this.tbEmailAddress.Name = "tbEmailAddress";
            this.tbEmailAddress.Size = new System.Drawing.Size(320, 19);
            this.tbEmailAddress.TabIndex = 4;
            // 
            // lblEmailAddressConfirmation
            // 
            this.lblEmailAddressConfirmation.AutoSize = true;
            this.lblEmailAddressConfirmation.Location = new System.Drawing.Point(66, 178);
            this.lblEmailAddressConfirmation.Name = "lblEmailAddressConfirmation";
            this.lblEmailAddressConfirmation.Size = new System.Drawing.Size(111, 12);
            this.lblEmailAddressConfirmation.TabIndex = 5;
            this.lblEmailAddressConfirmation.Text = "メールアドレス(確認):";
            // 
            // tbEmailAddressConfirmation
            // 
            this.tbEmailAddressConfirmation.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbEmailAddressConfirmation.Location = new System.Drawing.Point(183, 175);
            this.tbEmailAddressConfirmation.Name = "tbEmailAddressConfirmation";
            this.tbEmailAddressConfirmation.Size = new System.Drawing.Size(320, 19);
            this.tbEmailAddressConfirmation.TabIndex = 6;
            // 
            // RenewEnterMailAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbEmailAddressConfirmation);
            this.Controls.Add(this.lblEmailAddressConfirmation);
            this.Controls.Add(this.tbEmailAddress);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.lblSentence2);
            this.Controls.Add(this.lblSentence1);
            this.Controls.Add(this.lblTitle);
            this.Name = "RenewEnterMailAddressControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RenewEnterMailAddressControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSentence1;
        private System.Windows.Forms.Label lblSentence2;
        private System.Windows.Forms.Label lblEmailAddress;
        /// <summary>
        /// Perform reads these two boxes; both are set to ImeMode.Off in InitializeComponent so
        /// input starts without the IME.
        /// </summary>
        private System.Windows.Forms.TextBox tbEmailAddress;
        private System.Windows.Forms.Label lblEmailAddressConfirmation;
        private System.Windows.Forms.TextBox tbEmailAddressConfirmation;
    }
}
