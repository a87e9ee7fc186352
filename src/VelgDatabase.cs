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
    public class VelgDatabase : Form
    {
        private Label label1;
        private ComboBox databasenavn;
        private Button ok;
        private Button avbryt;

        public VelgDatabase()
        {
            InitializeComponent();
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
                                databasenavn.Items.Add(navn);
                        }
                    }
                }
                databasenavn.Text = variabler.bst_databasenavn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            VelgSQLserver.skriv_til_bst_inifiler("database", databasenavn.Text);
            MessageBox.Show("Inifiler er oppdatert.");
            Close();
        }

        private void avbryt_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.databasenavn = new System.Windows.Forms.ComboBox();
            this.ok = new System.Windows.Forms.Button();
            this.avbryt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Database for Calvidor Total :";
            //
            // databasenavn
            //
            this.databasenavn.Location = new System.Drawing.Point(20, 40);
            this.databasenavn.Name = "databasenavn";
            this.databasenavn.Size = new System.Drawing.Size(280, 21);
            this.databasenavn.TabIndex = 0;
            //
            // ok
            //
            this.ok.Location = new System.Drawing.Point(144, 75);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 1;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            //
            // avbryt
            //
            this.avbryt.Location = new System.Drawing.Point(225, 75);
            this.avbryt.Name = "avbryt";
            this.avbryt.Size = new System.Drawing.Size(75, 23);
            this.avbryt.TabIndex = 2;
            this.avbryt.Text = "Avbryt";
            this.avbryt.Click += new System.EventHandler(this.avbryt_Click);
            //
            // VelgDatabase
            //
            this.ClientSize = new System.Drawing.Size(320, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.databasenavn);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.avbryt);
            this.Name = "VelgDatabase";
            this.Text = "Velg database";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
