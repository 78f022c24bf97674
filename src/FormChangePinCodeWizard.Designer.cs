namespace CertificateManagementTool
{
    partial class FormChangePinCodeWizard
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
            this.ChangePinCodeTabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(579, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 27);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(377, 412);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(89, 28);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "< 戻る(&B)";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(478, 412);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(89, 27);
            this.btnNext.TabIndex = 13;
            this.btnNext.Text = "次へ(&N) >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ChangePinCodeTabControl
            // 
            this.ChangePinCodeTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.ChangePinCodeTabControl.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.ChangePinCodeTabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.ChangePinCodeTabControl.Location = new System.Drawing.Point(2, 3);
            this.ChangePinCodeTabControl.Name = "ChangePinCodeTabControl";
            this.ChangePinCodeTabControl.SelectedIndex = 0;
            this.ChangePinCodeTabControl.Size = new System.Drawing.Size(680, 400);
            this.ChangePinCodeTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ChangePinCodeTabControl.TabIndex = 12;
            // 
            // FormChangePinCodeWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 442);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.ChangePinCodeTabControl);
            this.MaximizeBox = false;
            this.Name = "FormChangePinCodeWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "PINコードの変更";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChangePinCodeWizard_FormClosing);
            this.Load += new System.EventHandler(this.FormChangePinCodeWizard_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.TabControl ChangePinCodeTabControl;
    }
}
