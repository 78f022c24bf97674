/*
 * Final page of the revocation wizard. It shows fixed labels saying the request was accepted and
 * that the certificate can no longer be used. Load caches the parent form as the wizard, and Setup
 * and the wizard buttons depend on that cached field, so Setup has to run after Load. Perform does
 * no work and reports success.
 */
using System;

namespace CertificateManagementTool
{
    /// <summary>
    /// 「失効申請の完了」ページのユーザーコントロールクラス
    /// </summary>
    public class RevocationCompleteProcedureControl : CertificateManagementControl
    {
        /// <summary>
        /// 失効申請ウィザードのフォーム
        /// </summary>
        private FormRevocationProcedureWizard wizard;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RevocationCompleteProcedureControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void RevocationCompleteProcedureControl_Load(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if this control sits on any other form type;
            // Setup dereferences this field, so it must be set before Setup runs.
            wizard = (FormRevocationProcedureWizard)ParentForm;
        }

        #region オーバーライド メソッド

        /// <summary>
        /// 前後ページへ移動する時の処理を行います
        /// </summary>
        public override void Setup()
        {
            wizard.SetWizardButtonVisibility(true, false, true, true, true, false, false);

            // The Next button is turned into the complete button only when the wizard reports this
            // as its current complete page.
            if (wizard.IsCurrentCompletePage())
            {
                wizard.SetNextToCompleteButton();
            }
        }

        /// <summary>
        /// 完了ボタンを押下した時の処理を行います
        /// </summary>
        /// <returns>「完了」処理が正常に終了したかどうか</returns>
        public override bool Perform()
        {
            // The request was already sent on the earlier page, so nothing is left to do here;
            // returning true reports the completion as successful.
            return true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.lblTitle.Location = new System.Drawing.Point(19, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(120, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "失効申請の完了";
            // 
            // lblSentence1
            // 
            this.lblSentence1.AutoSize = true;
            this.lblSentence1.Location = new System.Drawing.Point(45, 69);
            this.lblSentence1.Name = "lblSentence1";
            this.lblSentence1.Size = new System.Drawing.Size(200, 12);
            this.lblSentence1.TabIndex = 2;
            this.lblSentence1.Text = "電子証明書の失効申請を受け付けました。";
            // 
            // lblSentence2
            // 
            this.lblSentence2.AutoSize = true;
            this.lblSentence2.Location = new System.Drawing.Point(45, 93);
            this.lblSentence2.Name = "lblSentence2";
            this.lblSentence2.Size = new System.Drawing.Size(300, 12);
            this.lblSentence2.TabIndex = 3;
            this.lblSentence2.Text = "失効申請を行った電子証明書は、以後利用できません。";
            // 
            // lblClickComplete
            // 
            this.lblClickComplete.AutoSize = true;
            this.lblClickComplete.Location = new System.Drawing.Point(45, 333);
            this.lblClickComplete.Name = "lblClickComplete";
            this.lblClickComplete.Size = new System.Drawing.Size(260, 12);
            this.lblClickComplete.TabIndex = 4;
            this.lblClickComplete.Text = "[完了]をクリックして、失効申請を終了してください。";
            // 
            // RevocationCompleteProcedureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClickComplete);
            this.Controls.Add(this.lblSentence2);
            this.Controls.Add(this.lblSentence1);
            this.Controls.Add(this.lblTitle);
            this.Name = "RevocationCompleteProcedureControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RevocationCompleteProcedureControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSentence1;
        private System.Windows.Forms.Label lblSentence2;
        private System.Windows.Forms.Label lblClickComplete;
    }
}
