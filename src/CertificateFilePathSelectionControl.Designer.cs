namespace CertificateManagementTool
{
    partial class CertificateFilePathSelectionControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblCertificateSavePath = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSpecifySavePathAndClickNext = new System.Windows.Forms.Label();
            this.tbCertificateSavePath = new System.Windows.Forms.TextBox();
            this.btnSaveCertificateFileDialog = new System.Windows.Forms.Button();
            this.saveCertificateFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblSaveCertificateSentense = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCertificateSavePath
            // 
            this.lblCertificateSavePath.AutoSize = true;
            this.lblCertificateSavePath.Location = new System.Drawing.Point(25, 146);
            this.lblCertificateSavePath.Name = "lblCertificateSavePath";
            this.lblCertificateSavePath.Size = new System.Drawing.Size(113, 12);
            this.lblCertificateSavePath.TabIndex = 4;
            this.lblCertificateSavePath.Text = "電子証明書の保存先:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(23, 25);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(206, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "電子証明書の保存先の指定";
            // 
            // lblSpecifySavePathAndClickNext
            // 
            this.lblSpecifySavePathAndClickNext.AutoSize = true;
            this.lblSpecifySavePathAndClickNext.Location = new System.Drawing.Point(25, 112);
            this.lblSpecifySavePathAndClickNext.Name = "lblSpecifySavePathAndClickNext";
            this.lblSpecifySavePathAndClickNext.Size = new System.Drawing.Size(289, 12);
            this.lblSpecifySavePathAndClickNext.TabIndex = 3;
            this.lblSpecifySavePathAndClickNext.Text = "電子証明書の保存先を指定し、[次へ]をクリックしてください。";
            // 
            // tbCertificateSavePath
            // 
            this.tbCertificateSavePath.Location = new System.Drawing.Point(144, 143);
            this.tbCertificateSavePath.Name = "tbCertificateSavePath";
            this.tbCertificateSavePath.Size = new System.Drawing.Size(445, 19);
            this.tbCertificateSavePath.TabIndex = 5;
            // 
            // btnSaveCertificateFileDialog
            // 
            this.btnSaveCertificateFileDialog.Location = new System.Drawing.Point(595, 141);
            this.btnSaveCertificateFileDialog.Name = "btnSaveCertificateFileDialog";
            this.btnSaveCertificateFileDialog.Size = new System.Drawing.Size(68, 23);
            this.btnSaveCertificateFileDialog.TabIndex = 6;
            this.btnSaveCertificateFileDialog.Text = "参照(B)...";
            this.btnSaveCertificateFileDialog.UseVisualStyleBackColor = true;
            this.btnSaveCertificateFileDialog.Click += new System.EventHandler(this.btnSaveCertificateFileDialog_Click);
            // 
            // lblSaveCertificateSentense
            // 
            this.lblSaveCertificateSentense.AutoSize = true;
            this.lblSaveCertificateSentense.Location = new System.Drawing.Point(25, 62);
            this.lblSaveCertificateSentense.Name = "lblSaveCertificateSentense";
            this.lblSaveCertificateSentense.Size = new System.Drawing.Size(157, 12);
            this.lblSaveCertificateSentense.TabIndex = 2;
            this.lblSaveCertificateSentense.Text = "電子証明書の保存を行います。";
            // 
            // CertificateFilePathSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSaveCertificateSentense);
            this.Controls.Add(this.lblCertificateSavePath);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSpecifySavePathAndClickNext);
            this.Controls.Add(this.btnSaveCertificateFileDialog);
            this.Controls.Add(this.tbCertificateSavePath);
            this.Name = "CertificateFilePathSelectionControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.CertificateFilePathSelectionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCertificateSavePath;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSpecifySavePathAndClickNext;
        private System.Windows.Forms.TextBox tbCertificateSavePath;
        private System.Windows.Forms.Button btnSaveCertificateFileDialog;
        private System.Windows.Forms.SaveFileDialog saveCertificateFileDialog;
        private System.Windows.Forms.Label lblSaveCertificateSentense;
    }
}
