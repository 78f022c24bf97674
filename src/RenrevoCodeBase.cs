/*
 * Base for the value types here. It holds one string in the protected code field and turns it into
 * byte arrays, URL-encoded forms or a SHA-256 hex digest, while subclasses add format checks.
 * Every method reads code, so code must be set first; the parameterless constructor leaves it
 * null.
 */
using System;
using System.Security.Cryptography;
using System.Text;

// ReSharper disable once CheckNamespace
namespace CertificateManagementTool
{
    public class RenrevoCodeBase
    {
        protected string code;

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public RenrevoCodeBase(string code)
        {
            this.code = code;
        }


        public RenrevoCodeBase()
        {
        }

        /// <summary>
        /// dentity_tokenの+と/をdentity_tokenの%2B、%2Fに変換する
        /// </summary>
        /// <returns>%2Bと/を%2Fに変換したdentity_token(string型)</returns>
        public string EncodePostDataParameter()
        {
            // Only '+' and '/' are escaped, so "a+b/c" becomes "a%2Bb%2Fc"; '=' and '%' are left
            // unchanged.
            return code.Replace("+", "%2B").Replace("/", "%2F");
        }

        /// <summary>
        /// byte型配列に文字列をUnicodeでエンコードして返す
        /// </summary>
        /// <returns>信設マーク取消情報のbyte型配列</returns>
        public byte[] GetEncodeByteUnicode()
        {
            // Encodes as UTF-16 little-endian, two bytes per character for most text, with no byte
            // order mark.
            return Encoding.Unicode.GetBytes(code);
        }

        /// <summary>
        /// byte型配列に文字列をUTF-8でエンコードして返す
        /// </summary>
        /// <returns>信設マーク取消情報のbyte型配列</returns>
        public byte[] GetEncodeByteUtf8()
        {
            return Encoding.GetEncoding("UTF-8").GetBytes(code);
        }

        /// <summary>
        /// byte型配列に文字列をShift-JISでエンコードして返す
        /// </summary>
        /// <returns>信設マーク取消情報のbyte型配列</returns>
        public byte[] GetEncodeByteShiftJis()
        {
            return Encoding.GetEncoding("shift-jis").GetBytes(code);
        }

        /// <summary>
        /// Url Encode
        /// </summary>
        /// <returns>URLエンコードした値（string型）</returns>
        public string UrlEncode()
        {
            // EscapeUriString leaves reserved characters such as '+', '/', '&' and '=' unescaped.
            return Uri.EscapeUriString(code);
        }

        /// <summary>
        /// 独自Url Encode
        /// </summary>
        /// <param name="code">対象は信設マーク取消情報のstring型文字列</param>
        /// <returns>信設マーク取消情報のstring型のURLエンコードをした値</returns>
        private string RenrevoUrlEncode(string code)
        {
            var encoded = string.Empty;
            // Spaces become '+', and then '+', '_' and '-' are dropped rather than encoded. Every
            // other character becomes %XX of its code, so "3A" gives "%33%41".
            foreach (var c in code.Replace(' ', '+').ToCharArray())
            {
                if (c == '_' || c == '-' || c == '+')
                {
                    continue;
                }
                var cNum = Convert.ToInt32(c);
                var cHex = string.Format("%{0:X2}", cNum);
                encoded += cHex;
            }
            return encoded;
        }

        /// <summary>
        /// Hash値を生成する
        /// </summary>
        /// <returns></returns>
        public string GenerateHashCode()
        {
            var sb = new StringBuilder();
            // Hashes the ASCII bytes, so non-ASCII characters are hashed as '?'. The 32-byte
            // digest is written as 64 uppercase hex characters.
            var source = Encoding.ASCII.GetBytes(code);

            using (var sha256 = SHA256.Create())
            {
                var hash = sha256.ComputeHash(source);
                foreach (var t in hash)
                {
                    sb.AppendFormat("{0:X2}", t);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// ハッシュ化、URLエンコードして返す
        /// </summary>
        /// <returns>信設マーク取消情報のstring型文字列のHash値</returns>
        public string GetUrlEncodedHash()
        {
            var hash = GenerateHashCode();
            // The 64 hex characters include none of the dropped characters, so the result is
            // always 192 characters of %XX groups.
            return RenrevoUrlEncode(hash);
        }
    }
}
