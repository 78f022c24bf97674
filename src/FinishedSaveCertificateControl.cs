/*
 * Page shown after the certificate is saved: it asks for the PIN again, uses it to open the saved
 * file, and loads the certificate details onto the wizard for the next page. Perform runs
 * CheckPinCode, OpenCertificateFile and ReadCertificateDescription in that order. It stops at the
 * first failure, after that step's error box. OpenCertificateFile takes the save path from the
 * download service that earlier pages left on the wizard. It stores a new CertificateDescription
 * on the wizard, and ReadCertificateDescription then calls Load on it. The PIN box and field are
 * cleared only after all three steps succeed.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    public partial class FinishedSaveCertificateControl : CertificateManagementControl
    {
        /// <summary>
        /// ウィザードフォーム
        /// </summary>
        private FormObtainCertificateWizard wizard;
        /// <summary>
        /// PINコード
        /// </summary>
        private PinCode pinCode;

        public FinishedSaveCertificateControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コントロールロード イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FinishedSaveCertificateControl_Load(object sender, EventArgs e)
        {
            // If ParentForm is null, wizard stays null. A parent form of another type throws
            // InvalidCastException.
            wizard = (FormObtainCertificateWizard)ParentForm;
        }

        /// <summary>
        /// PINコード表示チェックボックス チェック 変更 イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            RenrevoCommonLib.ChangePasswordVisiblity(tbPinCode, cbVisiblePinCode);
        }

        /// <summary>
        /// ダウンロード完了ページ 初期化処理
        /// </summary>
        public override void Setup()
        {
            wizard.SetWizardButtonVisibility(true, false, true, true, true, false, false);
        }

        /// <summary>
        /// ダウンロード完了ページ 実行処理
        /// </summary>
        /// <returns></returns>
        public override bool Perform()
        {
            // Validate PinCode
            if (!this.CheckPinCode())
            {
                // A failed step returns before the cleanup below, so the typed PIN stays in the
                // box for another try.
                return false;
            }

            // 保存した証明書を開く
            if (!this.OpenCertificateFile())
            {
                return false;
            }

            // 証明書ファイルからデータを読み取る
            if (!this.ReadCertificateDescription())
            {
                return false;
            }

            // 後始末
            tbPinCode.Clear();
            pinCode = null;
            // Forces a full garbage collection right after the PinCode reference is dropped.
            GC.Collect();

            return true;
        }

        /// <summary>
        /// PINコードのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckPinCode()
        {
            pinCode = new PinCode(tbPinCode.Text);

            // Only the format is checked here. A wrong PIN shows up later, when the file is opened
            // with it.
            if (!pinCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11405_InvalidPinCode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 証明書データファイルの読み込み
        /// </summary>
        /// <returns></returns>
        private bool OpenCertificateFile()
        {
            try
            {
                // Both arguments are passed as their Code values. CryptographicException has its
                // own clause before the general one, so it gets a separate message.
                wizard.CertificateDescription
                    = new CertificateDescription(wizard.ObtainCertificateDownloadService.SaveFilePath.Code,
                                                 pinCode.Code);

                return true;
            }
            catch (CryptographicException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11410_CertificateDescription_CryptographicException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11415_CertificateDescription_Exception);
                return false;
            }
        }

        /// <summary>
        /// 証明書ファイルからデータを読み取る
        /// </summary>
        /// <returns></returns>
        private bool ReadCertificateDescription()
        {
            try
            {
                // Load signals a plain failure by returning false. Exceptions raised inside it are
                // sorted by type. ArgumentOutOfRangeException derives from ArgumentException, so
                // its clause has to come first for its own message to be reached.
                if (!wizard.CertificateDescription.Load())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11420_UnableToLoadCertificateDataFromDownloadedFile);
                    return false;
                }

                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11425_ReadCertificateDescription_ArgumentOutOfRangeException);
                return false;
            }
            catch (ArgumentException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11430_ReadCertificateDescription_ArgumentException);
                return false;
            }
            catch (NullReferenceException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11435_ReadCertificateDescription_NullReferenceException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11440_ReadCertificateDescription_Exception);
                return false;
            }
        }
    }
}
