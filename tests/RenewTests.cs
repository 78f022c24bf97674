using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool.Tests
{
    public class RenewTests
    {
        [Fact]
        public void RenewWizardAppliesProvisionallyThenFormally()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            var wizard = new FormRenewProcedureWizard();
            using (var driver = new WizardDriver(wizard))
            {
                driver.Next();
                driver.Type("tbCertificateOpenPath", path);
                driver.Next();
                driver.Click("btnShowAgreement");
                driver.Click("btnShowPrivacyPolicy");
                driver.Check("cbApplyService");
                driver.Next();
                driver.Type("tbEmailAddress", "taro.yamada@example.com");
                driver.Type("tbEmailAddressConfirmation", "taro.yamada@example.com");
                driver.Next();
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();
                driver.Type("tbAuthenticationCode", MailedCode(Applicants.ViewUserId));
                driver.Next();
                var listCopy = driver.Get<DataGridView>("dataGridViewJudicialScrivenerDescription");
                for (var row = 0; row < listCopy.RowCount; row++)
                {
                    driver.Tick("dataGridViewJudicialScrivenerDescription", "colCheck", row);
                }
                driver.Next();
                driver.Tick("BasicCerificateInfoGridView", "colBasicCheck", 1);
                driver.Tick("ExtensionCertificateInfoGridView", "colExtensionCheck", 0);
                driver.Tick("ExtensionCertificateInfoGridView", "colExtensionCheck", 1);
                driver.Next();
                driver.Type("tbAreaCode", "03");
                driver.Type("tbLocalAreaNumber", "1234");
                driver.Type("tbSubscriberNumber", "5678");
                driver.Type("tbOfficeName", "山田太郎試験司法書士事務所");
                driver.Next();
                Assert.IsType<RenewConfirmToApplyRenewProcedureControl>(driver.Page);
                // What the application text's scroll handler does once it is read to the end.
                wizard.SetWizardButtonVisibility(true, true, true, true, true, true, true);
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();

                Assert.Empty(driver.Messages);
                Assert.IsType<RenewComplateProcedureControl>(driver.Page);
            }
        }

        [Fact]
        public void RenewWizardWithdrawsTheConsentWhenEitherDocumentIsDeclinedAgain()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            using (var driver = new WizardDriver(new FormRenewProcedureWizard()))
            {
                driver.Next();
                driver.Type("tbCertificateOpenPath", path);
                driver.Next();
                var consent = driver.Get<CheckBox>("cbApplyService");
                foreach (var document in new[] { "btnShowAgreement", "btnShowPrivacyPolicy" })
                {
                    driver.Answer = DialogResult.Yes;
                    driver.Click("btnShowAgreement");
                    driver.Click("btnShowPrivacyPolicy");
                    driver.Check("cbApplyService");
                    Assert.True(driver.Get<Button>("btnNext").Enabled);
                    driver.Answer = DialogResult.No;
                    driver.Click(document);

                    Assert.False(consent.Checked);
                    Assert.False(driver.Get<Button>("btnNext").Enabled);
                }
                driver.Answer = DialogResult.Yes;
            }
        }

        [Fact]
        public void RenewWizardRejectsAMismatchedMailAndShowsTheServersAnswerToAWrongCode()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            using (var driver = new WizardDriver(new FormRenewProcedureWizard()))
            {
                driver.Next();
                driver.Type("tbCertificateOpenPath", path);
                driver.Next();
                driver.Click("btnShowAgreement");
                driver.Click("btnShowPrivacyPolicy");
                driver.Check("cbApplyService");
                driver.Next();
                driver.Type("tbEmailAddress", "taro.yamada@example.com");
                driver.Type("tbEmailAddressConfirmation", "taro.yamada@example.net");
                driver.Next();
                Assert.Equal(new[] { Resources.MessageError_12060_MismatchToEmailConfirmation }, driver.Messages);
                driver.Type("tbEmailAddressConfirmation", "taro.yamada@example.com");
                driver.Next();
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();
                var code = MailedCode(Applicants.ViewUserId);
                driver.Type("tbAuthenticationCode", code == "0000" ? "0001" : "0000");
                driver.Next();

                Assert.Equal(2, driver.Messages.Count);
                Assert.StartsWith("NG", driver.Messages[1]);
                Assert.IsType<RenewEnterAuthenticationCodeControl>(driver.Page);
            }
        }

        /// <summary>The authentication code in the last mail the stand-in wrote for the user.</summary>
        private static string MailedCode(string userId)
        {
            var mail = Path.Combine(Path.GetDirectoryName(typeof(RenewTests).Assembly.Location), "..", "..", "..", "..", "stubs", "CaServer", "state", "mail", userId + ".txt");
            return Regex.Match(File.ReadAllText(mail), @"認証コード：(\d{4})").Groups[1].Value;
        }
    }
}
