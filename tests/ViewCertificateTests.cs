/*
 * Exercises the certificate-viewing wizard end to end through a WizardDriver, and checks
 * CertificateDescription.Load directly. Each wizard test issues a certificate file for a fixed
 * applicant, types its path and PIN into the file page, presses Next, then inspects the result
 * grids or the messages the driver collected. The Load test builds self-signed certificates with
 * BouncyCastle so that a different required piece is absent in each one.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool.Tests
{
    public class ViewCertificateTests
    {
        [Fact]
        public void ViewWizardShowsEveryFieldOfAnIssuedCertificate()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            using (var driver = new WizardDriver(new FormViewCertificateDescriptionWizard()))
            {
                driver.Type("tbCertificateOpenPath", path);
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();

                Assert.Empty(driver.Messages);
                // Reads column 1 of the given row as a string, so each assertion checks the
                // displayed value rather than the row label.
                string Value(string grid, int row) => (string)driver.Get<DataGridView>(grid)[1, row].Value;
                Assert.Equal(Applicants.ViewUserId, Value("BasicCerificateInfoGridView", 0));
                Assert.False(string.IsNullOrEmpty(Value("BasicCerificateInfoGridView", 1)));
                Assert.False(string.IsNullOrEmpty(Value("BasicCerificateInfoGridView", 2)));
                Assert.False(string.IsNullOrEmpty(Value("ExtensionCertificateInfoGridView", 0)));
                // Only the full-width colon is required here, so the test does not depend on the
                // rest of the text in this cell.
                Assert.Contains("：", Value("ExtensionCertificateInfoGridView", 1));
                Assert.False(string.IsNullOrEmpty(Value("ExtensionCertificateInfoGridView", 2)));
                Assert.Equal("JP", Value("ExtensionCertificateInfoGridView", 3));
                // Expects a four-digit year, two-digit month and day with Japanese markers, then a
                // time with seconds, separated by one space.
                Assert.Matches(@"^\d{4}年\d{2}月\d{2}日 \d{2}:\d{2}:\d{2}$", Value("ValidityGridView", 0));
                Assert.Matches(@"^\d{4}年\d{2}月\d{2}日 \d{2}:\d{2}:\d{2}$", Value("ValidityGridView", 1));
            }
        }

        [Fact]
        public void ViewWizardShowsEachRowOnceAfterGoingBackAndForth()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            using (var driver = new WizardDriver(new FormViewCertificateDescriptionWizard()))
            {
                driver.Type("tbCertificateOpenPath", path);
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();
                // Going back and pressing Next again refills the grids, so the exact row counts
                // below catch rows appended a second time.
                driver.Click("btnBack");
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();

                Assert.Empty(driver.Messages);
                // The counts 3, 4 and 2 match the rows the first test reads from each grid.
                Assert.Equal(3, driver.Get<DataGridView>("BasicCerificateInfoGridView").RowCount);
                Assert.Equal(4, driver.Get<DataGridView>("ExtensionCertificateInfoGridView").RowCount);
                Assert.Equal(2, driver.Get<DataGridView>("ValidityGridView").RowCount);
            }
        }

        [Fact]
        public void ViewWizardStaysOnTheFilePageOnAWrongPinOrAnEmptyPath()
        {
            var path = Certificates.Issue(Applicants.ViewReferNo, Applicants.ViewPin);
            using (var driver = new WizardDriver(new FormViewCertificateDescriptionWizard()))
            {
                // The first Next runs with no path and should give the no-file-path message; the
                // second has a path but a wrong PIN and should give the cryptographic error.
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();
                driver.Type("tbCertificateOpenPath", path);
                driver.Type("tbPinCode", Applicants.ViewPin + "x");
                driver.Next();

                // The driver records messages in order, so both errors must appear exactly once,
                // in this sequence.
                Assert.Equal(new[] { Resources.MessageError_14150_NoFilePathSpecified, Resources.MessageError_14115_CreateX509Certificate_CryptographicException }, driver.Messages);
                Assert.IsType<ViewCertificateFilePathSelectionControl>(driver.Page);
            }
        }

        [Fact]
        public void LoadThrowsWhenTheUserIdOrTheDirectoryNameIsMissing()
        {
            // The first certificate has a directory name but no UID in its subject; the second has
            // a UID but only an email address as its alternative name.
            var withoutUserId = new CertificateDescription { Certificate = Make("CN=Taro Yamada, O=Example", true) };
            var withoutDirectoryName = new CertificateDescription { Certificate = Make("UID=U0001, CN=Taro Yamada, O=Example", false) };

            Assert.Throws<InvalidOperationException>(() => withoutUserId.Load());
            Assert.Throws<InvalidOperationException>(() => withoutDirectoryName.Load());
        }

        private static X509Certificate2 Make(string subject, bool directoryName)
        {
            var keys = new RsaKeyPairGenerator();
            keys.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(new SecureRandom(), 1024));
            var pair = keys.GenerateKeyPair();
            var generator = new X509V3CertificateGenerator();
            // Subject and issuer are the same name, so the certificate is self-signed with serial
            // number 1.
            generator.SetSerialNumber(BigInteger.One);
            generator.SetSubjectDN(new X509Name(subject));
            generator.SetIssuerDN(new X509Name(subject));
            // Validity runs from one day before to one day after the current time, so the
            // certificate is current when the test runs.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(1));
            generator.SetPublicKey(pair.Public);
            // Chooses between a directory name carrying a full-width colon and an RFC 822 email
            // name, which lets the test drop the directory name.
            var name = directoryName
                ? new GeneralName(new X509Name("C=JP, O=組織, T=番号：1, CN=山田　太郎"))
                : new GeneralName(GeneralName.Rfc822Name, "taro@example.jp");
            generator.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(name));
            // Signs with SHA-256 and RSA, then loads the DER encoding into an X509Certificate2
            // that has no private key attached.
            return new X509Certificate2(generator.Generate(new Asn1SignatureFactory("SHA256WithRSA", pair.Private)).GetEncoded());
        }
    }
}
