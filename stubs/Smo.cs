// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Common and
// Microsoft.SqlServer.Management.Smo). The served SMO packages take Microsoft.Data.SqlClient
// connections and need Windows' native SNI, so they neither compile against this code nor run
// on Mono. This wraps the System.Data.SqlClient connection it is given; only the members that
// src/ calls are here.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        SqlConnection tilkobling;

        public ServerConnection()
        {
        }

        public ServerConnection(SqlConnection sqlConnection)
        {
            tilkobling = sqlConnection;
        }

        /// <summary>"server\instance", used when no SqlConnection was given.</summary>
        public string ServerInstance { get; set; }

        /// <summary>Windows authentication, used when no SqlConnection was given.</summary>
        public bool LoginSecure { get; set; }

        public SqlConnection SqlConnectionObject
        {
            get
            {
                if (tilkobling == null)
                {
                    SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                    b.DataSource = ServerInstance;
                    b.IntegratedSecurity = LoginSecure;
                    tilkobling = new SqlConnection(b.ConnectionString);
                }
                return tilkobling;
            }
        }

        /// <summary>
        /// Splits the script into batches on lines that hold only GO, and runs each batch on the
        /// server in order on one connection. Returns the rows affected by the last batch.
        /// </summary>
        public int ExecuteNonQuery(string sqlCommand)
        {
            bool varLukket = SqlConnectionObject.State != System.Data.ConnectionState.Open;
            if (varLukket)
                SqlConnectionObject.Open();
            try
            {
                int antall = 0;
                foreach (string batch in Batcher(sqlCommand))
                {
                    using (SqlCommand cmd = new SqlCommand(batch, SqlConnectionObject))
                        antall = cmd.ExecuteNonQuery();
                }
                return antall;
            }
            finally
            {
                if (varLukket)
                    SqlConnectionObject.Close();
            }
        }

        static IEnumerable<string> Batcher(string script)
        {
            List<string> batcher = new List<string>();
            foreach (string del in Regex.Split(script ?? "", @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (del.Trim().Length > 0)
                    batcher.Add(del);
            }
            return batcher;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public ServerConnection ConnectionContext { get; private set; }

        /// <summary>
        /// True once a connection to the server has been made over TCP, the only network
        /// protocol that this client library has on this platform.
        /// </summary>
        public bool TcpEnabled
        {
            get { return Kobler(); }
        }

        /// <summary>Named pipes do not exist on this platform; throws if the server cannot be reached.</summary>
        public bool NamedPipesEnabled
        {
            get { Kobler(); return false; }
        }

        bool Kobler()
        {
            SqlConnection c = ConnectionContext.SqlConnectionObject;
            if (c.State != System.Data.ConnectionState.Open)
            {
                c.Open();
                c.Close();
            }
            return true;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo.Wmi
{
    /// <summary>
    /// src/SqlServerUtility.cs names this namespace in a using directive and calls nothing in it;
    /// a namespace needs one type to exist.
    /// </summary>
    public class ManagedComputer
    {
    }
}
