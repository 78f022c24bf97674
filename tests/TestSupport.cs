using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CertificateManagementTool.Tests
{
    /// <summary>
    /// Drives a wizard form as a user would: shows it, types into its controls by name, clicks its
    /// buttons, and answers every dialog it opens (Yes unless told otherwise), keeping the texts of its
    /// message boxes.
    /// </summary>
    internal sealed class WizardDriver : IDisposable
    {
        private static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        private readonly Timer timer = new Timer { Interval = 50 };

        public Form Form { get; }
        public List<string> Messages { get; } = new List<string>();
        public List<Type> Dialogs { get; } = new List<Type>();
        public DialogResult Answer { get; set; } = DialogResult.Yes;

        public WizardDriver(Form form)
        {
            Form = form;
            timer.Tick += (sender, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f != Form).ToList())
                {
                    Dialogs.Add(dialog.GetType());
                    if (MessageText.DeclaringType.IsInstanceOfType(dialog))
                    {
                        Messages.Add((string)MessageText.GetValue(dialog));
                    }
                    dialog.DialogResult = Answer;
                }
            };
            timer.Start();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>The page control now shown, the first control of the wizard's only tab page.</summary>
        public Control Page => Form.Controls.OfType<TabControl>().Single().TabPages[0].Controls[0];

        public T Get<T>(string name) where T : Control => (T)(Form.Controls.Find(name, true).SingleOrDefault()
            ?? throw new InvalidOperationException(name + " is not on " + Page.GetType().Name + "; messages: " + string.Join(" / ", Messages)));

        public void Type(string name, string text) => Get<Control>(name).Text = text;

        public void Check(string name)
        {
            var box = Get<Control>(name);
            box.GetType().GetProperty("Checked").SetValue(box, true);
        }

        public void Tick(string grid, string column, int row) => Get<DataGridView>(grid)[column, row].Value = true;

        public void Next() => Click("btnNext");

        public void Click(string name)
        {
            Get<Button>(name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Pumps messages until the condition holds, at most the given seconds.</summary>
        public void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException();
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Form.Close();
            Application.DoEvents();
            Form.Dispose();
            timer.Dispose();
        }
    }

    /// <summary>
    /// Sample applicants of the authority's stand-in (stubs/CaServer/applicants.json). Each job whose
    /// server state would disturb another's has its own.
    /// </summary>
    internal static class Applicants
    {
        public const string ViewReferNo = "10000001", ViewPin = "test1234", ViewUserId = "tst0001";
        public const string ResendReferNo = "10000002", ResendPin = "hanako5678", ResendUserId = "tst0002";
        public const string RevokeReferNo = "10000003", RevokePin = "jiro0003";
    }

    /// <summary>
    /// Certificates issued by the authority's stand-in through the obtain wizard's own first pages.
    /// </summary>
    internal static class Certificates
    {
        /// <summary>A new file name in a folder of its own: the PIN change works on copies in the temp folder itself.</summary>
        public static string NewPath() => System.IO.Path.Combine(System.IO.Directory.CreateDirectory(
            System.IO.Path.Combine(System.IO.Path.GetTempPath(), "certificates")).FullName, Guid.NewGuid().ToString("N") + ".p12");

        public static string Issue(string referNo, string pin)
        {
            var path = NewPath();
            using (var driver = new WizardDriver(new FormObtainCertificateWizard()))
            {
                driver.Type("tbReferNo", referNo);
                driver.Type("tbPinCode", pin);
                driver.Next();
                driver.Type("tbCertificateSavePath", path);
                driver.Next();
                driver.WaitFor(() => driver.Get<Button>("btnNext").Enabled);
                driver.Next();
                Assert.Empty(driver.Messages);
            }
            return path;
        }
    }
}
