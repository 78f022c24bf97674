/*
 * Displays the final page of the PIN change wizard, which says the PIN has been changed; the page
 * does no work of its own. As on the input page, Load captures the parent form as the wizard and
 * Setup relies on it, so Setup must follow Load.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 「PINコードの変更完了」ページのユーザーコントロールクラス
    /// </summary>
    public partial class CompleteChangePinCodeControl : CertificateManagementControl
    {
        /// <summary>
        /// 「PINコードの変更」ウィザードのフォーム
        /// </summary>
        private FormChangePinCodeWizard wizard;

        #region イベントハンドラ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompleteChangePinCodeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void CompleteChangePinCodeControl_Load( object sender, EventArgs e )
        {
            wizard = (FormChangePinCodeWizard)ParentForm;
        }

        #endregion

        #region メンバ

        /// <summary>
        /// 前後ページへ移動する時の処理を行います
        /// </summary>
        public override void Setup()
        {
            // Sets this page's flags, then switches the wizard to its completion button only when
            // the wizard reports this page as the current complete page.
            wizard.SetWizardButtonVisibility( true, false, true, true, true, false, false );

            if( wizard.IsCurrentCompletePage() )
            {
                wizard.SetCompleteButton();
            }
        }

        /// <summary>
        /// 完了ボタンを押下した時の処理を行います
        /// </summary>
        /// <returns>「完了」処理が正常に終了したかどうか</returns>
        public override bool Perform()
        {
            // Nothing remains to do at this point, so finishing always succeeds.
            return true;
        }

        #endregion
    }
}
