/*
 * Runs the start-up window of the certificate management tool. On Load it writes the running
 * assembly's version into the caption, then downloads a version string and compares it with that
 * version; if the download is newer, it shows an update notice before the window appears. The
 * picture boxes act as buttons. Hovering over one swaps its "Up" image for its "Down" image and
 * puts that button's text in the read-only description box. Leaving restores the image and the
 * default message. Clicking opens a modal wizard form owned by this launcher. Escape closes the
 * window, and Shown and Activated briefly disable and re-enable the description box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// 司法書士電子証明書管理ツールランチャー画面クラス
    /// </summary>
    public partial class FormCertificateManagementToolLauncher : Form
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FormCertificateManagementToolLauncher()
        {
            // Builds the controls and wires every event handler declared in the designer part, so
            // it must run before any handler or Load code touches controls such as
            // tbFunctionDescription.
            InitializeComponent();
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCertificateManagementToolLauncher_Load(object sender, EventArgs e)
        {
            //ウインドウキャプション設定
            SetCaptionText();

            // Load fires before the window is first displayed, so the version check runs first.
            // That check is a synchronous web request on the UI thread, and the update dialog, if
            // needed, is closed by the user before the launcher becomes visible.
            if (IsUpdateNessesary())
            {
                //アプリケーション更新通知ダイアログ表示
                ShowUpdateNotice();
            }
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー画面表示後時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCertificateManagementToolLauncher_Shown(object sender, EventArgs e)
        {
            //事務処理説明TextboxをResources.の初期値に変更
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;

            //Formの表示時に説明欄が白い状態になる為、Disable/Enableを切り替えて機能していることを知らせる
            FocusOutFunctionDescriptionTextBox();
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー画面アクティブ時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCertificateManagementToolLauncher_Activated(object sender, EventArgs e)
        {
            //Formの表示時に説明欄が白い状態になる為、Disable/Enableを切り替えて機能していることを知らせる
            FocusOutFunctionDescriptionTextBox();
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー画面キー入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCertificateManagementToolLauncher_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ESCキーが押されたら処理を行わずウィンドウを閉じる
            if (e.KeyChar == (char)Keys.Escape)
            {
                // Reaches this handler even when a child control has focus, because the designer
                // sets KeyPreview to true, which lets the form see key presses first.
                this.Close();
            }
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー証明書取得ボタンタップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbObtaionCertificate_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseEnter has already shown the Down image, so pressing keeps it.
            this.pbObtaionCertificate.Image = Resources.ImageObtainCertificateButtonDown;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー証明書取得ボタントラッキング
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbObtaionCertificate_MouseUp(object sender, MouseEventArgs e)
        {
            // Puts the Up image back as soon as the button is released, even while the pointer is
            // still over the box. The Down image comes back only on the next MouseEnter.
            this.pbObtaionCertificate.Image = Resources.ImageObtainCertificateButtonUp;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー証明書取得ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbObtaionCertificate_Click(object sender, EventArgs e)
        {
            // Each click creates a new wizard instance, so no wizard state carries over between
            // runs.
            FormObtainCertificateWizard obtainCertificateWizard = new FormObtainCertificateWizard();
            // ShowDialog blocks this handler, and input to the launcher, until the wizard closes.
            // Passing this makes the launcher the wizard's owner.
            obtainCertificateWizard.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly once the call returns.
            obtainCertificateWizard.Dispose();
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー証明書取得MouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbObtaionCertificate_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover feedback works the same for each button: swap to the Down image and show the
            // button's description. The matching MouseLeave undoes both.
            this.pbObtaionCertificate.Image = Resources.ImageObtainCertificateButtonDown;
            tbFunctionDescription.Text = Resources.LauncherDescriptionObtainCertificate;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー証明書取得MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbObtaionCertificate_MouseLeave(object sender, System.EventArgs e)
        {
            // Returns to the Up image and the shared default message resource, the same text Shown
            // puts in the box first.
            this.pbObtaionCertificate.Image = Resources.ImageObtainCertificateButtonUp;
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツール更新利用申込ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRenewApplyButton_Click(object sender, EventArgs e)
        {
            // Wraps only the renew wizard, so any exception it raises is written to the log before
            // it leaves the click handler.
            try
            {
                FormRenewProcedureWizard renewProcedureWizard = new FormRenewProcedureWizard();
                renewProcedureWizard.ShowDialog(this);
                renewProcedureWizard.Dispose();
            }
            catch (Exception ex)
            {
                // Logs with a fixed label plus the exception object, then throws it again so the
                // caller still sees the failure.
                LogHelper.LogWithEnv("継続利用申込ボタンのクリック(システムエラー)", ex);
                throw ex;
            }
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー更新申込MouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRenewApplyButton_MouseEnter(object sender, System.EventArgs e)
        {
            pbRenewApplyButton.Image = Resources.ImageRenewApplyButtonDown;
            tbFunctionDescription.Text = Resources.LauncherDescriptionRenewProcedure;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー更新申込MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRenewApplyButton_MouseLeave(object sender, System.EventArgs e)
        {
            pbRenewApplyButton.Image = Resources.ImageRenewApplyButtonUp;
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツール失効申込ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRevocationApplyButton_Click(object sender, EventArgs e)
        {
            // Same create, show modally with this form as owner, then dispose sequence as the
            // certificate-obtain button, without the logging wrapper.
            FormRevocationProcedureWizard revocationProcedureWizard = new FormRevocationProcedureWizard();
            revocationProcedureWizard.ShowDialog(this);
            revocationProcedureWizard.Dispose();
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー失効申込MouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRevocationApplyButton_MouseEnter(object sender, System.EventArgs e)
        {
            // The revocation button swaps the same way, with its own Down image and description.
            pbRevocationApplyButton.Image = Resources.ImageRevocationApplyButtonDown;
            tbFunctionDescription.Text = Resources.LauncherDescriptionRevocationProcedure;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー失効申込MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRevocationApplyButton_MouseLeave(object sender, System.EventArgs e)
        {
            pbRevocationApplyButton.Image = Resources.ImageRevocationApplyButtonUp;
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー取得証明書情報表示ボタンタップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbViewCertificateDescriptionButton_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー取得証明書情報表示ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbViewCertificateDescriptionButton_Click(object sender, EventArgs e)
        {
            // Opens the certificate-information wizard modally. Designer code also wires an empty
            // MouseUp handler for this box, so only the Click matters.
            FormViewCertificateDescriptionWizard viewCertificateDescriptionWizard = new FormViewCertificateDescriptionWizard();
            viewCertificateDescriptionWizard.ShowDialog(this);
            viewCertificateDescriptionWizard.Dispose();
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー取得証明書情報表示MouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbViewCertificateDescriptionButton_MouseEnter(object sender, System.EventArgs e)
        {
            // Shows the certificate-information description while the pointer is over the box.
            pbViewCertificateDescriptionButton.Image = Resources.ImageViewCertificateDescriptionButtonDown;
            tbFunctionDescription.Text = Resources.LauncherDescriptionViewCertificate;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー取得証明書情報表示MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbViewCertificateDescriptionButton_MouseLeave(object sender, System.EventArgs e)
        {
            pbViewCertificateDescriptionButton.Image = Resources.ImageViewCertificateDescriptionButtonUp;
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;
        }

        /// <summary>
        /// PINコード変更ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbChangePinCodeButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the wizard after ShowDialog returns, even if it throws,
            // which the plain Dispose calls elsewhere do not cover.
            using (FormChangePinCodeWizard changePinCodeWizard = new FormChangePinCodeWizard())
            {
                // Owned by the launcher like the other wizards.
                changePinCodeWizard.ShowDialog(this);
            }
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャーPINコード変更MouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbChangePinCodeButton_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover text for the PIN change button, cleared back to the default on MouseLeave.
            pbChangePinCodeButton.Image = Resources.ImageChangePinCodeButtonDown;
            tbFunctionDescription.Text = Resources.LauncherDescriptionChangePinCode;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャーPINコード変更MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbChangePinCodeButton_MouseLeave(object sender, System.EventArgs e)
        {
            pbChangePinCodeButton.Image = Resources.ImageChangePinCodeButtonUp;
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツール受領書再送信ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbResendReceiptButton_Click(object sender, EventArgs e)
        {
            // Disposed by using, like the PIN wizard.
            using (FormResendReceiptWizard resendReceiptWizard = new FormResendReceiptWizard())
            {
                // Called with no owner argument. WinForms then uses the currently active window as
                // the owner, not necessarily this form.
                resendReceiptWizard.ShowDialog();
            }
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー受領書再送信MouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbResendReceiptButton_MouseEnter(object sender, EventArgs e)
        {
            // Hover text for the resend-receipt button.
            pbResendReceiptButton.Image = Resources.ImageResendReceiptButtonDown;
            tbFunctionDescription.Text = Resources.LauncherDescriptionResendReceipt;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー受領書再送信MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbResendReceiptButton_MouseLeave(object sender, EventArgs e)
        {
            pbResendReceiptButton.Image = Resources.ImageResendReceiptButtonUp;
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャーヘルプボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbHelpPageButton_Click(object sender, EventArgs e)
        {
            // Passes the help URL from resources to Process.Start, which hands it to the shell to
            // open with the default handler, usually a browser. Any exception from the launch is
            // not caught here.
            System.Diagnostics.Process.Start(Properties.Resources.UrlHelpPage);
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャーヘルプ画面ボタンMouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbHelpPageButton_MouseEnter(object sender, System.EventArgs e)
        {
            // Swaps the help button to its Down image while hovered.
            pbHelpPageButton.Image = Resources.ImageHelpPageButtonDown;
            tbFunctionDescription.Text = Resources.LauncherDescriptionHelpPage;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャーヘルプ画面ボタンMouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbHelpPageButton_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the Up image when the pointer leaves.
            pbHelpPageButton.Image = Resources.ImageHelpPageButtonUp;
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー画面閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbCloseButton_Click(object sender, EventArgs e)
        {
            // The designer sets this box's Visible to false and gives it no image, so users reach
            // this path only if other code shows the box. Escape and the title bar close the form
            // as well.
            Close();
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー画面閉じるボタンMouseEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbCloseButton_MouseEnter(object sender, EventArgs e)
        {
            // With no image on this box, hover changes only the description text.
            tbFunctionDescription.Text = Resources.LauncherDescriptionClose;
        }

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー画面閉じるボタンMouseLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbCloseButton_MouseLeave(object sender, EventArgs e)
        {
            // Restores the default message when the pointer leaves the close box.
            tbFunctionDescription.Text = Resources.LauncherDescripitonDefaultMessage;
        }

        #region private function

        /// <summary>
        /// 司法書士電子証明書管理ツールランチャー画面キャプション設定
        /// </summary>
        private void SetCaptionText()
        {
            //ウインドウ名
            string windowName = CertificateManagementTool.Properties.Resources.CaptionLauncherTitle;
            //ツールのバージョン取得
            string toolsVersion = GetAssemblyVersion();

            //ウインドウキャプションに表示
            this.Text = string.Format("{0} Version {1}", windowName, toolsVersion);
        }

        /// <summary>
        /// アセンブリバージョン取得
        /// </summary>
        /// <returns></returns>
        private string GetAssemblyVersion()
        {
            // Reads the four-part version of the executing assembly. SetCaptionText uses it to
            // replace the fixed version text the designer puts in the caption, and
            // IsUpdateNessesary compares it with the downloaded version.
            Version toolsVersion = Assembly.GetExecutingAssembly().GetName().Version;

            return toolsVersion.ToString();
        }

        /// <summary>
        /// アップデート要否チェック
        /// </summary>
        /// <returns></returns>
        private bool IsUpdateNessesary()
        {
            // An empty result means the download failed and GetLatestVersion already showed its
            // own error. Returning false here avoids a second message and skips the update notice.
            string latestVersion = GetLatestVersion();
            if (String.IsNullOrEmpty(latestVersion)) return false;

            // サーバから取得したバージョン情報解釈
            string[] versionInfos = latestVersion.Split('.');
            // Needs at least four dot-separated parts. "1.2.3" gives three parts and shows error
            // 10120. Parts after the fourth, as in "1.2.3.4.5", are ignored.
            if (versionInfos.Length < 4)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_10120_IllegalVersionText);
                return false;
            }
            // Each part gets its own error code, 10130 to 10160 in order, so the message shows
            // which part failed to parse. The -1 start values are always overwritten by TryParse.
            int latestMajor = -1;
            if (!int.TryParse(versionInfos[0], out latestMajor))
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_10130_IllegalVersionText);
                return false;
            }
            int latestMinor = -1;
            if (!int.TryParse(versionInfos[1], out latestMinor))
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_10140_IllegalVersionText);
                return false;
            }
            int latestBuild = -1;
            if (!int.TryParse(versionInfos[2], out latestBuild))
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_10150_IllegalVersionText);
                return false;
            }
            int latestRevision = -1;
            if (!int.TryParse(versionInfos[3], out latestRevision))
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_10160_IllegalVersionText);
                return false;
            }

            // 更新されているかどうかの判定
            Version currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            if (currentVersion.Major != latestMajor) { return currentVersion.Major < latestMajor; }
            if (currentVersion.Minor != latestMinor) { return currentVersion.Minor < latestMinor; }
            if (currentVersion.Build != latestBuild) { return currentVersion.Build < latestBuild; }
            if (currentVersion.Revision < latestRevision) { return true; }

            // Equal versions, or a local revision above the downloaded one, need no update.
            return false;
        }

        /// <summary>
        /// 最新 VersionInfo を取得しString型で返す
        /// </summary>
        /// <returns></returns>
        private string GetLatestVersion()
        {
            // latestVersion starts empty, so every path that does not reach the successful return
            // gives the caller an empty string.
            string latestVersionUrl = Resources.UrlRenrevoLatestVersion_Release;
            string latestVersion = string.Empty;
            using (WebClient wc = new WebClient())
            {
                // Every step of the request, including proxy setup and reading the response, is
                // inside this try, so any failure ends in the same error message.
                try
                {
                    //HTTP接続クラス生成
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(
                    latestVersionUrl);
                    //機器のインターネットオプションのプロキシ情報を取得
                    WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                    //インターネットオプションに設定されている認証情報で認証を試みる
                    WebRequest.DefaultWebProxy.Credentials =
                    CredentialCache.DefaultNetworkCredentials;

                    // GetResponse blocks until the server answers, and throws a WebException for
                    // error statuses, which the catch below handles. The whole response body is
                    // taken as the version text.
                    StreamReader reader = new StreamReader(((HttpWebResponse)req.GetResponse()).GetResponseStream());
                    latestVersion = reader.ReadToEnd();
                    reader.Close();

                    // Returns the raw body untouched; IsUpdateNessesary does all parsing and
                    // validation.
                    return latestVersion;
                }
                catch (Exception)
                {
                    // Shows error 10110 for any failure, then falls through to return the
                    // still-empty string.
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_10110_UnableToGetVersionInfo);
                }
            }
            return latestVersion;
        }

        /// <summary>
        /// アップデート通知表示
        /// </summary>
        private void ShowUpdateNotice()
        {
            // The notice is modal and owned by the launcher. Its result is not read here, so Load
            // carries on the same way however it is closed.
            FormApplicationUpdateNotice applicationUpdateNotice = new FormApplicationUpdateNotice();
            applicationUpdateNotice.ShowDialog(this);
            applicationUpdateNotice.Dispose();
        }

        /// <summary>
        /// 事務処理説明テキストボックスフォーカスアウト
        /// </summary>
        private void FocusOutFunctionDescriptionTextBox()
        {
            // The two assignments must stay in this order so the box ends up enabled. Only the
            // brief disabled state matters, and it runs on every Shown and Activated event.
            tbFunctionDescription.Enabled = false;
            tbFunctionDescription.Enabled = true;
        }
        #endregion
    }
}
