namespace CertificateManagementTool
{
    partial class ViewCertificateFilePathSelectionControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCertificateOpenPath = new System.Windows.Forms.Label();
            this.lblCertificateSelection = new System.Windows.Forms.Label();
            this.btnOpenCertificateFileDialog = new System.Windows.Forms.Button();
            this.tbCertificateOpenPath = new System.Windows.Forms.TextBox();
            this.tbPinCode = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.openCertificateFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblTitle = new System.Windows.Forms.Label();
            this.toolTipPinCode = new System.Windows.Forms.ToolTip(this.components);
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblCertificateOpenPath
            // 
            this.lblCertificateOpenPath.AutoSize = true;
            this.lblCertificateOpenPath.Location = new System.Drawing.Point(35, 108);
            this.lblCertificateOpenPath.Name = "lblCertificateOpenPath";
            this.lblCertificateOpenPath.Size = new System.Drawing.Size(67, 12);
            this.lblCertificateOpenPath.TabIndex = 3;
            this.lblCertificateOpenPath.Text = "電子証明書:";
            // 
            // lblCertificateSelection
            // 
            this.lblCertificateSelection.AutoSize = true;
            this.lblCertificateSelection.Location = new System.Drawing.Point(17, 59);
            this.lblCertificateSelection.Name = "lblCertificateSelection";
            this.lblCertificateSelection.Size = new System.Drawing.Size(398, 12);
            this.lblCertificateSelection.TabIndex = 2;
            this.lblCertificateSelection.Text = "表示する電子証明書を選択し、PINコードを入力のうえ、[次へ]をクリックしてください。";
            // 
            // btnOpenCertificateFileDialog
            // 
            this.btnOpenCertificateFileDialog.Location = new System.Drawing.Point(575, 103);
            this.btnOpenCertificateFileDialog.Name = "btnOpenCertificateFileDialog";
            this.btnOpenCertificateFileDialog.Size = new System.Drawing.Size(68, 23);
            this.btnOpenCertificateFileDialog.TabIndex = 5;
            this.btnOpenCertificateFileDialog.Text = "参照(B)...";
            this.btnOpenCertificateFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenCertificateFileDialog.Click += new System.EventHandler(this.btnOpenCertificateFileDialog_Click);
            // 
            // tbCertificateOpenPath
            // 
            this.tbCertificateOpenPath.Location = new System.Drawing.Point(108, 105);
            this.tbCertificateOpenPath.Name = "tbCertificateOpenPath";
            this.tbCertificateOpenPath.Size = new System.Drawing.Size(461, 19);
            this.tbCertificateOpenPath.TabIndex = 4;
            // 
            // tbPinCode
            // 
            this.tbPinCode.Location = new System.Drawing.Point(108, 154);
            this.tbPinCode.Name = "tbPinCode";
            this.tbPinCode.PasswordChar = '●';
            this.tbPinCode.Size = new System.Drawing.Size(192, 19);
            this.tbPinCode.TabIndex = 7;
            this.toolTipPinCode.SetToolTip(this.tbPinCode, "半角英数字(小文字)・4～16桁を入力してください。\r\n※入力がうまくいかない場合は、メモ帳やExcel等に入力した文字をコピーし、貼り付けてください。PINコードの入力に回数制限はありません。");
            // 
            // lblPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new System.Drawing.Point(50, 157);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(52, 12);
            this.lblPinCode.TabIndex = 6;
            this.lblPinCode.Text = "PINコード:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(266, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "電子証明書の選択とPINコードの入力";
            // 
            // toolTipPinCode
            // 
            this.toolTipPinCode.ToolTipTitle = "PINコード";
            // 
            // cbVisiblePinCode
            // 
            this.cbVisiblePinCode.AutoSize = true;
            this.cbVisiblePinCode.Location = new System.Drawing.Point(317, 156);
            this.cbVisiblePinCode.Name = "cbVisiblePinCode";
            this.cbVisiblePinCode.Size = new System.Drawing.Size(103, 16);
            this.cbVisiblePinCode.TabIndex = 9;
            this.cbVisiblePinCode.Text = "PINコードの表示";
            this.cbVisiblePinCode.UseVisualStyleBackColor = true;
            this.cbVisiblePinCode.CheckedChanged += new System.EventHandler(this.cbVisiblePinCode_CheckedChanged);
            // 
            // ViewCertificateFilePathSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.lblCertificateOpenPath);
            this.Controls.Add(this.lblCertificateSelection);
            this.Controls.Add(this.btnOpenCertificateFileDialog);
            this.Controls.Add(this.tbCertificateOpenPath);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblTitle);
            this.Name = "ViewCertificateFilePathSelectionControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.ViewCertificateFilePathSelectionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCertificateOpenPath;
        private System.Windows.Forms.Label lblCertificateSelection;
        private System.Windows.Forms.Button btnOpenCertificateFileDialog;
        private System.Windows.Forms.TextBox tbCertificateOpenPath;
        private System.Windows.Forms.TextBox tbPinCode;
        private System.Windows.Forms.Label lblPinCode;
        private System.Windows.Forms.OpenFileDialog openCertificateFileDialog;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ToolTip toolTipPinCode;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
    }
}
