namespace CertificateManagementTool
{
    partial class FormObtainCertificateWizard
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.ObtainCertificateTabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(581, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 27);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(379, 412);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(89, 28);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "< 戻る(&B)";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(480, 412);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(89, 27);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "次へ(&N) >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ObtainCertificateTabControl
            // 
            this.ObtainCertificateTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.ObtainCertificateTabControl.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.ObtainCertificateTabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.ObtainCertificateTabControl.Location = new System.Drawing.Point(3, 4);
            this.ObtainCertificateTabControl.Name = "ObtainCertificateTabControl";
            this.ObtainCertificateTabControl.SelectedIndex = 0;
            this.ObtainCertificateTabControl.Size = new System.Drawing.Size(680, 400);
            this.ObtainCertificateTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ObtainCertificateTabControl.TabIndex = 4;
            // 
            // FormObtainCertificateWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 446);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.ObtainCertificateTabControl);
            this.MaximizeBox = false;
            this.Name = "FormObtainCertificateWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "電子証明書の取得";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormObtainCertificateWizard_FormClosing);
            this.Load += new System.EventHandler(this.FormObtainCertificateWizard_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl ObtainCertificateTabControl;
        protected internal System.Windows.Forms.Button btnNext;
        internal System.Windows.Forms.Button btnBack;
        internal System.Windows.Forms.Button btnCancel;
    }
}
