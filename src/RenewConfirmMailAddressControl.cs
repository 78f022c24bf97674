/*
 * Implements the certificate-renewal wizard page that shows the email address to be registered
 * and, when the user clicks Next, checks the typed PIN. It then opens the certificate file with
 * that PIN, signs the Shift-JIS bytes of the address, and sends the signature with the user ID to
 * obtain a CSRF token. Perform chains step methods that each return bool; the first false ends the
 * chain after that step has shown its own error box. The finally block restores the cursor and
 * clears the PIN whether the chain succeeds, fails or throws. The steps share state only through
 * the parent wizard: CertificateDescription holds the opened certificate, and
 * RenewProvisionalApplyService holds the signed data and the server exchange. Each wizard access
 * sits behind a protected virtual method so a subclass can replace it.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    ///     証明書更新。メールアドレス確認画面のコントロール
    /// </summary>
    public class RenewConfirmMailAddressControl : CertificateManagementControl
    {
        /// <summary>
        /// Assigned only in the Load handler, so Setup and Perform dereference null, and throw, if
        /// they run before the control has loaded.
        /// </summary>
        private FormRenewProcedureWizard wizard;

        //PinCode
        private PinCode pinCode;

        /// <summary> 
        ///      必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        //「メールアドレスの確認」ラベル
        private Label label4;

        //「登録するメールアドレスに間違いがないかご確認くだ」ラベル
        private Label label3;

        //メールアドレスラベル
        private Label lblEmailAddressTitle;
        //メールアドレスラベル
        private Label lblEmailAddressValue;

        //PINCODEを表示するかどうかを決めるチェックボックス
        private CheckBox cbVisiblePinCode;
        //PINCODE
        private TextBox tbPinCode;
        //PINCODEのラベル
        private Label lblPinCode;

        // PinCode
        private Label lblEnterPinCode;
        /// <summary>
        /// Explains to the user that the address above is sent with an electronic signature
        /// attached.
        /// </summary>
        private Label lblSendCertificateStatement;

        //「認証コード」発行の説明ラベル
        private Label label1;
        //「仮登録完了のお知らせ」メールの説明ラベル
        private Label label2;

        /// <summary>
        ///     証明書更新。メールアドレス確認画面のコントローラー
        /// </summary>
        public RenewConfirmMailAddressControl()
        {
            //コントロールの初期化
            InitializeComponent();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the hosting form is another type, and leaves
        /// wizard null if the control is not yet inside a form.
        /// </summary>
        private void RenewConfirmMailAddressControl_Load(object sender, EventArgs e)
        {
            //ラップしている親のフォームを取得しておく
            wizard = (FormRenewProcedureWizard) ParentForm;
        }

        /// <summary> 
        ///      PINコードの表示チェックボックスのチェック状態が変更された時のイベント
        /// </summary>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            //共通処理なのでGidCommonLibに実装する
            RenrevoCommonLib.ChangePasswordVisiblity(tbPinCode, cbVisiblePinCode);
        }


        /// <summary>
        ///     セットアップ処理
        /// </summary>
        public override void Setup()
        {
            // ウィザードの初期化()
            wizard.SetWizardButtonVisibility(true, true, true,
                                             true, true, true,
                                             true);

            // メールアドレスのクラス()からメールアドレスを取得して、ラベルに設定()
            lblEmailAddressValue.Text = wizard.RenewRequiredInfo.EmailAddress.Code;
            
        }

        /// <summary>
        ///     メールアドレス確認で実行する操作
        /// </summary>
        /// <returns>成功したら true, 失敗したら false</returns>
        public override bool Perform()
        {
            // Order matters. The PIN is checked before the certificate is opened. The certificate
            // is opened before its description is read and before signing. It is disposed only
            // after the signature exists. Exceptions thrown outside the step methods, such as from
            // disposal or the user-ID wrapper, are not caught here; they reach the caller after
            // the finally block has run.
            try
            {
                //マウスのカーソルを砂時計にする
                SetWaitCursorOfWizard();

                //PinCodeをチェック
                if (!CheckPinCode()) return false;

                //電子証明書のインスタンスを生成し、電子証明書の記載事項を取得する
                if (!CreateX509CertificateInstance()) return false;

                //電子証明書の記載事項を取得する
                if (!ReadCertificateDescription()) return false;
                
                //署名したメールアドレスのBase64のバイナリデータを生成する
                if (!CreateBase64SignData()) return false;

                // 署名したデータを生成したのでこれで用無しになった
                DisposeX509CertificateOfWizard();

                //本人のユーザーID
                var userId = new RenrevoCodeBase(GetBasicInfoUserId());

                //CSRFトークンをダウンロード
                if (!DownloadCsrfToken(userId, GetBase64SignData())) return false;
            }
            finally
            {
                // 後始末
                FinallyCleanUp();
            }
            
            //正常終了
            return true;
        }

        /// <summary>
        /// ベース６４をゲット
        /// </summary>
        /// <returns></returns>
        protected virtual string GetBase64SignData()
        {
            // Reads the signature from whichever service instance is on the wizard now, so Perform
            // evaluates it as an argument before DownloadCsrfToken(userId, ...) replaces that
            // instance.
            return wizard.RenewProvisionalApplyService.Base64SignData;
        }

        /// <summary>
        /// ユーザＩＤをゲット
        /// </summary>
        /// <returns></returns>
        protected virtual string GetBasicInfoUserId()
        {
            // Taken from the certificate description, which Perform reads before calling this.
            return wizard.CertificateDescription.BasicInfoUserId;
        }

        /// <summary>
        /// ウィザードに設定されている電子証明書を破棄
        /// </summary>
        protected virtual void DisposeX509CertificateOfWizard()
        {
            // 署名したデータを生成したのでこれで用無しになった
            wizard.CertificateDescription.DisposeX509Certificate();
        }

        /// <summary>
        /// マウスのカーソルを砂時計にする
        /// </summary>
        protected virtual void SetWaitCursorOfWizard()
        {
            //マウスのカーソルを砂時計にする
            wizard.SetWaitCursor();
        }

        /// <summary>
        /// 最終的に行うクリーンアップ
        /// </summary>
        protected virtual void FinallyCleanUp()
        {
            // マウスのカーソルを元に戻す
            wizard.SetDefaultCursor();

            //パスワードをクリアしておく
            tbPinCode.Clear();
            // Because this runs in finally, a failed attempt also empties the text box, and the
            // user must retype the PIN. GC.Collect then forces a collection once the PinCode
            // object has no reference left.
            pinCode = null;

            // 強制的に GC を回収。
            GC.Collect();
        }

        /// <summary>
        /// PinCodeをセットしチェックする
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckPinCode()
        {
            //PinCode
            pinCode = new PinCode(tbPinCode.Text);

            //PinCode書式チェック
            if (!pinCode.IsValidFormat())
            {
                // The format check runs locally, before any certificate access, so a malformed PIN
                // never reaches the certificate file.
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12305_InvalidPinCode);
                // Returning false stops Perform at the first step; the finally block still clears
                // the PIN.
                return false;
            }
            return true;
        }

        /// <summary>
        /// DL証明書・電子証明書のインスタンスを生成しオブジェクトにセットする
        /// </summary>
        /// <returns></returns>
        protected virtual bool CreateX509CertificateInstance()
        {
            // A CryptographicException is reported as a wrong PIN (12310), and any other exception
            // as 12315. The specific catch has to precede the general one for the code to compile.
            try
            {
                //電子証明書のインスタンスを生成し、電子証明書の記載事項を取得する
                wizard.CertificateDescription.CreateX509Certificate(
                    wizard.CertificateDescription.FilePath, 
                    pinCode);
            }
            catch (CryptographicException cx)
            {
                // The logged text carries the same code as the message box, so a user's report can
                // be matched to the log entry.
                LogHelper.LogWithEnv("電子証明書のインスタンスを生成し、電子証明書の記載事項を取得する。(12310:PINコードが違います。)", cx);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12310_CryptographicException);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("電子証明書のインスタンスを生成し、電子証明書の記載事項を取得する。(12315:電子証明書の記載事項を取得できません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12315_Exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 電子証明書の記載事項を取得する
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReadCertificateDescription()
        {
            //電子証明書の記載事項を取得する
            try
            {
                // A false return from Load (12320) is kept separate from Load throwing.
                // ArgumentOutOfRangeException derives from ArgumentException, so its catch must
                // come first to get its own code, 12325.
                if (!wizard.CertificateDescription.Load())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12320_UnableToLoadCertificateDescriptionFromFile);
                    return false;
                }
            }
            catch (ArgumentOutOfRangeException ax)
            {
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(12325:電子証明書の記載事項を取得できません。)", ax);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12325_ReadCertificateDescription_ArgumentOutOfRangeException);
                return false;
            }
            catch (ArgumentException aex)
            {
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(12330:電子証明書の記載事項を取得できません。)", aex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12330_ReadCertificateDescription_ArgumentException);
                return false;
            }
            catch (NullReferenceException nrex)
            {
                // A null reference while reading is reported as the saved certificate failing to
                // open (12335).
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(12335:保存した電子証明書を開くことができません。)", nrex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12335_ReadCertificateDescription_NullReferenceException);
                return false;
            }
            catch (Exception ex)
            {
                // Any remaining exception maps to 12340, so this method never throws.
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(12340:電子証明書の記載事項を取得できません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12340_ReadCertificateDescription_Exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 署名したメールアドレスのBase64のバイナリデータを生成する
        /// </summary>
        /// <returns></returns>
        protected virtual bool CreateBase64SignData()
        {
            // The signed bytes are the Shift-JIS encoding of the address code, not its UTF-16
            // string form.
            try
            {
                //メールアドレス
                var emailAddressRawData = wizard.RenewRequiredInfo.EmailAddress.GetEncodeByteShiftJis();

                // A fresh service per attempt means no RawData or signature from an earlier click
                // of Next carries over.
                wizard.RenewProvisionalApplyService = new RenewProvisionalApplyService();
                
                //電子署名対象文字列をセットする
                wizard.RenewProvisionalApplyService.RawData = emailAddressRawData;

                //電子署名対象文字列をBase64し署名したBase64データを生成し、属性クラスにセット
                wizard.RenewProvisionalApplyService.CreateBase64SignData(wizard.CertificateDescription);
            }
            catch (Exception ex)
            {
                // Every failure, whether in encoding, construction or signing, maps to the single
                // code 12345.
                LogHelper.LogWithEnv("署名したメールアドレスのBase64のバイナリデータを生成する。(12345:署名したBase64データを生成できません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12345_CreateBase64SignData_Exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSRFトークンをダウンロード
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="emailBase64SignData"></param>
        /// <returns></returns>
        protected virtual bool DownloadCsrfToken( RenrevoCodeBase userId, string emailBase64SignData)
        {
            // This replaces the instance that holds the signature. From here on the signature
            // exists only in the emailBase64SignData parameter, and the server exchange state
            // starts empty.
            wizard.RenewProvisionalApplyService = new RenewProvisionalApplyService();
            try
            {
                // EncoderFallbackException (12350) is caught before the network error (12355). Any
                // other exception maps to 12360, so no exception from sending escapes this method.
                CreateWebResponse(userId, emailBase64SignData);
            }
            catch (EncoderFallbackException eex)
            {
                LogHelper.LogWithEnv("CSRFトークンをダウンロード。(12350:メールアドレス送信に対するレスポンスがありません。)", eex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12350_UnableToGetWebResponse);
                return false;
            }
            catch (WebException wex)
            {
                LogHelper.LogWithEnv("CSRFトークンをダウンロード。(12355:メールアドレス送信に対するレスポンスがありません。)", wex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12355_UnableToGetWebResponse);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("CSRFトークンをダウンロード。(12360:メールアドレス送信に対するレスポンスがありません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12360_UnableToGetWebResponse);
                return false;
            }
            //CSRFトークンをダウンロードできるかどうか
            if (!IsDownloadAvailable())
            {
                //ダウンロードできないならレスポンスメッセージを読む
                if (ReadResponseMessage())
                {
                    //レスポンスで帰ってきたエラーをダイアログで表示
                    RenrevoCommonLib.ShowErrorMessageBox(this, GetResponseMessage());
                }
                else
                {
                    //レスポンスで帰ってきたエラーすら表示できない
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12365_NoTokenDownloadAvailable);
                }
                // The server responded, but no token can be downloaded. The server's own message
                // is shown if it can be read, otherwise 12365; either way, Perform stops.
                return false;
            }
            //CSRFトークンをダウンロード
            if (!DownloadCsrfToken())
            {
                // Availability was confirmed, but the download itself failed.
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12370_UnableToDownloadToken);
                return false;
            }
            // True only after a token has been downloaded, which leaves it in the service instance
            // on the wizard.
            return true;
        }

        /// <summary>
        /// CSRFトークンをダウンロード
        /// </summary>
        /// <returns></returns>
        protected virtual bool DownloadCsrfToken()
        {
            return wizard.RenewProvisionalApplyService.DownloadCsrfToken();
        }

        /// <summary>
        /// レスポンスメッセージをゲット
        /// </summary>
        /// <returns></returns>
        protected virtual string GetResponseMessage()
        {
            return wizard.RenewProvisionalApplyService.ResponseMessage;
        }

        /// <summary>
        /// レスポンスメッセージを読む
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReadResponseMessage()
        {
            return wizard.RenewProvisionalApplyService.ReadResponseMessage();
        }

        /// <summary>
        /// ダウンロードできる
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsDownloadAvailable()
        {
            // This wrapper, and the ones above it, act on the instance created at the start of
            // DownloadCsrfToken(userId, ...), after CreateWebResponse has filled it.
            return wizard.RenewProvisionalApplyService.IsDownloadAvailable();
        }

        /// <summary>
        /// ウェブレスポンスを作る
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="emailBase64SignData"></param>
        protected virtual void CreateWebResponse(RenrevoCodeBase userId, string emailBase64SignData)
        {
            // The signature string is wrapped in RenrevoCodeBase, like the user ID, before it is sent.
            wizard.RenewProvisionalApplyService.CreateWebResponse(userId, new RenrevoCodeBase(emailBase64SignData));
        }

        /// <summary>
        /// Follows the standard WinForms dispose pattern.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // The base class then disposes the child controls added in InitializeComponent.
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        ///      デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        ///      コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            label4 = new Label();
            label3 = new Label();
            lblEmailAddressTitle = new Label();
            lblEmailAddressValue = new Label();
            cbVisiblePinCode = new CheckBox();
            tbPinCode = new TextBox();
            lblPinCode = new Label();
            lblEnterPinCode = new Label();
            lblSendCertificateStatement = new Label();
            label1 = new Label();
            label2 = new Label();
            SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label4.Location = new System.Drawing.Point(40, 31);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(148, 16);
            label4.TabIndex = 6;
            label4.Text = "メールアドレスの確認";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(41, 70);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(490, 12);
            label3.TabIndex = 7;
            label3.Text = "登録するメールアドレスに間違いがないかご確認ください。間違いがなければ、[次へ]をクリックしてください。";
            // 
            // lblEmailAddressTitle
            // 
            lblEmailAddressTitle.AutoSize = true;
            lblEmailAddressTitle.Location = new System.Drawing.Point(76, 118);
            lblEmailAddressTitle.Name = "lblEmailAddressTitle";
            lblEmailAddressTitle.Size = new System.Drawing.Size(71, 12);
            lblEmailAddressTitle.TabIndex = 8;
            lblEmailAddressTitle.Text = "メールアドレス:";
            // 
            // lblEmailAddressValue
            // 
            lblEmailAddressValue.AutoSize = true;
            lblEmailAddressValue.Location = new System.Drawing.Point(153, 118);
            lblEmailAddressValue.Name = "lblEmailAddressValue";
            lblEmailAddressValue.Size = new System.Drawing.Size(130, 12);
            lblEmailAddressValue.TabIndex = 12;
            lblEmailAddressValue.Text = "support@mail.example";
            // 
            // cbVisiblePinCode
            // 
            cbVisiblePinCode.AutoSize = true;
            cbVisiblePinCode.Location = new System.Drawing.Point(366, 266);
            cbVisiblePinCode.Name = "cbVisiblePinCode";
            cbVisiblePinCode.Size = new System.Drawing.Size(103, 16);
            cbVisiblePinCode.TabIndex = 17;
            cbVisiblePinCode.Text = "PINコードの表示";
            cbVisiblePinCode.UseVisualStyleBackColor = true;
            cbVisiblePinCode.CheckedChanged += new System.EventHandler(cbVisiblePinCode_CheckedChanged);
            // 
            // tbPinCode
            // 
            tbPinCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            tbPinCode.Location = new System.Drawing.Point(158, 264);
            tbPinCode.MaxLength = 0;
            tbPinCode.Name = "tbPinCode";
            tbPinCode.PasswordChar = '●';
            tbPinCode.Size = new System.Drawing.Size(192, 19);
            tbPinCode.TabIndex = 16;
            // 
            // lblPinCode
            // 
            lblPinCode.AutoSize = true;
            lblPinCode.Location = new System.Drawing.Point(81, 267);
            lblPinCode.Name = "lblPinCode";
            lblPinCode.Size = new System.Drawing.Size(52, 12);
            lblPinCode.TabIndex = 15;
            lblPinCode.Text = "PINコード:";
            // 
            // lblEnterPinCode
            // 
            lblEnterPinCode.AutoSize = true;
            lblEnterPinCode.Location = new System.Drawing.Point(41, 237);
            lblEnterPinCode.Name = "lblEnterPinCode";
            lblEnterPinCode.Size = new System.Drawing.Size(237, 12);
            lblEnterPinCode.TabIndex = 14;
            lblEnterPinCode.Text = "PINコードを入力して、[次へ]をクリックしてください。";
            // 
            // lblSendCertificateStatement
            // 
            lblSendCertificateStatement.AutoSize = true;
            lblSendCertificateStatement.Location = new System.Drawing.Point(41, 214);
            lblSendCertificateStatement.Name = "lblSendCertificateStatement";
            lblSendCertificateStatement.Size = new System.Drawing.Size(365, 12);
            lblSendCertificateStatement.TabIndex = 13;
            lblSendCertificateStatement.Text = "本人確認のために、上記のメールアドレスに電子署名を付与して送信します。";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(41, 174);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(393, 12);
            label1.TabIndex = 18;
            label1.Text = "この後のお手続きに必要となる「認証コード」を発行するために、仮登録を行います。";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(41, 194);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(548, 12);
            label2.TabIndex = 19;
            label2.Text = "仮登録完了後、上記のメールアドレス宛に「認証コード」を記載した「仮登録完了のお知らせ」メールが送信されます。";
            // 
            // RenewConfirmMailAddressControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cbVisiblePinCode);
            Controls.Add(tbPinCode);
            Controls.Add(lblPinCode);
            Controls.Add(lblEnterPinCode);
            Controls.Add(lblSendCertificateStatement);
            Controls.Add(lblEmailAddressValue);
            Controls.Add(lblEmailAddressTitle);
            Controls.Add(label3);
            Controls.Add(label4);
            Name = "RenewConfirmMailAddressControl";
            Size = new System.Drawing.Size(680, 400);
            Load += new EventHandler(RenewConfirmMailAddressControl_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
