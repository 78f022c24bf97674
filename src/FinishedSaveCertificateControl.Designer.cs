namespace CertificateManagementTool
{
    partial class FinishedSaveCertificateControl
    {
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSaveCompleted = new System.Windows.Forms.Label();
            this.lblRedownloadTimeLimit = new System.Windows.Forms.Label();
            this.lblDoNotDeleteCertificate = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.tbPinCode = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.lblConfirmDescriptionNext = new System.Windows.Forms.Label();
            this.lblEnterPinCode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSaveCompleted
            // 
            this.lblSaveCompleted.AutoSize = true;
            this.lblSaveCompleted.Location = new System.Drawing.Point(28, 69);
            this.lblSaveCompleted.Name = "lblSaveCompleted";
            this.lblSaveCompleted.Size = new System.Drawing.Size(177, 12);
            this.lblSaveCompleted.TabIndex = 2;
            this.lblSaveCompleted.Text = "電子証明書の保存が完了しました。";
            // 
            // lblRedownloadTimeLimit
            // 
            this.lblRedownloadTimeLimit.AutoSize = true;
            this.lblRedownloadTimeLimit.Location = new System.Drawing.Point(28, 92);
            this.lblRedownloadTimeLimit.Name = "lblRedownloadTimeLimit";
            this.lblRedownloadTimeLimit.Size = new System.Drawing.Size(315, 12);
            this.lblRedownloadTimeLimit.TabIndex = 3;
            this.lblRedownloadTimeLimit.Text = "なお、1時間を経過すると再ダウンロードすることができなくなります。";
            // 
            // lblDoNotDeleteCertificate
            // 
            this.lblDoNotDeleteCertificate.AutoSize = true;
            this.lblDoNotDeleteCertificate.Location = new System.Drawing.Point(28, 116);
            this.lblDoNotDeleteCertificate.Name = "lblDoNotDeleteCertificate";
            this.lblDoNotDeleteCertificate.Size = new System.Drawing.Size(260, 12);
            this.lblDoNotDeleteCertificate.TabIndex = 4;
            this.lblDoNotDeleteCertificate.Text = "保存した電子証明書は削除しないようご注意ください。";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(26, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(189, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "電子証明書の保存の完了";
            // 
            // cbVisiblePinCode
            // 
            this.cbVisiblePinCode.AutoSize = true;
            this.cbVisiblePinCode.Location = new System.Drawing.Point(345, 221);
            this.cbVisiblePinCode.Name = "cbVisiblePinCode";
            this.cbVisiblePinCode.Size = new System.Drawing.Size(103, 16);
            this.cbVisiblePinCode.TabIndex = 11;
            this.cbVisiblePinCode.Text = "PINコードの表示";
            this.cbVisiblePinCode.UseVisualStyleBackColor = true;
            this.cbVisiblePinCode.CheckedChanged += new System.EventHandler(this.cbVisiblePinCode_CheckedChanged);
            // 
            // tbPinCode
            // 
            this.tbPinCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPinCode.Location = new System.Drawing.Point(137, 219);
            this.tbPinCode.MaxLength = 0;
            this.tbPinCode.Name = "tbPinCode";
            this.tbPinCode.PasswordChar = '●';
            this.tbPinCode.Size = new System.Drawing.Size(192, 19);
            this.tbPinCode.TabIndex = 10;
            // 
            // lblPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new System.Drawing.Point(60, 222);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(52, 12);
            this.lblPinCode.TabIndex = 9;
            this.lblPinCode.Text = "PINコード:";
            // 
            // lblConfirmDescriptionNext
            // 
            this.lblConfirmDescriptionNext.AutoSize = true;
            this.lblConfirmDescriptionNext.Location = new System.Drawing.Point(28, 159);
            this.lblConfirmDescriptionNext.Name = "lblConfirmDescriptionNext";
            this.lblConfirmDescriptionNext.Size = new System.Drawing.Size(221, 12);
            this.lblConfirmDescriptionNext.TabIndex = 12;
            this.lblConfirmDescriptionNext.Text = "次に、電子証明書の記載事項を確認します。";
            // 
            // lblEnterPinCode
            // 
            this.lblEnterPinCode.AutoSize = true;
            this.lblEnterPinCode.Location = new System.Drawing.Point(28, 182);
            this.lblEnterPinCode.Name = "lblEnterPinCode";
            this.lblEnterPinCode.Size = new System.Drawing.Size(237, 12);
            this.lblEnterPinCode.TabIndex = 13;
            this.lblEnterPinCode.Text = "PINコードを入力して、[次へ]をクリックしてください。";
            // 
            // FinishedSaveCertificateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEnterPinCode);
            this.Controls.Add(this.lblConfirmDescriptionNext);
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDoNotDeleteCertificate);
            this.Controls.Add(this.lblRedownloadTimeLimit);
            this.Controls.Add(this.lblSaveCompleted);
            this.Name = "FinishedSaveCertificateControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.FinishedSaveCertificateControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSaveCompleted;
        private System.Windows.Forms.Label lblRedownloadTimeLimit;
        private System.Windows.Forms.Label lblDoNotDeleteCertificate;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
        private System.Windows.Forms.TextBox tbPinCode;
        private System.Windows.Forms.Label lblPinCode;
        private System.Windows.Forms.Label lblConfirmDescriptionNext;
        private System.Windows.Forms.Label lblEnterPinCode;
    }
}
