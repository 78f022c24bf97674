/*
 * Implements the receipt-resend wizard page where the user picks a .p12 certificate file and
 * enters its PIN. Perform first resets the wizard's CertificateDescription, then runs four private
 * steps in a fixed order, each of which shows its own error box and returns false on failure: the
 * path checks, the PIN format check, building the X509 certificate from the stored path and PIN,
 * and loading the certificate description. The steps share state through the wizard's
 * CertificateDescription and the pinCode field. On success Perform builds the wizard's ReceiptData
 * from the loaded description, then drops the PIN and clears its box.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// コントロールクラス
    /// 受領書を再送信する電子証明書選択・PINコード入力するコントロール
    /// </summary>
    public class ResendReceiptCertificateFilePathSelectionControl : CertificateManagementControl
    {
        #region プライベート メンバ変数
        /// <summary>
        /// Wizardフォームインスタンス
        /// </summary>
        private FormResendReceiptWizard wizard;

        /// <summary>
        /// PINコード
        /// </summary>
        private PinCode pinCode;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResendReceiptCertificateFilePathSelectionControl()
        {
            // This call subscribes the Load, browse Click and show-PIN CheckedChanged handlers,
            // and it also sets the PIN box's PasswordChar mask and tooltip.
            InitializeComponent();
        }

        #endregion

        private void ResendReceiptCertificateFilePathSelectionControl_Load(object sender, EventArgs e)
        {
            // The wizard's Load runs this page's Setup, so the wizard must be fetched here first.
            wizard = (FormResendReceiptWizard)this.ParentForm;
        }

        /// <summary>
        /// [PINコードを表示する]チェックボックスのチェック切り替え時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            // The shared helper is given both the PIN box and the checkbox, so masking follows
            // whatever the checkbox state is after the change.
            RenrevoCommonLib.ChangePasswordVisiblity(tbPinCode, cbVisiblePinCode);
        }

        /// <summary>
        /// ファイル選択[参照...]ボタン押下時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnOpenCertificateFileDialog_Click(object sender, EventArgs e)
        {
            // Title and filter are reassigned from resources on every click, before the dialog is
            // shown.
            openCertificateFileDialog.Title = Properties.Resources.FileDialogTitleOpenCertificate;
            openCertificateFileDialog.Filter = Properties.Resources.FileDialogFilterCertificate;

            if (openCertificateFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Only OK copies the chosen path; on cancel the box keeps its previous text. No
                // validation happens here, because Perform checks the path later.
                tbCertificateOpenPath.Text = openCertificateFileDialog.FileName;
            }
        }

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // The first two button flags are false on this page, unlike the renewal e-mail page,
            // which passes true for all seven.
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
            //再表示の対応のため、入力項目をクリアするなどの初期化処理を実施
            wizard.CertificateDescription = new CertificateDescription();

            //-------------------------
            //ファイルパスのチェック処理
            //-------------------------
            if (!CheckFilePath())
            {
                // The path must be checked and stored first, because CreateX509CertificateInstance
                // reads FilePath from the description that CheckFilePath fills.
                return false;
            }

            //--------------------
            //PINコードのチェック処理
            //--------------------
            if (!CheckPinCode())
            {
                // CheckPinCode sets the pinCode field that the certificate step reads, so it has
                // to run before that step.
                return false;
            }

            //-------------------------------
            //X509証明書を作成
            //引数にファイルパスとPINコードが必要
            //-------------------------------
            if (!CreateX509CertificateInstance())
            {
                // The X509 certificate must exist before ReadCertificateDescription can load the
                // description from it.
                return false;
            }

            //-------------------------------
            //電子証明書情報(CertificateDescription)取得
            //-------------------------------
            if (!ReadCertificateDescription())
            {
                // Any failing step leaves the freshly reset description partly filled, and the
                // wizard does not advance.
                return false;
            }

            //-------------------------------
            //受領書データ作成
            //-------------------------------
            // The receipt text and its signed bytes are built from the user ID and romaji name
            // just read.
            wizard.ReceiptData = new ReceiptData(wizard.CertificateDescription);

            // PIN cleanup runs only on this success path; the early returns above keep pinCode and
            // the text box contents until the next attempt.
            pinCode = null;
            tbPinCode.Clear();
            // Forces a collection right after the PinCode reference is dropped, so the
            // unreferenced object can be reclaimed immediately rather than at a later collection.
            GC.Collect();

            return true;
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        /// ファイルパスのチェック
        /// </summary>
        /// <returns>
        /// true : 成功
        /// false: 失敗
        /// </returns>
        private bool CheckFilePath()
        {
            // Any exception from building or checking the path is reported as one generic message.
            try
            {
                // The checks run in a fixed order and the first failure decides the message. For
                // example, a path whose folder does not exist gets the directory message even if
                // its extension is not .p12.
                RenrevoFilePath certificateFilePath = new RenrevoFilePath(tbCertificateOpenPath.Text);

                //ファイルパス未入力チェック
                if (certificateFilePath.IsNullOrEmpty())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16110_CertFileIsNullOrEmpty);
                    return false;
                }

                //フォルダ存在チェック
                if (!certificateFilePath.DirectoryExist())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16115_CertFile_NoDirectoryExist);
                    return false;
                }

                //記号使用禁止文字チェック
                if (!certificateFilePath.IsValidFileName())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16120_InvalidCharactersAreUsed);
                    return false;
                }

                //拡張子チェック
                if (!certificateFilePath.IsP12FileExtension())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16125_CertificateFileExtensionMustBeP12);
                    return false;
                }

                //ファイル存在チェック
                if (!certificateFilePath.FileExist())
                {
                    // The file's existence is checked last, so this message appears only for a
                    // path whose folder exists, whose name is allowed and whose extension is .p12.
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16105_CertificateFileNotFound);
                    return false;
                }

                //インスタンスに値を保持
                wizard.CertificateDescription.FilePath = certificateFilePath;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16130_CheckCertificateFilePath_Exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// PINコードのチェック
        /// </summary>
        /// <returns>
        /// true : 成功
        /// false: 失敗
        /// </returns>
        private bool CheckPinCode()
        {
            // The field is assigned before validation, so even a badly formatted PIN replaces any
            // earlier value.
            pinCode = new PinCode(tbPinCode.Text);

            // フォーマットチェック
            if (!pinCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16135_InvalidCurrentPinCodeFormat);
                return false;
            }

            return true;
        }

        /// <summary>
        /// X509証明書を作成
        /// </summary>
        /// <returns>
        /// true : 成功
        /// false: 失敗
        /// </returns>
        private bool CreateX509CertificateInstance()
        {
            try
            {
                // Uses the path stored by CheckFilePath and the PIN stored by CheckPinCode.
                wizard.CertificateDescription.CreateX509Certificate(wizard.CertificateDescription.FilePath, pinCode);
            }
            catch (CryptographicException)
            {
                // CryptographicException is caught before the general Exception so it gets its own
                // message; the reverse order would not compile.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16140_CreateCertificate_CryptographicException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16150_CreateCertificate_Exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 電子証明書情報(CertificateDescription)を取得
        /// </summary>
        /// <returns>
        /// true : 成功
        /// false: 失敗
        /// </returns>
        private bool ReadCertificateDescription()
        {
            try
            {
                // 電子証明書情報取得
                if (!wizard.CertificateDescription.Load())
                {
                    // Load can report failure by returning false without throwing, which gives a
                    // separate message from the exception cases below.
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16410_UnableToLoadCertificateDescriptionFromFile);
                    return false;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Caught before ArgumentException, from which it derives.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16420_ReadCertificateDescription_ArgumentOutOfRangeException);
                return false;
            }
            catch (ArgumentException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16430_ReadCertificateDescription_ArgumentException);
                return false;
            }
            catch (NullReferenceException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16440_ReadCertificateDescription_NullReferenceException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_16450_ReadCertificateDescription_Exception);
                return false;
            }

            return true;
        }

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Here components holds toolTipPinCode, so disposing the container also releases the
            // tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCertificateOpenPath = new System.Windows.Forms.Label();
            this.lblCertificateSelection = new System.Windows.Forms.Label();
            this.btnOpenCertificateFileDialog = new System.Windows.Forms.Button();
            this.tbCertificateOpenPath = new System.Windows.Forms.TextBox();
            this.tbPinCode = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.openCertificateFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblTitle = new System.Windows.Forms.Label();
            this.toolTipPinCode = new System.Windows.Forms.ToolTip(this.components);
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblCertificateOpenPath
            // 
            this.lblCertificateOpenPath.AutoSize = true;
            this.lblCertificateOpenPath.Location = new System.Drawing.Point(35, 108);
            this.lblCertificateOpenPath.Name = "lblCertificateOpenPath";
            this.lblCertificateOpenPath.Size = new System.Drawing.Size(67, 12);
            this.lblCertificateOpenPath.TabIndex = 3;
            this.lblCertificateOpenPath.Text = "電子証明書:";
            // 
            // lblCertificateSelection
            // 
            this.lblCertificateSelection.AutoSize = true;
            this.lblCertificateSelection.Location = new System.Drawing.Point(17, 59);
            this.lblCertificateSelection.Name = "lblCertificateSelection";
            this.lblCertificateSelection.Size = new System.Drawing.Size(458, 12);
            this.lblCertificateSelection.TabIndex = 2;
            this.lblCertificateSelection.Text = "受領書を再送信する電子証明書を選択し、PINコードを入力のうえ、[次へ]をクリックしてください。";
            // 
            // btnOpenCertificateFileDialog
            // 
            this.btnOpenCertificateFileDialog.Location = new System.Drawing.Point(575, 103);
            this.btnOpenCertificateFileDialog.Name = "btnOpenCertificateFileDialog";
            this.btnOpenCertificateFileDialog.Size = new System.Drawing.Size(68, 23);
            this.btnOpenCertificateFileDialog.TabIndex = 5;
            this.btnOpenCertificateFileDialog.Text = "参照(B)...";
            this.btnOpenCertificateFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenCertificateFileDialog.Click += new System.EventHandler(this.btnOpenCertificateFileDialog_Click);
            // 
            // tbCertificateOpenPath
            // 
            this.tbCertificateOpenPath.Location = new System.Drawing.Point(108, 105);
            this.tbCertificateOpenPath.Name = "tbCertificateOpenPath";
            this.tbCertificateOpenPath.Size = new System.Drawing.Size(461, 19);
            this.tbCertificateOpenPath.TabIndex = 4;
            // 
            // tbPinCode
            // 
            this.tbPinCode.Location = new System.Drawing.Point(108, 154);
            this.tbPinCode.Name = "tbPinCode";
            this.tbPinCode.PasswordChar = '●';
            this.tbPinCode.Size = new System.Drawing.Size(192, 19);
            this.tbPinCode.TabIndex = 7;
            this.toolTipPinCode.SetToolTip(this.tbPinCode, "半角英数字(小文字)・4～16桁を入力してください。\r\n※入力がうまくいかない場合は、メモ帳やExcel等に入力した文字をコピーし、貼り付けてください。PINコードの入力に回数制限はありません。");
            // 
            // lblPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new System.Drawing.Point(50, 157);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(52, 12);
            this.lblPinCode.TabIndex = 6;
            this.lblPinCode.Text = "PINコード:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(266, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "電子証明書の選択とPINコードの入力";
            // 
            // toolTipPinCode
            // 
            this.toolTipPinCode.ToolTipTitle = "PINコード";
            // 
            // cbVisiblePinCode
            // 
            this.cbVisiblePinCode.AutoSize = true;
            this.cbVisiblePinCode.Location = new System.Drawing.Point(317, 156);
            this.cbVisiblePinCode.Name = "cbVisiblePinCode";
            this.cbVisiblePinCode.Size = new System.Drawing.Size(103, 16);
            this.cbVisiblePinCode.TabIndex = 9;
            this.cbVisiblePinCode.Text = "PINコードの表示";
            this.cbVisiblePinCode.UseVisualStyleBackColor = true;
            this.cbVisiblePinCode.CheckedChanged += new System.EventHandler(this.cbVisiblePinCode_CheckedChanged);
            // 
            // ResendReceiptCertificateFilePathSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.lblCertificateOpenPath);
            this.Controls.Add(this.lblCertificateSelection);
            this.Controls.Add(this.btnOpenCertificateFileDialog);
            this.Controls.Add(this.tbCertificateOpenPath);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblTitle);
            this.Name = "ResendReceiptCertificateFilePathSelectionControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.ResendReceiptCertificateFilePathSelectionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCertificateOpenPath;
        private System.Windows.Forms.Label lblCertificateSelection;
        private System.Windows.Forms.Button btnOpenCertificateFileDialog;
        private System.Windows.Forms.TextBox tbCertificateOpenPath;
        /// <summary>
        /// Masked by PasswordChar until the show-PIN checkbox changes it; Perform clears it after a
        /// successful transition.
        /// </summary>
        private System.Windows.Forms.TextBox tbPinCode;
        private System.Windows.Forms.Label lblPinCode;
        private System.Windows.Forms.OpenFileDialog openCertificateFileDialog;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ToolTip toolTipPinCode;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
    }
}
