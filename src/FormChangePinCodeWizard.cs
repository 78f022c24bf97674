/*
 * Runs a two-page PIN change wizard by keeping every page in tabPageList and letting the tab
 * control hold only the page being shown, always at index 0, with its tab strip sized to one pixel
 * so no tabs are seen. activeTabPageNumber is the shared state: the transition methods move it by
 * one and swap the shown page, and the caption and the last-page test read it. On Next, the shown
 * page's control runs Perform first, and the move happens only if that returns true; after that
 * move, and once at Load, the newly shown page's control runs Setup. Every close passes through a
 * Yes/No confirmation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// PINコードの変更はウィザード形式で操作を進めていく。
/// 現在表示しているページを先頭に置くことで、他のページから隠した状態でページを遷移している。
/// </summary>
namespace CertificateManagementTool
{
    /// <summary>
    /// PINコードの変更フォーム
    /// </summary>
    public partial class FormChangePinCodeWizard : CertificateManagementFormBase
    {
        /// <summary>
        /// タブページのリスト
        /// </summary>
        List<TabPage> tabPageList;

        /// <summary>
        /// アクティブタブページ番号
        /// </summary>
        int activeTabPageNumber;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormChangePinCodeWizard()
        {
            // InitializeComponent must run first because it creates the tab control used below.
            InitializeComponent();

            // The list must exist before GenerateTabPages fills it.
            tabPageList = new List<TabPage>();

            GenerateTabPages();
            // activeTabPageNumber still holds its default of 0 here, so the first page becomes the
            // only page in the tab control.
            ChangePinCodeTabControl.TabPages.Add(tabPageList[activeTabPageNumber]);
            // With index 0 and two pages the caption shows page 1 of 2 from the start; Load sets
            // it again.
            this.SetWizardCaptionString();
        }

        /// <summary>
        /// PINコードの変更フォーム Loadイベント
        /// </summary>
        private void FormChangePinCodeWizard_Load(object sender, EventArgs e)
        {
            // Setup for the first page runs when the form loads, not during construction.
            PostPageTransitionProcessing();
        }


        #region ボタン押下
        /// <summary>
        /// 戻るボタン押下
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // On the last page (index 1 of 2) the button may carry the Complete caption, so the
            // Next caption is put back before stepping back.
            if (IsCurrentCompletePage())
            {
                btnNext.Text = Properties.Resources.ButtonNameNext;
            }

            TransitionPreviousTabPage();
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
            this.Close();
        }

        /// <summary>
        /// 完了ボタン押下
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            // Goes through the same confirmation in FormClosing as Cancel.
            this.Close();
        }

        /// <summary>
        /// Formが閉じられるときのイベント処理
        /// </summary>
        private void FormChangePinCodeWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Complete and the title-bar close box all reach this question.
            DialogResult dialogResult =  MessageBox.Show(this, "PINコードの変更ウィザードを終了しますか。", "PINコード変更の終了の確認", MessageBoxButtons.YesNo);

            // ウィンドウを閉じようとしていた処理をキャンセルする
            if (dialogResult == DialogResult.No)
            {
                // Setting Cancel stops the close and leaves the wizard on its current page; Yes
                // lets it close.
                e.Cancel = true;
            }
        }
        #endregion ボタン押下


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
            this.btnBack.Visible = backVisible;
            this.btnBack.Enabled = backEnabled;

            this.btnNext.Visible = nextVisible;
            this.btnNext.Enabled = nextEnabled;

            this.btnCancel.Visible = cancelVisible;
            this.btnCancel.Enabled = cancelEnabled;

            // False removes the title-bar buttons, close box included, so the window cannot be
            // closed that way while it is off.
            this.ControlBox = controlBoxVisible;
        }


        /// <summary>
        /// 現在表示しているページが、PINコードの変更処理の最後かを判定する
        /// </summary>
        /// <returns>最後のページのときはtrueを返す</returns>
        public bool IsCurrentCompletePage()
        {
            // With the two pages built here lastNum is 1, so the test is true only on the
            // completion page.
            int lastNum = tabPageList.Count - 1;

            // Because the test uses >=, an index past the end also counts as the last page.
            return (activeTabPageNumber >= lastNum );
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


        /// <summary>
        /// 各ページのタブページを生成する
        /// </summary>
        private void GenerateTabPages()
        {
            // +--------+
            // | PINコードの変更 |
            // +--------+
            ChangePinCodeControl changePinCodeControl = new ChangePinCodeControl();
            // Each page control sits alone in its own TabPage, so it is Controls[0] there, which
            // the pre- and post-transition steps rely on.
            TabPage changePinCodeTabPage = new TabPage();
            changePinCodeTabPage.Controls.Add(changePinCodeControl);
            // The insert position fixes the page order; index 0 is the first page shown.
            tabPageList.Insert(0, changePinCodeTabPage);
            
            // +--------+
            // | PINコードの変更(完了) |
            // +--------+
            CompleteChangePinCodeControl completeChangePinCodeControl = new CompleteChangePinCodeControl();
            TabPage completeChangePinCodeTabPage = new TabPage();
            completeChangePinCodeTabPage.Controls.Add(completeChangePinCodeControl);
            // The list order and count drive the caption's page total and the last-page test.
            tabPageList.Insert(1, completeChangePinCodeTabPage);
        }


        /// <summary>
        /// アクティブなタブページを0番のタブページに挿入する。ウィザードを前に戻すときに使用する
        /// </summary>
        private void TransitionPreviousTabPage()
        {
            // Removing first keeps only one page in the tab control, so index 0 is always the one
            // shown.
            ChangePinCodeTabControl.TabPages.Remove(tabPageList[activeTabPageNumber]);           // 現在表示しているページをタブコントロールリストから外す
            // The index must be above zero before this; at zero the list lookup with -1 throws
            // ArgumentOutOfRangeException.
            activeTabPageNumber--;                                                               // 1つ前のタブページにする
            ChangePinCodeTabControl.TabPages.Insert(0, tabPageList[activeTabPageNumber]);    // 表示するタブページを外から見える0番のインデックスに設定する
        }

        /// <summary>
        /// 次のタブページを0番のタブページに挿入する。ウィザードを次に進めるときに使用する
        /// </summary>
        private void TransitionNextTabPage()
        {
            ChangePinCodeTabControl.TabPages.Remove(tabPageList[activeTabPageNumber]);           // 現在表示しているページをタブコントロールリストから外す
            // From the last page this index would reach Count and the lookup below would throw
            // ArgumentOutOfRangeException.
            activeTabPageNumber++;                                                               // 次のタブページにする
            ChangePinCodeTabControl.TabPages.Insert(0, tabPageList[activeTabPageNumber]);    // 表示するタブページを外から見える0番のインデックスに設定する
        }


        /// <summary>
        /// ページ遷移の前に行う処理
        /// </summary>
        private bool PrePageTransitionProcessing()
        {
            bool processingResult = true;
            int controlTabNo = 0;               // 表示しているタブページNo

            // The shown page is always at index 0 of the tab control.
            TabPage tabPage = ChangePinCodeTabControl.TabPages[controlTabNo];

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
            int controlTabNo = 0;               // 表示しているタブページNo
            TabPage tabPage = ChangePinCodeTabControl.TabPages[controlTabNo];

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
            string captionBody = Properties.Resources.CaptionBodyChangePinCode;

            // On the completion page activeTabPageNumber is 1, giving "2" here; with Count also
            // "2" the suffix is built from page 2 of 2.
            string currentPageNumber = (activeTabPageNumber + 1).ToString();                                // activeTabPageNumberの初期値は0なので1を足して1スタートにしている
            // The resource string supplies the layout; the current page is format argument 0 and
            // the page total is argument 1.
            string captionSuffix = string.Format(Properties.Resources.StringFormatCaptionSuffix, currentPageNumber, tabPageList.Count.ToString());
            // The body and suffix are joined by a single space.
            string caption = string.Format("{0} {1}", captionBody, captionSuffix);

            this.Text = caption;
        }

    }
}
