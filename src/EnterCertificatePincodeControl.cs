/*
 * Wizard page that takes an identifier number and a PIN, checks both, and asks the server for a
 * CSRF token before the certificate download starts. Perform puts a fresh
 * ObtainCertificateAuthenticationService on the parent wizard, then runs CheckReferNo,
 * CheckPinCode and DownloadCsrfToken in that order. It stops at the first of these that returns
 * false, after that step has shown its own error box. On success it stores a new
 * ObtainCertificateDownloadService on the wizard, holding the identifier and the token, for later
 * pages to read. The wizard field is set only in the Load handler, so Setup and Perform depend on
 * Load having run first.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    public partial class EnterCertificatePincodeControl : CertificateManagementControl
    {
        /// <summary>
        /// ウィザードフォーム
        /// </summary>
        private FormObtainCertificateWizard wizard;
        /// <summary>
        /// 識別番号
        /// </summary>
        private ReferNo referNo;
        /// <summary>
        /// PINコード
        /// </summary>
        private PinCode pinCode;

        public EnterCertificatePincodeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コントロールロード イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnterCertificatePincodeControl_Load(object sender, EventArgs e)
        {
            // Casting null gives null, so if ParentForm is not yet set, wizard stays null and
            // Setup or Perform would fail. A parent form of any other type throws
            // InvalidCastException here.
            wizard = (FormObtainCertificateWizard)ParentForm;
        }

        /// <summary>
        /// PINコード表示チェックボックス チェック変更 イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            // Hands both the PIN box and the check box to the shared helper, which the
            // save-complete page also calls with its own controls.
            RenrevoCommonLib.ChangePasswordVisiblity(tbPinCode, cbVisiblePinCode);
        }

        /// <summary>
        /// 識別番号とPINコードの入力ページ 初期化処理
        /// </summary>
        public override void Setup()
        {
            // ボタン制御
            wizard.SetWizardButtonVisibility(false, false, true, true, true, true, true);
        }

        /// <summary>
        /// 識別番号とPINコードの入力ページ 実行処理
        /// </summary>
        /// <returns></returns>
        public override bool Perform()
        {
            // The finally block runs on every exit: success, each early return and any exception.
            // So the PIN box and the pinCode field are cleared after every call, whatever the
            // outcome.
            try
            {
                // A new authentication service is made on every attempt, so a retry after a failed
                // check or download starts with no earlier response or token.
                wizard.ObtainCertificateAuthenticationService = new ObtainCertificateAuthenticationService();

                // Validate ReferNo
                if (!this.CheckReferNo())
                {
                    // Bad input returns before any network call. The check has already shown its
                    // error box.
                    return false;
                }

                // Validate PinCode
                if (!this.CheckPinCode())
                {
                    return false;
                }

                // Download CsrfToken
                if (!this.DownloadCsrfToken())
                {
                    return false;
                }

                // Create ObtainCertificateDownloadService
                wizard.ObtainCertificateDownloadService = new ObtainCertificateDownloadService();
                // The identifier is built again from the text box, which holds the same text that
                // CheckReferNo parsed earlier in this call.
                wizard.ObtainCertificateDownloadService.ReferNo = new ReferNo(tbReferNo.Text);
                // The token string is wrapped in a RenrevoCodeBase so the progress page can
                // URL-encode it for the file-deletion request.
                wizard.ObtainCertificateDownloadService.CsrfToken = new RenrevoCodeBase(wizard.ObtainCertificateAuthenticationService.CsrfToken);

                return true;
            }
            finally
            {
                // This runs on success too, so coming back to this page later shows an empty PIN
                // box.
                tbPinCode.Clear();
                pinCode = null;
                // Forces a full garbage collection straight after the PinCode reference is
                // dropped.
                GC.Collect();
            }
        }

        /// <summary>
        /// 識別番号のチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckReferNo()
        {
            // Kept in the field because DownloadCsrfToken sends this same object to the server.
            referNo = new ReferNo(tbReferNo.Text);

            if (!referNo.IsValid())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11105_InvalidReferenceNumber);
                return false;
            }
            return true;
        }

        /// <summary>
        /// PINコードのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckPinCode()
        {
            // Stored in the field for DownloadCsrfToken to send; Perform sets it back to null
            // afterwards.
            pinCode = new PinCode(tbPinCode.Text);

            // Only the format is checked here. Whether the PIN is right is decided by the server
            // during DownloadCsrfToken.
            if (!pinCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11110_InvalidPinCode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// CsrfTokenのダウンロード
        /// </summary>
        /// <returns></returns>
        private bool DownloadCsrfToken()
        {
            // The two specific exception types come before the general Exception clause, so each
            // gets its own message. Anything else raised while building the request or reading the
            // reply falls to the last clause.
            try
            {
                wizard.ObtainCertificateAuthenticationService.CreateWebResponse(referNo, pinCode);
            }
            catch (EncoderFallbackException)
            {
                // 文字コード化に失敗した場合
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11115_CreateWebResponse_EncoderFallbackException);
                return false;
            }
            catch (WebException)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11120_CreateWebResponse_WebException);
                return false;
            }
            catch (Exception)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11125_CreateWebResponse_Exception);
                return false;
            }

            // Tokenがダウンロード可能かをチェック
            if (!wizard.ObtainCertificateAuthenticationService.IsDownloadAvailable())
            {

                // A reply without a download splits into two cases. A reply that fails
                // IsValidResponseMessage gets the illegal Content-Type message. A valid reply has
                // its server text shown to the user as it is.
                if (!wizard.ObtainCertificateAuthenticationService.IsValidResponseMessage())
                {
                    // Content-Typeが不正の場合
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11130_IllegalContentType);
                    return false;
                }

                // サーバー側のエラーを表示
                RenrevoCommonLib.ShowErrorMessageBox(this, wizard.ObtainCertificateAuthenticationService.GetResponseMessage());
                return false;
            }

            // Reached only after IsDownloadAvailable returned true, and before the token is read
            // from the response.
            wizard.ObtainCertificateAuthenticationService.SetDefaultFileNameFromHeader();

            // Tokenをダウンロード
            if (!wizard.ObtainCertificateAuthenticationService.DownloadCsrfToken())
            {
                // CsrfTokenの保存に失敗した場合
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11135_UnableToDownloadToken);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 証明書のダウンロード実施可能な状態を確認
        /// </summary>
        /// <returns></returns>
        private bool CheckDownloadCondition()
        {
            // ダウンロード 要求先URL
            string requestUrl = Properties.Resources.UrlCertificateDownload_Release;

            // PINコードのハッシュ値を取得
            string hashPinCode = pinCode.GetUrlEncodedHash();

            // パラメータを生成
            string parameterString = string.Format("id={0}&passwd={1}", wizard.ObtainCertificateDownloadService.ReferNo.UrlEncode(), hashPinCode);

            // Each failure shows its own box and returns false. Exceptions from sending the
            // request or reading the reply are sorted by type into three messages.
            try
            {
                // 証明書をサーバーからダウンロード
                if (!wizard.ObtainCertificateDownloadService.CreateWebResponse(requestUrl, parameterString))
                {
                    // サーバーからの応答がなかった場合
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11140_NoServerResponse);
                    return false;
                }

                // サーバー側エラー時
                if (wizard.ObtainCertificateDownloadService.IsValidResponseMessage())
                {
                    // ウィザードビジー
                    wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);

                    // 待ち条件カーソル設定
                    wizard.SetWaitCursor();

                    // サーバーからの応答メッセージを取得
                    string responseMessage = wizard.ObtainCertificateDownloadService.GetResponseMessage();

                    // カーソルを戻す
                    wizard.SetDefaultCursor();

                    // ボタン制御
                    wizard.SetWizardButtonVisibility(true, false, true, true, true, true, true);

                    // In this method a true result from IsValidResponseMessage is treated as a
                    // server error. The text is fetched while the wait cursor is showing, and the
                    // box appears only after the cursor and buttons are restored.
                    RenrevoCommonLib.ShowErrorMessageBox(this, responseMessage);
                    return false;
                }

                // Reached only when IsValidResponseMessage returned false.
                if (!wizard.ObtainCertificateDownloadService.IsDownloadAvailable())
                {
                    // ファイルのダウンロードに失敗した場合
                    RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11145_UnableToDownloadCertificateFile);
                    return false;
                }

                return true;
            }
            catch (EncoderFallbackException)
            {
                // 文字コード化に失敗した場合
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11150_EncoderFallbackException);
                return false;
            }
            catch (WebException)
            {
                // リモートサーバーへの接続に失敗した場合
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11155_UnableToConnectRemoteServer);
                return false;
            }
            catch (Exception)
            {
                // ダウンロードに失敗した場合
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11160_UnableToDownloadCertificateFile);
                return false;
            }
        }
    }
}
