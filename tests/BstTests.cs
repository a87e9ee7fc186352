/*
 * These integration tests drive the main window against a seeded PC and database. The shared Miljo
 * fixture comes in through the "PC" collection, so these tests never run in parallel with PcTests.
 * xUnit builds a new instance per test. The constructor therefore calls miljo.Nullstill and opens
 * a fresh window through Hovedvindu for every test, and Dispose disposes the window and d. Tests
 * click menu items by control name, then check labels, the last message, database rows and files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static Sjekk_programvare.Tests.Skjema;

namespace Sjekk_programvare.Tests
{
    /// <summary>The Calvidor Total check and the SQL maintenance jobs of its menu.</summary>
    [Collection("PC")]
    public class BstTests : IDisposable
    {
        readonly Miljo miljo;
        readonly Dialoger d = new Dialoger();
        readonly Systemsjekk s;

        public BstTests(Miljo miljo)
        {
            this.miljo = miljo;
            miljo.Nullstill();
            s = Hovedvindu("bst");
        }

        public void Dispose()
        {
            s.Dispose();
            d.Dispose();
        }

        [Fact]
        public void BstSjekkFyllerMerkelappene()
        {
            // With the "bst" argument, the window must show exactly one tab page.
            Assert.Equal("Calvidor_Total", Assert.Single(Felt<TabControl>(s, "tabControl1").TabPages.Cast<TabPage>()).Name);
            // These expectations mirror the seeded ini and database. For example, the server
            // string is the ini datasrc that DynamiskPortOgStandardinstans rewrites.
            Assert.Equal("127.0.0.1\\BS2002", Tekst(s, "lbl_bst_server"));
            Assert.Equal("MULTI_USER", Tekst(s, "lbl_bst_singleuser"));
            Assert.Equal("Mixed", Tekst(s, "lbl_usermode"));
            Assert.Equal("Ikke aktivert", Tekst(s, "lbl_bst_remoteaccess"));
            Assert.EndsWith("bs2002_Data.MDF", Tekst(s, "datafil"));
            Assert.Contains("SQL Server 2008 R2", Tekst(s, "Sqlserver_versjon_bst"));
            // The three projects are the same rows that the attach and restore tests count again.
            Assert.Equal("3", Tekst(s, "txt_antall_bst_prosjekter"));
            Assert.StartsWith("Nybygg enebolig Solbakken   Sted: 7010 Trondheim", Tekst(s, "lbl_bst_siste_prosjekt"));
            Assert.Equal("3", Tekst(s, "lbl_antall_dokumenter_bst"));
            Assert.Equal("ja", Tekst(s, "lbl_bst_lisensiert"));
            Assert.Equal("ja", Tekst(s, "bst_uk"));
            Assert.Equal("2020-01-31", Tekst(s, "guid_opprettet"));
            // The seeded instance has the fixed port 1433 and no dynamic port.
            Assert.Equal("", Tekst(s, "lbl_bst_dynamisk_port"));
            // The port check reads the server of the window on screen and answers there.
            new brannmur().sjekk_portnr();
            Assert.Equal("Har kontakt", Tekst(s, "lbl_port1433"));
            // The whole check, port test included, must finish without any message box.
            Assert.Empty(d.Meldinger);
        }

        [Fact]
        public void DynamiskPortOgStandardinstans()
        {
            // The seed knows no dynamic port; the value is removed again for the other tests.
            string tcp = @"SOFTWARE\Microsoft\Microsoft SQL Server\BS2002\MSSQLServer\SuperSocketNetLib\Tcp";
            // The value is written before a new window is opened, because the label is filled when
            // a window is built; s was created too early to see it.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + tcp, "TcpDynamicPorts", "49172");
            try
            {
                using (Systemsjekk b = Hovedvindu("bst"))
                    Assert.Equal("49172", Tekst(b, "lbl_bst_dynamisk_port"));
            }
            finally
            {
                // The value is deleted in finally, so a failed assertion cannot leave a dynamic
                // port behind for tests that expect an empty label.
                Registry.LocalMachine.OpenSubKey(tcp, true).DeleteValue("TcpDynamicPorts");
            }

            // A default instance: the ini names the server without \INSTANCE.
            string ini = "/Calvidor/Calvidor Total/Bin/calvidor.ini";
            // Only the server text is replaced, so the rest of the ini stays as seeded.
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("127.0.0.1\\BS2002", "127.0.0.1"));
            using (Systemsjekk b = Hovedvindu("bst"))
            {
                Assert.Equal("127.0.0.1", Tekst(b, "lbl_bst_server"));
                Assert.Equal("Ikke aktivert", Tekst(b, "lbl_bst_remoteaccess"));
                // The ini edit keeps a server without \INSTANCE as it is.
                Klikk(b, "settDataområdeTil127001IInifilerToolStripMenuItem");
                // The file on disk is read back, so the test sees what the menu item actually
                // wrote rather than a label.
                Assert.Equal("127.0.0.1", new Ini.inifiler(ini).IniReadValue("db", "datasrc"));
            }
        }

        [Fact]
        public void RemoteAccessSlåsPå()
        {
            // The assertion uses the same window s, so the menu job must refresh its own label
            // after the change.
            Klikk(s, "remoteConnectionsToolStripMenuItem");
            Assert.Equal("Aktivert", Tekst(s, "lbl_bst_remoteaccess"));
        }

        [Fact]
        public void MultiUserSettesTilbake()
        {
            // SqlServerUtility sets single-user mode directly, which gives the menu item a state
            // to undo.
            new SqlServerUtility().set_single_user("bs2002", Sql.Bst);
            Sql.Glemt();
            // The precondition is checked first. Without it, the final MULTI_USER assertion would
            // also pass if set_single_user had done nothing.
            Assert.Equal("SINGLE_USER", new DatabaseQueries().usermode());
            Klikk(s, "singleUserModeToolStripMenuItem");
            Assert.Equal("MULTI_USER", new DatabaseQueries().usermode());
        }

        [Fact]
        public void DatabasenKoblesFraOgTil()
        {
            // The data file path is read before detaching, because it is needed again to reattach.
            string mdf = Tekst(s, "datafil");
            Klikk(s, "kobleFraDatafilToolStripMenuItem");
            Assert.Equal("Databasen er nå koblet ifra", d.Siste);
            // The sys.databases query must find no bs2002 row, and detaching must still leave the
            // .mdf on disk.
            Assert.Null(Sql.Verdi("select name from sys.databases where name='bs2002'", Sql.Hbs));
            Assert.True(File.Exists(mdf));

            // Cancelling the file dialog leaves the database detached, without an error.
            int meldinger = d.Meldinger.Count;
            // No d.Neste call comes before this click, unlike the attach below, and the message
            // count must stay the same.
            Klikk(s, "kobleTilDatafilToolStripMenuItem");
            Assert.Equal(meldinger, d.Meldinger.Count);

            // Attaching connects with Windows authentication, as the PC's Windows user.
            d.Neste(mdf);
            Klikk(s, "kobleTilDatafilToolStripMenuItem");
            Assert.StartsWith("Ser ut som at vi fikk koblet til databasen.", d.Siste);
            Assert.Equal("bs2002", Sql.Verdi("select name from sys.databases where name='bs2002'", Sql.Hbs));
            // Three projects show that the reattached file holds the seeded data.
            Assert.Equal(3, Sql.Verdi("SELECT COUNT(*) FROM prosjekt"));
        }

        [Fact]
        public void BackupRestoreOgVersjonPåBackupfil()
        {
            Klikk(s, "backupDatabaseToolStripMenuItem");
            string mappe = Tekst(s, "lbl_installasjonsmappe_bst") + "\\Data\\";
            // Backslashes become slashes before Directory.GetFiles, and the first BSTBase_SQL*.bak
            // found is used.
            string bak = Directory.GetFiles(mappe.Replace('\\', '/'), "BSTBase_SQL*.bak")[0];
            Assert.Contains("Sikkerhetskopiering er fullført", d.Siste);

            // Deleting all projects after the backup makes the restore visible: the count goes
            // from 3 to 0 and back to 3.
            new DatabaseQueries().kjor_sql_bst("DELETE FROM prosjekt");
            Assert.Equal(0, Sql.Verdi("SELECT COUNT(*) FROM prosjekt"));
            d.Neste(bak);
            Klikk(s, "restoreDatabaseToolStripMenuItem");
            Assert.Equal(3, Sql.Verdi("SELECT COUNT(*) FROM prosjekt"));
            Sql.Glemt();
            // A restore must also leave the database in multi-user mode.
            Assert.Equal("MULTI_USER", new DatabaseQueries().usermode());

            // Another program reads the backup file and lets others only read it.
            using (new FileStream(bak, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                d.Neste(bak);
                Klikk(s, "sjekkSqlversjonPåBackupfilToolStripMenuItem");
            }
            Assert.Equal("SQL Server 2008 R2", d.Siste);
            // The backup is removed so that a later run does not pick an old .bak at index 0.
            File.Delete(bak);
        }

        [Fact]
        public void ProsjektdatoerFårNorskFormat()
        {
            Klikk(s, "fiksProsjektdatofeilToolStripMenuItem1");
            // felt_id 2 is expected in the machine's short date format and felt_id 4 in fixed
            // dd.MM.yyyy form. felt_id 5 is not a date and must stay untouched.
            Assert.Equal(new DateTime(2019, 12, 20).ToShortDateString(), Sql.Verdi("SELECT verdi FROM felt WHERE felt_id=2"));
            Assert.Equal("30.11.2020", Sql.Verdi("SELECT verdi FROM felt WHERE felt_id=4"));
            Assert.Equal("Ola Nordmann", Sql.Verdi("SELECT verdi FROM felt WHERE felt_id=5"));
            Assert.Equal("Datoer er nå endret til formatet dd.mm.åååå", d.Siste);
        }

        [Fact]
        public void GlemtPassordTømmerTilgangskontrollBakPassord()
        {
            // The first click gets a wrong password through d.Neste, so the table keeps its three
            // rows; only the second click empties it.
            d.Neste("feil");
            Klikk(s, "personalforholdGlemtPassordToolStripMenuItem");
            Assert.Equal(3, Sql.Verdi("SELECT COUNT(*) FROM tilgangskontroll"));
            Klikk(s, "personalforholdGlemtPassordToolStripMenuItem");
            Assert.Equal(0, Sql.Verdi("SELECT COUNT(*) FROM tilgangskontroll"));
        }

        [Fact]
        public void SluttetSletterValgtTilgang()
        {
            Klikk(s, "personalforholdSluttetToolStripMenuItem");
            Sluttet f = Application.OpenForms.OfType<Sluttet>().Single();
            DataGridView g = Felt<DataGridView>(f, "tilganger");
            // Sorted by name, kari comes first while she is the second row of the table.
            g.Sort(g.Columns["bruker"], System.ComponentModel.ListSortDirection.Ascending);
            // The first displayed row after sorting is chosen, so slett must act on the sorted
            // view and not on the table's row order.
            g.CurrentCell = g.Rows[0].Cells[0];
            Klikk(f, "slett");
            f.Close();
            Assert.Equal(0, Sql.Verdi("SELECT COUNT(*) FROM tilgangskontroll WHERE bruker='kari'"));
            // Only kari's row goes, and two of the three seeded rows remain.
            Assert.Equal(2, Sql.Verdi("SELECT COUNT(*) FROM tilgangskontroll"));
        }

        [Fact]
        public void LisenserLogoerOgKoblingerFjernes()
        {
            Klikk(s, "slettLogoerOgOrgkartToolStripMenuItem");
            Assert.Equal(DBNull.Value, Sql.Verdi("SELECT logo1 FROM bedrift"));
            Klikk(s, "fjernLisensPåUKModulToolStripMenuItem");
            // The text after '=' must be today's date as ddMMyy plus a fixed suffix, so a run that
            // crosses midnight can fail.
            Assert.Equal(DateTime.Now.ToString("ddMMyy") + "qualeria", d.Siste.Split('=')[1].Trim());
            Assert.Equal(0, Sql.Verdi("SELECT COUNT(*) FROM lisenssjekk_uk"));
            Klikk(s, "fjernIdTilEkontrakterToolStripMenuItem");
            Assert.Null(Sql.Verdi("SELECT info FROM bs_system WHERE beskrivelse='eKontrakterGUID1083'"));
        }

        [Fact]
        public void KsSkripteneKjørerGjennomSmo()
        {
            // Each item runs its script. The counts show the effect: KS_kapitler is emptied, one
            // TextControl row is left, and the konv_rut_1083 marker is gone.
            Klikk(s, "innholdIRutinerPåKSErBorteToolStripMenuItem");
            Assert.Equal(0, Sql.Verdi("SELECT COUNT(*) FROM KS_kapitler"));
            Assert.Equal(1, Sql.Verdi("SELECT COUNT(*) FROM TextControl"));
            Assert.Null(Sql.Verdi("SELECT navn FROM db_operasjoner_run WHERE navn='konv_rut_1083'"));
            Klikk(s, "kapitelOgSjekklistemalerErBorteToolStripMenuItem");
            // The templates script must leave exactly ten checklist categories.
            Assert.Equal(10, Sql.Verdi("SELECT COUNT(*) FROM prosjektperm_sjekklistekategorier"));
            Klikk(s, "feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem");
            Assert.Equal(DBNull.Value, Sql.Verdi("SELECT godkjent_dato FROM TextControl"));
        }

        [Fact]
        public void KunderEksporteresTilCsvOgImporteresIgjen()
        {
            string fil = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "bst_kunder.csv");
            // The old file is removed first, so the test reads this run's export.
            File.Delete(fil);
            Klikk(s, "eksportereKunderTilCSVToolStripMenuItem");
            Assert.Equal("En kundeliste i csv format er nå lagt på skrivebordet", d.Siste);
            string[] linjer = File.ReadAllLines(fil, System.Text.Encoding.GetEncoding("windows-1252"));
            // The header uses kontakt column names, so the import can map every column straight
            // back.
            Assert.Equal("navn,adresse,postnr,poststed,telefon,epost,fornavn,etternavn", linjer[0]);
            Assert.Equal(6, linjer.Length);
            Assert.StartsWith("Bygg AS,", linjer[1]);
            // A company gets "." as fornavn and its name as etternavn. A person keeps a split
            // name, so "Ola Per" stays as the first-name field.
            Assert.EndsWith(",.,Bygg AS", linjer[1]);
            Assert.EndsWith(",.,Nils Hansen Bygg AS", linjer[2]);
            Assert.EndsWith(",Ola,Nordmann", linjer[3]);
            Assert.EndsWith(",Ola Per,Nordmann", linjer[4]);
            Assert.EndsWith(",.,Oslo Kommune", linjer[5]);

            Klikk(s, "importereToolStripMenuItem");
            importere_naboer f = Application.OpenForms.OfType<importere_naboer>().Single();
            d.Neste(fil);
            Klikk(f, "importer");
            // All five data lines are inserted, so Bygg AS then exists twice: once seeded and once
            // imported.
            Assert.Equal("5 kontakter er lagt inn i Calvidor Total.", d.Siste);
            f.Close();
            Assert.Equal(2, Sql.Verdi("SELECT COUNT(*) FROM kontakt WHERE navn='Bygg AS'"));

            // An address with a comma is quoted, so the columns after it stay in place.
            Sql.Verdi("UPDATE kontakt SET adresse=N'Storgata 1, 2. etg' WHERE navn='Ola Nordmann'");
            Klikk(s, "eksportereKunderTilCSVToolStripMenuItem");
            // The address containing a comma is wrapped in double quotes, while the fields around
            // it are written bare.
            Assert.Contains("Ola Nordmann,\"Storgata 1, 2. etg\",0150,Oslo,", File.ReadAllText(fil, System.Text.Encoding.GetEncoding("windows-1252")));
        }
    }
}
