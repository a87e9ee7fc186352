/*
 * Handles buttons and menu items on the diagnostic form: it exports customer and product tables to
 * delimited text files, writes and runs a sqlcmd script, starts an unattended SQL Server setup,
 * changes or reads two popup-blocker registry values, and writes a plain-text system log. The CSV
 * exports read a whole table into a DataTable, drop and add columns, split each name into first
 * and last name, delete short or empty names, sort, and write the rows in windows-1252. The form's
 * labels act as shared state: the check methods fill them, and lag_systemlogg copies whatever text
 * they hold at that moment. So the checks must run before the log is written, or the log shows
 * stale or default text.
 */
namespace Sjekk_programvare
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Management;
    using System.DirectoryServices;
    using Microsoft.Win32;
    using System.Globalization;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;
    public partial class Systemsjekk : Form
    {
        /// <summary>
        /// Writes a batch file and a SQL script to the user's roaming AppData, then runs the batch
        /// file, which sets database bs2002 to multi-user mode on the instance returned by
        /// Finn_bst_instance.
        /// </summary>
        private void btn_single_user_mode_Click(object sender, EventArgs e)
        {
            try
            {
                DatabaseQueries bst = new DatabaseQueries();

                string instansnavn = bst.Finn_bst_instance();

                // StreamWriter(path) replaces any earlier file of the same name, so each click
                // writes fresh files.
                string commandFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\sjekk_programvare.cmd";
                StreamWriter fStream = new StreamWriter(commandFile);
                // Quotes in the instance name are removed so the name cannot close the -S
                // argument. A null instance gives an empty server name. sqlcmd runs the script
                // written below from the batch file's own folder (%~dp0).
                fStream.WriteLine("sqlcmd -S \"" + (instansnavn ?? "").Replace("\"", "") + "\" -i \"%~dp0sjekk_programvare_multiuser.sql\"");
                // Both files are closed before the process starts, so their contents are flushed
                // to disk before cmd.exe and sqlcmd read them.
                fStream.Close();
                // The SQL lines go into their own script, which sqlcmd reads as its input.
                fStream = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\sjekk_programvare_multiuser.sql");
                // GO is the sqlcmd batch separator, so USE master and the ALTER DATABASE statement
                // run as separate batches.
                fStream.WriteLine("USE master;");
                fStream.WriteLine("GO");
                fStream.WriteLine("ALTER DATABASE bs2002");
                fStream.WriteLine("SET MULTI_USER;");
                fStream.WriteLine("GO");
                fStream.Close();

                // Runs the generated batch file from the user's roaming AppData and does not wait
                // for it to finish. The path is quoted, since a profile folder can hold a space.
                System.Diagnostics.Process.Start("cmd.exe", "/c \"" + commandFile + "\"");
            }
            catch (Exception)
            {
                // The catch only rethrows, so any failure to write the files or start cmd.exe goes
                // on to whatever called the event handler.
                throw;
            }

        }

        private void btn_åpne_qualeria_fil_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Splits a possibly schema-qualified name on dots and wraps each part in square brackets.
        /// Existing brackets and surrounding spaces are stripped first, so " dbo . Kontakter" and
        /// "[dbo].[Kontakter]" both become "[dbo].[Kontakter]".
        /// </summary>
        private static string QuoteTableName(string tabell)
        {
            string[] deler = tabell.Split('.');
            for (int i = 0; i < deler.Length; i++)
                deler[i] = "[" + deler[i].Trim().Trim('[', ']').Replace("]", "]]") + "]";
            return string.Join(".", deler);
        }

        /// <summary>
        /// Exports a SQL Server table to a comma-separated file with a header row. Each navn value
        /// is split into fornavn and etternavn, rows with a name of zero or one character are
        /// dropped, and the rest are sorted by navn.
        /// </summary>
        public void CreateCSVFileSQL(string kobling, string tabell, string filnavn)
        {
            SqlConnection Conn = new SqlConnection(kobling);
            SqlCommand Cmd = new SqlCommand("SELECT * FROM " + QuoteTableName(tabell), Conn);
            Cmd.CommandType = CommandType.Text;
            SqlDataAdapter da = new SqlDataAdapter(Cmd);
            System.Data.DataTable dt = new DataTable();
            // Fill opens the closed connection itself and closes it again afterwards, so the
            // connection is never opened by hand here.
            da.Fill(dt);
            // The two new columns are appended after all existing columns and start as DBNull in
            // every row. Columns.Remove throws if a named column is missing, so the source table
            // must have all six removed columns.
            dt.Columns.Add("fornavn");
            dt.Columns.Add("etternavn");
            dt.Columns.Remove("kontakt_id");
            dt.Columns.Remove("orgform");
            dt.Columns.Remove("kundenr");
            dt.Columns.Remove("notat");
            dt.Columns.Remove("hovedkontakt");
            dt.Columns.Remove("kontaktnr");
            string navn = "";
            string[] nameParts;
           

            try
            {
                foreach (DataRow dr in dt.Rows)
                {

                    navn = dr["navn"].ToString();
                    // The split is on single spaces only, so two spaces in a row give an empty
                    // part, and that part counts as a word below.
                    nameParts = navn.Split(' ');

                    // A one-word name such as "Bygg" gives fornavn "." and etternavn "Bygg". An
                    // empty navn also lands here, since splitting "" gives one empty part.
                    if (nameParts.Length == 1)
                    {
                        // Bare et navn
                        dr["fornavn"] = ".";
                        dr["etternavn"] = nameParts[0].Trim();
                    }
                    if (nameParts.Length == 2)
                    {
                        // ToUpper makes the suffix test case-insensitive, so "Bygg as" and "Bygg
                        // Kommune" are both treated as organisations: fornavn "." and the whole
                        // name in etternavn.
                        if ((nameParts[1].ToUpper() == "AS") || (nameParts[1].ToUpper() == "KOMMUNE"))
                        {
                            dr["fornavn"] = ".";
                            dr["etternavn"] = nameParts[0].Trim() + " " + nameParts[1].Trim();
                        }
                        else
                        {
                            dr["fornavn"] = nameParts[0].Trim();
                            dr["etternavn"] = nameParts[1].Trim();
                        }
                    }
                    // Three or more words: with an AS or KOMMUNE suffix, every word goes into
                    // etternavn. Otherwise all but the last word go into fornavn, so "A B C" gives
                    // fornavn "A B" and etternavn "C".
                    if (nameParts.Length > 2)
                    {
                        int countname = nameParts.Length;
                        if ((nameParts[countname - 1].ToUpper() == "AS") || (nameParts[countname - 1].ToUpper() == "KOMMUNE"))
                        {
                            dr["fornavn"] = ".";

                            // etternavn starts as DBNull, and DBNull + " " gives " ", so every
                            // word is added with a leading space. The leading space of etternavn
                            // is removed when the last word is added.
                            for (int i = 0; i < countname - 1; i++)
                            {
                                dr["etternavn"] = dr["etternavn"] + " " + nameParts[i].Trim();
                            }

                            dr["etternavn"] = (dr["etternavn"] + " " + nameParts[countname - 1]).TrimStart();

                        }
                        else
                        {
                            // fornavn starts as DBNull, which concatenates as an empty string, so
                            // this loop builds " A B" with a leading space. The TrimStart after
                            // the branches removes that space.
                            for (int i = 0; i < countname - 1; i++)
                            {
                                dr["fornavn"] = dr["fornavn"] + " " + nameParts[i].Trim();
                            }
                            dr["etternavn"] = nameParts[countname - 1].Trim();
                        }
                    }
                    dr["fornavn"] = dr["fornavn"].ToString().TrimStart();
                }
            }
            catch (Exception)
            {
                // The name being processed when the failure happened is shown before the exception
                // is rethrown, so the user can see which row caused it.
                MessageBox.Show(navn);
                throw;
            }
            // The loop runs backwards, so row indices stay valid. Delete only marks a row as
            // deleted; the view-to-table copy below leaves marked rows out.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt.Rows[i];
                if ((dr["navn"].ToString().Length == 0) || (dr["navn"].ToString().Length == 1)) dr.Delete();
            }
            // ToTable builds a new table from the sorted view, which by default holds only current
            // rows. dt therefore ends up sorted by navn and without the deleted rows.
            dt.DefaultView.Sort = "navn";
            dt = dt.DefaultView.ToTable();


            StreamWriter OurStream;
            int ColCount;

            // Writes in windows-1252 so that Norwegian letters come out as single bytes. A value
            // that holds a comma, a quote or a line break is put in quotes (inner quotes doubled),
            // so it stays in its own column.
            OurStream = new StreamWriter(filnavn, false, Encoding.GetEncoding("windows-1252"));
            ColCount = dt.Columns.Count;
            for (int i = 0; i < ColCount; i++)
            {

                // The header row is made of the column names in table order, so fornavn and
                // etternavn come last.
                OurStream.Write(dt.Columns[i]);
                if (i < ColCount - 1)
                {

                    OurStream.Write(",");
                }
            }
            OurStream.Write(OurStream.NewLine);
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < ColCount; i++)
                {

                    // A DBNull value is written as an empty field, but the separating comma is
                    // still written, so every row has the same number of fields.
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        string verdi = dr[i].ToString();
                        if (verdi.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0) verdi = "\"" + verdi.Replace("\"", "\"\"") + "\"";
                        OurStream.Write(verdi);
                    }
                    if (i < ColCount - 1)
                    {
                        OurStream.Write(",");
                    }
                }
                OurStream.Write(OurStream.NewLine);
            }
            OurStream.Close();
        }

        /// <summary>
        /// Exports an Access table to a semicolon-separated file. For the customer-list program
        /// value, the Kunde name is split into Fornavn and Etternavn as in the SQL export, and the
        /// rows are sorted by Kunde. Any other value removes the product table's ID and supplier
        /// columns.
        /// </summary>
        public void CreateCSVFileMSAccess(string datafil, string tabell, string filnavn, string program)
        {
            // The data file path is appended as it is, so it goes into the connection string
            // unquoted.
            string kobling = "Provider=Microsoft.ACE.OLEDB.12.0;data source=" + datafil;
            DataTable dt = new DataTable();
            using (OleDbConnection conn = new OleDbConnection(kobling))
            {
                // The using block closes the connection as soon as Fill has loaded the rows.
                // Everything after that works only on the in-memory table.
                OleDbCommand Cmd = new OleDbCommand("SELECT * FROM " + QuoteTableName(tabell), conn);
                conn.Open();
                OleDbDataAdapter da = new OleDbDataAdapter(Cmd);
                da.Fill(dt);
            }
            // The program value is compared exactly, so a different case or extra spaces send the
            // table to the product branch.
            if (program == "calvidor faktura - kunder")
            {
                dt.Columns.Remove("BedriftID");
                dt.Columns.Remove("KundeID");
                dt.Columns.Remove("Merknad");
                dt.Columns.Remove("Betalingsbet");
                dt.Columns.Remove("Referanse");
                // SetOrdinal puts Fornavn and Etternavn at the front, ahead of the remaining
                // source columns. www is appended last and stays empty for every row.
                dt.Columns.Add("Fornavn", typeof(string)).SetOrdinal(0);
                dt.Columns.Add("Etternavn", typeof(string)).SetOrdinal(1);
                dt.Columns.Add("www", typeof(string));
                string navn = "";
                try
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The lowercase names used in this loop, such as "fornavn", still find the
                        // capitalised columns, because a DataRow column lookup by name falls back
                        // to a case-insensitive match.
                        navn = dr["Kunde"].ToString();
                        string[] nameParts = navn.Split(' ');

                        if (nameParts.Length == 1)
                        {
                            // Bare et navn
                            dr["fornavn"] = ".";
                            dr["etternavn"] = nameParts[0].Trim();
                        }
                        if (nameParts.Length == 2)
                        {
                            // Like the three-word check below, the two-word check compares with
                            // ToUpper. Unlike the SQL export, only "AS" counts; KOMMUNE is not
                            // treated as an organisation in this method.
                            if (nameParts[1].ToUpper() == "AS")
                            {
                                dr["fornavn"] = ".";

                                dr["etternavn"] = nameParts[0].Trim() + " " + nameParts[1].Trim();
                            }
                            else
                            {
                                dr["fornavn"] = nameParts[0].Trim();
                                dr["etternavn"] = nameParts[1].Trim();
                            }
                        }
                        if (nameParts.Length > 2)
                        {
                            int countname = nameParts.Length;
                            // Three or more words ending in AS put the full name in etternavn. Any
                            // other name of that length puts the last word in etternavn and the
                            // rest in fornavn.
                            if (nameParts[countname - 1].ToUpper() == "AS")
                            {
                                dr["fornavn"] = ".";

                                for (int i = 0; i < countname - 1; i++)
                                {
                                    dr["etternavn"] = dr["etternavn"] + " " + nameParts[i].Trim();
                                }

                                dr["etternavn"] = (dr["etternavn"] + " " + nameParts[countname - 1]).TrimStart();




                            }
                            else
                            {
                                for (int i = 0; i < countname - 1; i++)
                                {

                                    dr["fornavn"] = dr["fornavn"] + " " + nameParts[i].Trim();
                                }
                                dr["etternavn"] = nameParts[countname - 1].Trim();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(navn);
                    throw;
                }
                // Trimming fornavn happens here rather than in the split loop. Only rows with an
                // empty Kunde are dropped, so a one-letter customer name is kept, unlike in the
                // SQL export.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dt.Rows[i];
                    dr["fornavn"] = dr["fornavn"].ToString().TrimStart();
                    if (dr["kunde"].ToString().Length == 0) dr.Delete();
                }

                // As in the SQL export, ToTable gives a new table sorted by Kunde and without the
                // deleted rows.
                dt.DefaultView.Sort = "Kunde";
                dt = dt.DefaultView.ToTable();
            }
            else
            {
                // calvidor faktura - varer
                dt.Columns.Remove("BedriftID");
                dt.Columns.Remove("VareID");
                dt.Columns.Remove("Leverandor");
            }



            try
            {
                StreamWriter OurStream;
                int ColCount;

                OurStream = new StreamWriter(filnavn, false, Encoding.GetEncoding("windows-1252"));
                // The header is fixed text rather than the table's column names, so it only lines
                // up if the table's columns, after the removals and additions above, come in the
                // order the header lists. The product header has no spaces after its semicolons.
                if (program == "calvidor faktura - kunder")
                {
                    OurStream.Write("Fornavn; Etternavn; KundeNr;Kunde; Adresse1; Adresse2; PostNr; Sted; Telefon; Faks; Email; OrgNummer; Mobil;www");
                    OurStream.Write(OurStream.NewLine);
                }
                if (program == "calvidor faktura - varer")
                {
                    OurStream.Write("VareNr;Pris;Mva;Enhet;InnPris;Fortjeneste;ProsentFortjeneste;TypeFortjenesteProsent;Kategori;Beskrivelse");
                    OurStream.Write(OurStream.NewLine);
                }
                ColCount = dt.Columns.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < ColCount; i++)
                    {
                        // Values are written without quoting, and DBNull gives an empty field, so
                        // a value that holds a semicolon shifts the columns after it.
                        if (!Convert.IsDBNull(dr[i]))
                        {

                            OurStream.Write(dr[i].ToString());
                        }
                        if (i < ColCount - 1)
                        {
                            OurStream.Write(";");
                        }
                    }
                    OurStream.Write(OurStream.NewLine);
                }
                OurStream.Close();
            }
            catch (Exception ex)
            {
                // Errors while writing the file are shown in a message box and not rethrown.
                // Errors while reading the table or splitting names still go to the caller.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        private KeyValuePair<string, string> Lag_Fornavn_og_etternavn(string navn)
        {
            return new KeyValuePair<string, string>("1", "2");
        }

        /// <summary>
        /// Returns true only when the whole string parses as a day-first date with two-digit day
        /// and month and a four-digit year. Any parse failure, including a null string, is caught
        /// and gives false.
        /// </summary>
        private bool ValidateDate(string stringDateValue)
        {
            try
            {
                CultureInfo provider = new CultureInfo("nb-NO");
                // The Norwegian format is day first, so "31.12.2020" is accepted and "12.31.2020"
                // is rejected.
                DateTime.ParseExact(stringDateValue, "dd.MM.yyyy", provider);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens Explorer on the folder that holds the path shown in the label. A blank or
        /// malformed path is reported in a message box.
        /// </summary>
        private void mappe_sannsynlig_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(lbl_sannsynlig.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void nettbasert_Click(object sender, EventArgs e)
        {

        }
        private void sikkert_omrade_fagtorget_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds today's date as ddMMyyyy with no separators. Day 5 of month 3 is padded to "05"
        /// and "03" before the year is added.
        /// </summary>
        private string dagens_dato_uten_skilletegn()
        {
            string dagen = DateTime.Today.Day.ToString();
            string mnd = DateTime.Today.Month.ToString();
            string ar = DateTime.Today.Year.ToString();

            if (DateTime.Today.Day < 10) dagen = "0" + dagen;
            if (DateTime.Today.Month < 10) mnd = "0" + mnd;
            return dagen + mnd + ar;
        }

        /// <summary>
        /// Returns true as soon as any open form's caption contains FormName. Because the test is a
        /// substring match, an empty FormName matches the first open form.
        /// </summary>
        public bool Is_Form_Loaded_Already(string FormName)
        {
            try
            {
                foreach (Form frm in Application.OpenForms)
                {
                    // IndexOf with a string argument is case-sensitive, so a caption that differs
                    // only in case does not match.
                    if (frm.Text.IndexOf(FormName) >= 0)
                    {
                        return true;
                    }
                }

                return false; // Return if there is no forms in the active forms collection with a caption that contains 'FormName'.
            }
            catch (Exception)
            {
                throw;
            }
        }





        /// <summary>
        /// Finds the data file through an ini file under the user's profile folder. If that file
        /// exists, it fills the folder, last-changed and size labels that lag_systemlogg later
        /// copies into the log.
        /// </summary>
        private void sjekk_takstnokkelen()
        {
            try
            {
                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // Removing "Desktop" from the desktop path leaves the profile folder, which the
                // ini path below is built on.
                desktopPath = desktopPath.Replace("Desktop", "");
                string takst_inifil = desktopPath + "\\Verdi\\Takst\\D_DBF.ini";

                // The value read from the ini file is used as a folder, and the database file name
                // is added to it.
                string takst_fil = hente_fra_inifil(takst_inifil, "1", "KTVDb_KTV");
                takst_fil = takst_fil + "\\D_KTV.MDB";
                // The labels change only when the file exists, and every exception is swallowed,
                // so on any failure the labels keep their earlier text.
                if (File.Exists(takst_fil))
                {
                    lbl_mappe_takst.Text = takst_fil;
                    lbl_endret_takst.Text = System.IO.File.GetLastWriteTime(takst_fil).ToShortDateString();
                    lbl_storrelse_takst.Text = Filbehandling.filstorrelse(takst_fil);





                }

            }
            catch (Exception)
            {

            }
        }

        private void mappe_takstnokkeldata_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(lbl_mappe_takst.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lets the user pick a setup executable and starts it with the arguments below. The method
        /// returns once the process has started and does not wait for the install to finish.
        /// </summary>
        public void ny_instance()
        {
            openFileDialog1.Title = "Velg installasjonsfil";
            // Clearing FileName stops the dialog from offering the file chosen last time.
            openFileDialog1.FileName = "";

            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                Process p = new Process();
                p.StartInfo.FileName = openFileDialog1.FileName;
                // These arguments run an unattended SQL Server setup for a named instance bs2002
                // with the database engine only. The service account values contain a space, so
                // they are quoted.
                p.StartInfo.Arguments = " /INSTANCEID=bs2002";
                p.StartInfo.Arguments += " /Action=Install";
                p.StartInfo.Arguments += " /FEATURES=SQLENGINE";
                p.StartInfo.Arguments += " /QS";
                p.StartInfo.Arguments += " /InstanceName=bs2002";
                p.StartInfo.Arguments += " /ISSVCACCOUNT=\"NT AUTHORITY\\NetworkService\"";
                p.StartInfo.Arguments += " /SQLSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\"";
                p.StartInfo.Arguments += " /ADDCURRENTUSERASSQLADMIN=True";
                // With UseShellExecute off, the chosen file is started directly as a program, with
                // c:\sql as its working directory.
                p.StartInfo.WorkingDirectory = @"c:\sql";
                p.StartInfo.UseShellExecute = false;
                p.Start();
            }
        }

        /// <summary>
        /// Opens Explorer on the folder of the data file path shown in the datafil label.
        /// </summary>
        private void datamappe_bst_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(datafil.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does the same for the data file path in datafil_smart.
        /// </summary>
        private void datamappe_smart_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(datafil_smart.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Explorer is given the full path of a log file, so Windows opens it with the program
        /// associated with that file type. If it fails, the error is shown.
        /// </summary>
        private void åpneLoggfilSmartBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", @"C:\ProgramData\SmartBackup Console\smartbackupconsole.log");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs two scripts on the Hbs database through SqlServerUtility, with the same connection
        /// string: first the one that drops connections, then the detach script. The confirmation
        /// appears only if neither call throws.
        /// </summary>
        private void kobleIfraDatafilerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SqlServerUtility databasejobber = new SqlServerUtility();
                smartsenter s = new smartsenter();

                databasejobber.dropp_alle_tilkoblinger("Hbs", s.Connectionstring_smartsenter(), @"\dropp_tilkoblinger_smartsenter_hbs.sql");
                databasejobber.koble_fra_database("Hbs", s.Connectionstring_smartsenter(), @"\koble_fra_smartsenter.sql");
                System.Windows.Forms.MessageBox.Show("Databasen er nå koblet ifra");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Sets the Internet Explorer PopupMgr value to the string "no" under HKEY_CURRENT_USER.
        /// The message shown depends on the bool the registry helper returns.
        /// </summary>
        private void slåAvPopupBlokkeringIEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isOK = Systeminstillinger.oppdater_nokkel_i_registeret(@"HKEY_CURRENT_USER\Software\Microsoft\Internet Explorer\New Windows", "PopupMgr", "no");
            if (isOK)
                MessageBox.Show("Pop-up blokkering er slått av for Internet Explorer");
            else
                MessageBox.Show("Dette fungerte dårlig. Prøv å kjør dette programmet som Administrator.");
        }

        private void slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes DWORD 0 to a toolbar's ButtonPopupKiller value under HKEY_CURRENT_USER, and
            // reports the result the same way.
            bool isOK = Systeminstillinger.oppdater_nokkel_i_registeret_Dword(@"HKEY_CURRENT_USER\Software\Google\Google Toolbar\4.0\Options", "ButtonPopupKiller", "0");
            if (isOK)
                MessageBox.Show("Pop-up blokkering er slått av for Google Toolbar");
            else
                MessageBox.Show("Dette fungerte dårlig. Prøv å kjør dette programmet som Administrator.");
        }
        /// <summary>
        /// Reads the Internet Explorer PopupMgr value into lbl_IE_popup. Exceptions are swallowed,
        /// leaving the label unchanged.
        /// </summary>
        private void ErIEPopupAktivert()
        {
            try
            {
                string IEPopup = string.Empty;
                systeminstillinger sinfo = new systeminstillinger();
                sinfo.GetRegistryValue<string>(RegistryHive.CurrentUser, @"Software\Microsoft\Internet Explorer\New Windows", "PopupMgr", RegistryValueKind.String, out IEPopup);
                // "no" means the blocker is off and shows "Nei". The "Ikke funnet" text is shown
                // as it is, and any other value, such as "yes", shows "Ja".
                if (IEPopup == "no")
                {
                    lbl_IE_popup.Text = "Nei";
                }
                else
                {
                    if (IEPopup == "Ikke funnet")
                    {
                        lbl_IE_popup.Text = IEPopup;
                    }
                    else
                    {

                        lbl_IE_popup.Text = "Ja";
                    }
                }

            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Reads the toolbar's ButtonPopupKiller DWORD as a string into lbl_google_popup.
        /// Exceptions are swallowed, as above.
        /// </summary>
        private void ErGoogleToolbarPopupAktivert()
        {
            try
            {
                string GooglePopup = string.Empty;
                systeminstillinger sinfo = new systeminstillinger();
                sinfo.GetRegistryValue<string>(RegistryHive.CurrentUser, @"Software\Google\Google Toolbar\4.0\Options", "ButtonPopupKiller", RegistryValueKind.DWord, out GooglePopup);
                // Here the mapping runs the other way from the Internet Explorer check: "1" shows
                // "Ja", "Ikke funnet" is shown as it is, and anything else, including "0", shows
                // "Nei".
                if (GooglePopup == "1")
                {
                    lbl_google_popup.Text = "Ja";
                }
                else
                {
                    if (GooglePopup == "Ikke funnet")
                    {
                        lbl_google_popup.Text = GooglePopup;
                    }
                    else
                    {

                        lbl_google_popup.Text = "Nei";
                    }
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The confirmation is shown only after the log has been written. Any failure is rethrown.
        /// </summary>
        private void lagSystemloggToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                lag_systemlogg();
                MessageBox.Show("En loggfil er nå lagret på skrivebordet. Filnavnet er : Systemlogg_Qualeria.txt");
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Writes a tab-aligned text report to the user's desktop, in sections that copy the
        /// current text of the form's labels, text boxes and list items. It reads nothing from the
        /// system itself except the IP address from GetIPAddress.
        /// </summary>
        public void lag_systemlogg()
        {
            string filnavn = @"\Systemlogg_Qualeria.txt";

            filnavn = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + filnavn;

            filbehandling filinstance = new filbehandling();

            // An existing log is deleted first, so the file holds only this run's report.
            if (System.IO.File.Exists(filnavn))
            {
                filinstance.slettfil(filnavn);
            }

            // This StreamWriter uses the default UTF-8 encoding, unlike the CSV exports, which use
            // windows-1252.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filnavn);

            sw.WriteLine("**********************************************************************");
            sw.WriteLine("SYSTEMINFO");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("Kundenr:\t\t" + lbl_kundenr.Text);
            sw.WriteLine("Skjerm:\t\t\t" + lbl_skjerm.Text);
            sw.WriteLine("Språk:\t\t\t" + lbl_spraak.Text);
            sw.WriteLine("Nettverksdisker:");
            // Each list item is cast to string, and empty items are skipped, so blank entries in
            // the list leave no blank lines in the report.
            foreach (string s in nettverksmaskiner.Items)
            {
                if (!string.IsNullOrEmpty(s)) sw.WriteLine("\t\t\t" + s);
            }
            sw.WriteLine("Maskinnavn:\t\t" + lbl_maskinnavn.Text);
            sw.WriteLine("IP adresse:\t\t" + GetIPAddress());
            sw.WriteLine("Brukerkontokontroll på:\t" + lbl_brukerkontokontroll.Text);
            sw.WriteLine("Ledig minne:\t\t" + lb_ledig_minne.Text);
            sw.WriteLine("Ledig diskplass:\t" + lbl_ledig_diskplass.Text);
            sw.WriteLine("Datoformat:\t\t" + lbl_datoformat.Text);
            sw.WriteLine("Administrator:\t\t" + lbl_administrator.Text);
            sw.WriteLine("Windows brannmur:\t" + lbl_brannmur.Text);
            sw.WriteLine("Windows installer:\t" + lbl_windows_installer_versjon.Text);
            sw.WriteLine("Windows versjon:\t" + lb_windows_versjon.Text);
            sw.WriteLine("Powershellversjon:\t" + txt_powershell.Text);
            sw.WriteLine("Framework:");

            foreach (string s in lb_framework.Items)
            {
                if (!string.IsNullOrEmpty(s)) sw.WriteLine("\t\t\t" + s);
            }
            sw.WriteLine("");
            sw.WriteLine("");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("CALVIDOR TOTAL");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("Server - programfiler:\t" + lbl_bst_server.Text);
            sw.WriteLine("Bruker - programfiler:\t" + lbl_bst_brukernavn.Text);
            // A password that is set is written as asterisks, and an empty one as nothing, so the
            // log shows whether a password exists without revealing it.
            sw.WriteLine("Passord - programfiler: " + (string.IsNullOrEmpty(lbl_bst_passord.Text) ? "" : "********"));
            sw.WriteLine("Server - virutalstore:\t" + lbl_bst_server_virtualstore.Text);
            sw.WriteLine("Bruker - virutalstore:\t" + lbl_bst_brukernavn_virtualstore.Text);
            sw.WriteLine("Passord - virtualstore: " + (string.IsNullOrEmpty(lbl_bst_passord_virtualstore.Text) ? "" : "********"));
            sw.WriteLine("Sqlbrowser:\t\t" + lbl_sqlbrowser.Text);
            sw.WriteLine("Status:\t\t\t" + lbl_bst_server_status.Text);
            sw.WriteLine("Remote connections:\t" + lbl_bst_remoteaccess.Text);
            sw.WriteLine("Usermode:\t\t" + lbl_usermode.Text + "\t" + lbl_bst_singleuser.Text);
            sw.WriteLine("SQL server versjon:\t" + Sqlserver_versjon_bst.Text);
            sw.WriteLine("Dynamisk port:\t\t" + lbl_bst_dynamisk_port.Text);
            sw.WriteLine("TCP enabled:\t\t" + lbl_bst_tcp_enabled.Text);
            sw.WriteLine("Lisensiert:\t\t" + lbl_bst_lisensiert.Text);
            sw.WriteLine("Lisensiert UK:\t\t" + bst_uk.Text);
            sw.WriteLine("Kontrakter Guid:\t" + kontrakter_guid.Text);
            sw.WriteLine("Versjon av program:\t" + lbl_Calvidor_total.Text);
            sw.WriteLine("Installasjonsmappe:\t" + lbl_installasjonsmappe_bst.Text);
            sw.WriteLine("Datafil:\t\t" + datafil.Text);
            sw.WriteLine("Størrelse på datafil:\t" + lbl_storrelse_bst_datafil.Text);
            sw.WriteLine("Datafil sist redigert:\t" + txt_datafil_bst_redigert.Text);
            sw.WriteLine("Programmet kjører:\t" + lbl_bst_startet.Text);
            sw.WriteLine("PDF printer:\t\t" + pdfskriver.Text);
            sw.WriteLine("Antall dokumenter:\t" + lbl_antall_dokumenter_bst.Text);
            sw.WriteLine("Antall prosjekter:\t" + txt_antall_bst_prosjekter.Text);
            sw.WriteLine("Siste prosjekt:\t\t" + lbl_bst_siste_prosjekt.Text);
            sw.WriteLine("");
            sw.WriteLine("");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("CALVIDOR FAKTURA");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("Endret virtualstore:\t" + lbl_faktura_virtualstore.Text);
            sw.WriteLine("Størrelse virtualstore:\t" + lbl_faktura_virtualstore_størrelse.Text);
            sw.WriteLine("Endret programfiler:\t" + lbl_faktura_programfiler.Text);
            sw.WriteLine("Størrelse programfiler:\t" + lbl_faktura_programfiler_størrelse.Text);
            sw.WriteLine("Endret roaming:\t\t" + lbl_faktura_roaming.Text);
            sw.WriteLine("Størrelse roaming:\t" + lbl_faktura_roaming_størrelse.Text);
            sw.WriteLine("Firmanavn:\t\t" + firmanavn_faktura.Text);
            sw.WriteLine("Lisens:\t\t\t" + lisens_faktura.Text);
            sw.WriteLine("");
            sw.WriteLine("");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("SMART-SERIEN");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("Browser:\t\t" + lbl_smartsenter_sql_browser.Text);
            sw.WriteLine("Server:\t\t\t" + lbl_smartsenter_server.Text);
            sw.WriteLine("HBSadmin:\t\t" + lbl_hbsadmin_hbs.Text);
            sw.WriteLine("SQL server versjon:\t" + Sqlserver_versjon_smartsenter.Text);
            sw.WriteLine("Dynamisk port:\t\t" + lbl_smartsenter_dynamisk_port.Text);
            sw.WriteLine("Installasjonsmappe:\t" + lbl_smartsenter_install_mappe.Text);
            sw.WriteLine("Versjon av program:\t" + lbl_smartsenter_versjon.Text);
            sw.WriteLine("Programmet kjører:\t" + lbl_smart_startet.Text);
            sw.WriteLine("Datafil:\t\t" + datafil_smart.Text);
            sw.WriteLine("Størrelse på datafil:\t" + datafil_smart_storrelse.Text);
            sw.WriteLine("Datafil sist redigert:\t" + datafil_smart_sist_redigert.Text);
            sw.WriteLine("Antall prosjekter:\t" + txt_antall_smart_prosjekter.Text);
            sw.WriteLine("Siste prosjekt:\t\t" + txt_smart_siste_prosjekt.Text);
            sw.WriteLine("Lisenskode:\t\t" + txt_apningskode.Text);
            sw.WriteLine("Lagre i database:\t" + txt_lagre_dokumenter.Text);
            sw.WriteLine("NS3420:\t\t\t" + txt_ns3420.Text);
            sw.WriteLine("TCP enabled:\t\t" + lbl_smart_tcp_enabled.Text);
            sw.WriteLine("IFC:\t\t" + ifc.Text);

            sw.WriteLine("");
            sw.WriteLine("");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("NETTBASERTE PRODUKTER");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("Adobe Reader:\t\t" + lbl_adobe.Text);
            sw.WriteLine("PDF-leser:\t\t" + lbl_pdfleser.Text);
            sw.WriteLine("Silverlight:\t\t" + lbl_silverlight.Text);
            sw.WriteLine("Standard nettleser:\t" + lbl_nettleser.Text);
            sw.WriteLine("IE popublocker:\t\t" + lbl_IE_popup.Text);
            sw.WriteLine("Google toolbar:\t\t" + lbl_google.Text);
            sw.WriteLine("Google popup blocker:\t" + lbl_google_popup.Text);
            sw.WriteLine("Citrix reciever:\t" + lbl_citrix.Text);
            sw.WriteLine("Citrix versjon:\t\t" + lbl_citrix_versjon.Text);
            sw.WriteLine("Citrix installdato:\t" + lbl_citrix_installasjonsdato.Text);
            sw.WriteLine("Citrix plugin:\t\t" + lbl_citrix_plugin.Text);
            sw.WriteLine("ICA leser:\t\t" + lbl_ica_leser.Text);

            sw.WriteLine("");
            sw.WriteLine("");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("TAKSTNØKKELEN");
            sw.WriteLine("**********************************************************************");
            sw.WriteLine("Installasjonsmappe:\t" + lbl_mappe_takst.Text);
            sw.WriteLine("Datafil endret :\t" + lbl_endret_takst.Text);
            sw.WriteLine("Datafil størrelse:\t" + lbl_storrelse_takst.Text);

            // Close flushes the buffered text to the file. Nothing is written to disk for sure
            // until this point.
            sw.Close();
            sw.Dispose();
        }
    }
}
