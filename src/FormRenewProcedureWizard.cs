/*
 * Drives the renewal wizard's buttons and its closing. Next runs the shown page's check before
 * moving, Back moves without a check, and closing from any page except the last asks for
 * confirmation first.
 */
using System;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
	/// <summary>
	/// 継続利用申込ウィザードのフォームクラス。
	/// </summary>
	public partial class FormRenewProcedureWizard : CertificateManagementFormBase
	{
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public FormRenewProcedureWizard()
		{
			// Creates RenewProcedureTabControl and the buttons before the first page is added to
			// the control.
			InitializeComponent();
			// Fills tabPageList. activeTabPageNumber is still 0, so the page added next is the
			// start page; the Load handler later sets the caption and runs that page's Setup.
			this.GenerateTabPages();

			// 最初のページをセット
			RenewProcedureTabControl.TabPages.Add(tabPageList[activeTabPageNumber]);
		}

		#region イベントハンドラ

		//! フォーム初期表示時の処理
		private void FormRenewProcedureWizard_Load(object sender, EventArgs e)
		{
			// ページ移動時の処理を行う。
			this.PostPageTransitionProcessing();
		}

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
			// 終了確認を行い、フォームを閉じる。
			if(ConfirmForEnd() == false)
			{
				// Answering No keeps the form open on the same page.
				return;
			}

			// Raises FormClosing, which returns at once on the last page, so the question is not
			// asked twice there.
			this.Close();
		}

		//! ウィザード終了時の処理
		private void FormRenewProcedureWizard_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 終了画面の場合は処理を行わない。
			if (this.IsCurrentCompletePage())
			{
				// On the last page, any close, including Cancel or the title-bar button, goes
				// ahead without a prompt.
				return;
			}

			// 終了が確認された場合はそのまま終了する。
			if (this.ConfirmForEnd() == true)
			{
				// Yes lets the close proceed; No falls through to cancel it.
				return;
			}

			// フォームの終了をキャンセルする。
			e.Cancel = true;
		}

		#endregion

	}
}
