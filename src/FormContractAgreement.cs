/*
 * Shows the subscriber terms as read-only text taken from resources, and asks for agreement. The
 * agree and disagree buttons carry DialogResult.Yes and DialogResult.No. On a form shown with
 * ShowDialog, clicking either one sets the form's result and closes it without any handler code.
 * The save button is separate. It downloads the terms document from a resource URL into a file the
 * user picks, and it leaves the dialog open whether the download works or fails.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 加入者利用規定を表示し、同意を確認するダイアログです。
    /// </summary>
    /// <remarks>
    /// [同意する]でDialogResult.Yes、[同意しない]でDialogResult.Noを返します。
    /// </remarks>
    public class FormContractAgreement : Form
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormContractAgreement()
        {
            InitializeComponent();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// [加入者利用規定の保存]ボタンがクリックされた時に実行されます。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnSaveContract_Click(object sender, EventArgs e)
        {
            // Title and default file name are reset before each showing, so a name typed during an
            // earlier save is not offered again.
            saveContractFileDialog.Title = Properties.Resources.FileDialogTitleSaveContract;
            saveContractFileDialog.FileName = Properties.Resources.FileDialogFileNameSaveContract;

            // Cancelling the file dialog returns before any network access.
            if (saveContractFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            try
            {
                // 加入者利用規定の文書をサーバーからダウンロードし、選択されたファイルに保存する。
                using (var webClient = new WebClient())
                {
                    // DownloadFile is synchronous, so the dialog stays unresponsive until the
                    // whole file has been written or an error is thrown.
                    webClient.DownloadFile(Properties.Resources.UrlRenewContractAgreement, saveContractFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in the network or in writing the file, lands here. It is
                // logged and then shown as error 12810, and the dialog stays open for another try.
                LogHelper.LogWithEnv("加入者利用規定をダウンロードし、保存する。(12810:加入者利用規定をダウンロードできません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12810_UnableToDownloadContract);
            }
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
            this.tbContractAgreement = new System.Windows.Forms.TextBox();
            this.btnSaveContract = new System.Windows.Forms.Button();
            this.btnAgree = new System.Windows.Forms.Button();
            this.btnDisagree = new System.Windows.Forms.Button();
            this.saveContractFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lblSentence
            // 
            this.lblSentence.AutoSize = true;
            this.lblSentence.Location = new System.Drawing.Point(12, 15);
            this.lblSentence.Name = "lblSentence";
            this.lblSentence.Size = new System.Drawing.Size(480, 12);
            this.lblSentence.TabIndex = 0;
            this.lblSentence.Text = "加入者利用規定をお読みいただき、同意いただける場合は[同意する]をクリックしてください。";
            // 
            // tbContractAgreement
            // 
            this.tbContractAgreement.BackColor = System.Drawing.SystemColors.Window;
            this.tbContractAgreement.Location = new System.Drawing.Point(14, 38);
            this.tbContractAgreement.Multiline = true;
            this.tbContractAgreement.Name = "tbContractAgreement";
            this.tbContractAgreement.ReadOnly = true;
            this.tbContractAgreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbContractAgreement.Size = new System.Drawing.Size(572, 340);
            this.tbContractAgreement.TabIndex = 1;
            this.tbContractAgreement.TabStop = false;
            this.tbContractAgreement.Text = Properties.Resources.ContractAgreement;
            // 
            // btnSaveContract
            // 
            this.btnSaveContract.Location = new System.Drawing.Point(14, 391);
            this.btnSaveContract.Name = "btnSaveContract";
            this.btnSaveContract.Size = new System.Drawing.Size(180, 27);
            this.btnSaveContract.TabIndex = 2;
            this.btnSaveContract.Text = "加入者利用規定の保存(&S)...";
            this.btnSaveContract.UseVisualStyleBackColor = true;
            this.btnSaveContract.Click += new System.EventHandler(this.btnSaveContract_Click);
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
            // FormContractAgreement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 430);
            this.Controls.Add(this.btnDisagree);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.btnSaveContract);
            this.Controls.Add(this.tbContractAgreement);
            this.Controls.Add(this.lblSentence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContractAgreement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "加入者利用規定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSentence;
        private System.Windows.Forms.TextBox tbContractAgreement;
        private System.Windows.Forms.Button btnSaveContract;
        private System.Windows.Forms.Button btnAgree;
        private System.Windows.Forms.Button btnDisagree;
        private System.Windows.Forms.SaveFileDialog saveContractFileDialog;
    }
}
