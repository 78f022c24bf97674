using System.Windows.Forms;
using Xunit;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool.Tests
{
    public class RevocationTests
    {
        [Fact]
        public void RevocationWizardRevokesOnceAndThenStopsAtTheFilePage()
        {
            var path = Certificates.Issue(Applicants.RevokeReferNo, Applicants.RevokePin);
            using (var driver = OpenCertificate(path))
            {
                Assert.Empty(driver.Messages);
                Assert.IsType<RevocationConfirmCertificateDescriptionControl>(driver.Page);
                driver.Next();
                driver.Type("tbAreaCode", "03");
                driver.Type("tbLocalAreaNumber", "1234");
                driver.Type("tbSubscriberNumber", "5678");
                driver.Next();
                driver.Check("rbReason12");
                driver.Type("tbSubscriberNumber", "56x8");
                driver.Next();
                Assert.Equal(new[] { Resources.MessageError_13505_NoRevocationReasonSelected, Resources.MessageError_13510_InvalidTelephoneNumber }, driver.Messages);
                driver.Type("tbSubscriberNumber", "5678");
                driver.Next();
                Assert.Equal(Resources.ButtonNameRevocationApply, driver.Get<Button>("btnNext").Text);
                driver.Type("tbPinCode", Applicants.RevokePin);
                driver.Next();

                Assert.Equal(2, driver.Messages.Count);
                Assert.IsType<RevocationCompleteProcedureControl>(driver.Page);
                Assert.Equal(Resources.ButtonNameComplete, driver.Get<Button>("btnNext").Text);
            }
            using (var driver = OpenCertificate(path))
            {
                Assert.Single(driver.Messages);
                Assert.IsType<RevocationCertificateFilePathSelectionControl>(driver.Page);
            }
        }

        private static WizardDriver OpenCertificate(string path)
        {
            var driver = new WizardDriver(new FormRevocationProcedureWizard());
            driver.Next();
            driver.Check("cbAgree");
            driver.Next();
            driver.Type("tbCertificateOpenPath", path);
            driver.Type("tbPinCode", Applicants.RevokePin);
            driver.Next();
            return driver;
        }
    }
}
