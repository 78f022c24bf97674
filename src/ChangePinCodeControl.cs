/*
 * Implements the wizard page where the user picks a PKCS#12 certificate file and changes its PIN.
 * On Load the control takes its parent form as the wizard, which Setup later uses. Perform runs
 * three stages in order (path checks, PIN checks, then the change itself) and stops at the first
 * failure. Each helper shows its own error box and returns false, so callers only pass the result
 * on. The change runs openssl twice through the command interpreter, unpacking the file to a PEM
 * in the temp folder with the current PIN and repacking it there with the new PIN, and then the
 * repacked file replaces the original.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace CertificateManagementTool
{
    /// <summary>
    /// 「PINコードの変更」ページのユーザーコントロールクラス
    /// </summary>
    public partial class ChangePinCodeControl : CertificateManagementControl
    {
        /// <summary>
        /// 「PINコードの変更」ウィザードのフォーム
        /// </summary>
        private FormChangePinCodeWizard wizard;

        #region 入力パラメータ

        /// <summary>
        /// 証明書ファイルのファイルパス
        /// </summary>
        RenrevoFilePath certFilePath;

        /// <summary>
        /// PINコード
        /// </summary>
        PinCode pinCode;

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChangePinCodeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロードイベントのハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void ChangePinCodeControl_Load( object sender, EventArgs e )
        {
            // Until this runs, wizard is null, so Setup must not be called before the control is
            // loaded; the cast throws if the parent form is of another type.
            wizard = (FormChangePinCodeWizard)ParentForm;
        }

        /// <summary>
        /// 「PINコードの表示」チェックボックスに対する変更通知イベントハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void cbVisiblePinCode_CheckedChanged( object sender, EventArgs e )
        {
            // The mask character is the first character of the PasswordChar resource string;
            // setting PasswordChar to '\0' shows plain text, so one checked box reveals all three
            // PIN fields at once.
            char passChar = Properties.Resources.PasswordChar[0];
            tbPinCodeCurrent.PasswordChar = cbVisiblePinCode.Checked ? '\0': passChar;
            tbPinCodeNew.PasswordChar = cbVisiblePinCode.Checked ? '\0': passChar;
            tbPinCodeNewConfirmation.PasswordChar = cbVisiblePinCode.Checked ? '\0': passChar;
        }

        /// <summary>
        /// 「参照」ボタンに対するクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">このイベントを発生させたオブジェクト</param>
        /// <param name="e">このイベントに関連付けられているオブジェクト</param>
        private void btnOpenCertificateFileDialog_Click( object sender, EventArgs e )
        {
            // Title and filter are set from resources on every click; a cancelled dialog leaves
            // the path text box unchanged.
            openCertificateFileDialog.Title = Properties.Resources.FileDialogTitleOpenCertificate;
            openCertificateFileDialog.Filter = Properties.Resources.FileDialogFilterCertificate;

            if( openCertificateFileDialog.ShowDialog( this ) == DialogResult.OK )
            {
                tbCertificateOpenPath.Text = openCertificateFileDialog.FileName;
            }
        }

        #endregion

        #region メンバ

        /// <summary>
        /// 前後ページへ移動する時の処理を行います
        /// </summary>
        public override void Setup()
        {
            // Passes the seven flags this page needs to the wizard; the completion page passes a
            // different set.
            wizard.SetWizardButtonVisibility( false, false, true, true, true, true, true );
        }

        /// <summary>
        /// 完了ボタンを押下した時の処理を行います
        /// </summary>
        /// <returns>「完了」処理が正常に終了したかどうか</returns>
        public override bool Perform()
        {
            // 証明書ファイルのパスの入力チェック
            if( !CheckCertificateFilePath() )
            {
                return false;
            }

            // PINコードの入力チェック
            if( !CheckPinCode(
                tbPinCodeCurrent.Text,
                tbPinCodeNew.Text,
                tbPinCodeNewConfirmation.Text
                ) )
            {
                return false;
            }

            // 証明書に設定されているPINコードを変更する
            if( !ChangeCertificatePinCode(
                tbCertificateOpenPath.Text,
                tbPinCodeCurrent.Text,
                tbPinCodeNew.Text
                ) )
            {
                return false;
            }
            // Reached only after the certificate file has been rewritten with the new PIN.
            return true;
        }

        #region プライベートメソッド

        /// <summary>
        /// 証明書ファイルのパスの入力チェックを行います
        /// </summary>
        /// <returns>証明書ファイルのパスが正常である場合は「true」、不正である場合は「false」</returns>
        private bool CheckCertificateFilePath()
        {
            // Checks run in a fixed order, so only the first problem is reported: empty path,
            // missing folder, invalid file name characters, extension other than p12, then missing
            // file. Any exception from these checks gets its own message instead of propagating.
            // The parsed path is kept in the certFilePath field.
            try
            {
                // 証明書ファイルのパスを生成する
                certFilePath = new RenrevoFilePath( tbCertificateOpenPath.Text );

                // チェック処理
                // ファイルパスが未入力である場合
                if( certFilePath.IsNullOrEmpty() )
                {
                    // エラーメッセージを表示する
                    RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15110_FilePathNotSpecified );
                    return false;
                }

                // フォルダが存在しない場合
                if( !certFilePath.DirectoryExist() )
                {
                    // エラーメッセージを表示する
                    RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15115_NoDirecotryExist );
                    return false;
                }

                // ファイル名に使用されている文字が使用できない文字でないか
                if( !certFilePath.IsValidFileName() )
                {
                    // エラーメッセージを表示する
                    RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15120_InvalidCharactersAreUsed );
                    return false;
                }

                // ファイルの拡張子はP12であるか
                if( !certFilePath.IsP12FileExtension() )
                {
                    // エラーメッセージを表示する
                    RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15125_CertificateFileExtensionMustBeP12 );
                    return false;
                }

                // ファイルが存在しない場合
                if( !certFilePath.FileExist() )
                {
                    // エラーメッセージを表示する
                    RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15105_CertificateFileNotFound );
                    return false;
                }
            }
            catch( Exception )
            {
                // エラーメッセージを表示する
                RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15130_CheckCertificateFilePath_Exception );
                return false;
            }

            return true;
        }

        /// <summary>
        /// 現在のPINコードと新しいPINコードの入力チェックを行います
        /// </summary>
        /// <param name="pinCodeCurrentString">現在のPINコードの文字列</param>
        /// <param name="pinCodeNewString">新しいPINコードの文字列</param>
        /// <param name="pinCodeConfirmationString">確認用の新しいPINコードの文字列</param>
        /// <returns>PINコードが正常である場合は「true」、不正である場合は「false」</returns>
        private bool CheckPinCode( string pinCodeCurrentString, string pinCodeNewString, string pinCodeConfirmationString )
        {
            // All three inputs are wrapped before checking; because of the check order, a bad
            // current PIN is reported even when the new PINs also have problems.
            PinCode pinCodeCurrent = new PinCode( pinCodeCurrentString );
            PinCode pinCodeNew = new PinCode( pinCodeNewString );
            PinCode pinCodeNewConfirmation = new PinCode( pinCodeConfirmationString );

            // 現在のPINコードが妥当でない場合
            if( !pinCodeCurrent.IsValidFormat() )
            {
                // エラーメッセージを表示する
                RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15135_InvalidCurrentPinCodeFormat );
                return false;
            }

            // 新しいPINコードが妥当でない場合
            if( !pinCodeNew.IsValidFormat() )
            {
                // エラーメッセージを表示する
                RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15140_InvalidNewPinCodeFormat );
                return false;
            }

            // 新しいPINコードと確認用の新しいPINコードが等しくない場合
            if( pinCodeNew.Code != pinCodeNewConfirmation.Code )
            {
                // エラーメッセージを表示する
                RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15145_PinCodeConfirmationError );
                // A mismatch between the new PIN and its confirmation is reported only after both
                // format checks have passed.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 証明書に設定されているPINコードを変更する
        /// </summary>
        /// <param name="certificateFilePath">証明書ファイルのパス</param>
        /// <param name="pinCodeCurrent">現在のPINコード</param>
        /// <param name="pinCodeNew">新しいPINコード</param>
        /// <returns>証明書に設定されているPINコードの変更結果が正常な場合は「true」、不正である場合は「false」</returns>
        private bool ChangeCertificatePinCode( string certificateFilePath, string pinCodeCurrent, string pinCodeNew )
        {
            // コマンドパスを取得
            string workDir = Application.StartupPath;

            // コマンドで参照するファイルを取得
            string certFileName = Path.GetFileName( certificateFilePath );
            // Replaces the last three characters with pem, so cert.p12 (length 8) keeps
            // Substring(0, 5), which is cert., and becomes cert.pem; this relies on the p12
            // extension check in CheckCertificateFilePath.
            string pemFileName = certFileName.Substring( 0, certFileName.Length - 3 ) + "pem";
            // Path.GetTempPath ends with a directory separator, so plain concatenation gives a
            // full path inside the temp folder.
            string pemFileFullName = string.Format( "{0}{1}", Path.GetTempPath(), pemFileName );
            // The repacked certificate is written to the temp folder under the original file name
            // before it replaces the original.
            string certFileTmp = string.Format( "{0}{1}", Path.GetTempPath(), certFileName );

            // コマンド実行文を作成
            string extractPemCommand = string.Format(
                "\"\"{0}\\openssl\" pkcs12 -in \"{1}\" -passin pass:{2} -out \"{3}\" -nodes\"", 
                workDir, certificateFilePath, pinCodeCurrent, pemFileFullName );
            // Both commands run openssl from the application folder. The whole line gets one extra
            // pair of quotes because cmd /c strips the outer pair when the line starts with a
            // quote, which leaves the quoted program and file paths intact. The first command
            // decrypts with the current PIN and, through -nodes, writes the key unencrypted. The
            // second repacks that PEM under the new PIN.
            string exportPkcs12Command = string.Format(
                "\"\"{0}\\openssl\" pkcs12 -export -in \"{1}\" -out \"{2}\" -passout pass:{3}\"", 
                workDir, pemFileFullName, certFileTmp, pinCodeNew );

            string stdOut, stdErr;

            // コマンド実行
            if( !ExecBatProcess( extractPemCommand, out stdOut, out stdErr ) )
            {
                // ExecBatProcess has already shown the error message, so each failure here only
                // returns false.
                return false;
            }
            if( !ExecBatProcess( exportPkcs12Command, out stdOut, out stdErr ) )
            {
                // The PEM holds the private key unencrypted, so it is not left behind.
                DeleteFile( pemFileFullName );
                return false;
            }

            // テンポラリーファイル削除
            if( !DeleteFile( pemFileFullName ) )
            {
                // The steps below run strictly in order and stop at the first failure: the
                // original is deleted, the temp copy is written to its path, then the temp copy is
                // removed.
                return false;
            }

            // 証明書ファイル削除
            if( !DeleteFile( certificateFilePath ) )
            {
                return false;
            }

            // 証明書再コピー
            if( !CopyFile( certFileTmp, certificateFilePath ) )
            {
                // Copying rather than moving keeps the temp file until the copy has succeeded; it
                // is deleted only afterwards.
                return false;
            }

            // テンポラリーファイル削除
            if( !DeleteFile( certFileTmp ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        /// <param name="executeCommand">実行するコマンド</param>
        /// <param name="stdOut">標準出力</param>
        /// <param name="stdErr">標準エラー出力</param>
        /// <returns>実行結果が正常であれば「true」、不正であれば「false」</returns>
        private bool ExecBatProcess( string executeCommand, out string stdOut, out string stdErr )
        {
            // Out parameters must be assigned on every path, including the exception path that
            // returns false.
            stdOut = "";
            stdErr = "";

            try
            {
                // コマンドプロセス起動設定
                string cmdFilePath = System.Environment.GetEnvironmentVariable( "ComSpec" );
                // The command interpreter comes from the ComSpec environment variable. /c runs the
                // line and then exits, and output redirection requires UseShellExecute to be
                // false.
                Process process = Process.Start(
                    new ProcessStartInfo( cmdFilePath, "/c " + executeCommand )
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    } );

                // コマンドプロセス実行
                process.WaitForExit();
                stdOut = process.StandardOutput.ReadToEnd();
                stdErr = process.StandardError.ReadToEnd();
                // The exit code is read before Close, which releases the process information it
                // comes from.
                var exitCode = process.ExitCode;
                process.Close();

                // コマンドプロセスの実行結果チェック
                if( exitCode == 0 )
                {
                    // Exit code zero is the only result treated as success; any other code shows
                    // the 15150 message.
                    return true;
                }

                // エラーメッセージ表示
                RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15150_UnableToChangePinCode );
                return false;
            }
            catch( Exception )
            {
                // エラーメッセージ表示
                RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15155_UnableToChangePinCode );
            }

            // Reached only from the catch block, after the 15155 message has been shown.
            return false;
        }

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>削除が正常であれば「true」、不正であれば「false」</returns>
        private bool DeleteFile( string filePath )
        {
            FileInfo fileInfo = new FileInfo( filePath );
            // FileInfo.Delete fails on a read-only file, so the attribute is cleared first;
            // assigning Normal also clears every other attribute of the file.
            if( fileInfo.Exists && ( fileInfo.Attributes & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly )
            {
                fileInfo.Attributes = FileAttributes.Normal;
            }
            try
            {
                // Deleting a path that does not exist does not throw, so DeleteFile returns true
                // for a file that is already missing.
                fileInfo.Delete();
            }
            catch( Exception )
            {
                // エラーメッセージ表示
                RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15160_UnableToDeleteFile );
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルをコピーする
        /// </summary>
        /// <param name="sourceFilePath">コピー元ファイルのパス</param>
        /// <param name="destFilePath">コピー先ファイルのパス</param>
        /// <returns>コピーが正常であれば「true」、不正であれば「false」</returns>
        private bool CopyFile( string sourceFilePath, string destFilePath )
        {
            try
            {
                // The third argument allows an existing destination file to be overwritten.
                File.Copy( sourceFilePath, destFilePath, true );
            }
            catch( Exception )
            {
                // エラーメッセージ表示
                RenrevoCommonLib.ShowErrorMessageBox( this, Properties.Resources.MessageError_15165_UnableToCopyFile );
                return false;
            }
            return true;
        }

        #endregion

        #endregion
    }
}
