using System.Windows.Forms;
using Xunit;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool.Tests
{
    public class ResendReceiptTests
    {
        [Fact]
        public void ResendWizardSendsTheReceiptOnceAndThenReportsItAlreadySent()
        {
            var path = Certificates.Issue(Applicants.ResendReferNo, Applicants.ResendPin);
            using (var driver = Resend(path, Applicants.ResendPin))
            {
                Assert.Empty(driver.Messages);
                Assert.IsType<ResendReceiptCompleteControl>(driver.Page);
                Assert.Equal(Resources.ButtonNameComplete, driver.Get<Button>("btnNext").Text);
            }
            using (var driver = Resend(path, Applicants.ResendPin))
            {
                Assert.IsType<ResendReceiptConfirmReceiptControl>(driver.Page);
                Assert.True(driver.Get<Label>("lblReceiptAlreadySent").Visible);
                Assert.Equal(Resources.StatusResendReceiptAlreadySent, driver.Get<Label>("lblReceiptAlreadySent").Text);
            }
        }

        [Fact]
        public void ResendWizardRefusesAWrongPinOnTheReceiptPage()
        {
            var path = Certificates.Issue(Applicants.ResendReferNo, Applicants.ResendPin);
            using (var driver = Resend(path, "wrong000"))
            {
                Assert.Equal(new[] { Resources.MessageError_16620_CreateCertificate_CryptographicException }, driver.Messages);
                Assert.IsType<ResendReceiptConfirmReceiptControl>(driver.Page);
            }
        }

        [Fact]
        public void ReceiptPostThatReachesNoServerIsReportedAsFailed()
        {
            var receipt = new ReceiptData(new CertificateDescription());
            Assert.False(receipt.CreateWebResponse("http://localhost:1/", "sendFile=x"));
        }

        private static WizardDriver Resend(string path, string receiptPin)
        {
            var driver = new WizardDriver(new FormResendReceiptWizard());
            driver.Type("tbCertificateOpenPath", path);
            driver.Type("tbPinCode", Applicants.ResendPin);
            driver.Next();
            Assert.Contains(Applicants.ResendUserId, driver.Get<TextBox>("tbReceiptDescription").Text);
            driver.Type("tbPinCode", receiptPin);
            driver.Next();
            return driver;
        }
    }
}
