/*
 * Collects a .p12 certificate file path and a PIN, then in Perform checks both, opens the
 * certificate and loads its details into the wizard's shared CertificateDescription for the
 * description page to show. Perform first replaces that object, then runs four steps in a fixed
 * order: CheckFilePath stores FilePath, CheckPinCode fills the pinCode field,
 * CreateX509CertificateInstance uses both, and ReadCertificateDescription calls Load. Each step
 * shows its own error box and returns false on failure, which ends Perform early. Only a full
 * success drops the PIN and empties its text box.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// コントロールクラス
    /// 電子証明書選択・PINコード入力するコントロール
    /// </summary>
    public partial class ViewCertificateFilePathSelectionControl : CertificateManagementControl
    {
        #region プライベート メンバ変数
        /// <summary>
        /// Wizardフォームインスタンス
        /// </summary>
        private FormViewCertificateDescriptionWizard wizard;

        /// <summary>
        /// PINコード
        /// </summary>
        private PinCode pinCode;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewCertificateFilePathSelectionControl()
        {
            InitializeComponent();
        }

        #endregion

        private void ViewCertificateFilePathSelectionControl_Load(object sender, EventArgs e)
        {
            // Setup and every Perform step reach the wizard through this field, so they need Load
            // to have run; the cast throws InvalidCastException if the parent form is of another
            // type.
            wizard = (FormViewCertificateDescriptionWizard)this.ParentForm;
        }

        /// <summary>
        /// [PINコードを表示する]チェックボックスのチェック切り替え時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            // Hands the PIN box and the checkbox to the shared helper, which applies the change.
            RenrevoCommonLib.ChangePasswordVisiblity(tbPinCode, cbVisiblePinCode);
        }

        /// <summary>
        /// ファイル選択[参照...]ボタン押下時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnOpenCertificateFileDialog_Click(object sender, EventArgs e)
        {
            // Title and filter are reset from resources on every click.
            openCertificateFileDialog.Title = Properties.Resources.FileDialogTitleOpenCertificate;
            openCertificateFileDialog.Filter = Properties.Resources.FileDialogFilterCertificate;

            // Passing this makes the dialog modal to the control's form; on cancel the path box
            // keeps whatever it already held.
            if (openCertificateFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                tbCertificateOpenPath.Text = openCertificateFileDialog.FileName;
            }
        }

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // The first two flags are false here and true on the description page, and the fifth
            // and sixth are the reverse.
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
                // False keeps the user on this page with the inputs as typed, so the path and PIN
                // can be corrected and Perform run again from a fresh CertificateDescription.
                return false;
            }

            //--------------------
            //PINコードのチェック処理
            //--------------------
            if (!CheckPinCode())
            {
                return false;
            }

            //-------------------------------
            //X509証明書を作成
            //引数にファイルパスとPINコードが必要
            //-------------------------------
            if (!CreateX509CertificateInstance())
            {
                // Must run after CheckPinCode, which sets the pinCode field passed here, and after
                // CheckFilePath, which stored FilePath.
                return false;
            }

            //-------------------------------
            //電子証明書情報(CertificateDescription)取得
            //-------------------------------
            if (!ReadCertificateDescription())
            {
                return false;
            }

            // Reached only when all four steps succeed; on any failure the PIN stays in the box
            // for another try.
            pinCode = null;
            tbPinCode.Clear();
            // Forces a full collection just after the PinCode object became unreachable.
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
            RenrevoFilePath certificateFilePath = new RenrevoFilePath(tbCertificateOpenPath.Text);

            //ファイルパス未入力チェック
            if (certificateFilePath.IsNullOrEmpty())
            {
                // Checks run in this order and only the first failing one is reported, so a
                // missing folder is reported even when the extension is also wrong.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14150_NoFilePathSpecified);
                return false;
            }

            //フォルダ存在チェック
            if (!certificateFilePath.DirectoryExist())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14155_NoDirectoryExist);
                return false;
            }

            //記号使用禁止文字チェック
            if (!certificateFilePath.IsValidFileName())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14160_InvalidCharactersAreUsed);
                return false;
            }

            //拡張子チェック
            if (!certificateFilePath.IsP12FileExtension())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14165_CertificateFileExtensionMustBeP12);
                return false;
            }

            //ファイル存在チェック
            if (!certificateFilePath.FileExist())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14105_CertificateFileNotFound);
                return false;
            }

            //インスタンスに値を保持
            wizard.CertificateDescription.FilePath = certificateFilePath;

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
            // The field is set before the format check, so it holds the typed PIN even when the
            // check fails, until the next Perform replaces it or a successful one sets it to null.
            pinCode = new PinCode(tbPinCode.Text);

            // フォーマットチェック
            if (!pinCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14110_InvalidPinCode);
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
                // CryptographicException is caught before the general Exception so that crypto
                // failures get their own message; any other exception gets the general one.
                wizard.CertificateDescription.CreateX509Certificate(wizard.CertificateDescription.FilePath, pinCode);
            }
            catch (CryptographicException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14115_CreateX509Certificate_CryptographicException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14120_CreateX509Certificate_Exception);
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
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14125_UnableToGetCertificateDescription);
                    return false;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14130_ReadCertificateDescription_ArgumentOutOfRangeException);
                return false;
            }
            catch (ArgumentException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14135_ReadCertificateDescription_ArgumentException);
                return false;
            }
            catch (NullReferenceException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14140_ReadCertificateDescription_NullReferenceException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_14145_ReadCertificateDescription_Exception);
                return false;
            }

            return true;
        }

        #endregion
    }
}
