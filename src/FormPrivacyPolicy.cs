/*
 * Shows the privacy-use text as read-only text from resources, and asks for agreement. Agree and
 * disagree close the dialog through their DialogResult values, Yes and No, with no handler code.
 * The privacy-policy link is the only control wired to an event, and it hands the click to a
 * shared helper.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 個人情報利用目的を表示し、同意を確認するダイアログです。
    /// </summary>
    /// <remarks>
    /// [同意する]でDialogResult.Yes、[同意しない]でDialogResult.Noを返します。
    /// </remarks>
    public class FormPrivacyPolicy : Form
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormPrivacyPolicy()
        {
            InitializeComponent();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// プライバシーポリシーのリンクがクリックされた時に実行されます。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void llblPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opening the policy is left to RenrevoCommonLib.OpenPrivacyPolicy, which receives the
            // clicked link label.
            RenrevoCommonLib.OpenPrivacyPolicy(llblPrivacyPolicy);
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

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
            // components is disposed only on an explicit Dispose, not during finalization, as the
            // disposing flag requires.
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
            this.lblSentence = new System.Windows.Forms.Label();
            this.tbTermOfService = new System.Windows.Forms.TextBox();
            this.llblPrivacyPolicy = new System.Windows.Forms.LinkLabel();
            this.btnAgree = new System.Windows.Forms.Button();
            this.btnDisagree = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSentence
            // 
            this.lblSentence.AutoSize = true;
            this.lblSentence.Location = new System.Drawing.Point(12, 15);
            this.lblSentence.Name = "lblSentence";
            this.lblSentence.Size = new System.Drawing.Size(492, 12);
            this.lblSentence.TabIndex = 0;
            this.lblSentence.Text = "個人情報利用目的をお読みいただき、同意いただける場合は[同意する]をクリックしてください。";
            // 
            // tbTermOfService
            // 
            this.tbTermOfService.BackColor = System.Drawing.SystemColors.Window;
            this.tbTermOfService.Location = new System.Drawing.Point(14, 38);
            this.tbTermOfService.Multiline = true;
            this.tbTermOfService.Name = "tbTermOfService";
            this.tbTermOfService.ReadOnly = true;
            this.tbTermOfService.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTermOfService.Size = new System.Drawing.Size(572, 340);
            this.tbTermOfService.TabIndex = 1;
            this.tbTermOfService.TabStop = false;
            this.tbTermOfService.Text = Properties.Resources.TermOfService;
            // 
            // llblPrivacyPolicy
            // 
            this.llblPrivacyPolicy.AutoSize = true;
            this.llblPrivacyPolicy.Location = new System.Drawing.Point(14, 398);
            this.llblPrivacyPolicy.Name = "llblPrivacyPolicy";
            this.llblPrivacyPolicy.Size = new System.Drawing.Size(125, 12);
            this.llblPrivacyPolicy.TabIndex = 2;
            this.llblPrivacyPolicy.TabStop = true;
            this.llblPrivacyPolicy.Text = "プライバシーポリシー";
            this.llblPrivacyPolicy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblPrivacyPolicy_LinkClicked);
            // 
            // btnAgree
            // 
            this.btnAgree.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAgree.Location = new System.Drawing.Point(396, 391);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(89, 27);
            this.btnAgree.TabIndex = 3;
            this.btnAgree.Text = "同意する(&Y)";
            this.btnAgree.UseVisualStyleBackColor = true;
            // 
            // btnDisagree
            // 
            this.btnDisagree.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnDisagree.Location = new System.Drawing.Point(497, 391);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new System.Drawing.Size(89, 27);
            this.btnDisagree.TabIndex = 4;
            this.btnDisagree.Text = "同意しない(&N)";
            this.btnDisagree.UseVisualStyleBackColor = true;
            // 
            // FormPrivacyPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 430);
            this.Controls.Add(this.btnDisagree);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.llblPrivacyPolicy);
            this.Controls.Add(this.tbTermOfService);
            this.Controls.Add(this.lblSentence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrivacyPolicy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "個人情報利用目的";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSentence;
        private System.Windows.Forms.TextBox tbTermOfService;
        private System.Windows.Forms.LinkLabel llblPrivacyPolicy;
        private System.Windows.Forms.Button btnAgree;
        private System.Windows.Forms.Button btnDisagree;
    }
}
