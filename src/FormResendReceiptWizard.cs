/*
 * Runs a three-step wizard for resending a receipt. The form keeps all step pages in a list but
 * shows only one at a time in its tab control, always at index 0. Before moving forward, Next asks
 * the visible page's CertificateManagementControl to Perform, and it only advances if that returns
 * true. After every move, and once on Load, the caption is refreshed and the new page's control
 * runs Setup. Closing the form by any route first asks the user to confirm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// The Back, Next and Cancel buttons drive the steps. activeTabPageNumber is the one cursor
    /// that the transition, caption and last-page checks all read.
    /// </summary>
    public class FormResendReceiptWizard : CertificateManagementFormBase
    {
        #region --- 内部変数
        /// <summary>
        /// Holds every step page in wizard order. Only the page at activeTabPageNumber is attached
        /// to the tab control at any moment.
        /// </summary>
        private List< TabPage> tabPageList;
        /// <summary>
        /// Indexes tabPageList and starts at the int default of 0, so the wizard opens on the first
        /// page.
        /// </summary>
        private int activeTabPageNumber;
        /// <summary>
        /// This field and the two below are only read or written through the public properties that
        /// follow.
        /// </summary>
        private CertificateDescription certificateDescription;
        private ReceiptData receiptData;
        private ResendReceiptCheckService resendReceiptCheckService;

        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnBack;
        private Button btnNext;
        private TabControl ResendReceiptTabControl;

        public CertificateDescription CertificateDescription { get => certificateDescription; set => certificateDescription = value; }
        public ReceiptData ReceiptData { get => receiptData; set => receiptData = value; }
        public ResendReceiptCheckService ResendReceiptCheckService { get => resendReceiptCheckService; set => resendReceiptCheckService = value; }
        #endregion

        /// <summary>
        /// InitializeComponent must run first because it creates the tab control that the first
        /// page is added to. The caption is set here, so it already reads as step 1 before Load.
        /// </summary>
        public FormResendReceiptWizard( )
        {
            InitializeComponent( );
            tabPageList = new List< TabPage>( );
            GenerateTabPages( );
            this.ResendReceiptTabControl.TabPages.Add( tabPageList[ activeTabPageNumber]);
            SetWizardCaptionString( );
        }

        /// <summary>
        /// Setup for the first page is deferred to Load, after construction has finished and the
        /// page is attached.
        /// </summary>
        private void FormResendReceiptWizard_Load( object sender, EventArgs e)
        {
            PostPageTransitionProcessing( );
        }

        /// <summary>
        /// Leaving the last page puts the Next label back before stepping back. The previous page
        /// then gets Setup again.
        /// </summary>
        private void btnBack_Click( object sender, EventArgs e)
        {
            if( IsCurrentCompletePage( ))
            {
                this.btnNext.Text = Properties.Resources.ButtonNameNext;
            }

            TransitionPreviousTabPage( );
            PostPageTransitionProcessing( );
        }

        /// <summary>
        /// The transition is skipped when the visible page refuses, so the user stays on the same
        /// step.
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
        /// Cancel, Complete and the title-bar close box all end here through Close. Answering No
        /// sets e.Cancel, which keeps the wizard open.
        /// </summary>
        private void FormResendReceiptWizard_FormClosing( object sender, FormClosingEventArgs e)
        {
            string messageBoxMessage = Properties.Resources.MessageAskResendReceiptCancelMessegeBox;
            string messageBoxCaption = Properties.Resources.CaptionResendReceiptCancelMessegeBox;
            if( MessageBox.Show( this, messageBoxMessage, messageBoxCaption, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }
        # endregion

        /// <summary>
        /// One call sets all three buttons and the title-bar control box. A page can use it to lock
        /// navigation, for example while it is working.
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
        /// With three pages, complete is 2, so this is true only once activeTabPageNumber reaches
        /// index 2.
        /// </summary>
        public bool IsCurrentCompletePage( )
        {
            int complete = this.tabPageList.Count - 1;

            return ( activeTabPageNumber >= complete);
        }

        /// <summary>
        /// Rewires the same button so that its next click closes the form instead of advancing.
        /// btnNext_Click is removed first so only the complete handler is added.
        /// </summary>
        public void SetCompleteButton( )
        {
            this.btnNext.Text = Properties.Resources.ButtonNameComplete;
            this.btnNext.Click -= new System.EventHandler( btnNext_Click);
            this.btnNext.Click += new System.EventHandler( btnComplete_Click);
        }

        /// <summary>
        /// Reverses SetCompleteButton: restores the Next label and the advancing handler.
        /// </summary>
        public void SetNextButton( )
        {
            this.btnNext.Text = Properties.Resources.ButtonNameNext;
            this.btnNext.Click -= new System.EventHandler( btnComplete_Click);
            this.btnNext.Click += new System.EventHandler( btnNext_Click);
        }

        # region --- TabPageを生成する
        /// <summary>
        /// Inserting at 0, 1 and 2 in turn is the same as appending. Index order here is the step
        /// order that the transitions walk through.
        /// </summary>
        private void GenerateTabPages( )
        {
            ResendReceiptCertificateFilePathSelectionControl certificateFilePathSelectionControl = new ResendReceiptCertificateFilePathSelectionControl( );
            TabPage certificateFilePathSelectionTabPage = new TabPage( );
            certificateFilePathSelectionTabPage.Controls.Add( certificateFilePathSelectionControl);
            this.tabPageList.Insert( 0, certificateFilePathSelectionTabPage);

            ResendReceiptConfirmReceiptControl sendReceiptConfirmReceiptControl = new ResendReceiptConfirmReceiptControl( );
            TabPage sendReceiptConfirmReceiptTabPage = new TabPage( );
            sendReceiptConfirmReceiptTabPage.Controls.Add( sendReceiptConfirmReceiptControl);
            this.tabPageList.Insert( 1, sendReceiptConfirmReceiptTabPage);

            ResendReceiptCompleteControl sendReceiptCompleteControl = new ResendReceiptCompleteControl( );
            TabPage sendReceiptCompleteTabPage = new TabPage( );
            sendReceiptCompleteTabPage.Controls.Add( sendReceiptCompleteControl);
            this.tabPageList.Insert( 2, sendReceiptCompleteTabPage);
        }
        # endregion

        # region --- TabPageを遷移させる
        /// <summary>
        /// The current page is removed before the previous one is inserted at 0. This keeps exactly
        /// one page in the control, which is what the index-0 lookups in the processing methods
        /// expect.
        /// </summary>
        private void TransitionPreviousTabPage( )
        {
            ResendReceiptTabControl.TabPages.Remove( tabPageList[ activeTabPageNumber]);
            activeTabPageNumber--;
            ResendReceiptTabControl.TabPages.Insert( 0, tabPageList[ activeTabPageNumber]);
        }

        /// <summary>
        /// Mirrors TransitionPreviousTabPage but moves the cursor forward by one.
        /// </summary>
        private void TransitionNextTabPage( )
        {
            ResendReceiptTabControl.TabPages.Remove( tabPageList[ activeTabPageNumber]);
            activeTabPageNumber++;
            ResendReceiptTabControl.TabPages.Insert( 0, tabPageList[ activeTabPageNumber]);
        }
        # endregion

        # region --- ページ遷移
        /// <summary>
        /// Reads the first control of the visible page. If it is not a
        /// CertificateManagementControl, false is returned, so Next never advances past such a
        /// page.
        /// </summary>
        private bool PrePageTransitionProcessing( )
        {
            int tabCount = 0;
            TabPage targetTabPage = ResendReceiptTabControl.TabPages[ tabCount];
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
        /// The caption is updated before Setup, so it already shows the new step number while the
        /// page prepares itself.
        /// </summary>
        private void PostPageTransitionProcessing( )
        {
            SetWizardCaptionString( );
            int tabCount = 0;
            TabPage targetTabPage = ResendReceiptTabControl.TabPages[ tabCount];
            if( targetTabPage.Controls[ 0] is CertificateManagementControl)
            {
                ( targetTabPage.Controls[ tabCount] as CertificateManagementControl).Setup( );
            }
        }

        /// <summary>
        /// For example, on index 1 of 3 pages the suffix format receives "2" and "3".
        /// </summary>
        private void SetWizardCaptionString( )
        {
            string captionBody = Properties.Resources.CaptionBodyResendReceipt;
            string captionSuffix = string.Format( Properties.Resources.StringFormatCaptionSuffix, ( activeTabPageNumber + 1).ToString( ), this.tabPageList.Count.ToString( ));
            string wizardText = string.Format( "{0} {1}", captionBody, captionSuffix);
            this.Text = wizardText;
        }
        # endregion

        # region --- 内部コンポーネント処理
        protected override void Dispose( bool disposing)
        {
            if( disposing && ( components != null))
            {
                components.Dispose( );
            }

            base.Dispose( disposing);
        }

        /// <summary>
        /// FlatButtons with a fixed 0-by-1 item size shrinks the tab strip to almost nothing, so
        /// pages change only through the wizard buttons.
        /// </summary>
        private void InitializeComponent( )
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.ResendReceiptTabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 574, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 27);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(372, 412);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(89, 28);
            this.btnBack.TabIndex = 18;
            this.btnBack.Text = "< 戻る(&B)";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(473, 412);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(89, 27);
            this.btnNext.TabIndex = 17;
            this.btnNext.Text = "次へ(&N) >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ResendReceiptTabControl
            // 
            this.ResendReceiptTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.ResendReceiptTabControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ResendReceiptTabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.ResendReceiptTabControl.Location = new System.Drawing.Point(2, 3);
            this.ResendReceiptTabControl.Name = "ResendReceiptTabControl";
            this.ResendReceiptTabControl.SelectedIndex = 0;
            this.ResendReceiptTabControl.Size = new System.Drawing.Size(680, 400);
            this.ResendReceiptTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ResendReceiptTabControl.TabIndex = 16;
            // 
            // FormResendReceiptWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 442);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.ResendReceiptTabControl);
            this.MaximizeBox = false;
            this.Name = "FormResendReceiptWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "受領書の再送信";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormResendReceiptWizard_FormClosing);
            this.Load += new System.EventHandler(FormResendReceiptWizard_Load);
            this.ResumeLayout(false);

        }
        # endregion
    }
}
