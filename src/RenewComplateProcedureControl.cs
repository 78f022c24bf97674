/*
 * Shows the last page of the renewal wizard once the request has been accepted. It has only fixed
 * labels. On Load it keeps the host form as the wizard, which Setup then uses. Setup fixes the
 * button states, and when the wizard reports this as its completion page, it turns the next button
 * into a complete button. Perform always returns true, so pressing complete is never held back by
 * this page.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 継続利用申込ウィザードの完了ページのコントロール
    /// </summary>
    public class RenewComplateProcedureControl : CertificateManagementControl
    {
        #region プライベート メンバ変数

        /// <summary>
        /// 継続利用申込ウィザード
        /// </summary>
        private FormRenewProcedureWizard wizard;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RenewComplateProcedureControl()
        {
            InitializeComponent();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void RenewComplateProcedureControl_Load(object sender, EventArgs e)
        {
            // Setup depends on wizard being set here.
            wizard = (FormRenewProcedureWizard)ParentForm;
        }

        #endregion

        #region オーバーライド メソッド

        /// <summary>
        /// 前後ページへ移動する時の処理を行います
        /// </summary>
        public override void Setup()
        {
            // The application has been sent, so going back and cancelling are both disabled.
            wizard.SetWizardButtonVisibility(true, false, true, true, true, false, false);

            // This page calls SetNextToCompleteButton, whereas the receipt completion page calls
            // SetCompleteButton. The swap happens only when the wizard says this is its completion
            // page.
            if (wizard.IsCurrentCompletePage())
            {
                wizard.SetNextToCompleteButton();
            }
        }

        /// <summary>
        /// 完了ボタンを押下した時の処理を行います
        /// </summary>
        /// <returns>常にtrue</returns>
        public override bool Perform()
        {
            // There is no input to check on this page, so returning true always lets the wizard
            // finish.
            return true;
        }

        #endregion

        #region コンポーネント デザイナーで生成されたコード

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
            // components is disposed only when disposing is true, and then only if it is set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSentence1 = new System.Windows.Forms.Label();
            this.lblSentence2 = new System.Windows.Forms.Label();
            this.lblClickComplete = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(39, 35);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(164, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "継続利用申込の完了";
            // 
            // lblSentence1
            // 
            this.lblSentence1.AutoSize = true;
            this.lblSentence1.Location = new System.Drawing.Point(40, 79);
            this.lblSentence1.Name = "lblSentence1";
            this.lblSentence1.Size = new System.Drawing.Size(197, 12);
            this.lblSentence1.TabIndex = 1;
            this.lblSentence1.Text = "継続利用申込を受け付けました。";
            // 
            // lblSentence2
            // 
            this.lblSentence2.AutoSize = true;
            this.lblSentence2.Location = new System.Drawing.Point(40, 97);
            this.lblSentence2.Name = "lblSentence2";
            this.lblSentence2.Size = new System.Drawing.Size(460, 12);
            this.lblSentence2.TabIndex = 2;
            this.lblSentence2.Text = "今後のお手続きについては、ご登録いただいたメールアドレス宛にご案内します。";
            // 
            // lblClickComplete
            // 
            this.lblClickComplete.AutoSize = true;
            this.lblClickComplete.Location = new System.Drawing.Point(40, 333);
            this.lblClickComplete.Name = "lblClickComplete";
            this.lblClickComplete.Size = new System.Drawing.Size(273, 12);
            this.lblClickComplete.TabIndex = 3;
            this.lblClickComplete.Text = "[完了]をクリックして、継続利用申込を終了してください。";
            // 
            // RenewComplateProcedureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClickComplete);
            this.Controls.Add(this.lblSentence2);
            this.Controls.Add(this.lblSentence1);
            this.Controls.Add(this.lblTitle);
            this.Name = "RenewComplateProcedureControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RenewComplateProcedureControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The four labels carry fixed text set in InitializeComponent. No code changes them at run
        /// time.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSentence1;
        private System.Windows.Forms.Label lblSentence2;
        private System.Windows.Forms.Label lblClickComplete;
    }
}
