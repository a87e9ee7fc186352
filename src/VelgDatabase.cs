using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    /// <summary>
    /// Lists the databases on the Calvidor Total server and writes the chosen one as
    /// [db] database into both BST ini files.
    /// </summary>
    public class VelgDatabase : VelgSQLserver
    {
        public VelgDatabase() : base("Velg database", "Database for Calvidor Total :", "database")
        {
            hent_databaser();
        }

        /// <summary>
        /// Connects as SA without a database, so a wrong database name in the ini files does
        /// not stop the list. System databases are left out, as in the login dialog.
        /// </summary>
        private void hent_databaser()
        {
            try
            {
                DatabaseQueries bst = new DatabaseQueries();
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = bst.Finn_bst_instance();
                builder.UserID = "SA";
                builder.Password = variabler.bst_passord;
                using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("SELECT name from sys.databases", conn))
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string navn = reader[0].ToString();
                            if (!navn.Contains("master") && !navn.Contains("model") && !navn.Contains("msdb") && !navn.Contains("tempdb"))
                                valg.Items.Add(navn);
                        }
                    }
                }
                valg.Text = variabler.bst_databasenavn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
