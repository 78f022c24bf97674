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
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.tbPinCode = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "電子証明書の保存が完了しました。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(315, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "なお、1時間を経過すると再ダウンロードすることができなくなります。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(260, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "保存した電子証明書は削除しないようご注意ください。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(26, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(189, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "電子証明書の保存の完了";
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "次に、電子証明書の記載事項を確認します。";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(28, 182);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(237, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "PINコードを入力して、[次へ]をクリックしてください。";
            // 
            // FinishedSaveCertificateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FinishedSaveCertificateControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.FinishedSaveCertificateControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
        private System.Windows.Forms.TextBox tbPinCode;
        private System.Windows.Forms.Label lblPinCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
    }
}
