namespace CertificateManagementTool {
    using System;
    
    
    /// <summary>
    /// 司法書士電子証明書管理ツールランチャー画面
    /// </summary>
    public partial class FormCertificateManagementToolLauncher : global::System.Windows.Forms.Form {

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tsmiBasicFunctionManual = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOptionFunctionManual = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReceiptPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiServiceHomePage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToolVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tbFunctionDescription = new System.Windows.Forms.TextBox();
            this.pbObtaionCertificate = new System.Windows.Forms.PictureBox();
            this.pbTitleCertificateManageTool = new System.Windows.Forms.PictureBox();
            this.pbButtonBackground = new System.Windows.Forms.PictureBox();
            this.pbHelpPageButton = new System.Windows.Forms.PictureBox();
            this.pbTitlePeltezaPassportForRenrevo = new System.Windows.Forms.PictureBox();
            this.pbRenewApplyButton = new System.Windows.Forms.PictureBox();
            this.pbRevocationApplyButton = new System.Windows.Forms.PictureBox();
            this.pbViewCertificateDescriptionButton = new System.Windows.Forms.PictureBox();
            this.pbChangePinCodeButton = new System.Windows.Forms.PictureBox();
            this.pbResendReceiptButton = new System.Windows.Forms.PictureBox();
            this.pbCloseButton = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbObtaionCertificate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleCertificateManageTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButtonBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpPageButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitlePeltezaPassportForRenrevo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRenewApplyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRevocationApplyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbViewCertificateDescriptionButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChangePinCodeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResendReceiptButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseButton)).BeginInit();
            this.SuspendLayout();
            // 
            // tsmiBasicFunctionManual
            // 
            this.tsmiBasicFunctionManual.Name = "tsmiBasicFunctionManual";
            this.tsmiBasicFunctionManual.Size = new System.Drawing.Size(304, 22);
            this.tsmiBasicFunctionManual.Text = "基本機能マニュアル（PDF）";
            // 
            // tsmiOptionFunctionManual
            // 
            this.tsmiOptionFunctionManual.Name = "tsmiOptionFunctionManual";
            this.tsmiOptionFunctionManual.Size = new System.Drawing.Size(304, 22);
            this.tsmiOptionFunctionManual.Text = "オプション機能マニュアル（PDF）";
            // 
            // tsmiReceiptPdf
            // 
            this.tsmiReceiptPdf.Name = "tsmiReceiptPdf";
            this.tsmiReceiptPdf.Size = new System.Drawing.Size(304, 22);
            this.tsmiReceiptPdf.Text = "受領書（PDF）";
            // 
            // tsmiServiceHomePage
            // 
            this.tsmiServiceHomePage.Name = "tsmiServiceHomePage";
            this.tsmiServiceHomePage.Size = new System.Drawing.Size(304, 22);
            this.tsmiServiceHomePage.Text = "司法書士電子証明書サービスホームページ";
            // 
            // tsmiToolVersion
            // 
            this.tsmiToolVersion.Name = "tsmiToolVersion";
            this.tsmiToolVersion.Size = new System.Drawing.Size(304, 22);
            this.tsmiToolVersion.Text = "ツールのバージョン";
            // 
            // tbFunctionDescription
            // 
            this.tbFunctionDescription.BackColor = System.Drawing.SystemColors.Window;
            this.tbFunctionDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFunctionDescription.Location = new System.Drawing.Point(48, 335);
            this.tbFunctionDescription.Multiline = true;
            this.tbFunctionDescription.Name = "tbFunctionDescription";
            this.tbFunctionDescription.ReadOnly = true;
            this.tbFunctionDescription.Size = new System.Drawing.Size(484, 53);
            this.tbFunctionDescription.TabIndex = 2;
            this.tbFunctionDescription.Text = "説明表示欄";
            // 
            // pbObtaionCertificate
            // 
            this.pbObtaionCertificate.Image = global::CertificateManagementTool.Properties.Resources.ImageObtainCertificateButtonUp;
            this.pbObtaionCertificate.Location = new System.Drawing.Point(48, 85);
            this.pbObtaionCertificate.Name = "pbObtaionCertificate";
            this.pbObtaionCertificate.Size = new System.Drawing.Size(224, 144);
            this.pbObtaionCertificate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbObtaionCertificate.TabIndex = 46;
            this.pbObtaionCertificate.TabStop = false;
            this.pbObtaionCertificate.Click += new System.EventHandler(this.pbObtaionCertificate_Click);
            this.pbObtaionCertificate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbObtaionCertificate_MouseDown);
            this.pbObtaionCertificate.MouseEnter += new System.EventHandler(this.pbObtaionCertificate_MouseEnter);
            this.pbObtaionCertificate.MouseLeave += new System.EventHandler(this.pbObtaionCertificate_MouseLeave);
            this.pbObtaionCertificate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbObtaionCertificate_MouseUp);
            // 
            // pbTitleCertificateManageTool
            // 
            this.pbTitleCertificateManageTool.Image = global::CertificateManagementTool.Properties.Resources.ImageCertificateManaageToolTitle;
            this.pbTitleCertificateManageTool.Location = new System.Drawing.Point(12, 29);
            this.pbTitleCertificateManageTool.Name = "pbTitleCertificateManageTool";
            this.pbTitleCertificateManageTool.Size = new System.Drawing.Size(282, 48);
            this.pbTitleCertificateManageTool.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTitleCertificateManageTool.TabIndex = 47;
            this.pbTitleCertificateManageTool.TabStop = false;
            // 
            // pbButtonBackground
            // 
            this.pbButtonBackground.Image = global::CertificateManagementTool.Properties.Resources.ImageCertificateManageToolForeground;
            this.pbButtonBackground.Location = new System.Drawing.Point(12, 12);
            this.pbButtonBackground.Name = "pbButtonBackground";
            this.pbButtonBackground.Size = new System.Drawing.Size(558, 397);
            this.pbButtonBackground.TabIndex = 49;
            this.pbButtonBackground.TabStop = false;
            // 
            // pbHelpPageButton
            // 
            this.pbHelpPageButton.Image = global::CertificateManagementTool.Properties.Resources.ImageHelpPageButtonUp;
            this.pbHelpPageButton.Location = new System.Drawing.Point(403, 38);
            this.pbHelpPageButton.Name = "pbHelpPageButton";
            this.pbHelpPageButton.Size = new System.Drawing.Size(129, 39);
            this.pbHelpPageButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbHelpPageButton.TabIndex = 50;
            this.pbHelpPageButton.TabStop = false;
            this.pbHelpPageButton.Click += new System.EventHandler(this.pbHelpPageButton_Click);
            this.pbHelpPageButton.MouseEnter += new System.EventHandler(this.pbHelpPageButton_MouseEnter);
            this.pbHelpPageButton.MouseLeave += new System.EventHandler(this.pbHelpPageButton_MouseLeave);
            // 
            // pbTitlePeltezaPassportForRenrevo
            // 
            this.pbTitlePeltezaPassportForRenrevo.Image = global::CertificateManagementTool.Properties.Resources.ImagePeltezaPassportForRENREVOTitle;
            this.pbTitlePeltezaPassportForRenrevo.Location = new System.Drawing.Point(12, 17);
            this.pbTitlePeltezaPassportForRenrevo.Name = "pbTitlePeltezaPassportForRenrevo";
            this.pbTitlePeltezaPassportForRenrevo.Size = new System.Drawing.Size(282, 25);
            this.pbTitlePeltezaPassportForRenrevo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTitlePeltezaPassportForRenrevo.TabIndex = 51;
            this.pbTitlePeltezaPassportForRenrevo.TabStop = false;
            // 
            // pbRenewApplyButton
            // 
            this.pbRenewApplyButton.Image = global::CertificateManagementTool.Properties.Resources.ImageRenewApplyButtonUp;
            this.pbRenewApplyButton.Location = new System.Drawing.Point(307, 85);
            this.pbRenewApplyButton.Name = "pbRenewApplyButton";
            this.pbRenewApplyButton.Size = new System.Drawing.Size(225, 65);
            this.pbRenewApplyButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRenewApplyButton.TabIndex = 52;
            this.pbRenewApplyButton.TabStop = false;
            this.pbRenewApplyButton.Click += new System.EventHandler(this.pbRenewApplyButton_Click);
            this.pbRenewApplyButton.MouseEnter += new System.EventHandler(this.pbRenewApplyButton_MouseEnter);
            this.pbRenewApplyButton.MouseLeave += new System.EventHandler(this.pbRenewApplyButton_MouseLeave);
            // 
            // pbRevocationApplyButton
            // 
            this.pbRevocationApplyButton.Image = global::CertificateManagementTool.Properties.Resources.ImageRevocationApplyButtonUp;
            this.pbRevocationApplyButton.Location = new System.Drawing.Point(307, 164);
            this.pbRevocationApplyButton.Name = "pbRevocationApplyButton";
            this.pbRevocationApplyButton.Size = new System.Drawing.Size(225, 66);
            this.pbRevocationApplyButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRevocationApplyButton.TabIndex = 53;
            this.pbRevocationApplyButton.TabStop = false;
            this.pbRevocationApplyButton.Click += new System.EventHandler(this.pbRevocationApplyButton_Click);
            this.pbRevocationApplyButton.MouseEnter += new System.EventHandler(this.pbRevocationApplyButton_MouseEnter);
            this.pbRevocationApplyButton.MouseLeave += new System.EventHandler(this.pbRevocationApplyButton_MouseLeave);
            // 
            // pbViewCertificateDescriptionButton
            //
            this.pbViewCertificateDescriptionButton.Image = global::CertificateManagementTool.Properties.Resources.ImageViewCertificateDescriptionButtonUp;
            this.pbViewCertificateDescriptionButton.Location = new System.Drawing.Point(48, 247);
            this.pbViewCertificateDescriptionButton.Name = "pbViewCertificateDescriptionButton";
            this.pbViewCertificateDescriptionButton.Size = new System.Drawing.Size(150, 67);
            this.pbViewCertificateDescriptionButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbViewCertificateDescriptionButton.TabIndex = 54;
            this.pbViewCertificateDescriptionButton.TabStop = false;
            this.pbViewCertificateDescriptionButton.Click += new System.EventHandler(this.pbViewCertificateDescriptionButton_Click);
            this.pbViewCertificateDescriptionButton.MouseEnter += new System.EventHandler(this.pbViewCertificateDescriptionButton_MouseEnter);
            this.pbViewCertificateDescriptionButton.MouseLeave += new System.EventHandler(this.pbViewCertificateDescriptionButton_MouseLeave);
            this.pbViewCertificateDescriptionButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbViewCertificateDescriptionButton_MouseUp);
            // 
            // pbChangePinCodeButton
            // 
            this.pbChangePinCodeButton.Image = global::CertificateManagementTool.Properties.Resources.ImageChangePinCodeButtonUp;
            this.pbChangePinCodeButton.Location = new System.Drawing.Point(211, 247);
            this.pbChangePinCodeButton.Name = "pbChangePinCodeButton";
            this.pbChangePinCodeButton.Size = new System.Drawing.Size(148, 67);
            this.pbChangePinCodeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbChangePinCodeButton.TabIndex = 55;
            this.pbChangePinCodeButton.TabStop = false;
            this.pbChangePinCodeButton.Click += new System.EventHandler(this.pbChangePinCodeButton_Click);
            this.pbChangePinCodeButton.MouseEnter += new System.EventHandler(this.pbChangePinCodeButton_MouseEnter);
            this.pbChangePinCodeButton.MouseLeave += new System.EventHandler(this.pbChangePinCodeButton_MouseLeave);
            // 
            // pbResendReceiptButton
            // 
            this.pbResendReceiptButton.Image = global::CertificateManagementTool.Properties.Resources.ImageResendReceiptButtonUp;
            this.pbResendReceiptButton.Location = new System.Drawing.Point(378, 247);
            this.pbResendReceiptButton.Name = "pbResendReceiptButton";
            this.pbResendReceiptButton.Size = new System.Drawing.Size(154, 67);
            this.pbResendReceiptButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbResendReceiptButton.TabIndex = 56;
            this.pbResendReceiptButton.TabStop = false;
            this.pbResendReceiptButton.Click += new System.EventHandler(this.pbResendReceiptButton_Click);
            this.pbResendReceiptButton.MouseEnter += new System.EventHandler(this.pbResendReceiptButton_MouseEnter);
            this.pbResendReceiptButton.MouseLeave += new System.EventHandler(this.pbResendReceiptButton_MouseLeave);
            // 
            // pbCloseButton
            // 
            this.pbCloseButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCloseButton.Location = new System.Drawing.Point(342, 17);
            this.pbCloseButton.Name = "pbCloseButton";
            this.pbCloseButton.Size = new System.Drawing.Size(33, 19);
            this.pbCloseButton.TabIndex = 57;
            this.pbCloseButton.TabStop = false;
            this.pbCloseButton.Visible = false;
            this.pbCloseButton.Click += new System.EventHandler(this.pbCloseButton_Click);
            this.pbCloseButton.MouseEnter += new System.EventHandler(this.pbCloseButton_MouseEnter);
            this.pbCloseButton.MouseLeave += new System.EventHandler(this.pbCloseButton_MouseLeave);
            // 
            // FormCertificateManagementToolLauncher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::CertificateManagementTool.Properties.Resources.ImageCertificateManageToolBackground;
            this.ClientSize = new System.Drawing.Size(581, 421);
            this.Controls.Add(this.pbCloseButton);
            this.Controls.Add(this.pbResendReceiptButton);
            this.Controls.Add(this.pbChangePinCodeButton);
            this.Controls.Add(this.pbViewCertificateDescriptionButton);
            this.Controls.Add(this.pbRevocationApplyButton);
            this.Controls.Add(this.pbRenewApplyButton);
            this.Controls.Add(this.pbTitlePeltezaPassportForRenrevo);
            this.Controls.Add(this.pbHelpPageButton);
            this.Controls.Add(this.pbTitleCertificateManageTool);
            this.Controls.Add(this.pbObtaionCertificate);
            this.Controls.Add(this.tbFunctionDescription);
            this.Controls.Add(this.pbButtonBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.KeyPreview = true;
            this.Name = "FormCertificateManagementToolLauncher";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "司法書士電子証明書管理ツール Version 1.0.0.0";
            this.Activated += new System.EventHandler(this.FormCertificateManagementToolLauncher_Activated);
            this.Load += new System.EventHandler(this.FormCertificateManagementToolLauncher_Load);
            this.Shown += new System.EventHandler(this.FormCertificateManagementToolLauncher_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormCertificateManagementToolLauncher_KeyPress); 
            ((System.ComponentModel.ISupportInitialize)(this.pbObtaionCertificate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleCertificateManageTool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButtonBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpPageButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitlePeltezaPassportForRenrevo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRenewApplyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRevocationApplyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbViewCertificateDescriptionButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChangePinCodeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResendReceiptButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.ToolStripMenuItem tsmiToolVersion;
        
        private System.Windows.Forms.ToolStripMenuItem tsmiServiceHomePage;
        
        private System.Windows.Forms.ToolStripMenuItem tsmiReceiptPdf;
        
        private System.Windows.Forms.ToolStripMenuItem tsmiOptionFunctionManual;
        
        private System.Windows.Forms.ToolStripMenuItem tsmiBasicFunctionManual;

        private System.Windows.Forms.TextBox tbFunctionDescription;

        private System.Windows.Forms.PictureBox pbObtaionCertificate;

        private System.Windows.Forms.PictureBox pbTitleCertificateManageTool;

        private System.Windows.Forms.PictureBox pbButtonBackground;

        private System.Windows.Forms.PictureBox pbHelpPageButton;

        private System.Windows.Forms.PictureBox pbTitlePeltezaPassportForRenrevo;

        private System.Windows.Forms.PictureBox pbRenewApplyButton;

        private System.Windows.Forms.PictureBox pbRevocationApplyButton;

        private System.Windows.Forms.PictureBox pbViewCertificateDescriptionButton;

        private System.Windows.Forms.PictureBox pbChangePinCodeButton;

        private System.Windows.Forms.PictureBox pbResendReceiptButton;

        private System.Windows.Forms.PictureBox pbCloseButton;
    }
}
