/*
 * Tests the check of the "smartsenter" mode and the repair jobs on its menu, against a live local
 * SQL Server instance and a seeded registry and file set. Each test resets the environment, builds
 * the main window in that mode, clicks menu items with answers queued through Dialoger, and then
 * verifies the result with direct SQL through Sql, registry reads and file checks. Sql.Glemt is
 * called before every step where a pooled session would change the result, such as a changed
 * password, a session count or a detach.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static Sjekk_programvare.Tests.Skjema;

namespace Sjekk_programvare.Tests
{
    /// <summary>The Smartsenter check and the jobs of its menu.</summary>
    [Collection("PC")]
    public class SmartsenterTests : IDisposable
    {
        readonly Miljo miljo;
        readonly Dialoger d = new Dialoger();
        readonly Systemsjekk s;

        public SmartsenterTests(Miljo miljo)
        {
            this.miljo = miljo;
            miljo.Nullstill();
            s = Hovedvindu("smartsenter");
        }

        public void Dispose()
        {
            s.Dispose();
            d.Dispose();
        }

        /// <summary>
        /// The login is tested with Pooling=false, so every call opens a new physical session, and
        /// a changed password or dropped login shows up at once. Only a SqlException counts as a
        /// refusal; any other exception still propagates.
        /// </summary>
        static bool KanLoggeInn(string bruker, string passord)
        {
            try
            {
                Sql.Verdi("SELECT 1", "Data Source=127.0.0.1\\SMARTSENTER;Initial Catalog=hbs;Pooling=false;User ID=" + bruker + ";Password=" + passord);
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }

        [Fact]
        public void SmartsenterSjekkFyllerMerkelappene()
        {
            // In this mode exactly one tab is left, named "smart", and toolStripMenuItem1 is
            // hidden.
            Assert.Equal("smart", Assert.Single(Felt<TabControl>(s, "tabControl1").TabPages.Cast<TabPage>()).Name);
            Assert.False(Felt<ToolStripMenuItem>(s, "toolStripMenuItem1").Visible);
            Assert.Equal("127.0.0.1\\SMARTSENTER", Tekst(s, "lbl_smartsenter_server"));
            Assert.Equal("Smartsenter4.5.1.2", Tekst(s, "lbl_smartsenter_versjon"));
            Assert.EndsWith("Hbs.mdf", Tekst(s, "datafil_smart"));
            // The seeded database holds three projects, and the newest one comes first with its
            // creation time appended.
            Assert.Equal("3", Tekst(s, "txt_antall_smart_prosjekter"));
            Assert.StartsWith("Kalkyle Solbakken,     Opprettet: ", Tekst(s, "txt_smart_siste_prosjekt"));
            Assert.Equal("70456", Tekst(s, "txt_apningskode"));
            Assert.Equal("Ja", Tekst(s, "txt_lagre_dokumenter"));
            Assert.Equal("Login funnet", Tekst(s, "lbl_hbsadmin_hbs"));
            Assert.Equal("Installert", Tekst(s, "txt_ns3420"));
            Assert.Equal("ok", Tekst(s, "ifc"));
            // The user list must contain the three seeded users in this order.
            Assert.Equal(new[] { "ola", "kari", "per" }, Felt<ComboBox>(s, "brukere").Items.Cast<string>());
            // A passing check shows no message at all.
            Assert.Empty(d.Meldinger);

            // The IFC check's look-up gives its session back.
            Sql.Glemt();
            // Sessions on hbs are counted before and after sjekk_ifc, with the pool cleared before
            // each count. Equal counts mean the check closed its own connection.
            object økter = Sql.Verdi("SELECT COUNT(*) FROM master..sysprocesses WHERE dbid = db_id('hbs')");
            new smartsenter().sjekk_ifc();
            Sql.Glemt();
            Assert.Equal(økter, Sql.Verdi("SELECT COUNT(*) FROM master..sysprocesses WHERE dbid = db_id('hbs')"));
        }

        [Fact]
        public void DynamiskPortOgStandardinstans()
        {
            // The seed knows no dynamic port; the value is removed again for the other tests.
            string tcp = @"SOFTWARE\Microsoft\Microsoft SQL Server\SMARTSENTER\MSSQLServer\SuperSocketNetLib\Tcp";
            // The value must be written before the window is built, because each Hovedvindu reads
            // the registry while it starts.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + tcp, "TcpDynamicPorts", "49172");
            try
            {
                using (Systemsjekk b = Hovedvindu("smartsenter"))
                    Assert.Equal("49172", Tekst(b, "lbl_smartsenter_dynamisk_port"));
            }
            finally
            {
                // DeleteValue throws if the value is missing, but here it was set just above.
                Registry.LocalMachine.OpenSubKey(tcp, true).DeleteValue("TcpDynamicPorts");
            }

            // A default instance: the server is named without \INSTANCE.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\Qualeria\Settings", "Server", "127.0.0.1");
            using (Systemsjekk b = Hovedvindu("smartsenter"))
            {
                // Without an instance name no dynamic port is shown, and the IFC check still
                // succeeds.
                Assert.Equal("", Tekst(b, "lbl_smartsenter_dynamisk_port"));
                Assert.Equal("ok", Tekst(b, "ifc"));
            }
        }

        [Fact]
        public void AndrePassordOgInnloggingsvinduet()
        {
            // The second stored password is tried when the first is refused.
            Sql.Verdi("ALTER LOGIN [sa] WITH PASSWORD = N'SECONDARY_SA_PASSWORD'", Sql.Hbs);
            // As at a new start, no session opened with the first password waits in the pool.
            Sql.Glemt();
            // The label is cleared first, so the value asserted after the check can only have been
            // written by this new check.
            Felt<Label>(s, "txt_apningskode").Text = "";
            s.sjekk_smartsenter();
            Assert.Contains("Password=SECONDARY_SA_PASSWORD", variabler.connectionStringSmartSenterPrisbase);
            Assert.Equal("70456", Tekst(s, "txt_apningskode"));

            // When both are refused the login dialog opens; Mono cannot show it (its Load asks for
            // the SQL Server instances on the network), so its choices are made here directly.
            sqlinstancelogin l = new sqlinstancelogin("Smartsenter");
            Felt<ComboBox>(l, "instancer").Text = "127.0.0.1\\SMARTSENTER";
            Felt<TextBox>(l, "brukernavn").Text = "sa";
            Felt<TextBox>(l, "passord").Text = "SECONDARY_SA_PASSWORD";
            // A database picked on another server is still in the box.
            Felt<ComboBox>(l, "databasenavn").Text = "hbs_kopi";
            // Refreshing replaces the typed name with the databases actually on the server, in
            // this order.
            Kall(l, "oppdater_Click");
            Assert.Equal(new[] { "bs2002", "hbs", "HBSPBSK" }, Felt<ComboBox>(l, "databasenavn").Items.Cast<string>());
            Felt<ComboBox>(l, "databasenavn").Text = "hbs";
            Felt<TextBox>(l, "passord").Text = "feil";
            // A wrong password leaves koblingOK false. The correct one sets it true and stores the
            // connection string.
            Kall(l, "velg_Click");
            Assert.False(variabler.koblingOK);
            Felt<TextBox>(l, "passord").Text = "SECONDARY_SA_PASSWORD";
            Kall(l, "velg_Click");
            Assert.True(variabler.koblingOK);
            Assert.Contains("Password=SECONDARY_SA_PASSWORD", variabler.connectionStringSmartSenter);
        }

        [Fact]
        public void HbsadminLeggesInnPåNytt()
        {
            // The login is dropped first, so the menu job has to create it again from scratch.
            Sql.Verdi("DROP LOGIN [hbsadmin]", Sql.Hbs);
            Klikk(s, "cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem");
            Assert.Equal("hbsadmin bruker er nå lagt inn på nytt", d.Siste);
            Assert.True(KanLoggeInn("hbsadmin", "<password>"));
            Assert.Equal("Login funnet", new smartsenter().finnes_hbsadmin());
        }

        [Fact]
        public void BrukerUtenLoginRepareres()
        {
            Klikk(s, "reparereBrukereToolStripMenuItem");
            ReparerBrukerSmartsenter f = Application.OpenForms.OfType<ReparerBrukerSmartsenter>().Single();
            ListBox brukere = Felt<ListBox>(f, "Brukere");
            // per has a login and kari is a Windows user; removing per from the list fails on
            // Mono, whose ListBox.GetItemText(null) throws where .NET gives "".
            Assert.Equal("ola", brukere.Items[0]);
            Assert.DoesNotContain("kari", brukere.Items.Cast<string>());
            brukere.SelectedIndex = 0;
            Felt<TextBox>(f, "passord1").Text = "hemmelig";
            Felt<TextBox>(f, "passord2").Text = "hemmelig";
            Klikk(f, "reparer");
            Assert.Equal("Bruker er nå lagt inn.", d.Siste);
            // The form is closed before the login is tried.
            f.Close();
            Assert.True(KanLoggeInn("ola", "hemmelig"));
        }

        [Fact]
        public void WindowsbrukerBlirProgrambruker()
        {
            Klikk(s, "reparereBrukereToolStripMenuItem");
            ReparerBrukerSmartsenter f = Application.OpenForms.OfType<ReparerBrukerSmartsenter>().Single();
            // Ticking Windowsbrukere switches the list to Windows users and relabels the fields.
            // The two text boxes now hold the new login name instead of a password.
            Felt<CheckBox>(f, "Windowsbrukere").Checked = true;
            Felt<ListBox>(f, "Brukere").SelectedItem = "kari";
            Assert.Equal("Bekreft brukernavn", Tekst(f, "label5"));
            Felt<TextBox>(f, "passord1").Text = "kari.nordmann";
            Felt<TextBox>(f, "passord2").Text = "kari.nordmann";
            Klikk(f, "reparer");
            f.Close();
            // The login has the new name and the password the last message gives.
            string passord = d.Siste.Substring(d.Siste.LastIndexOf(' ') + 1);
            Assert.True(KanLoggeInn("kari.nordmann", passord));
            // This shows that the new login was given a real password and not an empty one.
            Assert.False(KanLoggeInn("kari.nordmann", ""));
        }

        [Fact]
        public void BrukerFårNyttNavnBakPassord()
        {
            Klikk(s, "klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem");
            SqlbrukereSmartsenter f = Application.OpenForms.OfType<SqlbrukereSmartsenter>().Single();
            Felt<ListBox>(f, "sqlbrukere").SelectedItem = "ola";
            Felt<TextBox>(f, "NyttNavn").Text = "ola.nordmann";
            // With the wrong password the old login row is still there, and the second click
            // renames it.
            d.Neste("feil");
            Klikk(f, "Endre");
            Assert.Equal(1, Sql.Verdi("SELECT COUNT(*) FROM AUUs_User WHERE AUUs_Login='ola'", Sql.Hbs));
            Klikk(f, "Endre");
            f.Close();
            Assert.Equal(1, Sql.Verdi("SELECT COUNT(*) FROM AUUs_User WHERE AUUs_Login='ola.nordmann'", Sql.Hbs));
            Assert.Equal("Husk å kjør en reparasjon av databasen etterpå.", d.Siste);
            // A Backup.exe call must have been logged during the rename.
            Assert.NotNull(Miljo.Logget(l => l.Contains("Backup.exe")));
        }

        [Fact]
        public void BackupRestoreOgFrakoblingAvHbs()
        {
            Klikk(s, "backupDataabaseToolStripMenuItem");
            // The backup writes exactly one HBSBase_SQL*.bak file beside the data file, and Single
            // fails on zero or several.
            string bak = Directory.GetFiles(Path.GetDirectoryName(Tekst(s, "datafil_smart")), "HBSBase_SQL*.bak").Single();
            // Emptying the project table means that a count of three afterwards proves the restore
            // brought the rows back.
            Sql.Verdi("DELETE FROM FXPr_Project", Sql.Hbs);
            d.Neste(bak);
            Klikk(s, "restoreDatabaseToolStripMenuItem1");
            Assert.Equal(3, Sql.Verdi("SELECT COUNT(*) FROM FXPr_Project", Sql.Hbs));

            // The pool is cleared so that no idle session holds the database while it is detached.
            Sql.Glemt();
            Klikk(s, "kobleIfraDatafilerToolStripMenuItem");
            Assert.Equal("Databasen er nå koblet ifra", d.Siste);
            // Sql.Verdi returns null when the query finds no row.
            Assert.Null(Sql.Verdi("select name from sys.databases where name='hbs'", Sql.Bst));
        }

        [Fact]
        public void SmartsenterFjernes()
        {
            // The data file path is read from the label before the job removes the file.
            string datafil = Tekst(s, "datafil_smart");
            // The log file beside the data file, and app data folders of Smartsenter and of
            // another program.
            File.WriteAllText(datafil.Replace("Hbs.mdf", "Hbs_log.LDF"), "");
            // Only the folder whose name starts with the product's exe prefix is renamed, with "_"
            // and today's date as ddMMyyyy appended. The other program's folder keeps its name.
            string appdata = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Qualeria_as/";
            Directory.CreateDirectory(appdata + "SmartSenter.exe_Url_test");
            Directory.CreateDirectory(appdata + "Sjekk_programvare.exe_Url_test");
            Sql.Glemt();
            // The job closes the main window, whose FormClosed ends the application: here that
            // would be the test run.
            s.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), s, "Systemsjekk_FormClosed");
            Klikk(s, "fjernRegisterinnstillingerToolStripMenuItem");
            Assert.Equal("Ferdig!", d.Siste);
            // The data file and the log file are kept under _old names rather than deleted.
            Assert.False(File.Exists(datafil));
            Assert.True(File.Exists(datafil.Replace("Hbs.mdf", "Hbs_old.mdf")));
            Assert.True(File.Exists(datafil.Replace("Hbs.mdf", "Hbs_log_old.LDF")));
            Assert.True(Directory.Exists(appdata + "SmartSenter.exe_Url_test_" + DateTime.Today.ToString("ddMMyyyy")));
            Assert.True(Directory.Exists(appdata + "Sjekk_programvare.exe_Url_test"));
            Assert.False(Directory.Exists("/Qualeria/Smartsenter"));
            Assert.Null(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Qualeria\Settings", "Server", null));
            Assert.Null(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Qualeria Calvidor\Install", "InstallPath", null));
            Assert.Null(Sql.Verdi("select name from sys.databases where name='HBSPBSK'", Sql.Bst));
            // The job disposes the main window itself.
            Assert.True(s.IsDisposed);
        }

        [Fact]
        public void DatafilOgKalkulasjonsbufferFlyttesOgSlettes()
        {
            // This is the calculation cache folder for one version, and the menu job must delete
            // it.
            string buffer = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Qualeria_as/SmartKalk.exe_Url_diuhzqrc3c0a4s21alv4y41egfblk0sd/4.5.1.2";
            Assert.True(Directory.Exists(buffer));
            Klikk(s, "klarerIkkeÅÅpneKalkulasjonToolStripMenuItem");
            Assert.False(Directory.Exists(buffer));

            string datafil = Tekst(s, "datafil_smart");
            Klikk(s, "giDatafilerNyttNavnToolStripMenuItem");
            // The new name is added to the end of the message without a space.
            Assert.Equal("Da har datafilen fått navnet :Hbs_orginal.mdf", d.Siste);
            Assert.True(File.Exists(datafil.Replace("Hbs.mdf", "Hbs_orginal.mdf")));
        }
    }
}
