namespace CertificateManagementTool
{
    partial class CompleteChangePinCodeControl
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
            this.lblClickNext = new System.Windows.Forms.Label();
            this.lblPinCodeChanged = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblClickNext
            // 
            this.lblClickNext.AutoSize = true;
            this.lblClickNext.Location = new System.Drawing.Point( 45, 333 );
            this.lblClickNext.Name = "lblClickNext";
            this.lblClickNext.Size = new System.Drawing.Size( 273, 12 );
            this.lblClickNext.TabIndex = 35;
            this.lblClickNext.Text = "[完了]をクリックして、PINコードの変更を終了してください。\r\n";
            // 
            // lblPinCodeChanged
            // 
            this.lblPinCodeChanged.AutoSize = true;
            this.lblPinCodeChanged.Location = new System.Drawing.Point( 45, 69 );
            this.lblPinCodeChanged.Name = "lblPinCodeChanged";
            this.lblPinCodeChanged.Size = new System.Drawing.Size( 197, 12 );
            this.lblPinCodeChanged.TabIndex = 34;
            this.lblPinCodeChanged.Text = "電子証明書のPINコードを変更しました。";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.lblTitle.Location = new System.Drawing.Point( 19, 17 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size( 255, 16 );
            this.lblTitle.TabIndex = 33;
            this.lblTitle.Text = "電子証明書のPINコード変更の完了";
            // 
            // CompleteChangePinCodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.lblClickNext );
            this.Controls.Add( this.lblPinCodeChanged );
            this.Controls.Add( this.lblTitle );
            this.Name = "CompleteChangePinCodeControl";
            this.Size = new System.Drawing.Size( 680, 400 );
            this.Load += new System.EventHandler( this.CompleteChangePinCodeControl_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblClickNext;
        private System.Windows.Forms.Label lblPinCodeChanged;
        private System.Windows.Forms.Label lblTitle;
    }
}
