/*
 * Runs a two-step wizard for viewing the description of a certificate. The first step selects a
 * file and the second shows the details. Only the active page is attached to the tab control,
 * always at index 0. Next advances only when the visible page's control reports success from
 * Perform, and every move re-runs the caption update and the new page's Setup. Going back from the
 * last page restores the Next button's text, handler and visibility.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// All navigation state lives in activeTabPageNumber together with tabPageList.
    /// </summary>
    public class FormViewCertificateDescriptionWizard : CertificateManagementFormBase
    {
        #region --- 内部変数
        /// <summary>
        /// Holds the two pages in step order. The tab control holds only the current one.
        /// </summary>
        private List< TabPage> tabPageList;
        /// <summary>
        /// Starts at 0 because that is the int default, so the wizard opens on file selection.
        /// </summary>
        private int activeTabPageNumber;
        private CertificateDescription certificateDescription;

        private System.ComponentModel.IContainer components = null;
        private TabControl ViewCertificateTabControl;
        internal Button btnNext;
        internal Button btnCancel;
        internal Button btnBack;

        public CertificateDescription CertificateDescription { get => certificateDescription; set => certificateDescription = value; }
        #endregion

        /// <summary>
        /// Creating the controls first is required before page 0 can be added. The caption starts
        /// as step 1 of 2.
        /// </summary>
        public FormViewCertificateDescriptionWizard( )
        {
            InitializeComponent( );
            tabPageList = new List< TabPage>( );
            GenerateTabPages( );
            this.ViewCertificateTabControl.TabPages.Add( tabPageList[ activeTabPageNumber]);
            SetWizardCaptionString( );
        }

        /// <summary>
        /// Runs Setup on the first page once the form loads.
        /// </summary>
        private void FormViewCertificateDescriptionWizard_Load( object sender, EventArgs e)
        {
            PostPageTransitionProcessing( );
        }

        /// <summary>
        /// On the last page this rewires Next back to advancing, hides and disables Back, and shows
        /// Next, Cancel and the control box before moving back.
        /// </summary>
        private void btnBack_Click( object sender, EventArgs e)
        {
            if( IsCurrentCompletePage( ))
            {
                SetNextButton( );
                SetWizardButtonVisibility( false, false, true, true, true, true, true);
            }

            TransitionPreviousTabPage( );
            PostPageTransitionProcessing( );
        }

        /// <summary>
        /// A false result from the page's Perform leaves the wizard on the current step.
        /// </summary>
        private void btnNext_Click( object sender, EventArgs e)
        {
            if( PrePageTransitionProcessing( ))
            {
                TransitionNextTabPage( );
                PostPageTransitionProcessing( );
            }
        }

        private void btnCancel_Click( object sender, EventArgs e)
        {
            Close( );
        }

        private void btnComplete_Click( object sender, EventArgs e)
        {
            Close( );
        }

        # region --- 画面がクローズされそうなイベント ---
        /// <summary>
        /// Every close, including Complete, asks for confirmation with a question icon. No cancels
        /// the close.
        /// </summary>
        private void FormViewCertificateDescriptionWizard_FormClosing( object sender, FormClosingEventArgs e)
        {
            string messageBoxMessage = Properties.Resources.MessageAskViewCertificateDescriptionCancelMessageBox;
            string messageBoxCaption = Properties.Resources.CaptionViewCertificateDescriptionCancelMessegeBox;
            if( MessageBox.Show( this, messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }
        # endregion

        /// <summary>
        /// Sets the three buttons and the title-bar control box in a single call.
        /// </summary>
        public void SetWizardButtonVisibility( bool backVisible, bool backEnabled, bool nextVisible, bool nextEnabled, bool cancelVisible, bool cancelEnabled, bool controlBoxVisible)
        {
            btnBack.Visible = backVisible;
            btnBack.Enabled = backEnabled;
            btnNext.Visible = nextVisible;
            btnNext.Enabled = nextEnabled;
            btnCancel.Visible = cancelVisible;
            btnCancel.Enabled = cancelEnabled;
            this.ControlBox = controlBoxVisible;
        }

        /// <summary>
        /// With two pages, complete is 1, so this is true on the detail page.
        /// </summary>
        public bool IsCurrentCompletePage( )
        {
            int current = activeTabPageNumber;
            int complete = this.tabPageList.Count - 1;

            return ( current >= complete);
        }

        /// <summary>
        /// Rewires Next so that clicking it closes the form.
        /// </summary>
        public void SetCompleteButton( )
        {
            this.btnNext.Text = Properties.Resources.ButtonNameComplete;
            this.btnNext.Click -= new System.EventHandler( btnNext_Click);
            this.btnNext.Click += new System.EventHandler( btnComplete_Click);
        }

        /// <summary>
        /// The resource text gets the access key and arrow appended, matching the designer's
        /// initial label.
        /// </summary>
        public void SetNextButton( )
        {
            this.btnNext.Text = Properties.Resources.ButtonNameNext + "(&N) >";
            this.btnNext.Click -= new System.EventHandler( btnComplete_Click);
            this.btnNext.Click += new System.EventHandler( btnNext_Click);
        }

        # region --- TabPageを生成する
        /// <summary>
        /// Explicit indices 0 and 1 fix the order: file selection first, then details.
        /// </summary>
        private void GenerateTabPages( )
        {
            ViewCertificateFilePathSelectionControl certificateFilePathSelectionControl = new ViewCertificateFilePathSelectionControl( );
            TabPage certificateFilePathSelectionTabPage = new TabPage( );
            certificateFilePathSelectionTabPage.Controls.Add( certificateFilePathSelectionControl);
            this.tabPageList.Insert( 0, certificateFilePathSelectionTabPage);

            ViewCertificateDescriptionControl viewCertificateDetailControl = new ViewCertificateDescriptionControl( );
            TabPage viewCertificateDetailTabPage = new TabPage( );
            viewCertificateDetailTabPage.Controls.Add( viewCertificateDetailControl);
            this.tabPageList.Insert( 1, viewCertificateDetailTabPage);
        }
        # endregion

        # region --- TabPageを遷移させる
        /// <summary>
        /// Removing before inserting keeps the single visible page at index 0.
        /// </summary>
        private void TransitionPreviousTabPage( )
        {
            ViewCertificateTabControl.TabPages.Remove( tabPageList[ activeTabPageNumber]);
            activeTabPageNumber--;
            ViewCertificateTabControl.TabPages.Insert( 0, tabPageList[ activeTabPageNumber]);
        }

        /// <summary>
        /// Same swap as going back, but moves forward one page.
        /// </summary>
        private void TransitionNextTabPage( )
        {
            ViewCertificateTabControl.TabPages.Remove( tabPageList[ activeTabPageNumber]);
            activeTabPageNumber++;
            ViewCertificateTabControl.TabPages.Insert( 0, tabPageList[ activeTabPageNumber]);
        }
        # endregion

        # region --- ページ遷移
        /// <summary>
        /// Only a CertificateManagementControl in the page's first slot can allow the wizard to
        /// advance. Any other control blocks it.
        /// </summary>
        private bool PrePageTransitionProcessing( )
        {
            int tabCount = 0;
            TabPage targetTabPage = ViewCertificateTabControl.TabPages[ tabCount];
            if( targetTabPage.Controls[ 0] is CertificateManagementControl)
            {
                if( !( targetTabPage.Controls[ tabCount] as CertificateManagementControl).Perform( ))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refreshes the caption, then asks the new page to prepare itself.
        /// </summary>
        private void PostPageTransitionProcessing( )
        {
            SetWizardCaptionString( );
            int tabCount = 0;
            TabPage targetTabPage = ViewCertificateTabControl.TabPages[ tabCount];
            if( targetTabPage.Controls[ 0] is CertificateManagementControl)
            {
                ( targetTabPage.Controls[ tabCount] as CertificateManagementControl).Setup( );
            }
        }

        /// <summary>
        /// For example, the detail page shows "2" of "2" in the suffix.
        /// </summary>
        private void SetWizardCaptionString( )
        {
            string captionBody = Properties.Resources.CaptionBodyViewCertificateDescription;
            string captionSuffix = string.Format( Properties.Resources.StringFormatCaptionSuffix, ( activeTabPageNumber + 1).ToString( ), this.tabPageList.Count.ToString( ));
            string caption = string.Format( "{0} {1}", captionBody, captionSuffix);
            this.Text = caption;
        }
        # endregion

        # region --- 内部コンポーネント処理
        /// <summary>
        /// Disposes the designer container when it exists, then the base form.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            if( disposing && ( components != null))
            {
                components.Dispose( );
            }

            base.Dispose( disposing);
        }

        /// <summary>
        /// Setting CancelButton to btnCancel lets Esc trigger Cancel. The near-zero tab item size
        /// hides the tab headers.
        /// </summary>
        private void InitializeComponent( )
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.ViewCertificateTabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 579, 409);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 27);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(377, 409);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(89, 28);
            this.btnBack.TabIndex = 10;
            this.btnBack.Text = "< 戻る(&B)";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(478, 409);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(89, 27);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "次へ(&N) >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ViewCertificateTabControl
            // 
            this.ViewCertificateTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.ViewCertificateTabControl.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.ViewCertificateTabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.ViewCertificateTabControl.Location = new System.Drawing.Point(2, 2);
            this.ViewCertificateTabControl.Name = "ViewCertificateTabControl";
            this.ViewCertificateTabControl.SelectedIndex = 0;
            this.ViewCertificateTabControl.Size = new System.Drawing.Size(680, 400);
            this.ViewCertificateTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ViewCertificateTabControl.TabIndex = 8;
            // 
            // FormViewCertificateDescriptionWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(684, 442);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.ViewCertificateTabControl);
            this.MaximizeBox = false;
            this.Name = "FormViewCertificateDescriptionWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "電子証明書の表示";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormViewCertificateDescriptionWizard_FormClosing);
            this.Load += new System.EventHandler(FormViewCertificateDescriptionWizard_Load);
            this.ResumeLayout(false);

        }
        # endregion
    }
}
