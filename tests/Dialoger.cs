using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Sjekk_programvare.Tests
{
    /// <summary>
    /// Answers the program's modal dialogs while a test runs a job: message boxes (Yes/OK unless
    /// an answer is queued), the password and comment dialogs, and file and folder dialogs
    /// (with the queued path). Records what the message boxes said.
    /// </summary>
    public class Dialoger : IDisposable
    {
        public const string Supportpassord = "<support-password>";
        public readonly List<string> Meldinger = new List<string>();
        readonly Queue<object> svar = new Queue<object>();
        readonly Timer timer = new Timer { Interval = 50 };

        public Dialoger(params object[] svarene)
        {
            foreach (object s in svarene) svar.Enqueue(s);
            timer.Tick += Svar;
            timer.Start();
        }

        public string Siste
        {
            get { return Meldinger.LastOrDefault(); }
        }

        void Svar(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || f.Tag as string == "besvart") continue;
                string type = f.GetType().Name;
                if (type == "MessageBoxForm")
                {
                    Meldinger.Add((string)Felt(f, "msgbox_text"));
                    MessageBoxButtons knapper = (MessageBoxButtons)Felt(f, "msgbox_buttons");
                    object s = svar.Count > 0 && svar.Peek() is DialogResult ? svar.Dequeue() : null;
                    f.DialogResult = s != null ? (DialogResult)s : knapper == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                }
                else if (f is passord || f is kommentar)
                {
                    f.Controls.OfType<TextBox>().First().Text = svar.Count > 0 && svar.Peek() is string ? (string)svar.Dequeue() : f is passord ? Supportpassord : "test";
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
                else if (type == "DialogForm")
                {
                    object dialog = Felt(f, "owner");
                    string sti = svar.Count > 0 && svar.Peek() is string ? (string)svar.Dequeue() : null;
                    if (dialog is FileDialog && sti != null)
                    {
                        ((ComboBox)Felt(dialog, "fileNameComboBox")).Text = sti;
                        ((Button)Felt(dialog, "openSaveButton")).PerformClick();
                    }
                    else if (dialog is FolderBrowserDialog && sti != null)
                    {
                        ((FolderBrowserDialog)dialog).SelectedPath = sti;
                        f.DialogResult = DialogResult.OK;
                    }
                    else
                        f.DialogResult = DialogResult.Cancel;
                }
                else
                    continue;
                f.Tag = "besvart";
            }
        }

        static object Felt(object o, string navn)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(navn, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, navn);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
