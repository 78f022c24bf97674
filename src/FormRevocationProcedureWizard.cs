/*
 * Handles the revocation wizard's buttons and its closing. Next moves only after the shown page's
 * check passes, while Cancel and Complete simply close. Every close, from any page, asks for
 * confirmation and is cancelled if the user answers No.
 */
using System;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
	/// <summary>
	/// 失効申請ウィザードのフォームクラス。
	/// </summary>
	public partial class FormRevocationProcedureWizard : CertificateManagementFormBase
	{
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public FormRevocationProcedureWizard()
		{
			// Creates the tab control and the buttons that the following lines use.
			InitializeComponent();
			// Fills tabPageList. activeTabPageNumber is still 0, so the start page is the one
			// added next.
			GenerateTabPages();

			// 最初のページをセット
			RevocationProcedureTabControl.TabPages.Add(tabPageList[activeTabPageNumber]);
			// Sets only the caption. A page's Setup is reached through
			// PostPageTransitionProcessing, which runs from the Back and Next handlers.
			SetWizardCaptionString();
			// On the start page there is nothing to go back to. A Back from index 0 would index -1
			// in tabPageList and throw.
			btnBack.Visible = false;
		}

		#region イベントハンドラ

		//! 「<戻る」ボタンクリック時の処理
		private void btnBack_Click(object sender, EventArgs e)
		{
			// 現在のページが完了ページかどうかを判定する。
			if (this.IsCurrentCompletePage())
			{
				// 「完了」ボタンのテキストを「次へ」に戻す。
				btnNext.Text = Resources.ButtonNameNext;
			}

			// 前ページへの遷移処理を行う。
			this.TransitionPreviousTabPage();

			// ページ移動時の処理を行う。
			this.PostPageTransitionProcessing();
		}

		//! 「次へ」ボタンクリック時の処理
		private void btnNext_Click(object sender, EventArgs e)
		{
			// ページ移動前の処理を行う。
			if (this.PrePageTransitionProcessing() == true)
			{
				// 次ページへの遷移処理を行う。
				this.TransitionNextTabPage();

				// ページ移動時の処理を行う。
				this.PostPageTransitionProcessing();
			}
		}

		//! 「キャンセル」ボタンクリック時の処理
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// ウィザードを終了する。
			this.Close();
		}

		//! 「完了」ボタンクリック時の処理
		private void btnComplete_Click(object sender, EventArgs e)
		{
			// ウィザードを終了する。
			this.Close();
		}

		//! ウィザード終了時の処理
		void FormRevocationProcedureWizard_FormClosing(object sender, FormClosingEventArgs e)
		{
			// ウィザードの終了メッセージ確認のメッセージボックスのキャプションを取得する。
			string caption = Resources.CaptionRevocationProcedureCancelMessegeBox;
			// ウィザードの終了メッセージ確認のメッセージボックスのテキストを取得する。
			string message = Resources.MessageAskRevocationProcedureCancelMessageBox;
			// ウィザードの終了メッセージ確認のメッセージボックスを表示する。
			DialogResult result = MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// Noボタン押下かどうかを判定する。
			if (result == DialogResult.No)
			{
				// ウィザードの終了を中止する。
				e.Cancel = true;
			}
		}
		#endregion
	}
}
