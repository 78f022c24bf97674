/*
 * Downloads the issued certificate as a PKCS#12 file. After ReferNo, CsrfToken and SaveFilePath
 * are set, CreateWebResponse posts the reference number and the CSRF token. IsDownloadAvailable
 * then checks for the PKCS#12 content type. DownloadPkcs12RawData streams the body in fixed-size
 * chunks into the save path and reports percentage progress to a BackgroundWorker. All steps share
 * the inherited webResponse field.
 */
using System;
using System.ComponentModel;
using System.IO;
using CertificateManagementTool;
using NLog;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool
{
    /// <summary>
    /// CsrfToken, ReferNo, SaveFilePathプロパティをセット後に利用する構造
    /// 取得したCSRFトークンを利用し、証明書ダウンロード
    /// </summary>
    public class ObtainCertificateDownloadService : RenrevoWebAccessService
    {
        ///<summary>
        ///参照番号をプロパティで保持するクラスのフィールド定義            
        ///</summary>
        private ReferNo referNo;

        /// <summary>
        /// Destination of the download; its Code value is the file path, and that file is created
        /// or overwritten.
        /// </summary>
        private RenrevoFilePath saveFilePath;

        /// <summary>
        /// Token obtained by the earlier authentication step; it is URL-encoded into the request.
        /// </summary>
        private RenrevoCodeBase csrfToken;

        /// <summary>
        /// 参照番号をセットするプロパティの定義
        /// </summary>
        public ReferNo ReferNo
        {
            get { return this.referNo; }
            set { this.referNo = value; }
        }

        /// <summary>
        ///  ダウンロードファイル保存パスをセットするプロパティの定義
        /// </summary>
        public RenrevoFilePath SaveFilePath
        {
            get { return this.saveFilePath; }
            set { this.saveFilePath = value; }
        }

        public RenrevoCodeBase CsrfToken
        {
            get { return this.csrfToken; }
            set { this.csrfToken = value; }
        }

        /// <summary>
        /// 証明書ダウンロード申込HTTP応答オブジェクト生成
        /// 参照番号、CSRFトークン
        /// </summary>
        /// <returns></returns>
        public bool CreateWebResponse()
        {
            string url = Resources.UrlCertificateDownload_Release;
            // Both referNo and csrfToken must be set before this call, or dereferencing them
            // throws a NullReferenceException.
            string postData = string.Format("referno={0}&token={1}"
                , this.referNo.UrlEncode()
                , this.csrfToken.UrlEncode());

            try
            {
                // A false result from the base request is passed straight back; exceptions
                // propagate unchanged.
                if (!base.CreateWebResponse(url, postData))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return true;
        }

        /// <summary>
        /// 証明書ダウンロード申込のHTTP応答するドキュメント情報の精査                
        /// </summary>
        /// <returns></returns>
        public bool IsDownloadAvailable()
        {
            // webResponse is dereferenced directly, so this needs a response from
            // CreateWebResponse.
            if (base.webResponse.ContentType == Resources.WebResponseContentTypePkcs12)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// PKCS#12バイナリデータのダウンロード
        /// </summary>
        /// <param name="backgroundWorker"></param>
        /// <returns></returns>
        public bool DownloadPkcs12RawData(BackgroundWorker backgroundWorker)
        {
            // ダウンロード終了の処理をバックグラウンドワーカーにさせる
            try
            {
                Stream resStrm = webResponse.GetResponseStream();

                // The chunk size comes from a resource string; int.Parse throws a FormatException
                // if that string is not an integer.
                int ResponseBufferSize = int.Parse(Resources.CertificateDownloadBufferSize);

                int totalReadCount = 0;
                // FileMode.Create truncates any existing file at this path.
                FileStream dlFileStream = new FileStream(saveFilePath.Code, FileMode.Create);

                // ContentLength is -1 when the server sends none; the loop then reads to the end
                // of the stream and reports no progress until the end.
                int contentLength = (int)webResponse.ContentLength;
                int readCount = 0;

                // 証明書のバイナリデータを受取り、ダウンロードフォルダへ保存する
                do
                {
                    // A fresh buffer is allocated on every pass; only the first readCount bytes
                    // are written.
                    byte[] downloadFileReadBuffer = new byte[ResponseBufferSize];            // ダウンロードファイルの読み込みバッファ
                    readCount = resStrm.Read(downloadFileReadBuffer, 0, ResponseBufferSize); // ダウンロードファイルの読み込み

                    if (readCount == 0)
                    {
                        break;                                                          // 書き込みバイト数0は読み込み完了で終了
                    }

                    dlFileStream.Write(downloadFileReadBuffer, 0, readCount);          // ダウンロードファイルの書き込み

                    // 書き込みバイト数は読み込み完了バイトを加算する
                    totalReadCount += readCount;

                    // バックグラウンドワーカーへ進捗可否を通知する。
                    int downloadProgress = contentLength < 0 ? 0 : (totalReadCount * 100 / contentLength);  // ダウンロード進捗
                    // Example: with ContentLength 2000 and 500 bytes read, progress is
                    // 500*100/2000 = 25. The worker must have WorkerReportsProgress enabled, or
                    // ReportProgress throws an InvalidOperationException.
                    backgroundWorker.ReportProgress(downloadProgress, true);             // BackgroundWorkerスレッドに通知

                } while (contentLength < 0 || totalReadCount < contentLength );     // ダウンロードファイルの読み込みのループ

                // Closing the file stream flushes the written bytes to disk.
                resStrm.Close();
                dlFileStream.Close();

                return true;
            }
            catch (IOException)
            {
                // Both handlers rethrow unchanged, so the calling worker receives the original
                // exception.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
