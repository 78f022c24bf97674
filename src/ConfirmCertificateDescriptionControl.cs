/*
 * Shows a certificate description as a wizard page of three read-only grids, basic info, extension
 * info and validity, and turns one wizard button flag on only once the user has ticked the
 * required rows. Load caches the parent wizard; Setup, which must run after Load, then fills the
 * grids from the wizard's CertificateDescription. Rows that need no tick get a "-" text cell in
 * place of the checkbox. Each checkbox click is committed at once so CellValueChanged fires, and
 * that handler recomputes the flag from IsAllCheckBoxChecked.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    ///     電子証明書記載事項確認画面。
    /// </summary>
    /// <see cref="CertificateManagementTool.CertificateManagementControl" />
    public partial class ConfirmCertificateDescriptionControl : CertificateManagementControl
    {
        #region コンストラクタ

        /// <summary>
        ///     インスタンスを初期化します。
        /// </summary>
        public ConfirmCertificateDescriptionControl()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        ///     CertificateManagementToolウィンドウ。
        /// </summary>
        private FormObtainCertificateWizard wizard;

        #region イベントハンドラ [Load]

        /// <summary>
        /// 電子証明書記載事項確認画面の読み込み時処理。
        /// </summary>
        /// <param name="sender">読み込みをした画面。</param>
        /// <param name="e">イベント パラメーター。</param>
        private void ConfirmCertificateDescriptionControl_Load(object sender, EventArgs e)
        {
            // This is a direct cast, so hosting the control in any other form type throws
            // InvalidCastException. A null ParentForm leaves wizard null: the grid handlers return
            // early on that, but Setup dereferences wizard.
            wizard = (FormObtainCertificateWizard)ParentForm;
        }
        #endregion

        #region イベントハンドラ [Grid]

        /// <summary>
        /// 基本情報チェックボックスのチェック状態変更時処理。
        /// </summary>
        /// <param name="sender">チェック状態が変更された項目。</param>
        /// <param name="e">イベント パラメーター。</param>
        private void BasicCerificateInfoGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // チェックが付いたら直ぐにイベントハンドラを呼ぶ
            if (BasicCerificateInfoGridView.CurrentCellAddress.X == 0)
            {
                // A checkbox click only marks the cell dirty, and CellValueChanged would otherwise
                // wait until the cell loses focus. Committing here makes the wizard button update
                // on every click. X == 0 is the check column.
                if (BasicCerificateInfoGridView.IsCurrentCellDirty) // チェック状態が更新済みであれば以下を実施
                {
                    BasicCerificateInfoGridView.CommitEdit(DataGridViewDataErrorContexts.Commit); // 変更内容をコミットする
                }
            }
            // その他の列の場合は何もしない
        }

        /// <summary>
        /// 基本情報チェックボックスのチェック状態変更時処理。
        /// </summary>
        /// <param name="sender">チェック状態が変更された項目。</param>
        /// <param name="e">イベント パラメーター。</param>
        private void BasicCerificateInfoGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the check column; clicks in the name or value columns are ignored.
            var checkIndex = 0;
            // The handler also runs while Setup fills the grid, because assigning "-" to a
            // column-0 cell raises CellValueChanged.
            if (wizard == null) { return; }
            if (e.ColumnIndex != checkIndex) { return; }

            // Only the fourth of the seven flags depends on the ticks; the other six are the same
            // in both calls.
            if (IsAllCheckBoxChecked())
            {
                wizard.SetWizardButtonVisibility(true, false, true, true, true, true, true);
            }
            else
            {
                wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
            }
        }

        /// <summary>
        /// 拡張情報チェックボックスのチェック状態変更時処理。
        /// </summary>
        /// <param name="sender">チェック状態が変更された項目。</param>
        /// <param name="e">イベント パラメーター。</param>
        private void ExtensionCertificateInfoGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // チェックが付いたら直ぐにイベントハンドラを呼ぶ
            if (ExtensionCertificateInfoGridView.CurrentCellAddress.X == 0)
            {
                if (ExtensionCertificateInfoGridView.IsCurrentCellDirty) // チェック状態が更新済みであれば以下を実施
                {
                    ExtensionCertificateInfoGridView.CommitEdit(DataGridViewDataErrorContexts.Commit); // 変更内容をコミットする
                }
            }
            // その他の列の場合は何もしない
        }

        /// <summary>
        /// 拡張情報チェックボックスのチェック状態変更時処理。
        /// </summary>
        /// <param name="sender">チェック状態が変更された項目。</param>
        /// <param name="e">イベント パラメーター。</param>
        private void ExtensionCertificateInfoGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var checkIndex = 0;
            if (wizard == null) { return; }
            if (e.ColumnIndex != checkIndex) { return; }

            // The same rule as the basic grid: the fourth flag is on only when all three required
            // boxes across both grids are ticked.
            if (IsAllCheckBoxChecked())
            {
                wizard.SetWizardButtonVisibility(true, false, true, true, true, true, true);
            }
            else
            {
                wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
            }
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        ///     電子証明書記載事項確認画面で使用するウィジェットをセットアップします。
        /// </summary>
        public override void Setup()
        {
            // Every checkbox starts unticked, so the fourth flag starts off before the rows are
            // added. The grids are not cleared first, so a second call appends a further set of
            // rows.
            wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
            ShowCertificateDescription(wizard.CertificateDescription);
        }

        /// <summary>
        ///     電子証明書記載事項確認画面で実施した情報をクラスの内容に反映する。
        /// </summary>
        /// <returns>結果</returns>
        public override bool Perform()
        {
            // The page only gates the wizard buttons and writes nothing back, so it always reports
            // success.
            return true;
        }
        #endregion

        #region メソッド

        /// <summary>
        ///     電子証明書記載内容を画面表示します。
        /// </summary>
        /// <param name="certDesc">電子証明書記載内容。</param>
        /// <remarks>
        ///     基本情報欄にユーザID・氏名(半角)、法人名（英語）を表示。
        ///     拡張情報欄に漢字氏名・証明書番号・法人名（日本語）・国名を表示。
        ///     有効期間欄に開始日付・満了日付を表示。
        /// </remarks>
        private void ShowCertificateDescription(CertificateDescription certDesc)
        {
            // With no description the grids stay empty, and the fourth flag stays off from Setup.
            if (certDesc == null)
            {
                return;
            }

            // New checkbox cells start with this bool false value; rows that keep a checkbox
            // therefore begin unticked.
            var unChecked = false;
            string checkRequiredMark = "-";
            // A null or empty certification number is shown as the resource mark instead of a
            // blank value.
            var certificationNumber = string.IsNullOrEmpty(certDesc.ExtensionInfoCertificationNumber) ? Properties.Resources.DataGridViewNoCertificationNumberMark : certDesc.ExtensionInfoCertificationNumber;

            // Rows.Add returns the new row's index. Replacing the column-0 cell with a text cell
            // removes the checkbox from this row and shows "-" instead.
            int basicRowUserIdIndex = BasicCerificateInfoGridView.Rows.Add(unChecked, Properties.Resources.CertificateBasicInfoUserIdName, certDesc.BasicInfoUserId);
            BasicCerificateInfoGridView["colBasicCheck", basicRowUserIdIndex] = new DataGridViewTextBoxCell();
            BasicCerificateInfoGridView["colBasicCheck", basicRowUserIdIndex].Value = checkRequiredMark;

            // This row keeps its checkbox and must stay at index 1, because IsAllCheckBoxChecked
            // reads that fixed index.
            BasicCerificateInfoGridView.Rows.Add(unChecked, Properties.Resources.CertificateBasicInfoNameRomajiName, certDesc.BasicInfoNameRomaji);

            int basicRowOrgEnIndex = BasicCerificateInfoGridView.Rows.Add(unChecked, Properties.Resources.CertificateBasicInfoOrganizationEnName, certDesc.BasicInfoOrganizationEn);
            BasicCerificateInfoGridView["colBasicCheck", basicRowOrgEnIndex] = new DataGridViewTextBoxCell();
            BasicCerificateInfoGridView["colBasicCheck", basicRowOrgEnIndex].Value = checkRequiredMark;

            // Clears the current cell so the grid does not start with a cell selected.
            BasicCerificateInfoGridView.CurrentCell = null;

            //セルは全て編集禁止
            BasicCerificateInfoGridView.Columns["colBasicName"].ReadOnly = true;
            // The check column stays editable so the boxes can be ticked. "colBasicValue" is the
            // Name the designer gives the ColBasicValue column.
            BasicCerificateInfoGridView.Columns["colBasicValue"].ReadOnly = true;

            // 拡張情報
            ExtensionCertificateInfoGridView.Rows.Add(unChecked, Properties.Resources.CertificateExtensionInfoNameKanjiName, certDesc.ExtensionInfoNameKanji);
            // Rows 0 and 1 of this grid keep their checkboxes and are read at those fixed indices
            // by IsAllCheckBoxChecked.
            ExtensionCertificateInfoGridView.Rows.Add(unChecked, Properties.Resources.CertificateExtensionInfoCertificationNumberName, certificationNumber);

            int extRowOrgJaIndex = ExtensionCertificateInfoGridView.Rows.Add(unChecked, Properties.Resources.CertificateExtensionInfoOrganizationJaName, certDesc.ExtensionInfoOrganizationJa);
            ExtensionCertificateInfoGridView["colExtensionCheck", extRowOrgJaIndex] = new DataGridViewTextBoxCell();
            ExtensionCertificateInfoGridView["colExtensionCheck", extRowOrgJaIndex].Value = checkRequiredMark;

            int extRowCountryIndex = ExtensionCertificateInfoGridView.Rows.Add(unChecked, Properties.Resources.CertificateExtensionInfoCountryName, certDesc.ExtensionInfoCountry);
            ExtensionCertificateInfoGridView["colExtensionCheck", extRowCountryIndex] = new DataGridViewTextBoxCell();
            ExtensionCertificateInfoGridView["colExtensionCheck", extRowCountryIndex].Value = checkRequiredMark;

            ExtensionCertificateInfoGridView.CurrentCell = null;

            //セルは全て編集禁止
            ExtensionCertificateInfoGridView.Columns["colExtensionName"].ReadOnly = true;
            // The lookup uses the designer Name "colExtensionValue", not the field name
            // colExtensionvalue.
            ExtensionCertificateInfoGridView.Columns["colExtensionValue"].ReadOnly = true;

            // 有効期限
            int validityStartDateIndex = ValidityGridView.Rows.Add(unChecked, Properties.Resources.CertificateValidityInfoStartDateName, certDesc.ValidityInfoStartDate);
            ValidityGridView["colValidityCheck", validityStartDateIndex] = new DataGridViewTextBoxCell();
            ValidityGridView["colValidityCheck", validityStartDateIndex].Value = checkRequiredMark;

            int validityEndDateIndex = ValidityGridView.Rows.Add(unChecked, Properties.Resources.CertificateValidityInfoEndDateName, certDesc.ValidityInfoEndDate);
            ValidityGridView["colValidityCheck", validityEndDateIndex] = new DataGridViewTextBoxCell();
            ValidityGridView["colValidityCheck", validityEndDateIndex].Value = checkRequiredMark;

            //セルは全て編集禁止
            ValidityGridView.Columns["colValidityName"].ReadOnly = true;
            ValidityGridView.Columns["colValidityValue"].ReadOnly = true;
        }

        /// <summary>
        /// 必須項目のチェックボックス状態
        /// </summary>
        /// <returns>必須項目のチェックボックス状態</returns>
        private bool IsAllCheckBoxChecked()
        {
            // Grids stay empty when the description was null, and under Mono this also runs while
            // rows are being added. Returning false keeps the fourth flag off until row 1 exists.
            if (BasicCerificateInfoGridView.RowCount < 2) { return false; }
            // During Setup's fill this guard returns false until the extension grid has its first
            // two rows.
            if(ExtensionCertificateInfoGridView.RowCount < 2) { return false; }

            // These cells are checkbox cells holding bool values, either the initial false or the
            // committed click. For example, with the romaji and kanji rows ticked but the number
            // row unticked, the method returns false and the fourth flag stays off.
            bool checkBoxStateBasicNameRomaji = (bool)BasicCerificateInfoGridView["colBasicCheck", 1].Value;
            bool checkBoxStateNameKanji = (bool)ExtensionCertificateInfoGridView["colExtensionCheck", 0].Value;
            bool checkBoxStateCertificationNumber = (bool)ExtensionCertificateInfoGridView["colExtensionCheck", 1].Value;

            return checkBoxStateBasicNameRomaji && checkBoxStateNameKanji && checkBoxStateCertificationNumber;
        }
        #endregion
    }
}
