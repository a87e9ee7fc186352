/*
 * Starts the built program under mono as separate processes in each mode, and runs the full check
 * inside the test process to see how far it gets on a machine that is not Windows. The constructor
 * resets the environment. Processes are waited for or killed inside each test, and in-process
 * objects are released through using blocks.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Sjekk_programvare.Tests.Skjema;

namespace Sjekk_programvare.Tests
{
    /// <summary>Start of the program in its three modes, the splash screen and the full check.</summary>
    [Collection("PC")]
    public class StartTests
    {
        public StartTests(Miljo miljo)
        {
            miljo.Nullstill();
        }

        /// <summary>Starts the program; what it prints is collected in utdata.</summary>
        static Process Start(string modus, StringBuilder utdata)
        {
            // Starting in the assembly's folder lets the program find the files it opens by
            // relative path.
            ProcessStartInfo i = new ProcessStartInfo("mono", "Sjekk_programvare.exe " + modus)
            {
                WorkingDirectory = Path.GetDirectoryName(typeof(Systemsjekk).Assembly.Location),
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // MONO_IOMAP=all makes Mono ignore case in paths and accept backslashes as separators.
            i.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process p = new Process { StartInfo = i };
            // The output handlers run on pool threads, so appends are locked. At the end of a
            // stream Data is null, which appends an empty line.
            p.OutputDataReceived += (o, e) => { lock (utdata) utdata.AppendLine(e.Data); };
            p.ErrorDataReceived += (o, e) => { lock (utdata) utdata.AppendLine(e.Data); };
            p.Start();
            // Reading asynchronously after Start keeps a full output pipe from blocking the child
            // process.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        [Fact]
        public void ProgrammetStarterIHverModus()
        {
            // The full check stops at its first Windows-only step (GetVersionEx in kernel32).
            StringBuilder alt = new StringBuilder(), bst = new StringBuilder(), smartsenter = new StringBuilder();
            // The "alt" mode ends on its own and must do so within 60 seconds.
            Assert.True(Start("alt", alt).WaitForExit(60000));
            // Output events can still arrive after the exit, so the test waits briefly before
            // reading the buffer.
            Thread.Sleep(500);
            Assert.Contains("GetVersionEx", alt.ToString());

            Process b = Start("bst", bst), s = Start("smartsenter", smartsenter);
            Thread.Sleep(10000);
            // The other two modes must still be running after 10 seconds. If one has exited, its
            // output is the failure message.
            Assert.False(b.HasExited, bst.ToString());
            Assert.False(s.HasExited, smartsenter.ToString());
            // These modes do not end by themselves, so they are killed.
            b.Kill();
            s.Kill();
        }

        [Fact]
        public void FullSjekkMedSplashOgMarkeringAvFeilkilder()
        {
            // The private static field sf holds the splash form. It is cleared so this test's
            // start creates a new one that can be read later.
            FieldInfo splash = typeof(SplashScreen).GetField("sf", BindingFlags.Static | BindingFlags.NonPublic);
            splash.SetValue(null, null);
            variabler.menyvalg = "alt";
            // With the counter at zero, the status numbering starts from the beginning, which
            // gives "Test 40 av 66" at the stop.
            variabler.testteller = 0;
            using (Dialoger d = new Dialoger())
            using (Systemsjekk s = new Systemsjekk())
            {
                // The thrown exception wraps the missing native entry point in its InnerException.
                // The labels below show what the check filled in before it stopped.
                Exception e = Record.Exception(() => Kall(s, "Form1_Load"));
                Assert.IsType<EntryPointNotFoundException>(e.InnerException);
                Assert.Equal("127.0.0.1\\BS2002", Tekst(s, "lbl_bst_server"));
                Assert.Equal("Login funnet", Tekst(s, "lbl_hbsadmin_hbs"));
                // The pause gives the splash form time to show its last status before the status
                // text is read.
                Thread.Sleep(500);
                Assert.Equal("Test 40 av 66 : Finner windowsversjon...", Tekst(splash.GetValue(null), "status"));
                SplashScreen.CloseSplashScreen();

                // Labels that point to likely causes of faults are coloured red, and the others
                // keep their colour.
                s.sjekk_mulige_feilkilder();
                Assert.Equal(Color.Red, Felt<Label>(s, "lbl_bst_remoteaccess").ForeColor);
                Assert.Equal(Color.Red, Felt<Label>(s, "lbl_skjerm").ForeColor);
                Assert.Equal(Color.Black, Felt<Label>(s, "lbl_bst_server").ForeColor);
                foreach (string ok in new[] { "lbl_bst_singleuser", "lbl_usermode", "lbl_hbsadmin_hbs", "ifc" })
                    Assert.NotEqual(Color.Red, Felt<Label>(s, ok).ForeColor);
                Assert.Empty(d.Meldinger);
            }
        }
    }
}
