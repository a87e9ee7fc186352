/*
 * Tests the forms that the main window's menus open by setting and clicking their named controls,
 * then checking lists, files, the registry and the last message shown. The class is in the "PC"
 * collection, so its tests never run in parallel with the other classes that reset the same
 * machine state. For each test the constructor resets the environment and builds a main window in
 * "bst" mode. Dispose closes every top-level form the test opened, then disposes the window and
 * the dialog helper. Actions behind a password are tried first with the answer "feil" queued
 * through Neste, so the refused path is checked before the accepted one.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static Sjekk_programvare.Tests.Skjema;

namespace Sjekk_programvare.Tests
{
    /// <summary>The forms the menus open: file transfer, table viewer, Calvidor Faktura and Qualeria prosjekt.</summary>
    [Collection("PC")]
    public class SkjemaTests : IDisposable
    {
        /// <summary>
        /// The Desktop folder is where the transfer form's desktop list is expected to read files
        /// from and write downloads to.
        /// </summary>
        static readonly string Skrivebord = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own dialog helper and
        /// its own queue of answers.
        /// </summary>
        readonly Dialoger d = new Dialoger();
        readonly Systemsjekk s;

        public SkjemaTests(Miljo miljo)
        {
            // The reset has to come before the window is built, because the window's start-up
            // checks read the seeded state.
            miljo.Nullstill();
            s = Hovedvindu("bst");
        }

        public void Dispose()
        {
            // ToList takes a copy first, because closing a form removes it from
            // Application.OpenForms while the loop would still be walking that collection. Forms
            // that have an owner are skipped here. The main window is left out because it is
            // disposed on the next line.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Owner == null && !(f is Systemsjekk) && !(f is SplashScreenForm)).ToList())
                f.Close();
            s.Dispose();
            d.Dispose();
        }

        static T Åpnet<T>() where T : Form
        {
            // Single throws when no form of type T is open, or more than one. A click that opened
            // nothing, or a form left open by an earlier step, therefore fails the test at this
            // point.
            return Application.OpenForms.OfType<T>().Single();
        }

        [Fact]
        public void FilerLastesOppNedOgSlettesBakPassord()
        {
            // Six hex characters from a new GUID make the name unique, so repeated runs do not
            // collide with files left on the desktop or the server.
            string navn = "rapport" + Guid.NewGuid().ToString("N").Substring(0, 6);
            File.WriteAllText(Path.Combine(Skrivebord, navn + ".txt"), "innhold");
            Klikk(s, "filoverføringToolStripMenuItem");
            FtpTransferForm f = Åpnet<FtpTransferForm>();
            ListBox skrivebord = Felt<ListBox>(f, "skrivebord"), server = Felt<ListBox>(f, "upload");
            skrivebord.SelectedItem = navn + ".txt";
            // The queued answer becomes part of the uploaded name. For the file
            // "rapportab12cd.txt" the server lists "rapportab12cd_feil.txt", and that name is kept
            // in fjern.
            d.Neste("feil");
            Klikk(f, "LastOpp");
            string fjern = navn + "_feil.txt";
            Assert.Contains(fjern, server.Items.Cast<string>());
            // The local source file is deleted, so a later successful download proves the content
            // came back from the server.
            File.Delete(Path.Combine(Skrivebord, navn + ".txt"));

            server.SelectedItem = fjern;
            // Download is guarded. With "feil" queued the first click writes no file, and the
            // second click does write the file with the original content.
            d.Neste("feil");
            Klikk(f, "LastNed");
            Assert.False(File.Exists(Path.Combine(Skrivebord, fjern)));
            Klikk(f, "LastNed");
            Assert.Equal("innhold", File.ReadAllText(Path.Combine(Skrivebord, fjern)));
            Assert.Contains(fjern, skrivebord.Items.Cast<string>());
            // The downloaded copy is removed so the desktop is left as it was before the test.
            File.Delete(Path.Combine(Skrivebord, fjern));

            server.SelectedItem = fjern;
            // Delete follows the same guarded pattern: the file survives the refused click and is
            // gone after the second click, which also shows the confirmation message.
            d.Neste("feil");
            Klikk(f, "slett");
            Assert.Contains(fjern, server.Items.Cast<string>());
            Klikk(f, "slett");
            Assert.DoesNotContain(fjern, server.Items.Cast<string>());
            Assert.Equal("Filen er nå slettet.", d.Siste);
        }

        [Fact]
        public void SystemloggLastesOpp()
        {
            // The system log must be created before the transfer form can upload it.
            s.lag_systemlogg();
            Klikk(s, "filoverføringToolStripMenuItem");
            FtpTransferForm f = Åpnet<FtpTransferForm>();
            string kommentar = Guid.NewGuid().ToString("N").Substring(0, 6);
            // The queued answer is inserted into the uploaded log's name between the fixed prefix
            // and ".txt".
            d.Neste(kommentar);
            Klikk(f, "systemlogg");
            ListBox server = Felt<ListBox>(f, "upload");
            Assert.Contains("Systemlogg_Qualeria_" + kommentar + ".txt", server.Items.Cast<string>());
            server.SelectedItem = "Systemlogg_Qualeria_" + kommentar + ".txt";
            // The uploaded log is removed again so the server list does not grow from run to run.
            Klikk(f, "slett");
        }

        [Fact]
        public void TabellerVisesOgSpørresI()
        {
            s.sjekk_smartsenter();
            Klikk(s, "toolStripMenuItem7");
            SeTabeller t = Åpnet<SeTabeller>();
            ComboBox tabeller = Felt<ComboBox>(t, "cb_tabeller");
            DataGridView rutenett = Felt<DataGridView>(t, "dataGridView1");
            Felt<RadioButton>(t, "rb_bst").Checked = true;
            Assert.Contains("prosjekt", tabeller.Items.Cast<string>());
            tabeller.SelectedItem = "prosjekt";
            // Choosing a table binds a whole DataSet to the grid, and the seeded table has three
            // rows. A query result is bound as a DataTable instead, so the casts differ.
            Assert.Equal(3, ((DataSet)rutenett.DataSource).Tables["prosjekt"].Rows.Count);

            // The postnr filter matches exactly one seeded row, and Single fails on zero or
            // several.
            Felt<TextBox>(t, "txt_sporring").Text = "SELECT navn FROM prosjekt WHERE postnr='0150'";
            Klikk(t, "btn_sporring");
            Assert.Equal("Tilbygg Hansen", ((DataTable)rutenett.DataSource).Rows.Cast<DataRow>().Single()[0]);
            Assert.Equal("Spørringen ble utført.", d.Siste);

            // Switching the radio button refills the table list from the other database, so a
            // table that exists only in the first database disappears.
            Felt<RadioButton>(t, "rb_smart").Checked = true;
            Assert.Contains("AUUs_User", tabeller.Items.Cast<string>());
            Assert.DoesNotContain("prosjekt", tabeller.Items.Cast<string>());
        }

        [Fact]
        public void FakturaDatafilValgOgRyddingBakPassord()
        {
            s.sjekk_calvidor_faktura();
            // The probable data file must be the candidate shown in the VirtualStore label.
            Assert.Equal(s.lbl_datafil_faktura_virtualstore.Text, s.sjekk_sannsynlig_datafil_faktura());
            Kall(s, "mappe_sannsynlig_Click");
            s.sjekk_kundenr();
            Assert.Equal("40123", Tekst(s, "lbl_kundenr"));

            Klikk(s, "endreDataToolStripMenuItem");
            CalvidorFaktura f = Åpnet<CalvidorFaktura>();
            ComboBox filer = Felt<ComboBox>(f, "datafiler");
            // The form lists the three candidates in the same order as the main window's labels:
            // VirtualStore, program files and roaming. Index 2 therefore picks the roaming file.
            Assert.Equal(new[] { s.lbl_datafil_faktura_virtualstore.Text, s.lbl_datafil_faktura_programfiler.Text, s.lbl_datafil_faktura_roaming.Text }, filer.Items.Cast<string>());
            filer.SelectedIndex = 2;
            Felt<CheckBox>(f, "endre_fakturanr").Checked = true;
            // Ticking endre_fakturanr also ticks slette_fakturaer.
            Assert.True(Felt<CheckBox>(f, "slette_fakturaer").Checked);
            d.Neste("feil");
            Klikk(f, "slett");
            Assert.Equal("Feil passord.", d.Siste);
            // The Access engine (OLE DB) is not on this machine.
            Klikk(f, "slett");
            // The second click gets past the password check and reaches the database step, whose
            // platform error text is shown as the message.
            Assert.Equal("OleDb is not implemented.", d.Siste);
            // An explorer.exe call naming a VirtualStore path must have been logged at some point
            // during the test.
            Assert.NotNull(Miljo.Logget(l => l.StartsWith("explorer.exe ") && l.Contains("VirtualStore")));
        }

        [Fact]
        public void QualeriaProsjektDatafilerVisesFlyttesOgRepareres()
        {
            Klikk(s, "qualeriaProsjektToolStripMenuItem");
            holteprosjekt h = Åpnet<holteprosjekt>();
            ListBox filer = Felt<ListBox>(h, "lb_datafiler_qualeria");
            // Exactly one listed path ends in "CManager.mdb", and Single fails otherwise.
            string cmanager = filer.Items.Cast<string>().Single(n => n.EndsWith("CManager.mdb"));
            filer.SelectedItem = cmanager;
            Assert.EndsWith(" kb", Tekst(h, "qualeria_storrelse"));

            // Repair leaves a copy with this name beside the data file. Deleting any old copy
            // first means that the byte comparison after the click only passes if this repair
            // wrote it.
            string orginal = cmanager.Replace("CManager.mdb", "CManager_orginal.mdb");
            File.Delete(orginal);
            Klikk(h, "reparer");
            Assert.Equal(File.ReadAllBytes(orginal), File.ReadAllBytes(cmanager));
            Assert.Equal("Datafilen er nå komprimert/reparert.", d.Siste);
            // A section header is no file: the repair says so and the form stays.
            filer.SelectedItem = "FELLESFILER";
            Klikk(h, "reparer");
            Assert.Contains("FELLESFILER", d.Siste);

            // The queued answer is the new data area, and the registry Datapath becomes that
            // folder plus "\Common".
            d.Neste("/Qualeria/NyttDataområde");
            Klikk(h, "bytt_datamappe");
            Assert.Equal("/Qualeria/NyttDataområde\\Common", Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\HolteGroup\Common", "Datapath", null));
            Assert.Equal("Det nye dataområdet for Qualeria produktene er /Qualeria/NyttDataområde", d.Siste);
            // The registry view of the new data area, whose folders do not exist yet.
            Felt<RadioButton>(h, "Registerinnstillinger").Checked = true;
            // The registry view builds its entries from the registry values, so the list shows
            // paths under the new area even though those folders were never created.
            Assert.Equal(new[] { "FELLESFILER", "/Qualeria/NyttDataområde\\Common\\CManager.mdb" }, filer.Items.Cast<string>().Take(2));
        }
    }
}
