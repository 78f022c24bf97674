using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
	public partial class FormRevocationProcedureWizard : CertificateManagementFormBase
	{
		/// <summary>
		/// 失効申請済み確認サービス。
		/// </summary>
		public RevocationCheckAppliedService RevocationCheckAppliedService { get; set; }
		/// <summary>
		/// 失効申請サービス。
		/// </summary>
		public RevocationApplyService RevocationApplyService { get; set; }
		/// <summary>
		/// 証明書の詳細プロパティ。
		/// </summary>
		public CertificateDescription CertificateDescription { get; set; }

		/// <summary>
		/// 失効申請手続きに必要な情報を取得・設定する。
		/// </summary>
		public RevocationRequiredInfo RevocationRequiredInfo { get; set; }

		/// <summary>
		/// 司法書士の詳細情報を取得・設定する。
		/// </summary>
		public JudicialScrivenerDescription JudicialScrivenerDescription { get; set; }

		/// <summary>
		/// WEBブラウザを取得・設定する。（失効者ポップアップ）
		/// </summary>
		public WebBrowser RevocationApplyDescriptionWebBrowser { get; set; }

		/// <summary>
		/// ウィザードボタンを設定する。
		/// </summary>
		/// <param name="backVisible">戻りるボタン可視フラグ（true = 可視、false = 不可視）</param>
		/// <param name="backEnabled">戻りるボタン可用フラグ（true = 可用、false = 不可用）</param>
		/// <param name="nextVisible">次へボタン可視フラグ（true = 可視、false = 不可視）</param>
		/// <param name="nextEnabled">次へボタン可用フラグ（true = 可用、false = 不可用）</param>
		/// <param name="cancelVisible">キャンセルボタン可視フラグ（true = 可視、false = 不可視）</param>
		/// <param name="cancelEnabled">キャンセルボタン可用フラグ（true = 可用、false = 不可用）</param>
		/// <param name="controlBoxVisible">フォームコントロールボックス可視フラグ（true = 可視、false = 不可視）</param>
		public void SetWizardButtonVisibility(bool backVisible, bool backEnabled, bool nextVisible, bool nextEnabled, bool cancelVisible, bool cancelEnabled, bool controlBoxVisible)
		{
			// Visibility and enabled state are set separately, so a button can stay shown but
			// greyed out.
			btnBack.Visible = backVisible;
			btnBack.Enabled = backEnabled;

			btnNext.Visible = nextVisible;
			btnNext.Enabled = nextEnabled;

			btnCancel.Visible = cancelVisible;
			btnCancel.Enabled = cancelEnabled;

			// With ControlBox false the caption bar loses its close box and system menu, leaving
			// the wizard buttons as the way to close the form.
			this.ControlBox = controlBoxVisible;
		}
		/// <summary>
		/// 現在表示中のタブページが完了ページ名を判定する。
		/// </summary>
		/// <returns>True：完了ページ</returns>
		public bool IsCurrentCompletePage()
		{
			// With 7 pages the last index is 6. An empty list gives -1, which the >= also treats
			// as the complete page.
			int lastTabPageNumber = this.tabPageList.Count - 1;
			return (activeTabPageNumber >= lastTabPageNumber);
		}

		/// <summary>
		/// 「次へ」ボタンを「完了」ボタンに変更し、クリックイベントを「完了」ボタンの処理に変更する。
		/// </summary>
		public void SetNextToCompleteButton()
		{
			// テキストを「完了」に変更する。
			btnNext.Text = Resources.ButtonNameComplete;
			// ボタンクリックイベントを除去する。
			btnNext.Click -= this.btnNext_Click;
			// ボタンクリックイベント（完了処理）を設定する。
			btnNext.Click += this.btnComplete_Click;
		}

		/// <summary>
		/// 「完了」ボタンを「次へ」ボタンに変更し、クリックイベントを「次へ」ボタンの処理に変更する。
		/// </summary>
		public void SetCompleteToNextButton()
		{
			// テキストを「次へ」に変更する。
			btnNext.Text = Resources.ButtonNameNext;
			// ボタンクリックイベントを除去する。
			btnNext.Click -= this.btnComplete_Click;
			// ボタンクリックイベント（次へ処理）を設定する。
			btnNext.Click += this.btnNext_Click;
		}

		/// <summary>
		/// 「次へ」ボタンのテキストを失効申請用に変更する。
		/// </summary>
		/// <remarks>
		/// 失効申請内容を確認するページで使用する。
		/// </remarks>
		public void SetNextButtonAsRevocationApply()
		{
			// Only the label changes; the click still goes to the handler currently attached to
			// btnNext.
			btnNext.Text = Resources.ButtonNameRevocationApply;
		}

		/// <summary>
		/// 「次へ」ボタンのテキストを「次へ」に変更する。
		/// </summary>
		/// <remarks>
		/// 完了画面で使用する。
		/// </remarks>
		public void SetNextButtonAsNext()
		{
			// The & in the suffix makes N the access key, so Alt+N presses the button.
			btnNext.Text = Resources.ButtonNameNext + "(&N) >";
		}
	}
}
