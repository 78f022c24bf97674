namespace CertificateManagementTool
{
	partial class FormRevocationProcedureWizard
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.RevocationProcedureTabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(575, 409);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(89, 27);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(374, 408);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(89, 28);
			this.btnBack.TabIndex = 10;
			this.btnBack.Text = "< 戻る(&B)";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(474, 409);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(89, 27);
			this.btnNext.TabIndex = 11;
			this.btnNext.Text = "次へ(&N) >";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// RevocationProcedureTabControl
			// 
			this.RevocationProcedureTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.RevocationProcedureTabControl.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.RevocationProcedureTabControl.ItemSize = new System.Drawing.Size(0, 1);
			this.RevocationProcedureTabControl.Location = new System.Drawing.Point(3, 4);
			this.RevocationProcedureTabControl.Name = "RevocationProcedureTabControl";
			this.RevocationProcedureTabControl.SelectedIndex = 0;
			this.RevocationProcedureTabControl.Size = new System.Drawing.Size(680, 400);
			this.RevocationProcedureTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.RevocationProcedureTabControl.TabIndex = 11;
			// 
			// FormRevocationProcedureWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 442);
			this.Controls.Add(this.RevocationProcedureTabControl);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Name = "FormRevocationProcedureWizard";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "失効申請";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRevocationProcedureWizard_FormClosing);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.TabControl RevocationProcedureTabControl;
	}
}
