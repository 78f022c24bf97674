/*
 * A wizard page that shows a copy of the judicial scrivener register, parsed from the XML held by
 * the wizard's RenewAuthenticationService, as seven rows that the user must each tick. Setup
 * records the view time on every visit. If any row is unticked, Setup reparses the XML and refills
 * the grid with every box cleared. The dirty-state handler commits a checkbox edit as soon as it
 * is clicked, so CellValueChanged fires on each click rather than only when the cell loses focus.
 * CellValueChanged and Setup then set the fourth SetWizardButtonVisibility flag to true only when
 * every row is ticked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CertificateManagementTool
{
	/// <summary>
	/// 更新申込_司法書士名簿写し確認コントロールです。
	/// </summary>
	public class RenewConfirmJudicialScrivenerListCopyControl : CertificateManagementControl
	{
		/// <summary>更新手続きウィザード</summary>
		private FormRenewProcedureWizard wizard;

		private IContainer components;
		private DataGridView dataGridViewJudicialScrivenerDescription;
		private Label label2;
		private Label label1;
		private Label lblTitle;
		private Label lblIssueDateTitle;
		/// <summary>
		/// Both grid handlers compare column indexes with this column's Index, while
		/// IsAllCheckBoxChecked reads the cell by the name colCheck.
		/// </summary>
		private DataGridViewCheckBoxColumn colCheck;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewTextBoxColumn colValue;
		private TextBox tbNotes;
		private Label lblIssueDateValue;
		private PictureBox pictureBox1;
		private Label label5;
		private Label label3;
		private Label label4;

		public RenewConfirmJudicialScrivenerListCopyControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ロードされた時に実行されます。
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void RenewConfirmJudicialScrivenerListCopyControl_Load(object sender, EventArgs e)
		{
			// Setup and SetJudicialScrivenerDescriptionFromXml use wizard without a null check, so
			// they rely on this assignment having run.
			wizard = (FormRenewProcedureWizard)ParentForm;
		}

		/// <summary>
		/// チェック欄を確定したときに発生するイベントへの対応です。
		/// （チェックボックスの変更を確定したときに変更を反映させるため）
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void dataGridViewJudicialScrivenerDescription_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// チェック欄が編集状態になった時に、確定します。
			if (dataGridViewJudicialScrivenerDescription.CurrentCellAddress.X == colCheck.Index && dataGridViewJudicialScrivenerDescription.IsCurrentCellDirty)
			{
				// コミットします。
				dataGridViewJudicialScrivenerDescription.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// テーブルのセルが更新されたときに発生するイベントへの対応です。
		/// （チェックボックスを全てチェックすると次へボタンを表示するため）
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void dataGridViewJudicialScrivenerDescription_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Changes to the name and value columns, and changes made before wizard is set, must
			// not touch the wizard buttons.
			// チェック欄以外の変更であれば、以降の処理はスルー
			if (wizard == null || e.ColumnIndex != colCheck.Index)
			{
				return;
			}

			// 全てのチェック欄がチェックされているか取得します。
			if (IsAllCheckBoxChecked())
			{
				// [次へ]ボタンを有効にします。
				wizard.SetWizardButtonVisibility(true, false, true, true, true, true, true);
			}
			else
			{
				// [次へ]ボタンを無効にします。
				wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
			}
		}

		/// <summary>
		/// コントロールをセットアップします。
		/// </summary>
		public override void Setup()
		{
			// 司法書士名簿の閲覧日時を更新します。
			wizard.JudicialScrivenerViewTime = DateTime.Now;

			// チェック状態に応じて[次へ]ボタンの有効・無効を切り替えます。
			if (IsAllCheckBoxChecked())
			{
				// When every row is already ticked, the grid and the parsed description are kept
				// from the earlier visit; only the view time above is refreshed.
				wizard.SetWizardButtonVisibility(true, false, true, true, true, true, true);
			}
			else
			{
				// Otherwise the XML is parsed again and the grid is filled anew; it is left as it
				// is when parsing fails.
				wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);

				// XMLから司法書士名簿データを生成できたか確認します。
				if (SetJudicialScrivenerDescriptionFromXml())
				{
					// グラフに、生成した司法書士名簿データを表示します。
					ShowJudicialScrivenerDescription(wizard.JudicialScrivenerDescription);
				}
			}
		}

		/// <summary>
		/// 実行処理です。
		/// </summary>
		/// <returns>処理実行結果(成功:true、失敗:false)</returns>
		public override bool Perform()
		{
			// Nothing is checked here because Next stays disabled until every row is ticked.
			return true;
		}

		/// <summary>
		/// XMLから司法書士名簿を生成するデータを生成します。
		/// </summary>
		/// <returns>成否(成功:true、失敗:false)</returns>
		private bool SetJudicialScrivenerDescriptionFromXml()
		{
			// 司法書士名簿の初期化
			wizard.JudicialScrivenerDescription = new JudicialScrivenerDescription();

			// 発行日(「yyyy年M月d日」(0埋めしない）形式）を、司法書士名簿の写しの画面に表示します。
			var strIssueDate = DateTime.Now.ToString("yyyy年M月d日");
			// 生成用の発行日を設定します。
			wizard.JudicialScrivenerDescription.IssueDateString = strIssueDate;  
			// The same string goes to the label and the description; month and day are not
			// zero-padded, so month 3, day 5 gives …年3月5日.
			lblIssueDateValue.Text = strIssueDate;
			
			// The XmlString read and ParseXml both run inside the try, so an exception from either
			// is logged instead of escaping Setup.
			try
			{
				// 取得した司法書士名簿のXMLのデータについて、XMLをパースして、JudicialScrivenerDescriptionクラスに生成します。
				// もし、パースの処理でエラーが発生した場合、司法書士名簿情報表示ができない旨のメッセージを表示して、遷移しません。
				if (wizard.JudicialScrivenerDescription.ParseXml(wizard.RenewAuthenticationService.XmlString) == false)
				{
					// A false result shows message 12405, while an exception shows 12410 after
					// logging. In both cases wizard.JudicialScrivenerDescription stays the fresh
					// object created above, not the earlier one.
					RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12405_UnableToParseXmlData);
					// Setup then skips refilling the grid, so the old rows stay and Next stays
					// disabled.
					return false;
				}
				// 発行日を再初期化
				wizard.JudicialScrivenerDescription.IssueDateString = strIssueDate;  
				// IssueDateString is written again after parsing so that it matches the label,
				// whatever ParseXml did to it.
				return true;
			}
			catch (Exception ex)
			{
				LogHelper.LogWithEnv("Setup。(12410:サーバーから取得した司法書士名簿の解析に失敗しました。)", ex);
				RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12410_ParseXml_Exception);
				return false;
			}
		}

		/// <summary>
		/// 設定された司法書士名簿の写しを表示します。
		/// </summary>
		/// <param name="judicialScrivenerDesc">司法書士名簿</param>
		private void ShowJudicialScrivenerDescription(JudicialScrivenerDescription judicialScrivenerDesc)
		{
			// Every row starts unticked, so after a refill IsAllCheckBoxChecked returns false
			// until the user ticks all seven.
			var chkValue = false;
			// Setup can fill the grid again on a later visit, so the earlier rows are removed.
			dataGridViewJudicialScrivenerDescription.Rows.Clear();
			// Each row's values follow the column order colCheck, colName, colValue.
			dataGridViewJudicialScrivenerDescription.Rows.Add(chkValue, Properties.Resources.JudicialScrivenerDescriptionName_PartyName, judicialScrivenerDesc.PartyName);
			dataGridViewJudicialScrivenerDescription.Rows.Add(chkValue, Properties.Resources.JudicialScrivenerDescName_RegistrationNo, judicialScrivenerDesc.RegistrationNo);
			dataGridViewJudicialScrivenerDescription.Rows.Add(chkValue, Properties.Resources.JudicialScrivenerDescName_CertificationNo, judicialScrivenerDesc.CertificationNo);
			dataGridViewJudicialScrivenerDescription.Rows.Add(chkValue, Properties.Resources.JudicialScrivenerDescName_FullName, judicialScrivenerDesc.FullNameKanjiKana);
			dataGridViewJudicialScrivenerDescription.Rows.Add(chkValue, Properties.Resources.JudicialScrivenerDescName_JobFullName, judicialScrivenerDesc.JobFullNameKanjiKana);
			dataGridViewJudicialScrivenerDescription.Rows.Add(chkValue, Properties.Resources.JudicialScrivenerDesName_BirthDate, judicialScrivenerDesc.BirthDateKanjiString);
			dataGridViewJudicialScrivenerDescription.Rows.Add(chkValue, Properties.Resources.JudicialScrivenerDescName_Address, judicialScrivenerDesc.Address);

			// 司法書士名簿写しの値は編集不可に設定
			dataGridViewJudicialScrivenerDescription.Columns["colName"].ReadOnly = true;
			// Only the name and value columns are made read-only; colCheck stays editable so the
			// user can tick rows.
			dataGridViewJudicialScrivenerDescription.Columns["colValue"].ReadOnly = true;
		}

		/// <summary>
		/// グラフの全てのチェックボックスがチェックされているか取得します。
		/// </summary>
		/// <returns>チェックボックスがチェック済(true)、または未チェック(false)</returns>
		private bool IsAllCheckBoxChecked()
		{
			// 画面に何も表示されていない場合、チェック済ではないものとして判断
			if (dataGridViewJudicialScrivenerDescription.RowCount < 1)
			{
				// An empty grid counts as unticked, for example before any parse has succeeded, so
				// Next stays disabled.
				return false;
			}
			// 各行のチェック欄がチェックされているか確認
			foreach (DataGridViewRow row in dataGridViewJudicialScrivenerDescription.Rows)
			{
				// The cast reads the bool each row was added with, and the first unticked row ends
				// the check with false.
				if (!(bool)row.Cells["colCheck"].Value)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 使用するリソースのクリーンアップを行います。
		/// </summary>
		/// <param name="disposing">リソースを破棄するならtrue、破棄しないならfalse</param>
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
		/// コントロールを初期化します。
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RenewConfirmJudicialScrivenerListCopyControl));
			this.dataGridViewJudicialScrivenerDescription = new DataGridView();
			this.colCheck = new DataGridViewCheckBoxColumn();
			this.colName = new DataGridViewTextBoxColumn();
			this.colValue = new DataGridViewTextBoxColumn();
			this.label2 = new Label();
			this.label1 = new Label();
			this.lblTitle = new Label();
			this.lblIssueDateTitle = new Label();
			this.tbNotes = new TextBox();
			this.lblIssueDateValue = new Label();
			this.pictureBox1 = new PictureBox();
			this.label5 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			((ISupportInitialize)(this.dataGridViewJudicialScrivenerDescription)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewJudicialScrivenerDescription
			// 
			this.dataGridViewJudicialScrivenerDescription.AllowUserToAddRows = false;
			this.dataGridViewJudicialScrivenerDescription.AllowUserToDeleteRows = false;
			this.dataGridViewJudicialScrivenerDescription.AllowUserToResizeRows = false;
			this.dataGridViewJudicialScrivenerDescription.BorderStyle = BorderStyle.None;
			this.dataGridViewJudicialScrivenerDescription.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewJudicialScrivenerDescription.ColumnHeadersVisible = false;
			this.dataGridViewJudicialScrivenerDescription.Columns.AddRange(new DataGridViewColumn[] {
				this.colCheck,
				this.colName,
				this.colValue});
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Window;
			dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Window;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
			this.dataGridViewJudicialScrivenerDescription.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewJudicialScrivenerDescription.Location = new Point(39, 113);
			this.dataGridViewJudicialScrivenerDescription.Name = "dataGridViewJudicialScrivenerDescription";
			this.dataGridViewJudicialScrivenerDescription.RowHeadersVisible = false;
			this.dataGridViewJudicialScrivenerDescription.RowTemplate.Height = 21;
			this.dataGridViewJudicialScrivenerDescription.ScrollBars = ScrollBars.Horizontal;
			this.dataGridViewJudicialScrivenerDescription.Size = new Size(607, 148);
			this.dataGridViewJudicialScrivenerDescription.TabIndex = 29;
			this.dataGridViewJudicialScrivenerDescription.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewJudicialScrivenerDescription_CellValueChanged);
			this.dataGridViewJudicialScrivenerDescription.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewJudicialScrivenerDescription_CurrentCellDirtyStateChanged);
			// 
			// colCheck
			// 
			this.colCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.colCheck.HeaderText = "colCheck";
			this.colCheck.Name = "colCheck";
			this.colCheck.Resizable = DataGridViewTriState.True;
			this.colCheck.SortMode = DataGridViewColumnSortMode.Automatic;
			this.colCheck.Width = 5;
			// 
			// colName
			// 
			this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.colName.HeaderText = "colName";
			this.colName.Name = "colName";
			this.colName.Width = 5;
			// 
			// colValue
			// 
			this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colValue.HeaderText = "colValue";
			this.colValue.Name = "colValue";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(35, 88);
			this.label2.Name = "label2";
			this.label2.Size = new Size(120, 12);
			this.label2.TabIndex = 28;
			this.label2.Text = "【司法書士名簿の写し】";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(30, 42);
			this.label1.Name = "label1";
			this.label1.Size = new Size(580, 12);
			this.label1.TabIndex = 27;
			this.label1.Text = "「司法書士名簿の写し」をご確認ください。内容に誤りがなければチェックボックスにチェックを入れ、[次へ]をクリックしてください。";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new Point(18, 15);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(305, 16);
			this.lblTitle.TabIndex = 26;
			this.lblTitle.Text = "【申込内容①】司法書士名簿の写しの確認";
			// 
			// lblIssueDateTitle
			// 
			this.lblIssueDateTitle.AutoSize = true;
			this.lblIssueDateTitle.Location = new Point(515, 98);
			this.lblIssueDateTitle.Name = "lblIssueDateTitle";
			this.lblIssueDateTitle.Size = new Size(47, 12);
			this.lblIssueDateTitle.TabIndex = 33;
			this.lblIssueDateTitle.Text = "発行日：";
			// 
			// tbNotes
			// 
			this.tbNotes.BackColor = SystemColors.Window;
			this.tbNotes.Location = new Point(29, 306);
			this.tbNotes.Multiline = true;
			this.tbNotes.Name = "tbNotes";
			this.tbNotes.ReadOnly = true;
			this.tbNotes.Size = new Size(627, 82);
			this.tbNotes.TabIndex = 35;
			this.tbNotes.Text = resources.GetString("tbNotes.Text");
			// 
			// lblIssueDateValue
			// 
			this.lblIssueDateValue.AutoSize = true;
			this.lblIssueDateValue.Location = new Point(566, 98);
			this.lblIssueDateValue.Name = "lblIssueDateValue";
			this.lblIssueDateValue.Size = new Size(77, 12);
			this.lblIssueDateValue.TabIndex = 36;
			this.lblIssueDateValue.Text = "2020年1月1日";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox1.Location = new Point(29, 79);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(627, 219);
			this.pictureBox1.TabIndex = 37;
			this.pictureBox1.TabStop = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(43, 268);
			this.label5.Name = "label5";
			this.label5.Size = new Size(328, 12);
			this.label5.TabIndex = 32;
			this.label5.Text = "この写しは、司法書士名簿の登録事項の一部であることを証します。";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(516, 279);
			this.label3.Name = "label3";
			this.label3.Size = new Size(125, 12);
			this.label3.TabIndex = 38;
			this.label3.Text = "cyranex";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = Color.Red;
			this.label4.Location = new Point(30, 62);
			this.label4.Name = "label4";
			this.label4.Size = new Size(561, 12);
			this.label4.TabIndex = 39;
			this.label4.Text = "※「司法書士名簿の写し」の有効期限は1時間です。本画面が表示されてから1時間以内に、申込を完了してください。";
			// 
			// RenewConfirmJudicialScrivenerListCopyControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblIssueDateValue);
			this.Controls.Add(this.tbNotes);
			this.Controls.Add(this.lblIssueDateTitle);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.dataGridViewJudicialScrivenerDescription);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pictureBox1);
			this.Name = "RenewConfirmJudicialScrivenerListCopyControl";
			this.Size = new Size(680, 400);
			this.Load += new EventHandler(this.RenewConfirmJudicialScrivenerListCopyControl_Load);
			((ISupportInitialize)(this.dataGridViewJudicialScrivenerDescription)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
