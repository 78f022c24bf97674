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
            using (var driver = new WizardDriver(new FormChangePinCodeWizard()))
            {
                driver.Type("tbCertificateOpenPath", path);
                driver.Type("tbPinCodeCurrent", Applicants.ViewPin);
                driver.Type("tbPinCodeNew", "newpin99");
                driver.Type("tbPinCodeNewConfirmation", "newpin99");
                driver.Next();

                Assert.Empty(driver.Messages);
                Assert.IsType<CompleteChangePinCodeControl>(driver.Page);
            }
            Assert.True(new CertificateDescription(path, "newpin99").Load());
            Assert.ThrowsAny<CryptographicException>(() => new CertificateDescription(path, Applicants.ViewPin));
        }

        [Fact]
        public void ChangePinWizardLeavesTheFileAloneWhenTheConfirmationDiffers()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            var before = File.ReadAllBytes(path);
            using (var driver = new WizardDriver(new FormChangePinCodeWizard()))
            {
                driver.Type("tbCertificateOpenPath", path);
                driver.Type("tbPinCodeCurrent", Applicants.ViewPin);
                driver.Type("tbPinCodeNew", "newpin99");
                driver.Type("tbPinCodeNewConfirmation", "newpin98");
                driver.Next();

                Assert.Equal(new[] { Resources.MessageError_15145_PinCodeConfirmationError }, driver.Messages);
                Assert.IsType<ChangePinCodeControl>(driver.Page);
            }
            Assert.Equal(before, File.ReadAllBytes(path));
        }
    }
}
