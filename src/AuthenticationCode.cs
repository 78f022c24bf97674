/*
 * Wraps a code string and checks only its shape: exactly four characters, none of them a
 * non-digit.
 */
using System.Text.RegularExpressions;

namespace CertificateManagementTool
{
    public class AuthenticationCode : RenrevoCodeBase
    {
        public AuthenticationCode(string code)
            : base(code)
        {
            this.code = code;
        }

        /// <summary>
        /// 認証コードフォーマットチェック
        /// </summary>
        /// <returns>
        /// 認証コードフォーマットであればTRUE
        /// それ以外はFALSEを返します
        /// </returns>
        public bool IsValidFormat()
        {
            //桁数チェック
            if (code.Length != 4)
            {
                return false;
            }
            //数字で無かったらフォーマットエラー
            if (Regex.IsMatch(code, pattern: "\\D"))
            {
                // Reached when any character is a non-digit. \D is Unicode-aware, so full-width
                // digits still count as digits; "12a4" fails here.
                return false;
            }
            return true;
        }
    }
}
