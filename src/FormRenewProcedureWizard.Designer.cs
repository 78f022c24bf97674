namespace CertificateManagementTool
{
	partial class FormRenewProcedureWizard
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.RenewProcedureTabControl = new System.Windows.Forms.TabControl();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// RenewProcedureTabControl
			// 
			this.RenewProcedureTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.RenewProcedureTabControl.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.RenewProcedureTabControl.ItemSize = new System.Drawing.Size(0, 1);
			this.RenewProcedureTabControl.Location = new System.Drawing.Point(4, 3);
			this.RenewProcedureTabControl.Name = "RenewProcedureTabControl";
			this.RenewProcedureTabControl.SelectedIndex = 0;
			this.RenewProcedureTabControl.Size = new System.Drawing.Size(680, 400);
			this.RenewProcedureTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.RenewProcedureTabControl.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(579, 413);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(89, 27);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(377, 413);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(89, 28);
			this.btnBack.TabIndex = 5;
			this.btnBack.Text = "< 戻る(&B)";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(478, 413);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(89, 27);
			this.btnNext.TabIndex = 4;
			this.btnNext.Text = "次へ(&N) >";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// FormRenewProcedureWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(688, 446);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.RenewProcedureTabControl);
			this.Name = "FormRenewProcedureWizard";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "継続利用申込";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRenewProcedureWizard_FormClosing);
			this.Load += new System.EventHandler(this.FormRenewProcedureWizard_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl RenewProcedureTabControl;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
	}
}
