/*
 * Collects diagnostic facts about a local install: Windows Firewall state through the NetFwTypeLib
 * COM interfaces, whether a SQL Server port answers over TCP, and values read from the
 * application's SQL Server database, the registry and the file system. The static firewall helpers
 * fetch the current profile anew on every call, so no COM object is kept between calls, and the
 * add and remove helpers first look the entry up and leave an existing state alone. The query
 * class builds its connection strings from shared static values in variabler, so the server,
 * database and password must be set before any query runs. Most queries return an empty string or
 * a fixed Norwegian marker on failure instead of throwing. Some methods read or write controls of
 * the open form named Systemsjekk.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NetFwTypeLib;

namespace Sjekk_programvare
{
    /// <summary>
    /// Mixes static firewall helpers with one instance method, sjekk_portnr, which depends on the
    /// form captured in the field when the instance is created; if no such form is open at that
    /// moment, the field is null.
    /// </summary>
    class brannmur
    {
        /// <summary>
        /// The main window on screen, so sjekk_portnr reads and updates the labels the user sees.
        /// </summary>
        Form Hovedskjermbilde = Application.OpenForms["Systemsjekk"];

        /// <summary>
        /// The CLSID creates the manager object, and the two ProgIDs create empty port and
        /// application entries that are filled in before being added to the current profile.
        /// </summary>
        private const string CLSIDFireWallManager = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
        private const string ProgramIDOpenPort = "HNetCfg.FWOpenPort";
        private const string ProgramIDAuthorizedApplication = "HNetCfg.FwAuthorizedApplication";

        private static INetFwMgr GetFirewallManager()
        {
            // If the created object does not implement INetFwMgr, the as-cast yields null and the
            // method throws NotSupportedException rather than returning null.
            Type brannmurType = Type.GetTypeFromCLSID(new Guid(CLSIDFireWallManager));
            INetFwMgr manager = Activator.CreateInstance(brannmurType) as INetFwMgr;
            if (manager == null)
            {
                throw new NotSupportedException("Could not load firewall manager");
            }
            return manager;
        }

        /// <summary>
        /// A new manager is created on each call. COM failures are rewrapped as
        /// NotSupportedException with the original as the inner exception, and the
        /// NotSupportedException from GetFirewallManager passes through unchanged, so callers can
        /// catch that one type.
        /// </summary>
        private static INetFwProfile GetCurrentProfile()
        {
            INetFwProfile profil;
            try
            {
                profil = GetFirewallManager().LocalPolicy.CurrentProfile;
            }
            catch (COMException ex)
            {
                throw new NotSupportedException("Could not get the current profile (COMException)", ex);
            }
            catch (InvalidComObjectException ex)
            {
                throw new NotSupportedException("Could not get the current profile (InvalidComObjectException)", ex);
            }
            return profil;
        }

        /// <summary>
        /// Both get and set act only on the profile that is current at the time of the call, each
        /// through a freshly created manager.
        /// </summary>
        public static bool IsWindowsFirewallOn
        {
            get { return GetCurrentProfile().FirewallEnabled; }
            set { GetCurrentProfile().FirewallEnabled = value; }
        }

        /// <summary>
        /// Returns true when the globally opened ports hold an entry for this port and protocol
        /// pair. The entry's Enabled flag is not read, so an entry that is present but disabled
        /// still gives true.
        /// </summary>
        public static bool IsPortEnabled(int portNumber, NET_FW_IP_PROTOCOL_ protocol)
        {
            INetFwOpenPorts aapnePorter = GetCurrentProfile().GloballyOpenPorts;
            if (aapnePorter == null)
            {
                return false;
            }

            // A missing entry shows up as FileNotFoundException from Item and maps to false. Any
            // other exception from the lookup reaches the caller.
            try
            {
                INetFwOpenPort port = aapnePorter.Item(portNumber, protocol);
                if (port == null)
                {
                    return false;
                }
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null or empty title throws ArgumentNullException. If an entry for the port and
        /// protocol already exists, the method returns true and leaves that entry unchanged, even
        /// when its scope or IP version differ from the arguments. Example: calling it twice for
        /// TCP 1433 adds the entry the first time, and the second call finds it and just returns
        /// true.
        /// </summary>
        public static bool AddPort(string title, int portNumber, NET_FW_SCOPE_ scope, NET_FW_IP_PROTOCOL_ protocol, NET_FW_IP_VERSION_ ipversion)
        {
            if (string.IsNullOrEmpty(title))
            {
                throw new ArgumentNullException("title");
            }

            if (!IsPortEnabled(portNumber, protocol))
            {
                Type portType = Type.GetTypeFromProgID(ProgramIDOpenPort);
                INetFwOpenPort port = Activator.CreateInstance(portType) as INetFwOpenPort;
                port.Name = title;
                port.Port = portNumber;
                port.Scope = scope;
                port.Protocol = protocol;
                port.IpVersion = ipversion;
                // The new entry is created enabled. Errors while setting these properties happen
                // outside the try, so they propagate instead of turning into false.
                port.Enabled = true;

                try
                {
                    // Only a failure of the Add call itself is reported as false.
                    GetCurrentProfile().GloballyOpenPorts.Add(port);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true both after a successful removal and when no entry existed. It returns false
        /// only when Remove throws.
        /// </summary>
        public static bool RemovePort(int portNumber, NET_FW_IP_PROTOCOL_ protocol)
        {
            if (IsPortEnabled(portNumber, protocol))
            {
                try
                {
                    GetCurrentProfile().GloballyOpenPorts.Remove(portNumber, protocol);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Looks the application up by its executable path. A missing path surfaces as
        /// FileNotFoundException and maps to false. As with ports, the entry's Enabled flag is not
        /// checked.
        /// </summary>
        public static bool IsApplicationEnabled(string applicationPath)
        {
            if (string.IsNullOrEmpty(applicationPath))
            {
                throw new ArgumentNullException("applicationPath");
            }

            try
            {
                INetFwAuthorizedApplication program = GetCurrentProfile().AuthorizedApplications.Item(applicationPath);
                if (program == null)
                {
                    return false;
                }
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the AddPort pattern keyed by executable path: both strings are required, an
        /// existing entry is left untouched and counts as success, and only a failing Add returns
        /// false.
        /// </summary>
        public static bool AddApplication(string title, string applicationPath, NET_FW_SCOPE_ scope, NET_FW_IP_VERSION_ ipversion)
        {
            if (string.IsNullOrEmpty(title))
            {
                throw new ArgumentNullException("title");
            }
            if (string.IsNullOrEmpty(applicationPath))
            {
                throw new ArgumentNullException("applicationPath");
            }

            if (!IsApplicationEnabled(applicationPath))
            {
                Type programType = Type.GetTypeFromProgID(ProgramIDAuthorizedApplication);
                INetFwAuthorizedApplication program = Activator.CreateInstance(programType) as INetFwAuthorizedApplication;
                program.Name = title;
                program.ProcessImageFileName = applicationPath;
                program.Scope = scope;
                program.IpVersion = ipversion;
                program.Enabled = true;

                try
                {
                    GetCurrentProfile().AuthorizedApplications.Add(program);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tests plain TCP reach to port 1433 on the machine of the server named in the label; a
        /// named instance on a dynamic port can therefore report no contact.
        /// </summary>
        public void sjekk_portnr()
        {

            try
            {
                // The host is the text of lbl_bst_server up to its first backslash. For example,
                // "PC1\SQLEXPRESS" connects to PC1 on port 1433. Find(...)[0] requires that the
                // label exists, or the catch is taken.
                using (TcpClient tcpclnt = new TcpClient())
                {
                    // Connect blocks until it succeeds or the OS times out.
                    tcpclnt.Connect(Hovedskjermbilde.Controls.Find("lbl_bst_server", true)[0].Text.Split('\\')[0], 1433);
                    Hovedskjermbilde.Controls.Find("lbl_port1433", true)[0].Text = "";
                    Hovedskjermbilde.Controls.Find("lbl_port1433", true)[0].Text = "Har kontakt";
                }
            }
            catch
            {
                // Any failure lands here, including a refused connection, a timeout, a missing
                // server label or a null form. If the result label cannot be reached either, this
                // line throws out of the method.
                Hovedskjermbilde.Controls.Find("lbl_port1433", true)[0].Text = "Har ikke kontakt";
            }
        }

    }

    /// <summary>
    /// Each query method opens its own connection from Connectionstring_bst, which uses a SQL
    /// login, except sjekk_mixed_mode, which takes a caller-supplied connection string. No
    /// connection is kept between calls, and results come back as display strings.
    /// </summary>
    class DatabaseQueries
    {
        /// <summary>
        /// sqlServerUtility serves as a reachability check before several queries, and
        /// Systeminstillinger reads string values from the registry.
        /// </summary>
        SqlServerUtility sqlServerUtility = new SqlServerUtility();
        systeminstillinger Systeminstillinger = new systeminstillinger();
        /// <summary>
        /// Reads the info column of the bs_system row whose beskrivelse is 'kundenummer'. When
        /// several rows match, the last one read wins. No rows, an unreachable server or any error
        /// all give "".
        /// </summary>
        public string finn_kundenr_bst()
        {
            string connectionstring_bst = null;
            SqlConnection objNewConn;
            SqlCommand objNewComm;
            string strSQL = null;
            string kundenr = "";

            //henter connectionstring til bruker
            connectionstring_bst = Connectionstring_bst();
            // When this check fails, no connection is attempted and "" is returned.
            if (sqlServerUtility.IsServerConnected(connectionstring_bst))
            {
                objNewConn = new SqlConnection(connectionstring_bst);
                strSQL = "SELECT info FROM [bs_system] where beskrivelse='kundenummer'";
                try
                {
                    objNewConn = new SqlConnection(connectionstring_bst);
                    objNewConn.Open();
                    objNewComm = new SqlCommand(strSQL, objNewConn);
                    SqlDataReader objNewDataReader;
                    objNewDataReader = objNewComm.ExecuteReader();
                    while (objNewDataReader.Read())
                    {
                        kundenr = objNewDataReader.GetValue(0).ToString();
                    }
                    objNewDataReader.Close();
                    objNewComm.Dispose();
                    objNewConn.Close();
                    return kundenr;
                }
                catch (Exception)
                {
                    return kundenr;
                }
                finally
                {
                    // Runs after either return in the try or catch. Closing a SqlConnection that
                    // is already closed does not throw, so the double close on the success path is
                    // harmless.
                    objNewConn.Close();
                }
            }
            else { return kundenr; }
        }
        /// <summary>
        /// Counts the files in the document folder and all its subfolders and returns the count as
        /// a string. The folder comes from the bs_system row 'DokumentKatalog'. When that value is
        /// empty, the registry InstallDir plus \Data\Dokumenter is used, for example "C:\App" gives
        /// "C:\App\Data\Dokumenter". Any unexpected exception leaves the count at 0 and returns
        /// "0".
        /// </summary>
        public string antall_filer_i_tilleggsdokumenter()
        {
            int antall = 0;
            try
            {
                string connectionstring_bst = null;
                SqlConnection objNewConn;
                SqlCommand objNewComm;
                string strSQL = null;
                string DokumentMappe = "";

                //henter connectionstring til bruker
                connectionstring_bst = Connectionstring_bst();
                if (sqlServerUtility.IsServerConnected(connectionstring_bst))
                {
                    objNewConn = new SqlConnection(connectionstring_bst);
                    strSQL = "SELECT info FROM [bs_system] where beskrivelse='DokumentKatalog'";
                    try
                    {
                        objNewConn = new SqlConnection(connectionstring_bst);
                        objNewConn.Open();
                        objNewComm = new SqlCommand(strSQL, objNewConn);
                        SqlDataReader objNewDataReader;
                        objNewDataReader = objNewComm.ExecuteReader();
                        while (objNewDataReader.Read())
                        {
                            DokumentMappe = objNewDataReader.GetValue(0).ToString();
                        }
                        objNewDataReader.Close();
                        objNewComm.Dispose();
                        objNewConn.Close();
                    }
                    catch (Exception ex)
                    {
                        // A query error is shown to the user, but processing continues with the
                        // registry fallback below.
                        MessageBox.Show(ex.Message);
                    }
                }

                // The fallback also applies when the reachability check fails, because the folder
                // then stays "".
                if (DokumentMappe == "")
                {
                    DokumentMappe = Systeminstillinger.finn_register_nøkkel_string(Finn_bst_registeradresse(), "InstallDir") + "\\Data\\Dokumenter";
                }

                if (!Directory.Exists(DokumentMappe))
                {
                    // The message box gets an owner form with TopMost set so that it appears above
                    // other windows. The owner itself is not shown. The method then returns "0".
                    Form TopMost = new Form();
                    TopMost.TopMost = true;
                    MessageBox.Show(TopMost, "Kan ikke finne mappen som tilleggsdokumenter til Calvidor Total skal ligge i. Anbefaler at du endrer instillingene for dette.");
                }
                else
                    antall = Directory.GetFiles(DokumentMappe, "*.*", System.IO.SearchOption.AllDirectories).Length;
            }
            catch (Exception)
            {

            }
            return antall.ToString();
        }
        public string FinnCalvidorTotalVersjon()
        {
            string calvidor_exe;
            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                calvidor_exe = Systeminstillinger.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Calvidor\Calvidor 1.0\Calvidor Grunnmodul", "InstallDir");
            }
            else
            {
                calvidor_exe = Systeminstillinger.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Calvidor\Calvidor 1.0\Calvidor Grunnmodul", "InstallDir");
            }

            calvidor_exe = calvidor_exe + @"\bin\calvidor.exe";
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(calvidor_exe);
            return myFileVersionInfo.FileDescription + myFileVersionInfo.FileVersion;
        }
        /// <summary>
        /// Returns the same registry key that the version lookup uses; the document folder fallback
        /// reads InstallDir from it.
        /// </summary>
        public string Finn_bst_registeradresse()
        {
            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                return @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Calvidor\Calvidor 1.0\Calvidor Grunnmodul";
            }
            else
            {
                return @"HKEY_LOCAL_MACHINE\SOFTWARE\Calvidor\Calvidor 1.0\Calvidor Grunnmodul";
            }

        }
        /// <summary>
        /// Only builds the path and does not check that the file exists. The path points into the
        /// per-user VirtualStore folder, where Windows file virtualization redirects writes that
        /// legacy programs make under Program Files. On a 64-bit OS the path uses Program Files
        /// (x86).
        /// </summary>
        public string Finn_bst_inifil_virtualstore()
        {
            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\VirtualStore\Program Files (x86)\Calvidor\Calvidor Total\Bin\calvidor.ini";
            }
            else
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\VirtualStore\Program Files\Calvidor\Calvidor Total\Bin\calvidor.ini";
            }
        }
        /// <summary>
        /// Returns "Ja" or "Nei" depending on whether IsProcessOpen reports a process by that name.
        /// A new Systemsjekk instance is created only to make this call.
        /// </summary>
        public string Sjekk_om_BST_startet()
        {
            Systemsjekk systemsjekk = new Systemsjekk();
            if (!systemsjekk.IsProcessOpen("Calvidor"))
            {
                return "Nei";
            }
            else
            {
                return "Ja";
            }

        }
        /// <summary>
        /// Every connection string, the service lookup and the dynamic-port registry lookup derive
        /// from this shared static value.
        /// </summary>
        public string Finn_bst_instance()
        {
            return variabler.bst_server;
        }


        /// <summary>
        /// Windows-authentication variant of the connection string; none of the queries in this
        /// class use it.
        /// </summary>
        public string Connectionstring_bst_windows_bruker()
        {
            return "Data Source=" + Finn_bst_instance() + ";Initial Catalog=" + variabler.bst_databasenavn + ";Integrated security=True";
        }
        /// <summary>
        /// Logs in as SA with the password held in variabler. Integrated Security=false makes the
        /// User ID and Password apply instead of the Windows account.
        /// </summary>
        public string Connectionstring_bst()
        {
            return "Data Source=" + Finn_bst_instance() + ";Initial Catalog=" + variabler.bst_databasenavn + ";User ID=SA;Password=" + variabler.bst_passord + ";Integrated Security=false";
        }
        /// <summary>
        /// Returns the physical path of a row-data file (type 0) of the connected database. With
        /// several data files, ExecuteScalar gives only the first row. Any error returns "".
        /// </summary>
        public string hente_sti_sqlinstanceBST()
        {
            string CS;
            SqlConnection con;
            SqlCommand cmd;
            CS = Connectionstring_bst();
            con = new SqlConnection(CS);
            cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "select physical_name from sys.database_files where type = 0";

            try
            {
                con.Open();
                string sti_sqlinstance = (string)cmd.ExecuteScalar();
                con.Close();
                return sti_sqlinstance;
            }
            catch (Exception)
            {
                con.Dispose();
                return "";
            }

        }
        public string sjekk_sqlserver_versjon_bst()
        {
            string CS;
            SqlConnection con;
            SqlCommand cmd;
            CS = Connectionstring_bst();
            con = new SqlConnection(CS);
            cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "Select @@version";

            try
            {
                con.Open();
                string sql_version = (string)cmd.ExecuteScalar();
                con.Close();
                return sql_version;
            }
            catch (Exception)
            {
                con.Dispose();
                return "";
            }

        }


        /// <summary>
        /// The server's current time is formatted by DateTime.ToString() using this process's
        /// current culture, so the text shows the client's date format applied to the server's
        /// clock.
        /// </summary>
        public string sjekk_datoformat_server_bst()
        {
            string CS;
            SqlConnection con;
            SqlCommand cmd;
            CS = Connectionstring_bst();
            con = new SqlConnection(CS);
            cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "SELECT GETDATE()";

            try
            {
                con.Open();
                DateTime dato = (DateTime)cmd.ExecuteScalar();
                con.Close();
                return dato.ToString();
            }
            catch (Exception)
            {
                con.Dispose();
                return "";
            }
        }
        /// <summary>
        /// CONVERT to varchar without a length yields at most 30 characters of the collation name.
        /// </summary>
        public string sjekk_collation_bst()
        {
            string CS;
            SqlConnection con;
            SqlCommand cmd;
            CS = Connectionstring_bst();
            con = new SqlConnection(CS);
            cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "SELECT CONVERT (varchar, SERVERPROPERTY('collation'))";

            try
            {
                con.Open();
                string collation = (string)cmd.ExecuteScalar();
                con.Close();
                return collation;
            }
            catch (Exception)
            {
                con.Dispose();
                return "";
            }
        }
        /// <summary>
        /// The instance name is the part after the backslash. A default-instance name without a
        /// backslash makes sqlinstance[1] throw, and the catch returns "". The registry read is
        /// always against the local machine, whatever host the server name contains. Example:
        /// "PC1\SQLEXPRESS" reads under ...\Microsoft SQL
        /// Server\SQLEXPRESS\MSSQLServer\SuperSocketNetLib\Tcp.
        /// </summary>
        public string finn_bst_dynamisk_port()
        {
            try
            {
                systeminstillinger sjekk_system = new systeminstillinger();

                string bst_server = Finn_bst_instance();
                string[] sqlinstance = bst_server.Split('\\');
                // This reads the TcpDynamicPorts value under the instance key, so an instance on
                // a fixed port alone gives an empty result.
                return sjekk_system.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\" + sqlinstance[1] + @"\MSSQLServer\SuperSocketNetLib\Tcp", "TcpDynamicPorts");
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// With no matching row, ExecuteScalar returns null and the method returns null, not "". A
        /// NULL info value fails the string cast and returns "".
        /// </summary>
        public string hente_kontrakt_guid()
        {
            string CS;
            SqlConnection con;
            SqlCommand cmd;
            CS = Connectionstring_bst();
            con = new SqlConnection(CS);
            cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "SELECT [info] FROM [bs_system] where [beskrivelse]='eKontrakterGUID1083'";

            try
            {
                con.Open();
                string kontrakt_guid = (string)cmd.ExecuteScalar();
                con.Close();
                return kontrakt_guid;
            }
            catch (Exception)
            {
                con.Dispose();
                return "";
            }
        }
        /// <summary>
        /// Style 120 formats as yyyy-mm-dd hh:mi:ss, and LEFT(..., 10) keeps only the yyyy-mm-dd
        /// part. Unlike its siblings, this method shows the error in a message box before returning
        /// "".
        /// </summary>
        public string hente_kontrakt_guid_oppdatert()
        {
            string CS;
            SqlConnection con;
            SqlCommand cmd;
            CS = Connectionstring_bst();
            con = new SqlConnection(CS);
            cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "SELECT  LEFT(CONVERT(VARCHAR, [oppdatert], 120), 10) FROM [bs_system] where [beskrivelse]='eKontrakterGUID1083'";

            try
            {
                con.Open();
                string oppdatert_dato = (string)cmd.ExecuteScalar();
                con.Close();
                return oppdatert_dato;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                con.Dispose();
                return "";
            }
        }
        /// <summary>
        /// sp_configure returns name, minimum, maximum, config_value and run_value, so index 3 is
        /// the configured value, not the running one. "0" and "1" are mapped to text, any other
        /// value passes through unchanged, and an unreachable server gives "".
        /// </summary>
        public string sjekk_remote_connections()
        {
            string connectionstring_bst = null;
            SqlConnection objNewConn;
            SqlCommand objNewComm;
            string strSQL = null;
            string ialt = "";

            //henter connectionstring til bruker
            connectionstring_bst = Connectionstring_bst();
            if (sqlServerUtility.IsServerConnected(connectionstring_bst))
            {
                objNewConn = new SqlConnection(connectionstring_bst);
                strSQL = "EXEC sys.sp_configure N'remote access'";
                try
                {
                    objNewConn = new SqlConnection(connectionstring_bst);
                    objNewConn.Open();
                    objNewComm = new SqlCommand(strSQL, objNewConn);
                    SqlDataReader objNewDataReader;
                    objNewDataReader = objNewComm.ExecuteReader();
                    while (objNewDataReader.Read())
                    {
                        ialt = objNewDataReader.GetValue(3).ToString();
                    }
                    objNewDataReader.Close();
                    objNewComm.Dispose();
                    objNewConn.Close();
                }
                catch (Exception)
                {
                    return "ikke funnet";
                }
            }

            if (ialt == "0") { ialt = "Ikke aktivert"; }
            if (ialt == "1") { ialt = "Aktivert"; }
            return ialt;
        }
        /// <summary>
        /// xp_loginconfig returns a name column and a value column, and index 1 holds the login
        /// mode text. The result is "" when the server is unreachable and "ikke funnet" when the
        /// query fails.
        /// </summary>
        public string sjekk_mixed_mode(string kobling)
        {
            SqlConnection objNewConn;
            SqlCommand objNewComm;
            string strSQL = null;
            string ialt = "";

            if (sqlServerUtility.IsServerConnected(kobling))
            {
                objNewConn = new SqlConnection(kobling);
                strSQL = "EXEC master.sys.xp_loginconfig 'login mode'";
                try
                {
                    objNewConn = new SqlConnection(kobling);
                    objNewConn.Open();
                    objNewComm = new SqlCommand(strSQL, objNewConn);
                    SqlDataReader objNewDataReader;
                    objNewDataReader = objNewComm.ExecuteReader();
                    while (objNewDataReader.Read())
                    {
                        ialt = objNewDataReader.GetValue(1).ToString();
                    }
                    objNewDataReader.Close();
                    objNewComm.Dispose();
                    objNewConn.Close();
                }
                catch (Exception)
                {
                    return "ikke funnet";
                }
            }
            return ialt;
        }
        /// <summary>
        /// Runs the given text as a non-query with the SA connection string. Success and failure
        /// are both reported only by message box, and nothing is returned or thrown.
        /// </summary>
        public void kjor_sql_bst(string query)
        {
            try
            {
                string CS;
                CS = Connectionstring_bst();
                SqlConnection myConnection = new SqlConnection(CS);
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand(query);

                myCommand.Connection = myConnection;
                myCommand.ExecuteNonQuery();
                myConnection.Close();
                MessageBox.Show("Utført!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The statement names the database bs2002 directly, whatever variabler.bst_databasenavn
        /// holds. The catch rethrows with `throw;`, keeping the stack trace, so the caller sees
        /// errors here, unlike in most sibling methods.
        /// </summary>
        public void set_multiuser_bst()
        {
            try
            {
                string CS;
                CS = Connectionstring_bst();
                string sql = "Alter database bs2002 Set multi_user;";
                SqlConnection myConnection = new SqlConnection(CS);
                myConnection.Open();

                SqlCommand myCommand = new SqlCommand(sql);
                myCommand.Connection = myConnection;
                myCommand.ExecuteNonQuery();
                myConnection.Close();
                MessageBox.Show("Endret til multiuser BST");

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds the path from the installation-folder label on the open Systemsjekk form plus a
        /// fixed subpath ending in Data\Dokumenter. If that form is not open, the cast yields null
        /// and the property access throws.
        /// </summary>
        public string dokumentmappe_bst()
        {
            Systemsjekk systemsjekk = (Systemsjekk)Application.OpenForms["Systemsjekk"];
            return systemsjekk.lbl_installasjonsmappe_bst.Text + @"\Calvidor Total\Data\Dokumenter";
        }
        /// <summary>
        /// COUNT(navn) counts only rows whose navn is not NULL. The result is "" when the server is
        /// unreachable and "ikke funnet" on error.
        /// </summary>
        public string antall_bst_prosjekter()
        {
            string connectionstring_bst = null;
            SqlConnection objNewConn;
            SqlCommand objNewComm;
            string strSQL = null;
            string antall_prosjekter = "";

            //henter connectionstring til bruker
            connectionstring_bst = Connectionstring_bst();
            if (sqlServerUtility.IsServerConnected(connectionstring_bst))
            {
                objNewConn = new SqlConnection(connectionstring_bst);
                strSQL = "SELECT COUNT(navn) FROM [prosjekt]";
                try
                {
                    objNewConn = new SqlConnection(connectionstring_bst);
                    objNewConn.Open();
                    objNewComm = new SqlCommand(strSQL, objNewConn);
                    SqlDataReader objNewDataReader;
                    objNewDataReader = objNewComm.ExecuteReader();
                    while (objNewDataReader.Read())
                    {
                        antall_prosjekter = objNewDataReader.GetValue(0).ToString();
                    }
                    objNewDataReader.Close();
                    objNewComm.Dispose();
                    objNewConn.Close();
                }
                catch (Exception)
                {
                    return "ikke funnet";
                }
            }
            return antall_prosjekter;
        }
        /// <summary>
        /// Only the last row decides the result: a non-empty key gives "ja", while a NULL or empty
        /// key leaves "", since DBNull.ToString() is "". No rows gives "nei", and a query error
        /// gives "Ikke funnet".
        /// </summary>
        public string sjekk_lisensnummer_uk()
        {
            string connectionstring_bst = null;
            SqlConnection objNewConn;
            SqlCommand objNewComm;
            string strSQL = null;
            string finnes = "nei";

            //henter connectionstring til bruker
            connectionstring_bst = Connectionstring_bst();
            if (sqlServerUtility.IsServerConnected(connectionstring_bst))
            {
                objNewConn = new SqlConnection(connectionstring_bst);
                strSQL = "SELECT [lisensnokkel] FROM [lisenssjekk_uk]";
                try
                {
                    objNewConn = new SqlConnection(connectionstring_bst);
                    objNewConn.Open();
                    objNewComm = new SqlCommand(strSQL, objNewConn);
                    SqlDataReader objNewDataReader;
                    objNewDataReader = objNewComm.ExecuteReader();
                    while (objNewDataReader.Read())
                    {
                        finnes = objNewDataReader.GetValue(0).ToString();
                        if (!string.IsNullOrEmpty(finnes))
                        { finnes = "ja"; }
                    }
                    objNewDataReader.Close();
                    objNewComm.Dispose();
                    objNewConn.Close();
                }
                catch (Exception)
                {
                    return "Ikke funnet";
                }
            }
            return finnes;
        }
        /// <summary>
        /// Same last-row rule as sjekk_lisensnummer_uk, applied to column [3] of bs_binary rows
        /// where [2] is 'lcnr'.
        /// </summary>
        public string sjekk_lisensnummer()
        {
            string connectionstring_bst = null;
            SqlConnection objNewConn;
            SqlCommand objNewComm;
            string strSQL = null;
            string finnes = "nei";

            //henter connectionstring til bruker
            connectionstring_bst = Connectionstring_bst();
            if (sqlServerUtility.IsServerConnected(connectionstring_bst))
            {
                objNewConn = new SqlConnection(connectionstring_bst);
                strSQL = "SELECT [3] FROM [bs_binary] where [2]='lcnr'";
                try
                {
                    objNewConn = new SqlConnection(connectionstring_bst);
                    objNewConn.Open();
                    objNewComm = new SqlCommand(strSQL, objNewConn);
                    SqlDataReader objNewDataReader;
                    objNewDataReader = objNewComm.ExecuteReader();
                    while (objNewDataReader.Read())
                    {
                        finnes = objNewDataReader.GetValue(0).ToString();
                        if (!string.IsNullOrEmpty(finnes))
                        { finnes = "ja"; }
                    }
                    objNewDataReader.Close();
                    objNewComm.Dispose();
                    objNewConn.Close();
                }
                catch (Exception)
                {
                    return "Ikke funnet";
                }
            }
            return finnes;
        }
        /// <summary>
        /// Takes the row with the highest prosjekt_id. A NULL in navn, postnr or poststed fails the
        /// string cast and yields "ikke funnet". Output example: "Name   Sted: 1234 Town ,
        /// Oppstartsdato: " followed by the date in the client's culture.
        /// </summary>
        public string finn_siste_prosjekt()
        {
            string connectionstring_bst = null;
            SqlConnection objNewConn;
            SqlCommand objNewComm;
            string strSQL = null;
            string prosjekter = "";

            //henter connectionstring til bruker
            connectionstring_bst = Connectionstring_bst();
            if (sqlServerUtility.IsServerConnected(connectionstring_bst))
            {
                objNewConn = new SqlConnection(connectionstring_bst);
                strSQL = "SELECT top 1 navn, postnr,poststed,oppstartdato FROM [prosjekt] ORDER BY [prosjekt_id] DESC";
                try
                {
                    objNewConn = new SqlConnection(connectionstring_bst);
                    objNewConn.Open();
                    objNewComm = new SqlCommand(strSQL, objNewConn);
                    SqlDataReader objNewDataReader;
                    objNewDataReader = objNewComm.ExecuteReader();
                    while (objNewDataReader.Read())
                    {
                        prosjekter = (string)objNewDataReader.GetValue(0) + "   Sted: " + (string)objNewDataReader.GetValue(1) + " " + (string)objNewDataReader.GetValue(2) + " ,     Oppstartsdato: " + objNewDataReader.GetValue(3).ToString();
                    }
                    objNewDataReader.Close();
                    objNewComm.Dispose();
                    objNewConn.Close();
                }
                catch (Exception)
                {
                    return "ikke funnet";
                }
            }
            return prosjekter;
        }
        public string status_sqlinstance_bst()
        {
            string sqlservernavn = Finn_bst_instance();
            // The server name has the form host\instance, or host alone for a default instance.
            string[] SQLInstance = sqlservernavn.Split('\\');
            // The service name is built from the instance part, e.g. "PC1\SQLEXPRESS" gives
            // "MSSQL$SQLEXPRESS"; a default instance runs as the service "MSSQLSERVER".
            sqlservernavn = SQLInstance.Length > 1 ? "MSSQL$" + SQLInstance[1] : "MSSQLSERVER";

            // The controller targets the local machine. If no service by that name exists, reading
            // Status throws InvalidOperationException, and its message is returned as the status
            // text. Otherwise the result is a status name such as "Running" or "Stopped".
            System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController(sqlservernavn);
            string tjenestestatus;
            try
            {
                tjenestestatus = sc.Status.ToString();
            }
            catch (Exception ex)
            {

                return ex.Message;

            }
            return tjenestestatus;
        }
        /// <summary>
        /// Returns user_access_desc for bs2002, such as MULTI_USER, SINGLE_USER or RESTRICTED_USER.
        /// It returns null when no such database row exists, and "" after showing the error when
        /// the query fails.
        /// </summary>
        public string usermode()
        {
            string CS;
            SqlConnection con;
            SqlCommand cmd;
            CS = Connectionstring_bst();
            con = new SqlConnection(CS);
            cmd = new SqlCommand();
            cmd.Connection = con;
            cmd.CommandText = "select user_access_desc from sys.databases where name='bs2002'";

            try
            {
                con.Open();
                string brukermodus = (string)cmd.ExecuteScalar();
                con.Close();
                return brukermodus;
            }
            catch (Exception ex)
            {
                con.Dispose();
                MessageBox.Show(ex.Message);
                return "";
            }
        }
        public void RyddOpp()
        {

        }
    }
}
