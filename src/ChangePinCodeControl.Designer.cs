namespace CertificateManagementTool
{
    partial class ChangePinCodeControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCertificateFilePath = new System.Windows.Forms.Label();
            this.lblSelectCertificate = new System.Windows.Forms.Label();
            this.btnOpenCertificateFileDialog = new System.Windows.Forms.Button();
            this.tbCertificateOpenPath = new System.Windows.Forms.TextBox();
            this.tbPinCodeCurrent = new System.Windows.Forms.TextBox();
            this.lblPinCodeCurrent = new System.Windows.Forms.Label();
            this.openCertificateFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblEnterValidCertificatePinCode = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbPinCodeNew = new System.Windows.Forms.TextBox();
            this.lblPinCodeNew = new System.Windows.Forms.Label();
            this.tbPinCodeNewConfirmation = new System.Windows.Forms.TextBox();
            this.lblPinCodeNewConfirmation = new System.Windows.Forms.Label();
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblCertificateFilePath
            // 
            this.lblCertificateFilePath.AutoSize = true;
            this.lblCertificateFilePath.Location = new System.Drawing.Point( 38, 95 );
            this.lblCertificateFilePath.Name = "lblCertificateFilePath";
            this.lblCertificateFilePath.Size = new System.Drawing.Size( 67, 12 );
            this.lblCertificateFilePath.TabIndex = 30;
            this.lblCertificateFilePath.Text = "電子証明書:";
            // 
            // lblSelectCertificate
            // 
            this.lblSelectCertificate.AutoSize = true;
            this.lblSelectCertificate.Location = new System.Drawing.Point( 22, 60 );
            this.lblSelectCertificate.Name = "lblSelectCertificate";
            this.lblSelectCertificate.Size = new System.Drawing.Size( 302, 12 );
            this.lblSelectCertificate.TabIndex = 29;
            this.lblSelectCertificate.Text = "PINコードを変更する司法書士電子証明書を選択してください。";
            // 
            // btnOpenCertificateFileDialog
            // 
            this.btnOpenCertificateFileDialog.Location = new System.Drawing.Point( 584, 90 );
            this.btnOpenCertificateFileDialog.Name = "btnOpenCertificateFileDialog";
            this.btnOpenCertificateFileDialog.Size = new System.Drawing.Size( 68, 23 );
            this.btnOpenCertificateFileDialog.TabIndex = 28;
            this.btnOpenCertificateFileDialog.Text = "参照(B)...";
            this.btnOpenCertificateFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenCertificateFileDialog.Click += new System.EventHandler( this.btnOpenCertificateFileDialog_Click );
            // 
            // tbCertificateOpenPath
            // 
            this.tbCertificateOpenPath.Location = new System.Drawing.Point( 111, 92 );
            this.tbCertificateOpenPath.Name = "tbCertificateOpenPath";
            this.tbCertificateOpenPath.Size = new System.Drawing.Size( 467, 19 );
            this.tbCertificateOpenPath.TabIndex = 27;
            // 
            // tbPinCodeCurrent
            // 
            this.tbPinCodeCurrent.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPinCodeCurrent.Location = new System.Drawing.Point( 197, 186 );
            this.tbPinCodeCurrent.Name = "tbPinCodeCurrent";
            this.tbPinCodeCurrent.PasswordChar = '●';
            this.tbPinCodeCurrent.Size = new System.Drawing.Size( 192, 19 );
            this.tbPinCodeCurrent.TabIndex = 25;
            // 
            // lblPinCodeCurrent
            // 
            this.lblPinCodeCurrent.AutoSize = true;
            this.lblPinCodeCurrent.Location = new System.Drawing.Point( 107, 189 );
            this.lblPinCodeCurrent.Name = "lblPinCodeCurrent";
            this.lblPinCodeCurrent.Size = new System.Drawing.Size( 86, 12 );
            this.lblPinCodeCurrent.TabIndex = 24;
            this.lblPinCodeCurrent.Text = "現在のPINコード:";
            // 
            // lblEnterValidCertificatePinCode
            // 
            this.lblEnterValidCertificatePinCode.AutoSize = true;
            this.lblEnterValidCertificatePinCode.Location = new System.Drawing.Point( 27, 154 );
            this.lblEnterValidCertificatePinCode.Name = "lblEnterValidCertificatePinCode";
            this.lblEnterValidCertificatePinCode.Size = new System.Drawing.Size( 596, 12 );
            this.lblEnterValidCertificatePinCode.TabIndex = 23;
            this.lblEnterValidCertificatePinCode.Text = "現在のPINコードと、新しいPINコードを入力し、[次へ]をクリックしてください。（4文字以上16文字以内、半角英数字（小文字））";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.lblTitle.Location = new System.Drawing.Point( 21, 18 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size( 266, 16 );
            this.lblTitle.TabIndex = 22;
            this.lblTitle.Text = "電子証明書の選択とPINコードの入力";
            // 
            // tbPinCodeNew
            // 
            this.tbPinCodeNew.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPinCodeNew.Location = new System.Drawing.Point( 197, 213 );
            this.tbPinCodeNew.Name = "tbPinCodeNew";
            this.tbPinCodeNew.PasswordChar = '●';
            this.tbPinCodeNew.Size = new System.Drawing.Size( 192, 19 );
            this.tbPinCodeNew.TabIndex = 32;
            // 
            // lblPinCodeNew
            // 
            this.lblPinCodeNew.AutoSize = true;
            this.lblPinCodeNew.Location = new System.Drawing.Point( 110, 216 );
            this.lblPinCodeNew.Name = "lblPinCodeNew";
            this.lblPinCodeNew.Size = new System.Drawing.Size( 83, 12 );
            this.lblPinCodeNew.TabIndex = 31;
            this.lblPinCodeNew.Text = "新しいPINコード:";
            // 
            // tbPinCodeNewConfirmation
            // 
            this.tbPinCodeNewConfirmation.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPinCodeNewConfirmation.Location = new System.Drawing.Point( 197, 240 );
            this.tbPinCodeNewConfirmation.Name = "tbPinCodeNewConfirmation";
            this.tbPinCodeNewConfirmation.PasswordChar = '●';
            this.tbPinCodeNewConfirmation.Size = new System.Drawing.Size( 192, 19 );
            this.tbPinCodeNewConfirmation.TabIndex = 34;
            // 
            // lblPinCodeNewConfirmation
            // 
            this.lblPinCodeNewConfirmation.AutoSize = true;
            this.lblPinCodeNewConfirmation.Location = new System.Drawing.Point( 78, 243 );
            this.lblPinCodeNewConfirmation.Name = "lblPinCodeNewConfirmation";
            this.lblPinCodeNewConfirmation.Size = new System.Drawing.Size( 115, 12 );
            this.lblPinCodeNewConfirmation.TabIndex = 33;
            this.lblPinCodeNewConfirmation.Text = "新しいPINコード(確認):";
            // 
            // cbVisiblePinCode
            // 
            this.cbVisiblePinCode.AutoSize = true;
            this.cbVisiblePinCode.Location = new System.Drawing.Point( 286, 278 );
            this.cbVisiblePinCode.Name = "cbVisiblePinCode";
            this.cbVisiblePinCode.Size = new System.Drawing.Size( 103, 16 );
            this.cbVisiblePinCode.TabIndex = 37;
            this.cbVisiblePinCode.Text = "PINコードの表示";
            this.cbVisiblePinCode.UseVisualStyleBackColor = true;
            this.cbVisiblePinCode.CheckedChanged += new System.EventHandler( this.cbVisiblePinCode_CheckedChanged );
            // 
            // ChangePinCodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.cbVisiblePinCode );
            this.Controls.Add( this.tbPinCodeNewConfirmation );
            this.Controls.Add( this.lblPinCodeNewConfirmation );
            this.Controls.Add( this.tbPinCodeNew );
            this.Controls.Add( this.lblPinCodeNew );
            this.Controls.Add( this.lblCertificateFilePath );
            this.Controls.Add( this.lblSelectCertificate );
            this.Controls.Add( this.btnOpenCertificateFileDialog );
            this.Controls.Add( this.tbCertificateOpenPath );
            this.Controls.Add( this.tbPinCodeCurrent );
            this.Controls.Add( this.lblPinCodeCurrent );
            this.Controls.Add( this.lblEnterValidCertificatePinCode );
            this.Controls.Add( this.lblTitle );
            this.Name = "ChangePinCodeControl";
            this.Size = new System.Drawing.Size( 680, 400 );
            this.Load += new System.EventHandler( this.ChangePinCodeControl_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCertificateFilePath;
        private System.Windows.Forms.Label lblSelectCertificate;
        private System.Windows.Forms.Button btnOpenCertificateFileDialog;
        private System.Windows.Forms.TextBox tbCertificateOpenPath;
        private System.Windows.Forms.TextBox tbPinCodeCurrent;
        private System.Windows.Forms.Label lblPinCodeCurrent;
        private System.Windows.Forms.OpenFileDialog openCertificateFileDialog;
        private System.Windows.Forms.Label lblEnterValidCertificatePinCode;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox tbPinCodeNew;
        private System.Windows.Forms.Label lblPinCodeNew;
        private System.Windows.Forms.TextBox tbPinCodeNewConfirmation;
        private System.Windows.Forms.Label lblPinCodeNewConfirmation;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
    }
}
