using System.IO;
using System.Security.Cryptography;
using Xunit;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool.Tests
{
    public class ChangePinCodeTests
    {
        [Fact]
        public void ChangePinWizardReplacesTheFileWithOneProtectedByTheNewPin()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            using (var driver = ChangePin(path, "newpin99"))
            {
                Assert.Empty(driver.Messages);
                Assert.IsType<CompleteChangePinCodeControl>(driver.Page);
            }
            Assert.True(new CertificateDescription(path, "newpin99").Load());
            Assert.ThrowsAny<CryptographicException>(() => new CertificateDescription(path, Applicants.ViewPin));
        }

        [Fact]
        public void ChangePinWizardRemovesTheUnencryptedKeyWhenTheExportFails()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            var before = File.ReadAllBytes(path);
            // A folder where the temporary copy goes: the export under the new PIN cannot write it.
            var blocked = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetFileName(path)));
            var pem = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(path) + ".pem");
            try
            {
                using (var driver = ChangePin(path, "newpin99"))
                {
                    Assert.Equal(new[] { Resources.MessageError_15150_UnableToChangePinCode }, driver.Messages);
                    Assert.IsType<ChangePinCodeControl>(driver.Page);
                }
                Assert.False(File.Exists(pem));
                Assert.Equal(before, File.ReadAllBytes(path));
            }
            finally
            {
                blocked.Delete();
            }
        }

        [Fact]
        public void ChangePinWizardLeavesTheFileAloneWhenTheConfirmationDiffers()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            var before = File.ReadAllBytes(path);
            using (var driver = ChangePin(path, "newpin99", "newpin98"))
            {
                Assert.Equal(new[] { Resources.MessageError_15145_PinCodeConfirmationError }, driver.Messages);
                Assert.IsType<ChangePinCodeControl>(driver.Page);
            }
            Assert.Equal(before, File.ReadAllBytes(path));
        }

        private static WizardDriver ChangePin(string path, string newPin, string confirmation = null)
        {
            var driver = new WizardDriver(new FormChangePinCodeWizard());
            driver.Type("tbCertificateOpenPath", path);
            driver.Type("tbPinCodeCurrent", Applicants.ViewPin);
            driver.Type("tbPinCodeNew", newPin);
            driver.Type("tbPinCodeNewConfirmation", confirmation ?? newPin);
            driver.Next();
            return driver;
        }
    }
}
