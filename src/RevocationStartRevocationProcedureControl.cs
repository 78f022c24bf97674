/*
 * The opening page of the revocation wizard only explains the procedure through its labels. Load
 * stores the parent form, Setup hides Back through SetWizardButtonVisibility, and Perform never
 * blocks moving on.
 */
using System;

namespace CertificateManagementTool
{
    /// <summary>
    /// 失効申請の開始ページのユーザーコントロールクラス
    /// 失効申請で行うことを説明する。
    /// </summary>
    public class RevocationStartRevocationProcedureControl : CertificateManagementControl
    {
        /// <summary>
        /// 失効申請ウィザードのフォーム
        /// </summary>
        private FormRevocationProcedureWizard wizard;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RevocationStartRevocationProcedureControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void RevocationStartRevocationProcedureControl_Load(object sender, EventArgs e)
        {
            // Setup reads this field, so Setup must run after Load. A parent form of any other
            // type throws InvalidCastException here.
            wizard = (FormRevocationProcedureWizard)ParentForm;
        }

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // 最初のページなので[戻る]は表示しない。
            wizard.SetWizardButtonVisibility(false, false, true, true, true, true, true);
        }

        /// <summary>
        /// 画面遷移時の処理
        /// </summary>
        /// <returns>
        /// true : 画面遷移OK
        /// false: 画面遷移NG
        /// </returns>
        public override bool Perform()
        {
            // The page takes no input, so there is nothing to check before leaving it.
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

        /// <summary>
        /// This creates the five labels and subscribes the Load handler that sets wizard; without
        /// that subscription Setup would find the field null.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSentence1 = new System.Windows.Forms.Label();
            this.lblSentence2 = new System.Windows.Forms.Label();
            this.lblSentence3 = new System.Windows.Forms.Label();
            this.lblClickNext = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(150, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "失効申請の開始";
            // 
            // lblSentence1
            // 
            this.lblSentence1.AutoSize = true;
            this.lblSentence1.Location = new System.Drawing.Point(40, 70);
            this.lblSentence1.Name = "lblSentence1";
            this.lblSentence1.Size = new System.Drawing.Size(400, 12);
            this.lblSentence1.TabIndex = 2;
            this.lblSentence1.Text = "電子証明書の失効申請を行います。";
            // 
            // lblSentence2
            // 
            this.lblSentence2.AutoSize = true;
            this.lblSentence2.Location = new System.Drawing.Point(40, 100);
            this.lblSentence2.Name = "lblSentence2";
            this.lblSentence2.Size = new System.Drawing.Size(580, 12);
            this.lblSentence2.TabIndex = 3;
            this.lblSentence2.Text = "失効申請を行った電子証明書は、以後利用できなくなります。失効した電子証明書を再び有効にすることはできません。";
            // 
            // lblSentence3
            // 
            this.lblSentence3.AutoSize = true;
            this.lblSentence3.Location = new System.Drawing.Point(40, 130);
            this.lblSentence3.Name = "lblSentence3";
            this.lblSentence3.Size = new System.Drawing.Size(500, 12);
            this.lblSentence3.TabIndex = 4;
            this.lblSentence3.Text = "お手続きには、失効させる電子証明書のファイルとPINコードが必要です。";
            // 
            // lblClickNext
            // 
            this.lblClickNext.AutoSize = true;
            this.lblClickNext.Location = new System.Drawing.Point(40, 333);
            this.lblClickNext.Name = "lblClickNext";
            this.lblClickNext.Size = new System.Drawing.Size(300, 12);
            this.lblClickNext.TabIndex = 5;
            this.lblClickNext.Text = "失効申請を始めるには、[次へ]をクリックしてください。";
            // 
            // RevocationStartRevocationProcedureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClickNext);
            this.Controls.Add(this.lblSentence3);
            this.Controls.Add(this.lblSentence2);
            this.Controls.Add(this.lblSentence1);
            this.Controls.Add(this.lblTitle);
            this.Name = "RevocationStartRevocationProcedureControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RevocationStartRevocationProcedureControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSentence1;
        private System.Windows.Forms.Label lblSentence2;
        private System.Windows.Forms.Label lblSentence3;
        private System.Windows.Forms.Label lblClickNext;
    }
}
