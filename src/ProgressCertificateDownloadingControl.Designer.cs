namespace CertificateManagementTool
{
    partial class ProgressCertificateDownloadingControl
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
            this.CertificateDownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.lblDownloadProgressSentence = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblClickNextSentence = new System.Windows.Forms.Label();
            this.CertificateDownloadBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // CertificateDownloadProgressBar
            // 
            this.CertificateDownloadProgressBar.Location = new System.Drawing.Point(125, 165);
            this.CertificateDownloadProgressBar.Name = "CertificateDownloadProgressBar";
            this.CertificateDownloadProgressBar.Size = new System.Drawing.Size(402, 23);
            this.CertificateDownloadProgressBar.TabIndex = 3;
            // 
            // lblDownloadProgressSentence
            // 
            this.lblDownloadProgressSentence.Location = new System.Drawing.Point(67, 134);
            this.lblDownloadProgressSentence.Name = "lblDownloadProgressSentence";
            this.lblDownloadProgressSentence.Size = new System.Drawing.Size(237, 16);
            this.lblDownloadProgressSentence.TabIndex = 2;
            this.lblDownloadProgressSentence.Text = "電子証明書のダウンロードが完了しました...\r\n\r\n電子証明書をダウンロード中です...";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(34, 34);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(220, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "電子証明書ダウンロードの進捗";
            // 
            // lblClickNextSentence
            // 
            this.lblClickNextSentence.AutoSize = true;
            this.lblClickNextSentence.Location = new System.Drawing.Point(67, 301);
            this.lblClickNextSentence.Name = "lblClickNextSentence";
            this.lblClickNextSentence.Size = new System.Drawing.Size(296, 12);
            this.lblClickNextSentence.TabIndex = 4;
            this.lblClickNextSentence.Text = "電子証明書の保存を完了します。[次へ]をクリックしてください。";
            // 
            // CertificateDownloadBackgroundWorker
            // 
            this.CertificateDownloadBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CertificateDownloadBackgroundWorker_DoWork);
            this.CertificateDownloadBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.CertificateDownloadBackgroundWorker_ProgressChanged);
            this.CertificateDownloadBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CertificateDownloadBackgroundWorker_RunWorkerCompleted);
            // 
            // ProgressCertificateDownloadingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClickNextSentence);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDownloadProgressSentence);
            this.Controls.Add(this.CertificateDownloadProgressBar);
            this.Name = "ProgressCertificateDownloadingControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.ProgressCertificateDownloadingControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar CertificateDownloadProgressBar;
        private System.Windows.Forms.Label lblDownloadProgressSentence;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblClickNextSentence;
        private System.ComponentModel.BackgroundWorker CertificateDownloadBackgroundWorker;
    }
}
