/*
 * Lets the user pick the current certificate file for a renewal request, either by typing a path
 * or by browsing. Load keeps the host form as the wizard. Setup and Perform both use that
 * reference. Perform validates the path and, on the first failure, shows an error and returns
 * false. On success it stores a fresh CertificateDescription holding only the path on the wizard,
 * for the later page that opens the certificate.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 継続利用申込ウィザードの電子証明書選択ページのコントロール
    /// </summary>
    /// <remarks>
    /// ここではファイルパスのみを受け付ける。PINコードはメールアドレス確認ページで入力し、そこで電子証明書を開く。
    /// </remarks>
    public class RenewCertificateFilePathSelectionControl : CertificateManagementControl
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
        public RenewCertificateFilePathSelectionControl()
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
        private void RenewCertificateFilePathSelectionControl_Load(object sender, EventArgs e)
        {
            // Setup and Perform depend on wizard being set here.
            wizard = (FormRenewProcedureWizard)ParentForm;
        }

        /// <summary>
        /// ファイル選択[参照...]ボタン押下時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnOpenCertificateFileDialog_Click(object sender, EventArgs e)
        {
            // Title and filter are set again before each showing. The filter text comes from
            // resources.
            openCertificateFileDialog.Title = Properties.Resources.FileDialogTitleOpenCertificate;
            openCertificateFileDialog.Filter = Properties.Resources.FileDialogFilterCertificate;

            // Cancelling leaves the text box as it was. A typed path is never checked here;
            // checking happens only in Perform.
            if (openCertificateFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The browse result only fills the text box, so Perform reads typed and browsed
                // paths the same way.
                tbCertificateOpenPath.Text = openCertificateFileDialog.FileName;
            }
        }

        #endregion

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // Every one of the seven flags is true here, unlike the completion pages, which turn
            // some of them off.
            wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);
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
            // The checks run in the same order as on the other file selection pages and stop at
            // the first failure.
            RenrevoFilePath certificateFilePath = new RenrevoFilePath(tbCertificateOpenPath.Text);

            //ファイルパス未入力チェック
            if (certificateFilePath.IsNullOrEmpty())
            {
                // Error 12205 is shown for an empty path, before any disk access.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12205_NoFilePathSpecified);
                return false;
            }

            //フォルダ存在チェック
            if (!certificateFilePath.DirectoryExist())
            {
                // The folder is checked before the name and extension. A path whose folder is
                // missing fails with 12210 even if its extension is also wrong.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12210_NoDirectoryExist);
                return false;
            }

            //記号使用禁止文字チェック
            if (!certificateFilePath.IsValidFileName())
            {
                // Reached only once the folder exists, so error 12215 points at the file name
                // part.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12215_InvalidCharactersAreUsed);
                return false;
            }

            //拡張子チェック
            if (!certificateFilePath.IsP12FileExtension())
            {
                // Error 12220 comes before the existence check. A wrong extension is reported even
                // when no such file exists.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12220_CertificateFileExtensionMustBeP12);
                return false;
            }

            //ファイル存在チェック
            if (!certificateFilePath.FileExist())
            {
                // File existence is tested last. Error 12230 therefore means the path passed every
                // format check, but no file is there.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12230_WrongFilePath);
                return false;
            }

            // 再表示の対応のため、電子証明書情報を作り直してファイルパスを保持する。
            wizard.CertificateDescription = new CertificateDescription { FilePath = certificateFilePath };

            // By this point any description from an earlier pass has been replaced. Only FilePath
            // is set on the new one.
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
            this.lblCertificateSelection = new System.Windows.Forms.Label();
            this.lblCertificateOpenPath = new System.Windows.Forms.Label();
            this.tbCertificateOpenPath = new System.Windows.Forms.TextBox();
            this.btnOpenCertificateFileDialog = new System.Windows.Forms.Button();
            this.openCertificateFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(39, 35);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(115, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "電子証明書の選択";
            // 
            // lblCertificateSelection
            // 
            this.lblCertificateSelection.AutoSize = true;
            this.lblCertificateSelection.Location = new System.Drawing.Point(40, 79);
            this.lblCertificateSelection.Name = "lblCertificateSelection";
            this.lblCertificateSelection.Size = new System.Drawing.Size(420, 12);
            this.lblCertificateSelection.TabIndex = 1;
            this.lblCertificateSelection.Text = "継続利用を申し込む、現在ご利用中の電子証明書を選択し、[次へ]をクリックしてください。";
            // 
            // lblCertificateOpenPath
            // 
            this.lblCertificateOpenPath.AutoSize = true;
            this.lblCertificateOpenPath.Location = new System.Drawing.Point(40, 128);
            this.lblCertificateOpenPath.Name = "lblCertificateOpenPath";
            this.lblCertificateOpenPath.Size = new System.Drawing.Size(67, 12);
            this.lblCertificateOpenPath.TabIndex = 2;
            this.lblCertificateOpenPath.Text = "電子証明書:";
            // 
            // tbCertificateOpenPath
            // 
            this.tbCertificateOpenPath.Location = new System.Drawing.Point(113, 125);
            this.tbCertificateOpenPath.Name = "tbCertificateOpenPath";
            this.tbCertificateOpenPath.Size = new System.Drawing.Size(456, 19);
            this.tbCertificateOpenPath.TabIndex = 3;
            // 
            // btnOpenCertificateFileDialog
            // 
            this.btnOpenCertificateFileDialog.Location = new System.Drawing.Point(575, 123);
            this.btnOpenCertificateFileDialog.Name = "btnOpenCertificateFileDialog";
            this.btnOpenCertificateFileDialog.Size = new System.Drawing.Size(68, 23);
            this.btnOpenCertificateFileDialog.TabIndex = 4;
            this.btnOpenCertificateFileDialog.Text = "参照(B)...";
            this.btnOpenCertificateFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenCertificateFileDialog.Click += new System.EventHandler(this.btnOpenCertificateFileDialog_Click);
            // 
            // RenewCertificateFilePathSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOpenCertificateFileDialog);
            this.Controls.Add(this.tbCertificateOpenPath);
            this.Controls.Add(this.lblCertificateOpenPath);
            this.Controls.Add(this.lblCertificateSelection);
            this.Controls.Add(this.lblTitle);
            this.Name = "RenewCertificateFilePathSelectionControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RenewCertificateFilePathSelectionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCertificateSelection;
        private System.Windows.Forms.Label lblCertificateOpenPath;
        /// <summary>
        /// This box is the only input Perform reads.
        /// </summary>
        private System.Windows.Forms.TextBox tbCertificateOpenPath;
        private System.Windows.Forms.Button btnOpenCertificateFileDialog;
        private System.Windows.Forms.OpenFileDialog openCertificateFileDialog;
    }
}
