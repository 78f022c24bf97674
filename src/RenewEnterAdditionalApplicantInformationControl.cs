/*
 * A wizard step that collects a three-part telephone number, an optional office name and an
 * optional contact type with a free-text description, and writes them into the parent wizard's
 * RenewRequiredInfo. The Load handler caches the parent form as the wizard, and Setup, Perform and
 * the phone handlers all reach the wizard through that field. Setup fills the contact combo,
 * restores earlier values and sets the buttons, and the phone TextChanged events then keep Next
 * enabled only while all three parts hold text. Perform checks the number's format, stores every
 * input, and then rejects the step if the combined contact type and description exceed a
 * resource-defined length.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NLog;

namespace CertificateManagementTool
{
    public class RenewEnterAdditionalApplicantInformationControl : CertificateManagementControl
    {
        /// <summary>
        /// Parent wizard, set in the Load handler and null until then; every member that calls into
        /// it needs Load to have run first.
        /// </summary>
        private FormRenewProcedureWizard wizard;
        /// <summary>
        /// Holds the description typed before the contact type was switched to なし, so it can be put
        /// back when another type is chosen.
        /// </summary>
        private string contactDesc = string.Empty;

        public RenewEnterAdditionalApplicantInformationControl()
        {
            InitializeComponent();
            // The combo is still empty here, so its Text is "" rather than なし and the else branch
            // runs: the description box starts enabled and empty.
            SetContactDescriptionTextBoxVisibility();
        }

        /// <summary>
        /// 申込情報入力
        /// </summary>
        private void RenewEnterAdditionalApplicantInformationControl_Load(object sender, EventArgs e)
        {
            // An explicit cast: if the host form is of another type, this throws
            // InvalidCastException.
            this.wizard = (FormRenewProcedureWizard)this.ParentForm;
        }

        /// <summary>
        /// 市外局番にテキストが入力された際、入力の有無によって進むボタンのEnableを再チェックする
        /// </summary>
        private void tbAreaCode_TextChanged(object sender, EventArgs e)
        {
            EnableNextButtonIfPhoneNumberFilled();
        }

        /// <summary>
        /// 市内局番にテキストが入力された際、入力の有無によって進むボタンのEnableを再チェックする
        /// </summary>
        private void tbLocalAreaNumber_TextChanged(object sender, EventArgs e)
        {
            EnableNextButtonIfPhoneNumberFilled();
        }

        /// <summary>
        /// 加入者番号にテキストが入力された際、入力の有無によって進むボタンのEnableを再チェックする
        /// </summary>
        private void tbSubscriberNumber_TextChanged(object sender, EventArgs e)
        {
            EnableNextButtonIfPhoneNumberFilled();
        }

        /// <summary>
        /// 連絡項目が変化した際、それによって連絡内容のVisibilityを変更する
        /// </summary>
        private void cbContactTypeSelection_TextChanged(object sender, EventArgs e)
        {
            SetContactDescriptionTextBoxVisibility();
        }

        /// <summary>
        /// 矯正コントロールを呼び出る時その内容をセットアップする
        /// </summary>
        public override void Setup()
        {
            this.wizard.SetNextButtonAsNext();
            // Runs after SetNextButtonAsNext, so the Next enabled state reflects whatever phone
            // text is already in the boxes when the step is shown again.
            EnableNextButtonIfPhoneNumberFilled();
            SetEmailAddressLabel();
            // Must come before the next line, because WinForms throws ArgumentOutOfRangeException
            // when SelectedIndex is set on a combo with no items.
            SetupContactTypeComboBoxSelection();
            // The enum value is used directly as the item position, so enum order must match the
            // order in which SetupContactTypeComboBoxSelection adds items.
            this.cbContactTypeSelection.SelectedIndex = (int)wizard.RenewRequiredInfo.RenewContactType;
            if (this.cbContactTypeSelection.SelectedIndex != (int)RenewRequiredInfo.RenewContactTypeEnum.None)
            {
                // This runs after the TextChanged handler, so the stored description wins. An
                // empty note was saved as OmitSymbol, so that symbol shows as an empty box.
                this.tbContactDescription.Text = wizard.RenewRequiredInfo.RenewContactDescription.Code == Properties.Resources.OmitSymbol ? string.Empty : wizard.RenewRequiredInfo.RenewContactDescription.Code;
            }
        }

        /// <summary>
        /// Performメソッドの内容を全て変更する
        /// </summary>
        public override bool Perform()
        {
            // Nothing is stored when the format check fails; the user stays on the step with the
            // message shown.
            var telephone = GetRenrevoTelephoneNumber();
            if (!telephone.IsValidFormat())
            {
                ShowErrorMessageBox(telephone);
                return false;
            }
            // The length check below reads RenewRequiredInfo, not the text boxes, so storing must
            // come first; when that check fails, the values are already stored.
            SetInputText(telephone);

            return CheckMaxRequiredInfo();
        }

        /// <summary>
        /// 連絡項目と連絡内容の合計値の文字列長が規定の値を超えていないかを確認する
        /// </summary>
        /// <returns>
        /// true:文字列長が規定値未満
        /// false:文字列長が規定値を超えている
        /// </returns>
        protected virtual bool CheckMaxRequiredInfo()
        {
            // Example: a 4-character display name, a 1-character separator and a 200-character
            // description (the text box MaxLength) give 205 characters. An empty description
            // counts as the length of OmitSymbol.
            string requiredInfoString = string.Format("{0}{1}{2}"
                              , wizard.RenewRequiredInfo.RenewContactTypeGetDisplayName()
                              , Properties.Resources.RenewRequiredInfoSeparator
                              , wizard.RenewRequiredInfo.RenewContactDescription.Code
                              );
            // int.Parse throws FormatException if the resource value isn't an integer.
            int requiredInfoMaxLength = int.Parse(Properties.Resources.MaxLengthRenewRequiredInfo);
            // A total equal to the maximum passes; only longer strings are rejected.
            if (requiredInfoString.Length > requiredInfoMaxLength)
            {
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_12605_ExceedMaxLengthOfRenewReqiredInfo);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力された情報をセットする
        /// </summary>
        /// <param name="telephone">電話番号</param>
        protected virtual void SetInputText(RenrevoTelephoneNumber telephone)
        {
            this.wizard.RenewRequiredInfo.TelephoneNumber = telephone;
            // An empty office name is stored as OmitSymbol instead of an empty string.
            this.wizard.RenewRequiredInfo.OfficeName = new RenrevoCodeBase(string.IsNullOrEmpty(this.tbOfficeName.Text) ? Properties.Resources.OmitSymbol : this.tbOfficeName.Text);
            // The combo position is turned back into the enum, the reverse of the mapping in
            // Setup.
            this.wizard.RenewRequiredInfo.RenewContactType = (RenewRequiredInfo.RenewContactTypeEnum) Enum.ToObject(typeof(RenewRequiredInfo.RenewContactTypeEnum), this.cbContactTypeSelection.SelectedIndex);
            string renewContactDescInfoString = this.tbContactDescription.Text;
            // Line breaks from the multiline box are removed, so "A" + NewLine + "B" is stored as
            // "AB" and the description stays on one line.
            renewContactDescInfoString = renewContactDescInfoString.Replace(Environment.NewLine, "");
            if (string.IsNullOrEmpty(renewContactDescInfoString))
            {
                // Setup maps OmitSymbol back to an empty box, so an empty note round-trips.
                renewContactDescInfoString = Properties.Resources.OmitSymbol;
            }
            this.wizard.RenewRequiredInfo.RenewContactDescription = new RenrevoCodeBase(renewContactDescInfoString);
        }

        /// <summary>
        /// 電話番号が正しくない場合エラーメッセージを表示する
        /// </summary>
        /// <param name="telephone">電話番号</param>
        protected virtual void ShowErrorMessageBox(RenrevoTelephoneNumber telephone)
        {
            telephone.ShowErrorMessageBox(this);
        }

        /// <summary>
        /// テキストボックスに入力された電話番号から電話番号型を生成して返す
        /// </summary>
        /// <returns>RenrevoTelephoneNumber</returns>
        protected virtual RenrevoTelephoneNumber GetRenrevoTelephoneNumber()
        {
            // Example: "03", "1234" and "5678" become "03-1234-5678"; the format check is left to
            // RenrevoTelephoneNumber.
            return new RenrevoTelephoneNumber(string.Format("{0}-{1}-{2}", this.tbAreaCode.Text, this.tbLocalAreaNumber.Text, this.tbSubscriberNumber.Text));
        }

        /// <summary>
        /// 利用者アドレスをセットする
        /// </summary>
        private void SetEmailAddressLabel()
        {
            // Shown read-only; this step never writes the address back.
            this.lblEmailValue.Text = wizard.RenewRequiredInfo.EmailAddress.Code;
        }

        /// <summary>
        /// 電話番号のテキストボックスがすべて入力されているかどうか
        /// </summary>
        /// <returns>すべての電話番号のテキストボックスに入力があるかどうか</returns>
        private bool IsTelephoneNumberFilled()
        {
            // Only emptiness is tested, so a space counts as filled; the real format check happens
            // in Perform.
            return this.tbAreaCode.Text != string.Empty
                            && this.tbLocalAreaNumber.Text != string.Empty
                            && this.tbSubscriberNumber.Text != string.Empty;
        }

        /// <summary>
        /// 連絡内容のテキストボックスの表示・非表示をセットする
        /// </summary>
        private void SetContactDescriptionTextBoxVisibility()
        {
            // Compares against a literal rather than a resource. Example: with "abc" typed,
            // choosing なし saves "abc" into contactDesc and clears and disables the box, and
            // choosing another type puts "abc" back.
            if (this.cbContactTypeSelection.Text == "なし")
            {
                this.contactDesc = this.tbContactDescription.Text;
                this.tbContactDescription.Text = "";
                this.tbContactDescription.Enabled = false;
            }
            else
            {
                this.tbContactDescription.Text = this.contactDesc;
                this.tbContactDescription.Enabled = true;
            }
        }

        private void SetupContactTypeComboBoxSelection()
        {
            // Setup runs each time the step is shown; this guard keeps the items from being added
            // twice.
            if(this.cbContactTypeSelection.Items.Count > 0)
            {
                return;
            }
            List<KeyValuePair<int, string>> renewContactTypeList = new List<KeyValuePair<int, string>>();
            renewContactTypeList.Add(new KeyValuePair<int, string>(1, Properties.Resources.RenewContactShortDescSelectionNone));
            renewContactTypeList.Add(new KeyValuePair<int, string>(2, Properties.Resources.RenewContactShortDescSelectionDeposit));
            renewContactTypeList.Add(new KeyValuePair<int, string>(3, Properties.Resources.RenewContactShortDescSelectionOthers));
            foreach (KeyValuePair<int, string> value in renewContactTypeList)
            {
                this.cbContactTypeSelection.Items.Add(value.Value);
            }
        }

        /// <summary>
        /// 電話番号のテキストボックスがすべて入力されている時のみ、
        /// 進むボタンをEnableする
        /// </summary>
        private void EnableNextButtonIfPhoneNumberFilled()
        {
            if (IsTelephoneNumberFilled())
            {
                // The two calls differ only in the Next enabled argument. Every other button stays
                // visible and enabled.
                this.wizard.SetWizardButtonVisibility(
                                      WizardButton.VISIBLE,
                                      WizardButton.ENABLE,
                                      WizardButton.VISIBLE,
                                      WizardButton.ENABLE,
                                      WizardButton.VISIBLE,
                                      WizardButton.ENABLE,
                                      WizardButton.VISIBLE
                );
            }
            else
            {
                // Same layout as above except the fourth argument, which is DISABLE while any
                // phone part is empty.
                this.wizard.SetWizardButtonVisibility(
                                      WizardButton.VISIBLE,
                                      WizardButton.ENABLE,
                                      WizardButton.VISIBLE,
                                      WizardButton.DISABLE,
                                     WizardButton.VISIBLE,
                                     WizardButton.ENABLE,
                                     WizardButton.VISIBLE
                );
            }
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base class release the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the TextChanged events for the three phone boxes and the
        /// contact combo, plus the Load event; the phone parts are limited to 5 characters, the
        /// description to 200 and the office name to 256.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cbContactTypeSelection = new System.Windows.Forms.ComboBox();
            this.lblContactType = new System.Windows.Forms.Label();
            this.tbContactDescription = new System.Windows.Forms.TextBox();
            this.lblContactDesc = new System.Windows.Forms.Label();
            this.gbContact = new System.Windows.Forms.GroupBox();
            this.lblExampleSentence1 = new System.Windows.Forms.Label();
            this.lblExampleSentence2 = new System.Windows.Forms.Label();
            this.lblExampleTitle = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblEmailTitle = new System.Windows.Forms.Label();
            this.tbSubscriberNumber = new System.Windows.Forms.TextBox();
            this.lblEmailValue = new System.Windows.Forms.Label();
            this.tbLocalAreaNumber = new System.Windows.Forms.TextBox();
            this.tbAreaCode = new System.Windows.Forms.TextBox();
            this.lblOfficeName = new System.Windows.Forms.Label();
            this.lblTelephoneNumber = new System.Windows.Forms.Label();
            this.tbOfficeName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gbContact.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(241, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "下記の項目を入力し、[次へ]をクリックしてください。";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(14, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(227, 16);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "【申込内容③】必要事項の入力";
            // 
            // cbContactTypeSelection
            // 
            this.cbContactTypeSelection.DisplayMember = "なし";
            this.cbContactTypeSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContactTypeSelection.FormattingEnabled = true;
            this.cbContactTypeSelection.Location = new System.Drawing.Point(108, 22);
            this.cbContactTypeSelection.Name = "cbContactTypeSelection";
            this.cbContactTypeSelection.Size = new System.Drawing.Size(255, 20);
            this.cbContactTypeSelection.TabIndex = 130;
            this.cbContactTypeSelection.TextChanged += new System.EventHandler(this.cbContactTypeSelection_TextChanged);
            // 
            // lblContactType
            // 
            this.lblContactType.AutoSize = true;
            this.lblContactType.Location = new System.Drawing.Point(50, 25);
            this.lblContactType.Name = "lblContactType";
            this.lblContactType.Size = new System.Drawing.Size(55, 12);
            this.lblContactType.TabIndex = 120;
            this.lblContactType.Text = "連絡項目:";
            this.lblContactType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbContactDescription
            // 
            this.tbContactDescription.Location = new System.Drawing.Point(108, 56);
            this.tbContactDescription.MaxLength = 200;
            this.tbContactDescription.Multiline = true;
            this.tbContactDescription.Name = "tbContactDescription";
            this.tbContactDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbContactDescription.Size = new System.Drawing.Size(496, 82);
            this.tbContactDescription.TabIndex = 150;
            // 
            // lblContactDesc
            // 
            this.lblContactDesc.AutoSize = true;
            this.lblContactDesc.Location = new System.Drawing.Point(50, 60);
            this.lblContactDesc.Name = "lblContactDesc";
            this.lblContactDesc.Size = new System.Drawing.Size(55, 12);
            this.lblContactDesc.TabIndex = 140;
            this.lblContactDesc.Text = "連絡内容:";
            this.lblContactDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbContact
            // 
            this.gbContact.Controls.Add(this.lblExampleSentence1);
            this.gbContact.Controls.Add(this.lblExampleSentence2);
            this.gbContact.Controls.Add(this.lblExampleTitle);
            this.gbContact.Controls.Add(this.lblNote);
            this.gbContact.Controls.Add(this.lblContactDesc);
            this.gbContact.Controls.Add(this.tbContactDescription);
            this.gbContact.Controls.Add(this.lblContactType);
            this.gbContact.Controls.Add(this.cbContactTypeSelection);
            this.gbContact.Location = new System.Drawing.Point(41, 169);
            this.gbContact.Name = "gbContact";
            this.gbContact.Size = new System.Drawing.Size(621, 202);
            this.gbContact.TabIndex = 152;
            this.gbContact.TabStop = false;
            this.gbContact.Text = "連絡事項（任意）";
            // 
            // lblExampleSentence1
            // 
            this.lblExampleSentence1.AutoSize = true;
            this.lblExampleSentence1.Location = new System.Drawing.Point(186, 167);
            this.lblExampleSentence1.Name = "lblExampleSentence1";
            this.lblExampleSentence1.Size = new System.Drawing.Size(239, 12);
            this.lblExampleSentence1.TabIndex = 154;
            this.lblExampleSentence1.Text = "振込金額が不足していたため、2回振込みました。";
            // 
            // lblExampleSentence2
            // 
            this.lblExampleSentence2.AutoSize = true;
            this.lblExampleSentence2.Location = new System.Drawing.Point(186, 180);
            this.lblExampleSentence2.Name = "lblExampleSentence2";
            this.lblExampleSentence2.Size = new System.Drawing.Size(189, 12);
            this.lblExampleSentence2.TabIndex = 153;
            this.lblExampleSentence2.Text = "サンプル銀行\u3000中央支店\u3000普通\u3000123456";
            // 
            // lblExampleTitle
            // 
            this.lblExampleTitle.AutoSize = true;
            this.lblExampleTitle.Location = new System.Drawing.Point(129, 167);
            this.lblExampleTitle.Name = "lblExampleTitle";
            this.lblExampleTitle.Size = new System.Drawing.Size(47, 12);
            this.lblExampleTitle.TabIndex = 152;
            this.lblExampleTitle.Text = "記入例：";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.Location = new System.Drawing.Point(129, 151);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(307, 12);
            this.lblNote.TabIndex = 151;
            this.lblNote.Text = "連絡項目をプルダウンから選択し、連絡内容を入力してください。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(319, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 37;
            this.label5.Text = "－";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(224, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 36;
            this.label2.Text = "－";
            // 
            // lblEmailTitle
            // 
            this.lblEmailTitle.AutoSize = true;
            this.lblEmailTitle.Location = new System.Drawing.Point(75, 142);
            this.lblEmailTitle.Name = "lblEmailTitle";
            this.lblEmailTitle.Size = new System.Drawing.Size(71, 12);
            this.lblEmailTitle.TabIndex = 100;
            this.lblEmailTitle.Text = "メールアドレス:";
            this.lblEmailTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSubscriberNumber
            // 
            this.tbSubscriberNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbSubscriberNumber.Location = new System.Drawing.Point(339, 68);
            this.tbSubscriberNumber.MaxLength = 5;
            this.tbSubscriberNumber.Name = "tbSubscriberNumber";
            this.tbSubscriberNumber.Size = new System.Drawing.Size(71, 19);
            this.tbSubscriberNumber.TabIndex = 70;
            this.tbSubscriberNumber.TextChanged += new System.EventHandler(this.tbSubscriberNumber_TextChanged);
            // 
            // lblEmailValue
            // 
            this.lblEmailValue.AutoSize = true;
            this.lblEmailValue.Location = new System.Drawing.Point(152, 142);
            this.lblEmailValue.Name = "lblEmailValue";
            this.lblEmailValue.Size = new System.Drawing.Size(77, 12);
            this.lblEmailValue.TabIndex = 110;
            this.lblEmailValue.Text = "Email address";
            this.lblEmailValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLocalAreaNumber
            // 
            this.tbLocalAreaNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbLocalAreaNumber.Location = new System.Drawing.Point(245, 68);
            this.tbLocalAreaNumber.MaxLength = 5;
            this.tbLocalAreaNumber.Name = "tbLocalAreaNumber";
            this.tbLocalAreaNumber.Size = new System.Drawing.Size(71, 19);
            this.tbLocalAreaNumber.TabIndex = 60;
            this.tbLocalAreaNumber.TextChanged += new System.EventHandler(this.tbLocalAreaNumber_TextChanged);
            // 
            // tbAreaCode
            // 
            this.tbAreaCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbAreaCode.Location = new System.Drawing.Point(151, 68);
            this.tbAreaCode.MaxLength = 5;
            this.tbAreaCode.Name = "tbAreaCode";
            this.tbAreaCode.Size = new System.Drawing.Size(71, 19);
            this.tbAreaCode.TabIndex = 50;
            this.tbAreaCode.TextChanged += new System.EventHandler(this.tbAreaCode_TextChanged);
            // 
            // lblOfficeName
            // 
            this.lblOfficeName.AutoSize = true;
            this.lblOfficeName.Location = new System.Drawing.Point(48, 99);
            this.lblOfficeName.Name = "lblOfficeName";
            this.lblOfficeName.Size = new System.Drawing.Size(99, 12);
            this.lblOfficeName.TabIndex = 80;
            this.lblOfficeName.Text = "事務所名称(任意):";
            this.lblOfficeName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTelephoneNumber
            // 
            this.lblTelephoneNumber.AutoSize = true;
            this.lblTelephoneNumber.Location = new System.Drawing.Point(59, 71);
            this.lblTelephoneNumber.Name = "lblTelephoneNumber";
            this.lblTelephoneNumber.Size = new System.Drawing.Size(87, 12);
            this.lblTelephoneNumber.TabIndex = 40;
            this.lblTelephoneNumber.Text = "電話番号(必須):";
            this.lblTelephoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOfficeName
            // 
            this.tbOfficeName.Location = new System.Drawing.Point(151, 96);
            this.tbOfficeName.MaxLength = 256;
            this.tbOfficeName.Name = "tbOfficeName";
            this.tbOfficeName.Size = new System.Drawing.Size(494, 19);
            this.tbOfficeName.TabIndex = 90;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(425, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 111;
            this.label11.Text = "（半角数字）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(152, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(266, 12);
            this.label3.TabIndex = 153;
            this.label3.Text = "事務所住所あてに書類を送付する場合に使用します。 ";
            // 
            // RenewEnterAdditionalApplicantInformationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.gbContact);
            this.Controls.Add(this.tbOfficeName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTelephoneNumber);
            this.Controls.Add(this.lblOfficeName);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tbAreaCode);
            this.Controls.Add(this.tbLocalAreaNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblEmailValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSubscriberNumber);
            this.Controls.Add(this.lblEmailTitle);
            this.Name = "RenewEnterAdditionalApplicantInformationControl";
            this.Size = new System.Drawing.Size(680, 400);
            this.Load += new System.EventHandler(this.RenewEnterAdditionalApplicantInformationControl_Load);
            this.gbContact.ResumeLayout(false);
            this.gbContact.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cbContactTypeSelection;
        private System.Windows.Forms.Label lblContactType;
        private System.Windows.Forms.TextBox tbContactDescription;
        private System.Windows.Forms.Label lblContactDesc;
        private System.Windows.Forms.GroupBox gbContact;
        private System.Windows.Forms.Label lblExampleSentence1;
        private System.Windows.Forms.Label lblExampleSentence2;
        private System.Windows.Forms.Label lblExampleTitle;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblEmailTitle;
        private System.Windows.Forms.TextBox tbSubscriberNumber;
        private System.Windows.Forms.Label lblEmailValue;
        private System.Windows.Forms.TextBox tbLocalAreaNumber;
        private System.Windows.Forms.TextBox tbAreaCode;
        private System.Windows.Forms.Label lblOfficeName;
        private System.Windows.Forms.Label lblTelephoneNumber;
        private System.Windows.Forms.TextBox tbOfficeName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
    }
}
