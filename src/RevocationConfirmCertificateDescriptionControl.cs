/*
 * Shows the details of the certificate to be revoked as read-only name/value rows in three grids:
 * basic information, extended information and validity period. When the control loads, it stores
 * its parent form as `wizard`. `Setup` then reads `wizard.CertificateDescription` and fills the
 * grids. `Perform` refuses to move on when that description is null. Both methods dereference
 * `wizard`, so they only work after `Load` has run.
 */
using System;

namespace CertificateManagementTool
{
    /// <summary>
    /// コントロールクラス
    /// 失効させる電子証明書の記載事項を表示して確認するコントロール
    /// </summary>
    public class RevocationConfirmCertificateDescriptionControl : CertificateManagementControl
    {
        /// <summary>
        /// 失効申請ウィザードのフォーム
        /// </summary>
        private FormRevocationProcedureWizard wizard;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RevocationConfirmCertificateDescriptionControl()
        {
            // Creates the grids that `ShowCertificateDescription` fills, so it must run before
            // anything touches them.
            InitializeComponent();
        }

        #endregion

        private void RevocationConfirmCertificateDescriptionControl_Load(object sender, EventArgs e)
        {
            // The cast throws if the control is hosted by any other form type; until this runs,
            // `wizard` is null.
            wizard = (FormRevocationProcedureWizard)this.ParentForm;
        }

        #region オーバーライド メソッド

        /// <summary>
        /// 画面の設定
        /// </summary>
        public override void Setup()
        {
            // Passes true for all seven visibility flags.
            wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);

            try
            {
                // Any exception while filling the grids is logged and shown as error 13410, and
                // `Setup` still returns normally. The grids may then be left partly filled.
                ShowCertificateDescription(wizard.CertificateDescription);
            }
            catch (Exception ex)
            {
                LogHelper.LogWithEnv("電子証明書の記載事項を表示する。(13410:電子証明書の記載事項を表示できません。)", ex);
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_13410_Exception);
            }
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
            // This is the only place a missing description is reported; `Setup` just leaves the
            // grids empty in that case.
            if (wizard.CertificateDescription == null)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_13405_CertificateDescriptionIsNull);
                return false;
            }

            return true;
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        /// 電子証明書情報を表示
        /// </summary>
        /// <param name="certificateDescription">電子証明書記載内容</param>
        private void ShowCertificateDescription(CertificateDescription certificateDescription)
        {
            // [戻る]で再表示される場合に行が重ならないようにする
            BasicCerificateInfoGridView.Rows.Clear();
            ExtensionCertificateInfoGridView.Rows.Clear();
            ValidityGridView.Rows.Clear();

            // A null description leaves all three grids empty, and no message is shown here.
            if (certificateDescription == null)
            {
                return;
            }

            // 基本情報
            BasicCerificateInfoGridView.Rows.Add(Properties.Resources.CertificateBasicInfoUserIdName, certificateDescription.BasicInfoUserId);
            // Each row puts the resource label in the name column and the certificate value in the
            // value column.
            BasicCerificateInfoGridView.Rows.Add(Properties.Resources.CertificateBasicInfoNameRomajiName, certificateDescription.BasicInfoNameRomaji);
            BasicCerificateInfoGridView.Rows.Add(Properties.Resources.CertificateBasicInfoOrganizationEnName, certificateDescription.BasicInfoOrganizationEn);
            // Clearing `CurrentCell` leaves no cell marked current after the rows are added.
            BasicCerificateInfoGridView.CurrentCell = null;

            //拡張情報
            ExtensionCertificateInfoGridView.Rows.Add(Properties.Resources.CertificateExtensionInfoNameKanjiName, certificateDescription.ExtensionInfoNameKanji);
            ExtensionCertificateInfoGridView.Rows.Add(Properties.Resources.CertificateExtensionInfoCertificationNumberName, certificateDescription.ExtensionInfoCertificationNumber);
            ExtensionCertificateInfoGridView.Rows.Add(Properties.Resources.CertificateExtensionInfoOrganizationJaName, certificateDescription.ExtensionInfoOrganizationJa);
            ExtensionCertificateInfoGridView.Rows.Add(Properties.Resources.CertificateExtensionInfoCountryName, certificateDescription.ExtensionInfoCountry);
            ExtensionCertificateInfoGridView.CurrentCell = null;

            //有効期間
            ValidityGridView.Rows.Add(Properties.Resources.CertificateValidityInfoStartDateName, certificateDescription.ValidityInfoStartDate);
            // The dates are placed in the cell as given, so how they look depends on their type
            // and the grid's default formatting.
            ValidityGridView.Rows.Add(Properties.Resources.CertificateValidityInfoEndDateName, certificateDescription.ValidityInfoEndDate);
            ValidityGridView.CurrentCell = null;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid heights fit the rows added at 21 px each, plus one. Basic is 3×21+1=64,
        /// extended is 4×21+1=85 and validity is 2×21+1=43. Adding a row needs a taller grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ValidityGridView = new System.Windows.Forms.DataGridView();
            this.colValidityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValidityValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblValidity = new System.Windows.Forms.Label();
            this.ExtensionCertificateInfoGridView = new System.Windows.Forms.DataGridView();
            this.colExtensionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtensionValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblExtentionInfo = new System.Windows.Forms.Label();
            this.BasicCerificateInfoGridView = new System.Windows.Forms.DataGridView();
            this.colBasicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBasicValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBasicInfo = new System.Windows.Forms.Label();
            this.lblClickNext = new System.Windows.Forms.Label();
            this.lblConfirmCertificateDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ValidityGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtensionCertificateInfoGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BasicCerificateInfoGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ValidityGridView
            // 
            this.ValidityGridView.AllowUserToAddRows = false;
            this.ValidityGridView.AllowUserToDeleteRows = false;
            this.ValidityGridView.AllowUserToResizeColumns = false;
            this.ValidityGridView.AllowUserToResizeRows = false;
            this.ValidityGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ValidityGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ValidityGridView.ColumnHeadersVisible = false;
            this.ValidityGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colValidityName,
            this.colValidityValue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ValidityGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.ValidityGridView.Location = new System.Drawing.Point(34, 283);
            this.ValidityGridView.MultiSelect = false;
            this.ValidityGridView.Name = "ValidityGridView";
            this.ValidityGridView.ReadOnly = true;
            this.ValidityGridView.RowHeadersVisible = false;
            this.ValidityGridView.RowHeadersWidth = 25;
            this.ValidityGridView.RowTemplate.Height = 21;
            this.ValidityGridView.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.ValidityGridView.Size = new System.Drawing.Size(622, 43);
            this.ValidityGridView.TabIndex = 38;
            // 
            // colValidityName
            // 
            this.colValidityName.HeaderText = "属性";
            this.colValidityName.Name = "colValidityName";
            this.colValidityName.Width = 210;
            // 
            // colValidityValue
            // 
            this.colValidityValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValidityValue.HeaderText = "値";
            this.colValidityValue.Name = "colValidityValue";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.Location = new System.Drawing.Point(25, 266);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(65, 12);
            this.lblValidity.TabIndex = 37;
            this.lblValidity.Text = "【有効期間】";
            // 
            // ExtensionCertificateInfoGridView
            // 
            this.ExtensionCertificateInfoGridView.AllowUserToAddRows = false;
            this.ExtensionCertificateInfoGridView.AllowUserToDeleteRows = false;
            this.ExtensionCertificateInfoGridView.AllowUserToResizeColumns = false;
            this.ExtensionCertificateInfoGridView.AllowUserToResizeRows = false;
            this.ExtensionCertificateInfoGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ExtensionCertificateInfoGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExtensionCertificateInfoGridView.ColumnHeadersVisible = false;
            this.ExtensionCertificateInfoGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExtensionName,
            this.colExtensionValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ExtensionCertificateInfoGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.ExtensionCertificateInfoGridView.Location = new System.Drawing.Point(34, 169);
            this.ExtensionCertificateInfoGridView.MultiSelect = false;
            this.ExtensionCertificateInfoGridView.Name = "ExtensionCertificateInfoGridView";
            this.ExtensionCertificateInfoGridView.ReadOnly = true;
            this.ExtensionCertificateInfoGridView.RowHeadersVisible = false;
            this.ExtensionCertificateInfoGridView.RowHeadersWidth = 25;
            this.ExtensionCertificateInfoGridView.RowTemplate.Height = 21;
            this.ExtensionCertificateInfoGridView.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.ExtensionCertificateInfoGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ExtensionCertificateInfoGridView.Size = new System.Drawing.Size(622, 85);
            this.ExtensionCertificateInfoGridView.TabIndex = 36;
            // 
            // colExtensionName
            // 
            this.colExtensionName.HeaderText = "属性";
            this.colExtensionName.Name = "colExtensionName";
            this.colExtensionName.Width = 210;
            // 
            // colExtensionValue
            // 
            this.colExtensionValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colExtensionValue.HeaderText = "値";
            this.colExtensionValue.Name = "colExtensionValue";
            // 
            // lblExtentionInfo
            // 
            this.lblExtentionInfo.AutoSize = true;
            this.lblExtentionInfo.Location = new System.Drawing.Point(25, 153);
            this.lblExtentionInfo.Name = "lblExtentionInfo";
            this.lblExtentionInfo.Size = new System.Drawing.Size(65, 12);
            this.lblExtentionInfo.TabIndex = 35;
            this.lblExtentionInfo.Text = "【拡張情報】";
            // 
            // BasicCerificateInfoGridView
            // 
            this.BasicCerificateInfoGridView.AllowUserToAddRows = false;
            this.BasicCerificateInfoGridView.AllowUserToDeleteRows = false;
            this.BasicCerificateInfoGridView.AllowUserToResizeColumns = false;
            this.BasicCerificateInfoGridView.AllowUserToResizeRows = false;
            this.BasicCerificateInfoGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.BasicCerificateInfoGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.BasicCerificateInfoGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BasicCerificateInfoGridView.ColumnHeadersVisible = false;
            this.BasicCerificateInfoGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBasicName,
            this.colBasicValue});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.BasicCerificateInfoGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.BasicCerificateInfoGridView.Location = new System.Drawing.Point(34, 74);
            this.BasicCerificateInfoGridView.MultiSelect = false;
            this.BasicCerificateInfoGridView.Name = "BasicCerificateInfoGridView";
            this.BasicCerificateInfoGridView.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.BasicCerificateInfoGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.BasicCerificateInfoGridView.RowHeadersVisible = false;
            this.BasicCerificateInfoGridView.RowHeadersWidth = 25;
            this.BasicCerificateInfoGridView.RowTemplate.Height = 21;
            this.BasicCerificateInfoGridView.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.BasicCerificateInfoGridView.Size = new System.Drawing.Size(622, 64);
            this.BasicCerificateInfoGridView.TabIndex = 34;
            // 
            // colBasicName
            // 
            this.colBasicName.HeaderText = "属性";
            this.colBasicName.Name = "colBasicName";
            this.colBasicName.Width = 210;
            // 
            // colBasicValue
            // 
            this.colBasicValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBasicValue.HeaderText = "値";
            this.colBasicValue.Name = "colBasicValue";
            // 
            // lblBasicInfo
            // 
            this.lblBasicInfo.AutoSize = true;
            this.lblBasicInfo.Location = new System.Drawing.Point(25, 59);
            this.lblBasicInfo.Name = "lblBasicInfo";
            this.lblBasicInfo.Size = new System.Drawing.Size(65, 12);
            this.lblBasicInfo.TabIndex = 33;
            this.lblBasicInfo.Text = "【基本情報】";
            // 
            // lblClickNext
            // 
            this.lblClickNext.AutoSize = true;
            this.lblClickNext.Location = new System.Drawing.Point(28, 364);
            this.lblClickNext.Name = "lblClickNext";
            this.lblClickNext.Size = new System.Drawing.Size(308, 12);
            this.lblClickNext.TabIndex = 32;
            this.lblClickNext.Text = "失効させる電子証明書に間違いがなければ、[次へ]をクリックしてください。";
            // 
            // lblConfirmCertificateDescription
            // 
            this.lblConfirmCertificateDescription.AutoSize = true;
            this.lblConfirmCertificateDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblConfirmCertificateDescription.Location = new System.Drawing.Point(16, 16);
            this.lblConfirmCertificateDescription.Name = "lblConfirmCertificateDescription";
            this.lblConfirmCertificateDescription.Size = new System.Drawing.Size(209, 16);
            this.lblConfirmCertificateDescription.TabIndex = 26;
            this.lblConfirmCertificateDescription.Text = "失効させる電子証明書の確認";
            // 
            // RevocationConfirmCertificateDescriptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ValidityGridView);
            this.Controls.Add(this.lblValidity);
            this.Controls.Add(this.ExtensionCertificateInfoGridView);
            this.Controls.Add(this.lblExtentionInfo);
            this.Controls.Add(this.BasicCerificateInfoGridView);
            this.Controls.Add(this.lblBasicInfo);
            this.Controls.Add(this.lblClickNext);
            this.Controls.Add(this.lblConfirmCertificateDescription);
            this.Name = "RevocationConfirmCertificateDescriptionControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RevocationConfirmCertificateDescriptionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ValidityGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtensionCertificateInfoGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BasicCerificateInfoGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Nothing in `InitializeComponent` assigns `components`, so `Dispose` skips it while it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblClickNext;
        private System.Windows.Forms.Label lblConfirmCertificateDescription;
        private System.Windows.Forms.DataGridView ValidityGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValidityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValidityValue;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.DataGridView ExtensionCertificateInfoGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtensionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtensionValue;
        private System.Windows.Forms.Label lblExtentionInfo;
        private System.Windows.Forms.DataGridView BasicCerificateInfoGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBasicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBasicValue;
        private System.Windows.Forms.Label lblBasicInfo;
    }
}
