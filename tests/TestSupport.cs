using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CertificateManagementTool.Tests
{
    /// <summary>
    /// Drives a wizard form as a user would: shows it, types into its controls by name, clicks its
    /// buttons, and answers every message box it opens (Yes/OK), keeping their texts.
    /// </summary>
    internal sealed class WizardDriver : IDisposable
    {
        private static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        private readonly Timer timer = new Timer { Interval = 50 };

        public Form Form { get; }
        public List<string> Messages { get; } = new List<string>();

        public WizardDriver(Form form)
        {
            Form = form;
            timer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => MessageText.DeclaringType.IsInstanceOfType(f)).ToList())
                {
                    Messages.Add((string)MessageText.GetValue(box));
                    box.DialogResult = box.AcceptButton?.DialogResult == DialogResult.OK ? DialogResult.OK : DialogResult.Yes;
                }
            };
            timer.Start();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>The page control now shown, the first control of the wizard's only tab page.</summary>
        public Control Page => Form.Controls.OfType<TabControl>().Single().TabPages[0].Controls[0];

        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        public void Type(string name, string text) => Get<Control>(name).Text = text;

        public void Check(string name) => Get<CheckBox>(name).Checked = true;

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
}
