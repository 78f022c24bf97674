/*
 * Confirmation step of the revocation wizard, where the user reviews the request and enters a PIN.
 * Setup renders the request summary into the embedded browser. Perform then runs a fixed chain:
 * check the PIN format, open the certificate with that PIN, build the revocation XML and sign its
 * UTF-8 bytes, post the signature to the web service, and check the reply. Each step shows its own
 * error box and returns false, which stops the chain, so Perform returns true only when every step
 * passes. The steps share state through the wizard's CertificateDescription,
 * RevocationRequiredInfo and RevocationApplyService rather than through return values.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// 失効申請内容の確認と申請ステップユーザコントロール
    /// </summary>
    public class RevocationConfirmApplyInfoControl : CertificateManagementControl
    {
        #region メンバ変数

        /// <summary>
        /// ウィザードのフォーム
        /// </summary>
        private FormRevocationProcedureWizard wizard;

        /// <summary>
        /// ＰＩＮ番号クラス変数
        /// </summary>
        private PinCode pinCode;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RevocationConfirmApplyInfoControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// ロードイベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RevocationConfirmApplyInfoControl_Load(object sender, EventArgs e)
        {
            // Setup and Perform both dereference this field, so Load has to run before either of
            // them.
            wizard = (FormRevocationProcedureWizard)ParentForm;
            // ウィザードにWEBブラウザを保持させる
            wizard.RevocationApplyDescriptionWebBrowser = RevocationApplyDescriptionWebBrowser;
        }

        /// <summary>
        /// PINコード表示チェックボックスの状態変化時処理メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            // The PIN box starts masked with '●' (see InitializeComponent); the shared helper
            // receives the box and this checkbox on every change.
            RenrevoCommonLib.ChangePasswordVisiblity(this.tbPinCode, this.cbVisiblePinCode);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 画面内容設定メソッド
        /// </summary>
        public override void Setup()
        {
            // Every one of the seven flags is true on this page, unlike the completion page, which
            // passes false for some of them.
            wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);
            // The button keeps this label until Perform succeeds and calls SetNextButtonAsNext;
            // after any failure it stays labelled for another attempt.
            wizard.SetNextButtonAsRevocationApply();

            // The summary is rebuilt each time Setup runs, so the application date in it is the
            // date of the latest visit to this page.
            wizard.RevocationApplyDescriptionWebBrowser.DocumentText = this.GetSubstitutedRevocationApplyInfoByKeyword();
        }

        /// <summary>
        /// ボタンクリック後の処理メソッド
        /// </summary>
        /// <returns>処理継続実施結果</returns>
        public override bool Perform()
        {
            try
            {
                // PIN番号チェック
                if (!this.CheckPinCode())
                {
                    return false;
                }

                // The wait cursor is set only after the PIN format passes; the finally block
                // restores the default cursor on every exit path, including early returns.
                wizard.SetWaitCursor();

                //証明書のインスタンスを生成する
                if (!this.CreateCertificateInstance())
                {
                    return false;
                }

                // 失効申請XMLを生成し、署名する
                if (!this.CreateBase64SignData())
                {
                    return false;
                }

                // 署名したデータを生成したのでこれで用無しになった
                wizard.CertificateDescription.DisposeX509Certificate();

                // 失効申請Webサービスに申請データを送る
                if (!this.CreateRevocationApplyWebResponse())
                {
                    return false;
                }

                // 申請結果を確認する
                if (!this.ReadResponseMessage())
                {
                    return false;
                }

                // [失効申請]を[次へ]に戻す
                wizard.SetNextButtonAsNext();

                return true;
            }
            finally
            {
                // This runs on every return and on any exception that escapes a step. It wipes the
                // PIN from the text box and the field, so a retry needs the PIN typed again.
                wizard.SetDefaultCursor();

                this.tbPinCode.Clear();
                this.pinCode = null;

                // ガベージコレクション
                System.GC.Collect();
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 失効申請内容取得メソッド
        /// </summary>
        /// <returns>失効申請内容文字列</returns>
        private string GetSubstitutedRevocationApplyInfoByKeyword()
        {
            var certDescription = wizard.CertificateDescription;
            var revocation = wizard.RevocationRequiredInfo;

            // Each #…# placeholder in the resource template is replaced with wizard data. The date
            // uses the pattern year年month月day日, with no leading zeros on month or day. A null
            // value passed to string.Replace removes its placeholder, but a null Telephone would
            // throw before the replacement.
            return Resources.RevocationApplyInfo
                .Replace("#申請日#", DateTime.Now.ToString("yyyy年M月d日"))
                .Replace("#基本情報ユーザーID#", certDescription.BasicInfoUserId)
                .Replace("#基本情報利用会員氏名#", certDescription.BasicInfoNameRomaji)
                .Replace("#拡張情報利用会員氏名#", certDescription.ExtensionInfoNameKanji)
                .Replace("#拡張情報認定番号#", certDescription.ExtensionInfoCertificationNumber)
                .Replace("#有効期間開始日#", certDescription.ValidityInfoStartDate)
                .Replace("#有効期間終了日#", certDescription.ValidityInfoEndDate)
                .Replace("#失効理由#", revocation.ReasonString)
                .Replace("#電話番号#", revocation.Telephone.Code);
        }

        /// <summary>
        /// ＰＩＮコードのチェック処理メソッド
        /// </summary>
        /// <returns>ＰＩＮコードチェック結果</returns>
        private bool CheckPinCode()
        {
            // The PinCode is kept in the field so CreateCertificateInstance can open the
            // certificate with it; the format rules live in PinCode.IsValidFormat.
            this.pinCode = new PinCode(tbPinCode.Text);
            if (!this.pinCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13605_InvalidPinCode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 電子証明書のインスタンスを生成する。
        /// </summary>
        /// <returns>電子証明書のインスタンス生成の結果</returns>
        private bool CreateCertificateInstance()
        {
            try
            {
                // Errors are sorted by type: CryptographicException is reported as error 13615, a
                // wrong PIN according to its log text, and any other exception as 13620. The
                // specific catch has to stay first.
                this.wizard.CertificateDescription.CreateX509Certificate(this.wizard.CertificateDescription.FilePath, this.pinCode);
                return true;
            }
            catch (CryptographicException e)
            {
                LogHelper.LogWithEnv("電子証明書のインスタンスを生成する。(13615:PINコードが間違っています。)", e);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13615_CreateCertificateInstance_CryptographicException);
                return false;
            }
            catch (Exception e)
            {
                LogHelper.LogWithEnv("電子証明書のインスタンスを生成する。(13620:電子証明書を開けません。)", e);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13620_CreateCertificateInstance_Exception);
                return false;
            }
        }

        /// <summary>
        /// 失効申請XMLを生成し、署名したBase64データを生成する
        /// </summary>
        /// <returns>生成結果</returns>
        private bool CreateBase64SignData()
        {
            try
            {
                // 失効申請XML生成
                string xmlString = this.GenerateRevocationApplyXml();

                // A new service replaces any one left from an earlier attempt;
                // CreateRevocationApplyWebResponse and ReadResponseMessage read it back from the
                // wizard. Any exception from building the XML, encoding it or signing it ends up
                // as error 13610.
                wizard.RevocationApplyService = new RevocationApplyService();
                // 署名対象は失効申請XMLのUTF-8のバイト列
                wizard.RevocationApplyService.RawData = Encoding.UTF8.GetBytes(xmlString);
                wizard.RevocationApplyService.CreateBase64SignData(wizard.CertificateDescription);
            }
            catch (Exception e)
            {
                LogHelper.LogWithEnv("失効申請XMLを生成し、署名する。(13610:失効申請データを生成できません。)", e);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13610_GenerateRevocationApplyXml_Exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 失効申請XML生成メソッド
        /// </summary>
        /// <returns>失効申請XML</returns>
        private string GenerateRevocationApplyXml()
        {
            // This produces an indented document shaped like
            // <Revocation><UserId>…</UserId><ReasonCode>…</ReasonCode><Telephone>…</Telephone></Revocation>.
            // XElement escapes the text content, and a null value yields an empty element.
            return new XElement("Revocation",
                new XElement("UserId", wizard.CertificateDescription.BasicInfoUserId),
                new XElement("ReasonCode", wizard.RevocationRequiredInfo.ReasonCode),
                new XElement("Telephone", wizard.RevocationRequiredInfo.Telephone.Code)).ToString();
        }

        /// <summary>
        /// POSTデータを送信し、レスポンスを取得する
        /// </summary>
        /// <returns>送信結果</returns>
        private bool CreateRevocationApplyWebResponse()
        {
            var service = wizard.RevocationApplyService;
            string url = Resources.UrlRevocationApply_Release;
            // The body takes the form userid=<id>&sendFile=<encoded signature>. The Base64
            // signature goes through the service's encoder because '+', '/' and '=' carry meaning
            // in form data.
            string postData = string.Format("{0}={1}&{2}={3}", "userid", wizard.CertificateDescription.BasicInfoUserId, "sendFile", service.EncodePostDataParameter(service.Base64SignData));

            try
            {
                // A false return shows error 13625 without logging. Exceptions are mapped to
                // messages from most to least specific: encoding problems, then network failures
                // (their WebExceptionStatus appears in the message), then stream I/O, then
                // anything else.
                if (!service.CreateWebResponse(url, postData))
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13625_UnableToGetWebResponse);
                    return false;
                }
            }
            catch (EncoderFallbackException e)
            {
                LogHelper.LogWithEnv("POSTデータを送信し、レスポンスを取得する。(13630:失効申請の送信データに不正な文字が含まれています。)", e);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13630_CreateRevocationApplyWebResponse_EncoderFallbackException);
                return false;
            }
            catch (WebException e)
            {
                LogHelper.LogWithEnv("POSTデータを送信し、レスポンスを取得する。(13635:サーバーから応答がありません。)", e);
                RenrevoCommonLib.ShowErrorMessageBox(this, String.Format(Resources.MessageError_13635_CreateRevocationApplyWebResponse_webException, e.Status));
                return false;
            }
            catch (IOException e)
            {
                LogHelper.LogWithEnv("POSTデータを送信し、レスポンスを取得する。(13640:サーバーから応答を取得できませんでした。)", e);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13640_CreateRevocationApplyWebResponse_IOException);
                return false;
            }
            catch (Exception e)
            {
                LogHelper.LogWithEnv("POSTデータを送信し、レスポンスを取得する。(13645:サーバーから応答を取得できませんでした。)", e);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13645_CreateRevocationApplyWebResponse_Exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 失効申請Webサービスの応答を読み、申請結果を確認する
        /// </summary>
        /// <returns>
        /// true : 申請OK
        /// false: 申請NG、または応答を読めない
        /// </returns>
        private bool ReadResponseMessage()
        {
            var service = wizard.RevocationApplyService;

            // The response is checked in three stages: that it is valid, that it can be read, and
            // that its status is OK. The finally block closes the web response on every path,
            // including success. An exception from IsValidResponseMessage is not caught here, so
            // the response is closed and the exception then leaves Perform.
            try
            {
                if (!service.IsValidResponseMessage())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13650_InvalidResponseMessage);
                    return false;
                }

                try
                {
                    if (!service.ReadResponseMessage())
                    {
                        RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13655_UnableToReadResponseMessage);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.LogWithEnv("失効申請の応答を読む。(13655:サーバーから応答を取得できませんでした。)", e);
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13655_UnableToReadResponseMessage);
                    return false;
                }

                try
                {
                    if (!service.IsWebResponseStatusOK())
                    {
                        // NGの場合はサーバーからのメッセージを表示する
                        service.ParseResponseMessage(service.ResponseMessage, out string messageId, out string messageDesc);
                        // When the status is not OK, the description parsed from the server's own
                        // message is shown as is, instead of a resource message.
                        RenrevoCommonLib.ShowErrorMessageBox(this, messageDesc);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.LogWithEnv("失効申請の応答を読む。(13660:サーバーから応答を取得できませんでした。)", e);
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13660_UnableToReadResponseMessage);
                    return false;
                }
            }
            finally
            {
                service.CloseWebResponse();
            }

            return true;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたデザイナをサポートするために必要

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class then disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblConfirmApplyInfo = new System.Windows.Forms.Label();
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.tbPinCode = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.lblEnterPinCode = new System.Windows.Forms.Label();
            this.lblSendCertificateStatement = new System.Windows.Forms.Label();
            this.RevocationApplyDescriptionWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "失効申請内容に間違いがないかご確認ください。";
            // 
            // lblConfirmApplyInfo
            // 
            this.lblConfirmApplyInfo.AutoSize = true;
            this.lblConfirmApplyInfo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblConfirmApplyInfo.Location = new System.Drawing.Point(13, 15);
            this.lblConfirmApplyInfo.Name = "lblConfirmApplyInfo";
            this.lblConfirmApplyInfo.Size = new System.Drawing.Size(155, 16);
            this.lblConfirmApplyInfo.TabIndex = 21;
            this.lblConfirmApplyInfo.Text = "失効申請内容の確認";
            // 
            // cbVisiblePinCode
            // 
            this.cbVisiblePinCode.AutoSize = true;
            this.cbVisiblePinCode.Location = new System.Drawing.Point(378, 372);
            this.cbVisiblePinCode.Name = "cbVisiblePinCode";
            this.cbVisiblePinCode.Size = new System.Drawing.Size(103, 16);
            this.cbVisiblePinCode.TabIndex = 42;
            this.cbVisiblePinCode.Text = "PINコードの表示";
            this.cbVisiblePinCode.UseVisualStyleBackColor = true;
            this.cbVisiblePinCode.CheckedChanged += new System.EventHandler(this.cbVisiblePinCode_CheckedChanged);
            // 
            // tbPinCode
            // 
            this.tbPinCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbPinCode.Location = new System.Drawing.Point(136, 370);
            this.tbPinCode.MaxLength = 0;
            this.tbPinCode.Name = "tbPinCode";
            this.tbPinCode.PasswordChar = '●';
            this.tbPinCode.Size = new System.Drawing.Size(217, 19);
            this.tbPinCode.TabIndex = 41;
            // 
            // lblPinCode
            // 
            this.lblPinCode.AutoSize = true;
            this.lblPinCode.Location = new System.Drawing.Point(74, 373);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(52, 12);
            this.lblPinCode.TabIndex = 40;
            this.lblPinCode.Text = "PINコード:";
            // 
            // lblEnterPinCode
            // 
            this.lblEnterPinCode.AutoSize = true;
            this.lblEnterPinCode.Location = new System.Drawing.Point(34, 349);
            this.lblEnterPinCode.Name = "lblEnterPinCode";
            this.lblEnterPinCode.Size = new System.Drawing.Size(263, 12);
            this.lblEnterPinCode.TabIndex = 39;
            this.lblEnterPinCode.Text = "PINコードを入力して、[失効申請]をクリックしてください。";
            // 
            // lblSendCertificateStatement
            // 
            this.lblSendCertificateStatement.AutoSize = true;
            this.lblSendCertificateStatement.Location = new System.Drawing.Point(34, 330);
            this.lblSendCertificateStatement.Name = "lblSendCertificateStatement";
            this.lblSendCertificateStatement.Size = new System.Drawing.Size(288, 12);
            this.lblSendCertificateStatement.TabIndex = 38;
            this.lblSendCertificateStatement.Text = "上記の内容に電子署名を付与し、失効申請を行います。";
            // 
            // RevocationApplyDescriptionWebBrowser
            // 
            this.RevocationApplyDescriptionWebBrowser.Location = new System.Drawing.Point(16, 66);
            this.RevocationApplyDescriptionWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.RevocationApplyDescriptionWebBrowser.Name = "RevocationApplyDescriptionWebBrowser";
            this.RevocationApplyDescriptionWebBrowser.Size = new System.Drawing.Size(648, 255);
            this.RevocationApplyDescriptionWebBrowser.TabIndex = 43;
            this.RevocationApplyDescriptionWebBrowser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            // 
            // RevocationConfirmApplyInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RevocationApplyDescriptionWebBrowser);
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblEnterPinCode);
            this.Controls.Add(this.lblSendCertificateStatement);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblConfirmApplyInfo);
            this.Name = "RevocationConfirmApplyInfoControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RevocationConfirmApplyInfoControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label lblConfirmApplyInfo;
        private CheckBox cbVisiblePinCode;
        private TextBox tbPinCode;
        private Label lblPinCode;
        private Label lblEnterPinCode;
        private Label lblSendCertificateStatement;
        /// <summary>
        /// Load hands this browser to the wizard, and Setup then writes the request summary through
        /// the wizard's reference to it.
        /// </summary>
        private WebBrowser RevocationApplyDescriptionWebBrowser;
    }
}
