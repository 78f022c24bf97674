/*
 * A wizard page where the user picks where the downloaded certificate file is saved; the page then
 * checks that path and asks the download service whether a download can go ahead. Load keeps the
 * parent form as the wizard. Setup fills the text box with a default path made from the user's
 * Documents folder and the service's default file name, and the browse button opens a save dialog
 * seeded from the current text. Perform checks the path first, hands it to the download service,
 * and only then contacts the server.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    public partial class CertificateFilePathSelectionControl : CertificateManagementControl
    {
        /// <summary>
        /// Stays null until Load runs, and Setup, Perform and the browse handler all use it. The
        /// cast in Load throws InvalidCastException if the parent form is any other type.
        /// </summary>
        private FormObtainCertificateWizard wizard = null;

        public CertificateFilePathSelectionControl()
        {
            InitializeComponent();
        }

        private void CertificateFilePathSelectionControl_Load(object sender, EventArgs e)
        {
            wizard = (FormObtainCertificateWizard)ParentForm;
        }

        #region イベント
        private void btnSaveCertificateFileDialog_Click(object sender, EventArgs e)
        {
            saveCertificateFileDialog.Title = Properties.Resources.FileDialogTitleSaveCertificate;
            saveCertificateFileDialog.Filter = Properties.Resources.FileDialogFilterCertificate;
            // With this off, the dialog gives no warning when the chosen file already exists.
            saveCertificateFileDialog.OverwritePrompt = false;

            // search default certificate file path
            if (new RenrevoFilePath(tbCertificateSavePath.Text).DirectoryExist())
            {
                // set default saveFilePath
                saveCertificateFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(tbCertificateSavePath.Text);
                // Used when the typed path's directory exists: for example, C:\certs\a.p12 opens
                // the dialog in C:\certs with the name a.p12. Any other text falls back to
                // Documents and the service's default name.
                saveCertificateFileDialog.FileName = System.IO.Path.GetFileName(tbCertificateSavePath.Text);
            }
            else
            {
                // set default saveFolderPath
                string defaultSaveFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string defaultFileName = wizard.ObtainCertificateAuthenticationService.DefaultDownloadFileName;
                saveCertificateFileDialog.InitialDirectory = defaultSaveFolderPath;
                saveCertificateFileDialog.FileName = defaultFileName;
            }

            // Only OK replaces the text box; cancelling keeps what the user typed.
            if (saveCertificateFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                tbCertificateSavePath.Text = saveCertificateFileDialog.FileName;
            }
        }
        #endregion

        #region オーバーライド メソッド
        public override void Setup()
        {
            // Setup uses the wizard field, so it must run after Load has set it.
            wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);

            // search default save certificate file path
            SetDefaultSaveFilePathTextBox();
        }

        /// <summary>
        /// Returns true only when both checks pass. The path check runs first, so an invalid path
        /// never leads to a web request.
        /// </summary>
        public override bool Perform()
        {
            if (!CheckCertificatePath())
            {
                return false;
            }

            if (!CheckDownloadAvailable())
            {
                return false;
            }

            return true;
        }
        #endregion

        #region プライベート メソッド
        private void SetDefaultSaveFilePathTextBox()
        {
            string defaultSaveFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string defaultFileName = wizard.ObtainCertificateAuthenticationService.DefaultDownloadFileName;
            // Joins the two parts with a literal backslash: C:\Users\x\Documents and cert.p12 give
            // C:\Users\x\Documents\cert.p12. Each Setup call replaces whatever the text box held.
            string defaultSaveFilePath = string.Format("{0}\\{1}", defaultSaveFolderPath, defaultFileName);

            tbCertificateSavePath.Text = defaultSaveFilePath;
        }

        /// <summary>
        /// The checks run in a fixed order: empty, directory, file-name characters, then extension.
        /// The first failure shows its own message and returns false, and any exception from them
        /// shows one general path error instead of propagating.
        /// </summary>
        private bool CheckCertificatePath()
        {
            try
            {
                RenrevoFilePath renrevoTempCertificateSavePath = new RenrevoFilePath(tbCertificateSavePath.Text);

                if (renrevoTempCertificateSavePath.IsNullOrEmpty())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11280_NoFilePathSpecified);
                    return false;
                }

                if (!renrevoTempCertificateSavePath.DirectoryExist())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11205_CertificateSavePathIsInvalid);
                    return false;
                }

                if (!renrevoTempCertificateSavePath.IsValidFileName())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11210_InvalidCharactersAreUsed);
                    return false;
                }

                if (!renrevoTempCertificateSavePath.IsP12FileExtension())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11215_CertificateFileExtensionMustBeP12);
                    return false;
                }

                // The download service gets the path only after all four checks pass.
                wizard.ObtainCertificateDownloadService.SaveFilePath = renrevoTempCertificateSavePath;
                return true;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11220_CheckCertificateFilePath_Exception);
                return false;
            }
        }

        private bool CheckDownloadAvailable()
        {
            string referNo = wizard.ObtainCertificateDownloadService.ReferNo.Code;
            string csrfToken = wizard.ObtainCertificateDownloadService.CsrfToken.Code;

            try
            {
                // A false result returns without a message here. Exceptions are matched by type in
                // order, so encoding and web failures get their own messages before the general
                // catch.
                if (!wizard.ObtainCertificateDownloadService.CreateWebResponse())
                {
                    return false;
                }
            }
            catch (System.Text.EncoderFallbackException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11225_CreateWebResponse_EncoderFallbackException);
                return false;
            }
            catch (System.Net.WebException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11230_CreateWebResponse_WebException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11235_CreateWebResponse_Exception);
                return false;
            }

            // 検査
            if (!wizard.ObtainCertificateDownloadService.IsDownloadAvailable())
            {
                // When the server reports that a download is not available, the service's response
                // text is shown to the user unchanged.
                string webResponseMessage = wizard.ObtainCertificateDownloadService.GetResponseMessage();
                RenrevoCommonLib.ShowErrorMessageBox(this, webResponseMessage);

                return false;
            }

            return true;
        }
        #endregion
    }
}
