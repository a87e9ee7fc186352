/*
 * Gathers status information about an SQL Server database and the installed application for
 * display, mostly as Norwegian strings. Most query methods read the shared connection string
 * variabler.connectionStringSmartSenter, test it with SqlServerUtility.IsServerConnected, open
 * their own connection, and return a default value when the server is unreachable or no row comes
 * back. Connectionstring_smartsenter is the one method that can prompt for credentials, through a
 * modal login form. The remaining methods read the install path from the registry, choosing the
 * 32-bit registry view on 64-bit Windows, and check for files, folders or running processes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    class smartsenter
    {
        /// <summary>
        /// Its IsServerConnected check guards the query methods, so an unreachable server yields
        /// the default value instead of an exception or message box.
        /// </summary>
        SqlServerUtility sqlServerUtility = new SqlServerUtility();

        /// <summary>
        /// Reads registry values for the install path lookups; finn_smartsenter_dynamisk_port
        /// creates its own instance instead.
        /// </summary>
        systeminstillinger Systeminstillinger = new systeminstillinger();

        public string finn_smartsenter_dynamisk_port()
        {
            //Ta vekk server navn /SQLEXPRESS
            systeminstillinger systeminstillinger = new systeminstillinger();
            string textString = variabler.smartsenter_server;
            // The server value has the form host\instance. A default instance (no backslash) has
            // no instance key, so it gives "", as finn_bst_dynamisk_port does.
            string[] words = textString.Split(new char[] { '\\' });
            // For "PC01\SQLEXPRESS" the split gives two parts and words[1] is "SQLEXPRESS"; with
            // more backslashes only the second part is used.
            if (words.Length < 2) return "";

            // The named instance's TcpDynamicPorts value holds its dynamic port. For an instance
            // on a fixed port this value is empty.
            return systeminstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + words[1] + "\\MSSQLServer\\SuperSocketNetLib\\Tcp", "TcpDynamicPorts");
        }

        /// <summary>
        /// Returns the shared connection string, first giving the user a chance to log in when it
        /// does not connect.
        /// </summary>
        public string Connectionstring_smartsenter()
        {
            //Først koble til sql serveren

            string strConnection = variabler.connectionStringSmartSenter;

            if (!sqlServerUtility.IsServerConnected(strConnection))
            {
                //først sjekk at innloggingsvinduet ikke allerede er åpent
                Systemsjekk systemsjekk = new Systemsjekk();
                // Skips the prompt when a form named sqlinstancelogin is already open, so this
                // method never puts a second login window on screen.
                bool åpnet_allerede = systemsjekk.Is_Form_Loaded_Already("sqlinstancelogin");
                if (åpnet_allerede == false)
                {
                    using (sqlinstancelogin SqlInstanceLogin = new sqlinstancelogin("Smartsenter"))
                    {
                        // ShowDialog blocks until the login window closes, and the using block
                        // disposes it afterwards.
                        SqlInstanceLogin.ShowDialog();
                    }
                }
            }

            // The shared field is read again rather than returning strConnection, so the caller
            // gets whatever it holds after the dialog; if the dialog leaves it unchanged, the same
            // string that failed the test comes back.
            return (variabler.connectionStringSmartSenter);
        }

        public string finn_kundenr_smartsenter()
        {
            return "";
        }

        public string sjekk_sqlserver_versjon_smartsenter()
        {
            // Stays "ikke funnet" when opening the connection or running the query throws; no
            // connection test is made first, so an unreachable server is only noticed when Open
            // fails.
            string Versjon = "ikke funnet";
            SqlConnection conn = new SqlConnection(variabler.connectionStringSmartSenter);
            SqlCommand comm = new SqlCommand();
            comm.Connection = conn;
            // @@version returns a single text row, which ExecuteScalar takes as the first column
            // of the first row.
            comm.CommandText = "Select @@version";

            try
            {
                conn.Open();
                Versjon = (String)comm.ExecuteScalar();
                conn.Close();
            }
            catch (System.Exception)
            {
                conn.Dispose();
            }
            return Versjon;
        }

        public string sjekk_collation_smartsenter()
        {
            String collation = "ikke funnet";
            SqlConnection conn = new SqlConnection(variabler.connectionStringSmartSenter);
            SqlCommand comm = new SqlCommand();
            comm.Connection = conn;
            // SERVERPROPERTY returns sql_variant, so it is converted to varchar before the cast to
            // String.
            comm.CommandText = "SELECT CONVERT (varchar, SERVERPROPERTY('collation'))";

            try
            {
                conn.Open();
                collation = (String)comm.ExecuteScalar();
                conn.Close();
            }
            catch (System.Exception)
            {
                conn.Dispose();
            }
            return collation;
        }

        public string finn_siste_prosjekt_smartsenter()
        {
            SqlConnection objConn;
            SqlCommand objCmd;
            string SQLtxt = null;
            string prosjekt = "";

            if (sqlServerUtility.IsServerConnected(variabler.connectionStringSmartSenter))
            {
                objConn = new SqlConnection(variabler.connectionStringSmartSenter);

                // TOP 1 with ORDER BY FXPr_ID DESC picks the row with the highest ID; with no rows
                // prosjekt stays "".
                SQLtxt = "SELECT top 1 FXPr_Name, FXPr_CreatedDate FROM [FXPr_Project] ORDER BY [FXPr_ID] DESC";

                try
                {

                    objConn = new SqlConnection(variabler.connectionStringSmartSenter);
                    objConn.Open();
                    objCmd = new SqlCommand(SQLtxt, objConn);
                    SqlDataReader objReader = objCmd.ExecuteReader();
                    while(objReader.Read())
                    {
                        // A project named "Hus A" becomes "Hus A,     Opprettet: " followed by the
                        // date value's ToString, whose format follows the current culture.
                        prosjekt = objReader.GetValue(0).ToString() + ",     Opprettet: " + objReader.GetValue(1);
                    }

                    objReader.Close();
                    objCmd.Dispose();
                    objConn.Close();
                }

                catch (Exception m)
                {                   
                    // On failure the message is shown and whatever was assigned so far is
                    // returned; the finally block closes the connection in both cases.
                    MessageBox.Show(m.Message);
                }
                finally
                {
                    objConn.Close();
                }
            }
            return prosjekt;

        }

        /// <summary>
        /// Returns every login from AUUs_User except those containing "hbsadmin" (case-sensitive);
        /// the list is empty when the server cannot be reached or the query fails.
        /// </summary>
        public List<string> finn_smartsenter_brukernavn()
        {
            List<string> brukerliste = new List<string>();
            string brukernavn="Ikke funnet";
            
            SqlConnection objConn;
            SqlCommand objCmd;
            string SQLtxt = null;
          

            if (sqlServerUtility.IsServerConnected(variabler.connectionStringSmartSenter))
            {
                objConn = new SqlConnection(variabler.connectionStringSmartSenter);

                SQLtxt = "SELECT [AUUs_Login] FROM [AUUs_User]";

                try
                {

                    objConn = new SqlConnection(variabler.connectionStringSmartSenter);
                    objConn.Open();
                    objCmd = new SqlCommand(SQLtxt, objConn);
                    SqlDataReader objReader = objCmd.ExecuteReader();
                    while (objReader.Read())
                    {
                        brukernavn = objReader.GetValue(0).ToString();

                        if (!brukernavn.Contains("hbsadmin")) brukerliste.Add(brukernavn);

                    }

                    objReader.Close();
                    objCmd.Dispose();
                    objConn.Close();
                }

                catch (Exception m)
                {
                    MessageBox.Show(m.Message);

                }

            }

            return brukerliste;
        }
        public string apningskode()
        {
            string apningskode = "Ikke funnet";
            
            SqlConnection objConn;
            SqlCommand objCmd;
            string SQLtxt = null;
            SqlDataReader objReader8;

            if (sqlServerUtility.IsServerConnected(variabler.connectionStringSmartSenter))
            {
                objConn = new SqlConnection(variabler.connectionStringSmartSenter);

                // Reads the configuration value stored under the key LicenseCustomerID; if several
                // rows matched, the last one read is returned.
                SQLtxt = "SELECT FXCp_Value FROM [FXCp_ConfigParameters] where [FXCp_Key]='LicenseCustomerID'";

                try
                {

                    objConn = new SqlConnection(variabler.connectionStringSmartSenter);
                    objConn.Open();
                    objCmd = new SqlCommand(SQLtxt, objConn);
                    objReader8 = objCmd.ExecuteReader();

                    while (objReader8.Read())
                    {
                        apningskode = objReader8.GetValue(0).ToString();
                    }
                        objReader8.Close();
                        objCmd.Dispose();
                        objConn.Close();
                    
                }

                catch (Exception m)
                {
                    MessageBox.Show(m.Message);

                }

            }
            return apningskode;
        }

        /// <summary>
        /// Reports the HbsFxFileIsDefault configuration value inverted, as "Ja" or "Nei".
        /// </summary>
        public string sjekk_lagre_dokumenter()
        {
            string status = "Ikke funnet";

            SqlConnection objConn;
            SqlCommand objCmd;
            string SQLtxt = null;
            SqlDataReader objReader;

            if (sqlServerUtility.IsServerConnected(variabler.connectionStringSmartSenter))
            {
                objConn = new SqlConnection(variabler.connectionStringSmartSenter);

                SQLtxt = "SELECT FXCp_Value FROM [FXCp_ConfigParameters] where [FXCp_Key]='HbsFxFileIsDefault'";

                try
                {

                    objConn = new SqlConnection(variabler.connectionStringSmartSenter);
                    objConn.Open();
                    objCmd = new SqlCommand(SQLtxt, objConn);
                    objReader = objCmd.ExecuteReader();

                    while (objReader.Read())
                    {
                        status = objReader.GetValue(0).ToString();
                    }
                    objReader.Close();
                    objCmd.Dispose();
                    objConn.Close();

                    // Only the exact text "True" gives "Nei"; any other value, including "False",
                    // "true" or the unchanged "Ikke funnet" when no row exists, gives "Ja". If the
                    // query throws, this mapping is skipped and "Ikke funnet" is returned.
                    if (status == "True")
                    {
                        status = "Nei";
                    }
                    else
                    {
                        status = "Ja";
                    }

                }
                

                catch (Exception m)
                {
                    MessageBox.Show(m.Message);

                }

            }
            return status;
        }

        public string antall_smart_prosjekter()
        {
            string status = "Ikke funnet";

            SqlConnection objConn;
            SqlCommand objCmd;
            string SQLtxt = null;
            SqlDataReader objReader;

            if (sqlServerUtility.IsServerConnected(variabler.connectionStringSmartSenter))
            {
                objConn = new SqlConnection(variabler.connectionStringSmartSenter);
                // COUNT on a column skips NULL names, so projects without an FXPr_Name are not
                // counted; the single result row comes back as text, for example "0" for an empty
                // table.
                SQLtxt = "SELECT COUNT(FXPr_Name) FROM [FXPr_Project]";

                try
                {

                    objConn = new SqlConnection(variabler.connectionStringSmartSenter);
                    objConn.Open();
                    objCmd = new SqlCommand(SQLtxt, objConn);
                    objReader = objCmd.ExecuteReader();

                    while (objReader.Read())
                    {
                        status = objReader.GetValue(0).ToString();
                    }
                    objReader.Close();
                    objCmd.Dispose();
                    objConn.Close();


                }

                catch (Exception m)
                {
                    MessageBox.Show(m.Message);

                }
            }

            return status;
        }

        /// <summary>
        /// Returns "Ja" when either process is running and "Nei" otherwise; the two checks are
        /// independent, so their order does not change the result.
        /// </summary>
        public string Sjekk_om_smart_er_startet()
        {
            Systemsjekk systemsjekk = new Systemsjekk();
            String status = "Nei";

            if (systemsjekk.IsProcessOpen("SmartSenter"))
            {
                status = "Ja";
            }
            if (systemsjekk.IsProcessOpen("SmartKalk"))
            {
                status = "Ja";
            }

            return status;
        }

        public string finnes_hbsadmin()
        {
            string status = "Login ikke funnet";

            SqlConnection objConn;
            SqlCommand objCmd;
            string SQLtxt = null;
            SqlDataReader objReader;


            if (sqlServerUtility.IsServerConnected(variabler.connectionStringSmartSenter))
            {


                objConn = new SqlConnection(variabler.connectionStringSmartSenter);
                // sys.server_principals lists server-level logins, so this looks for a login named
                // hbsadmin on the server, not a user in the database.
                SQLtxt = "SELECT * FROM sys.server_principals WHERE name = 'hbsadmin'";

                try
                {

                    objConn = new SqlConnection(variabler.connectionStringSmartSenter);
                    objConn.Open();
                    objCmd = new SqlCommand(SQLtxt, objConn);
                    objReader = objCmd.ExecuteReader();

                    while (objReader.Read())
                    {
                        // Any returned row means the login exists; one row or several give the
                        // same result.
                        status = "Login funnet";
                    }
                    objReader.Close();
                    objCmd.Dispose();
                    objConn.Close();


                }

                catch (Exception)
                {
                    // A failing query reports "Login ikke funnet", the same as a missing login,
                    // and shows no message.
                    return status;
                }
            }

            return status;
        }

        public string Sjekk_NS3420()
        {
            string sti;

            // On 64-bit Windows the keys that 32-bit programs write under HKLM\SOFTWARE are stored
            // under Wow6432Node, so the install path is read there.
            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                sti = Systeminstillinger.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Qualeria Calvidor\Install", "InstallPath");
            }
            else
            {
                sti = Systeminstillinger.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Qualeria Calvidor\Install", "InstallPath");
            }

            // Only the existence of this DLL in the registry install folder decides the result.
            sti = sti + "\\FS3420i.dll";

            if (File.Exists(sti))
            {
                return "Installert";
            }
            else
            {
                return "Ikke installert";
            }
        }

        /// <summary>
        /// Builds the executable path from the same registry InstallPath value as Sjekk_NS3420; the
        /// file is not checked here, and the SqlbrukereSmartsenter constructor tests it with
        /// File.Exists.
        /// </summary>
        public string FinnSmartsenter_exe()
        {
            string installsti;

            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                installsti = Systeminstillinger.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Qualeria Calvidor\Install", "InstallPath");
            }
            else
            {
                 installsti = Systeminstillinger.finn_register_nøkkel_string(@"HKEY_LOCAL_MACHINE\SOFTWARE\Qualeria Calvidor\Install", "InstallPath");
            }
           
            return installsti + "\\Smartsenter.exe";
        }

        public string hente_sti_sqlinstanceSmart()
        {
            SqlConnection conn = new SqlConnection(variabler.connectionStringSmartSenter);
            SqlCommand comm = new SqlCommand();
            comm.Connection = conn;
            string stifilma = "Ikke funnet";
            // type = 0 selects the data (ROWS) files of the connection's current database;
            // ExecuteScalar returns only the first such file's physical path.
            comm.CommandText="select physical_name from sys.database_files where type = 0";
                        

            try
            {
                conn.Open();
                stifilma = (String)comm.ExecuteScalar();
                conn.Close();
            }
            catch (System.Exception)
            {
                // On failure the connection is disposed and "Ikke funnet" is returned.
                conn.Dispose();
            }
            return stifilma;
        }

        /// <summary>
        /// Checks, in order, the document folder, its SmartKalkConvertedIfcFiles subfolder and a
        /// PDF component DLL in the install folder, and returns the message of the first check that
        /// fails, or "ok" when all pass. The subfolder test comes after the folder test, so a
        /// missing folder is reported as such rather than as a missing subfolder.
        /// </summary>
        public string sjekk_ifc()
        {
            string status = "ok";
            SqlServerUtility utility = new SqlServerUtility();
            // Reads the FXCp_Value whose FXCp_Key is HbsFxDefaultPath; Directory.Exists returns
            // false for a null or empty path, so an unset value gives the first message.
            string dokumenter = utility.hent_enkeltverdi_fra_tabell("[FXCp_ConfigParameters]", "FXCp_Value", "FXCp_Key", "HbsFxDefaultPath", variabler.connectionStringSmartSenter);

            if (!Directory.Exists(dokumenter))
                return "Katalog for dokumentlagring ikke valgt eller finnes ikke";
            // GetDirectoryName strips "\Smartsenter.exe" from the built path, giving back the
            // registry install folder.
            string installDir = Path.GetDirectoryName(FinnSmartsenter_exe());

            if (!Directory.Exists(dokumenter + "\\SmartKalkConvertedIfcFiles"))
                return "Mappen 'SmartKalkConvertedIfcFiles' finnes ikke. Mangel på rettigheter under installasjon?";

            if (!File.Exists(installDir + "\\O2S.Components.PDF4NET.dll"))
                return "Finner ikke filen 'O2S.Components.PDF4NET.dll' (octaga). Mangel på rettigheter under installasjon?";
     
            return status;
        }
    }
}
