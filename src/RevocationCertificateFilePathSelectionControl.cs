/*
 * A page of a revocation wizard that takes a certificate file path and a PIN, opens and reads the
 * certificate, then asks a server whether revocation has already been applied for its user ID.
 * Perform runs on Next, replaces the wizard's CertificateDescription, then chains the path check,
 * PIN check, certificate creation, certificate loading and the server check, stopping at the first
 * step that returns false. State flows through the parent FormRevocationProcedureWizard:
 * CertificateDescription holds the path, certificate and user ID, and
 * RevocationCheckAppliedService carries the signed user ID and the response. Each caught exception
 * is logged and shown in a message box.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// コントロールクラス
    /// 失効させる電子証明書を選択・PINコードを入力し、失効申請済みかを確認するコントロール
    /// </summary>
    public class RevocationCertificateFilePathSelectionControl : CertificateManagementControl
    {
        #region プライベート メンバ変数
        /// <summary>
        /// Wizardフォームインスタンス
        /// </summary>
        private FormRevocationProcedureWizard wizard;

        /// <summary>
        /// PINコード
        /// </summary>
        private PinCode pinCode;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RevocationCertificateFilePathSelectionControl()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Assigns the parent wizard; Setup, Perform and every helper dereference it, so the
        /// control must be loaded inside a FormRevocationProcedureWizard before Next is pressed.
        /// </summary>
        private void RevocationCertificateFilePathSelectionControl_Load(object sender, EventArgs e)
        {
            wizard = (FormRevocationProcedureWizard)this.ParentForm;
        }

        /// <summary>
        /// [PINコードを表示する]チェックボックスのチェック切り替え時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles tbPinCode between showing its text and the ● mask, following the check box.
            RenrevoCommonLib.ChangePasswordVisiblity(tbPinCode, cbVisiblePinCode);
        }

        /// <summary>
        /// ファイル選択[参照...]ボタン押下時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnOpenCertificateFileDialog_Click(object sender, EventArgs e)
        {
            // Title and filter come from resources and are set on every click; cancelling the
            // dialog leaves the path box unchanged.
            openCertificateFileDialog.Title = Resources.FileDialogTitleOpenCertificate;
            openCertificateFileDialog.Filter = Resources.FileDialogFilterCertificate;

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
            // Every button flag is true on this page.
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
            //再表示の対応のため、入力項目をクリアするなどの初期化処理を実施
            wizard.CertificateDescription = new CertificateDescription();

            //-------------------------
            //ファイルパスのチェック処理
            //-------------------------
            if (!CheckFilePath())
            {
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
                // CreateX509CertificateInstance needs both the FilePath stored by CheckFilePath
                // and the pinCode set by CheckPinCode, which is why those two run first.
                return false;
            }

            //-------------------------------
            //電子証明書情報(CertificateDescription)取得
            //-------------------------------
            if (!ReadCertificateDescription())
            {
                // This step runs before the server check because the signing and posting steps
                // read BasicInfoUserId from this same CertificateDescription.
                return false;
            }

            //-------------------------------
            //失効申請済みかをサーバーに確認
            //-------------------------------
            if (!CheckRevocationApplied())
            {
                return false;
            }

            // Reached only when every step passed, so the PIN box and the pinCode field are
            // cleared here only after a successful check; an earlier false return leaves the typed
            // PIN in place.
            pinCode = null;
            tbPinCode.Clear();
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
            // The checks below run in a fixed order and the first failure decides the message: a
            // path whose folder is missing gets 13210 even if its file name also holds forbidden
            // characters, because the folder check comes first.
            RenrevoFilePath certificateFilePath = new RenrevoFilePath(tbCertificateOpenPath.Text);

            //ファイルパス未入力チェック
            if (certificateFilePath.IsNullOrEmpty())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13205_FilePathNotSpecified);
                return false;
            }

            //フォルダ存在チェック
            if (!certificateFilePath.DirectoryExist())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13210_InvalidCertificateFilePath);
                return false;
            }

            //記号使用禁止文字チェック
            if (!certificateFilePath.IsValidFileName())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13215_InvalidCharactersAreUsed);
                return false;
            }

            //拡張子チェック
            if (!certificateFilePath.IsP12FileExtension())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13220_CertificateFileExtensionMustBeP12);
                return false;
            }

            //ファイル存在チェック
            if (!certificateFilePath.FileExist())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13225_WrongFilePath);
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
            // Kept in the field because CreateX509CertificateInstance opens the certificate with
            // it.
            pinCode = new PinCode(tbPinCode.Text);

            // フォーマットチェック
            if (!pinCode.IsValidFormat())
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13230_InvalidPinCode);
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
            // CryptographicException is caught before the general Exception, so it gets its own
            // log text and message; both return false.
            try
            {
                wizard.CertificateDescription.CreateX509Certificate(wizard.CertificateDescription.FilePath, pinCode);
            }
            catch (CryptographicException cx)
            {
                LogHelper.LogWithEnv("電子証明書のインスタンスを生成する。(13235:PINコードが間違っています。)", cx);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13235_CreateCertificateInstance_CryptographicException);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("電子証明書のインスタンスを生成する。(13240:電子証明書を開けません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13240_CreateCertificateInstance_Exception);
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
            // Load returning false and Load throwing are separate outcomes: false shows 13245,
            // while each exception type listed below logs and shows its own code.
            try
            {
                // 電子証明書情報取得
                if (!wizard.CertificateDescription.Load())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13245_UnableToLoadCertificateDataFromDownloadedFile);
                    return false;
                }
            }
            catch (DirectoryNotFoundException dx)
            {
                // DirectoryNotFoundException derives from IOException, so it is caught first.
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(13250:電子証明書の記載事項を取得できません。)", dx);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13250_Load_DirectoryNotFoundException);
                return false;
            }
            catch (IOException iox)
            {
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(13255:電子証明書の記載事項を取得できません。)", iox);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13255_Load_IOException);
                return false;
            }
            catch (NullReferenceException nrex)
            {
                // NullReferenceException and CryptographicException from Load get codes 13260 and
                // 13265; any other exception falls to 13270.
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(13260:電子証明書の記載事項を取得できません。)", nrex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13260_Load_NullReferenceException);
                return false;
            }
            catch (CryptographicException cx)
            {
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(13265:電子証明書の記載事項を取得できません。)", cx);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13265_Load_CryptographicException);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("電子証明書の記載事項を取得する。(13270:電子証明書の記載事項を取得できません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13270_Load_Exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 署名したユーザーIDを送信し、失効申請済みでないかをサーバーに確認する
        /// </summary>
        /// <returns>
        /// true : 失効申請済みでない
        /// false: 失効申請済み、または確認できない
        /// </returns>
        private bool CheckRevocationApplied()
        {
            // The finally block restores the cursor on every exit, including the early false
            // returns and any exception that escapes the helpers.
            try
            {
                //マウスのカーソルを砂時計にする
                wizard.SetWaitCursor();

                //署名したユーザーIDのBase64のデータを生成する
                if (!CreateBase64SignData())
                {
                    return false;
                }

                // 署名したデータを生成したのでこれで用無しになった
                wizard.CertificateDescription.DisposeX509Certificate();

                //ユーザーIDと署名データを送信する
                if (!CreateWebResponse())
                {
                    return false;
                }

                //応答を読み、失効申請済みでないかを確認する
                return ReadResponseMessage();
            }
            finally
            {
                // マウスのカーソルを元に戻す
                wizard.SetDefaultCursor();
            }
        }

        /// <summary>
        /// 署名したユーザーIDのBase64のデータを生成する
        /// </summary>
        /// <returns>
        /// true : 成功
        /// false: 失敗
        /// </returns>
        private bool CreateBase64SignData()
        {
            try
            {
                // A new service for each attempt, so nothing from an earlier Next click is reused;
                // because it is created inside the try, a failure here also shows 13070.
                wizard.RevocationCheckAppliedService = new RevocationCheckAppliedService();

                //電子署名対象のユーザーIDをセットする
                wizard.RevocationCheckAppliedService.RawData = new RenrevoCodeBase(wizard.CertificateDescription.BasicInfoUserId).GetEncodeByteShiftJis();

                //署名したBase64データを生成する
                wizard.RevocationCheckAppliedService.CreateBase64SignData(wizard.CertificateDescription);
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("署名したユーザーIDのBase64のデータを生成する。(13070:電子証明書の記載事項を取得できません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13070_UnableToGetCertificateDescription);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユーザーIDと署名データを失効申請済み確認サービスに送信する
        /// </summary>
        /// <returns>
        /// true : 成功
        /// false: 失敗
        /// </returns>
        private bool CreateWebResponse()
        {
            var service = wizard.RevocationCheckAppliedService;
            string url = Resources.UrlRevocationCheckApplied_Release;
            // Builds a form body such as userid=abc&sendFile=X, where X is Base64SignData passed
            // through EncodePostDataParameter; the user ID is inserted unchanged.
            string postData = string.Format("{0}={1}&{2}={3}", "userid", wizard.CertificateDescription.BasicInfoUserId, "sendFile", service.EncodePostDataParameter(service.Base64SignData));

            try
            {
                // A false return from the service and each exception type lead to different
                // message codes, and every case returns false.
                if (!service.CreateWebResponse(url, postData))
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13100_UnableToGetWebResponse);
                    return false;
                }
            }
            catch (EncoderFallbackException ex)
            {
                LogHelper.LogWithEnv("失効申請済みを確認する。(13110:送信データに不正な文字が含まれています。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13110_InvalidCharactersContainedToSendData);
                return false;
            }
            catch (WebException ex)
            {
                // With ProtocolError the server did answer with an HTTP error status and
                // ex.Response holds that response; the status code is formatted into the message,
                // so a 500 reply shows as InternalServerError, the enum name.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    LogHelper.LogWithEnv("失効申請済みを確認する。(13120:プロトコルエラーが発生しました。)", ex);
                    var httpWebResponse = (HttpWebResponse)ex.Response;
                    RenrevoCommonLib.ShowErrorMessageBox(this, string.Format(Resources.MessageError_13120_ProtocolErrorOccured, httpWebResponse.StatusCode));
                }
                else
                {
                    // Any other status, such as a timeout or a failed connection, is reported as
                    // no response from the server.
                    LogHelper.LogWithEnv("失効申請済みを確認する。(13130:サーバーから応答がありません。)", ex);
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13130_NoResponseFromServer);
                }
                return false;
            }
            catch (IOException ex)
            {
                // IOException is handled apart from the general case, so a reply that cannot be
                // read correctly gets the 13140 message.
                LogHelper.LogWithEnv("失効申請済みを確認する。(13140:サーバーから正しい応答を取得できませんでした。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13140_UnableToGetCorrectResponseFromServer);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("失効申請済みを確認する。(13150:サーバーから応答がありません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13150_NoResponseFromServer);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 失効申請済み確認サービスの応答を読み、結果を確認する
        /// </summary>
        /// <returns>
        /// true : 失効申請済みでない(OK)
        /// false: 失効申請済み(NG)、または応答を読めない
        /// </returns>
        private bool ReadResponseMessage()
        {
            var service = wizard.RevocationCheckAppliedService;

            try
            {
                // The three checks run in order: the response must be valid, then its message must
                // be read, then its status must be OK; each false result shows a message and
                // stops.
                if (!service.IsValidResponseMessage())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13160_UnableToGetResponseMessage);
                    return false;
                }

                if (!service.ReadResponseMessage())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13170_UnableToReadResponseMessage);
                    return false;
                }

                if (!service.IsWebResponseStatusOK())
                {
                    // NGの場合はサーバーからのメッセージを表示する
                    service.ParseResponseMessage(service.ResponseMessage, out string messageId, out string messageDesc);
                    // ParseResponseMessage splits ResponseMessage into an ID and a description,
                    // and only the description is shown to the user.
                    RenrevoCommonLib.ShowErrorMessageBox(this, messageDesc);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception from any of the three checks shows the same 13170 message as an
                // unreadable response.
                LogHelper.LogWithEnv("失効申請済みを確認する。(13170:サーバーから応答を取得できませんでした。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_13170_UnableToReadResponseMessage);
                return false;
            }
            finally
            {
                // Runs on every path, success included, so the web response is closed once this
                // page has read it.
                service.CloseWebResponse();
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Here components holds the ToolTip created in InitializeComponent, so disposing it also
        /// releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.lblSendCertificateStatement = new System.Windows.Forms.Label();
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
            this.lblCertificateSelection.Size = new System.Drawing.Size(398, 12);
            this.lblCertificateSelection.TabIndex = 2;
            this.lblCertificateSelection.Text = "失効させる電子証明書を選択し、PINコードを入力のうえ、[次へ]をクリックしてください。";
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
            // lblSendCertificateStatement
            // 
            this.lblSendCertificateStatement.AutoSize = true;
            this.lblSendCertificateStatement.Location = new System.Drawing.Point(17, 210);
            this.lblSendCertificateStatement.Name = "lblSendCertificateStatement";
            this.lblSendCertificateStatement.Size = new System.Drawing.Size(520, 12);
            this.lblSendCertificateStatement.TabIndex = 10;
            this.lblSendCertificateStatement.Text = "[次へ]をクリックすると、ユーザーIDに電子署名を付与して送信し、失効申請済みでないかを確認します。";
            // 
            // RevocationCertificateFilePathSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSendCertificateStatement);
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.lblCertificateOpenPath);
            this.Controls.Add(this.lblCertificateSelection);
            this.Controls.Add(this.btnOpenCertificateFileDialog);
            this.Controls.Add(this.tbCertificateOpenPath);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblTitle);
            this.Name = "RevocationCertificateFilePathSelectionControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RevocationCertificateFilePathSelectionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Created in InitializeComponent and passed to the ToolTip constructor, which adds the
        /// tooltip to this container for disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCertificateOpenPath;
        private System.Windows.Forms.Label lblCertificateSelection;
        private System.Windows.Forms.Button btnOpenCertificateFileDialog;
        private System.Windows.Forms.TextBox tbCertificateOpenPath;
        private System.Windows.Forms.TextBox tbPinCode;
        private System.Windows.Forms.Label lblPinCode;
        /// <summary>
        /// Its title and filter are assigned in the click handler, not in the designer code.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openCertificateFileDialog;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ToolTip toolTipPinCode;
        private System.Windows.Forms.CheckBox cbVisiblePinCode;
        private System.Windows.Forms.Label lblSendCertificateStatement;
    }
}
