/*
 * Menu and button handlers of the main form that act on the local machine, its SQL Server
 * databases bs2002 and hbs, and the program's ini files. Many handlers open a modeless helper
 * form, pass a page address to nettbasert.StartNedlasting or start a process. The rest work
 * directly on SQL Server. Backup and restore run BACKUP or RESTORE through a SqlDataAdapter on the
 * UI thread, with the file path as the @fil parameter and no command timeout. The two repair items
 * write a SQL script to the roaming application data folder, read it back and run it through SMO.
 * The backup file names come from labels on this form, so those labels must be filled before the
 * backup items are used.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.Win32;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;
using Smo = Microsoft.SqlServer.Management.Smo;

namespace Sjekk_programvare
{
    public partial class Systemsjekk : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts Internet Explorer by its registered name "iexplore" on a remote-support customer
        /// page, so that page opens in that browser and not in the default browser.
        /// </summary>
        private void logmeinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore", "https://secure.logmeinrescue.com/Customer/Code.aspx"); 
        }

        /// <summary>
        /// Same as the handler above, for a second remote-support page.
        /// </summary>
        private void iSLLightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore", "http://www.islonline.net/start/isllightclient");
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Show is modeless and a new form is created on each click, so repeated clicks open
            // separate table viewer windows.
            SeTabeller seTabeller = new SeTabeller();
            seTabeller.Show();
        }

        private void lastNedDependencywalkerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the tool's home page to nettbasert.StartNedlasting. Every download item below
            // follows this pattern and creates a new nettbasert per click.
            nettbasert n = new nettbasert();
            n.StartNedlasting("http://www.dependencywalker.com");
        }


        /// <summary>
        /// Does nothing when clicked.
        /// </summary>
        private void eksporterKontakterTilCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Uses the same page address as the SQL Server 2012 download item further down.
        /// </summary>
        private void lastNedManagementStudioExpressV2012ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nettbasert n = new nettbasert();
            n.StartNedlasting("http://www.microsoft.com/en-us/download/details.aspx?id=29062");
        }

        /// <summary>
        /// Opens a SQL Server setup log folder in Explorer. The catch only covers exceptions from
        /// starting Explorer itself and shows their message.
        /// </summary>
        private void loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", @"C:\Program Files\Microsoft SQL Server\110\Setup Bootstrap\Log\");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Same as the item above, but for the folder under 120.
        /// </summary>
        private void loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", @"C:\Program Files\Microsoft SQL Server\120\Setup Bootstrap\Log\");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lastNedSQLServerV2012ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nettbasert n = new nettbasert();
            n.StartNedlasting("http://www.microsoft.com/en-us/download/details.aspx?id=29062");
        }

        private void lastNedChromeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nettbasert n = new nettbasert();
            n.StartNedlasting("https://www.google.com/chrome/browser/desktop/index.html");
        }

        private void lastNedFirefoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nettbasert n = new nettbasert();
            n.StartNedlasting("http://firefox.no");
        }

        private void reparereBrukereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened modeless, like the other helper forms, so this form stays usable while the
            // repair form is open.
            ReparerBrukerSmartsenter f = new ReparerBrukerSmartsenter();
            f.Show();
        }

        private void bareDelerAvVinduVisesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This is a per-user setting under HKEY_CURRENT_USER and applies to WPF programs
                // started after the change. The value is written as the DWORD that WPF reads.
                Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Avalon.Graphics", "DisableHWAcceleration", 1, RegistryValueKind.DWord);
                MessageBox.Show("Da er registerinnstillinger lagt inn.");
            }
            catch (Exception)
            {
                // On any failure writing the key, the user is asked whether the program runs as
                // administrator, and the exception is then rethrown to the caller.
                MessageBox.Show("Dette gikk ikke så bra. Kjører du dette programmet som administrator?");
                throw;
            }


        }

        private void feilmeldingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens the database chooser form modeless.
            VelgDatabase f = new VelgDatabase();
            f.Show();
        }

        /// <summary>
        /// Does nothing when clicked.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void importereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the import form modeless.
            importere_naboer f = new importere_naboer();
            f.Show();
        }

        /// <summary>
        /// Adds the nullable godkjent_dato datetime column to TextControl on the connection from
        /// Bst.Connectionstring_bst(). The statement is written to FixBST.sql in the roaming
        /// application data folder, read back as text and run through an SMO ServerConnection.
        /// ALTER TABLE ... ADD fails when the column already exists, so a second run ends in a SQL
        /// exception, which the catch rethrows.
        /// </summary>
        private void feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\FixBST.sql";
            filbehandling Filbehandling = new filbehandling();
            DatabaseQueries Bst = new DatabaseQueries();
            if (File.Exists(path))
            {
                // Any script left from an earlier run is handed to slettfil first, so the file
                // holds only the statement written below.
                Filbehandling.slettfil(path);
            }
            StreamWriter d = new StreamWriter(path);
            d.WriteLine("ALTER TABLE TextControl ADD [godkjent_dato] [datetime] NULL");
            // Closing flushes the text to disk. It has to happen before the file is opened for
            // reading below, or the reader could find the file empty or still held by the writer.
            d.Close();
            try
            {
                System.IO.FileInfo file = new System.IO.FileInfo(path);
                String script;
                using (StreamReader leser = file.OpenText())
                    script = leser.ReadToEnd();

                // The using block disposes the SqlConnection even when the script throws.
                using (SqlConnection cn = new SqlConnection(Bst.Connectionstring_bst())) //Connectionstring should connect to the database instance with the database restored to be updated
                {
                    Smo.Server server = new Smo.Server(new ServerConnection(cn));
                    server.ConnectionContext.ExecuteNonQuery(script);
                }
                MessageBox.Show("Oppryddingen er ferdig");
            }
            catch (Exception)
            {
                throw;
            }

        }

        private void bstattach_Click(object sender, EventArgs e)
        {
            // Builds the path from the installation folder label plus \Bin\BSTotalAttach.exe.
            // There is no try here, so if that file is missing, the Win32Exception from
            // Process.Start leaves the handler.
            string bstattach_exe = lbl_installasjonsmappe_bst.Text + @"\Bin\" + "BSTotalAttach.exe";
            System.Diagnostics.Process.Start(bstattach_exe);
        }

        private void hotfixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nettbasert n = new nettbasert();
            // Passes the hotfix page address to nettbasert.StartNedlasting.
            n.StartNedlasting("http://download.vendor.example/hotfix/default_hotfix.htm");
        }

        private void testOmDetErKontaktMedPrisbaseServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nettbasert n = new nettbasert();
            // Uses the same download helper with the price service endpoint on port 8080.
            n.StartNedlasting("http://pricebank.vendor.example:8080/PriceBankWebService.svc");
        }

        /// <summary>
        /// Builds the path to SQLServerManager11.msc under the Windows folder and passes it, with a
        /// display name, to nettbasert.urlShortcutToDesktop. The success message appears only if
        /// that call returns without throwing. For example, on 64-bit Windows the path becomes
        /// %windir%\SysWOW64\SQLServerManager11.msc.
        /// </summary>
        private void åpneSQL2012ConfigurationManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string windir = System.Environment.GetEnvironmentVariable("windir");
                // On 64-bit Windows the management console file is looked for under SysWOW64,
                // and under System32 otherwise.
                if (sjekk_windows_bit.Is64BitOperatingSystem)  //windows 64 bit
                {
                    windir = windir + @"\SysWOW64";
                }
                else
                {
                    windir = windir + @"\System32";
                }
                nettbasert n = new nettbasert();
                n.urlShortcutToDesktop("SQL 2012 configuration mananger", windir + @"\SQLServerManager11.msc");
                MessageBox.Show("Da har snarveien blitt opprettet");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Restores database bs2002 from a chosen backup file, after the user confirms that the
        /// current content will be replaced.
        /// </summary>
        private void restoreDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Velg backupfil";
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = @"c:\";
            // The dialog offers two filters, *.bak first, which is the default, and *.mdf.
            openFileDialog1.Filter = "BAK|*.bak|MDF|*.mdf";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                try
                {
                    // Answering No leaves the handler without touching the database. Unlike the
                    // backup handlers, this catch shows the error message instead of rethrowing.
                    DialogResult dlgResult = MessageBox.Show("Er du sikker på at du vil legge tilbake sikkerhetskopi og dermed slette det som ligger i Calvidor Total fra før?", "Slette", MessageBoxButtons.YesNo);
                    if (dlgResult == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        string file = openFileDialog1.FileName;
                        // One batch does four things in order. It switches to master so this
                        // connection is not using bs2002. It sets bs2002 to SINGLE_USER WITH
                        // ROLLBACK IMMEDIATE, which disconnects other sessions and rolls back
                        // their open transactions. It restores the logical file bs2002_Data from
                        // the first backup set (FILE = 1), with REPLACE so the existing database
                        // is overwritten. Finally it sets MULTI_USER again. The path in @fil is
                        // opened by the SQL Server service, so it must be reachable from the
                        // server.
                        string query = "Use master ALTER DATABASE [bs2002] SET SINGLE_USER WITH "
                                  + "ROLLBACK IMMEDIATE RESTORE DATABASE [bs2002] FILE = N'bs2002_Data' FROM  DISK = @fil "
                                  + "WITH  FILE = 1,  NOUNLOAD,  REPLACE,  STATS = 10 ALTER DATABASE [bs2002] SET MULTI_USER";
                        SqlConnection cnn = null;
                        DatabaseQueries Bst = new DatabaseQueries();
                        // The connection starts closed, so Fill opens it for the command and
                        // closes it again afterwards.
                        cnn = new SqlConnection(Bst.Connectionstring_bst());
                        DataTable dt = new DataTable();
                        SqlDataAdapter da = new SqlDataAdapter(query, cnn);
                        // The path is passed as a parameter so that quotes in a file name cannot
                        // change the SQL text. A restore can take longer than the default 30
                        // seconds, so the command has no time limit.
                        da.SelectCommand.Parameters.AddWithValue("@fil", file);
                        da.SelectCommand.CommandTimeout = 0;
                        // Fill only serves to run the batch. The statements return no rows, so dt
                        // stays empty, and the UI thread blocks until the server has finished.
                        da.Fill(dt);
                        MessageBox.Show("Sikkerhetskopiering er hentet inn. \nHusk at eventuelle tilleggsdokumenter må kopieres manuelt.");
                        Cursor.Current = Cursors.Default;
                    }
                }
                catch (Exception e2)
                {
                    // The cursor is reset here as well, because the reset on the success path is
                    // skipped when Fill throws.
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(e2.Message);
                }

            }                
        }

        /// <summary>
        /// Backs up bs2002 to a .bak file in the installation's Data folder, named from the server
        /// version label and the current date, then opens that folder in Explorer.
        /// </summary>
        private void backupDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //---------lag filnavn
            string dato = System.DateTime.Now.Day.ToString();
            if (dato.Length < 2)
                dato = "0" + dato;
            string maned = System.DateTime.Now.Month.ToString();
            if (maned.Length < 2)
                maned = "0" + maned;
            string aar = System.DateTime.Now.Year.ToString();
            // This keeps the last two digits of the year.
            aar = aar.Substring(aar.Length - 2);
            string datodelen = dato + maned + aar;
            // Keeps the first 26 characters of the version label, then the last five of those,
            // that is characters 22 to 26. The label text must be at least 26 characters long, or
            // Substring throws ArgumentOutOfRangeException before the try is reached.
            string versjon = Sqlserver_versjon_bst.Text;
            versjon = versjon.Substring(0, 26); //fjerner liten del         
            if (versjon.Length > 4)
                versjon = versjon.Substring(versjon.Length - 5); //fjerner liten del
            // The name has the form BSTBase_SQL, then the five version characters, an underscore,
            // ddMMyy and .bak, placed in the Data folder under the installation folder.
            string fil = lbl_installasjonsmappe_bst.Text + @"\Data\" + "BSTBase_SQL" + versjon + "_" + datodelen + ".bak";
            if (System.IO.File.Exists(fil))  //Denne tar ikke hensyn til store og små bokstaver
            {
                // A file from an earlier backup with the same version and day is removed first.
                // Together with WITH FORMAT below, the new file then holds only this backup.
                Filbehandling.slettfil(fil);
            }
            // The server writes the file at the path as the SQL Server service sees it. FORMAT
            // writes a new media header over any existing backup sets, and SKIP skips the
            // expiration checks. The STATS = 10 progress messages are not shown by this code.
            string query = "BACKUP DATABASE [bs2002] TO  DISK = @fil WITH FORMAT, NAME = N'bs2002-Full Database Backup', SKIP, NOREWIND, NOUNLOAD,  STATS = 10";
            try
            {
                SqlConnection cnn = null;
                DatabaseQueries Bst = new DatabaseQueries();
                cnn = new SqlConnection(Bst.Connectionstring_bst());
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(query, cnn);
                da.SelectCommand.Parameters.AddWithValue("@fil", fil);
                // 0 means no time limit, because a full backup can run longer than the default 30
                // seconds.
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(dt);
                MessageBox.Show("Sikkerhetskopiering er fullført. Filen ligger i mappen " + System.IO.Path.GetDirectoryName(fil) + "\n \nHusk at eventuelle tilleggsdokumenter må kopieres manuelt.");
                // Explorer starts only after the backup has returned. Any failure goes to the
                // catch, which resets the cursor and rethrows.
                System.Diagnostics.Process.Start("explorer.exe",System.IO.Path.GetDirectoryName(fil));
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                throw;
            }

        }

        /// <summary>
        /// Copies the four [db] keys datasrc, uid, pwd and winlogon from the ini file in the
        /// installation's Bin folder to the ini path returned by
        /// BstConnection.Finn_bst_inifil_virtualstore. All four keys are read before any write. The
        /// catch rethrows, so a failure on one write leaves the later keys unwritten.
        /// </summary>
        private void gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string BSTvirtualstoreinifil = BstConnection.Finn_bst_inifil_virtualstore();
                string BSTprogramfilinifil = lbl_installasjonsmappe_bst.Text + @"\Bin\" + "Calvidor.ini";
                Ini.inifiler inifilOrginal = new Ini.inifiler(BSTprogramfilinifil);
                string datasrc = inifilOrginal.IniReadValue("db", "datasrc");
                string uid = inifilOrginal.IniReadValue("db", "uid");
                string pwd = inifilOrginal.IniReadValue("db", "pwd");
                string winlogon = inifilOrginal.IniReadValue("db", "winlogon");
                Ini.inifiler inifilVirtualstore = new Ini.inifiler(BSTvirtualstoreinifil);
                inifilVirtualstore.IniWriteValue("db", "datasrc", datasrc);
                inifilVirtualstore.IniWriteValue("db", "uid", uid);
                inifilVirtualstore.IniWriteValue("db", "pwd", pwd);
                inifilVirtualstore.IniWriteValue("db", "winlogon", winlogon);
                MessageBox.Show("Inifiler er oppdatert.");
            }
            catch (Exception)
            {
                throw;
            }            
        }

        /// <summary>
        /// Closing raises FormClosed. If Systemsjekk_FormClosed handles that event, the whole
        /// application exits.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads a two-byte number at byte offset 3756 of the chosen .bak file and maps it through
        /// the switch to a version label. Numbers outside the seven cases give the not-found text.
        /// </summary>
        private void sjekkSqlServerVersjonPåBackupfilbakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Velg backupfil";
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = @"c:\";
            openFileDialog1.Filter = "BAK|*.bak";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                try
                {
                    string file = openFileDialog1.FileName;
                    // The file is opened read-only. ReadByte returns -1 at end of stream, and the
                    // cast turns that into 255. A file shorter than 3758 bytes therefore yields
                    // 255 and 255, which makes -1 and falls to the default case.
                    System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    Byte[] b = new Byte[2];
                    fs.Seek(3756, System.IO.SeekOrigin.Begin);
                    b[0] = (byte)fs.ReadByte();
                    b[1] = (byte)fs.ReadByte();
                    // BitConverter combines the bytes in the machine's byte order. On
                    // little-endian Windows b[0] is the low byte, so 0xC2 followed by 0x02 gives
                    // 706 and the 2012 label.
                    Int16 databaseversjon = BitConverter.ToInt16(b, 0);  //Denne gir oss nr som vises hvis SQL
                    fs.Close();
                    string sqlversjon = "";
                    switch (databaseversjon)
                    {
                        case 612:
                            sqlversjon = "SQL Server 2005 (opp til SP1)";
                            break;
                        case 616:
                            sqlversjon = "SQL Server 2005 (SP2 og nyere)";
                            break;
                        case 655:
                            sqlversjon = "SQL Server 2008 (opp til SP1)";
                            break;
                        case 661:
                            sqlversjon = "SQL Server 2008 R2";
                            break;
                        case 705:
                            sqlversjon = "SQL Server 2012 RC0";
                            break;
                        case 706:
                            sqlversjon = "SQL Server 2012 (opp til SP1)";
                            break;
                        case 782:
                            sqlversjon = "SQL Server 2014";
                            break;
                        default:
                            sqlversjon = "Sql server versjon ikke funnet. ";
                            break;
                    }

                    MessageBox.Show(sqlversjon);
                }
                catch (Exception e2)
                {
                    Cursor.Current = Cursors.Default;
                    // Any exception from opening or reading the file is shown as a message, and
                    // nothing is rethrown.
                    MessageBox.Show(e2.Message);
                }

            }        
        }

        private void sjekkSqlversjonPåBackupfilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Velg backupfil";
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = @"c:\";
            openFileDialog1.Filter = "BAK|*.bak";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                try
                {
                    string file = openFileDialog1.FileName;
                    // This has the same read and the same number table as the handler above
                    // (Norwegian labels, not wired to any menu item), with English labels.
                    // Changes to the offset or the cases must be made in both places.
                    System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    Byte[] b = new Byte[2];
                    fs.Seek(3756, System.IO.SeekOrigin.Begin);
                    b[0] = (byte)fs.ReadByte();
                    b[1] = (byte)fs.ReadByte();
                    Int16 databaseversjon = BitConverter.ToInt16(b, 0);  //Denne gir oss nr som vises hvis SQL
                    fs.Close();
                    string sqlversjon = "";
                    switch (databaseversjon)
                    {
                        case 612:
                            sqlversjon = "SQL Server 2005 (up to SP1)";
                            break;
                        case 616:
                            sqlversjon = "SQL Server 2005 (SP2 and newer)";
                            break;
                        case 655:
                            sqlversjon = "SQL Server 2008 (up to SP1)";
                            break;
                        case 661:
                            sqlversjon = "SQL Server 2008 R2";
                            break;
                        case 705:
                            sqlversjon = "SQL Server 2012 RC0";
                            break;
                        case 706:
                            sqlversjon = "SQL Server 2012 (up to SP1)";
                            break;
                        case 782:
                            sqlversjon = "SQL Server 2014";
                            break;
                        default:
                            sqlversjon = "Sql server versjon ikke funnet";
                            break;
                    }

                    MessageBox.Show(sqlversjon);
                }
                catch (Exception e2)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(e2.Message);
                }

            }        
        }

        /// <summary>
        /// Backs up database hbs in the same way as the bs2002 backup, with three differences. The
        /// version text comes from Sqlserver_versjon_smartsenter, the target folder is the one
        /// holding the file named in datafil_smart, and the connection string is
        /// variabler.connectionStringSmartSenter.
        /// </summary>
        private void backupDataabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            string dato = System.DateTime.Now.Day.ToString();
            if (dato.Length < 2)
                dato = "0" + dato;
            string maned = System.DateTime.Now.Month.ToString();
            if (maned.Length < 2)
                maned = "0" + maned;
            string aar = System.DateTime.Now.Year.ToString();
            aar = aar.Substring(aar.Length - 2);
            string datodelen = dato + maned + aar;
            string versjon = Sqlserver_versjon_smartsenter.Text;
            // As in the bs2002 backup, this needs at least 26 characters and keeps characters 22
            // to 26.
            versjon = versjon.Substring(0, 26); //fjerner liten del         
            if (versjon.Length > 4)
                versjon = versjon.Substring(versjon.Length - 5); //fjerner liten del
            // GetDirectoryName drops the file name, so the backup is written beside that data
            // file, as the server sees the path.
            string datamappe = System.IO.Path.GetDirectoryName(datafil_smart.Text);
            string fil = datamappe + @"\" + "HBSBase_SQL" + versjon + "_" + datodelen + ".bak";
            if (System.IO.File.Exists(fil))  //Denne tar ikke hensyn til store og små bokstaver
            {
                Filbehandling.slettfil(fil);
            }
            // Same options as the bs2002 backup, here naming the hbs database and backup set.
            string query = "BACKUP DATABASE [hbs] TO  DISK = @fil WITH FORMAT, NAME = N'hbs-Full Database Backup', SKIP, NOREWIND, NOUNLOAD,  STATS = 10";
            try
            {
                SqlConnection cnn = null;
                cnn = new SqlConnection(variabler.connectionStringSmartSenter);
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(query, cnn);
                da.SelectCommand.Parameters.AddWithValue("@fil", fil);
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(dt);
                MessageBox.Show("Sikkerhetskopiering er fullført. Filen ligger i mappen " + System.IO.Path.GetDirectoryName(fil) + "\n \nHusk at eventuelle tilleggsdokumenter må kopieres manuelt.");
                System.Diagnostics.Process.Start("explorer.exe", System.IO.Path.GetDirectoryName(fil));
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                throw;
            }
        }

        /// <summary>
        /// Restores hbs in the same way bs2002 is restored, using the connection string from
        /// variabler.
        /// </summary>
        private void restoreDatabaseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Velg backupfil";
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = @"c:\";
            openFileDialog1.Filter = "BAK|*.bak|MDF|*.mdf";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                try
                {
                    DialogResult dlgResult = MessageBox.Show("Er du sikker på at du vil legge tilbake sikkerhetskopi og dermed slette det som ligger i Smartsenter fra før?", "Slette", MessageBoxButtons.YesNo);
                    if (dlgResult == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        string file = openFileDialog1.FileName;
                        // Same batch shape as the bs2002 restore: switch to master, SINGLE_USER
                        // with rollback, a REPLACE restore of the logical file hbs from backup set
                        // 1, then MULTI_USER.
                        string query = "Use master ALTER DATABASE [hbs] SET SINGLE_USER WITH "
                                  + "ROLLBACK IMMEDIATE RESTORE DATABASE [hbs] FILE = N'hbs' FROM  DISK = @fil "
                                  + "WITH  FILE = 1,  NOUNLOAD,  REPLACE,  STATS = 10 ALTER DATABASE [hbs] SET MULTI_USER";
                        SqlConnection cnn = null;
                        cnn = new SqlConnection(variabler.connectionStringSmartSenter);
                        DataTable dt = new DataTable();
                        SqlDataAdapter da = new SqlDataAdapter(query, cnn);
                        da.SelectCommand.Parameters.AddWithValue("@fil", file);
                        da.SelectCommand.CommandTimeout = 0;
                        da.Fill(dt);
                        MessageBox.Show("Sikkerhetskopiering er hentet inn. \nHusk at eventuelle tilleggsdokumenter må kopieres manuelt.");
                        Cursor.Current = Cursors.Default;
                    }
                }
                catch (Exception e2)
                {
                    Cursor.Current = Cursors.Default;
                    // As in the bs2002 restore, the error is shown as a message and not rethrown.
                    MessageBox.Show(e2.Message);
                }

            }         
        }

        private void Systemsjekk_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Application.Exit ends the message loop and closes every open form, including the
            // helper forms opened modeless from the menus.
            Application.Exit();
        }

        /// <summary>
        /// After a Yes, writes nine INSERT statements for checklist categories to FixRutiner.sql in
        /// the roaming application data folder. It then reads the file back and runs it through SMO
        /// on the connection from Bst.Connectionstring_bst(). Answering No does nothing.
        /// </summary>
        private void kapitelOgSjekklistemalerErBorteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult melding = MessageBox.Show("Er du sikker på at du vil legge inn maler på nytt?", "Legg til maler", MessageBoxButtons.YesNo);
            if (melding == DialogResult.Yes)
            {
                //add mal tables
                string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\FixRutiner.sql";
                filbehandling Filbehandling = new filbehandling();
                DatabaseQueries Bst = new DatabaseQueries();
                if (File.Exists(path))
                {
                    Filbehandling.slettfil(path);
                }
                // -------------------------  lag sql-fil
                StreamWriter d = new StreamWriter(path);              
                // Each row has a fixed GUID, a numbered name from 1 to 9 and the type Sjekklister.
                // The rows are ordered by GUID, not by number. A second run inserts the same GUIDs
                // again, and whether that fails depends on the table's keys.
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{381558ED-CD5B-4026-934E-6A26B0A59570}', N'1 - Byggesøknad, kontraktsforhold', N'Sjekklister')");
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{45CC1C79-782D-4BD6-9F79-85E0449B2E04}', N'3 - Bygningsteknisk prosjektering', N'Sjekklister')");
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{54184625-8181-40A8-9690-4EF8B9EA7704}', N'7 - Mur og tømrerarbeider', N'Sjekklister')");
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{829F15B7-548F-4A7E-8608-EA4BE192F47B}', N'9 - Riving, pigging, sanering', N'Sjekklister')");
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{8B535994-ED65-4452-9F56-F522315CAEE7}', N'6 - Installasjoner og anlegg', N'Sjekklister')");
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{B1E72772-43E4-4483-A0F4-59587922CEBB}', N'2 - Koordinering, oppstart og overtakelse', N'Sjekklister')");
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{BF193BA0-8BBC-4C72-A83E-718B66017F20}', N'8 - Metall, blikk', N'Sjekklister')");
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{D0E9642A-1DB2-4744-8920-82AAF4D2E644}', N'5 - Grunn og betongarbeider', N'Sjekklister')");
                d.WriteLine("INSERT [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID], [Kategori], [KategoriType]) VALUES (N'{FCFE81CD-A023-45AE-AF62-D17BA9017E4F}', N'4 - Anleggsteknisk prosjektering', N'Sjekklister')");
                // The writer is closed before the file is read back, as in the column repair
                // above.
                d.Close();
                try
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(path);
                    String script;
                    using (StreamReader leser = file.OpenText())
                        script = leser.ReadToEnd();

                    using (SqlConnection cn = new SqlConnection(Bst.Connectionstring_bst())) //Connectionstring should connect to the database instance with the database restored to be updated
                    {
                        Smo.Server server = new Smo.Server(new ServerConnection(cn));
                        // All nine statements go to the server in one call. Any exception reaches
                        // the catch and is rethrown, so the success message is not shown.
                        server.ConnectionContext.ExecuteNonQuery(script);
                    }
                    MessageBox.Show("Oppryddingen er ferdig.");
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Standard Form disposal. The designer's components container is disposed only when
        /// disposing is true, and the base Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
