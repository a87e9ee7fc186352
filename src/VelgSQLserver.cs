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
        protected ComboBox valg;
        private Button ok;
        private Button avbryt;
        private string nøkkel;

        public VelgSQLserver() : this("Velg dataområde", "SQL server (maskinnavn\\instans) :", "datasrc")
        {
            // The servers the checks found; the current BST server comes first.
            List<string> kjente = new List<string>();
            foreach (string s in new string[] { variabler.bst_server, variabler.bst_server_virtualstore, variabler.smartsenter_server })
                if (!string.IsNullOrEmpty(s) && !kjente.Contains(s)) kjente.Add(s);
            valg.Items.AddRange(kjente.ToArray());
            valg.Text = variabler.bst_server;
        }

        /// <summary>A form that writes the chosen value as [db] nøkkel into both BST ini files.</summary>
        protected VelgSQLserver(string tittel, string ledetekst, string nøkkel)
        {
            InitializeComponent();
            Text = tittel;
            label1.Text = ledetekst;
            this.nøkkel = nøkkel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            skriv_til_bst_inifiler(nøkkel, valg.Text);
            MessageBox.Show("Inifiler er oppdatert.");
            Close();
        }

        /// <summary>
        /// Writes one [db] key into the ini file in the install folder, found as
        /// sjekk_calvidor_total finds it, and into the VirtualStore copy.
        /// </summary>
        private static void skriv_til_bst_inifiler(string nøkkel, string verdi)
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
            this.valg = new System.Windows.Forms.ComboBox();
            this.ok = new System.Windows.Forms.Button();
            this.avbryt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            //
            // valg
            //
            this.valg.Location = new System.Drawing.Point(20, 40);
            this.valg.Name = "valg";
            this.valg.Size = new System.Drawing.Size(280, 21);
            this.valg.TabIndex = 0;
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
            this.Controls.Add(this.valg);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.avbryt);
            this.Name = "VelgSQLserver";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
