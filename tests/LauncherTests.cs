using System.Drawing;
using System.Windows.Forms;
using Xunit;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void LauncherShowsItsVersionAndNoNoticeWhenTheServerHasTheSameVersion()
        {
            // Xvfb starts the pointer mid-screen, over a button of the centred launcher.
            Cursor.Position = Point.Empty;
            using (var driver = new WizardDriver(new FormCertificateManagementToolLauncher()))
            {
                Assert.Equal(Resources.CaptionLauncherTitle + " Version 1.0.0.0", driver.Form.Text);
                Assert.Empty(driver.Dialogs);
                Assert.Equal(Resources.LauncherDescripitonDefaultMessage, driver.Get<TextBox>("tbFunctionDescription").Text);
            }
        }
    }
}
