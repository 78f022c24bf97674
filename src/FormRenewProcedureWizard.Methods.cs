using System;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
	public partial class FormRenewProcedureWizard : CertificateManagementFormBase
	{
		/// <summary>
		/// ホストコンピュータの証明書の詳細プロパティを取得・設定する。
		/// </summary>
		public CertificateDescription CertificateDescription { get; set; }
		/// <summary>
		/// ホストコンピュータの新しい証明書の詳細プロパティを取得・設定する。
		/// </summary>
		public CertificateDescription NewCertificateDescription { get; set; }

		/// <summary>
		/// 代表使用者の申請者情報を取得・設定する。
		/// </summary>
		public ApplicantInformation ApplicantInformation { get; set; }

		/// <summary>
		/// 認証コードを取得・設定する。
		/// </summary>
		public AuthenticationCode AuthenticationCode { get; set; }

		/// <summary>
		/// 継続利用申込サービスを取得・設定する。
		/// </summary>
		public RenewProvisionalApplyService RenewProvisionalApplyService { get; set; }
		/// <summary>
		/// 申請認証サービスを取得・設定する。
		/// </summary>
		public RenewAuthenticationService RenewAuthenticationService { get; set; }
		/// <summary>
		/// 継続利用確定サービスを取得・設定する。
		/// </summary>
		public RenewFormalApplyService RenewFormalApplyService { get; set; }

		/// <summary>
		/// 司法書士の詳細情報を取得・設定する。
		/// </summary>
		public JudicialScrivenerDescription JudicialScrivenerDescription { get; set; }

		/// <summary>
		/// 継続利用手続きに必要な情報を取得・設定する。
		/// </summary>
		public RenewRequiredInfo RenewRequiredInfo{ get; set; }

		/// <summary>
		/// 継続利用申込案内表示用ＷＥＢブラウザを取得・設定する。
		/// </summary>
		public WebBrowser RenewApplyDescriptionWebBrowser{ get; set; }

		/// <summary>
		/// 司法書士情報の表示日時を取得・設定する。
		/// </summary>
		public DateTime JudicialScrivenerViewTime { get; set; }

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
			// the wizard's own buttons as the way to close the form.
			this.ControlBox = controlBoxVisible;
		}

		/// <summary>
		/// 現在表示中のタブページが完了ページ名を判定する。
		/// </summary>
		/// <returns>True：完了ページ</returns>
		public bool IsCurrentCompletePage()
		{
			// Pages are indexed from 0, so with 11 pages the last index is 10. The >= also treats
			// an empty list (last index -1) as being on the complete page.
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
		/// 「次へ」ボタンのテキストを「継続利用申込」に変更する。
		/// </summary>
		/// <remarks>
		/// 継続利用申込内容を確認するするページで使用する。
		/// </remarks>
		public void SetNextButtonAsRenewApply()
		{
			// Only the label changes; the click still runs the handler currently attached to
			// btnNext, so the page's Perform() still runs before moving on.
			btnNext.Text = Resources.ButtonNameRenewApply;
		}

		/// <summary>
		/// 「次へ」ボタンのテキストを「次へ」に変更する。
		/// </summary>
		/// <remarks>
		/// 完了画面で使用する。
		/// </remarks>
		public void SetNextButtonAsNext()
		{
			// The suffix gives the label the same form as the designer text; the & makes N the
			// access key, so Alt+N presses the button.
			btnNext.Text = Resources.ButtonNameNext + "(&N) >";
		}

	}
}
