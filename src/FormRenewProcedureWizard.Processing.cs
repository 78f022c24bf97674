/*
 * Builds the renewal wizard's pages and moves between them. GenerateTabPages creates every page
 * once, in order, into tabPageList, and activeTabPageNumber indexes that list. The tab control
 * holds only one page at a time: each move removes the shown page and inserts the target at index
 * 0, so the pre-move and post-move steps always read TabPages[0]. A forward move happens only when
 * the shown page's Perform returns true. After any move the caption is rebuilt and the new page's
 * Setup runs. Neither transition checks bounds, so moving back from index 0 or forward from the
 * last index throws from the list indexer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
	public partial class FormRenewProcedureWizard : CertificateManagementFormBase
	{
		#region 変数

		//! 現在アクティブなタブページ番号。
		int activeTabPageNumber;

		//! 継続利用申込ページのリスト。
		private List<TabPage> tabPageList = new List<TabPage>();

		#endregion

		#region 処理メソッド

		/// <summary>
		/// ウィザードタブページを生成する。
		/// </summary>
		/// <remarks>
		/// ウィザードウィンドウが起動した時に、
		/// タブページを順番に生成して保持しておく。
		/// </remarks>
		void GenerateTabPages()
		{
			// 概要説明ページ
			StartRenewProcedureControl startRenewProcedureControl = new StartRenewProcedureControl();
			// Each page is a fresh TabPage holding exactly one control. Pre- and
			// PostPageTransitionProcessing later read that control as Controls[0].
			TabPage startRenewProcedureTabPage = new TabPage();
			startRenewProcedureTabPage.Controls.Add(startRenewProcedureControl);
			// Each Insert uses the list's current count as its index, so it appends. The indexes
			// must stay consecutive, because List.Insert throws for an index past the count.
			tabPageList.Insert(0, startRenewProcedureTabPage);

			// 証明書情報取得ページ
			RenewCertificateFilePathSelectionControl selectionCertificateFileControl = new RenewCertificateFilePathSelectionControl();
			TabPage selectionCertificateFileTabPage = new TabPage();
			selectionCertificateFileTabPage.Controls.Add(selectionCertificateFileControl);
			// Index 1. These numbers set the order the Next button walks, and the caption shows
			// each index plus one.
			tabPageList.Insert(1, selectionCertificateFileTabPage);

			// 契約約款確認ページ
			RenewConfirmContractAgreementControl renewConfirmContractAgreementControl = new RenewConfirmContractAgreementControl();
			TabPage confirmContractAgreementTabPage = new TabPage();
			confirmContractAgreementTabPage.Controls.Add(renewConfirmContractAgreementControl);
			tabPageList.Insert(2, confirmContractAgreementTabPage);

			// メールアドレス入力ページ
			RenewEnterMailAddressControl renewEnterMailAddressControl = new RenewEnterMailAddressControl();
			TabPage enterMailAddressTabPage = new TabPage();
			enterMailAddressTabPage.Controls.Add(renewEnterMailAddressControl);
			tabPageList.Insert(3, enterMailAddressTabPage);

			// メールアドレス確認ページ
			RenewConfirmMailAddressControl renewConfirmMailAddressControl = new RenewConfirmMailAddressControl();
			TabPage confirmMailAddressTabPage = new TabPage();
			confirmMailAddressTabPage.Controls.Add(renewConfirmMailAddressControl);
			tabPageList.Insert(4, confirmMailAddressTabPage);

			// 認証コード入力ページ
			RenewEnterAuthenticationCodeControl renewEnterAuthenticationCodeControl = new RenewEnterAuthenticationCodeControl();
			TabPage enterAuthenticationCodeTabPage = new TabPage();
			enterAuthenticationCodeTabPage.Controls.Add(renewEnterAuthenticationCodeControl);
			tabPageList.Insert(5, enterAuthenticationCodeTabPage);

			// 司法書士控え書面確認ページ
			RenewConfirmJudicialScrivenerListCopyControl renewConfirmJudicialScrivenerListCopyControl = new RenewConfirmJudicialScrivenerListCopyControl();
			TabPage renewConfirmJudicialScrivenerListCopyTabPage = new TabPage();
			renewConfirmJudicialScrivenerListCopyTabPage.Controls.Add(renewConfirmJudicialScrivenerListCopyControl);
			tabPageList.Insert(6, renewConfirmJudicialScrivenerListCopyTabPage);

			// 証明書内容確認ページ
			RenewConfirmCertificateDescriptionControl confirmCertificateDescriptionControl = new RenewConfirmCertificateDescriptionControl();
			TabPage confirmCertificateDescriptionTabPage = new TabPage();
			confirmCertificateDescriptionTabPage.Controls.Add(confirmCertificateDescriptionControl);
			tabPageList.Insert(7, confirmCertificateDescriptionTabPage);

			// 追加の申請用情報入力・選択ページ
			RenewEnterAdditionalApplicantInformationControl renewEnterAdditionalApplicantInformationControl = new RenewEnterAdditionalApplicantInformationControl();
			TabPage renewEnterAdditionalApplicantInformationTabPage = new TabPage();
			renewEnterAdditionalApplicantInformationTabPage.Controls.Add(renewEnterAdditionalApplicantInformationControl);
			tabPageList.Insert(8, renewEnterAdditionalApplicantInformationTabPage);

			// 継続利用申込確認ページ
			RenewConfirmToApplyRenewProcedureControl renewConfirmToApplyRenewProcedureControl = new RenewConfirmToApplyRenewProcedureControl();
			TabPage confirmToApplyRenewProcedureTabPage = new TabPage();
			confirmToApplyRenewProcedureTabPage.Controls.Add(renewConfirmToApplyRenewProcedureControl);
			// Index 9 is the step just before completion, so the wizard reaches the completion
			// page only after this page's Perform returns true.
			tabPageList.Insert(9, confirmToApplyRenewProcedureTabPage);

			// 継続利用申込完了ページ
			RenewComplateProcedureControl complateRenewProcedureControl = new RenewComplateProcedureControl();
			TabPage complateRenewProcedureTabPage = new TabPage();
			complateRenewProcedureTabPage.Controls.Add(complateRenewProcedureControl);
			// This page is inserted last, at index 10. With 11 pages, IsCurrentCompletePage is
			// true here because 10 >= 11 - 1.
			tabPageList.Insert(10, complateRenewProcedureTabPage);
		}

		/// <summary>
		/// Wizardに設定されているタブページを前に遷移させる。
		/// </summary>
		/// <remarks>
		/// 本メソッド内でWizard画面のタブページを前に遷移させる。
		/// </remarks>
		void TransitionPreviousTabPage()
		{
			// 現在のタブページを削除する。
			RenewProcedureTabControl.TabPages.Remove(tabPageList[activeTabPageNumber]);
			// タブページ番号を前に移行する。
			activeTabPageNumber -= 1;
			// 遷移先のタブページを表示する。
			RenewProcedureTabControl.TabPages.Insert(0, tabPageList[activeTabPageNumber]);
		}

		/// <summary>
		/// Wizardに設定されているタブページを次に遷移させる。
		/// </summary>
		/// <remarks>
		/// 本メソッド内でWizard画面のタブページを次に遷移させる。
		/// </remarks>
		void TransitionNextTabPage()
		{
			// 現在のタブページを削除する。
			RenewProcedureTabControl.TabPages.Remove(tabPageList[activeTabPageNumber]);
			// 次のタブページ番号にする。
			activeTabPageNumber += 1;
			// 遷移先のタブページを表示する。
			RenewProcedureTabControl.TabPages.Insert(0, tabPageList[activeTabPageNumber]);
		}

		/// <summary>
		/// ウィザードの終了確認を行う。
		/// </summary>
		/// <returns>True：ＯＫ、False：Cancel</returns>
		bool ConfirmForEnd()
		{

			// ウィザードの終了メッセージ確認のメッセージボックスのキャプションを取得する。
			string caption = Resources.CaptionRenewProcedureCancelMessegeBox;
			// ウィザードの終了メッセージ確認のメッセージボックスのテキストを取得する。
			string message = Resources.MessageAskRenewProcedureCancelMessageBox;
			// ウィザードの終了メッセージ確認のメッセージボックスを表示する。
			DialogResult result = MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// Yesボタン押下の場合は「OK」と判定する。
			return (result == DialogResult.Yes);
		}

		/// <summary>
		/// 現在表示中のウィザードページ遷移前の処理を行う。
		/// </summary>
		/// <returns>True：遷移可能、False：遷移不可能</returns>
		/// <remarks>
		/// 次ページに遷移する前に現在表示中のページの情報を取得する。
		/// 情報取得を行うことができない場合は遷移しない。
		/// </remarks>
		bool PrePageTransitionProcessing()
		{
			// 現在表示しているタブページの情報取得を行う。
			int currentPageNumber = 0;
			// Index 0 is always the shown page, since the tab control never holds more than one,
			// so activeTabPageNumber is not needed to find it.
			var currentTabPage = RenewProcedureTabControl.TabPages[currentPageNumber];
			// アクティブなページのControlがCertificateManagementControlのインスタンスの場合はPerform()を実行する。
			if (currentTabPage.Controls[0] is CertificateManagementControl)
			{
				// currentPageNumber is 0, so this casts the same child the type check just tested.
				// A false result leaves activeTabPageNumber and the shown page unchanged, keeping
				// the user on this page.
				if (((CertificateManagementControl)currentTabPage.Controls[currentPageNumber]).Perform() == false)
				{
					// false：Performの処理に失敗したので、遷移しない。
					return false;
				}
			}
			else
			{
				// Control型が次ページ遷移前の処理を行うために変換できなかったので、遷移しない。
				return false;
			}

			// true：遷移可能
			return true;
		}

		/// <summary>
		/// ページ遷移後の処理を行う。
		/// </summary>
		/// <remarks>
		/// 遷移後のページに初期表示項目が存在する場合は初期表示を行う。
		/// </remarks>
		void PostPageTransitionProcessing()
		{
			// Wizardのタイトルを変更する。
			SetWizardCaptionString();

			// 遷移後のページの情報を取得する。
			int currentPageNumber = 0;
			// This runs after the move, so TabPages[0] is already the target page. If the page's
			// first child is not a CertificateManagementControl, it gets no Setup call.
			var currentTabPage = RenewProcedureTabControl.TabPages[currentPageNumber];
			// アクティブなページのControlがCertificateManagementControlのインスタンスの場合はSetup()を実行する。
			if (currentTabPage.Controls[0] is CertificateManagementControl)
			{
				((CertificateManagementControl)currentTabPage.Controls[currentPageNumber]).Setup();
			}
		}

		/// <summary>
		/// ウィザードのタイトル部分の文字列を設定する。
		/// </summary>
		void SetWizardCaptionString()
		{
			// The caption is this title followed by a suffix built from the 1-based page number
			// and the page count.
			string title = Resources.CaptionBodyRenewProcedure;
			// The zero-based index plus one: the first page (index 0) gives 1, and the
			// confirmation page at index 9 gives 10.
			int activePage = activeTabPageNumber + 1;
			// Both numbers are passed as strings; with 11 pages, the confirmation page passes "10"
			// and "11". The text around them comes from the resource format string.
			string wizardCaption = String.Format(Resources.StringFormatCaptionSuffix, activePage.ToString(), this.tabPageList.Count.ToString());
			string fullCaption = String.Format("{0} {1}", title, wizardCaption);

			// Replaces the designer's fixed title, so the step count stays current after every
			// move.
			this.Text = fullCaption;
		}

		#endregion

	}
}
