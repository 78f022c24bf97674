/*
 * Gives derived Windows Forms two helpers that switch the current cursor to the wait cursor and
 * back to the default.
 */
using System.Windows.Forms;

namespace CertificateManagementTool
{
    /// <summary>
    /// 証明書管理ツールのフォームベース化            
    /// </summary>
    public class CertificateManagementFormBase : Form
    {
        public void SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void SetDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
