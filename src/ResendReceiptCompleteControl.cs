/*
 * Implements the last page of the receipt-resend wizard, which only shows completion text. Load
 * binds the parent FormResendReceiptWizard, and Setup sets the wizard buttons and switches in the
 * complete button when the wizard reports this as its current complete page. Perform always allows
 * finishing.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 「受領書の再送信完了」ページのユーザーコントロールクラス
    /// </summary>
    public class ResendReceiptCompleteControl : CertificateManagementControl
    {
        /// <summary>
        /// 「受領書再送信」ウィザードのフォーム
        /// </summary>
        private FormResendReceiptWizard wizard;

        #region イベントハンドラ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResendReceiptCompleteControl()
        {
            // Besides the labels, this call subscribes the Load handler that sets wizard, which
            // Setup needs.
            InitializeComponent();
        }

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void ResendReceiptCompleteControl_Load( object sender, EventArgs e )
        {
            wizard = (FormResendReceiptWizard)ParentForm;
        }

        #endregion

        #region メンバ

        /// <summary>
        /// 前後ページへ移動する時の処理を行います
        /// </summary>
        public override void Setup()
        {
            // Unlike the other pages, this one passes false for the second flag and for the last
            // two flags.
            wizard.SetWizardButtonVisibility( true, false, true, true, true, false, false );

            // Setup can run when this page is not the wizard's current complete page, so the
            // complete button is switched in only after the wizard confirms it.
            if( wizard.IsCurrentCompletePage() )
            {
                wizard.SetCompleteButton();
            }
        }

        /// <summary>
        /// 完了ボタンを押下した時の処理を行います
        /// </summary>
        /// <returns>「完了」処理が正常に終了したかどうか</returns>
        public override bool Perform()
        {
            // The page collects no input, so there is nothing to validate and the wizard can
            // always finish from here.
            return true;
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblClickComplete = new System.Windows.Forms.Label();
            this.lblResendReceiptCompleted = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblClickComplete
            // 
            this.lblClickComplete.AutoSize = true;
            this.lblClickComplete.Location = new System.Drawing.Point( 45, 333 );
            this.lblClickComplete.Name = "lblClickComplete";
            this.lblClickComplete.Size = new System.Drawing.Size( 285, 12 );
            this.lblClickComplete.TabIndex = 35;
            this.lblClickComplete.Text = "[完了]をクリックして、受領書の再送信を終了してください。";
            // 
            // lblResendReceiptCompleted
            // 
            this.lblResendReceiptCompleted.AutoSize = true;
            this.lblResendReceiptCompleted.Location = new System.Drawing.Point( 45, 69 );
            this.lblResendReceiptCompleted.Name = "lblResendReceiptCompleted";
            this.lblResendReceiptCompleted.Size = new System.Drawing.Size( 149, 12 );
            this.lblResendReceiptCompleted.TabIndex = 34;
            this.lblResendReceiptCompleted.Text = "電子受領書を再送信しました。";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.lblTitle.Location = new System.Drawing.Point( 19, 17 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size( 207, 16 );
            this.lblTitle.TabIndex = 33;
            this.lblTitle.Text = "電子受領書の再送信の完了";
            // 
            // ResendReceiptCompleteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.lblClickComplete );
            this.Controls.Add( this.lblResendReceiptCompleted );
            this.Controls.Add( this.lblTitle );
            this.Name = "ResendReceiptCompleteControl";
            this.Size = new System.Drawing.Size( 680, 400 );
            this.Load += new System.EventHandler( this.ResendReceiptCompleteControl_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblClickComplete;
        private System.Windows.Forms.Label lblResendReceiptCompleted;
        private System.Windows.Forms.Label lblTitle;
    }
}
