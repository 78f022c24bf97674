/*
 * Wizard page that downloads the PKCS#12 data on a BackgroundWorker as soon as it is set up,
 * reports the result, and on Next asks the server to delete its copy of the file. Setup resets the
 * labels and progress bar and starts the worker. DoWork calls the download service on the worker
 * thread, closes the web response in a finally block, and sets a true or false result.
 * RunWorkerCompleted, raised on the thread that started the worker, updates the labels and wizard
 * buttons or shows an error box. Perform then posts the identifier and CSRF token, stored earlier
 * on the download service, to the deletion URL.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    public partial class ProgressCertificateDownloadingControl : CertificateManagementControl
    {
        /// <summary>
        /// ウィザードフォーム
        /// </summary>
        private FormObtainCertificateWizard wizard;

        /// <summary>
        /// Set from each progress report to the bool carried in UserState.
        /// </summary>
        private bool downloadStatus;

        public ProgressCertificateDownloadingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コントロールロード イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressCertificateDownloadingControl_Load(object sender, EventArgs e)
        {
            wizard = (FormObtainCertificateWizard)ParentForm;
        }

        /// <summary>
        /// 電子証明書ダウンロードの進捗ページ 初期化処理
        /// </summary>
        public override void Setup()
        {
            // Buttons are set before the download starts. The completion handler sets them again
            // once the result is known.
            wizard.SetWizardButtonVisibility(true, false, true, false, true, false, false);

            this.lblDownloadProgressSentence.Text = Properties.Resources.LabelDownloadProgressSentence_Downloading;
            this.lblClickNextSentence.Text = string.Empty;

            // CertificateDownloadSequence returns as soon as the worker is started, so Setup does
            // not wait for the download. The outcome arrives later in RunWorkerCompleted.
            if (!this.CertificateDownloadSequence())
            {
                wizard.SetWizardButtonVisibility(true, false, true, false, true, true, false);
            }
        }

        /// <summary>
        /// 電子証明書ダウンロードの進捗ページ 実行処理
        /// </summary>
        /// <returns></returns>
        public override bool Perform()
        {
            // CaServer側の配布用領域のファイル削除を実行
            if (!this.DeleteDownloadFileOnCaServer())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 電子証明書をダウンロードして、保存する
        /// </summary>
        /// <returns></returns>
        private bool CertificateDownloadSequence()
        {
            // ProgressBarの初期化処理
            CertificateDownloadProgressBar.Minimum = 0;
            CertificateDownloadProgressBar.Maximum = 100;
            // Resetting Value to 0 matters when the page is shown again after an earlier run left
            // the bar at 100.
            CertificateDownloadProgressBar.Value = 0;

            // 進捗状態を表示するProgressBarを操作するプロパティ値を初期化
            CertificateDownloadBackgroundWorker.WorkerReportsProgress = true;
            // 処理の中で中断できるようにするプロパティ値を初期化
            CertificateDownloadBackgroundWorker.WorkerSupportsCancellation = true;

            // 進捗値の最大値 100% を引数に渡して、別スレッドでダウンロード処理をキック
            CertificateDownloadBackgroundWorker.RunWorkerAsync(100);

            // Returns without waiting. RunWorkerAsync throws InvalidOperationException if the
            // worker is still busy, so this expects any earlier run to have finished.
            return true;
        }

        /// <summary>
        /// DoWorkイベントハンドラ
        /// 別スレッドで電子証明書をダウンロードして、保存する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CertificateDownloadBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker itself is passed to DownloadPkcs12RawData, which runs on this background
            // thread.
            System.ComponentModel.BackgroundWorker backgroundWorker = (System.ComponentModel.BackgroundWorker)sender;

            int progressValue = 0;

            try
            {
                // 100% になったらダウンロード完了なので
                // 100に固定で渡して、ダウンロード処理を実行
                if (wizard.ObtainCertificateDownloadService.DownloadPkcs12RawData(backgroundWorker))
                {
                    // The bar jumps straight from 0 to 100 once the service returns true. This
                    // value goes out in the report at the end of the method.
                    progressValue = 100;
                    // Resultにダウンロード成功の状態値を格納
                    e.Result = true;
                }
                else
                {
                    // 途中で失敗したので「ダウンロード失敗」状態にして、
                    // ProgressBarに0%を渡す
                    progressValue = 0;
                    e.Result = false;
                }
            }
            catch (PathTooLongException)
            {
                // These boxes are shown from the worker thread with no owner window. e.Result is
                // still set to false, so RunWorkerCompleted shows its own failure box as well.
                MessageBox.Show(Properties.Resources.MessageError_11305_DownloadPkcs12RawData_PathTooLongException);
                e.Result = false;
            }
            catch (IOException)
            {
                MessageBox.Show(Properties.Resources.MessageError_11310_DownloadPkcs12RawData_IOException);
                e.Result = false;
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.MessageError_11315_DownloadPkcs12RawData_Exception);
                e.Result = false;
            }
            finally
            {
                // The response is closed whether the download returned true, returned false or
                // threw.
                wizard.ObtainCertificateDownloadService.CloseWebResponse();
            }

            // This report comes after the try, so it also runs after an exception. In that case
            // the progress value stays 0 and the state is false. ReportProgress needs
            // WorkerReportsProgress to be true, or it throws InvalidOperationException.
            backgroundWorker.ReportProgress(progressValue, e.Result);
        }

        /// <summary>
        /// ProgressChangedイベントハンドラ
        /// 別スレッドが進捗更新を発火した時に、ProgressBarを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CertificateDownloadBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the thread that started the worker, so the progress bar can be updated here.
            // The one report per run gives 100 on success and 0 otherwise.
            this.CertificateDownloadProgressBar.Value = e.ProgressPercentage;
            // The unboxing cast works because every path through DoWork sets e.Result to a bool
            // before it is sent as UserState.
            downloadStatus = (bool)e.UserState;
        }


        /// <summary>
        /// 別スレッドのダウンロード処理が完了した時に
        /// ダウンロード処理の結果に応じて次ページへ移動するか
        /// エラーメッセージを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CertificateDownloadBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            // True only when DownloadPkcs12RawData returned true without throwing. Only then do
            // the completion texts replace the downloading text.
            if ((bool)e.Result)
            {
                wizard.SetWizardButtonVisibility(true, false, true, true, true, false, false);

                this.lblDownloadProgressSentence.Text = Properties.Resources.LabelDownloadProgressSentence_DownloadCompleted;
                this.lblClickNextSentence.Text = Properties.Resources.LabelDownloadClickNextSentence;

                wizard.SetWizardButtonVisibility(true, false, true, true, true, false, false);
            }
            else
            {
                wizard.SetWizardButtonVisibility(true, false, true, false, true, true, true);
                // This box follows any box DoWork has already shown for an exception.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11320_FailedToDownloadCertificateFile);
            }

        }

        /// <summary>
        /// CaServerの配布用領域に存在するファイルを削除する
        /// </summary>
        /// <returns></returns>
        private bool DeleteDownloadFileOnCaServer()
        {

            string requestUrl = Properties.Resources.UrlDeleteDownloadFile_Release;
            ReferNo referNo = wizard.ObtainCertificateDownloadService.ReferNo;
            RenrevoCodeBase csrfToken = wizard.ObtainCertificateDownloadService.CsrfToken;
            // Both values are URL-encoded into a form string, "referno=<encoded
            // identifier>&token=<encoded token>". They are the ones the PIN-entry page stored on
            // the download service.
            string parameterString = string.Format("referno={0}&token={1}", referNo.UrlEncode(), csrfToken.UrlEncode());

            DeleteDownloadFileService deleteDownloadFileService = new DeleteDownloadFileService();

            try
            {
                // A false return from CreateWebResponse ends the call without an error box, unlike
                // the other failures here.
                if (!deleteDownloadFileService.CreateWebResponse(requestUrl, parameterString))
                {
                    return false;
                }

                // The message is read before the status check so that ResponseMessage holds the
                // server text for the error box below.
                deleteDownloadFileService.ReadResponseMessage();

                if (!deleteDownloadFileService.IsWebResponseStatusOK())
                {
                    RenrevoCommonLib.ShowErrorMessageBox(this, deleteDownloadFileService.ResponseMessage);
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception from the request, from reading the reply or from the status check
                // ends up in this one message.
                RenrevoCommonLib.ShowErrorMessageBox(this, Properties.Resources.MessageError_11325_UnableToDeleteDownloadFileOnCaServer);
                return false;
            }
            finally
            {
                // The response is closed on every exit, including the early returns and
                // exceptions.
                deleteDownloadFileService.CloseWebResponse();
            }

        }
    }
}
