namespace CertificateManagementTool
{
    partial class ConfirmSendReceiptControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナーで生成されたコード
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
            this.tbReceiptDescription.Text = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000受領書\r\n\r\nユーザーID:\r\n氏名:\r\n\r\n電子証明書をダウンロードし、記載事項に誤りがないことを確認しました。";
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
            this.lblTitle.Text = "電子受領書の送信内容の確認";
            // 
            // lblSendCertificateStatement
            // 
            this.lblSendCertificateStatement.AutoSize = true;
            this.lblSendCertificateStatement.Location = new System.Drawing.Point(24, 305);
            this.lblSendCertificateStatement.Name = "lblSendCertificateStatement";
            this.lblSendCertificateStatement.Size = new System.Drawing.Size(232, 12);
            this.lblSendCertificateStatement.TabIndex = 4;
            this.lblSendCertificateStatement.Text = "電子署名を付与し、電子受領書を送信します。";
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
            // ConfirmSendReceiptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblEnterPinCode);
            this.Controls.Add(this.lblSendCertificateStatement);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblConfirmReceipt);
            this.Controls.Add(this.tbReceiptDescription);
            this.Name = "ConfirmSendReceiptControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.ConfirmSendReceiptControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.TextBox tbReceiptDescription;
        private System.Windows.Forms.Label lblConfirmReceipt;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSendCertificateStatement;
        private System.Windows.Forms.Label lblEnterPinCode;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
        private System.Windows.Forms.TextBox tbPinCode;
        private System.Windows.Forms.Label lblPinCode;
    }
}
