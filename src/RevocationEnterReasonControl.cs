/*
 * Collects a revocation reason, chosen with two radio buttons, and a telephone number entered in
 * three parts. `Load` stores the parent form as `wizard`, and `Setup` and `Perform` both depend on
 * it. `Perform` checks the input in order: reason, then phone format, then a known reason code. It
 * writes the result into `wizard.RevocationRequiredInfo`, creating that object on first use.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 失効理由と電話番号を入力するコントロール
    /// 入力内容はPerformでウィザードのRevocationRequiredInfoに設定する。
    /// </summary>
    public class RevocationEnterReasonControl : CertificateManagementControl
    {
        /// <summary>
        /// 失効申請ウィザードのフォーム
        /// </summary>
        private FormRevocationProcedureWizard wizard;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RevocationEnterReasonControl()
        {
            // The designer sets placeholder texts; the lines below replace them with resource
            // strings.
            InitializeComponent();

            // 失効理由の表示名はRevocationRequiredInfo.ReasonStringと同じリソースを使う
            lblReason.Text = Properties.Resources.RevocationRequiredInfoReasonName + ":";
            rbReason10.Text = Properties.Resources.RevocationRequiredInfoReason_10_Compromise;
            rbReason12.Text = Properties.Resources.RevocationRequiredInfoReason_12_Discontinuance;
            lblTelephoneNumber.Text = Properties.Resources.RevocationRequiredInfoTelephoneName + ":";
        }

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        private void RevocationEnterReasonControl_Load(object sender, EventArgs e)
        {
            // Until `Load` runs, `wizard` is null and `Setup` and `Perform` would fail.
            wizard = (FormRevocationProcedureWizard)this.ParentForm;
        }

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // 確認ページから[戻る]で来た場合は[失効申請]を[次へ]に戻す
            wizard.SetNextButtonAsNext();
            // Passes true for all seven visibility flags.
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
            // 失効理由の選択チェック
            RadioButton selectedReason = rbReason10.Checked ? rbReason10 : (rbReason12.Checked ? rbReason12 : null);
            // Neither button starts checked, so leaving both untouched fails here with error
            // 13505.
            if (selectedReason == null)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_13505_NoRevocationReasonSelected);
                return false;
            }

            // 電話番号のフォーマットチェック
            var telephone = new RenrevoTelephoneNumber(tbAreaCode.Text, tbLocalAreaNumber.Text, tbSubscriberNumber.Text);
            // Format rules live in `RenrevoTelephoneNumber`. Each part is already capped at 5
            // characters by `MaxLength`.
            if (!telephone.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_13510_InvalidTelephoneNumber);
                return false;
            }

            // Once created, the same object is reused. Going back and pressing Next again
            // overwrites its fields instead of replacing it.
            if (wizard.RevocationRequiredInfo == null)
            {
                wizard.RevocationRequiredInfo = new RevocationRequiredInfo();
            }

            // 失効理由コードはラジオボタンのTagに持たせている
            wizard.RevocationRequiredInfo.ReasonCode = (string)selectedReason.Tag;
            // An empty `ReasonString` means the Tag code is not mapped. `ReasonCode` has already
            // been stored, but `Telephone` keeps its previous value.
            if (wizard.RevocationRequiredInfo.ReasonString == string.Empty)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_13515_UnknownRevocationReason);
                return false;
            }

            // The telephone number is stored only after every check has passed.
            wizard.RevocationRequiredInfo.Telephone = telephone;

            return true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tags "10" and "12" set here are the reason codes `Perform` stores. IME is disabled on
        /// the three phone boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSentence1 = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.rbReason10 = new System.Windows.Forms.RadioButton();
            this.rbReason12 = new System.Windows.Forms.RadioButton();
            this.lblTelephoneNumber = new System.Windows.Forms.Label();
            this.tbAreaCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLocalAreaNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSubscriberNumber = new System.Windows.Forms.TextBox();
            this.lblTelephoneNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "失効理由と電話番号の入力";
            // 
            // lblSentence1
            // 
            this.lblSentence1.AutoSize = true;
            this.lblSentence1.Location = new System.Drawing.Point(17, 59);
            this.lblSentence1.Name = "lblSentence1";
            this.lblSentence1.Size = new System.Drawing.Size(450, 12);
            this.lblSentence1.TabIndex = 2;
            this.lblSentence1.Text = "失効理由を選択し、電話番号を入力のうえ、[次へ]をクリックしてください。";
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(40, 100);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(55, 12);
            this.lblReason.TabIndex = 3;
            this.lblReason.Text = "失効理由:";
            // 
            // rbReason10
            // 
            this.rbReason10.AutoSize = true;
            this.rbReason10.Location = new System.Drawing.Point(60, 122);
            this.rbReason10.Name = "rbReason10";
            this.rbReason10.Size = new System.Drawing.Size(200, 16);
            this.rbReason10.TabIndex = 4;
            this.rbReason10.TabStop = true;
            this.rbReason10.Tag = "10";
            this.rbReason10.UseVisualStyleBackColor = true;
            // 
            // rbReason12
            // 
            this.rbReason12.AutoSize = true;
            this.rbReason12.Location = new System.Drawing.Point(60, 146);
            this.rbReason12.Name = "rbReason12";
            this.rbReason12.Size = new System.Drawing.Size(200, 16);
            this.rbReason12.TabIndex = 5;
            this.rbReason12.TabStop = true;
            this.rbReason12.Tag = "12";
            this.rbReason12.UseVisualStyleBackColor = true;
            // 
            // lblTelephoneNumber
            // 
            this.lblTelephoneNumber.AutoSize = true;
            this.lblTelephoneNumber.Location = new System.Drawing.Point(40, 190);
            this.lblTelephoneNumber.Name = "lblTelephoneNumber";
            this.lblTelephoneNumber.Size = new System.Drawing.Size(55, 12);
            this.lblTelephoneNumber.TabIndex = 6;
            this.lblTelephoneNumber.Text = "電話番号:";
            // 
            // tbAreaCode
            // 
            this.tbAreaCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbAreaCode.Location = new System.Drawing.Point(60, 210);
            this.tbAreaCode.MaxLength = 5;
            this.tbAreaCode.Name = "tbAreaCode";
            this.tbAreaCode.Size = new System.Drawing.Size(71, 19);
            this.tbAreaCode.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(133, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "－";
            // 
            // tbLocalAreaNumber
            // 
            this.tbLocalAreaNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbLocalAreaNumber.Location = new System.Drawing.Point(154, 210);
            this.tbLocalAreaNumber.MaxLength = 5;
            this.tbLocalAreaNumber.Name = "tbLocalAreaNumber";
            this.tbLocalAreaNumber.Size = new System.Drawing.Size(71, 19);
            this.tbLocalAreaNumber.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(227, 213);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "－";
            // 
            // tbSubscriberNumber
            // 
            this.tbSubscriberNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbSubscriberNumber.Location = new System.Drawing.Point(248, 210);
            this.tbSubscriberNumber.MaxLength = 5;
            this.tbSubscriberNumber.Name = "tbSubscriberNumber";
            this.tbSubscriberNumber.Size = new System.Drawing.Size(71, 19);
            this.tbSubscriberNumber.TabIndex = 11;
            // 
            // lblTelephoneNote
            // 
            this.lblTelephoneNote.AutoSize = true;
            this.lblTelephoneNote.Location = new System.Drawing.Point(60, 240);
            this.lblTelephoneNote.Name = "lblTelephoneNote";
            this.lblTelephoneNote.Size = new System.Drawing.Size(400, 12);
            this.lblTelephoneNote.TabIndex = 12;
            this.lblTelephoneNote.Text = "※失効申請の内容について確認する際の連絡先を、半角数字で入力してください。";
            // 
            // RevocationEnterReasonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTelephoneNote);
            this.Controls.Add(this.tbSubscriberNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbLocalAreaNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbAreaCode);
            this.Controls.Add(this.lblTelephoneNumber);
            this.Controls.Add(this.rbReason12);
            this.Controls.Add(this.rbReason10);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.lblSentence1);
            this.Controls.Add(this.lblTitle);
            this.Name = "RevocationEnterReasonControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RevocationEnterReasonControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stays null because `InitializeComponent` never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSentence1;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.RadioButton rbReason10;
        private System.Windows.Forms.RadioButton rbReason12;
        private System.Windows.Forms.Label lblTelephoneNumber;
        private System.Windows.Forms.TextBox tbAreaCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbLocalAreaNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSubscriberNumber;
        private System.Windows.Forms.Label lblTelephoneNote;
    }
}
