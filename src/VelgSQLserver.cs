using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ini;

namespace Sjekk_programvare
{
    /// <summary>
    /// Lets the user pick or type the SQL Server instance for Calvidor Total and writes it as
    /// [db] datasrc into both BST ini files, the one in the install folder and the VirtualStore
    /// copy.
    /// </summary>
    public class VelgSQLserver : Form
    {
        private Label label1;
        private ComboBox servere;
        private Button ok;
        private Button avbryt;

        public VelgSQLserver()
        {
            InitializeComponent();
            // The servers the checks found; the current BST server comes first.
            List<string> kjente = new List<string>();
            foreach (string s in new string[] { variabler.bst_server, variabler.bst_server_virtualstore, variabler.smartsenter_server })
                if (!string.IsNullOrEmpty(s) && !kjente.Contains(s)) kjente.Add(s);
            servere.Items.AddRange(kjente.ToArray());
            servere.Text = variabler.bst_server;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            skriv_til_bst_inifiler("datasrc", servere.Text);
            MessageBox.Show("Inifiler er oppdatert.");
            Close();
        }

        /// <summary>
        /// Writes one [db] key into the ini file in the install folder, found as
        /// sjekk_calvidor_total finds it, and into the VirtualStore copy.
        /// </summary>
        public static void skriv_til_bst_inifiler(string nøkkel, string verdi)
        {
            DatabaseQueries bst = new DatabaseQueries();
            string inifil_installasjonsmappe = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Calvidor\\Calvidor Total\\Bin\\calvidor.ini";

            inifiler ini = new inifiler(inifil_installasjonsmappe);
            ini.IniWriteValue("db", nøkkel, verdi);
            ini = new inifiler(bst.Finn_bst_inifil_virtualstore());
            ini.IniWriteValue("db", nøkkel, verdi);
        }

        private void avbryt_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.servere = new System.Windows.Forms.ComboBox();
            this.ok = new System.Windows.Forms.Button();
            this.avbryt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "SQL server (maskinnavn\\instans) :";
            //
            // servere
            //
            this.servere.Location = new System.Drawing.Point(20, 40);
            this.servere.Name = "servere";
            this.servere.Size = new System.Drawing.Size(280, 21);
            this.servere.TabIndex = 0;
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
            // VelgSQLserver
            //
            this.ClientSize = new System.Drawing.Size(320, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.servere);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.avbryt);
            this.Name = "VelgSQLserver";
            this.Text = "Velg dataområde";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
