using System.ComponentModel;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    partial class ConfirmCertificateDescriptionControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.lblConfirmDescription = new Label();
            this.lblBasicInfo = new Label();
            this.BasicCerificateInfoGridView = new DataGridView();
            this.lblExtentionInfo = new Label();
            this.ExtensionCertificateInfoGridView = new DataGridView();
            this.lblValidity = new Label();
            this.ValidityGridView = new DataGridView();
            this.lblTitle = new Label();
            this.ColBasicCheck = new DataGridViewCheckBoxColumn();
            this.colBasicName = new DataGridViewTextBoxColumn();
            this.ColBasicValue = new DataGridViewTextBoxColumn();
            this.colExtensionCheck = new DataGridViewCheckBoxColumn();
            this.colExtensionName = new DataGridViewTextBoxColumn();
            this.colExtensionvalue = new DataGridViewTextBoxColumn();
            this.colValidityCheck = new DataGridViewCheckBoxColumn();
            this.colValidityName = new DataGridViewTextBoxColumn();
            this.colValidityValue = new DataGridViewTextBoxColumn();
            this.lblContactIfIncorrect = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.BasicCerificateInfoGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtensionCertificateInfoGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidityGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConfirmDescription
            // 
            this.lblConfirmDescription.AutoSize = true;
            this.lblConfirmDescription.Location = new System.Drawing.Point(16, 58);
            this.lblConfirmDescription.Name = "lblConfirmDescription";
            this.lblConfirmDescription.Size = new System.Drawing.Size(559, 12);
            this.lblConfirmDescription.TabIndex = 2;
            this.lblConfirmDescription.Text = "保存した電子証明書の記載事項を確認し、チェックボックスにチェックを入れ、誤りがなければ[次へ]をクリックしてください。";
            // 
            // lblBasicInfo
            // 
            this.lblBasicInfo.AutoSize = true;
            this.lblBasicInfo.Location = new System.Drawing.Point(17, 102);
            this.lblBasicInfo.Name = "lblBasicInfo";
            this.lblBasicInfo.Size = new System.Drawing.Size(65, 12);
            this.lblBasicInfo.TabIndex = 3;
            this.lblBasicInfo.Text = "【基本情報】";
            // 
            // BasicCerificateInfoGridView
            // 
            this.BasicCerificateInfoGridView.AllowUserToAddRows = false;
            this.BasicCerificateInfoGridView.AllowUserToDeleteRows = false;
            this.BasicCerificateInfoGridView.AllowUserToResizeColumns = false;
            this.BasicCerificateInfoGridView.AllowUserToResizeRows = false;
            this.BasicCerificateInfoGridView.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.BasicCerificateInfoGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.BasicCerificateInfoGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BasicCerificateInfoGridView.ColumnHeadersVisible = false;
            this.BasicCerificateInfoGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.ColBasicCheck,
            this.colBasicName,
            this.ColBasicValue});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.BasicCerificateInfoGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.BasicCerificateInfoGridView.Location = new System.Drawing.Point(26, 117);
            this.BasicCerificateInfoGridView.MultiSelect = false;
            this.BasicCerificateInfoGridView.Name = "BasicCerificateInfoGridView";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.BasicCerificateInfoGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.BasicCerificateInfoGridView.RowHeadersVisible = false;
            this.BasicCerificateInfoGridView.RowHeadersWidth = 25;
            this.BasicCerificateInfoGridView.RowTemplate.Height = 21;
            this.BasicCerificateInfoGridView.ScrollBars = ScrollBars.Horizontal;
            this.BasicCerificateInfoGridView.Size = new System.Drawing.Size(622, 64);
            this.BasicCerificateInfoGridView.TabIndex = 4;
            this.BasicCerificateInfoGridView.CellValueChanged += BasicCerificateInfoGridView_CellValueChanged;
            this.BasicCerificateInfoGridView.CurrentCellDirtyStateChanged += BasicCerificateInfoGridView_CurrentCellDirtyStateChanged;
            // 
            // lblExtentionInfo
            // 
            this.lblExtentionInfo.AutoSize = true;
            this.lblExtentionInfo.Location = new System.Drawing.Point(17, 196);
            this.lblExtentionInfo.Name = "lblExtentionInfo";
            this.lblExtentionInfo.Size = new System.Drawing.Size(65, 12);
            this.lblExtentionInfo.TabIndex = 5;
            this.lblExtentionInfo.Text = "【拡張情報】";
            // 
            // ExtensionCertificateInfoGridView
            // 
            this.ExtensionCertificateInfoGridView.AllowUserToAddRows = false;
            this.ExtensionCertificateInfoGridView.AllowUserToDeleteRows = false;
            this.ExtensionCertificateInfoGridView.AllowUserToResizeColumns = false;
            this.ExtensionCertificateInfoGridView.AllowUserToResizeRows = false;
            this.ExtensionCertificateInfoGridView.BorderStyle = BorderStyle.None;
            this.ExtensionCertificateInfoGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExtensionCertificateInfoGridView.ColumnHeadersVisible = false;
            this.ExtensionCertificateInfoGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.colExtensionCheck,
            this.colExtensionName,
            this.colExtensionvalue});
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.ExtensionCertificateInfoGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.ExtensionCertificateInfoGridView.Location = new System.Drawing.Point(26, 212);
            this.ExtensionCertificateInfoGridView.MultiSelect = false;
            this.ExtensionCertificateInfoGridView.Name = "ExtensionCertificateInfoGridView";
            this.ExtensionCertificateInfoGridView.RowHeadersVisible = false;
            this.ExtensionCertificateInfoGridView.RowHeadersWidth = 25;
            this.ExtensionCertificateInfoGridView.RowTemplate.Height = 21;
            this.ExtensionCertificateInfoGridView.ScrollBars = ScrollBars.Horizontal;
            this.ExtensionCertificateInfoGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.ExtensionCertificateInfoGridView.Size = new System.Drawing.Size(622, 85);
            this.ExtensionCertificateInfoGridView.TabIndex = 6;
            this.ExtensionCertificateInfoGridView.CellValueChanged += ExtensionCertificateInfoGridView_CellValueChanged;
            this.ExtensionCertificateInfoGridView.CurrentCellDirtyStateChanged += ExtensionCertificateInfoGridView_CurrentCellDirtyStateChanged;
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.Location = new System.Drawing.Point(17, 309);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(65, 12);
            this.lblValidity.TabIndex = 7;
            this.lblValidity.Text = "【有効期間】";
            // 
            // ValidityGridView
            // 
            this.ValidityGridView.AllowUserToAddRows = false;
            this.ValidityGridView.AllowUserToDeleteRows = false;
            this.ValidityGridView.AllowUserToResizeColumns = false;
            this.ValidityGridView.AllowUserToResizeRows = false;
            this.ValidityGridView.BorderStyle = BorderStyle.None;
            this.ValidityGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ValidityGridView.ColumnHeadersVisible = false;
            this.ValidityGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.colValidityCheck,
            this.colValidityName,
            this.colValidityValue});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.ValidityGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.ValidityGridView.Location = new System.Drawing.Point(26, 326);
            this.ValidityGridView.MultiSelect = false;
            this.ValidityGridView.Name = "ValidityGridView";
            this.ValidityGridView.RowHeadersVisible = false;
            this.ValidityGridView.RowHeadersWidth = 25;
            this.ValidityGridView.RowTemplate.Height = 21;
            this.ValidityGridView.ScrollBars = ScrollBars.Horizontal;
            this.ValidityGridView.Size = new System.Drawing.Size(622, 43);
            this.ValidityGridView.TabIndex = 8;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(15, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(223, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "電子証明書の記載事項の確認";
            // 
            // ColBasicCheck
            // 
            this.ColBasicCheck.HeaderText = "☒";
            this.ColBasicCheck.Name = "colBasicCheck";
            this.ColBasicCheck.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ColBasicCheck.Width = 20;
            // 
            // colBasicName
            // 
            this.colBasicName.HeaderText = "属性";
            this.colBasicName.Name = "colBasicName";
            this.colBasicName.Width = 130;
            // 
            // ColBasicValue
            // 
            this.ColBasicValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColBasicValue.HeaderText = "値";
            this.ColBasicValue.Name = "colBasicValue";
            // 
            // colExtensionCheck
            // 
            this.colExtensionCheck.HeaderText = "☒";
            this.colExtensionCheck.Name = "colExtensionCheck";
            this.colExtensionCheck.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colExtensionCheck.Width = 20;
            // 
            // colExtensionName
            // 
            this.colExtensionName.HeaderText = "属性";
            this.colExtensionName.Name = "colExtensionName";
            this.colExtensionName.Width = 130;
            // 
            // colExtensionvalue
            // 
            this.colExtensionvalue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colExtensionvalue.HeaderText = "値";
            this.colExtensionvalue.Name = "colExtensionValue";
            // 
            // colValidityCheck
            // 
            this.colValidityCheck.HeaderText = "☒";
            this.colValidityCheck.Name = "colValidityCheck";
            this.colValidityCheck.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colValidityCheck.Width = 20;
            // 
            // colValidityName
            // 
            this.colValidityName.HeaderText = "属性";
            this.colValidityName.Name = "colValidityName";
            this.colValidityName.Width = 130;
            // 
            // colValidityValue
            // 
            this.colValidityValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colValidityValue.HeaderText = "値";
            this.colValidityValue.Name = "colValidityValue";
            // 
            // lblContactIfIncorrect
            // 
            this.lblContactIfIncorrect.AutoSize = true;
            this.lblContactIfIncorrect.Location = new System.Drawing.Point(16, 78);
            this.lblContactIfIncorrect.Name = "lblContactIfIncorrect";
            this.lblContactIfIncorrect.Size = new System.Drawing.Size(539, 12);
            this.lblContactIfIncorrect.TabIndex = 9;
            this.lblContactIfIncorrect.Text = "誤りがある場合は[キャンセル]をクリックし、サンプル認証サービス株式会社 CAサポートセンター へご連絡ください。" +
    "\r\n";
            // 
            // ConfirmCertificateDescriptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblContactIfIncorrect);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.ValidityGridView);
            this.Controls.Add(this.lblValidity);
            this.Controls.Add(this.ExtensionCertificateInfoGridView);
            this.Controls.Add(this.lblExtentionInfo);
            this.Controls.Add(this.BasicCerificateInfoGridView);
            this.Controls.Add(this.lblBasicInfo);
            this.Controls.Add(this.lblConfirmDescription);
            this.Name = "ConfirmCertificateDescriptionControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.ConfirmCertificateDescriptionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BasicCerificateInfoGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtensionCertificateInfoGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidityGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblConfirmDescription;
        private Label lblBasicInfo;
        private DataGridView BasicCerificateInfoGridView;
        private Label lblExtentionInfo;
        private DataGridView ExtensionCertificateInfoGridView;
        private Label lblValidity;
        private DataGridView ValidityGridView;
        private Label lblTitle;
        private DataGridViewCheckBoxColumn ColBasicCheck;
        private DataGridViewTextBoxColumn colBasicName;
        private DataGridViewTextBoxColumn ColBasicValue;
        private DataGridViewCheckBoxColumn colExtensionCheck;
        private DataGridViewTextBoxColumn colExtensionName;
        private DataGridViewTextBoxColumn colExtensionvalue;
        private DataGridViewCheckBoxColumn colValidityCheck;
        private DataGridViewTextBoxColumn colValidityName;
        private DataGridViewTextBoxColumn colValidityValue;
        private Label lblContactIfIncorrect;
    }
}
