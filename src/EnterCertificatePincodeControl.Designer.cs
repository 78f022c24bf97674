namespace CertificateManagementTool
{
    partial class EnterCertificatePincodeControl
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
            this.lblEnterPinCode = new System.Windows.Forms.Label();
            this.lblReferNo = new System.Windows.Forms.Label();
            this.tbReferNo = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.tbPinCode = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDownloadCertificateSentence = new System.Windows.Forms.Label();
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblEnterPinCode
            // 
            this.lblEnterPinCode.AutoSize = true;
            this.lblEnterPinCode.Location = new System.Drawing.Point(24, 80);
            this.lblEnterPinCode.Name = "lblEnterPinCode";
            this.lblEnterPinCode.Size = new System.Drawing.Size(634, 12);
            this.lblEnterPinCode.TabIndex = 3;
            this.lblEnterPinCode.Text = "受け取られた「識別番号およびPINコードのお知らせ」に記載されている「識別番号」と「PINコード」を入力し、[次へ]をクリックしてください。";
            // 
            // lblReferNo
            // 
            this.lblReferNo.AutoSize = true;
            this.lblReferNo.Location = new System.Drawing.Point(48, 143);
            this.lblReferNo.Name = "lblReferNo";
            this.lblReferNo.Size = new System.Drawing.Size(55, 12);
            this.lblReferNo.TabIndex = 4;
            this.lblReferNo.Text = "識別番号:";
            // 
            // tbReferNo
            // 
            this.tbReferNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbReferNo.Location = new System.Drawing.Point(125, 137);
            this.tbReferNo.MaxLength = 0;
            this.tbReferNo.Name = "tbReferNo";
            this.tbReferNo.Size = new System.Drawing.Size(192, 19);
            this.tbReferNo.TabIndex = 5;
            // 
            // lblPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new System.Drawing.Point(48, 185);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(52, 12);
            this.lblPinCode.TabIndex = 6;
            this.lblPinCode.Text = "PINコード:";
            // 
            // tbPinCode
            // 
            this.tbPinCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPinCode.Location = new System.Drawing.Point(125, 182);
            this.tbPinCode.MaxLength = 0;
            this.tbPinCode.Name = "tbPinCode";
            this.tbPinCode.PasswordChar = '●';
            this.tbPinCode.Size = new System.Drawing.Size(192, 19);
            this.tbPinCode.TabIndex = 7;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(20, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(201, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "識別番号とPINコードの入力";
            // 
            // lblDownloadCertificateSentence
            // 
            this.lblDownloadCertificateSentence.Location = new System.Drawing.Point(24, 55);
            this.lblDownloadCertificateSentence.Name = "lblDownloadCertificateSentence";
            this.lblDownloadCertificateSentence.Size = new System.Drawing.Size(563, 21);
            this.lblDownloadCertificateSentence.TabIndex = 2;
            this.lblDownloadCertificateSentence.Text = "電子証明書のダウンロードを行います。";
            // 
            // cbVisiblePinCode
            // 
            this.cbVisiblePinCode.AutoSize = true;
            this.cbVisiblePinCode.Location = new System.Drawing.Point(333, 184);
            this.cbVisiblePinCode.Name = "cbVisiblePinCode";
            this.cbVisiblePinCode.Size = new System.Drawing.Size(103, 16);
            this.cbVisiblePinCode.TabIndex = 8;
            this.cbVisiblePinCode.Text = "PINコードの表示";
            this.cbVisiblePinCode.UseVisualStyleBackColor = true;
            this.cbVisiblePinCode.CheckedChanged += new System.EventHandler(this.cbVisiblePinCode_CheckedChanged);
            // 
            // EnterCertificatePincodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.lblDownloadCertificateSentence);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.tbReferNo);
            this.Controls.Add(this.lblReferNo);
            this.Controls.Add(this.lblEnterPinCode);
            this.Name = "EnterCertificatePincodeControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.EnterCertificatePincodeControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEnterPinCode;
        private System.Windows.Forms.Label lblReferNo;
        private System.Windows.Forms.TextBox tbReferNo;
        private System.Windows.Forms.Label lblPinCode;
        private System.Windows.Forms.TextBox tbPinCode;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDownloadCertificateSentence;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
    }
}
