/*
 * Builds the revocation wizard's seven pages and moves between them. Each page is kept once in
 * tabPageList and indexed by activeTabPageNumber. Only one page sits in the tab control at a time,
 * so a move removes the shown page, updates the index and inserts the target at position 0. A
 * forward move happens only when the shown page's Perform returns true. After a move the caption
 * is rebuilt and the new page's Setup runs. Neither transition checks bounds, so a move past
 * either end throws from the list indexer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
	public partial class FormRevocationProcedureWizard : CertificateManagementFormBase
	{
		//! 現在アクティブなタブページ番号。
		int activeTabPageNumber;

		//! 失効申請ページのリスト。
		private List<TabPage> tabPageList = new List<TabPage>();

		/// <summary>
		/// ウィザードタブページを生成する。
		/// </summary>
		/// <remarks>
		/// ウィザードウィンドウが起動した時に、
		/// タブページを順番に生成して保持しておく。
		/// </remarks>
		void GenerateTabPages()
		{
			// 失効申請開始ページ
			RevocationStartRevocationProcedureControl revocationStartRevocationProcedureControl = new RevocationStartRevocationProcedureControl();
			// One TabPage per page control. The control must be the page's first child, because
			// the pre-move and post-move steps look only at Controls[0].
			TabPage revocationStartRevocationProcedureTabPage = new TabPage();
			revocationStartRevocationProcedureTabPage.Controls.Add(revocationStartRevocationProcedureControl);
			// Inserting at the current count appends. The indexes must stay consecutive, or
			// List.Insert throws for an index beyond the count.
			tabPageList.Insert(0, revocationStartRevocationProcedureTabPage);

			// 失効届書同意ページ
			RevocationPrivacyPolicyControl revocationPrivacyPolicyControl = new RevocationPrivacyPolicyControl();
			TabPage revocationPrivacyPolicyTabPage = new TabPage();
			revocationPrivacyPolicyTabPage.Controls.Add(revocationPrivacyPolicyControl);
			tabPageList.Insert(1, revocationPrivacyPolicyTabPage);


			// 証明書情報の取込みページ
			RevocationCertificateFilePathSelectionControl revocationCertificateFilePathSelectionControl = new RevocationCertificateFilePathSelectionControl();
			TabPage revocationCertificateFilePathSelectionTabPage = new TabPage();
			revocationCertificateFilePathSelectionTabPage.Controls.Add(revocationCertificateFilePathSelectionControl);
			tabPageList.Insert(2, revocationCertificateFilePathSelectionTabPage);

			// 証明書内容確認ページ
			RevocationConfirmCertificateDescriptionControl revocationConfirmCertificateDescriptionControl = new RevocationConfirmCertificateDescriptionControl();
			TabPage revocationConfirmCertificateDescriptionTabPage = new TabPage();
			revocationConfirmCertificateDescriptionTabPage.Controls.Add(revocationConfirmCertificateDescriptionControl);
			// Index 3. The number in each Insert is the step order the Next button follows.
			tabPageList.Insert(3, revocationConfirmCertificateDescriptionTabPage);


			// 失効申請理由入力ページ
			RevocationEnterReasonControl revocationEnterReasonControl = new RevocationEnterReasonControl();
			TabPage revocationEnterReasonTabPage = new TabPage();
			revocationEnterReasonTabPage.Controls.Add(revocationEnterReasonControl);
			tabPageList.Insert(4, revocationEnterReasonTabPage);

			// 失効申請内容の確認ページ
			RevocationConfirmApplyInfoControl revocationConfirmApplyInfoControl = new RevocationConfirmApplyInfoControl();
			TabPage revocationConfirmApplyInfoTabPage = new TabPage();
			revocationConfirmApplyInfoTabPage.Controls.Add(revocationConfirmApplyInfoControl);
			// Index 5 is the step just before completion, and Next leaves it only if its Perform
			// returns true.
			tabPageList.Insert(5, revocationConfirmApplyInfoTabPage);


			// 失効申請完了ページ
			RevocationCompleteProcedureControl revocationCompleteProcedureControl = new RevocationCompleteProcedureControl();
			TabPage revocationCompleteProcedureTabPage = new TabPage();
			revocationCompleteProcedureTabPage.Controls.Add(revocationCompleteProcedureControl);
			// This page is inserted last, at index 6, so IsCurrentCompletePage is true here
			// because 6 >= 7 - 1.
			tabPageList.Insert(6, revocationCompleteProcedureTabPage);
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
			RevocationProcedureTabControl.TabPages.Remove(tabPageList[activeTabPageNumber]);
			// タブページ番号を前に移行する。
			activeTabPageNumber -= 1;
			// 遷移先のタブページを表示する。
			RevocationProcedureTabControl.TabPages.Insert(0, tabPageList[activeTabPageNumber]);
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
			RevocationProcedureTabControl.TabPages.Remove(tabPageList[activeTabPageNumber]);
			// 次のタブページ番号にする。
			activeTabPageNumber += 1;
			// 遷移先のタブページを表示する。
			RevocationProcedureTabControl.TabPages.Insert(0, tabPageList[activeTabPageNumber]);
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
			// The tab control holds only the shown page, so index 0 is that page whatever
			// activeTabPageNumber holds.
			var currentTabPage = RevocationProcedureTabControl.TabPages[currentPageNumber];
			// アクティブなページのControlがCertificateManagementControlのインスタンスの場合はPerform()を実行する。
			if (currentTabPage.Controls[0] is CertificateManagementControl)
			{
				// currentPageNumber is 0, so this is the same child the type check tested. A false
				// result stops the move and leaves the index unchanged.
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
			// After the move this is already the target page. If its first child is of another
			// type, it gets no Setup call.
			var currentTabPage = RevocationProcedureTabControl.TabPages[currentPageNumber];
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
			string title = Resources.CaptionBodyRevocationProcedure;
			// The 1-based page number: index 0 shows 1, and the completion page at index 6 shows
			// 7.
			int activePage = activeTabPageNumber + 1;
			// Passes the page number and the total as strings; with seven pages, the reason-entry
			// page at index 4 gives "5" and "7".
			string wizardCaption = String.Format(Resources.StringFormatCaptionSuffix, activePage.ToString(), this.tabPageList.Count.ToString());
			string fullCaption = String.Format("{0} {1}", title, wizardCaption);

			// Replaces the designer's fixed title with the title plus the step suffix.
			this.Text = fullCaption;
		}
	}
}
