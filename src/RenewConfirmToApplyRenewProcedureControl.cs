/*
 * Runs the confirm-and-apply step of the renewal wizard: it shows the application details as HTML,
 * checks the PIN, then signs and posts the application. Load stores the parent
 * FormRenewProcedureWizard in wizard, and Setup and Perform read every input from it, so Load must
 * run before either. Setup fills the browser from a resource template and keeps the fourth button
 * flag off until the scroll handler sees the bottom of the text. Perform rechecks the time limit
 * and builds a PinCode, then GenerateRenewApplyXml produces the XML.
 * SendXmlDataToRenewFormalApplyService then opens the certificate, signs the UTF-8 bytes, posts
 * them through wizard.RenewFormalApplyService and checks the reply. isApplyClosed is shared
 * between Setup, the failure paths and the scroll handler.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text;
using System.Xml.Linq;
using System.Security.Cryptography;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// 継続利用手続き確認内容と申込ステップユーザコントロール
    /// </summary>
    public class RenewConfirmToApplyRenewProcedureControl : CertificateManagementControl
    {
        #region メンバ変数

        /// <summary>
        /// ウィザードのフォーム
        /// </summary>
        private FormRenewProcedureWizard wizard;

        /// <summary>
        /// ＰＩＮ番号クラス変数
        /// </summary>
        private PinCode pinCode;

        /// <summary>
        /// 申込不可（期限切れ・送信失敗）状態フラグ
        /// </summary>
        private bool isApplyClosed;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RenewConfirmToApplyRenewProcedureControl()
        {
            // Only builds the controls; wizard is still null at this point and is assigned when
            // the Load event fires.
            InitializeComponent();
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// ロードイベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RenewConfirmToApplyRenewProcedureControl_Load(object sender, EventArgs e)
        {
            // ParentForm is cast directly, so hosting this control in any other form throws
            // InvalidCastException, and having no parent form leaves wizard null so the next line
            // throws.
            wizard = (FormRenewProcedureWizard)ParentForm;
            // Hands this step's browser to the wizard so the wizard can reach the displayed
            // application text.
            wizard.RenewApplyDescriptionWebBrowser = RenewApplyDescriptionWebBrowser;
        }

        /// <summary>
        /// PINコード表示チェックボックスの状態変化時処理メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbVisiblePinCode_CheckedChanged(object sender, EventArgs e)
        {
            // The shared helper switches tbPinCode between masked and plain display according to
            // the check box state.
            RenrevoCommonLib.ChangePasswordVisiblity(this.tbPinCode, this.cbVisiblePinCode);
        }

        /// <summary>
        /// ページ読み込み完了時処理メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RenewApplyDescriptionWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // WebBrowserコントロールのDocumentプロパティにアクセスしイベントハンドラを追加する
            this.RenewApplyDescriptionWebBrowser.Document.Window.Scroll += new HtmlElementEventHandler(RenewApplyDescriptionWindowScroll);
        }

        /// <summary>
        /// WebBrowserコントロールのスクロール処理メソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RenewApplyDescriptionWindowScroll(object sender, HtmlElementEventArgs e)
        {
            // 一番下までスクロールしたら
            // 末尾の文章位置の高さ
            int bottom = 1070;

            // The threshold is a fixed pixel offset tied to the rendered length of the application
            // text. If the text or its layout changes, the bottom may no longer match it.
            // After expiry or a send failure only Cancel stays usable, so scrolling enables nothing.
            if (!isApplyClosed && this.RenewApplyDescriptionWebBrowser.Document.Body.ScrollRectangle.Location.Y >= bottom)
            {
                // 一番下まで見たのフラグをON
                // ボタンの使用有無を変更
                wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);
            }
        }
        #endregion

        #region Public/Protected Method

        /// <summary>
        /// 画面内容設定メソッド
        /// </summary>
        public override void Setup()
        {
            // Entry state; it differs from the all-true call in the scroll handler only in the
            // fourth flag, which stays false until the text has been scrolled to the bottom.
            wizard.SetWizardButtonVisibility(true, true, true, false, true, true, true);
            wizard.SetNextButtonAsRenewApply();
            // Hides any expiry message left from an earlier visit before the time limit is checked
            // again.
            this.lblExpiredErrorMessage.Visible = false;

            // 申込み可能期間有効かチェック
            if (this.IsJudicialScrivenerViewTimeExpired())
            {
                // Same screen state that SetExpired produces. The application text is still loaded
                // below, so the user can read it even though applying is closed.
                this.lblExpiredErrorMessage.Visible = true;
                wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
                isApplyClosed = true;
            }

            // Assigning DocumentText reloads the browser, which raises DocumentCompleted and
            // attaches the scroll handler. The value is empty if any required wizard data is
            // missing.
            this.RenewApplyDescriptionWebBrowser.DocumentText = this.GetSubstitutedRenewApplyInfoByKeyword();
        }

        /// <summary>
        /// ボタンクリック後の処理メソッド
        /// </summary>
        /// <returns>処理継続実施結果</returns>
        public override bool Perform()
        {
            // The finally block resets the cursor and drops the PIN on every exit: success, a
            // false return, or an exception not caught inside.
            try
            {
                // 申込み可能期間有効かチェック
                if (this.IsJudicialScrivenerViewTimeExpired())
                {
                    // The limit is checked again at click time because it can run out while the
                    // page is open; in that case nothing is sent and the buttons are locked.
                    SetExpired();

                    // 期限が切れた場合、処理例外終了
                    return false;
                }

                // PIN番号チェック
                if (!this.CheckPinCode())
                {
                    // チェック結果NGの場合、処理例外終了
                    return false;
                }

                // The wait cursor is set only after the local checks, so the PIN format error box
                // appears with the normal cursor.
                SetWaitCursor();

                // 継続利用申込XML生成
                var xmlString = this.GenerateRenewApplyXml();

                // 継続利用申込Webサービスに申込データを送り、申込する
                if (!this.SendXmlDataToRenewFormalApplyService(xmlString))
                {
                    // The sending steps have already shown their own error box, so only the
                    // buttons are locked here.
                    SetOnlyCancel();
                    return false;
                }

                // Puts the Next caption back, which Setup had changed to the apply caption, before
                // the wizard advances.
                wizard.SetNextButtonAsNext();

                return true;
            }
            finally
            {
                this.SetDefaultCursor();

                // The PIN field is cleared even on success, so returning to this step requires
                // entering the PIN again.
                this.tbPinCode.Clear();
                this.pinCode = null;

                // ガベージコレクション
                System.GC.Collect();
            }
        }
        
        /// <summary>
        /// デフォルトカーソル状態にする
        /// </summary>
        protected virtual void SetDefaultCursor() {
            // Overridable wrapper around the wizard call, so a derived class can replace the
            // cursor handling.
            wizard.SetDefaultCursor();
        }

        /// <summary>
        /// 待機カーソル状態にする
        /// </summary>
        protected virtual void SetWaitCursor() {
            // Overridable wrapper around the wizard call.
            wizard.SetWaitCursor();
        }

        /// <summary>
        /// 画面状態を継続利用手続き申込なし状態にする
        /// </summary>
        protected virtual void SetExpired() {
            // Used by Perform when the limit has expired at click time; it matches the inline
            // state set in Setup.
            this.lblExpiredErrorMessage.Visible = true;
            wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
            isApplyClosed = true;
        }

        /// <summary>
        /// 画面状態をキャンセルボタンしか押せない状態にする
        /// </summary>
        protected virtual void SetOnlyCancel()
        {
            // Unlike SetExpired, this leaves the expiry label hidden, because the failing step has
            // already explained the error.
            wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
            isApplyClosed = true;
        }

        /// <summary>
        /// 司法書士名簿受領書表示してから申込みまでの許容時間を超えているかどうか
        /// 超えていた場合、申込みできない
        /// </summary>
        /// <returns>申込み可能か判定</returns>
        protected virtual bool IsJudicialScrivenerViewTimeExpired()
        {
            // double.Parse uses the current culture, and a non-numeric resource throws
            // FormatException. For example, with the value "1" and a view time of 10:00:00, the
            // method returns false at exactly 11:00:00 (strict >) and true at 11:00:01.
            double timeSpan = double.Parse(Properties.Resources.RenewJudicialScrivenerViewTimeSpan);

            // 現在日時が司法書士名簿受領書表示した時刻から一定時間以上か
            return DateTime.Now > (wizard.JudicialScrivenerViewTime + TimeSpan.FromHours(timeSpan));
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 継続利用申込み内容取得メソッド
        /// </summary>
        /// <returns>継続利用申込み内容文字列</returns>
        private string GetSubstitutedRenewApplyInfoByKeyword()
        {
            // 司法書士情報
            var judicialScriveners = wizard.JudicialScrivenerDescription;
            // Any missing piece of wizard data returns an empty string, so the browser shows a
            // blank page rather than a partly filled one.
            if(judicialScriveners == null)
            {
                return String.Empty;
            }

            // 継続必要情報
            var renewal = wizard.RenewRequiredInfo;
            if (renewal == null)
            {
                return String.Empty;
            }

            // 取得した現在の証明書情報
            if(wizard.CertificateDescription == null)
            {
                return String.Empty;
            }

            // 新しい証明書情報
            var newCertDescription = wizard.NewCertificateDescription;
            if (newCertDescription == null)
            {
                return String.Empty;
            }

            // Only an exact empty string is replaced by the OmitSymbol resource; any other value,
            // including whitespace, is shown as it is.
            string jobFullNameKanjiKana = (judicialScriveners.JobFullNameKanjiKana == string.Empty ? CertificateManagementTool.Properties.Resources.OmitSymbol : judicialScriveners.JobFullNameKanjiKana);

            // Each #...# placeholder in the RenewApplyInfo HTML template is replaced by plain
            // string substitution. The address, office name and contact text are HTML-encoded
            // first. The same birth date and address fill both the applicant and the roster
            // sections, and the date uses unpadded month and day.
            return Properties.Resources.RenewApplyInfo
                .Replace("#申請日#", DateTime.Now.ToString("yyyy年M月d日"))
                .Replace("#申請者情報氏名#", judicialScriveners.FullNameKanji)
                .Replace("#申請者情報生年月日#", judicialScriveners.BirthDateKanjiString)
                .Replace("#申請者情報自宅住所#", WebUtility.HtmlEncode(judicialScriveners.Address))
                .Replace("#申請者情報自宅郵便番号#", judicialScriveners.PostalCodeView)
                .Replace("#基本情報ユーザーID#", newCertDescription.BasicInfoUserId)
                .Replace("#拡張情報利用会員氏名#", newCertDescription.ExtensionInfoNameKanji)
                .Replace("#基本情報利用会員氏名#", newCertDescription.BasicInfoNameRomaji)
                .Replace("#拡張情報認定番号#", newCertDescription.ExtensionInfoCertificationNumber)
                .Replace("#司法書士名簿発行日#", judicialScriveners.IssueDateString)
                .Replace("#司法書士名簿所属会#", judicialScriveners.PartyName)
                .Replace("#司法書士名簿登録番号#", judicialScriveners.RegistrationNo)
                .Replace("#司法書士名簿簡裁訴訟代理等関係業務認定番号#", judicialScriveners.CertificationNo)
                .Replace("#司法書士名簿氏名#", judicialScriveners.FullNameKanjiKana)
                .Replace("#司法書士名簿職務上の氏名#", jobFullNameKanjiKana)
                .Replace("#司法書士名簿生年月日#", judicialScriveners.BirthDateKanjiString)
                .Replace("#司法書士名簿自宅住所#", WebUtility.HtmlEncode(judicialScriveners.Address))
                .Replace("#必要事項電話番号#", renewal.TelephoneNumber.Code)
                .Replace("#必要事項事務所名称#", WebUtility.HtmlEncode(renewal.OfficeName.Code))
                .Replace("#必要事項メールアドレス#", renewal.EmailAddress.Code)
                .Replace("#必要事項連絡項目#", renewal.RenewContactTypeGetDisplayName())
                .Replace("#必要事項連絡内容#", WebUtility.HtmlEncode(renewal.RenewContactDescription.Code));
        }


        /// <summary>
        /// ＰＩＮコードのチェック処理メソッド
        /// </summary>
        /// <returns>ＰＩＮコードチェック結果</returns>
        protected virtual bool CheckPinCode()
        {
            // The PinCode is stored in the field even when its format is invalid.
            // CreateCertificateInstance reads this field, so this check must run first.
            this.pinCode = new PinCode(tbPinCode.Text);
            if (false == this.pinCode.IsValidFormat())
            {
                // メッセージ表示：12505「PINコードは8文字以上で、英字、数字、-_#+*<>()[]に記号に利用できます。」
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12505_InvalidPinCode);
                // Returning false stops Perform before the wait cursor is set and before any
                // certificate or network work.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 継続利用申込XML生成メソッド
        /// </summary>
        /// <returns>継続利用申込XML</returns>
        protected virtual string GenerateRenewApplyXml()
        {
            // The root element holds the roster copy first and the Apply element after it. Child
            // order follows the order of the calls, and that order becomes part of the signed
            // bytes.
            var document = new XElement("JudicialScrivener");

            // 司法書士情報要素設定
            wizard.JudicialScrivenerDescription.AppendListCopy(document);

            // Apply要素設定
            var apply = new XElement("Apply");
            // Apply is attached before SetElement fills it. XElement is a reference type, so
            // children added later still appear in the document.
            document.Add(apply);

            // 申請ファイル情報ノードを取得する（JudicialScrivenersノードの配下）
            SetElement(apply);

            // The serialized text (default indented formatting) is what gets UTF-8 encoded and
            // signed, so any change to element content or order changes the signature.
            return document.ToString();
        }

        /// <summary>
        /// 申請ファイル情報ノードを取得する（JudicialScrivenersノードの配下）
        /// </summary>
        /// <param name="applyElem"></param>
        protected virtual void SetElement(XElement applyElem)
        {
            // 申請者情報要素設定
            wizard.JudicialScrivenerDescription.AppendApplicantInfoElement(applyElem, wizard.NewCertificateDescription);

            // 認証局から払い出されたIDと申請者の電子署名書に記載された氏名をXMLに設定
            wizard.JudicialScrivenerDescription.AppendCertificateDescriptionElement(applyElem, wizard.NewCertificateDescription);

            // 継続利用　申込必要情報
            wizard.JudicialScrivenerDescription.AppendRenewElement(applyElem, wizard.RenewRequiredInfo);
        }

        /// <summary>
        /// 継続利用申込サービスにXMLデータを送信して、申込む
        /// </summary>
        /// <param name="renewApplyXmlString">継続利用申込XML文字列</param>
        /// <returns>申込結果</returns>
        protected virtual bool SendXmlDataToRenewFormalApplyService(string renewApplyXmlString)
        {
            // The finally block drops the PIN on every exit from sending. Perform's finally then
            // clears it a second time.
            try
            {
                // ユーザーIDを取得
                RenrevoCodeBase userId = new RenrevoCodeBase(wizard.CertificateDescription.BasicInfoUserId);

                // XMLデータを申込サービスに送り
                byte[] byteData = System.Text.Encoding.UTF8.GetBytes(renewApplyXmlString);

                //証明書のインスタンスを生成する
                if (false == this.CreateCertificateInstance())
                {
                    // 証明書のインスタンスを生成できない場合、処理例外終了
                    return false;
                }

                // 継続利用手続き申込Webサービスのインスタンスを取得する
                wizard.RenewFormalApplyService = new RenewFormalApplyService();
                // RawData must be set before CreateBase64SignData, which signs these bytes with
                // the certificate opened just above.
                wizard.RenewFormalApplyService.RawData = byteData;

                // 電子証明書から署名データを生成する
                try
                {
                    // Needs the certificate that CreateCertificateInstance created. Any exception
                    // while signing is logged and shown as error 12510, and nothing is posted.
                    wizard.RenewFormalApplyService.CreateBase64SignData(wizard.CertificateDescription);
                }
                catch (Exception e)
                {
                    LogHelper.LogWithEnv("WebサービスRenewFormalApplyServiceにXMLデータを送信する。(12510:継続利用申込の署名データを生成できません。)", e);

                    // メッセージ表示：12510「継続利用申込の署名データを生成できません。」
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12510_UnableToCreateBase64SignData);

                    return false;
                }

                // .Net Frameworkで、継続利用申込ボタンを押下後エラー通知を出すと、後続の処理でトラブルが発生するのを避けるため、
                // x509CertificateのDisposeを実行する。
                // why：.Net Frameworkは、暗号化されたデータの更新するためにValueプロパティを呼び出すとき、
                // PINコード入力ダイアログボックスは表示されません。これは、電子証明書が必要としている認証が
                // PINコード入力が必要ないためです。
                // ダイアログが表示されないために、カード・リーダーが使用中にロックされてしまいます。
                // 参照URL：http://msdn.microsoft.com/ja-jp/library/system.security.cryptography.x509certificates.x509certificate2.privatekey.aspx
                wizard.CertificateDescription.DisposeX509Certificate();

                // 申込のためのレスポンスメッセージを解析をする
                if (false == this.CreateRenewFormalWebResponse())
                {
                    // CreateRenewFormalWebResponse has already shown its own message, so the false
                    // result is just passed up.
                    return false;
                }
                
                return true;
            }
            finally
            {
                // PIN情報をクリアする。
                this.pinCode = null;
                // Runs after the certificate has been opened and used, so the PIN does not outlive
                // the send attempt.
                this.tbPinCode.Clear();

                // ガベージコレクション
                System.GC.Collect();
            }
        }

        /// <summary>
        /// 電子証明書のインスタンスを生成する。
        /// </summary>
        /// <returns>電子証明書のインスタンス生成の結果</returns>
        protected virtual bool CreateCertificateInstance()
        {
            try
            {
                // Opens the certificate file with the entered PIN. A CryptographicException from
                // here is reported to the user as a wrong PIN.
                this.wizard.CertificateDescription.CreateX509Certificate(this.wizard.CertificateDescription.FilePath, this.pinCode);
                return true;
            }
            catch (CryptographicException e)
            {
                // This more specific catch comes before the general one, so a cryptographic
                // failure gets error 12515 and not 12520.
                LogHelper.LogWithEnv("電子証明書のインスタンスを生成する。(12515:PINコードが間違っています。)", e);

                // メッセージ表示：12515「PINコードが間違っています。正しいPINコードを入力してください。」
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12515_CreateCertificateInstance_CryptographicException);

                return false;
            }
            catch (Exception e)
            {
                // Any other exception from opening the certificate is reported as error 12520,
                // that the certificate cannot be opened.
                LogHelper.LogWithEnv("電子証明書のインスタンスを生成する。(12520:電子証明書を開けません。)", e);

                // メッセージ表示：12520「電子証明書を開けません。」
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12520_CreateCertificateInstance_Exception);

                return false;
            }
        }

        /// <summary>
        /// 申込のためのレスポンスメッセージを解析をする。
        /// </summary>
        /// <returns>レスポンスメッセージを解析する結果</returns>
        protected virtual bool CreateRenewFormalWebResponse()
        {
            // 証明書継続利用申込WebサービスのURL
            var urlRenewFormalApply = Resources.UrlRenewFormalApply_Releaase;

            // 申込フォームに入力したユーザーIDを取得する
            string userId = this.wizard.JudicialScrivenerDescription.UserId;

            // Base64でエンコードした署名データを取得する
            string base64SignData = this.wizard.RenewFormalApplyService.EncodePostDataParameter(this.wizard.RenewFormalApplyService.Base64SignData);

            //POST送信するデータを用意
            string postData = string.Format("{0}={1}&{2}={3}", "renewUserId", userId, "sendFile", base64SignData);

            // レスポンスメッセージのインスタンスを生成する。
            try
            {
                // POSTデータを送信し、リスポンスメッセージを取得する。
                if(false == this.CreateWebResponse(urlRenewFormalApply, postData))
                {
                    // 申込受付サービスのレシーブデータから応答を取得できない場合
                    // メッセージ表示：12525「取得に失敗した場合のエラー時（取得できない場合）」
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12525_UnableToGetWebResponse);
                    // Reached when the wrapper returns false without throwing; thrown failures go
                    // to the catches below. The posted body has the form
                    // renewUserId=ab12&sendFile=XYZ for user id ab12 and encoded signature XYZ.
                    return false;
                }
            }
            catch(System.Text.EncoderFallbackException e)
            {
                // Caught when the post data holds characters the encoder cannot represent; the
                // message says the send data has invalid characters.
                LogHelper.LogWithEnv("POSTデータを送信し、リスポンスメッセージを取得する。(12530:受領書継続利用申込の送信データに不正な文字が含まれています。)", e);

                // 受領書継続利用申込の送信データに不正な文字が含まれていた場合
                // メッセージ 「受領書継続利用申込の送信データに不正な文字が含まれています。」を表示する。
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12530_InvalidCharactersContainedToSendData);
                return false;
            }
            catch(System.Net.WebException e)
            {
                // ProtocolError means the server replied with an error status, so e.Response holds
                // an HttpWebResponse. A 500 reply, for example, is formatted into the message as
                // "InternalServerError".
                if (e.Status == System.Net.WebExceptionStatus.ProtocolError)
                {
                    LogHelper.LogWithEnv("POSTデータを送信し、リスポンスメッセージを取得する。(12535:プロトコルエラーが発生しました。)", e);
                    
                    // プロトコルエラー
                    // メッセージ 「継続利用申込にエラーが発生しました。（ステータスコード:{0}）」を表示する。
                    // HTTPステータスコードを表示
                    var httpWebResponse = (HttpWebResponse)e.Response;
                    RenrevoCommonLib.ShowErrorMessageBox(this, String.Format(Resources.MessageError_12535_ProtocolErrorOccured, httpWebResponse.StatusCode));
                    return false;
                }
                else
                {
                    // Any other WebExceptionStatus, such as Timeout or ConnectFailure, means no
                    // HTTP response was received.
                    LogHelper.LogWithEnv("POSTデータを送信し、リスポンスメッセージを取得する。(12540:サーバーから応答がありません。)", e);
                    
                    // サーバーから応答がない場合
                    // メッセージ 「サーバーから応答がありません。」を表示する。
                    RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12540_CreateWebResponse_WebException);
                    return false;
                }
            }
            catch (System.IO.IOException e)
            {
                // Stream read or write failures while getting the response are reported as error
                // 12545.
                LogHelper.LogWithEnv("POSTデータを送信し、リスポンスメッセージを取得する。(12545:サーバーから応答を取得できませんでした。)", e);

                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12545_CreateWebResponse_IOException);
                return false;
            }
            catch (System.Exception e)
            {
                // Catch-all for anything the catches above did not match; it must stay last.
                LogHelper.LogWithEnv("POSTデータを送信し、リスポンスメッセージを取得する。(12550:サーバーから応答を取得できませんでした。)", e);

                // 発生しうるその他の例外
                // メッセージ「サーバーから応答を取得できませんでした。」を表示する。
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12550_CreateWebResponse_Exception);
                return false;
            }

            // レスポンスメッセージが正しいか確認をする
            if(false == this.wizard.RenewFormalApplyService.IsValidResponseMessage())
            {
                // 申込のレスポンスメッセージを取得できない場合
                // メッセージ表示：12555「取得に失敗した場合のエラー時（取得できない場合）」
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12555_UnableToGetResponseMessage);
                // The reply is checked for validity before ReadResponseMessage parses it.
                return false;
            }

            // レスポンスメッセージを読み込ませる
            try
            {
                // レスポンスメッセージを読み込ませる
                this.ReadResponseMessage();
            }
            catch (System.Exception e)
            {
                // Any exception while parsing the reply is reported as error 12560.
                LogHelper.LogWithEnv("POSTデータを送信し、リスポンスメッセージを取得する。(12560:サーバーから応答を取得できませんでした。)", e);

                // サーバーから応答を取得できなかった場合
                // メッセージ 「サーバーから応答を取得できませんでした。」を表示する。
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12560_UnableToReadResponseMessage);
                return false;
            }

            // 申込のWebサービスを呼び出した結果と申込の適切性を確認する。
            try
            {
                // StatusCode is compared with the WebResponseStatusCodeOK resource. On any other
                // value, the server's own ResponseMessage is shown as it stands.
                if (this.wizard.RenewFormalApplyService.StatusCode != Resources.WebResponseStatusCodeOK)
                {
                    // 継続利用申込結果がNGの場合
                    RenrevoCommonLib.ShowErrorMessageBox(this, this.wizard.RenewFormalApplyService.ResponseMessage);
                    return false;
                }
            }
            catch (System.Exception e)
            {
                LogHelper.LogWithEnv("POSTデータを送信し、リスポンスメッセージを取得する。(12565:サーバーから応答を取得できませんでした。)", e);

                // サーバーから応答を取得できなかった場合
                // メッセージ 「サーバーから応答を取得できませんでした。」を表示する。
                RenrevoCommonLib.ShowErrorMessageBox(this, Resources.MessageError_12565_UnableToReadResponseMessage);
                return false;
            }

            // True only after the post succeeded, the reply was valid and readable, and its status
            // matched the OK code.
            return true;
        }

        /// <summary>
        /// レスポンスメッセージを読み込ませる
        /// </summary>
        protected virtual void ReadResponseMessage() {
            // Overridable hook, so a derived class can replace parsing without touching the error
            // handling above.
            this.wizard.RenewFormalApplyService.ReadResponseMessage();
        }
        
        /// <summary>
        /// POSTデータを送信し、リスポンスメッセージを取得する
        /// </summary>
        /// <param name="urlRenewFormalApply">継続利用申込WebサービスのURL</param>
        /// <param name="postData">Post送信データ(KeyName=値)が＆でつながったもの</param>
        /// <returns></returns>
        protected virtual bool CreateWebResponse(string urlRenewFormalApply, string postData) {
            // Overridable hook for the actual HTTP post. A derived class can substitute it, and
            // the catches in CreateRenewFormalWebResponse still apply.
            return this.wizard.RenewFormalApplyService.CreateWebResponse(urlRenewFormalApply, postData);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたデザイナをサポートするために必要

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer creates container-owned components, so the
            // null check is required.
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.cbVisiblePinCode = new System.Windows.Forms.CheckBox();
            this.tbPinCode = new System.Windows.Forms.TextBox();
            this.lblPinCode = new System.Windows.Forms.Label();
            this.lblEnterPinCode = new System.Windows.Forms.Label();
            this.lblSendCertificateStatement = new System.Windows.Forms.Label();
            this.RenewApplyDescriptionWebBrowser = new System.Windows.Forms.WebBrowser();
            this.label2 = new System.Windows.Forms.Label();
            this.lblExpiredErrorMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "継続利用申込内容に間違いがないかご確認ください。";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(13, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(124, 16);
            this.lblTitle.TabIndex = 21;
            this.lblTitle.Text = "申込内容の確認";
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
            this.lblEnterPinCode.Size = new System.Drawing.Size(239, 12);
            this.lblEnterPinCode.TabIndex = 39;
            this.lblEnterPinCode.Text = "PINコードを入力して、[申込]をクリックしてください。";
            // 
            // lblSendCertificateStatement
            // 
            this.lblSendCertificateStatement.AutoSize = true;
            this.lblSendCertificateStatement.Location = new System.Drawing.Point(34, 308);
            this.lblSendCertificateStatement.Name = "lblSendCertificateStatement";
            this.lblSendCertificateStatement.Size = new System.Drawing.Size(300, 12);
            this.lblSendCertificateStatement.TabIndex = 38;
            this.lblSendCertificateStatement.Text = "上記の内容に電子署名を付与し、継続利用申込を行います。";
            // 
            // RenewApplyDescriptionWebBrowser
            // 
            this.RenewApplyDescriptionWebBrowser.Location = new System.Drawing.Point(16, 66);
            this.RenewApplyDescriptionWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.RenewApplyDescriptionWebBrowser.Name = "RenewApplyDescriptionWebBrowser";
            this.RenewApplyDescriptionWebBrowser.Size = new System.Drawing.Size(648, 259);
            this.RenewApplyDescriptionWebBrowser.TabIndex = 43;
            this.RenewApplyDescriptionWebBrowser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            this.RenewApplyDescriptionWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.RenewApplyDescriptionWebBrowser_DocumentCompleted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 333);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 12);
            this.label2.TabIndex = 44;
            this.label2.Text = "上記の内容に電子署名を付与し、継続利用申込を行います。";
            // 
            // lblExpiredErrorMessage
            // 
            this.lblExpiredErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblExpiredErrorMessage.Location = new System.Drawing.Point(340, 334);
            this.lblExpiredErrorMessage.Name = "lblExpiredErrorMessage";
            this.lblExpiredErrorMessage.Size = new System.Drawing.Size(317, 25);
            this.lblExpiredErrorMessage.TabIndex = 45;
            this.lblExpiredErrorMessage.Text = "司法書士名簿の控えが表示されてから1時間が経過しましたので、お手続きを継続できません。";
            // 
            // RenewConfirmToApplyRenewProcedureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblExpiredErrorMessage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.RenewApplyDescriptionWebBrowser);
            this.Controls.Add(this.cbVisiblePinCode);
            this.Controls.Add(this.tbPinCode);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.lblEnterPinCode);
            this.Controls.Add(this.lblSendCertificateStatement);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Name = "RenewConfirmToApplyRenewProcedureControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RenewConfirmToApplyRenewProcedureControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Label label1;
        private Label lblTitle;
        private CheckBox cbVisiblePinCode;
        /// <summary>
        /// Masked with '●', and MaxLength 0 means no length limit. The check box toggles the
        /// masking, and Perform clears the text on every exit.
        /// </summary>
        private TextBox tbPinCode;
        private Label lblPinCode;
        private Label lblEnterPinCode;
        private Label lblSendCertificateStatement;
        /// <summary>
        /// Holds the rendered application text. Its document is replaced by each Setup call, and
        /// its scroll position gates the fourth button flag.
        /// </summary>
        private WebBrowser RenewApplyDescriptionWebBrowser;
        private Label label2;
        /// <summary>
        /// Hidden on each Setup and shown when the time limit has expired, either in Setup or at
        /// click time in SetExpired.
        /// </summary>
        private Label lblExpiredErrorMessage;
    }
}
