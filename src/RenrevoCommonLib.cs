/*
 * Static helpers shared by the tool's forms: they show an error box captioned from resources, open
 * resource URLs from link labels, toggle password masking, and append lines to a log file under
 * the roaming application-data folder. They also produce Base64 text with the standard alphabet
 * and '=' padding. None of them keeps state between calls.
 */
using System.IO;
using System.Windows.Forms;

namespace CertificateManagementTool
{
    public static class RenrevoCommonLib
    {
        // エラーメッセージ表示を共通化
        public static void ShowErrorMessageBox(IWin32Window owner, string errorMessage)
        {
            string msgBoxCaption = Properties.Resources.CaptionErrorMessageBox;
            MessageBox.Show(owner, errorMessage, msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // プライバシーポリシーを開く
        public static void OpenPrivacyPolicy(LinkLabel linkLabel)
        {
            // The link is marked visited before the URL is passed to Process.Start, so it stays
            // marked even if the start fails.
            linkLabel.LinkVisited = true;
            System.Diagnostics.Process.Start(Properties.Resources.UrlPrivacyPolicy);
        }

        // briririaRepositoryを開く
        public static void OpenBriririaRepository(LinkLabel linkLabel)
        {
            linkLabel.LinkVisited = true;
            System.Diagnostics.Process.Start(Properties.Resources.UrlBriririaRepository);
        }


        public static void ChangePasswordVisiblity(System.Windows.Forms.TextBox textBox, System.Windows.Forms.CheckBox checkBox)
        {
            // Only the first character of the resource string is used. '\0' makes the text box
            // show plain text, so a checked box reveals the password.
            char passwordChar = Properties.Resources.PasswordChar[0];
            textBox.PasswordChar = checkBox.Checked ? '\0' : passwordChar;
        }

        // ユーザごとのログはNlogで記述し、マネージャ機能で利用するログは、旧バージョンんのアプリとの一貫性を優先するため可能な限り掲載場所を変更しない。
        // エラーダイアログ表示に付属するログは、マネージャ機能ログと同じ場所に出力する。
        public static void ManualLogPrintLn(string msg)
        {
            string fullPathLog = System.IO.Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
            Properties.Resources.LogFolder);
            // CreateDirectory does nothing if the folder exists, and AppendAllText creates the
            // file on first use; each call adds one CRLF-terminated line.
            Directory.CreateDirectory(fullPathLog);
                string logFile = System.IO.Path.Combine(fullPathLog, Properties.Resources.LogFile);
                System.IO.File.AppendAllText(logFile, msg + "\r\n");  
           
        }




            // C#のBase64EncoderはJAvaのエンコードと同じではない為カスタム関数を作る。
            public static string Base64JavaEncode(byte[] source)
        {
            string Codes =
                 "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
            // Length is ceil(8n/6) rounded up to a multiple of 4. For n=1 this gives 8/6=1, then
            // the remainder raises it to 2, and 2 padding characters make 4. For n=3 it is exactly
            // 4 with no padding, and an empty array yields "".
            int resultLen = (source.Length * 8) / 6;
            int paddingLength = 0;
            if ((source.Length * 8) % 6 > 0)
            {
                resultLen++;
                paddingLength = 4 - (resultLen % 4);
                resultLen += paddingLength;
            }

            char[] result = new char[resultLen];

            int sft = 0;
            byte rmn = 0;
            int i = 0;
            int j = 0;
            while (i < source.Length)
            {
                rmn = 0;
                for (int c = 0; c < 3 && i < source.Length; c++, i++)
                {
                    // For the three bytes of a group, sft is 2, 4 and 6. Each byte contributes its
                    // top 8-sft bits after the carried rmn bits. Its low sft bits are shifted up
                    // and carried in rmn into the next character.
                    sft = (c + 1) * 2;

                    result[j++] = Codes[
                        (rmn | source[i] >> sft) & 0x3F];
                    rmn = (byte)((source[i] << (6 - sft)) & 0x3F);
                }
                // Emits the carried bits as the group's last character. For a full group these are
                // the third byte's low 6 bits; for a short group they are the leftover bits,
                // zero-filled.
                result[j++] = Codes[rmn];
            }

            // '='を追加してJava byte64 encodeにあわせる
            if (paddingLength > 0)
            {
                // Overwrites the trailing slots that the loop never filled. For a 2-byte input the
                // loop writes 3 characters and slot 3 becomes '='.
                for (int k = resultLen - paddingLength; k < resultLen; k++)
                {
                    result[k] = '=';
                }
            }

            return new string(result);

        }



    }

}
