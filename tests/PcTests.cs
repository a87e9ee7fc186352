/*
 * These integration tests cover the main window's PC maintenance menu: both ini copies, registry
 * values, data file copies, folders, shortcut files, started programs and the system log. The
 * class shares the "PC" collection with BstTests, so the tests run one at a time. Each test starts
 * after miljo.Nullstill, with the program log deleted and a new window. Most tests click a menu
 * item by control name, then read back the file, registry value, log line or last message it
 * leaves.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;
using static Sjekk_programvare.Tests.Skjema;

namespace Sjekk_programvare.Tests
{
    /// <summary>The menu jobs on the seeded PC: ini files, registry, files, programs and links.</summary>
    [Collection("PC")]
    public class PcTests : IDisposable
    {
        /// <summary>
        /// Programfiler and Virtualstore are the two ini copies that the datasrc and sync menu
        /// items write, and Les reads the db section of either one.
        /// </summary>
        static readonly string Programfiler = "/Calvidor/Calvidor Total/Bin/calvidor.ini";
        static readonly string Virtualstore = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/VirtualStore/Program Files (x86)/Calvidor/Calvidor Total/Bin/calvidor.ini";
        static readonly string Roaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        static readonly string Skrivebord = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        readonly Dialoger d = new Dialoger();
        readonly Systemsjekk s;

        public PcTests(Miljo miljo)
        {
            miljo.Nullstill();
            // The log is deleted so that each test sees only the programs started by its own
            // clicks.
            File.Delete(Miljo.Programlogg);
            s = Hovedvindu("bst");
        }

        public void Dispose()
        {
            s.Dispose();
            d.Dispose();
        }

        static string Les(string fil, string nøkkel)
        {
            return new Ini.inifiler(fil).IniReadValue("db", nøkkel);
        }

        [Fact]
        public void InifilerLesesOgSkrives()
        {
            // Section DB and key UID are given in upper case yet still find the value sa. A
            // missing key or a missing file gives an empty string instead of throwing.
            Assert.Equal("sa", s.hente_fra_inifil(Programfiler, "DB", "UID"));
            Assert.Equal("", s.hente_fra_inifil(Programfiler, "db", "finnes_ikke"));
            Assert.Equal("", s.hente_fra_inifil("/finnes/ikke.ini", "db", "uid"));

            s.maskinnavn();
            Klikk(s, "settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem");
            // The datasrc becomes the machine name plus the unchanged instance, and both ini
            // copies get the same value.
            Assert.Equal(Environment.MachineName + "\\BS2002", Les(Programfiler, "datasrc"));
            Assert.Equal(Environment.MachineName + "\\BS2002", Les(Virtualstore, "datasrc"));
            Klikk(s, "settDataområdeTil127001IInifilerToolStripMenuItem");
            Assert.Equal("127.0.0.1\\BS2002", Les(Programfiler, "datasrc"));
            Assert.Equal("127.0.0.1\\BS2002", Les(Virtualstore, "datasrc"));

            new Ini.inifiler(Virtualstore).IniWriteValue("db", "uid", "fra_virtualstore");
            // Each sync carries over a value that only the source has. uid goes from VirtualStore
            // to the install folder, then pwd goes back the other way, while database stays
            // bs2002.
            Klikk(s, "gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem");
            Assert.Equal("fra_virtualstore", Les(Programfiler, "uid"));
            new Ini.inifiler(Programfiler).IniWriteValue("db", "pwd", "fra_programfiler");
            Klikk(s, "gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem");
            Assert.Equal("fra_programfiler", Les(Virtualstore, "pwd"));
            Assert.Equal("bs2002", Les(Virtualstore, "database"));
            Assert.Equal("Inifiler er oppdatert.", d.Siste);

            // A PC without the VirtualStore copy: only the install folder's file is written.
            Directory.Delete(Path.GetDirectoryName(Virtualstore), true);
            d.Meldinger.Clear();
            Klikk(s, "settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem");
            Assert.Equal(Environment.MachineName + "\\BS2002", Les(Programfiler, "datasrc"));
            // The missing copy is not recreated, yet the run still ends with the same success
            // message.
            Assert.False(File.Exists(Virtualstore));
            Assert.Equal("Inifiler er oppdatert.", d.Siste);
        }

        [Fact]
        public void ServerOgDatabaseVelgesTilInifilene()
        {
            Klikk(s, "bestemSelvDataområdeIInifilerToolStripMenuItem");
            VelgSQLserver v = Application.OpenForms.OfType<VelgSQLserver>().Single();
            // The dialog opens showing the current datasrc. Typing into the combo box, rather than
            // picking from its list, is enough for OK.
            Assert.Equal("127.0.0.1\\BS2002", Felt<ComboBox>(v, "valg").Text);
            Felt<ComboBox>(v, "valg").Text = "SERVER\\BS2002";
            Klikk(v, "ok");
            Assert.Equal("SERVER\\BS2002", Les(Programfiler, "datasrc"));
            Assert.Equal("SERVER\\BS2002", Les(Virtualstore, "datasrc"));

            Klikk(s, "feilmeldingToolStripMenuItem1");
            VelgDatabase b = Application.OpenForms.OfType<VelgDatabase>().Single();
            // The seeded server must list exactly these three databases, in this order.
            Assert.Equal(new[] { "bs2002", "hbs", "HBSPBSK" }, Felt<ComboBox>(b, "valg").Items.Cast<string>());
            Felt<ComboBox>(b, "valg").Text = "hbs";
            Klikk(b, "ok");
            Assert.Equal("hbs", Les(Programfiler, "database"));
            Assert.Equal("hbs", Les(Virtualstore, "database"));
        }

        [Fact]
        public void RegisterinnstillingerEndres()
        {
            Klikk(s, "slåAvPopupBlokkeringIEToolStripMenuItem");
            // The values have different types. PopupMgr and BypassSaveAs are strings, while
            // ButtonPopupKiller and DisableHWAcceleration are integers, so each assertion compares
            // against the matching type.
            Assert.Equal("no", Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Internet Explorer\New Windows", "PopupMgr", null));
            Klikk(s, "slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem");
            Assert.Equal(0, Registry.GetValue(@"HKEY_CURRENT_USER\Software\Google\Google Toolbar\4.0\Options", "ButtonPopupKiller", null));
            Klikk(s, "lagreSomVedPdfutskriftToolStripMenuItem");
            Assert.Equal("0", Registry.GetValue(@"HKEY_CURRENT_USER\Software\Qualeria Calvidor PDF Printer", "BypassSaveAs", null));
            Klikk(s, "bareDelerAvVinduVisesToolStripMenuItem");
            Assert.Equal(1, Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Avalon.Graphics", "DisableHWAcceleration", null));
            Klikk(s, "fjernLisensPåDimensjonering12ToolStripMenuItem");
            // The license code is set to an empty string rather than deleted, and the message ends
            // with the date-based code also checked in BstTests.
            Assert.Equal("", Registry.GetValue(@"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Qualeria Tre-Dim\General", "LicenseCode", null));
            Assert.EndsWith("Avinstalleringskode = " + DateTime.Now.ToString("ddMMyy") + "qualeria", d.Siste);
            Klikk(s, "leggTilIRegisterToolStripMenuItem");
            // The install folder is written under the Wow6432Node branch of HKEY_LOCAL_MACHINE.
            Assert.Equal("C:\\Program Files (x86)\\Calvidor\\Calvidor Total", Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Calvidor\Calvidor 1.0\Calvidor Grunnmodul", "InstallDir", null));
        }

        [Fact]
        public void DatafilerKopieresPakkesOgRepareres()
        {
            string ktv = Roaming + "/S_KTV.mdb";
            Klikk(s, "lagSikkerhetskopiToolStripMenuItem");
            // The backup copy must match the data file byte for byte.
            Assert.Equal(File.ReadAllBytes(ktv), File.ReadAllBytes(Roaming + "/S_KTV2.mdb"));

            // The earlier copy is removed, so the file compared after the repair is the one this
            // click made.
            File.Delete(Roaming + "/S_KTV_orginal.mdb");
            d.Neste(ktv);
            Klikk(s, "reparerDatafilToolStripMenuItem");
            Assert.Equal(File.ReadAllBytes(ktv), File.ReadAllBytes(Roaming + "/S_KTV_orginal.mdb"));
            Assert.Equal("Datafilen er nå komprimert/reparert.", d.Siste);

            s.sjekk_calvidor_faktura();
            string roaming = Roaming + "/Qualeria_Calvidor_AS/Calvidor Faktura/Data2000.mdb";
            // sjekk_calvidor_faktura fills lbl_datafil_faktura_virtualstore, and its path names
            // the source file.
            byte[] virtualstore = File.ReadAllBytes(s.lbl_datafil_faktura_virtualstore.Text);
            Klikk(s, "kopierDatafilTilRoamingmappeToolStripMenuItem");
            Assert.Equal(virtualstore, File.ReadAllBytes(roaming));
            // The roaming file is replaced by the VirtualStore file, and the previous one is kept
            // as gml_Data2000.mdb.
            Assert.True(File.Exists(Path.GetDirectoryName(roaming) + "/gml_Data2000.mdb"));
            Klikk(s, "kopierDatafilTilRoamingmappeToolStripMenuItem");
            // A second copy is refused with a message instead of overwriting again.
            Assert.Equal("Du har allerede kopiert over denne filen!", d.Siste);

            // A fresh, uniquely named folder lets Single find exactly one sikkerhetskopi zip.
            string mål = Path.Combine(Path.GetTempPath(), "sjekk-zip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mål);
            // The two paths are the folder to back up and the folder that receives the zip.
            d.Neste("/Calvidor/Calvidor Total/Data/Dokumenter", mål);
            Klikk(s, "lagSikkerhetskopiAvValgtMappeToolStripMenuItem");
            using (ZipFile zip = new ZipFile(Directory.GetFiles(mål, "sikkerhetskopi*.zip").Single()))
                Assert.Equal(new[] { "Kontrakt.pdf", "Tegning.dwg" }, zip.Cast<ZipEntry>().Select(z => z.Name).OrderBy(n => n));
        }

        [Fact]
        public void MapperOpprettesOgFårNyttNavn()
        {
            // Mono makes a folder named "c:\temp" in the working folder.
            System.Diagnostics.Process.Start("rm", "-rf c:\\\\temp").WaitForExit();
            // Removing the folder first means the assertion sees the folder this click creates,
            // not one left by an earlier run.
            Klikk(s, "oppretttempMappeToolStripMenuItem");
            Assert.True(Directory.Exists("c:\\temp"));

            Klikk(s, "giDatamappeNyttNavnToolStripMenuItem");
            // The rename keeps the contents: the documents move to Data_gammel, and an empty Data
            // folder is left.
            Assert.True(File.Exists("/Calvidor/Calvidor Total/Data_gammel/Dokumenter/Kontrakt.pdf"));
            Assert.Empty(Directory.GetFileSystemEntries("/Calvidor/Calvidor Total/Data"));
            // The rename is undone so that later tests find the seeded Data folder.
            Directory.Delete("/Calvidor/Calvidor Total/Data");
            Directory.Move("/Calvidor/Calvidor Total/Data_gammel", "/Calvidor/Calvidor Total/Data");

            Klikk(s, "lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem");
            // The shortcut file must hold exactly these two lines.
            Assert.Equal(new[] { "[InternetShortcut]", "URL=http://www.kunnskapsportal.example/" }, File.ReadAllLines(Skrivebord + "/Fagtorget.url"));
            Klikk(s, "lagSnarveiTilQualeriaOnlineToolStripMenuItem");
            Assert.Contains("URL=https://login.online-produkter.example", File.ReadAllLines(Skrivebord + "/Qualeria online.url"));
        }

        [Fact]
        public void WindowsprogrammerOgLenkerStartes()
        {
            Klikk(s, "åpneInifilVirtualstoreToolStripMenuItem");
            Klikk(s, "åpneInstallasjonsmappeToolStripMenuItem");
            Klikk(s, "åpneToolStripMenuItem");
            Klikk(s, "endreSkjerminnstillingerToolStripMenuItem");
            Klikk(s, "bstattach");
            Klikk(s, "åpneAdministratorprogramToolStripMenuItem");
            Klikk(s, "toolStrip_apnesikkerhetskopiprogramBST");
            Klikk(s, "logmeinToolStripMenuItem");
            Miljo.Logget(l => l.StartsWith("iexplore"));
            string[] logg = File.ReadAllLines(Miljo.Programlogg);
            // Each started program is one log line, with its arguments after a space. Notepad must
            // get the ini path and explorer a folder.
            Assert.Contains(logg, l => l.StartsWith("notepad.exe ") && l.EndsWith("calvidor.ini"));
            Assert.Contains(logg, l => l.StartsWith("explorer.exe "));
            Assert.Contains("taskmgr.exe", logg);
            Assert.Contains("desk.cpl", logg);
            Assert.Contains("BSTotalAttach.exe", logg);
            Assert.Contains("CalvidorAdministrator.exe", logg);
            Assert.Contains("Bsbackup.exe", logg);
            Assert.Contains("iexplore https://secure.logmeinrescue.com/Customer/Code.aspx", logg);
            // None of the launches may show a message.
            Assert.Empty(d.Meldinger);
        }

        [Fact]
        public void SystemloggLagresPåSkrivebordet()
        {
            Klikk(s, "lagSystemloggToolStripMenuItem");
            string logg = File.ReadAllText(Skrivebord + "/Systemlogg_Qualeria.txt");
            Assert.Contains("Server - programfiler:\t127.0.0.1\\BS2002", logg);
            // The password line is masked with asterisks, and the string checked by DoesNotContain
            // must not appear anywhere in the log.
            Assert.Contains("Passord - programfiler: ********", logg);
            Assert.DoesNotContain("PRIMARY_SA_PASSWORD", logg);
            Assert.Contains("IP adresse:\t\t127.0.0.1", logg);
            Assert.Contains("Antall prosjekter:\t3", logg);
            Assert.Equal("En loggfil er nå lagret på skrivebordet. Filnavnet er : Systemlogg_Qualeria.txt", d.Siste);
        }
    }
}
