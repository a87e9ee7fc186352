/*
 * Runs diagnostic checks for a Windows Forms support tool and shows the results in the form's
 * labels. sjekk_calvidor_total reads BST settings from ini files, then runs a series of SQL checks
 * through BstConnection, but only when the server answers. sjekk_calvidor_faktura looks for
 * Data2000.mdb in three places (roaming, VirtualStore and the install folder from the registry)
 * and stores each path and date in label Text; sjekk_sannsynlig_datafil_faktura,
 * kopier_datafil_faktura_til_roaming, finn_firmanavn_faktura and finn_kundenr_faktura read those
 * labels back, so sjekk_calvidor_faktura must run first. sjekk_kundenr tries BST, then
 * Smartsenter, then the invoice file for a customer number. The menu handlers open ini and log
 * files in Notepad, open folders in Explorer, or run single SQL statements.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Security;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.Win32;

namespace Sjekk_programvare
{
    public partial class Systemsjekk : Form
    {
        /// <summary>
        /// Sjekker primært etter registernøkkel til calvidor. Med datafiler f.eks sjekk for lisens.
        /// </summary>
        public void sjekk_calvidor_total()
        {
            // Reads the Calvidor Total settings, then runs the SQL checks, which only run if the
            // server answers. Every status step increments variabler.testteller so the splash text
            // reads "Test n av antall_tester".
            try
            {
                string inifil;
                string installatiosmappe_x86 = "";
                // inifil first holds the InstallDir value read under the key that
                // BstConnection.Finn_bst_registeradresse returns. The same variable is reused
                // below for each ini file path.
                inifil = Systeminstillinger.finn_register_nøkkel_string(BstConnection.Finn_bst_registeradresse(), "InstallDir");
                // The install folder comes from the registry, but the labels and ini path below
                // are built from ProgramFiles instead. This branch is entered only when
                // calvidor.exe exists under the registry folder.
                if (File.Exists(inifil + "\\bin\\calvidor.exe"))
                {
                    // For a 32-bit process on 64-bit Windows, SpecialFolder.ProgramFiles resolves
                    // to the x86 folder; a 64-bit process gets the native Program Files folder.
                    installatiosmappe_x86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    lbl_installasjonsmappe_bst.Text = installatiosmappe_x86 + "\\Calvidor\\Calvidor Total";

                    //Sjekker egenskaper i ini-fil
                    inifil = installatiosmappe_x86 + "\\Calvidor\\Calvidor Total\\Bin\\calvidor.ini";
                    
                    // The counter is incremented before the status text is built, so if testteller
                    // was 3 the splash shows "Test 4 av " followed by antall_tester.
                    variabler.testteller = variabler.testteller + 1;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Ser etter BST instillinger i inifil...");
                    // The user name is kept only in its label, while the password and server are
                    // also copied into the static variabler fields, where other classes in the
                    // program can read them.
                    lbl_bst_brukernavn.Text = hente_fra_inifil(inifil, "db", "uid");
                    lbl_bst_passord.Text = hente_fra_inifil(inifil, "db", "pwd");
                    variabler.bst_passord = lbl_bst_passord.Text;
                    lbl_bst_server.Text = hente_fra_inifil(inifil, "db", "datasrc");
                    variabler.bst_server = lbl_bst_server.Text;

                    // Only this status line is shown for the virtualstore step. The reads that
                    // follow have no counter step of their own.
                    variabler.testteller = variabler.testteller + 1;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Ser etter BST instillinger i virtualstore inifil...");
                    

                    // The virtualstore ini is preferred. If it is missing, the else branch reads
                    // the Program Files ini again, so the virtualstore labels then show the same
                    // uid, pwd and datasrc as the first block.
                    inifil = BstConnection.Finn_bst_inifil_virtualstore();
                    if (File.Exists(inifil))
                    {
                        lbl_bst_brukernavn_virtualstore.Text = hente_fra_inifil(inifil, "db", "uid");
                        lbl_bst_passord_virtualstore.Text = hente_fra_inifil(inifil, "db", "pwd");
                        // bst_databasenavn is set only here or in the fallback branch, never from
                        // the first ini read above.
                        variabler.bst_databasenavn = hente_fra_inifil(inifil, "db", "database");
                        variabler.bst_passord_virtualstore = lbl_bst_passord_virtualstore.Text;
                        lbl_bst_server_virtualstore.Text = hente_fra_inifil(inifil, "db", "datasrc");
                        variabler.bst_server_virtualstore = lbl_bst_server_virtualstore.Text;
                    }
                    else
                    {
                        inifil = installatiosmappe_x86 + "\\Calvidor\\Calvidor Total\\Bin\\calvidor.ini";
                        lbl_bst_brukernavn_virtualstore.Text = hente_fra_inifil(inifil, "db", "uid");
                        lbl_bst_passord_virtualstore.Text = hente_fra_inifil(inifil, "db", "pwd");
                        variabler.bst_databasenavn = hente_fra_inifil(inifil, "db", "database");
                        variabler.bst_passord_virtualstore = lbl_bst_passord_virtualstore.Text;
                        lbl_bst_server_virtualstore.Text = hente_fra_inifil(inifil, "db", "datasrc");
                        variabler.bst_server_virtualstore = lbl_bst_server_virtualstore.Text;
                    
                    }
                    // This status line has no counter increment and no "Test n av" prefix, so the
                    // connection test is not counted as a test.
                    SplashScreen.UpdateStatusText("Sjekker om SQL kobling til Calvidor Total fungerer...");
                    // If IsServerConnected returns false, none of the SQL-dependent labels below
                    // are touched and they keep whatever text they had before.
                    if (sqlServerUtility.IsServerConnected(BstConnection.Connectionstring_bst()))
                    {
                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker mixed mode for BST...");
                        lbl_usermode.Text = BstConnection.sjekk_mixed_mode(BstConnection.Connectionstring_bst());

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker singel user mode for BST...");
                        // The database name "bs2002" is passed as a literal here, not the
                        // bst_databasenavn value read from the ini file.
                        lbl_bst_singleuser.Text = sqlServerUtility.sjekk_single_user_mode(BstConnection.Connectionstring_bst(), "bs2002");

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om BST allerede er startet...");
                        lbl_bst_startet.Text = BstConnection.Sjekk_om_BST_startet();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner ut hvilken versjon av BST som er installert...");
                        lbl_Calvidor_total.Text = BstConnection.FinnCalvidorTotalVersjon();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker sql server versjon for BST...");
                        Sqlserver_versjon_bst.Text = BstConnection.sjekk_sqlserver_versjon_bst();

                        // Collation and date format get no increment of their own. The version
                        // step and these two status lines therefore all show the same test number.
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker collation på sql server for BST...");
                        collation_bst.Text = BstConnection.sjekk_collation_bst();

                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker datoformat på sql server for BST...");
                        txt_datoformat_bst.Text = BstConnection.sjekk_datoformat_server_bst();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner dynamisk port for BST...");
                        lbl_bst_dynamisk_port.Text = BstConnection.finn_bst_dynamisk_port();

                        //Sjekk hvilken mdf-fil som brukes
                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner ut hvilken datafil som brukes i BST...");
                        // datafil.Text must be filled before the next two steps, because the size
                        // and last-edit checks both take the path from this label.
                        datafil.Text = BstConnection.hente_sti_sqlinstanceBST();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner størrelse på datafil som bruker av BST...");
                        // Filbehandling is called statically here. The invoice code below creates
                        // a filbehandling instance instead.
                        lbl_storrelse_bst_datafil.Text = Filbehandling.filstorrelse(datafil.Text);

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker når datafil sist ble redigert...");
                        txt_datafil_bst_redigert.Text = Filbehandling.fil_sist_redigert(datafil.Text);

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker antall prosjekter i BST...");
                        txt_antall_bst_prosjekter.Text = BstConnection.antall_bst_prosjekter();
                        
                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner siste prosjekt i BST...");
                        lbl_bst_siste_prosjekt.Text = BstConnection.finn_siste_prosjekt();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner antall filer i tilleggsdokumenter i BST...");
                        lbl_antall_dokumenter_bst.Text = BstConnection.antall_filer_i_tilleggsdokumenter();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om SQL-server for BST går....");
                        lbl_bst_server_status.Text = BstConnection.status_sqlinstance_bst();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om lisensnummer i BST er lagt inn...");
                        lbl_bst_lisensiert.Text = BstConnection.sjekk_lisensnummer();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om lisens til UK modul i BST er lagt inn...");
                        bst_uk.Text = BstConnection.sjekk_lisensnummer_uk();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner kontraktsGUID til BST..");
                        // The contract GUID and the time it was updated share one counter step.
                        kontrakter_guid.Text = BstConnection.hente_kontrakt_guid();
                        guid_opprettet.Text = BstConnection.hente_kontrakt_guid_oppdatert();

                        variabler.testteller = variabler.testteller + 1;
                        SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om 'remote connections' er aktivert...");
                        lbl_bst_remoteaccess.Text = BstConnection.sjekk_remote_connections();
                        // This increment has no status line. With a reachable server the method
                        // raises testteller by 20 in total; with an unreachable server it raises
                        // it by 2; when calvidor.exe is not found under the registry folder it
                        // raises it by 0.
                        variabler.testteller++;


                    }

                }
            }
            catch (System.Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so the caller
                // sees any failure from the steps above.
                throw;
            }

        }

        /// <summary>
        /// Process.ProcessName has no file extension, and string.Contains is an ordinal,
        /// case-sensitive substring test. A short name therefore matches any process whose name
        /// contains it. The loop returns on the first match.
        /// </summary>
        public bool IsProcessOpen(string name)
        {
            //kjør gjennom alle aktive tasks på maskinen
            foreach (Process clsProcess in Process.GetProcesses())
            {
                //hvis prosesset blir funnet, f.eks filnavnet til programmet "omanager.exe" blir sammenlignet med name.
                if (clsProcess.ProcessName.Contains(name))
                {
                    //hvis prosesset blir funnet. f.eks for omanager, returner true.
                    return true;
                }
            }

            //hvis ikke prosess blir funnet, f.eks. for omanager.exe, returner false.
            return false;
        }

        /// <summary>
        /// Reads the current status of the SQLBrowser Windows service and shows it in two labels;
        /// it does not change the service.
        /// </summary>
        public void start_sqlbrowser()
        {
            // ServiceController throws when the status is read if the service is not installed.
            // The empty catch leaves both labels unchanged in that case.
            try
            {
                ServiceController sc = new ServiceController("SQLBrowser");

                lbl_sqlbrowser.Text = sc.Status.ToString();
                lbl_smartsenter_sql_browser.Text = sc.Status.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the roaming invoice file with a copy from VirtualStore or, failing that, from
        /// Program Files. The old roaming file is kept as gml_&lt;name&gt;, and that file also
        /// serves as the marker that the copy has already been done.
        /// </summary>
        public void kopier_datafil_faktura_til_roaming()
        {
            filbehandling fb = new filbehandling();
            bool fil_kopiert = false;

            // The path comes from the label that sjekk_calvidor_faktura fills. If the roaming file
            // was not found there, this test fails and the method does nothing.
            if (File.Exists(lbl_datafil_faktura_roaming.Text))
            {
                string filnavn, filsti, roaming_filsti_gml;
                filnavn = Path.GetFileName(lbl_datafil_faktura_roaming.Text);
                filsti = Path.GetDirectoryName(lbl_datafil_faktura_roaming.Text);
                // Path.GetDirectoryName returns the folder without a trailing separator, hence the
                // leading backslash. For example, ...\Calvidor Faktura\Data2000.mdb gives
                // ...\Calvidor Faktura\gml_Data2000.mdb.
                roaming_filsti_gml = "\\gml_" + filnavn;
                // If gml_ already exists, the copy is refused. This keeps a second run from
                // overwriting the first backup of the original roaming file.
                if (File.Exists(filsti + roaming_filsti_gml) == false)
                {
                    //Flytter roaming filen og kopierer "nyeste" datafil til Roaming
                    if (File.Exists(lbl_datafil_faktura_virtualstore.Text))
                    {
                        // The roaming file is renamed first, which frees its path as the copy
                        // target for kopierfil.
                        File.Move(lbl_datafil_faktura_roaming.Text, filsti + roaming_filsti_gml);
                        fb.kopierfil(lbl_datafil_faktura_virtualstore.Text, lbl_datafil_faktura_roaming.Text);
                        fil_kopiert = true;
                        MessageBox.Show("Kopiering av datafil til mappen " + filsti + " er fullført!");

                    }

                    //Fra Programfilsmappen
                    if (File.Exists(lbl_datafil_faktura_programfiler.Text) & fil_kopiert == false)
                    {
                        File.Move(lbl_datafil_faktura_roaming.Text, filsti + roaming_filsti_gml);
                        fb.kopierfil(lbl_datafil_faktura_programfiler.Text, lbl_datafil_faktura_roaming.Text);
                        fil_kopiert = true;
                        MessageBox.Show("Kopiering av datafil til mappen " + filsti + " er fullført!");
                    }

                }
                else
                {
                    MessageBox.Show("Du har allerede kopiert over denne filen!");
                }
            }
        }

        /// <summary>
        /// Finner ut hvilken datafil som "faktisk" er oppdatert, av de 3 mulige mappene den kan befinne seg i!
        /// </summary>
        /// <returns></returns>
        public string sjekk_sannsynlig_datafil_faktura()
        {
            // The three dates are parsed back from label text that sjekk_calvidor_faktura wrote
            // with ToShortDateString. Comparison is therefore by day only, and it depends on the
            // current culture parsing what it formatted. If any label does not hold a parseable
            // date, Convert.ToDateTime throws and lbl_sannsynlig is not set.
            DateTime nyeste = Convert.ToDateTime(lbl_faktura_virtualstore.Text);
            DateTime dato_virtualstore;
            string sannsynlig_filnavn = lbl_datafil_faktura_virtualstore.Text;
            dato_virtualstore = Convert.ToDateTime(lbl_faktura_virtualstore.Text);
            DateTime dato_roaming = Convert.ToDateTime(lbl_faktura_roaming.Text);
            int result = DateTime.Compare(dato_virtualstore, dato_roaming);
            // Roaming replaces VirtualStore only when it is strictly newer, so a tie keeps
            // VirtualStore.
            if (result < 0)
            {
                sannsynlig_filnavn = lbl_datafil_faktura_roaming.Text;
                // nyeste is updated only when roaming wins, so the next comparison is always
                // against the newer of the first two. Example: VirtualStore day 3, roaming day 5
                // and Program Files day 4 give roaming; Program Files day 6 would win.
                nyeste = dato_roaming;
            }
            DateTime dato_programfiler = Convert.ToDateTime(lbl_faktura_programfiler.Text);
            result = DateTime.Compare(nyeste, dato_programfiler);
            if (result < 0)
            {
                // nyeste is not updated here because no comparison follows. As with roaming, a tie
                // keeps the earlier candidate.
                sannsynlig_filnavn = lbl_datafil_faktura_programfiler.Text;

            }
            lbl_sannsynlig.Text = sannsynlig_filnavn;
            return sannsynlig_filnavn;
        }
        /// <summary>
        /// For each of the three locations, either fills the date, path, size and folder field, or
        /// hides that row's labels and its folder button. It then copies the paths to variabler and
        /// reads the licence and company name from the roaming file.
        /// </summary>
        public void sjekk_calvidor_faktura()
        {
              // Only InvalidOperationException is caught; any other exception propagates to the
              // caller.
              try {
            filbehandling fb = new filbehandling();
            string datafil;


            // Sjekker roaming først
            datafil = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                             "\\Qualeria_Calvidor_AS\\Calvidor Faktura\\Data2000.mdb";
            if (File.Exists(datafil)) {
                // ToShortDateString drops the time and uses the current culture.
                // sjekk_sannsynlig_datafil_faktura relies on this format when it parses the text
                // back.
                lbl_faktura_roaming.Text = File.GetLastWriteTime(datafil).ToShortDateString();
                // The folder is kept in a field so that the mappe_roaming button can open it in
                // Explorer later.
                filmappe_faktura_roaming = Path.GetDirectoryName(datafil);
                lbl_datafil_faktura_roaming.Text = datafil;
                lbl_faktura_roaming_størrelse.Text = fb.filstorrelse(datafil);
            } else {
                // Hidden labels keep their text, so the variabler copies below still receive
                // whatever text these labels held.
                lbl_datafil_faktura_roaming.Visible = false;
                label41.Visible = false;
                lbl_faktura_roaming.Visible = false;
                label40.Visible = false;
                lbl_faktura_roaming_størrelse.Visible = false;
                mappe_roaming.Visible = false;
            }

            //Sjekker tekst filene i virtualstore mappen
            if (sjekk_windows_bit.Is64BitOperatingSystem) {
                datafil = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\VirtualStore\\Program Files (x86)\\Calvidor\\Calvidor Faktura\\Data2000.mdb";
            } else {
                datafil = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\VirtualStore\\Program Files\\Calvidor\\Calvidor Faktura\\Data2000.mdb";
            }

            if (File.Exists(datafil)) {
                lbl_datafil_faktura_virtualstore.Text = datafil;
                lbl_faktura_virtualstore.Text = File.GetLastWriteTime(datafil).ToShortDateString();
                filmappe_faktura_virtualstore = Path.GetDirectoryName(datafil);
                lbl_faktura_virtualstore_størrelse.Text = fb.filstorrelse(datafil);
            } else {
                lbl_datafil_faktura_virtualstore.Visible = false;
                lbl_datafil_faktura_virtualstore2.Visible = false;
                lbl_faktura_virtualstore.Visible = false;
                lbl_faktura_virtualstore2.Visible = false;
                lbl_faktura_virtualstore_størrelse.Visible = false;
                mappe_virtualstore.Visible = false;
            }

            systeminstillinger innstillinger = new systeminstillinger();

            //Sjekker ProgramFilene
            if (sjekk_windows_bit.Is64BitOperatingSystem) {
                // On 64-bit Windows, the 32-bit program's HKLM settings live under Wow6432Node.
                datafil = innstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Calvidor\\Calvidor 1.0\\Calvidor Grunnmodul", "BSFaktura_InstallDir");
            } else {
                datafil = innstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Calvidor\\Calvidor 1.0\\Calvidor Grunnmodul", "BSFaktura_InstallDir");
            }
            // The file name is appended with no separator, so the registry value must end with a
            // backslash for the path to be valid.
            datafil = datafil + "Data2000.mdb";


            if (File.Exists(datafil)) {
                lbl_faktura_programfiler.Text = File.GetLastWriteTime(datafil).ToShortDateString();
                filmappe_faktura_programfiler = Path.GetDirectoryName(datafil);
                lbl_datafil_faktura_programfiler.Text = datafil;
                lbl_faktura_programfiler_størrelse.Text = fb.filstorrelse(datafil);
            } else {
                lbl_datafil_faktura_programfiler.Visible = false;
                label36.Visible = false;
                lbl_faktura_programfiler.Visible = false;
                label43.Visible = false;
                lbl_faktura_programfiler_størrelse.Visible = false;
                mappe_programfiler.Visible = false;
            }

            
            variabler.faktura_virtualstore = lbl_datafil_faktura_virtualstore.Text;
            variabler.faktura_programfiler = lbl_datafil_faktura_programfiler.Text;
            variabler.faktura_roaming = lbl_datafil_faktura_roaming.Text;

            SqlServerUtility sqlserver = new SqlServerUtility();
            // The licence is read from the roaming file path only, even when another copy is
            // newer. The table, column and key names are passed through as given.
            lisens_faktura.Text = sqlserver.HentVerdiFraAccessTabell(lbl_datafil_faktura_roaming.Text, "system", "value", "key", "lisens");
            firmanavn_faktura.Text = finn_firmanavn_faktura();
            }
    catch(System.InvalidOperationException){
               
            }
        }

        /// <summary>
        /// Returns the info column of the bs_system rows where beskrivelse is 'kundenummer'. With
        /// several rows the last one read wins, and with none it returns "".
        /// </summary>
        public string finn_kundenr_faktura()
        {
            

            // The Access file is opened from the roaming path label, through the OLE DB provider
            // named in the connection string.
            string connstring =   "Provider=Microsoft Office 12.0 Access Database Engine OLE DB Provider;"
                +"Data source= " + lbl_datafil_faktura_roaming.Text;
            string sql = "SELECT info FROM bs_system where beskrivelse='kundenummer'";
            try
            {
            //Spørring mot faktura-basen for å finne kundenr
            string verdi = "";
            using (OleDbConnection conn = new OleDbConnection(connstring))
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                conn.Open();

                OleDbDataReader reader = cmd.ExecuteReader();

                // Each row overwrites verdi, so only the final row's value is kept.
                while (reader.Read())
                {
                    verdi = reader.GetValue(0).ToString();
                }
                reader.Close();
            }
            return verdi;
            }
            catch (Exception)
            {
                // Any failure, such as a missing file, a missing provider or a missing table,
                // turns into "". Callers cannot tell that apart from an empty result.
                return "";
            }
            
        }

        /// <summary>
        /// Reads Navn from the Bedrift table of the roaming invoice file, keeping the last row. It
        /// returns "" when the file is missing, the table is empty or the query fails.
        /// </summary>
        public string finn_firmanavn_faktura()
        {
            string firmanavn, connstring, sql;
            firmanavn = "";

            if (File.Exists(lbl_datafil_faktura_roaming.Text))
            {

                connstring = "Provider=Microsoft Office 12.0 Access Database Engine OLE DB Provider;"
                + "Data source= " + lbl_datafil_faktura_roaming.Text;
                sql = "SELECT Navn FROM Bedrift";

              
                try
                {
                    using (OleDbConnection conn = new OleDbConnection(connstring))
                    {
                        OleDbCommand cmd = new OleDbCommand(sql, conn);
                        conn.Open();

                        OleDbDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            firmanavn = reader.GetValue(0).ToString();
                        }
                        reader.Close();
                    }
                }
                catch (Exception)
                {
                    return "";
                }

            }
            return firmanavn;
        }

        /// <summary>
        /// Each source is asked only while kundenr is still "". The order is BST (if its server
        /// answers), then Smartsenter (if its server answers), then the invoice file. The first
        /// non-empty answer is shown.
        /// </summary>
        public void sjekk_kundenr()
        {
            try
            {
                string kundenr = "";
                if (sqlServerUtility.IsServerConnected(BstConnection.Connectionstring_bst()))
                {
                    kundenr = BstConnection.finn_kundenr_bst();
                }
                if (kundenr == "")
                {
                    if (sqlServerUtility.IsServerConnected(Smartsenter.Connectionstring_smartsenter()))
                    {
                        kundenr = Smartsenter.finn_kundenr_smartsenter();
                    }
                }
                if (kundenr == "")
                {
                    // finn_kundenr_faktura catches its own exceptions and returns "", so this last
                    // step cannot be the source of an exception here.
                    kundenr = finn_kundenr_faktura();
                }
                lbl_kundenr.Text = kundenr;
            }
            catch (Exception)
            {
            }
        }




        private void btn_logmein_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leser fra ini-fil
        /// </summary>
        /// <param name="filnavn">Filstien til inifilen</param>
        /// <param name="kategori">[Kategorien] i inifilen</param>
        /// <param name="nøkkel">Navnet som følger etter verdien</param>
        /// <example>
        /// webbrowser=%ProgramFiles(x86)%\Internet Explorer 32bit\IExplore.exe
        ///      og
        /// [apper]
        /// Internet_Explorer32=hente_fra_inifil(filnavn, "apper", "Internet_Explorer32")
        /// </example>
        /// <returns></returns>
        public string hente_fra_inifil(string filnavn, string kategori, string nøkkel)
        {
            // A new reader is created on every call, so each value is read from the file at the
            // time of the call.
            Ini.inifiler ini = new Ini.inifiler(filnavn);
            
            return ini.IniReadValue(kategori, nøkkel);
        }

        public void start_program_som_administrator(string filnavn)
        {
            ProcessStartInfo procInfo = new ProcessStartInfo();

            // Verb is only honoured when UseShellExecute is true, which is why both are set.
            procInfo.UseShellExecute = true;
            procInfo.WorkingDirectory = Environment.CurrentDirectory;
            procInfo.FileName = filnavn;
            procInfo.Verb = "runas";  
            // The Verb property is the key. Programmatically, it is the equivalent of
            // right-clicking on an executable and selecting "Run as Administrator"

            try
            {
                // Process.Start throws Win32Exception both when the elevation prompt is declined
                // and when the file cannot be started. Both cases show the same message.
                Process.Start(procInfo);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBox.Show("Klarte ikke å starte " + filnavn);
                // This is what happens if you click "No"
            }
        }
        
        private void mappe_virtualstore_Click(object sender, EventArgs e)
        {
            try
            {
                // filmappe_faktura_virtualstore is set by sjekk_calvidor_faktura. Its button is
                // hidden when no file was found, so a click normally follows a lookup that filled
                // the field.
                Process.Start("explorer.exe", filmappe_faktura_virtualstore);
            }
            catch (Exception exep)
            {
                MessageBox.Show(exep.Message);
            }
        }

        private void mappe_programfiler_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the install folder field that sjekk_calvidor_faktura set from the registry
                // path.
                Process.Start("explorer.exe", filmappe_faktura_programfiler);
            }
            catch (Exception exep)
            {
                MessageBox.Show(exep.Message);
            }
        }

        private void mappe_roaming_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the roaming folder field that sjekk_calvidor_faktura set.
                Process.Start("explorer.exe", filmappe_faktura_roaming);
            }
            catch (Exception exep)
            {
                MessageBox.Show(exep.Message);
            }
        }

        private void btn_isl_light_Click(object sender, EventArgs e)
        {
        }


        public void kjør_dos_commando(string kommando)
        {
            Systemsjekk systeminstiliger = new Systemsjekk();
            

            // The method does not wait for the process or read its output. It returns as soon as
            // cmd.exe has started.
            Process process = new Process();
            process.StartInfo.FileName = "cmd.exe";

            // kommando becomes the whole cmd.exe argument string, so any cmd switch, such as /c,
            // has to be part of it.
            process.StartInfo.Arguments = kommando;
            process.Start();

        }

       

        #region ToolstripMenu
        private void åpneInifilProgramfilerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            try
            {
                string inifilprogramfiler;
                systeminstillinger innstillinger = new systeminstillinger();
                //Sjekker ProgramFilene
                if (sjekk_windows_bit.Is64BitOperatingSystem)
                {
                    // InstallDir is concatenated directly with "Bin\\calvidor.ini", so the
                    // registry value must end with a backslash. Notepad is started whether or not
                    // the file exists.
                    inifilprogramfiler = innstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Calvidor\\Calvidor 1.0\\Calvidor Grunnmodul", "InstallDir") + "Bin\\calvidor.ini";
                }
                else
                {
                    inifilprogramfiler = innstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Calvidor\\Calvidor 1.0\\Calvidor Grunnmodul", "InstallDir") + "Bin\\calvidor.ini";
                }
                Process.Start("notepad.exe", inifilprogramfiler);
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }

        }

        private void åpneInifilVirtualstoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string inifilvirtualstore;
                //Sjekker VirtualStore
                if (sjekk_windows_bit.Is64BitOperatingSystem)
                {
                    // Opens the VirtualStore copy of calvidor.ini, the same file that
                    // BstConnection.Finn_bst_inifil_virtualstore is used to locate in
                    // sjekk_calvidor_total.
                    inifilvirtualstore = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\VirtualStore\\Program Files (x86)\\Calvidor\\Calvidor Total\\Bin\\calvidor.ini";
                }
                else
                {
                    inifilvirtualstore = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\VirtualStore\\Program Files\\Calvidor\\Calvidor Total\\Bin\\calvidor.ini";
                }

                Process.Start("notepad.exe", inifilvirtualstore);
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        private void åpneLoggfilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string logfilvirtualstore;
                //Sjekker VirtualStore
                if (sjekk_windows_bit.Is64BitOperatingSystem)
                {
                    // Opens calvidor.log from the same VirtualStore Bin folder as the ini file.
                    logfilvirtualstore = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\VirtualStore\\Program Files (x86)\\Calvidor\\Calvidor Total\\Bin\\calvidor.log";
                }
                else
                {
                    logfilvirtualstore = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\VirtualStore\\Program Files\\Calvidor\\Calvidor Total\\Bin\\calvidor.log";
                }

                Process.Start("notepad.exe", logfilvirtualstore);
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        private void personalforholdSluttetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /////mysettings deklarer og instansier//////
            MySettings settings = ReadSettingsFromControls();
                    
                    
            Sluttet slute = new Sluttet(settings);
            slute.Show();
            

        }

        private void åpneLoggfilOctavaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string sti;
            systeminstillinger innstillinger = new systeminstillinger();

            //Sjekker ProgramFilene
            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                // Unlike the InstallDir lookups above, a backslash is added here, so InstallPath
                // is expected without a trailing separator.
                sti = innstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Qualeria Calvidor\\Install", "InstallPath");
            }
            else
            {
                sti = innstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Qualeria Calvidor\\Install", "InstallPath");
            }

            sti = sti + "\\omanager\\omanager.exe.log";


            //try block er her hvis loggfilen hadde blitt slettet av brukeren.
            try
            {
                // The existence check lets a missing log show a plain message instead of Notepad's
                // own prompt to create the file.
                if (File.Exists(sti))
                {
                    Process.Start("notepad.exe", sti);
                }
                else
                {
                    MessageBox.Show("Loggfilen finnes ikke.");
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }


        }

        private void åpneLoggfilInstallasjonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the installer log in the user's roaming ApplicationData folder.
                string filnavn = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\QualeriaSmartInstall.log";

                Process.Start("notepad.exe", filnavn);
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }

        }

        private void åpneLoggfilToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {


                string filnavn;

                // Opens Smartkalk.log from the user's roaming ApplicationData folder.
                filnavn = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Smartkalk.log";

                Process.Start("notepad.exe", filnavn);
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        private void endreSkjerminnstillingerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing desk.cpl to Process.Start opens the Display control panel item.
            Process.Start("desk.cpl");
        }

        private void lagSikkerhetskopiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string originalfil, komprimert_fil, sikkerhetskopifil;

            // All three files are in the roaming ApplicationData folder. No existence check is
            // made, so a missing S_KTV.mdb makes Compress throw into the click handler.
            originalfil = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\S_KTV.mdb";
            sikkerhetskopifil = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\S_KTV2.mdb";
            komprimert_fil = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\S_KTv.gz";


            filbehandling fb = new filbehandling();
            // Compress must finish before Decompress, because Decompress reads the .gz just
            // written. The round trip leaves S_KTV2.mdb as a copy of S_KTV.mdb, plus the .gz file.
            fb.Compress(originalfil, komprimert_fil);
            fb.Decompress(komprimert_fil, sikkerhetskopifil);
        }

        private void lasteNedAdobeReaderToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Process prosess = new Process();
            try
            {
               
                // UseShellExecute lets a web address open in the default browser instead of being
                // treated as an executable.
                prosess.StartInfo.UseShellExecute = true;
                prosess.StartInfo.FileName = "http://get.adobe.com/no/reader/";
                prosess.Start();
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }
        #endregion

        private void byttDataområdeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void åpneDatabaseadministratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Filbehandling.aapne_databaseadministrasjon();
        }

        private void personalforholdGlemtPassordToolStripMenuItem_Click(object sender, EventArgs e)
        {

            passord pass = new passord();
            // ShowDialog blocks until the password form closes. Only then is the shared
            // variabler.PassordOK flag read.
            pass.ShowDialog();
            if (variabler.PassordOK == "ja")
            {
                // The statement has no WHERE clause, so every row in tilgangskontroll is deleted.
                BstConnection.kjor_sql_bst("delete from tilgangskontroll");
            }
        }

        private void dependencywalkerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void slettLogoerOgOrgkartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is changed unless the user answers Yes.
            DialogResult dr = MessageBox.Show("Er du sikker på at du vil slette logoer og orgkart?", "Slette", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                DatabaseQueries bst = new DatabaseQueries();
                // With no WHERE clause, all five logo and org chart columns are set to NULL in
                // every row of bedrift.
                bst.kjor_sql_bst("UPDATE bedrift SET logo1 = NULL , logo2 = NULL , logo3 = NULL , bunntekst_logo = NULL, org_kart = NULL");
            }
        }

        private void feilmeldingukveivisertempfilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseQueries bst = new DatabaseQueries();
            // Creates uk_veiviser_temp_files with an auto-increment id and a 300-character path
            // column. Running it when the table already exists makes SQL Server reject the
            // statement.
            bst.kjor_sql_bst("CREATE TABLE [uk_veiviser_temp_files] ([id] [int] IDENTITY(1,1) NOT NULL, [sti] [nvarchar](300) NOT NULL, CONSTRAINT [PK_uk_veiviser_temp_files] PRIMARY KEY CLUSTERED([id] ASC) )ON [PRIMARY]");
        }

        private void lastNedV200832BitToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
