/*
 * The overview page of the renewal wizard lists the six steps and what the user needs, and Next
 * starts the procedure. Load keeps the parent form as a FormRenewProcedureWizard, and a parent of
 * any other form type makes that cast throw InvalidCastException. Setup then hides Back on the
 * wizard, and Perform always lets the wizard move on.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 継続利用申込ウィザードの概要説明ページのコントロール
    /// </summary>
    public class StartRenewProcedureControl : CertificateManagementControl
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
        public StartRenewProcedureControl()
        {
            // This creates the labels and hooks up the Load handler; wizard stays null until that
            // handler runs.
            InitializeComponent();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void StartRenewProcedureControl_Load(object sender, EventArgs e)
        {
            // Setup depends on wizard being set here.
            wizard = (FormRenewProcedureWizard)ParentForm;
        }

        #endregion

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // 最初のページなので[戻る]ボタンは表示しない。
            wizard.SetWizardButtonVisibility(false, false, true, true, true, true, true);
        }

        /// <summary>
        /// 画面遷移時の処理
        /// </summary>
        /// <returns>常にtrue</returns>
        public override bool Perform()
        {
            // The page takes no input, so there is nothing to refuse.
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
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblClickNext = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(39, 35);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(180, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "継続利用申込の概要";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(40, 79);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(560, 204);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "現在ご利用中の電子証明書の継続利用を申し込みます。\r\n" +
                "\r\n" +
                "お手続きは、次の流れで進みます。\r\n" +
                "　1. 現在ご利用中の電子証明書の選択\r\n" +
                "　2. 規定文書への同意\r\n" +
                "　3. メールアドレスの登録（仮登録を行い、「認証コード」をメールでお知らせします）\r\n" +
                "　4. 認証コードの入力と「司法書士名簿の写し」の確認\r\n" +
                "　5. 電子証明書の記載事項の確認と申込に必要な情報の入力\r\n" +
                "　6. 申込内容の確認と継続利用申込\r\n" +
                "\r\n" +
                "お手続きには、現在ご利用中の電子証明書ファイルとそのPINコード、\r\n" +
                "およびメールを受信できるメールアドレスが必要です。";
            // 
            // lblClickNext
            // 
            this.lblClickNext.AutoSize = true;
            this.lblClickNext.Location = new System.Drawing.Point(40, 333);
            this.lblClickNext.Name = "lblClickNext";
            this.lblClickNext.Size = new System.Drawing.Size(280, 12);
            this.lblClickNext.TabIndex = 2;
            this.lblClickNext.Text = "お手続きを始めるには、[次へ]をクリックしてください。";
            // 
            // StartRenewProcedureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClickNext);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.Name = "StartRenewProcedureControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.StartRenewProcedureControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// This label holds the whole multi-line description, whose line breaks InitializeComponent
        /// writes as \r\n inside the text.
        /// </summary>
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblClickNext;
    }
}
