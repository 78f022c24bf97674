/*
 * Fills three read-only two-column grids (basic info, extension info and validity period) with
 * label and value rows. The values come from the wizard's shared CertificateDescription, which the
 * selection page's Perform built and loaded. Setup is the entry point: it sets the wizard buttons,
 * shows the complete button when the wizard says this is the complete page, then fills the grids.
 * The wizard field is read from ParentForm, so Setup relies on the control already sitting on that
 * wizard form.
 */
using System;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// コントロールクラス
    /// 電子証明書情報を表示するコントロール
    /// </summary>
    public partial class ViewCertificateDescriptionControl : CertificateManagementControl
    {
        private FormViewCertificateDescriptionWizard wizard;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewCertificateDescriptionControl()
        {
            InitializeComponent();
            wizard = (FormViewCertificateDescriptionWizard)this.ParentForm;
        }

        #endregion

        private void ViewCertificateDescriptionControl_Load(object sender, EventArgs e)
        {
            // Taking the parent form at Load time gives Setup a wizard reference once the control
            // is on its form; a parent form of another type makes this cast throw
            // InvalidCastException.
            wizard = (FormViewCertificateDescriptionWizard)this.ParentForm;
        }

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // Compared with the selection page's call, the first two flags are true here and the
            // fifth and sixth are false; the meaning of each position is fixed by the wizard's
            // method.
            wizard.SetWizardButtonVisibility(true, true, true, true, false, false, true);

            //[完了]の表示
            if (wizard.IsCurrentCompletePage())
            {
                wizard.SetCompleteButton();
            }

            ShowCertificateDescription();
        }

        /// <summary>
        /// 画面遷移時の処理
        /// </summary>
        /// <returns>
        /// true : 画面遷移OK
        /// false: 画面遷移NG
        /// </returns>
        public override bool Perform()
        {
            // This page makes no checks, so leaving it is never blocked.
            return true;
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        /// 電子証明書情報を表示
        /// </summary>
        private void ShowCertificateDescription()
        {
            CertificateDescription certificateDescription = wizard.CertificateDescription;
            // Setup runs on every visit, so the rows of an earlier visit are removed first.
            BasicCerificateInfoGridView.Rows.Clear();
            ExtensionCertificateInfoGridView.Rows.Clear();
            ValidityGridView.Rows.Clear();

            // 基本情報
            BasicCerificateInfoGridView.Rows.Add(Properties.Resources.CertificateBasicInfoUserIdName, certificateDescription.BasicInfoUserId);
            BasicCerificateInfoGridView.Rows.Add(Properties.Resources.CertificateBasicInfoNameRomajiName, certificateDescription.BasicInfoNameRomaji);
            BasicCerificateInfoGridView.Rows.Add(Properties.Resources.CertificateBasicInfoOrganizationEnName, certificateDescription.BasicInfoOrganizationEn);
            // Columns are looked up by their Name property, not the field name: "colBasicName"
            // matches although the field is ColBasicName, and "colExtensionValue" matches the
            // field colExtensionvalue, so changing a Name in the designer breaks these lookups.
            BasicCerificateInfoGridView.Columns["colBasicName"].ReadOnly = true;
            BasicCerificateInfoGridView.Columns["colBasicValue"].ReadOnly = true;

            //拡張情報
            ExtensionCertificateInfoGridView.Rows.Add(Properties.Resources.CertificateExtensionInfoNameKanjiName, certificateDescription.ExtensionInfoNameKanji);
            ExtensionCertificateInfoGridView.Rows.Add(Properties.Resources.CertificateExtensionInfoCertificationNumberName, certificateDescription.ExtensionInfoCertificationNumber);
            ExtensionCertificateInfoGridView.Rows.Add(Properties.Resources.CertificateExtensionInfoOrganizationJaName, certificateDescription.ExtensionInfoOrganizationJa);
            ExtensionCertificateInfoGridView.Rows.Add(Properties.Resources.CertificateExtensionInfoCountryName, certificateDescription.ExtensionInfoCountry);
            ExtensionCertificateInfoGridView.Columns["colExtensionName"].ReadOnly = true;
            ExtensionCertificateInfoGridView.Columns["colExtensionValue"].ReadOnly = true;

            //有効期間
            ValidityGridView.Rows.Add(Properties.Resources.CertificateValidityInfoStartDateName, certificateDescription.ValidityInfoStartDate);
            ValidityGridView.Rows.Add(Properties.Resources.CertificateValidityInfoEndDateName, certificateDescription.ValidityInfoEndDate);
            ValidityGridView.Columns["colValidityName"].ReadOnly = true;
            ValidityGridView.Columns["colValidityValue"].ReadOnly = true;
        }

        #endregion
    }
}
