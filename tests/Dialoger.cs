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
        readonly HashSet<Form> venter = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 50 };

        public Dialoger()
        {
            timer.Tick += Svar;
            timer.Start();
        }

        /// <summary>Queues answers for the next dialogs: a DialogResult for a message box, a text for the password or comment dialog, a path for a file or folder dialog.</summary>
        public Dialoger Neste(params object[] svarene)
        {
            foreach (object s in svarene) svar.Enqueue(s);
            return this;
        }

        public string Siste
        {
            get { return Meldinger.LastOrDefault(); }
        }

        void Svar(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || venter.Contains(f)) continue;
                string type = f.GetType().Name;
                if (type == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                {
                    Meldinger.Add(Skjema.Felt<string>(f, "msgbox_text"));
                    MessageBoxButtons knapper = Skjema.Felt<MessageBoxButtons>(f, "msgbox_buttons");
                    object s = svar.Count > 0 && svar.Peek() is DialogResult ? svar.Dequeue() : null;
                    f.DialogResult = s != null ? (DialogResult)s : knapper == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                }
                else if (f is passord || f is kommentar)
                {
                    string tekst = svar.Count > 0 && svar.Peek() is string ? (string)svar.Dequeue() : f is passord ? Supportpassord : "test";
                    Senere(f, f.Controls.OfType<TextBox>().First(), tekst, f.Controls.OfType<Button>().First(b => b.Text == "OK"));
                }
                else if (type == "DialogForm")
                {
                    object dialog = Skjema.Felt<object>(f, "owner");
                    string sti = svar.Count > 0 && svar.Peek() is string ? (string)svar.Dequeue() : null;
                    if (dialog is FileDialog && sti != null)
                    {
                        Senere(f, Skjema.Felt<ComboBox>(dialog, "fileNameComboBox"), sti, Skjema.Felt<Button>(dialog, "openSaveButton"));
                    }
                    else if (dialog is FolderBrowserDialog && sti != null)
                    {
                        ((FolderBrowserDialog)dialog).SelectedPath = sti;
                        f.DialogResult = DialogResult.OK;
                    }
                    else
                        f.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>Types and clicks after this tick, so a dialog that the click opens gets answered too.</summary>
        void Senere(Form f, Control felt, string tekst, Button knapp)
        {
            venter.Add(f);
            f.BeginInvoke(new MethodInvoker(() => { felt.Text = tekst; knapp.PerformClick(); venter.Remove(f); }));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}

namespace Sjekk_programvare.Tests
{
    /// <summary>Reaches the controls and handlers of a form the way its designer code joins them.</summary>
    public static class Skjema
    {
        /// <summary>A field of the object's class or of a class it derives from.</summary>
        public static T Felt<T>(object o, string navn)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(navn, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, navn);
        }

        public static string Tekst(object o, string navn)
        {
            return Felt<Control>(o, navn).Text;
        }

        public static void Klikk(object o, string navn)
        {
            object k = Felt<object>(o, navn);
            if (k is ToolStripItem) ((ToolStripItem)k).PerformClick();
            else ((Button)k).PerformClick();
        }

        /// <summary>Runs a click handler of a form that is not shown (a hidden button cannot be clicked).</summary>
        public static void Kall(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The main window after Form1_Load has run the checks of the given mode.</summary>
        public static Systemsjekk Hovedvindu(string modus)
        {
            variabler.menyvalg = modus;
            variabler.testteller = 0;
            Systemsjekk s = new Systemsjekk();
            s.Show();
            return s;
        }
    }
}

namespace Sjekk_programvare.Tests
{
    /// <summary>
    /// Reads the SQL Server stand-in as sa, to see what a job changed. Unpooled: a session that a
    /// job ends (kill, ROLLBACK IMMEDIATE) would otherwise come back from the pool broken, as it
    /// does for the program itself, which is why Glemt() forgets the program's pooled sessions.
    /// </summary>
    public static class Sql
    {
        public const string Bst = "Data Source=127.0.0.1\\BS2002;Initial Catalog=bs2002;User ID=sa;Password=PRIMARY_SA_PASSWORD;Pooling=false";
        public const string Hbs = "Data Source=127.0.0.1\\SMARTSENTER;Initial Catalog=hbs;User ID=sa;Password=PRIMARY_SA_PASSWORD;Pooling=false";

        public static void Glemt()
        {
            System.Data.SqlClient.SqlConnection.ClearAllPools();
        }

        public static object Verdi(string sql, string tilkobling = Bst)
        {
            using (var c = new System.Data.SqlClient.SqlConnection(tilkobling))
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, c))
            {
                c.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
