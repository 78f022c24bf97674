/*
 * Shows a fixed dialog telling the user that a newer version is published. The link label shows
 * the same resource URL that clicking it opens. OK closes the dialog, and because OK is also the
 * AcceptButton, Enter closes it too.
 */
using System;
using System.Windows.Forms;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// アプリケーション更新通知画面クラス
    /// </summary>
    public partial class FormApplicationUpdateNotice : Form
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FormApplicationUpdateNotice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新版ダウンロードページリンククリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llUpdateVersionData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link as visited, so it is drawn in the visited colour after the click.
            llUpdateVersionData.LinkVisited = true;
            // Passing a URL to Process.Start hands it to the shell, which opens it with the
            // default handler for that address.
            System.Diagnostics.Process.Start(Resources.UrlRenrevoUpdateVersionData);
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Also reached by pressing Enter, since btnOK is the form's AcceptButton.
            Close();
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUpdateNotice = new System.Windows.Forms.Label();
            this.llUpdateVersionData = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUpdateNotice
            // 
            this.lblUpdateNotice.Location = new System.Drawing.Point(20, 20);
            this.lblUpdateNotice.Name = "lblUpdateNotice";
            this.lblUpdateNotice.Size = new System.Drawing.Size(380, 40);
            this.lblUpdateNotice.TabIndex = 0;
            this.lblUpdateNotice.Text = "新しいバージョンの司法書士電子証明書管理ツールが公開されています。\r\n以下のページから最新版を入手してください。";
            // 
            // llUpdateVersionData
            // 
            this.llUpdateVersionData.AutoSize = true;
            this.llUpdateVersionData.Location = new System.Drawing.Point(20, 70);
            this.llUpdateVersionData.Name = "llUpdateVersionData";
            this.llUpdateVersionData.TabIndex = 1;
            this.llUpdateVersionData.TabStop = true;
            this.llUpdateVersionData.Text = Resources.UrlRenrevoUpdateVersionData;
            this.llUpdateVersionData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUpdateVersionData_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(325, 105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormApplicationUpdateNotice
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 140);
            this.Controls.Add(this.lblUpdateNotice);
            this.Controls.Add(this.llUpdateVersionData);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormApplicationUpdateNotice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Resources.CaptionLauncherTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUpdateNotice;
        private System.Windows.Forms.LinkLabel llUpdateVersionData;
        private System.Windows.Forms.Button btnOK;
    }
}
