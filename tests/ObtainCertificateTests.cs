using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Xunit;
using CertificateManagementTool.Properties;

namespace CertificateManagementTool.Tests
{
    public class ObtainCertificateTests
    {
        [Fact]
        public void ObtainWizardDownloadsTheCertificateAndSendsItsReceipt()
        {
            var path = Certificates.NewPath();
            using (var driver = new WizardDriver(new FormObtainCertificateWizard()))
            {
                driver.Type("tbReferNo", Applicants.ViewReferNo);
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();
                Assert.EndsWith(Applicants.ViewUserId + ".p12", driver.Get<System.Windows.Forms.TextBox>("tbCertificateSavePath").Text);
                driver.Type("tbCertificateSavePath", path);
                driver.Next();
                driver.WaitFor(() => driver.Get<System.Windows.Forms.Button>("btnNext").Enabled);
                driver.Next();
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();
                driver.Tick("BasicCerificateInfoGridView", "colBasicCheck", 1);
                driver.Tick("ExtensionCertificateInfoGridView", "colExtensionCheck", 0);
                driver.Tick("ExtensionCertificateInfoGridView", "colExtensionCheck", 1);
                driver.Next();
                Assert.Contains(Applicants.ViewUserId, driver.Get<System.Windows.Forms.TextBox>("tbReceiptDescription").Text);
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();

                Assert.Empty(driver.Messages);
                Assert.IsType<CompleteSendReceiptControl>(driver.Page);
                Assert.Equal(Resources.ButtonNameComplete, driver.Get<System.Windows.Forms.Button>("btnNext").Text);
            }
            var description = new CertificateDescription(path, Applicants.ViewPin);
            Assert.True(description.Load());
            Assert.Equal(Applicants.ViewUserId, description.BasicInfoUserId);
        }

        [Fact]
        public void DownloadSavesTheWholeFileWhenTheServerSendsNoContentLength()
        {
            var body = new byte[3 * int.Parse(Resources.CertificateDownloadBufferSize)];
            new Random(1).NextBytes(body);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:50081/");
            listener.Start();
            try
            {
                var serving = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    context.Response.SendChunked = true;
                    context.Response.ContentType = Resources.WebResponseContentTypePkcs12;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                var service = new ObtainCertificateDownloadService { SaveFilePath = new RenrevoFilePath(Certificates.NewPath()) };
                Assert.True(service.CreateWebResponse("http://localhost:50081/", "referno=10000001"));
                Assert.True(service.DownloadPkcs12RawData(new BackgroundWorker { WorkerReportsProgress = true }));
                service.CloseWebResponse();
                Assert.True(serving.Wait(10000));
                Assert.Equal(body, File.ReadAllBytes(service.SaveFilePath.Code));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ObtainWizardRejectsABadReferenceNumberAndShowsTheServersAnswerToAWrongPin()
        {
            using (var driver = new WizardDriver(new FormObtainCertificateWizard()))
            {
                driver.Type("tbReferNo", "1234");
                driver.Type("tbPinCode", Applicants.ViewPin);
                driver.Next();
                driver.Type("tbReferNo", Applicants.ViewReferNo);
                driver.Type("tbPinCode", "wrong000");
                driver.Next();

                Assert.Equal(2, driver.Messages.Count);
                Assert.Equal(Resources.MessageError_11105_InvalidReferenceNumber, driver.Messages[0]);
                Assert.StartsWith("NG:", driver.Messages[1]);
                Assert.IsType<EnterCertificatePincodeControl>(driver.Page);
            }
        }
    }
}
