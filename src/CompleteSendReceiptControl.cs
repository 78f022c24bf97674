/*
 * Shows the closing page of the obtain-certificate wizard once the receipt has been sent. On Load
 * the control keeps its host form as the wizard. Setup then uses that reference to set the
 * wizard's buttons, so Setup must not run before Load. Otherwise wizard is still null.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 「電子証明書受領書の送信完了」ページのユーザーコントロールクラス
    /// </summary>
    public partial class CompleteSendReceiptControl : CertificateManagementControl
    {
        /// <summary>
        /// 「電子証明書の取得」ウィザードのフォーム
        /// </summary>
        private FormObtainCertificateWizard wizard;

        #region イベントハンドラ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompleteSendReceiptControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void CompleteSendReceiptControl_Load( object sender, EventArgs e )
        {
            // The cast throws if this control is placed on a form of any other type, so this page
            // works only inside FormObtainCertificateWizard.
            wizard = (FormObtainCertificateWizard)ParentForm;
        }

        #endregion

        #region メンバ

        /// <summary>
        /// 前後ページへ移動する時の処理を行います
        /// </summary>
        public override void Setup()
        {
            // Seven flags go to the wizard, and here only the second and the last two are false.
            // The same pattern is used on the renewal completion page.
            wizard.SetWizardButtonVisibility( true, false, true, true, true, false, false );

            // The complete button is swapped in only when the wizard reports this page as its
            // completion page. Otherwise the buttons stay as set on the line above.
            if( wizard.IsCurrentCompletePage() )
            {
                wizard.SetCompleteButton();
            }
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblClickComplete = new System.Windows.Forms.Label();
            this.lblReceiptProgressComplete = new System.Windows.Forms.Label();
            this.lblCompleteSendReceipt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblClickComplete
            // 
            this.lblClickComplete.AutoSize = true;
            this.lblClickComplete.Location = new System.Drawing.Point( 45, 333 );
            this.lblClickComplete.Name = "lblClickComplete";
            this.lblClickComplete.TabIndex = 35;
            this.lblClickComplete.Text = Properties.Resources.LabelReceiptClickCompleteSentence;
            // 
            // lblReceiptProgressComplete
            // 
            this.lblReceiptProgressComplete.AutoSize = true;
            this.lblReceiptProgressComplete.Location = new System.Drawing.Point( 45, 69 );
            this.lblReceiptProgressComplete.Name = "lblReceiptProgressComplete";
            this.lblReceiptProgressComplete.TabIndex = 34;
            this.lblReceiptProgressComplete.Text = Properties.Resources.LabelReceiptProgressCompleteSentence;
            // 
            // lblCompleteSendReceipt
            // 
            this.lblCompleteSendReceipt.AutoSize = true;
            this.lblCompleteSendReceipt.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.lblCompleteSendReceipt.Location = new System.Drawing.Point( 19, 17 );
            this.lblCompleteSendReceipt.Name = "lblCompleteSendReceipt";
            this.lblCompleteSendReceipt.TabIndex = 33;
            this.lblCompleteSendReceipt.Text = "電子証明書受領書の送信完了";
            // 
            // CompleteSendReceiptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.lblClickComplete );
            this.Controls.Add( this.lblReceiptProgressComplete );
            this.Controls.Add( this.lblCompleteSendReceipt );
            this.Name = "CompleteSendReceiptControl";
            this.Size = new System.Drawing.Size( 680, 400 );
            this.Load += new System.EventHandler( this.CompleteSendReceiptControl_Load );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblClickComplete;
        private System.Windows.Forms.Label lblReceiptProgressComplete;
        private System.Windows.Forms.Label lblCompleteSendReceipt;
    }
}
