/*
 * Base user control with overridable Perform and Setup hooks: by default Perform returns true,
 * Setup does nothing, and errors go to the shared library dialog.
 */
using System.Windows.Forms;

namespace CertificateManagementTool
{
    public class CertificateManagementControl : UserControl
    {
        public virtual bool Perform()
        {
            return true;
        }

        public virtual void Setup()
        {
        }

        protected virtual void ShowErrorMessageBox(IWin32Window owner, string errorMessage)
        {
            RenrevoCommonLib.ShowErrorMessageBox(owner, errorMessage);
        }
    }
}
