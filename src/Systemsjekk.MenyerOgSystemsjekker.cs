/*
 * Handles the form's menu and button actions and fills its system-check labels. Menu handlers
 * start downloads through nettbasert.StartNedlasting, open control panel applets, folders and
 * programs, and export database tables to CSV files on the desktop. Other handlers attach, detach
 * or reconfigure the bs2002 SQL Server database. The check methods read registry values, running
 * processes, drives, screen DPI and the OS version, and write the results straight into labels.
 * Several handlers take paths from labels such as lbl_installasjonsmappe_bst, so those labels must
 * be filled first; they share openFileDialog1 and reset its title and file name before each
 * ShowDialog.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;
using NetFwTypeLib;
using System.IO;
using System.Data.OleDb;
using System.Net;
using Microsoft.Win32;
using System.Diagnostics;
using System.Collections.Generic;


namespace Sjekk_programvare {
    public partial class Systemsjekk : System.Windows.Forms.Form {

        #region ToolStripfunksjoner

        #region Menyer NY

        

        #region NYTT - databasefunksjoner

        /// <summary>
        /// Picks the 64-bit or 32-bit installer from the operating system's bitness as reported by
        /// sjekk_windows_bit, then hands its address to nettbasert.StartNedlasting; the next
        /// handler follows the same pattern.
        /// </summary>
        private void lastNedV2008R232BitToolStripMenuItem_Click(object sender, EventArgs e) {
            nettbasert nb = new nettbasert();
            if (sjekk_windows_bit.Is64BitOperatingSystem) {
                nb.StartNedlasting("http://qualeria.example/uploads/documents/Nedlastninger/Annet/MS_SQL_2008_R2/SQLEXPRWT_x64_ENU.exe");
            }
            else {
                nb.StartNedlasting("http://qualeria.example/uploads/documents/Nedlastninger/Annet/MS_SQL_2008_R2/SQLEXPRWT_x86_ENU.exe");
            }
        }

        private void lastNedV2005ToolStripMenuItem_Click(object sender, EventArgs e) {
           
            nettbasert nb = new nettbasert();
            if (sjekk_windows_bit.Is64BitOperatingSystem) {
                nb.StartNedlasting("http://qualeria.example/uploads/documents/Nedlastninger/Annet/MS_SQL_2005/SQLServer2005_SSMSEE_x64.msi");
            }
            else {
                nb.StartNedlasting("http://qualeria.example/uploads/documents/Nedlastninger/Annet/MS_SQL_2005/SQLServer2005_SSMSEE.msi");
            }

        }


        private void lastNedManagementStudioExpressV200564BitToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion


        /// <summary>
        /// Opens the log file in the per-user roaming application-data folder with Notepad; only
        /// failures to start the process reach the message box.
        /// </summary>
        private void åpneLoggfilSmartsenterToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                string log_fil = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Qualeria.log";
                System.Diagnostics.Process.Start("notepad.exe", log_fil);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites stored date values in the [felt] table in two passes. The reader pass collects
        /// rows named avsluttdato or oppstartdato whose value fails ValidateDate. The update pass
        /// then writes each reformatted date back by felt_id on its own connection, conn2.
        /// </summary>
        private void fiksProsjektdatofeilToolStripMenuItem_Click(object sender, EventArgs e) {
            string tekst;
            string dato;
            string id;

            DatabaseQueries bs = new DatabaseQueries();
            List<string> datolista = new List<string>();
            string tilkoblingstreng = bs.Connectionstring_bst();
            // When the server cannot be reached, nothing runs and no message appears.
            bool ok = sqlServerUtility.IsServerConnected(tilkoblingstreng);
            if (ok) {

                //Steg 1 - finn hvilke datoer det gjelder
                SqlConnection conn = new SqlConnection(tilkoblingstreng);
                string sql = "SELECT * FROM [felt]";
                try {
                    conn = new SqlConnection(tilkoblingstreng);
                    conn.Open();
                    SqlCommand comm = new SqlCommand(sql, conn);
                    SqlDataReader dr = comm.ExecuteReader();
                    while (dr.Read()) {
                        // Column 3 holds the field name and column 5 its value, both cast to
                        // string; the single | is a non-short-circuit OR, which gives the same
                        // result as || here.
                        tekst = (string)dr.GetValue(3);
                        if (tekst == "avsluttdato" | tekst == "oppstartdato") {
                            // dato elementene endre til dato

                            dato = (string)dr.GetValue(5);

                            if (ValidateDate(dato)) {
                                // datoformat er ok
                            }

                            else {
                                //Datoen må endres
                                DateTime nyDato = DateTime.Parse(dato);
                                // ToShortDateString follows the current culture, so the stored
                                // format is the machine's regional short-date pattern, which the
                                // closing message assumes is dd.mm.åååå.
                                dato = nyDato.ToShortDateString();
                                id = dr.GetValue(0).ToString();
                                // Entries go in as pairs, date first and id second, so the list
                                // length is always even; two rows needing change give four
                                // entries.
                                datolista.Add(dato);
                                datolista.Add(id);

                            }
                        }

                    }
                    dr.Close();

                    //Vi har nå oversikt over hvilke datoer som må endres og hvilken id de har. Løp gjennom listen og endre datoene til riktig format

                    string sql2 = "UPDATE [felt] SET verdi=@nydato WHERE felt_id=@id_felt";
                    SqlConnection conn2 = new SqlConnection(tilkoblingstreng);
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn2;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sql2;
                    SqlParameter param = new SqlParameter("@id_felt", SqlDbType.Int);
                    SqlParameter param2 = new SqlParameter("@nydato", SqlDbType.VarChar, 50);

                    // Steps two at a time through the pairs: with four entries j takes 0 and 2,
                    // reading the date at j and the id at j + 1. The parameters are cleared and
                    // the same two SqlParameter objects re-added each round, so the command holds
                    // exactly one of each.
                    for (int j = 0; j < datolista.Count; j = j + 2) {
                        cmd.Parameters.Clear();
                        param.Value = datolista[j + 1];
                        param2.Value = datolista[j];
                        cmd.Parameters.Add(param);
                        cmd.Parameters.Add(param2);

                        // Each update opens and closes conn2 around its own ExecuteNonQuery with
                        // no transaction, so an exception partway through leaves the earlier rows
                        // already changed.
                        conn2.Open();

                        cmd.ExecuteNonQuery();
                        conn2.Close();
                    }


                    comm.Dispose();
                    conn.Close();
                }

                catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                    // On any error the message is shown and the method returns before the success
                    // message; the finally block still closes the first connection.
                    return;
                }
                finally {
                    // Closing the connection also closes the reader if an error came first.
                    conn.Close();
                }

                // Also shown when no date needed changing.
                MessageBox.Show("Datoer er nå endret til formatet dd.mm.åååå");
            }
        }

        /// <summary>
        /// Opens the Programs and Features applet; UseShellExecute must be true so the shell opens
        /// the .cpl file instead of running it as an executable.
        /// </summary>
        private void avinstallereToolStripMenuItem_Click(object sender, EventArgs e) {
            System.Diagnostics.Process kontroll = new System.Diagnostics.Process();

            try {
                kontroll.StartInfo.UseShellExecute = true;
                kontroll.StartInfo.FileName = @"C:\Windows\System32\appwiz.cpl";
                kontroll.Start();
            }
            catch (Exception e2) {
                MessageBox.Show(e2.Message);
            }

        }

        private void kobleDraDatafilToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                SqlServerUtility ssu = new SqlServerUtility();

                DatabaseQueries Bst = new DatabaseQueries();
                string tilkoblingsstreng = Bst.Connectionstring_bst();

                // Drops the other connections to bs2002 before detaching, because SQL Server will
                // not detach a database that is in use; each step is given a script file name
                // along with the connection string.
                ssu.dropp_alle_tilkoblinger("bs2002", tilkoblingsstreng, @"\dropp_tilkoblinger_bst.sql");
                ssu.koble_fra_database("bs2002", tilkoblingsstreng, @"\koble_fra_bs2002.sql");

                MessageBox.Show("Databasen er nå koblet ifra");
            }

            catch (Exception e2) {
                MessageBox.Show(e2.Message);
            }

        }

        private void singleUserModeToolStripMenuItem_Click(object sender, EventArgs e) {
            DatabaseQueries Bst = new DatabaseQueries();
            // Delegates entirely to DatabaseQueries.set_multiuser_bst; no result is shown to the
            // user.
            Bst.set_multiuser_bst();
        }
        /// <summary>
        /// start nettleser med gitt adresse
        /// </summary>

        private void nedlastingssideToolStripMenuItem_Click(object sender, EventArgs e) {
            // Opens the download page through nettbasert.StartNedlasting, the same helper the
            // installer downloads use.
            nettbasert nb = new nettbasert();
            nb.StartNedlasting("http://download.example/default_beta.htm");
        }


        private void endreBrannmurInstillingerToolStripMenuItem_Click(object sender, EventArgs e) {
            // Starts the applet by file name alone and relies on the shell to locate it; this
            // handler has no try block, so a failure propagates to the caller.
            System.Diagnostics.Process.Start("Firewall.cpl");
        }
        /// <summary>
        /// Viser listen med regionale instillinger
        /// </summary>

        private void endreDatoformatToolStripMenuItem_Click(object sender, EventArgs e) {
            System.Diagnostics.Process.Start("intl.cpl");
        }
        /// <summary>
        /// Viser listen med maskinnavn og domene
        /// </summary>

        private void endreMaskinnavnToolStripMenuItem_Click(object sender, EventArgs e) {

            System.Diagnostics.Process.Start("sysdm.cpl");

        }
        /// <summary>
        /// Converterer datafil faktura til csv og kopierer denne til skrivebordet
        /// </summary>

        private void eksporterKunderTilCsvToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                // The roaming data-file path comes from the label text. When that file is missing,
                // the user picks an .mdb starting at C:\, and cancelling the dialog ends the
                // handler without exporting or showing a message.
                if (System.IO.File.Exists(lbl_datafil_faktura_roaming.Text)) {
                    string strSourceFile = lbl_datafil_faktura_roaming.Text;
                    string table = "Kunde";
                    string strDestFile = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\faktura_kunder.csv";

                    // Exports the Kunde table to faktura_kunder.csv on the desktop through
                    // CreateCSVFileMSAccess; the fourth argument is a fixed label string.
                    CreateCSVFileMSAccess(strSourceFile, table, strDestFile, "calvidor faktura - kunder");

                    

                    MessageBox.Show("En kundeliste i csv format er nå lagt på skrivebordet.");
                }
                else {
                    MessageBox.Show("Fant ikke datafil. Du må nå velge denne manuelt.");

                    openFileDialog1.Title = "Velg datafil";
                    openFileDialog1.FileName = "";
                    openFileDialog1.InitialDirectory = "C:\\";
                    openFileDialog1.Filter = "Datafiler (*.mdb)|*.mdb";

                    DialogResult resultat = openFileDialog1.ShowDialog();
                    if (resultat == DialogResult.OK) {
                        string strSourceFile = openFileDialog1.FileName;
                        string table = "Kunde";
                        string strDestFile = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\faktura_kunder.csv";
                        CreateCSVFileMSAccess(strSourceFile, table, strDestFile, "calvidor faktura - kunder");
                        MessageBox.Show("En kundeliste i csv format er nå lagt på skrivebordet.");
                    }
                }
            }
            catch {
                // Rethrows unchanged, so failures reach the WinForms event dispatcher exactly as
                // without the try block.
                throw;
            }
        }

        /// <summary>
        /// Does the same CSV export but from the SQL Server kontakt table, using the
        /// Windows-authentication connection string and writing to bst_kunder.csv on the desktop.
        /// </summary>
        private void eksportereKunderTilCSVToolStripMenuItem_Click(object sender, EventArgs e) {
            try {

                DatabaseQueries bs = new DatabaseQueries();

                string connectionString = bs.Connectionstring_bst_windows_bruker();
                string table = "kontakt";

                string strDestFile = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\bst_kunder.csv";

                CreateCSVFileSQL(connectionString, table, strDestFile);
                MessageBox.Show("En kundeliste i csv format er nå lagt på skrivebordet");
            }
            catch {
                throw;
            }
        }
        /// <summary>
        /// Kobler til Calvidor total datafil slik sjekk_bst kan bli gjennomført
        /// </summary>

        private void kobleTilDatafilToolStripMenuItem_Click(object sender, EventArgs e) {
            // Attaches the database from a user-selected .MDF plus a log file from the same
            // folder; cancelling the file dialog returns before any SQL is built.
            string ldffil = "";
            string mdffil = "";
            openFileDialog1.Title = "Velg datafil";
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = lbl_installasjonsmappe_bst.Text + "\\Data";
            openFileDialog1.Filter = "Datafiler (*.MDF)|*.MDF";

            DialogResult resultat = openFileDialog1.ShowDialog();
            if (resultat == DialogResult.OK) {
                mdffil = openFileDialog1.FileName;
            }
            else
                return;

            //Må finne loggfil som ligger i samme mappe
            string dato = Filbehandling.fil_sist_redigert(mdffil);
            // Uses the short-name log file only if it exists and its fil_sist_redigert value
            // equals the MDF's. In every other case the code falls back to bs2002_Data_log.LDF
            // without checking that this file exists.
            ldffil = System.IO.Path.GetDirectoryName(mdffil) + "\\BS2002~1_log.LDF";

            if (System.IO.File.Exists(ldffil)) {
                if (Filbehandling.fil_sist_redigert(ldffil) == dato) {
                    //Dette var sikkert riktig fil. pass på filnavnet og bruk denne ;)
                }
                else {
                    ldffil = System.IO.Path.GetDirectoryName(mdffil) + "\\bs2002_Data_log.LDF";

                }
            }
            else
                ldffil = System.IO.Path.GetDirectoryName(mdffil) + "\\bs2002_Data_log.LDF";

            //Data fil og loggfilen er nå kjent
            string sql = "CREATE DATABASE bs2002 ON ( FILENAME =  '" + mdffil.Replace("'", "''") + "'), ( FILENAME = '" + ldffil.Replace("'", "''") + "') FOR ATTACH";
            // Connects to the server instance with Windows integrated security and no initial
            // catalog, since bs2002 exists only after the attach. Single quotes in both paths were
            // doubled for the FOR ATTACH literal, so an apostrophe in a folder name cannot end the
            // string early.
            String conn_string = "Data Source=" + BstConnection.Finn_bst_instance() + ";Integrated security=True";
            SqlConnection conn = new SqlConnection(conn_string);
            SqlCommand comm = new SqlCommand();

            comm.Connection = conn;
            comm.CommandText = sql;
            try {
                conn.Open();
                // ExecuteScalar only runs the statement, and its result is discarded; on failure
                // the connection is disposed, which also closes it.
                comm.ExecuteScalar();
                conn.Close();
                MessageBox.Show("Ser ut som at vi fikk koblet til databasen. Du kan nå prøve å starte Calvidor Total på nytt.");
            }
            catch (Exception ex) {
                conn.Dispose();
                MessageBox.Show("Dette gikk ikke så bra. Feilmelding : " + ex.Message);

            }
        }
        /// <summary>
        /// Nullstilller lisensen knyttet til UK moduler.
        /// </summary>
        private void fjernLisensPåDimensjonering12ToolStripMenuItem_Click(object sender, EventArgs e) {
            DialogResult Melding;
            // Nothing happens unless the user answers Yes.
            Melding = MessageBox.Show("Er du sikker på at du vil fjerne lisensen?", "Lisens UK-modul", MessageBoxButtons.YesNo);
            if (Melding == DialogResult.Yes) {


                try {
                    // Builds a code from the current date: a two-digit day, a two-digit month,
                    // then the last two digits of the year, followed by a fixed suffix. Day 5 of
                    // month 3 gives "0503" before the year digits. The code is only shown to the
                    // user, never stored.
                    string dag = DateTime.Now.Day.ToString();
                    if (dag.Length < 2) dag = "0" + dag;
                    string maned = DateTime.Now.Month.ToString();
                    if (maned.Length < 2) maned = "0" + maned;
                    string aar = DateTime.Now.Year.ToString();
                    aar = aar.Substring(aar.Length - 2);
                    String kode = dag + maned + aar + "qualeria";

                    // Clears the license by writing an empty string to LicenseCode under HKCU;
                    // Registry.SetValue creates the key path if it is absent. Any failure,
                    // including in the date steps above, shows the generic failure message.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Qualeria Tre-Dim\General", "LicenseCode", "");
                    MessageBox.Show("Lisensen er nå fjernet!\nAvinstalleringskode = " + kode);
                }
                catch {
                    MessageBox.Show("Klarte ikke å fjerne lisens.");
                }
            }
        }



        #endregion

        #region Nye menyer

        /// <summary>
        /// Hands a fixed troubleshooting-package address to nettbasert.StartNedlasting.
        /// </summary>
        private void leggInnSilverlightPåNyttToolStripMenuItem_Click(object sender, EventArgs e) {
            nettbasert n = new nettbasert();
            n.StartNedlasting("http://download.microsoft.com/download/6/C/9/6C970550-32AB-4235-9CDD-7FC9DD848BBB/silverlight.diagcab");
        }

        #endregion

        #region MenyerBST
        private void toolStrip_apnesikkerhetskopiprogramBST_Click(object sender, EventArgs e) {
            // The path is built under the Program Files folder this process sees; any start
            // failure shows the same fixed message, whatever the actual exception was.
            string programfil = Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\Common Files\\Calvidor\\BSBackup\\Bsbackup.exe";
            try {
                System.Diagnostics.Process.Start(programfil);
            }
            catch {
                MessageBox.Show("Fant ikke sikkerhetskopiprogrammet");
            }
        }

        private void åpneAdministratorprogramToolStripMenuItem_Click(object sender, EventArgs e) {
            
            // Built from the installation folder label, so an empty label gives a relative path
            // beginning with "\Bin".
            string programfil = lbl_installasjonsmappe_bst.Text + "\\Bin\\CalvidorAdministrator.exe";
            try {
                System.Diagnostics.Process.Start(programfil);
            }
            catch {
                MessageBox.Show("Fant ikke CalvidorAdministrator");
            }
        }

        private void kopierDatafilTilRoamingmappeToolStripMenuItem_Click(object sender, EventArgs e) {
            // Delegates to kopier_datafil_faktura_til_roaming without showing any feedback here.
            kopier_datafil_faktura_til_roaming();
        }

        private void feilmeldingToolStripMenuItem_Click(object sender, EventArgs e) {
            // Reuses openFileDialog1 without resetting Filter or InitialDirectory, so both keep
            // whatever an earlier handler set. The chosen file runs with SQL Server setup switches
            // that request an install while skipping the performance-counter rule.
            openFileDialog1.Title = "Velg installasjonsfil";
            openFileDialog1.FileName = "";

            DialogResult resultat = openFileDialog1.ShowDialog();
            if (resultat == DialogResult.OK) {
                string install = openFileDialog1.FileName;
                string argument = "/ACTION=install /SKIPRULES=PerfMonCounterNotCorruptedCheck";
                System.Diagnostics.Process.Start(install, argument);
            }

        }
        #endregion

        #region Menyer nettleserbasert

        #region Lastned

        #region Citrix
        /// <summary>
        /// Both download items in this region open vendor web pages through nettbasert rather than
        /// installer files.
        /// </summary>
        private void lastNedCitrixRecieverPcToolStripMenuItem_Click(object sender, EventArgs e) {
            nettbasert nb = new nettbasert();
            nb.StartNedlasting("http://www.citrix.com/go/receiver.html?posit=glnav");

        }

        private void lastNedCitrixRecieverMacToolStripMenuItem_Click(object sender, EventArgs e) {
            nettbasert nb = new nettbasert();
            nb.StartNedlasting("http://www.citrix.com/downloads/citrix-receiver/windows-8-rt/receiver-for-windows-8rt.html");
        }
        #endregion
        #endregion




        #region BSTMENYER
        private void registrereNs3420DllToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                string dllfil;
                systeminstillinger sys = new systeminstillinger();
                if (sjekk_windows_bit.Is64BitOperatingSystem) {
                    // On 64-bit Windows the install path is read from the 32-bit registry view
                    // under Wow6432Node; the DLL name is appended to whatever
                    // finn_register_nøkkel_string returns.
                    dllfil = sys.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Qualeria Calvidor\Install", "InstallPath") + "\\FS3420i.dll";
                }
                else {
                    dllfil = sys.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Qualeria Calvidor\Install", "InstallPath") + "\\FS3420i.dll";
                }

                if (File.Exists(dllfil)) {
                    // Registration is attempted only when the file exists, and the message that
                    // follows does not confirm success.
                    Filbehandling.RegistrereDll(dllfil);
                    MessageBox.Show("Da er Dll-filen forsøkt registrert. Prøv å se om det fungerer nå");
                }
                else
                    MessageBox.Show("Dll filen finnes ikke....");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void remoteConnectionsToolStripMenuItem_Click(object sender, EventArgs e) {
            DatabaseQueries Bst = new DatabaseQueries();
            // Turns on the 'remote access' server option through sp_configure, then re-reads the
            // setting into the label through sjekk_remote_connections.
            Bst.kjor_sql_bst("EXEC sys.sp_configure N'remote access', N'1'");
            lbl_bst_remoteaccess.Text = Bst.sjekk_remote_connections();
        }



        private void åpneInstallsjonsmappeToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                // Opens Explorer at the folder named by the label text; any start failure is shown
                // in a message box.
                System.Diagnostics.Process.Start("explorer.exe", lbl_smartsenter_install_mappe.Text);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void åpneInstallasjonsmappeToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                System.Diagnostics.Process.Start("explorer.exe", lbl_installasjonsmappe_bst.Text);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Converterer datafil faktura til csv og kopierer denne til skrivebordet
        /// </summary>

        private void eksporterVareregisterTilCsvToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                // Follows the same flow as the customer export, but for the Vare table and
                // faktura_varer.csv.
                if (System.IO.File.Exists(lbl_datafil_faktura_roaming.Text)) {
                    string strSourceFile = lbl_datafil_faktura_roaming.Text;
                    string table = "Vare";
                    string strDestFile = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\faktura_varer.csv";
                    CreateCSVFileMSAccess(strSourceFile, table, strDestFile, "calvidor faktura - varer");

                    MessageBox.Show("En vareliste i csv format er nå lagt på skrivebordet");
                }
                else {
                    MessageBox.Show("Fant ikke datafil. Du må nå velge denne manuelt.");
                    openFileDialog1.Title = "Velg datafil";
                    openFileDialog1.FileName = "";
                    openFileDialog1.InitialDirectory = "C:\\";
                    openFileDialog1.Filter = "Datafiler (*.mdb)|*.mdb";

                    DialogResult resultat = openFileDialog1.ShowDialog();
                    if (resultat == DialogResult.OK) {
                        string strSourceFile = openFileDialog1.FileName;
                        string table = "Vare";
                        string strDestFile = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\faktura_varer.csv";
                        CreateCSVFileMSAccess(strSourceFile, table, strDestFile, "calvidor faktura - varer");
                        MessageBox.Show("En vareliste i csv format er nå lagt på skrivebordet");
                    }
                }
            }
            catch {
                throw;
            }
        }

      

        #endregion

    



        #endregion

        #endregion
        #region Win7 eller nyere

        /// <summary>
        /// Each item in this region only passes a fixed page address to nettbasert.StartNedlasting.
        /// </summary>
        private void startPowershellForXpToolStripMenuItem_Click(object sender, EventArgs e) {
            nettbasert nb = new nettbasert();
            nb.StartNedlasting("http://www.microsoft.com/en-us/download/details.aspx?id=16818");
        }

        private void lastNedMicrosoftUninstallCleanupToolStripMenuItem_Click(object sender, EventArgs e) {
            nettbasert nb = new nettbasert();
            nb.StartNedlasting("http://qualeria.example/uploads/documents/Nedlastninger/msicuu2_InstCleanUp.exe");
        }

        private void lastNedFramework4ToolStripMenuItem_Click(object sender, EventArgs e) {
            nettbasert nb = new nettbasert();
            nb.StartNedlasting("http://www.microsoft.com/nb-no/download/details.aspx?id=17718");
        }

        #endregion
        #region Citrix
        private void lastNedCitrixOnlinePluginToolStripMenuItem_Click(object sender, EventArgs e) {
            nettbasert nb = new nettbasert();
            nb.StartNedlasting("http://www.citrix.com/downloads/citrix-receiver/legacy-client-software/online-plug-in-123.html");
        }

        #endregion




        #region Funksjonskall
        public void AdobeReader() {
            //Adobe Acrobat Reader sjekk
            RegistryKey adobenokkel = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Adobe");
            // Looks under HKLM\Software for the vendor key and its reader subkey. If either is
            // missing, the label keeps its previous text; otherwise each loop pass overwrites the
            // label, so it ends with the last subkey name returned.
            if (adobenokkel != null) {
                RegistryKey openkey = adobenokkel.OpenSubKey("Acrobat Reader");
                if (openkey != null) {
                    string[] nameList = openkey.GetSubKeyNames();
                    foreach (string name in nameList) {
                        lbl_adobe.Text = name;
                    }
                }


            }
        }
        #endregion




        /// <summary>
        /// Returns the text between the first strStart and the next strEnd after it, or "" when
        /// either marker is absent. For "a[xy]b" with "[" and "]", Start is 2 and End is 4, so the
        /// result is "xy".
        /// </summary>
        public static string getBetween(string strSource, string strStart, string strEnd) {
            if (strSource.Contains(strStart) && strSource.Contains(strEnd)) {
                int Start, End;
                Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                End = strSource.IndexOf(strEnd, Start);
                return strSource.Substring(Start, End - Start);
            }

            else {
                return "";
            }
        }

        public string GetIPAddress() {
            try {
                string exip = "";

                WebClient klient = new WebClient();
                // Downloads a public web page that reports the caller's address and returns the
                // text cut from its title line.
                string source = klient.DownloadString("http://www.nextgentel.no/ip/");

                // Splitting on CR and LF as separate characters yields empty entries, which the
                // Contains check skips. The address is cut between two fixed markers; if several
                // lines hold a title tag the last one wins, and with none the result is "".
                string[] source_split = source.Split("\r\n".ToCharArray());

                foreach (string s in source_split) {
                    if (s.Contains("<title>")) {
                        exip = getBetween(s, "Din IP-adresse er ", " | NextGenTel");
                    }
                }



                return exip;
            }
            catch (Exception) {

                // Any download or parsing error returns a fixed message instead of an address, so
                // callers always get a string.
                return "Klarte ikke å lese ipadresse";
            }

        }

        /// <summary>
        /// Reads the HTTP open command from HKEY_CLASSES_ROOT, lowercases it and strips the double
        /// quotes (char 34). For example, "C:\B\x.exe" -- "%1" becomes c:\b\x.exe -- %1; since that
        /// does not end with exe, everything after the last ".exe" is cut, leaving c:\b\x.exe.
        /// Errors come back as text starting "ERROR:" instead of being thrown.
        /// </summary>
        internal string GetSystemDefaultBrowser() {
            string name = string.Empty;
            RegistryKey regKey = null;
            try {
                //set the registry key we want to open
                regKey = Registry.ClassesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);

                //get rid of the enclosing quotes
                name = regKey.GetValue(null).ToString().ToLower().Replace("" + (char)34, "");

                //check to see if the value ends with .exe (this way we can remove any command line arguments)
                if (!name.EndsWith("exe"))
                    //get rid of all command line arguments (anything after the .exe must go)
                    name = name.Substring(0, name.LastIndexOf(".exe") + 4);

            }
            catch (Exception ex) {
                name = string.Format("ERROR: An exception of type: {0} occurred in method: {1} in the following module: {2}", ex.GetType(), ex.TargetSite, this.GetType());
            }
            finally {
                //check and see if the key is still open, if so
                //then close it
                if (regKey != null)
                    regKey.Close();
            }
            //return the value
            return name;
        }

        #region systemsjekker funksjoner


        /// <summary>
        /// Finn skjermoppløsning og skriftstørrelse
        /// </summary>
        public void skjerm() {
            // Reads the DPI from a temporary Graphics for this form, disposed by the using block.
            // Only the vertical value decides the label: anything above 96, which is 100% scaling,
            // counts as "For stor", such as 120 at 125%. The resolution comes from the primary
            // screen's bounds.
            float xDpi;
            float yDpi;
            using (Graphics graphics = this.CreateGraphics()) {
                xDpi = graphics.DpiX;
                yDpi = graphics.DpiY;
            }

            string skalering = "Vanlig";

            if (yDpi > 96.0) {
                skalering = "For stor";
            }

            lbl_skjerm.Text = String.Format("Skjermoppløsning = {0}x{1}", Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height) + "                Skriftstørrelse= " + skalering;

        }

        public void maskinnavn() {
            lbl_maskinnavn.Text = Environment.MachineName;
        }

        #region Finn Windows versjon
       


        /// <summary>
        /// Finner og viser Windows versjon og service pack
        /// </summary>
        #endregion

        private void finn_windows_versjon() {
            // Reads ProductName from the 32-bit registry view on 64-bit Windows and appends the
            // GetServicePack text after a dash.
            string windowsversjon;
            systeminstillinger k = new systeminstillinger();
            if (sjekk_windows_bit.Is64BitOperatingSystem) {
                windowsversjon = k.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion", "ProductName");


            }
            else {
                windowsversjon = k.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
            }
            lb_windows_versjon.Text = windowsversjon + " - " + GetServicePack();


        }

        private void Finn_ledig_plass() {
            //Finner systemdisken
            string systemdisk = Path.GetPathRoot(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System));

            // The system folder's root, such as "C:\", is compared with each ready drive's Name,
            // which uses the same form. Free space is shown in whole mebibytes by integer
            // division, so 5,000,000,000 bytes shows 4768 Mb; if no drive matches, the label says
            // the disk was not found.
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            foreach (DriveInfo d in allDrives) {
                if (d.IsReady == true && d.Name == systemdisk) {
                    lbl_ledig_diskplass.Text = (d.TotalFreeSpace / 1048576).ToString() + " Mb";
                    return;
                }
            }
            lbl_ledig_diskplass.Text = "Fant ikke riktig disk";
        }
        #region sjekk citrix

        public void sjekk_citrix_versjon() {
            //Citrix Dazzle Sjekk
            string verdi;
            string dato;

            // Reads the version and install-date values from the 32-bit view on 64-bit Windows and
            // copies both into labels exactly as finn_register_nøkkel_string returns them.
            systeminstillinger k = new systeminstillinger();
            if (sjekk_windows_bit.Is64BitOperatingSystem) {
                verdi = k.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Citrix\Dazzle", "Version");
                dato = k.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Citrix\Dazzle", "DateInstalled");

            }
            else {
                verdi = k.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Citrix\Dazzle", "Version");
                dato = k.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Citrix\Dazzle", "DateInstalled");
            }
            lbl_citrix_installasjonsdato.Text = dato;
            lbl_citrix_versjon.Text = verdi;



        }

        public void sjekk_citrix_reciever() {

            try {
                bool installert = false;
                // Scans every running process for the exact, case-sensitive name "Receiver", so
                // the label reports only whether such a process is running at this moment.
                System.Diagnostics.Process[] prosessor = System.Diagnostics.Process.GetProcesses();

                foreach (System.Diagnostics.Process prosess in prosessor) {
                    if (prosess.ProcessName == "Receiver") {
                        installert = true;
                    }

                }
                if (installert) {
                    lbl_citrix.Text = "Installert og kjører";
                }
                else {
                    lbl_citrix.Text = "Er ikke installert";
                }
            }
            catch (InvalidOperationException e) {
                MessageBox.Show(e.Message, "Citrix receiver");
            }
        }

        public void sjekk_citrix_plugin() {

            try {
                bool installert = false;
                // Runs the same scan as sjekk_citrix_reciever, but for the process name
                // "concentr", and writes to lbl_citrix_plugin.
                System.Diagnostics.Process[] prosessor = System.Diagnostics.Process.GetProcesses();

                foreach (System.Diagnostics.Process prosess in prosessor) {
                    if (prosess.ProcessName == "concentr") {
                        installert = true;
                    }

                }
                if (installert) {
                    lbl_citrix_plugin.Text = "Installert og kjører";
                }
                else {
                    lbl_citrix_plugin.Text = "Er ikke installert";
                }
            }
            catch (InvalidOperationException e) {
                MessageBox.Show(e.Message, "Citrix receiver");
            }
        }
        #endregion

      
        public static string GetServicePack() {
            //Tar først kontakt med windows og henter ut info
            OSVERSIONINFO os = new OSVERSIONINFO();
            // GetVersionEx requires dwOSVersionInfoSize to hold the structure's size before the
            // call. An empty szCSDVersion returns a single space, so the version label then ends
            // with "- ".
            os.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFO));
            GetVersionEx(ref os);
            //Hvis szCSDVersion er tom kommer vi ikke videre
            if (os.szCSDVersion == "")
                return " ";
            else
                return os.szCSDVersion;
        }
        public string sjekk_powershell_versjon() {

            // Starts as "Ikke funnet", which is returned if the registry read throws before
            // versjon is reassigned.
            string versjon = "Ikke funnet";
            try {
                systeminstillinger k = new systeminstillinger();
                if (sjekk_windows_bit.Is64BitOperatingSystem) {
                    versjon = k.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\PowerShell\1\PowerShellEngine", "PowerShellVersion");


                }
                else {
                    versjon = k.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\PowerShell\1\PowerShellEngine", "PowerShellVersion");

                }
            }
            catch (Exception) {

                return versjon;
            }


            return versjon;
        }
        /// <summary>
        /// Sjekker om brukerkontokontroll er skrudd på eller av
        /// </summary>
        public string sjekk_brukerkontokontroll() {
            try {
                int bru;
                systeminstillinger k = new systeminstillinger();
                // Reads EnableLUA under the system policies key: 1 gives "Ja" and any other value
                // gives "Nei". A return of -100 also sets the shared variabler.xp flag to "ja",
                // and any exception shows a message box and returns "Nei".
                bru = k.finn_register_nøkkel_int(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", "EnableLUA");
                if (bru == -100) {
                    variabler.xp = "ja"; 
                    return "Nei";

                }
                if (bru.ToString() == "1") {
                    return "Ja";
                }
                else {
                    return "Nei";
                }

            }
            catch(Exception ex) {
                MessageBox.Show(ex.Message, "Sjekk brukerkontokontroll");
                return "Nei";
            }
        }
        public void sjekk_google_toolbar() {
            try {
                // Looks in the current user's Software hive for a vendor key and then a notifier
                // subkey. When the vendor key is missing the label is left unchanged, and any
                // exception is silently ignored.
                RegistryKey googlenokkel = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("Google");
                if (googlenokkel != null) {
                    RegistryKey openkey = googlenokkel.OpenSubKey("GoogleToolbarNotifier");
                    if (openkey != null) {
                        lbl_google.Text = "Ja";
                    }
                    else {
                        lbl_google.Text = "Nei";

                    }
                }
            }
            catch (Exception) {


            }
        }




        #endregion
        private void btn_koble_fra_bst_Click(object sender, EventArgs e) {
          
        }
        private void btn_koble_til_bst_Click(object sender, EventArgs e) {
            try {
                // The default MDF path is built under the installation folder label; if that file
                // is missing, the user picks one, and the filter limits the choice to the exact
                // name bs2002_data.mdf.
                string filen = lbl_installasjonsmappe_bst.Text + "\\Calvidor Total\\Data\\bs2002_Data.MDF";
                //Evt finn filen
                if (!File.Exists(filen)) {
                    OpenFileDialog velgDatafilDialog = new OpenFileDialog();
                    velgDatafilDialog.Filter = "Datafil|bs2002_data.mdf";
                    velgDatafilDialog.InitialDirectory = lbl_installasjonsmappe_bst.Text + "\\Calvidor Total\\Data";
                    velgDatafilDialog.Title = "Velg datafil som skal kobles til Calvidor Total ";
                    velgDatafilDialog.CheckFileExists = true;
                    if (velgDatafilDialog.ShowDialog() == DialogResult.OK) {
                        filen = velgDatafilDialog.FileName;
                    }
                }

                DatabaseQueries Bst = new DatabaseQueries();
                // Both files in the roaming application-data folder are overwritten on each run.
                // USE master comes first because the attach must run from master rather than any
                // database the login defaults to. Single quotes in the MDF path are doubled for
                // the T-SQL literal.
                string sql_plass = Bst.Finn_bst_instance();
                string fil = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\sjekk_programvare.sql";
                string kommandofil = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\sjekk_programvare_attach.cmd";
                // A batch file runs sqlcmd on the script beside it (%~dp0), which holds the T-SQL
                // batches separated by GO; cmd.exe runs the batch file through kjør_dos_commando.
                StreamWriter w = new StreamWriter(kommandofil);
                w.WriteLine("sqlcmd -S " + sql_plass + " -i \"%~dp0sjekk_programvare.sql\"");
                w.Close();
                w = new StreamWriter(fil);
                w.WriteLine("USE master;");
                w.WriteLine("GO");
                w.WriteLine("CREATE DATABASE bs2002");
                w.WriteLine("ON (FILENAME = '" + filen.Replace("'", "''") + "')");
                w.WriteLine("FOR ATTACH;");
                w.WriteLine("GO");

                w.Close();

                // The /c switch makes cmd.exe exit once the batch file finishes, and the quotes
                // keep a path with spaces together as one argument.
                kjør_dos_commando("/c \"" + kommandofil + "\"");

            }
            catch {
                throw;
            }
        }

        private void btn_tcp1433_Click(object sender, EventArgs e) {
            // Opens TCP port 1433, SQL Server's default port, for any scope and any IP version
            // through the brannmur helper, using the NetFwTypeLib enums.
            brannmur.AddPort("TCP 1433 - Qualeria AS", 1433, NET_FW_SCOPE_.NET_FW_SCOPE_ALL, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP, NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);
        }



      

    }
}
