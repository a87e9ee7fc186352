/*
 * A Windows Forms dialog collects SQL Server connection details for one of two applications,
 * picked by the text given to the constructor. On load it fills in the server and login from
 * variabler and lists the instances found on the network. Oppdater fills the database list from
 * the chosen server. Velg builds a connection string from the four fields, stores it and the
 * database name in variabler, and sets variabler.koblingOK from ss.IsServerConnected. The dialog
 * closes only when that check passes, while Avbryt clears koblingOK and then closes.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    public class sqlinstancelogin : Form
    {
        private ComboBox instancer;
        private Button velg;
        private Button avbryt;
        private TextBox brukernavn;
        private TextBox passord;
        private Label text1;
        private Label label1;
        private Label label2;
        private Label text2;
        /// <summary>
        /// The text of this label is compared with "Smartsenter" in both the load handler and
        /// velg_Click, so it decides which variabler fields are read and written, as well as what
        /// is shown.
        /// </summary>
        private Label program;
        private Label label3;
        /// <summary>
        /// Stays hidden at start and is shown by velg_Click only after a failed connection check. A
        /// later successful check hides it again.
        /// </summary>
        private Label melding;
        private Label label4;
        /// <summary>
        /// An editable combo box whose Text, typed or picked, becomes InitialCatalog in velg_Click.
        /// A database can therefore be named without first pressing Oppdater.
        /// </summary>
        private ComboBox databasenavn;
        private Button oppdater;

        /// <summary>
        /// The programnavn argument is shown in the program label, and that text later decides which
        /// application the fields belong to.
        /// </summary>
        public sqlinstancelogin(string programnavn)
        {
            this.InitializeComponent();
            this.program.Text = programnavn;
        }

        /// <summary>
        /// Nothing in InitializeComponent assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs once before the form is first shown. Only the exact text "Smartsenter" gets the
        /// Smartsenter defaults; any other program text, including an empty one, gets the
        /// VirtualStore defaults.
        /// </summary>
        private void sqlinstancelogin_Load(object sender, EventArgs e)
        {
            var frm = new Systemsjekk();

            if (program.Text == "Smartsenter")
            {
                this.instancer.Text = variabler.smartsenter_server;
                this.brukernavn.Text = "sa";
                this.passord.Text = "<SMARTSENTER_PASSWORD>";
            }
            else
            {
                this.instancer.Text = variabler.bst_server_virtualstore;
                this.brukernavn.Text = "sa";
                this.passord.Text = "<VIRTUALSTORE_PASSWORD>";
            }

            // Henter dataen
            DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();

            // Henter default instansnavn
            string[] valueItems = new string[table.Rows.Count];
            // Each row becomes "server\instance", for example ServerName PC1 and InstanceName
            // SQLEXPRESS give PC1\SQLEXPRESS. An empty instance name still gets the backslash,
            // giving PC1\.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                valueItems[i] = string.Format(@"{0}\{1}", table.Rows[i]["ServerName"].ToString(),
                   table.Rows[i]["InstanceName"].ToString());
            }

            // Adding the found instances fills the list shown under the preset server text, which
            // stays as it is (binding a data source would select the first instance instead).
            this.instancer.Items.AddRange(valueItems);
        }

        /// <summary>
        /// Henter alle databasenavnene.
        /// </summary>
        private void hent_databaser()
        {
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                // Uses the combo box text, so a server name typed by hand works as well as one
                // picked from the enumerated list.
                builder.DataSource = this.instancer.Text;
                // The list comes from master, which every server has, and not from the database
                // named in the box, which the chosen server may lack.
                builder.InitialCatalog = "master";
                builder.UserID = this.brukernavn.Text;
                builder.Password = this.passord.Text;
                string connStr = builder.ConnectionString;

                // The list is cleared before connecting, so a failed login or query leaves it
                // empty and the catch block shows why.
                databasenavn.Items.Clear();
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("SELECT name from sys.databases", conn))
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // Column 0 is the name column of the query, and each row is compared four
                        // times against the system database names.
                        while (reader.Read())
                        {
                            // Only the system databases themselves are left out; a database whose
                            // name merely includes master, model, msdb or tempdb stays in the list.
                            if(reader[0].ToString() != "master" && reader[0].ToString() != "model" && reader[0].ToString() != "msdb"
                                && reader[0].ToString() != "tempdb")
                                databasenavn.Items.Add(reader[0].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreachable server, a bad login or a failed query, only
                // shows its message here and does not stop the dialog.
                MessageBox.Show(ex.Message);
            }
        }
        #region AVBRYT
        private void avbryt_Click(object sender, EventArgs e)
        {
            // Cancelling leaves koblingOK in the same state as a failed connection check, so the
            // two cases look the same afterwards.
            variabler.koblingOK = false;
            this.Close();
        }
        #endregion
        /// <summary>
        /// Both branches store the database name and connection string in variabler before the
        /// check. Those values are replaced even when the check fails and the dialog stays open.
        /// </summary>
        private void velg_Click(object sender, EventArgs e)
        {
            try
            {
                SqlServerUtility ss = new SqlServerUtility();

                #region SJEKKER OGSÅ SMARTSENTER OM DET BLIR VALGT SOM PROGRAM
                if (program.Text == "Smartsenter")
                {

                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.DataSource = this.instancer.Text;
                    // The database comes from the databasenavn text, not from master as in
                    // hent_databaser, so the check also covers access to that database.
                    builder.InitialCatalog = this.databasenavn.Text;
                    builder.UserID = this.brukernavn.Text;
                    builder.Password = this.passord.Text;
                    string connStr = builder.ConnectionString;

                    variabler.smartsenter_databasenavn = this.databasenavn.Text;
                    variabler.connectionStringSmartSenter = connStr;

                    #region sjekker kobling
                    // A false result returns before Close, which keeps the dialog open so the user
                    // can correct the fields and press Velg again.
                    bool tilkoblingOK = ss.IsServerConnected(connStr);

                    if (!tilkoblingOK)
                    {
                        variabler.koblingOK = false;
                        this.melding.Visible = true;
                        return;
                    }
                    else
                    {
                        this.melding.Visible = false;
                        variabler.koblingOK = true;
                    }
                    #endregion
                }
                #region VIRTUALSTORE
                else
                {
                    variabler.bst_databasenavn = this.databasenavn.Text;
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.DataSource = this.instancer.Text;
                    builder.InitialCatalog = this.databasenavn.Text;
                    builder.UserID = this.brukernavn.Text;
                    builder.Password = this.passord.Text;
                    // The VirtualStore connection string is kept in connectionStringCalvidorTotal,
                    // and the Smartsenter one is kept in connectionStringSmartSenter.
                    variabler.connectionStringCalvidorTotal = builder.ConnectionString;


                    #region sjekker kobling
                    bool tilkoblingOK = ss.IsServerConnected(variabler.connectionStringCalvidorTotal);

                    if (!tilkoblingOK)
                    {
                        variabler.koblingOK = false;
                        this.melding.Visible = true;
                        return;
                    }
                    else
                    {
                        this.melding.Visible = false;
                        variabler.koblingOK = true;
                    }
                    #endregion
                }
                #endregion
                #endregion
                // This line is reached only after one of the two checks passed, because each
                // failure path returns early with koblingOK false.
                this.Close();
            }
            catch (Exception)
            {
                throw;
            }

        }

        private void oppdater_Click(object sender, EventArgs e)
        {
            this.hent_databaser();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Because components is never assigned, only base.Dispose runs here and releases the
            // controls added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.instancer = new ComboBox();
            this.velg = new Button();
            this.avbryt = new Button();
            this.brukernavn = new TextBox();
            this.passord = new TextBox();
            this.text1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.text2 = new System.Windows.Forms.Label();
            this.program = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.melding = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.databasenavn = new ComboBox();
            this.oppdater = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // instancer
            //
            this.instancer.FormattingEnabled = true;
            this.instancer.Location = new System.Drawing.Point(30, 118);
            this.instancer.Name = "instancer";
            this.instancer.Size = new System.Drawing.Size(258, 21);
            this.instancer.TabIndex = 1;
            //
            // velg
            //
            this.velg.Location = new System.Drawing.Point(240, 342);
            this.velg.Name = "velg";
            this.velg.Size = new System.Drawing.Size(75, 23);
            this.velg.TabIndex = 2;
            this.velg.Text = "Velg";
            this.velg.UseVisualStyleBackColor = true;
            this.velg.Click += new System.EventHandler(this.velg_Click);
            //
            // avbryt
            //
            this.avbryt.Location = new System.Drawing.Point(137, 342);
            this.avbryt.Name = "avbryt";
            this.avbryt.Size = new System.Drawing.Size(75, 23);
            this.avbryt.TabIndex = 3;
            this.avbryt.Text = "Avbryt";
            this.avbryt.UseVisualStyleBackColor = true;
            this.avbryt.Click += new System.EventHandler(this.avbryt_Click);
            //
            // brukernavn
            //
            this.brukernavn.Location = new System.Drawing.Point(30, 165);
            this.brukernavn.Name = "brukernavn";
            this.brukernavn.Size = new System.Drawing.Size(258, 20);
            this.brukernavn.TabIndex = 4;
            //
            // passord
            //
            this.passord.Location = new System.Drawing.Point(30, 212);
            this.passord.Name = "passord";
            this.passord.Size = new System.Drawing.Size(258, 20);
            this.passord.TabIndex = 5;
            //
            // text1
            //
            this.text1.AutoSize = true;
            this.text1.Location = new System.Drawing.Point(27, 102);
            this.text1.Name = "text1";
            this.text1.Size = new System.Drawing.Size(44, 13);
            this.text1.TabIndex = 6;
            this.text1.Text = "Server :";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Brukernavn :";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Passord :";
            //
            // text2
            //
            this.text2.AutoSize = true;
            this.text2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.text2.Location = new System.Drawing.Point(27, 69);
            this.text2.Name = "text2";
            this.text2.Size = new System.Drawing.Size(186, 18);
            this.text2.TabIndex = 9;
            this.text2.Text = "Tilkoblingsinformasjon for :";
            //
            // program
            //
            this.program.AutoSize = true;
            this.program.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.program.Location = new System.Drawing.Point(212, 69);
            this.program.Name = "program";
            this.program.Size = new System.Drawing.Size(182, 18);
            this.program.TabIndex = 10;
            this.program.Text = "Tilkoblingsinformasjon for ";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(338, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Hvis du vet at programmet ikke starter opp, så kan du trykke \"Avbryt\".";
            //
            // melding
            //
            this.melding.AutoSize = true;
            this.melding.ForeColor = System.Drawing.Color.Maroon;
            this.melding.Location = new System.Drawing.Point(30, 294);
            this.melding.Name = "melding";
            this.melding.Size = new System.Drawing.Size(210, 13);
            this.melding.TabIndex = 12;
            this.melding.Text = "Klarte ikke å koble til databasen. Tastefeil?";
            this.melding.Visible = false;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 247);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Database :";
            //
            // databasenavn
            //
            this.databasenavn.FormattingEnabled = true;
            this.databasenavn.Location = new System.Drawing.Point(100, 265);
            this.databasenavn.Name = "databasenavn";
            this.databasenavn.Size = new System.Drawing.Size(188, 21);
            this.databasenavn.TabIndex = 13;
            //
            // oppdater
            //
            this.oppdater.Location = new System.Drawing.Point(30, 263);
            this.oppdater.Name = "oppdater";
            this.oppdater.Size = new System.Drawing.Size(64, 23);
            this.oppdater.TabIndex = 15;
            this.oppdater.Text = "Oppdater";
            this.oppdater.UseVisualStyleBackColor = true;
            this.oppdater.Click += new System.EventHandler(this.oppdater_Click);
            //
            // sqlinstancelogin
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 384);
            this.ControlBox = false;
            this.Controls.Add(this.oppdater);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.databasenavn);
            this.Controls.Add(this.melding);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.program);
            this.Controls.Add(this.text2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.text1);
            this.Controls.Add(this.passord);
            this.Controls.Add(this.brukernavn);
            this.Controls.Add(this.avbryt);
            this.Controls.Add(this.velg);
            this.Controls.Add(this.instancer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sqlinstancelogin";
            this.Text = "Velg tikoblingsinformasjon ";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.sqlinstancelogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
