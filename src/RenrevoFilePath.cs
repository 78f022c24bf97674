using System;
using System.IO;

namespace CertificateManagementTool
{
    /// <summary>
    ///     ファイルパスフォーマットチェッククラス
    /// </summary>
    public class RenrevoFilePath : RenrevoCodeBase
    {
        public RenrevoFilePath(string code)
            : base(code)
        {
            this.code = code;
        }

        /// <summary>
        /// 指定したパスがファイルを示しているかを確認する
        /// </summary>
        /// <returns>ファイルの場合True</returns>
        public bool FileExist()
        {
            // False for directories, missing files and paths that cannot be accessed.
            return File.Exists(code);
        }

        /// <summary>
        /// 指定したパスはディレクトリを示しているかを確認する
        /// </summary>
        /// <returns>ディレクトリの場合True</returns>
        public bool DirectoryExist()
        {
            // Checks the parent directory, e.g. "C:\out\a.p12" checks "C:\out". An empty path or
            // one with characters invalid in paths has none.
            try
            {
                return Directory.Exists(Path.GetDirectoryName(code));
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// 指定したパスのファイル名に有効な文字列かを確認する
        /// </summary>
        /// <returns>有効な文字列の場合True</returns>
        public bool IsValidFileName()
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            // Only the file-name part is checked. Directory parts are not checked here. A path
            // with characters invalid in paths makes GetFileName throw, so it is not valid.
            try
            {
                return (Path.GetFileName(code).IndexOfAny(invalidChars) < 0);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// ファイルの拡張子が、「.p12」または「.P12」かを確認する
        /// </summary>
        /// <returns>p12ファイルの場合True</returns>
        public bool IsP12FileExtension()
        {
            // Only ".p12" and ".P12" are accepted. Other casings such as ".P12 " or ".p1 2" return
            // false.
            string extension = Path.GetExtension(code);
            if (extension == ".p12")
            {
                return true;
            }
            if (extension == ".P12")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したパスがnullか、長さ0の文字列かを確認する
        /// </summary>
        /// <returns></returns>
        public bool IsNullOrEmpty()
        {
            return string.IsNullOrEmpty(code);
        }

        /// <summary>
        /// ファイル名と拡張子を除くパス情報を返す
        /// </summary>
        /// <returns></returns>
        public string DirectoryName()
        {
            return Path.GetDirectoryName(code);
        }
    }
}
