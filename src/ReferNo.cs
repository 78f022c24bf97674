/*
 * Holds a reference number string and checks that it is exactly eight ASCII digits.
 */
using System.Text.RegularExpressions;

namespace CertificateManagementTool
{
    public class ReferNo : RenrevoCodeBase
    {
        public ReferNo(string code)
            : base(code)
        {
            this.code = code;
        }

        /// <summary>
        /// 照会番号フォーマットチェック
        /// </summary>
        /// <returns>照会番号の値が照会番号フォーマットであればTRUE
        /// それ以外はFALSEを返します</returns>
        public bool IsValid()
        {
            if (code.Length != 8)
            {
                //桁数フォーマットエラー
                return false;
            }
            // [0-9] matches only ASCII digits. The value stays a string, so "00123456" passes with
            // its leading zeros kept.
            if (!Regex.IsMatch(code, @"^[0-9]+$"))
            {
                //文字種フォーマットエラー
                return false;
            }
            return true;
        }
    }
}
