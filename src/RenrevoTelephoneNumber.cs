/*
 * Holds a telephone number as a hyphenated string and checks its shape, not whether the number
 * exists. It can also show a modal error box for an invalid number.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    public class RenrevoTelephoneNumber : RenrevoCodeBase
    {
        public RenrevoTelephoneNumber(string code)
            : base(code)
        {
            this.code = code;
        }

        public RenrevoTelephoneNumber(string areaCode, string localAreaNumber, string subscriberNumber)
        {
            // Empty parts give strings such as "03--5678", which IsValidFormat rejects because
            // each group needs at least one digit.
            this.code = string.Format("{0}-{1}-{2}", areaCode, localAreaNumber, subscriberNumber);
        }

        /// <summary>
        /// 電話番号フォーマットチェック
        /// </summary>
        /// <returns>
        /// 電話番号の値が電話番号フォーマットであればTRUE
        /// それ以外はFALSEを返します
        /// </returns>
        /// <remarks>
        /// [説明]
        /// ハイフン付き電話番号の文字列のフォーマットをチェックする
        /// ※電話番号の値を付き合わせるのではなく、あくまでもフォーマットのチェック
        /// 例）３桁-３または４桁-４
        /// </remarks>
        public bool IsValidFormat()
        {
            // The length counts the hyphens, so "1-2-3" (5 characters) is the shortest string that
            // can pass, and "03-1234-5678" (12) is within range.
            if (Code.Length < 5 || Code.Length > 20)
            {
                //桁数フォーマットが不正
                return false;
            }

            // Requires exactly three groups of ASCII digits joined by single hyphens; "0312345678"
            // and "+81-3-1234" both fail.
            if (!Regex.IsMatch(Code, @"^[0-9]+-[0-9]+-[0-9]+$"))
            {
                //フォーマットエラー（正確な電話番号でなくフォーマットを含めて何らかの文字が一つでも入っている場合、電話番号様式の文字ではないため。）
                return false;
            }

            return true;
        }

        /// <summary>
        /// 電話番号エラーのメッセージボックスを表示する
        /// </summary>
        public void ShowErrorMessageBox(IWin32Window owner)
        {
            var title = Properties.Resources.CaptionErrorMessageBox;
            var message = "電話番号が不正です。";
            MessageBox.Show
                (
                    owner,
                    message,
                    title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
        }
    }
}
