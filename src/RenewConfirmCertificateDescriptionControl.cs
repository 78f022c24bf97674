/*
 * Shows the certificate details for a renewal in two grids, basic and extension information, and
 * keeps the wizard's fourth button flag off until the user ticks the three rows that still hold
 * checkboxes. Load caches the parent form as the wizard. Setup, which needs that field, builds the
 * prefixed certification number, fills both grids and copies chosen values into a new
 * NewCertificateDescription on the wizard. Each column-0 edit is committed as soon as it turns
 * dirty, so every tick raises CellValueChanged at once. Both grids' handlers then rerun
 * IsAllCheckBoxChecked, which reads fixed row indices set by the fill order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// A wizard page derived from CertificateManagementControl, overriding its Setup and Perform.
    /// </summary>
    public class RenewConfirmCertificateDescriptionControl : CertificateManagementControl
    {
        /// <summary>
        /// Assigned in the Load handler from ParentForm. It stays null before Load or when the
        /// control has no parent form, and the cell handlers return early in that case.
        /// </summary>
        FormRenewProcedureWizard wizard;

        public RenewConfirmCertificateDescriptionControl()
        {
            InitializeComponent();
        }

        #region --- Event Handler ---
        private void RenewConfirmCertificateDescriptionControl_Load(object sender, EventArgs e)
        {
            // The cast throws if the parent form is any other type. A null ParentForm leaves
            // wizard null.
            this.wizard = (FormRenewProcedureWizard)this.ParentForm;
            return;
        }

        /// <summary>
        /// Without this commit a checkbox toggle stays pending until the cell loses focus, so
        /// CellValueChanged and the button update would lag one click behind. Only column 0, the
        /// check column, is committed.
        /// </summary>
        private void BasicCerificateInfoGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // 変更時にコミットする
            if ( ( ( 0 == this.BasicCerificateInfoGridView.CurrentCellAddress.X ) && ( this.BasicCerificateInfoGridView.IsCurrentCellDirty ) ) )
            {
                this.BasicCerificateInfoGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            return;
        }

        private void BasicCerificateInfoGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            const int colIndex = 0;
            // Also covers value changes raised before Load has set wizard.
            if (wizard == null)
            {
                return;
            }
            // Column 0 is the check column, and the name and value columns are made read-only once
            // the grids are filled.
            if (e.ColumnIndex != colIndex)
            {
                return;
            }
            // 基本情報と拡張情報をチェックしているか
            if ( IsAllCheckBoxChecked() )
            {
                // 次へボタンを有効
                wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);
            }
            else
            {
                // 次へボタンを無効
                wizard.SetWizardButtonVisibility(true, true, true, false, true, true, true);
            }
            return;
        }

        private void ExtensionCertificateInfoGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // 変更時にコミットする
            if ( ( ( 0 == this.ExtensionCertificateInfoGridView.CurrentCellAddress.X ) && ( this.ExtensionCertificateInfoGridView.IsCurrentCellDirty ) ) )
            {
                this.ExtensionCertificateInfoGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        
        /// <summary>
        /// Mirrors the basic-grid handler, because the button state depends on rows in both grids.
        /// </summary>
        private void ExtensionCertificateInfoGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            const int colIndex = 0;
            if (wizard == null)
            {
                return;
            }
            if (e.ColumnIndex != colIndex)
            {
                return;
            }
            // 基本情報と拡張情報をチェックしているか
            if (IsAllCheckBoxChecked())
            {
                // 次へボタンを有効
                wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);
            }
            else
            {
                // 次へボタンを無効
                wizard.SetWizardButtonVisibility(true, true, true, false, true, true, true);
            }
            return;
        }

        #endregion --- Event Handler ---

        #region --- 抽象メソッドオーバーライド ---
        /// <summary>
        /// Requires Load to have run first, since wizard is used here without a null check. The
        /// fourth flag starts off because no row is ticked yet.
        /// </summary>
        public override void Setup()
        {
            // ボタン状態を設定する。
            wizard.SetWizardButtonVisibility(true, true, true, false, true, true, true);

            // 認証情報
            string newUserId = wizard.JudicialScrivenerDescription.UserId;
            // 認証ユーザ番号
            string newCertificationNo = wizard.JudicialScrivenerDescription.CertificationNo;
            // Example: a CertificationNo of null or "  " becomes an empty string, and any other
            // value becomes the CertNoPrefix resource followed by the raw value. Writing it into
            // the wizard's current description means ShowCertificateDescription reads the prefixed
            // number.
            newCertificationNo = string.IsNullOrWhiteSpace(newCertificationNo) ? string.Empty : CertificateManagementTool.Properties.Resources.CertNoPrefix + wizard.JudicialScrivenerDescription.CertificationNo;
            // スクリーニングで取得した現在の証明書記載情報
            wizard.CertificateDescription.ExtensionInfoCertificationNumber = newCertificationNo;

            this.ShowCertificateDescription(wizard.CertificateDescription, newUserId);

            return;
        }

        /// <summary>
        /// Always succeeds. Moving to the next page is gated by the button state that the cell
        /// handlers set.
        /// </summary>
        public override bool Perform()
        {
            return true;
        }
        #endregion --- 抽象メソッドオーバーライド ---


        #region --- Private ---
        /// <summary>
        /// 電子証明書記載情報の表示
        /// </summary>
        /// <param name="certDesc"></param>
        /// <param name="newUserId"></param>
        private void ShowCertificateDescription(CertificateDescription certDesc, string newUserId)
        {
            if (certDesc == null)
            {
                return;
            }
            // A new object is created on every call. Only the user ID, romaji name, kanji name and
            // certification number are copied into it. Rows are appended to whatever the grids
            // already hold, so the fixed indices in IsAllCheckBoxChecked assume the grids start
            // empty.
            wizard.NewCertificateDescription = new CertificateDescription();
            // Checkbox rows start unticked with a bool false value, which IsAllCheckBoxChecked
            // later casts.
            bool isChecked = false;

            // 基本情報彦はチェック対象外のために「ー」を設定する
            string hyphen = "-";
            // 空白の場合は「ー」を設定する
            string certNumber = string.IsNullOrEmpty(certDesc.ExtensionInfoCertificationNumber) ? @"―" : certDesc.ExtensionInfoCertificationNumber;

            // 電子証明書記載情報 基本情報 - ユーザID
            var idx = this.BasicCerificateInfoGridView.Rows.Add(
                new object[] { isChecked, 
                    CertificateManagementTool.Properties.Resources.CertificateBasicInfoUserIdName, 
                    newUserId,
                });
            // Replacing the check cell with a text cell holding "-" removes the checkbox from a
            // row that needs no confirmation. Setting its Value raises CellValueChanged on column
            // 0. At that point the basic grid has one row, so IsAllCheckBoxChecked returns false
            // from its row-count guard.
            this.BasicCerificateInfoGridView["colBasicCheck", idx] = new DataGridViewTextBoxCell();
            this.BasicCerificateInfoGridView["colBasicCheck", idx].Value = hyphen;
            // Stores newUserId from the wizard's scrivener description, not a user ID from
            // certDesc.
            wizard.NewCertificateDescription.BasicInfoUserId = newUserId;

            // 電子証明書記載情報 基本情報 - 氏名（ローマ字）
            this.BasicCerificateInfoGridView.Rows.Add(
                new object[] { isChecked, 
                    CertificateManagementTool.Properties.Resources.CertificateBasicInfoNameRomajiName, 
                    certDesc.BasicInfoNameRomaji,
                });
            wizard.NewCertificateDescription.BasicInfoNameRomaji = certDesc.BasicInfoNameRomaji;

            // 電子証明書記載情報 基本情報 - 所属組織団体(英字)
            idx = this.BasicCerificateInfoGridView.Rows.Add(
                new object[] { isChecked, 
                    CertificateManagementTool.Properties.Resources.CertificateBasicInfoOrganizationEnName, 
                    certDesc.BasicInfoOrganizationEn,
                });
            // This is row 2. Row 1, the romaji name, keeps its checkbox.
            this.BasicCerificateInfoGridView["colBasicCheck", idx] = new DataGridViewTextBoxCell();
            this.BasicCerificateInfoGridView["colBasicCheck", idx].Value = hyphen;

            // フォーカスを解放する
            this.BasicCerificateInfoGridView.CurrentCell = null;

            // 列を変更できないように設定する
            this.BasicCerificateInfoGridView.Columns["colBasicName"].ReadOnly = true;
            // Columns are looked up by Name, so "colBasicValue" matches the designer column held
            // in the field ColBasicValue.
            this.BasicCerificateInfoGridView.Columns["colBasicValue"].ReadOnly = true;

            // 電子証明書記載情報 拡張情報 - 氏名(漢字)
            this.ExtensionCertificateInfoGridView.Rows.Add(
                new object[] { isChecked, 
                    CertificateManagementTool.Properties.Resources.CertificateExtensionInfoNameKanjiName, 
                    certDesc.ExtensionInfoNameKanji,
                });
            wizard.NewCertificateDescription.ExtensionInfoNameKanji = certDesc.ExtensionInfoNameKanji;

            // 電子証明書記載情報 拡張情報 - 認証ユーザ番号
            this.ExtensionCertificateInfoGridView.Rows.Add(
                new object[] { isChecked, 
                    CertificateManagementTool.Properties.Resources.CertificateExtensionInfoCertificationNumberName, 
                    certNumber,
                });

            // 電子証明書記載情報 拡張情報 - 登記官署
            idx = this.ExtensionCertificateInfoGridView.Rows.Add(
                new object[] { isChecked, 
                    CertificateManagementTool.Properties.Resources.CertificateExtensionInfoOrganizationJaName, 
                    certDesc.ExtensionInfoOrganizationJa,
                });
            // This is row 2 here. Rows 0 (kanji name) and 1 (certification number) keep their
            // checkboxes.
            this.ExtensionCertificateInfoGridView["colExtensionCheck", idx] = new DataGridViewTextBoxCell();
            this.ExtensionCertificateInfoGridView["colExtensionCheck", idx].Value = hyphen;
            // Takes certDesc's number as it is, which is empty when no number was set. In that
            // case the grid row shows "―" instead.
            wizard.NewCertificateDescription.ExtensionInfoCertificationNumber = certDesc.ExtensionInfoCertificationNumber;

            // 電子証明書記載情報 拡張情報 - 国
            idx = this.ExtensionCertificateInfoGridView.Rows.Add(
                new object[] { isChecked, 
                    CertificateManagementTool.Properties.Resources.CertificateExtensionInfoCountryName, 
                    certDesc.ExtensionInfoCountry,
                });
            this.ExtensionCertificateInfoGridView["colExtensionCheck", idx] = new DataGridViewTextBoxCell();
            this.ExtensionCertificateInfoGridView["colExtensionCheck", idx].Value = hyphen;

            // フォーカスを解放する
            this.ExtensionCertificateInfoGridView.CurrentCell = null;

            // 列を変更できないように設定する
            this.ExtensionCertificateInfoGridView.Columns["colExtensionName"].ReadOnly = true;
            // "colExtensionValue" is the Name the designer gives to the field colExtensionvalue,
            // whose case differs.
            this.ExtensionCertificateInfoGridView.Columns["colExtensionValue"].ReadOnly = true;
        }

        /// <summary>
        /// 基本情報・拡張情報のチェックが全てはいっているか判定
        /// </summary>
        /// <returns></returns>
        private bool IsAllCheckBoxChecked()
        {
            // These guards prevent index errors while the grids are being filled. For example,
            // after the first basic row is added RowCount is 1, so the method returns false before
            // reading row 1. The extension grid has no rows until the basic grid is done.
            if (this.BasicCerificateInfoGridView.RowCount < 2)
            {
                return false;
            }
            if (this.ExtensionCertificateInfoGridView.RowCount < 2)
            {
                return false;
            }
            // 基本情報のチェックボックスがすべて入っているかを判定する
            // 基本情報
            bool isBasicInfoNameRomajiChecked = (bool)this.BasicCerificateInfoGridView["colBasicCheck", 1].Value;
            // 拡張情報
            bool isExtensionInfoNameKanjiChecked = (bool)this.ExtensionCertificateInfoGridView["colExtensionCheck", 0].Value;
            bool isExtensionInfoCertificationNumberChecked = (bool)this.ExtensionCertificateInfoGridView["colExtensionCheck", 1].Value;
            return isBasicInfoNameRomajiChecked && isExtensionInfoNameKanjiChecked && isExtensionInfoCertificationNumberChecked;
        }
        #endregion --- Private ---

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been assigned, and then the base control is
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblConfirmCertificateInformation = new System.Windows.Forms.Label();
            this.lblConfirmCertificateDescription = new System.Windows.Forms.Label();
            this.lblExtentionInfo = new System.Windows.Forms.Label();
            this.lblBasicInfo = new System.Windows.Forms.Label();
            this.ExtensionCertificateInfoGridView = new System.Windows.Forms.DataGridView();
            this.colExtensionCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colExtensionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtensionvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BasicCerificateInfoGridView = new System.Windows.Forms.DataGridView();
            this.ColBasicCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColBasicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBasicValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ExtensionCertificateInfoGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BasicCerificateInfoGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConfirmCertificateInformation
            // 
            this.lblConfirmCertificateInformation.AutoSize = true;
            this.lblConfirmCertificateInformation.Location = new System.Drawing.Point(17, 51);
            this.lblConfirmCertificateInformation.Name = "lblConfirmCertificateInformation";
            this.lblConfirmCertificateInformation.Size = new System.Drawing.Size(416, 12);
            this.lblConfirmCertificateInformation.TabIndex = 19;
            this.lblConfirmCertificateInformation.Text = "継続利用を申し込む電子証明書の記載事項と、電子証明書の用途をご確認ください。";
            // 
            // lblConfirmCertificateDescription
            // 
            this.lblConfirmCertificateDescription.AutoSize = true;
            this.lblConfirmCertificateDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblConfirmCertificateDescription.Location = new System.Drawing.Point(16, 20);
            this.lblConfirmCertificateDescription.Name = "lblConfirmCertificateDescription";
            this.lblConfirmCertificateDescription.Size = new System.Drawing.Size(312, 16);
            this.lblConfirmCertificateDescription.TabIndex = 18;
            this.lblConfirmCertificateDescription.Text = "【申込内容②】電子証明書記載事項の確認";
            // 
            // lblExtentionInfo
            // 
            this.lblExtentionInfo.AutoSize = true;
            this.lblExtentionInfo.Location = new System.Drawing.Point(19, 183);
            this.lblExtentionInfo.Name = "lblExtentionInfo";
            this.lblExtentionInfo.Size = new System.Drawing.Size(65, 12);
            this.lblExtentionInfo.TabIndex = 28;
            this.lblExtentionInfo.Text = "【拡張情報】";
            // 
            // lblBasicInfo
            // 
            this.lblBasicInfo.AutoSize = true;
            this.lblBasicInfo.Location = new System.Drawing.Point(19, 89);
            this.lblBasicInfo.Name = "lblBasicInfo";
            this.lblBasicInfo.Size = new System.Drawing.Size(65, 12);
            this.lblBasicInfo.TabIndex = 26;
            this.lblBasicInfo.Text = "【基本情報】";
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
            this.colExtensionCheck,
            this.colExtensionName,
            this.colExtensionvalue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ExtensionCertificateInfoGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.ExtensionCertificateInfoGridView.Location = new System.Drawing.Point(30, 199);
            this.ExtensionCertificateInfoGridView.MultiSelect = false;
            this.ExtensionCertificateInfoGridView.Name = "ExtensionCertificateInfoGridView";
            this.ExtensionCertificateInfoGridView.RowHeadersVisible = false;
            this.ExtensionCertificateInfoGridView.RowHeadersWidth = 25;
            this.ExtensionCertificateInfoGridView.RowTemplate.Height = 21;
            this.ExtensionCertificateInfoGridView.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.ExtensionCertificateInfoGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ExtensionCertificateInfoGridView.Size = new System.Drawing.Size(622, 85);
            this.ExtensionCertificateInfoGridView.TabIndex = 34;
            this.ExtensionCertificateInfoGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExtensionCertificateInfoGridView_CellValueChanged);
            this.ExtensionCertificateInfoGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.ExtensionCertificateInfoGridView_CurrentCellDirtyStateChanged);
            // 
            // colExtensionCheck
            // 
            this.colExtensionCheck.HeaderText = "☒";
            this.colExtensionCheck.Name = "colExtensionCheck";
            this.colExtensionCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colExtensionCheck.Width = 20;
            // 
            // colExtensionName
            // 
            this.colExtensionName.HeaderText = "属性";
            this.colExtensionName.Name = "colExtensionName";
            this.colExtensionName.Width = 210;
            // 
            // colExtensionvalue
            // 
            this.colExtensionvalue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colExtensionvalue.HeaderText = "値";
            this.colExtensionvalue.Name = "colExtensionValue";
            // 
            // BasicCerificateInfoGridView
            // 
            this.BasicCerificateInfoGridView.AllowUserToAddRows = false;
            this.BasicCerificateInfoGridView.AllowUserToDeleteRows = false;
            this.BasicCerificateInfoGridView.AllowUserToResizeColumns = false;
            this.BasicCerificateInfoGridView.AllowUserToResizeRows = false;
            this.BasicCerificateInfoGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.BasicCerificateInfoGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.BasicCerificateInfoGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BasicCerificateInfoGridView.ColumnHeadersVisible = false;
            this.BasicCerificateInfoGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColBasicCheck,
            this.ColBasicName,
            this.ColBasicValue});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.BasicCerificateInfoGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.BasicCerificateInfoGridView.Location = new System.Drawing.Point(30, 104);
            this.BasicCerificateInfoGridView.MultiSelect = false;
            this.BasicCerificateInfoGridView.Name = "BasicCerificateInfoGridView";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.BasicCerificateInfoGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.BasicCerificateInfoGridView.RowHeadersVisible = false;
            this.BasicCerificateInfoGridView.RowHeadersWidth = 25;
            this.BasicCerificateInfoGridView.RowTemplate.Height = 21;
            this.BasicCerificateInfoGridView.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.BasicCerificateInfoGridView.Size = new System.Drawing.Size(622, 64);
            this.BasicCerificateInfoGridView.TabIndex = 33;
            this.BasicCerificateInfoGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.BasicCerificateInfoGridView_CellValueChanged);
            this.BasicCerificateInfoGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.BasicCerificateInfoGridView_CurrentCellDirtyStateChanged);
            // 
            // ColBasicCheck
            // 
            this.ColBasicCheck.HeaderText = "☒";
            this.ColBasicCheck.Name = "colBasicCheck";
            this.ColBasicCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColBasicCheck.Width = 20;
            // 
            // ColBasicName
            // 
            this.ColBasicName.HeaderText = "属性";
            this.ColBasicName.Name = "colBasicName";
            this.ColBasicName.Width = 210;
            // 
            // ColBasicValue
            // 
            this.ColBasicValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColBasicValue.HeaderText = "値";
            this.ColBasicValue.Name = "colBasicValue";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 364);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(270, 12);
            this.label4.TabIndex = 41;
            this.label4.Text = "司法書士が職務上作成する電子文書等への電子署名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 346);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(334, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "司法書士による官公庁に対する電子的な申請および届出等の手続き";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(30, 337);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(622, 47);
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 319);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 12);
            this.label2.TabIndex = 38;
            this.label2.Text = "【電子証明書の用途】";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 294);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(430, 12);
            this.label1.TabIndex = 42;
            this.label1.Text = "※司法書士名簿に職務上の氏名を登録している場合は、職務上の氏名が記載されます。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(400, 12);
            this.label5.TabIndex = 43;
            this.label5.Text = "すべての項目を確認し、チェックボックスにチェックを入れたら[次へ]をクリックしてください。";
            // 
            // RenewConfirmCertificateDescriptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ExtensionCertificateInfoGridView);
            this.Controls.Add(this.BasicCerificateInfoGridView);
            this.Controls.Add(this.lblExtentionInfo);
            this.Controls.Add(this.lblBasicInfo);
            this.Controls.Add(this.lblConfirmCertificateInformation);
            this.Controls.Add(this.lblConfirmCertificateDescription);
            this.Name = "RenewConfirmCertificateDescriptionControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RenewConfirmCertificateDescriptionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ExtensionCertificateInfoGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BasicCerificateInfoGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code

    
    
        #region UI Component

        private Label lblConfirmCertificateInformation;
        private Label lblConfirmCertificateDescription;
        private Label lblExtentionInfo;
        private Label lblBasicInfo;
        /// <summary>
        /// Column 0 holds checkboxes except in rows that ShowCertificateDescription turns into "-"
        /// text cells.
        /// </summary>
        private DataGridView ExtensionCertificateInfoGridView;
        private DataGridView BasicCerificateInfoGridView;
        private DataGridViewCheckBoxColumn colExtensionCheck;
        private DataGridViewTextBoxColumn colExtensionName;
        private DataGridViewTextBoxColumn colExtensionvalue;
        private DataGridViewCheckBoxColumn ColBasicCheck;
        private DataGridViewTextBoxColumn ColBasicName;
        private DataGridViewTextBoxColumn ColBasicValue;
        private PictureBox pictureBox1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label1;
        private Label label5;
        private IContainer components;

        #endregion UI Component
    }
}
