/*
 * Holds a PIN string and checks its format: 4 to 16 characters, each an ASCII digit or a lowercase
 * letter.
 */
using System.Text.RegularExpressions;

namespace CertificateManagementTool
{
    public class PinCode : RenrevoCodeBase
    {
        public PinCode(string code)
            : base(code)
        {
            this.code = code;
        }

        /// <summary>
        /// 「PIN CODE」フォーマットチェック
        /// 
        /// </summary>
        /// <returns>
        /// 「PIN CODE」の値が「PIN CODE」フォーマットであればTRUE
        /// それ以外はFALSEを返します
        /// </returns>
        public bool IsValidFormat()
        {
            if (code.Length < 4 || code.Length > 16)
            {
                //桁数フォーマットエラーの場合
                return false;
            }

            // Code returns the same field as code. Uppercase letters are rejected, so "abc1"
            // passes and "ABC1" fails.
            if (!Regex.IsMatch(Code, @"^[0-9a-z]+$"))
            {
                //文字コードフォーマットエラーの場合
                return false;
            }

            return true;
        }
    }
}
