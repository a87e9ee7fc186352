/*
 * Runs SQL Server administration tasks and single-value lookups through ADO.NET, OLE DB, SMO and
 * WMI. Most methods build one T-SQL statement and open a new SqlConnection. That connection comes
 * either from a passed-in connection string or from smartsenter.Connectionstring_smartsenter. Each
 * runs the statement with ExecuteScalar and, on failure, disposes the connection and rethrows,
 * except the two that drop the owner link and the hbsadmin login, which swallow errors. The detach
 * and kill-sessions methods first write a script file under the application data folder, then read
 * it back and run it through SMO. Names are bracket-quoted, literals get doubled single quotes,
 * and plain values go through parameters where T-SQL allows them.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.ServiceProcess;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.Wmi;
using System.Configuration;

namespace Sjekk_programvare
{
    /// <summary>
    /// Holds no fields, so every method call opens and releases its own connection and no state
    /// carries over between calls.
    /// </summary>
    class SqlServerUtility
    {
        /// <summary>
        /// Brackets a name and doubles each closing bracket so it stays one identifier, e.g. "a]b"
        /// becomes "[a]]b]"; a null name gives "[]".
        /// </summary>
        private static string SqlIdentifier(string navn)
        {
            return "[" + (navn ?? "").Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Returns the first column of the rows where sokefelt equals sokeverdi in an Access/Jet
        /// file, or "" when nothing matches or anything fails. Only sokeverdi is bound as a
        /// parameter; the column, table and search-field names go into the SQL text as given.
        /// </summary>
        public string HentVerdiFraAccessTabell(string database, string tabell, string verdisomskalhentes, string sokefelt, string sokeverdi)
        {
            // The file path in database is appended straight after "Data Source=", so it must be a
            // complete path to the file.
            const string connectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
            string verdi = "";
            try
            {
                using (System.Data.OleDb.OleDbConnection aConnection = new System.Data.OleDb.OleDbConnection(connectionString + database))
                {
                    aConnection.Open();
                    System.Data.OleDb.OleDbCommand aCommand =
                       new System.Data.OleDb.OleDbCommand("SELECT " + verdisomskalhentes + " FROM " + tabell + " Where " + sokefelt + "=?", aConnection);
                    // OLE DB binds "?" by position, so the name given here is only a label; a null
                    // search value is sent as an empty string.
                    aCommand.Parameters.AddWithValue("?", (object)sokeverdi ?? "");
                    using (System.Data.OleDb.OleDbDataReader aReader = aCommand.ExecuteReader())
                    {
                        // When several rows match, the value from the last row is kept. GetString
                        // throws if the column is not text or is DBNull, and the catch then returns
                        // whatever was read so far; the file is closed either way.
                        while (aReader.Read())
                        {

                            verdi=aReader.GetString(0);
                        }
                    }
                    aConnection.Close();
                }

                return verdi;
            }
            catch (System.Exception )
            {
                
                return verdi;
            }
        
        }
        /// <summary>
        /// SQL Server version of the lookup above: the column is read through the indexer and
        /// ToString, so numbers are accepted and DBNull gives "". With several matching rows the
        /// last one wins. Errors reach the caller through the rethrow.
        /// </summary>
        public string hent_enkeltverdi_fra_tabell(string tabell, string felt, string sokefelt,string verdi, string tilkobling)
        {
            string samling = "";
            // Only the search value is a parameter; felt, tabell and sokefelt must already be
            // valid T-SQL names, since they are pasted in unquoted.
            string sql = "Select " + felt + " from " + tabell + " where " + sokefelt + "=@verdi";
            try
            {
                
                using (SqlConnection sqlCon = new SqlConnection(tilkobling))
                {
                    SqlCommand sqlCmd = new SqlCommand(sql, sqlCon);
                    sqlCmd.Parameters.AddWithValue("@verdi", (object)verdi ?? "");
                    sqlCon.Open();
                    using (SqlDataReader sqlReader = sqlCmd.ExecuteReader())
                    {
                        while (sqlReader.Read())
                        {
                            samling = (sqlReader[0].ToString());
                        }
                    }
                }

           
                return samling;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public void koble_fra_database(string database,string databasetilkobling,string filnavn)
        {
           // filnavn is glued onto the folder path with no separator, so it needs a leading
           // backslash, e.g. "\detach.sql"; without one the name merges into the folder name.
           filnavn = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +  filnavn;
            filbehandling fb=new filbehandling ();
            if (File.Exists(filnavn))
            {
                fb.slettfil(filnavn);
                
            }
            StreamWriter os = new StreamWriter(filnavn);
            // The first batch switches the session to master, so the session running the detach is
            // not itself using the database being detached.
            os.WriteLine("USE master");
            os.WriteLine("GO");
            // Single quotes in the name are doubled inside the N'' literal, e.g. O'Brien is
            // written as N'O''Brien'.
            os.WriteLine("sys.sp_detach_db N'" + (database ?? "").Replace("'", "''") + "'");
            os.Close();
            try
            {
                FileInfo fc = new FileInfo(filnavn);
                //open a text file here
                String sql;
                using (StreamReader sr = fc.OpenText())
                    sql = sr.ReadToEnd();
               
                // Initer tilkobling til Smo
                SqlConnection sc = new SqlConnection(databasetilkobling);
                // The SMO ServerConnection wraps the SqlConnection; its ExecuteNonQuery splits the
                // script at GO lines, which a plain SqlCommand would reject as syntax.
                Server srv = new Server(new ServerConnection(sc));
                srv.ConnectionContext.ExecuteNonQuery(sql);
            }
            catch (Exception )
            {
                throw;
            }
        }



        public void set_single_user(string  database,string databasetilkobling)
        {
            SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // ROLLBACK IMMEDIATE rolls back open transactions and disconnects other sessions so
            // the switch does not wait for them.
            cmd.CommandText = "ALTER DATABASE " + SqlIdentifier(database) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE;"; 
            try
            {
                sqlConnection1.Open();
                // The scalar result is discarded; ExecuteScalar is only a way to run the
                // statement, and the same pattern is used by the methods below.
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {


                // The connection is released before the exception goes on; throw; keeps the
                // original stack trace.
                sqlConnection1.Dispose();
                throw;
            }
        } 

        public void lag_hbsadmin_login()
        {
            smartsenter smart = new smartsenter();
            string databasetilkobling = smart.Connectionstring_smartsenter ();
            SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // The password comes from the hbsadmin_passord app setting with quotes doubled; if
            // that setting is missing, Replace throws before the try. CREATE fails if hbsadmin
            // already exists, so slett_hbsadmin_login has to run first on a repeat.
            cmd.CommandText = "CREATE LOGIN hbsadmin WITH PASSWORD = '" + ConfigurationManager.AppSettings["hbsadmin_passord"].Replace("'", "''") + "'";
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {


                sqlConnection1.Dispose();
                throw;
            }
        } 

         public void sett_login_expiration_off(string login,string databasetilkobling)
        {
            SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // Needs an existing SQL login; CHECK_EXPIRATION only affects SQL Server authentication
            // logins.
            cmd.CommandText = "ALTER LOGIN " + SqlIdentifier(login) + " WITH CHECK_EXPIRATION = OFF;"; 
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {


                sqlConnection1.Dispose();
                throw;
            }
        }

         public void sett_login_check_policy_off(string login, string databasetilkobling)
        {
             SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            cmd.CommandText = "ALTER LOGIN " + SqlIdentifier(login) + " WITH CHECK_POLICY= OFF;"; 
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {
               

                sqlConnection1.Dispose();
                throw;
            }
        }

        public void lag_bruker_instance(string  brukernavn, string passord, string databasetilkobling)
        {
            SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // Creates a SQL-authentication login whose password is not checked against the Windows
            // password policy; a null password becomes an empty one.
            cmd.CommandText = "CREATE LOGIN " + SqlIdentifier(brukernavn) + " WITH PASSWORD='" + (passord ?? "").Replace("'", "''") + @"'  ,CHECK_POLICY= OFF"; 
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception )
            {


                sqlConnection1.Dispose();
                throw;
            }
        }
        
        public void lag_bruker(string  brukernavn, string databasetilkobling)
        {
             SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // Creates the user in whatever database the connection string opens into, mapped to
            // the login of the same name, so that login must already exist.
            cmd.CommandText = "CREATE USER " + SqlIdentifier(brukernavn) + " FOR LOGIN " + SqlIdentifier(brukernavn) + @";"; 
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {
               

                sqlConnection1.Dispose();
                throw;
            }
        }

        public void slett_tilkobling_til_bruker(string database)
        {
            smartsenter smart = new smartsenter();
            string databasetilkobling = smart.Connectionstring_smartsenter();
            SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // USE and sp_changedbowner run in one batch, so sa becomes owner of the named database
            // and the previous owner login no longer owns it.
            cmd.CommandText = "use " + SqlIdentifier(database) + ";exec sp_changedbowner 'sa';";
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {
              
                // Unlike most methods here, a failure is not rethrown; the caller cannot tell
                // whether ownership changed.
                sqlConnection1.Dispose();
            }
        }

        public void slett_hbsadmin_login()
        {
            smartsenter smart = new smartsenter();
            string databasetilkobling = smart.Connectionstring_smartsenter();
            SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // The existence check means calling this when hbsadmin is absent does nothing; other
            // errors are swallowed in the catch.
            cmd.CommandText = "IF EXISTS (SELECT * FROM sys.syslogins WHERE name = N'hbsadmin') DROP LOGIN [hbsadmin]";
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {
                
                sqlConnection1.Dispose();
            }
        }

        public void slett_bruker(string database,string  bruker, string databasetilkobling)
        {
             SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // The existence check can use the @bruker parameter, but DROP USER needs an
            // identifier, so the same name is also bracket-quoted inline. The user is looked up in
            // the database the connection string opens.
            cmd.CommandText = "IF  EXISTS (SELECT * FROM sys.database_principals WHERE name = @bruker) DROP USER [" + (bruker ?? "").Replace("]", "]]") + @"]";
            cmd.Parameters.AddWithValue("@bruker", (object)bruker ?? "");
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {
                

                sqlConnection1.Dispose();
                throw;
            }
        }

        public void kobler_login_til_database(string database,string login)
        {
            smartsenter smart = new smartsenter();
            string databasetilkobling = smart.Connectionstring_smartsenter();
            SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // Makes the login the owner of the database; slett_tilkobling_til_bruker hands
            // ownership back to sa.
            cmd.CommandText = "alter authorization on database::" + SqlIdentifier(database) + " to " + SqlIdentifier(login) + @";"; 
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {
                

                sqlConnection1.Dispose();
                throw;
            }
        }

        public void gi_rettigheter_til_bruker(string database,string bruker, string rolle)
        {
            smartsenter smart = new smartsenter();
            string databasetilkobling = smart.Connectionstring_smartsenter();
            SqlConnection sqlConnection1 = new SqlConnection(databasetilkobling);

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = sqlConnection1;
            // sp_addrolemember takes role and member as strings, so both can be parameters, while
            // the database for USE must be a quoted identifier. Both statements share one batch so
            // the membership lands in that database.
            cmd.CommandText = "use " + SqlIdentifier(database) + "; exec sp_addrolemember @rolle, @bruker;";
            cmd.Parameters.AddWithValue("@rolle", (object)rolle ?? "");
            cmd.Parameters.AddWithValue("@bruker", (object)bruker ?? "");
            try
            {
                sqlConnection1.Open();
                cmd.ExecuteScalar();
                sqlConnection1.Close();

            }
            catch (Exception)
            {
                

                sqlConnection1.Dispose();
                throw;
            }
        }

        public void dropp_alle_tilkoblinger(string database,string databasetilkobling,string filnavn)
        {
            // Same file rule as koble_fra_database: filnavn needs a leading backslash, and the
            // script is rewritten on every call.
            filnavn = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +  filnavn;
            filbehandling fb = new filbehandling();
            //Hvis filen finnes, slett den
            if (File.Exists(filnavn))
            {
                fb.slettfil(filnavn);
 
            }
   
            StreamWriter os = new StreamWriter(filnavn);
            os.WriteLine("USE master");
            os.WriteLine("GO");
            os.WriteLine("SET NOCOUNT ON");
            os.WriteLine("DECLARE @DBName varchar(50)");
            os.WriteLine("DECLARE @spidstr varchar(8000)");
            os.WriteLine("DECLARE @ConnKilled smallint");
            os.WriteLine("SET @ConnKilled=0");
            os.WriteLine("SET @spidstr = ''");
            os.WriteLine("Set @DBName = '" + (database ?? "").Replace("'", "''") + @"'");
            // db_id values 1 to 3 make the script print a message and stop before any KILL is
            // built.
            os.WriteLine("IF db_id(@DBName) < 4");
            os.WriteLine("BEGIN");
            os.WriteLine("PRINT 'Connections to system databases cannot be killed'");
            os.WriteLine("RETURN");
            os.WriteLine("END");
            // Each session in the database appends to the string, e.g. sessions 53 and 57 give
            // "kill 53; kill 57; ". @spidstr starts as '', so coalesce never adds the comma.
            os.WriteLine("SELECT @spidstr=coalesce(@spidstr,',' )+'kill '+convert(varchar, spid)+ '; '");
            os.WriteLine("FROM master..sysprocesses WHERE dbid=db_id(@DBName)");
            // With no sessions in the database the string stays empty and nothing is executed.
            os.WriteLine("IF LEN(@spidstr) > 0");
            os.WriteLine("BEGIN");
            os.WriteLine("EXEC(@spidstr)");
            os.WriteLine("SELECT @ConnKilled = COUNT(1)");
            os.WriteLine("FROM master..sysprocesses WHERE dbid=db_id(@DBName)");
            os.WriteLine("END");
            os.Close();
            os.Dispose();
            try
            {
                String sql="";
                //Les inn filen I variablen
                using (StreamReader sr = new StreamReader(filnavn))
                {
                    sql = sr.ReadToEnd();
                }
               
                // Initer tilkobling til Smo
                SqlConnection sc = new SqlConnection(databasetilkobling);
                Server srv = new Server(new ServerConnection(sc));
                // Both GO-separated batches run on the same session, so the USE master from the
                // first still holds in the second, keeping this session out of its own kill list.
                srv.ConnectionContext.ExecuteNonQuery(sql);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns "" without querying when the server cannot be reached. Otherwise it returns
        /// user_access_desc, such as "SINGLE_USER" or "MULTI_USER", or "" when no database has that
        /// name. Query errors are rethrown.
        /// </summary>
        public string sjekk_single_user_mode(string kobling,string database)
        {
            SqlConnection conn;
            string getStr = null;
            // Initialize vars
            string result = "";
            SqlDataReader rdr;
            // IsServerConnected opens and closes a separate connection just to probe the server
            // before the real one is opened.
            if (IsServerConnected(kobling)==true)
            {
                conn = new SqlConnection(kobling);
                // Set the SQL query and build it
                getStr = "SELECT user_access_desc FROM sys.databases WHERE name = @database";
                try
                {
                    // Try to connect
                    conn = new SqlConnection(kobling);   
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(getStr, conn);
                    cmd.Parameters.AddWithValue("@database", (object)database ?? "");
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        //return type within SQL SELECT
                        result = rdr.GetValue(0).ToString();
                    }
                    rdr.Close();
                    cmd.Dispose();
                    conn.Close();

                }
                catch (System.Exception )
                {

                    throw;
                }
                finally
                {
                    // Runs on success and on rethrow; closing an already closed connection is
                    // allowed, so the double close does not throw.
                    conn.Close();
                }
            }
            return result;

        
        }

        /// <summary>
        /// Only a SqlException from Open becomes false; an invalid connection string throws from
        /// the constructor, which sits outside the try.
        /// </summary>
        public bool IsServerConnected(string connectionString) {
    using (var connection = new SqlConnection(connectionString))
    {
        try
        {
            connection.Open();
            return true;
        }
        catch (SqlException)
        {
            return false;
        }
        finally
        {
            connection.Close();
        }
    
}
}
        public string lag_String_treeview(string emne, string resultat)
        {
            try
            {
                // Pads to a 40-character column for aligned display, e.g. "TCP" plus 37 spaces and
                // ":"; longer text is not cut. A null emne makes PadRight throw, and the catch
                // then returns " - Ikke funnet".
                return emne.PadRight(40) + ":";
            }
            catch (System.Exception)
            {
                return emne + " - Ikke funnet";
            }

        }

        /// <summary>
        /// Takes only the part after the first backslash and reads it on the local machine with
        /// Windows authentication. A name without an instance part makes deler[1] throw, which
        /// returns "Ikke funnet".
        /// </summary>
        public string TCP_enabled(string sqlinstance)
        {

            //denne funksjonen får inn servernavn\sqlinstans som muliger navn selv en klient\sqlinstans og henter ut sqlinstans 

            try
            {
                string[] deler = sqlinstance.Split('\\');
                string sqlinstansnavn = deler[1];
                ServerConnection serverConn = new ServerConnection();
                // Whatever server part was given, only the instance part is kept, e.g.
                // "PC01\SQLEXPRESS" becomes ".\SQLEXPRESS".
                serverConn.ServerInstance = @".\" + sqlinstansnavn;
                serverConn.LoginSecure = true;
                Server dbSMO = new Server(serverConn);
                // SMO connects when the property is first read, so connection failures surface
                // here and end in the catch.
                return dbSMO.TcpEnabled.ToString();
                
            }
            catch (System.Exception )
            {

                return "Ikke funnet";
            }

        }

        /// <summary>
        /// Same steps as TCP_enabled but reads NamedPipesEnabled; any failure, including a name
        /// without a backslash, gives "Ikke funnet".
        /// </summary>
        public string NamedPipes_enabled(string sqlinstance)
        {

            //denne funksjonen får inn servernavn\sqlinstans som muliger navn selv en klient\sqlinstans og henter ut sqlinstans 

            try
            {
                string[] deler = sqlinstance.Split('\\');
                string sqlinstansnavn = deler[1];
                ServerConnection serverConn = new ServerConnection();
                serverConn.ServerInstance = @".\" + sqlinstansnavn;
                serverConn.LoginSecure = true;
                Server dbSMO = new Server(serverConn);
                return dbSMO.NamedPipesEnabled.ToString();

            }
            catch (System.Exception)
            {

                return "Ikke funnet";
            }

        }


        /// <summary>
        /// Enables Named Pipes and then TCP for the instance through WMI, restarts its engine
        /// service so the settings load, and shows a confirmation. Errors reach the caller.
        /// </summary>
        public void EnableTCP(string datasource)
        {
            //denne funksjonen får inn servernavn\sqlinstans som muliger navn selv en klient\sqlinstans og henter ut sqlinstans 
            //og enabler evt TCP
            string[] deler = datasource.Split('\\');
            // The split sits outside the try, so a name without a backslash throws
            // IndexOutOfRangeException straight to the caller.
            string sqlinstansnavn = deler[1];
            try
            {
               

                // The scope has no machine name, so it always targets SQL Server configuration on
                // the local computer.
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\.\root\Microsoft\SqlServer\ComputerManagement");
                System.Management.ManagementClass tjenester = new System.Management.ManagementClass(scope, new System.Management.ManagementPath("SqlService"), null);

                System.Management.ManagementClass protokoller = new System.Management.ManagementClass(scope, new System.Management.ManagementPath("ServerNetworkProtocol"), null);

                tjenester.Get();
                protokoller.Get();



                foreach (System.Management.ManagementObject protokoll in protokoller.GetInstances())
                {
                    // Refreshes the instance's properties before ProtocolName and InstanceName are
                    // compared; both must match for SetEnable to be called.
                    protokoll.Get();
                    if ((string)protokoll.GetPropertyValue("ProtocolName") == "Np")
                        if ((string)protokoll.GetPropertyValue("InstanceName") == sqlinstansnavn)

                            protokoll.InvokeMethod("SetEnable", null);
                }



                // Instances are enumerated again for the TCP pass rather than reusing the first
                // enumeration.
                foreach (System.Management.ManagementObject protokoll in protokoller.GetInstances())
                {
                    protokoll.Get();
                    if ((string)protokoll.GetPropertyValue("ProtocolName") == "Tcp")
                        if ((string)protokoll.GetPropertyValue("InstanceName") == sqlinstansnavn)

                            protokoll.InvokeMethod("SetEnable", null);
                }


                foreach (System.Management.ManagementObject tjeneste in tjenester.GetInstances())
                {

                    // SqlServiceType 1 is the database engine service. A named instance's service
                    // is called MSSQL$ followed by the instance name, for example MSSQL$SQLEXPRESS.
                    if ((uint)tjeneste.GetPropertyValue("SqlServiceType") == 1)
                        if ((string)tjeneste.GetPropertyValue("ServiceName") == "MSSQL$" + sqlinstansnavn)
                        {
                            // Refreshes the service so State is current before it is compared.
                            tjeneste.Get();
                            // When State differs from 1 the service is stopped first; StartService
                            // then runs for every matching service.
                            if ((uint)tjeneste.GetPropertyValue("State") != 1)
                            {
                                tjeneste.InvokeMethod("StopService", null);

                            }
                            tjeneste.InvokeMethod("StartService", null);





                        }
                }

                // Shown whenever no exception occurred, even if no protocol or service matched the
                // instance name; the modal box blocks until dismissed.
                MessageBox.Show("TCP og Named Pipes er nå aktivert.");


            }
            catch (Exception)
            {
            
                    throw;
                

            }
        }
        
    }
}
