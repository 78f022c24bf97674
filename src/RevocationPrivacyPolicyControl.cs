/*
 * The agreement page of the revocation wizard shows the privacy text from resources and lets the
 * user go on only after ticking the agree box. Load stores the parent form as the wizard. After
 * that, Setup and every change of the box pass the box's state as the fourth argument of
 * SetWizardButtonVisibility, so Next follows the tick. Perform always allows leaving, because the
 * button itself is the gate.
 */
using System;

namespace CertificateManagementTool
{
    /// <summary>
    /// 失効申請の個人情報の取扱いへの同意ページのユーザーコントロールクラス
    /// </summary>
    public class RevocationPrivacyPolicyControl : CertificateManagementControl
    {
        /// <summary>
        /// 失効申請ウィザードのフォーム
        /// </summary>
        private FormRevocationProcedureWizard wizard;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RevocationPrivacyPolicyControl()
        {
            InitializeComponent();
            // This must come after InitializeComponent, which creates tbPrivacyPolicy; before that
            // call the field is still null.
            tbPrivacyPolicy.Text = Properties.Resources.TermOfService;
        }

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void RevocationPrivacyPolicyControl_Load(object sender, EventArgs e)
        {
            // Setup and SetWizardButton both use this field, so they need Load to have run first.
            // A page hosted in any form other than FormRevocationProcedureWizard throws
            // InvalidCastException here.
            wizard = (FormRevocationProcedureWizard)ParentForm;
        }

        /// <summary>
        /// 同意するチェックボックスのチェック状態変更時の処理
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void cbAgree_CheckedChanged(object sender, EventArgs e)
        {
            SetWizardButton();
        }

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // 以前にチェックしていれば、その状態でボタンを設定する。
            SetWizardButton();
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
            // [次へ]はチェックボックスで制御しているので、ここでは何もしない。
            return true;
        }

        #endregion

        /// <summary>
        /// 同意するチェックボックスの状態に合わせて[次へ]の可用を設定する。
        /// </summary>
        private void SetWizardButton()
        {
            // Only the fourth value changes: while the box is unticked, Next stays unavailable.
            // Nothing here clears the box, so coming back to the page keeps an earlier tick and
            // Setup restores Next to match it.
            wizard.SetWizardButtonVisibility(true, true, true, cbAgree.Checked, true, true, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the four controls and subscribes both handlers. The Load subscription is
        /// what fills wizard, and the CheckedChanged one keeps Next in step with the box.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSentence1 = new System.Windows.Forms.Label();
            this.tbPrivacyPolicy = new System.Windows.Forms.TextBox();
            this.cbAgree = new System.Windows.Forms.CheckBox();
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
            this.lblTitle.Text = "個人情報の取扱いへの同意";
            // 
            // lblSentence1
            // 
            this.lblSentence1.AutoSize = true;
            this.lblSentence1.Location = new System.Drawing.Point(17, 50);
            this.lblSentence1.Name = "lblSentence1";
            this.lblSentence1.Size = new System.Drawing.Size(560, 12);
            this.lblSentence1.TabIndex = 2;
            this.lblSentence1.Text = "以下の内容をお読みいただき、同意いただける場合は[同意する]にチェックを入れ、[次へ]をクリックしてください。";
            // 
            // tbPrivacyPolicy
            // 
            this.tbPrivacyPolicy.BackColor = System.Drawing.SystemColors.Window;
            this.tbPrivacyPolicy.Location = new System.Drawing.Point(19, 75);
            this.tbPrivacyPolicy.Multiline = true;
            this.tbPrivacyPolicy.Name = "tbPrivacyPolicy";
            this.tbPrivacyPolicy.ReadOnly = true;
            this.tbPrivacyPolicy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPrivacyPolicy.Size = new System.Drawing.Size(642, 270);
            this.tbPrivacyPolicy.TabIndex = 3;
            this.tbPrivacyPolicy.TabStop = false;
            // 
            // cbAgree
            // 
            this.cbAgree.AutoSize = true;
            this.cbAgree.Location = new System.Drawing.Point(19, 360);
            this.cbAgree.Name = "cbAgree";
            this.cbAgree.Size = new System.Drawing.Size(72, 16);
            this.cbAgree.TabIndex = 4;
            this.cbAgree.Text = "同意する";
            this.cbAgree.UseVisualStyleBackColor = true;
            this.cbAgree.CheckedChanged += new System.EventHandler(this.cbAgree_CheckedChanged);
            // 
            // RevocationPrivacyPolicyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAgree);
            this.Controls.Add(this.tbPrivacyPolicy);
            this.Controls.Add(this.lblSentence1);
            this.Controls.Add(this.lblTitle);
            this.Name = "RevocationPrivacyPolicyControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RevocationPrivacyPolicyControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSentence1;
        private System.Windows.Forms.TextBox tbPrivacyPolicy;
        private System.Windows.Forms.CheckBox cbAgree;
    }
}
