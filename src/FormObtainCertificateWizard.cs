/*
 * Runs a seven-page certificate wizard: every page is kept in tabPageList, and the tab control
 * holds only the page being shown, always at index 0, with its tab strip sized to one pixel.
 * activeTabPageNumber is the shared state; the transition methods move it by one and swap the
 * shown page, and the caption and the last-page test read it. On Next, the shown page's control
 * runs Perform, and only a true result moves the wizard on; after any move in either direction,
 * and once at Load, the caption is refreshed and the new page's control runs Setup. Four public
 * properties hold service objects and a description that other code can assign and read; nothing
 * in this file uses them. Every close passes through a Yes/No confirmation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// 電子証明書の発行はウィザード形式で操作を進めていく。
/// 現在表示しているページを先頭に置くことで、他のページから隠した状態でページを遷移している。
/// </summary>
namespace CertificateManagementTool
{
    /// <summary>
    /// 証明書取得 ウィンドウクラス
    /// </summary>
    public partial class FormObtainCertificateWizard : CertificateManagementFormBase
    {
        /// <summary>
        /// タブページのリスト
        /// </summary>
        List<TabPage> tabPageList;

        /// <summary>
        /// アクティブタブページ番号
        /// </summary>
        int activeTabPageNumber;

        #region プロパティ定義
        /// <summary>
        /// 認証成功証明書と秘密鍵をプロパティに保持する
        /// </summary>
        public ObtainCertificateAuthenticationService ObtainCertificateAuthenticationService { get; set; }

        /// <summary>
        /// 証明書取得サービスの情報をプロパティに保持する
        /// </summary>
        public ObtainCertificateDownloadService ObtainCertificateDownloadService { get; set; }

        /// <summary>
        /// 証明書受領書送信サービスの情報をプロパティに保持する
        /// </summary>
        public ObtainCertificateSendReceiptService ObtainCertificateSendReceiptService { get; set; }

        /// <summary>
        /// 査定申請書の内容を保持する
        /// </summary>
        public CertificateDescription CertificateDescription { get; set; }

        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormObtainCertificateWizard()
        {
            // InitializeComponent must run first because it creates the tab control used below.
            InitializeComponent();

            // The list must exist before GenerateTabPages fills it.
            tabPageList = new List<TabPage>();

            GenerateTabPages();
            // activeTabPageNumber still holds its default of 0, so the PIN entry page becomes the
            // only page in the tab control; the caption is first set at Load.
            ObtainCertificateTabControl.TabPages.Add(tabPageList[activeTabPageNumber]);
        }

        /// <summary>
        /// FormObtainCertificateWizard Loadイベント
        /// </summary>
        private void FormObtainCertificateWizard_Load(object sender, EventArgs e)
        {
            // Sets the caption to page 1 of 7 and runs Setup for the first page once the form
            // loads.
            PostPageTransitionProcessing();
        }


        #region ボタン押下や閉じる時の処理
        /// <summary>
        /// 戻るボタン押下
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // On the last page (index 6 of 7) the button may carry the Complete caption, so the
            // Next caption is put back before stepping back.
            if (IsCurrentCompletePage())
            {
                btnNext.Text = Properties.Resources.ButtonNameNext;
            }

            TransitionPreviousTabPage();
            // Going back also refreshes the caption and reruns Setup on the page returned to;
            // stepping back from index 6 to 5 gives page 6 of 7.
            PostPageTransitionProcessing();
        }

        /// <summary>
        /// 次へボタン押下
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // The shown page decides whether the wizard may leave it; false leaves the page and
            // index unchanged.
            bool transitonContinue = PrePageTransitionProcessing();

            if (transitonContinue)
            {
                TransitionNextTabPage();
                // Runs after the index has moved, so the caption and Setup apply to the newly
                // shown page.
                PostPageTransitionProcessing();
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the user is still asked to confirm.
            Close();
        }

        /// <summary>
        /// 完了ボタン押下
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            // Goes through the same confirmation in FormClosing as Cancel.
            Close();
        }


        /// <summary>
        /// Formが閉じられるときのイベント処理
        /// </summary>
        private void FormObtainCertificateWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both the question text and its caption come from resources.
            string questionMessage = Properties.Resources.MessageAskObtainCertificateCancelMessegeBox;
            string caption = Properties.Resources.CaptionObtainCertificateCancelMessegeBox;
            // Cancel, Complete and the title-bar close box all reach this question.
            DialogResult dialogResult = MessageBox.Show(this, questionMessage, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // ウィンドウを閉じようとしていた処理をキャンセルする
            if (dialogResult == DialogResult.No)
            {
                // Setting Cancel stops the close and leaves the wizard on its current page; Yes
                // lets it close.
                e.Cancel = true;
            }
        }

        #endregion ボタン押下や閉じる時の処理


        #region public

        /// <summary>
        /// 戻るボタン、次へボタン、キャンセルボタンの状態を変更する。
        /// </summary>
        /// <param name="backVisible">戻るボタンのVisible</param>
        /// <param name="backEnabled">戻るボタンのEnabled</param>
        /// <param name="nextVisible">次へボタンのVisible</param>
        /// <param name="nextEnabled">次へボタンのEnabled</param>
        /// <param name="cancelVisible">キャンセルボタンのVisible</param>
        /// <param name="cancelEnabled">キャンセルボタンのEnabled</param>
        /// <param name="controlBoxVisible">ウィンドウ装飾ボタン(最大化、最小化、ウィンドウを閉じるボタン)の表示</param>
        public void SetWizardButtonVisibility(bool backVisible, bool backEnabled, bool nextVisible, bool nextEnabled, bool cancelVisible, bool cancelEnabled, bool controlBoxVisible)
        {
            // Visible and Enabled are set separately, so a button can be shown yet greyed out.
            this.btnBack.Visible   = backVisible;
            this.btnBack.Enabled   = backEnabled;

            this.btnNext.Visible   = nextVisible;
            this.btnNext.Enabled   = nextEnabled;

            this.btnCancel.Visible = cancelVisible;
            this.btnCancel.Enabled = cancelEnabled;

            // False removes the title-bar buttons, close box included, so the window cannot be
            // closed that way while it is off.
            this.ControlBox        = controlBoxVisible;
        }


        /// <summary>
        /// 現在表示しているページが、証明書取得処理の最後のページを判定する
        /// </summary>
        /// <returns>最後のページのときはtrue</returns>
        public bool IsCurrentCompletePage()
        {
            // With the seven pages built here lastNum is 6, so the test is true only on the final
            // page.
            int lastNum = tabPageList.Count - 1;

            // Because the test uses >=, an index past the end also counts as the last page.
            return (activeTabPageNumber >= lastNum);
        }


        /// <summary>
        /// 次へボタンを完了ボタンにする処理
        /// </summary>
        public void SetCompleteButton()
        {
            // The same button is reused; only its caption and click handler change.
            btnNext.Text = Properties.Resources.ButtonNameComplete;
            // With btnNext_Click detached, a click closes the form instead of running Perform and
            // moving on.
            btnNext.Click -= btnNext_Click;
            btnNext.Click += btnComplete_Click;
        }


        /// <summary>
        /// 完了ボタンを次へボタンに戻す処理
        /// </summary>
        public void SetNextButton()
        {
            // Reverses SetCompleteButton; removing a handler that is not attached has no effect.
            btnNext.Text = Properties.Resources.ButtonNameNext;
            btnNext.Click -= btnComplete_Click;
            btnNext.Click += btnNext_Click;
        }


        #endregion



        #region private


        /// <summary>
        /// 各ページのタブページを生成する
        /// </summary>
        private void GenerateTabPages()
        {
            // +--------+
            // | PINコード入力の画面の作成 |
            // +--------+
            EnterCertificatePincodeControl enterCertificateControl = new EnterCertificatePincodeControl();
            // Each page control sits alone in its own TabPage, so it is Controls[0] there, which
            // the pre- and post-transition steps rely on.
            TabPage enterCertificateTabPage = new TabPage();
            enterCertificateTabPage.Controls.Add(enterCertificateControl);
            // Index 0 is the first page shown at start.
            tabPageList.Insert(0, enterCertificateTabPage);


            // +--------+
            // | 証明書の保存先をするの画面の作成 |
            // +--------+
            CertificateFilePathSelectionControl certificateSaveControl = new CertificateFilePathSelectionControl();
            TabPage certificateSaveTabPage = new TabPage();
            certificateSaveTabPage.Controls.Add(certificateSaveControl);
            // Each insert lands at the current end of the list, so the explicit indexes match the
            // order of the calls.
            tabPageList.Insert(1, certificateSaveTabPage);


            // +--------+
            // | 処理中画面の作成 |
            // +--------+
            ProgressCertificateDownloadingControl progressCertificateDownloadingControl = new ProgressCertificateDownloadingControl();
            TabPage progressCertificateDownloadingTabPage = new TabPage();
            progressCertificateDownloadingTabPage.Controls.Add(progressCertificateDownloadingControl);
            // The position of each page in the list is its step number minus one in the caption.
            tabPageList.Insert(2, progressCertificateDownloadingTabPage);


            // +--------+
            // | 証明書保存完了の表示 |
            // +--------+
            FinishedSaveCertificateControl finishedSaveCertificateControl = new FinishedSaveCertificateControl();
            TabPage finishedSaveCertificateTabPage = new TabPage();
            finishedSaveCertificateTabPage.Controls.Add(finishedSaveCertificateControl);
            // Moving back from a later page reruns this page's Setup, because the back path also
            // calls PostPageTransitionProcessing.
            tabPageList.Insert(3, finishedSaveCertificateTabPage);


            // +--------+
            // | 査定申請書に記入された情報の表示 |
            // +--------+
            ConfirmCertificateDescriptionControl confirmCertificateDescriptionControl = new ConfirmCertificateDescriptionControl();
            TabPage confirmCertificateDescriptionTabPage = new TabPage();
            confirmCertificateDescriptionTabPage.Controls.Add(confirmCertificateDescriptionControl);
            tabPageList.Insert(4, confirmCertificateDescriptionTabPage);


            // +--------+
            // | 証明書受領書の送信確認 |
            // +--------+
            ConfirmSendReceiptControl confirmSendReceiptControl = new ConfirmSendReceiptControl();
            TabPage confirmSendReceiptTabPage = new TabPage();
            confirmSendReceiptTabPage.Controls.Add(confirmSendReceiptControl);
            // Reordering or adding pages here changes the page total in the caption and which page
            // counts as last.
            tabPageList.Insert(5, confirmSendReceiptTabPage);

            // +--------+
            // | 証明書受領書の送信完了画面 |
            // +--------+
            CompleteSendReceiptControl completeSendReceiptControl = new CompleteSendReceiptControl();
            TabPage completeSendReceiptTabPage = new TabPage();
            completeSendReceiptTabPage.Controls.Add(completeSendReceiptControl);
            // Index 6 is the last page, where IsCurrentCompletePage becomes true.
            tabPageList.Insert(6, completeSendReceiptTabPage);
        }


        /// <summary>
        /// アクティブなタブページを0番のタブページに挿入する。ウィザードを前に戻すときに使用する
        /// </summary>
        private void TransitionPreviousTabPage()
        {
            // Removing first keeps only one page in the tab control, so index 0 is always the one
            // shown.
            ObtainCertificateTabControl.TabPages.Remove(tabPageList[activeTabPageNumber]);     // 現在表示しているページをタブコントロールリストから外す
            // The index must be above zero before this; at zero the list lookup with -1 throws
            // ArgumentOutOfRangeException.
            activeTabPageNumber--;                                                       // 1つ前のタブページにする
            ObtainCertificateTabControl.TabPages.Insert(0, tabPageList[activeTabPageNumber]);  // 表示するタブページを外から見える0番のインデックスに設定する
        }

        /// <summary>
        /// 次のタブページを0番のタブページに挿入する。ウィザードを次に進めるときに使用する
        /// </summary>
        private void TransitionNextTabPage()
        {
            ObtainCertificateTabControl.TabPages.Remove(tabPageList[activeTabPageNumber]);     // 現在表示しているページをタブコントロールリストから外す
            // From index 6 this would reach 7, and the lookup below would throw
            // ArgumentOutOfRangeException.
            activeTabPageNumber++;                                                       // 次のタブページにする
            ObtainCertificateTabControl.TabPages.Insert(0, tabPageList[activeTabPageNumber]);  // 表示するタブページを外から見える0番のインデックスに設定する
        }

        /// <summary>
        /// ページ遷移の前に行う処理
        /// </summary>
        private bool PrePageTransitionProcessing()
        {
            bool processingResult = true;
            int controlTabNo = 0;         // 表示しているタブページNo

            // The shown page is always at index 0 of the tab control.
            TabPage tabPage = ObtainCertificateTabControl.TabPages[controlTabNo];

            // A page whose first control is not a CertificateManagementControl blocks the move by
            // returning false.
            if (tabPage.Controls[0] as CertificateManagementControl != null)
            {
                // controlTabNo is 0, so this casts the same control that was just tested.
                processingResult = ((CertificateManagementControl)tabPage.Controls[controlTabNo]).Perform();
            }
            else
            {
                return false;
            }

            return processingResult;
        }

        /// <summary>
        /// ページ遷移の後に行う処理
        /// </summary>
        private void PostPageTransitionProcessing()
        {
            // Runs after the index has changed, so the caption reflects the new page.
            SetWizardCaptionString();

            int controlTabNo = 0;          // 表示しているタブページNo
            TabPage tabPage = ObtainCertificateTabControl.TabPages[controlTabNo];

            // A page whose control is not a CertificateManagementControl is shown without Setup.
            if (tabPage.Controls[0] as CertificateManagementControl != null)
            {
                ((CertificateManagementControl)tabPage.Controls[controlTabNo]).Setup();
            }
        }


        /// <summary>
        /// Captionを設定する
        /// </summary>
        private void SetWizardCaptionString()
        {
            string captionBody = Properties.Resources.CaptionBodyObtainCertificate;

            // The stored index starts at 0, so one is added; on the save location page (index 1)
            // this gives "2".
            string currentPage = (activeTabPageNumber + 1).ToString();
            // The resource string supplies the layout; the current page is format argument 0 and
            // the page total, 7, is argument 1.
            string captionSuffix = string.Format(Properties.Resources.StringFormatCaptionSuffix, currentPage, tabPageList.Count.ToString());
            // The body and suffix are joined by a single space.
            string caption = string.Format("{0} {1}", captionBody, captionSuffix);

            this.Text = caption;
        }

        #endregion
    }
}
