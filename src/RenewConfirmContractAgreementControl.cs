/*
 * A wizard page that keeps the renewal wizard's Next button disabled until the user has accepted
 * two documents and then ticked the consent checkbox. The agreement and privacy-policy buttons
 * each open a modal dialog, and a Yes result sets bContractAgree or bPrivacyPolicy. The checkbox
 * is enabled only while both flags are true. Its CheckedChanged handler, and Setup on each visit,
 * pass its state as the fourth flag of SetWizardButtonVisibility. The CP and CPS links only open
 * resource URLs and change neither flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CertificateManagementTool
{
	/// <summary>
	/// 更新-同意書確認コントロールです。
	/// </summary>
	public class RenewConfirmContractAgreementControl : CertificateManagementControl
	{
		/// <summary>更新手続きウィザード</summary>
		private FormRenewProcedureWizard wizard;
		/// <summary>加入者利用規定に同意したか</summary>
		private bool bContractAgree;
		/// <summary>個人情報利用目的に同意したか</summary>
		private bool bPrivacyPolicy;

		private IContainer components;
		private Button btnShowAgreement;
		private Label lblConfirmContractAgreement;
		private LinkLabel llblCirtificatePolicy;
		private LinkLabel llblCertificatePractiseStatement;
		private Label label2;
		/// <summary>
		/// Enabled only while both bContractAgree and bPrivacyPolicy are true; its Checked value
		/// decides the fourth wizard button flag.
		/// </summary>
		private CheckBox cbApplyService;
		private Label label1;
		private Label label4;
		private Button btnShowPrivacyPolicy;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private PictureBox pictureBox3;
		private Label label3;

		public RenewConfirmContractAgreementControl()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// 同意書確認ウインドウがロードされた時に実行されます。
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void RenewConfirmContractAgreementControl_Load(object sender, EventArgs e)
		{
			// The cast throws if the parent form is not the renewal wizard, and Setup and the
			// checkbox handler use wizard without a null check, so they rely on Load having run.
			wizard = (FormRenewProcedureWizard)ParentForm;
			// The checkbox starts disabled and is re-enabled only from ShowAgreement or
			// ShowPrivacyPolicy once both dialogs return Yes.
			cbApplyService.Enabled = false;
		}
		
		#region クリック時の処理

		/// <summary>
		/// CP確認のリンクがクリックされた時に実行されます。
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void llblCirtificatePolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Marking the link visited only changes how it is drawn; opening a document does not
			// affect either agreement flag.
			llblCirtificatePolicy.LinkVisited = true;
			System.Diagnostics.Process.Start(Properties.Resources.UrlCP);
		}

		/// <summary>
		/// CPS確認のリンクがクリックされた時に実行されます。
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void llblCertificatePractiseStatement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			llblCertificatePractiseStatement.LinkVisited = true;
			System.Diagnostics.Process.Start(Properties.Resources.UrlCPS);
		}

		/// <summary>
		/// 「加入者利用規定の表示」ボタンがクリックされた時に実行されます。
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void btnShowAgreement_Click(object sender, EventArgs e)
		{
			ShowAgreement();
		}

		/// <summary>
		/// 「個人情報利用目的の表示」ボタンがクリックされた時に実行されます。
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void btnShowPrivacyPolicy_Click(object sender, EventArgs e)
		{
			ShowPrivacyPolicy();
		}

		/// <summary>
		/// 同意するチェックボックスがクリックされた時に実行されます。
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void cbApplyService_CheckedChanged(object sender, EventArgs e)
		{
			if (cbApplyService.Checked)
			{
				// The two branches differ only in the fourth flag, true here so Next is enabled.
				wizard.SetWizardButtonVisibility(true, false, true, true, true, true, true);
			}
			else
			{
				wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
			}
		}
		#endregion
		
		/// <summary>
		/// コントロールをセットアップします。
		/// </summary>
		public override void Setup()
		{
			// The checkbox keeps its value between visits, so Setup rebuilds the button state from
			// it when the page is shown again.
			if (cbApplyService.Checked)
			{
				wizard.SetWizardButtonVisibility(true, false, true, true, true, true, true);
			}
			else
			{
				wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
			}
		}

		/// <summary>
		/// 実行処理です。
		/// </summary>
		/// <returns>処理実行結果(成功:true、失敗:false)</returns>
		public override bool Perform()
		{
			// Nothing is checked here because Next cannot be reached until the checkbox is ticked.
			return true;
		}

		/// <summary>
		/// 加入者利用規定を表示します。
		/// </summary>
		private void ShowAgreement()
		{
			var form = new FormContractAgreement();
			if (form.ShowDialog() == DialogResult.Yes)
			{
				bContractAgree = true;
				// Enabling follows the other flag: accepting the agreement while bPrivacyPolicy is
				// false leaves the checkbox disabled until the privacy policy is accepted later.
				cbApplyService.Enabled = bPrivacyPolicy;
			}
			else
			{
				bContractAgree = false;
				cbApplyService.Enabled = false;
				// Clearing Checked raises CheckedChanged, which passes false as the fourth wizard
				// flag.
				cbApplyService.Checked = false;
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			form.Dispose();
		}

		/// <summary>
		/// 個人情報利用目的を表示します。
		/// </summary>
		private void ShowPrivacyPolicy()
		{
			var form = new FormPrivacyPolicy();
			// Any result other than Yes, including closing the dialog, counts as declining.
			if (form.ShowDialog() == DialogResult.Yes)
			{
				bPrivacyPolicy = true;
				cbApplyService.Enabled = bContractAgree;
			}
			else
			{
				bPrivacyPolicy = false;
				// Declining either document disables and clears the checkbox whatever the other
				// flag holds, which disables Next.
				cbApplyService.Enabled = false;
				cbApplyService.Checked = false;
			}
			form.Dispose();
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
			this.btnShowAgreement = new Button();
			this.lblConfirmContractAgreement = new Label();
			this.llblCirtificatePolicy = new LinkLabel();
			this.llblCertificatePractiseStatement = new LinkLabel();
			this.label2 = new Label();
			this.cbApplyService = new CheckBox();
			this.label1 = new Label();
			this.label4 = new Label();
			this.btnShowPrivacyPolicy = new Button();
			this.pictureBox1 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			this.label3 = new Label();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			((ISupportInitialize)(this.pictureBox2)).BeginInit();
			((ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// btnShowAgreement
			// 
			this.btnShowAgreement.Location = new Point(176, 170);
			this.btnShowAgreement.Name = "btnShowAgreement";
			this.btnShowAgreement.Size = new Size(260, 29);
			this.btnShowAgreement.TabIndex = 0;
			this.btnShowAgreement.Text = "加入者利用規定の表示";
			this.btnShowAgreement.UseVisualStyleBackColor = true;
			this.btnShowAgreement.Click += new EventHandler(this.btnShowAgreement_Click);
			// 
			// lblConfirmContractAgreement
			// 
			this.lblConfirmContractAgreement.AutoSize = true;
			this.lblConfirmContractAgreement.Font = new Font("MS UI Gothic", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.lblConfirmContractAgreement.Location = new Point(15, 21);
			this.lblConfirmContractAgreement.Name = "lblConfirmContractAgreement";
			this.lblConfirmContractAgreement.Size = new Size(138, 16);
			this.lblConfirmContractAgreement.TabIndex = 9;
			this.lblConfirmContractAgreement.Text = "規定文書への同意";
			// 
			// llblCirtificatePolicy
			// 
			this.llblCirtificatePolicy.AutoSize = true;
			this.llblCirtificatePolicy.Location = new Point(62, 81);
			this.llblCirtificatePolicy.Name = "llblCirtificatePolicy";
			this.llblCirtificatePolicy.Size = new Size(105, 12);
			this.llblCirtificatePolicy.TabIndex = 11;
			this.llblCirtificatePolicy.TabStop = true;
			this.llblCirtificatePolicy.Text = "証明書ポリシー（CP）";
			this.llblCirtificatePolicy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llblCirtificatePolicy_LinkClicked);
			// 
			// llblCertificatePractiseStatement
			// 
			this.llblCertificatePractiseStatement.AutoSize = true;
			this.llblCertificatePractiseStatement.Location = new Point(62, 108);
			this.llblCertificatePractiseStatement.Name = "llblCertificatePractiseStatement";
			this.llblCertificatePractiseStatement.Size = new Size(123, 12);
			this.llblCertificatePractiseStatement.TabIndex = 12;
			this.llblCertificatePractiseStatement.TabStop = true;
			this.llblCertificatePractiseStatement.Text = "認証運用規定（CPS）";
			this.llblCertificatePractiseStatement.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llblCertificatePractiseStatement_LinkClicked);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(27, 146);
			this.label2.Name = "label2";
			this.label2.Size = new Size(325, 12);
			this.label2.TabIndex = 13;
			this.label2.Text = "「加入者利用規定の表示」ボタンをクリックし、内容をご確認ください。";
			// 
			// cbApplyService
			// 
			this.cbApplyService.BackColor = SystemColors.Window;
			this.cbApplyService.CheckAlign = ContentAlignment.TopLeft;
			this.cbApplyService.FlatAppearance.BorderColor = Color.Black;
			this.cbApplyService.Location = new Point(50, 344);
			this.cbApplyService.Name = "cbApplyService";
			this.cbApplyService.Size = new Size(566, 32);
			this.cbApplyService.TabIndex = 15;
			this.cbApplyService.Text = "私は、「証明書ポリシー（CP）」、「認証運用規定（CPS）」、「加入者利用規定」、「個人情報利用目的」を理解し同意したうえで、本サービスを申込みます。";
			this.cbApplyService.TextAlign = ContentAlignment.TopLeft;
			this.cbApplyService.UseVisualStyleBackColor = false;
			this.cbApplyService.CheckedChanged += new EventHandler(this.cbApplyService_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(27, 51);
			this.label1.Name = "label1";
			this.label1.Size = new Size(486, 12);
			this.label1.TabIndex = 33;
			this.label1.Text = "セコムパスポート for G-ID 司法書士電子証明書（以下、「本サービス」という）の規定をご確認ください。";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(31, 223);
			this.label4.Name = "label4";
			this.label4.Size = new Size(337, 12);
			this.label4.TabIndex = 34;
			this.label4.Text = "「個人情報利用目的の表示」ボタンをクリックし、内容をご確認ください。";
			// 
			// btnShowPrivacyPolicy
			// 
			this.btnShowPrivacyPolicy.Location = new Point(176, 250);
			this.btnShowPrivacyPolicy.Name = "btnShowPrivacyPolicy";
			this.btnShowPrivacyPolicy.Size = new Size(260, 29);
			this.btnShowPrivacyPolicy.TabIndex = 35;
			this.btnShowPrivacyPolicy.Text = "個人情報利用目的の表示";
			this.btnShowPrivacyPolicy.UseVisualStyleBackColor = true;
			this.btnShowPrivacyPolicy.Click += new EventHandler(this.btnShowPrivacyPolicy_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Properties.Resources.PDF;
			this.pictureBox1.Location = new Point(41, 77);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(20, 20);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 36;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = Properties.Resources.PDF;
			this.pictureBox2.Location = new Point(41, 103);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(20, 20);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox2.TabIndex = 37;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = SystemColors.Window;
			this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox3.Location = new Point(33, 335);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(603, 50);
			this.pictureBox3.TabIndex = 39;
			this.pictureBox3.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(31, 309);
			this.label3.Name = "label3";
			this.label3.Size = new Size(563, 12);
			this.label3.TabIndex = 40;
			this.label3.Text = "すべてに同意いただけた場合は、下記の内容をご確認のうえ、チェックボックスにチェックを入れ、[次へ]をクリックしてください。";
			// 
			// RenewConfirmContractAgreementControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnShowPrivacyPolicy);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbApplyService);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.llblCertificatePractiseStatement);
			this.Controls.Add(this.llblCirtificatePolicy);
			this.Controls.Add(this.lblConfirmContractAgreement);
			this.Controls.Add(this.btnShowAgreement);
			this.Controls.Add(this.pictureBox3);
			this.Name = "RenewConfirmContractAgreementControl";
			this.Size = new Size(680, 400);
			this.Load += new EventHandler(this.RenewConfirmContractAgreementControl_Load);
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			((ISupportInitialize)(this.pictureBox2)).EndInit();
			((ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
