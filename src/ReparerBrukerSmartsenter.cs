/*
 * Lists application users from the AUUs_User table that have no SQL Server login of type 'S', and
 * recreates a login for the one the user picks. finn_brukere fills the list box. Selecting a user
 * sets the label texts according to whether its AUUs_SID is filled. reparer_Click reads
 * label5.Text back to pick its mode, so that label text is the state shared between the selection
 * and the button. For a user with a SID it renames the row, clears the SID and creates a login
 * with a generated password. Otherwise it drops the database users and recreates the login with
 * the typed password.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;
namespace Sjekk_programvare
{
    public class ReparerBrukerSmartsenter : Form
    {
        private ListBox Brukere;
        private Label label1;
        private Button lukk;
        private Button reparer;
        private Label label2;
        private TextBox passord1;
        private Label label3;
        private Label label4;
        private TextBox passord2;
        private Label label5;
        private CheckBox Windowsbrukere;
        private Label label6;
        /// <summary>
        /// Used here only to find the executable path; when no file exists at that path,
        /// finn_brukere does nothing.
        /// </summary>
        private smartsenter Smartsenter = new smartsenter();
        private IContainer components = null;


        public ReparerBrukerSmartsenter()
        {
            InitializeComponent();
            // The checkbox starts unchecked, so the first fill hides users whose AUUs_SID is
            // filled.
            finn_brukere();
        }

        private void finn_brukere() 
        {
            string exefile = Smartsenter.FinnSmartsenter_exe();
            if (File.Exists(exefile))
            {
                try
                {
                    System.Data.SqlClient.SqlConnection cnn2;
                    System.Data.SqlClient.SqlCommand myCommand;
                    System.Data.SqlClient.SqlDataReader myReader = null;
                    // Clearing first lets every later call (checkbox toggle, after a repair)
                    // rebuild the list from scratch.
                    Brukere.Items.Clear();
                    using (cnn2 = new System.Data.SqlClient.SqlConnection())
                    {
                        cnn2.ConnectionString = variabler.connectionStringSmartSenter;
                        cnn2.Open();
                        string sqlselect;
                        sqlselect = "SELECT AUUs_Login FROM AUUs_User where AUUs_Login<>'hbsadmin'";
                        myCommand = new System.Data.SqlClient.SqlCommand(sqlselect, cnn2);
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            // With the box unchecked, each row costs a separate connection and
                            // query through sjekk_windowsbruker, made while this reader is still
                            // open.
                            if (Windowsbrukere.Checked == false)
                            {
                                if (sjekk_windowsbruker(myReader[0].ToString()) == false)
                                    Brukere.Items.Add(myReader[0].ToString());
                            }
                            else
                                Brukere.Items.Add(myReader[0].ToString());
                        }
                        myReader.Close();
                        // Second pass removes every listed name that already exists as a
                        // SQL-authenticated server login (hbsadmin and sa excluded), so only users
                        // lacking such a login remain.
                        sqlselect = "SELECT name FROM sys.server_principals WHERE TYPE = 'S' and name<>'hbsadmin' and name <>'sa'";
                        myCommand = new System.Data.SqlClient.SqlCommand(sqlselect, cnn2);
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            // FindStringExact matches the whole name (ignoring case, as the server
                            // does), so a login named "ola" leaves "olav" in the list.
                            int finn = Brukere.FindStringExact(myReader[0].ToString(), -1);
                            if (finn != -1)
                            {
                                // The item is removed through SelectedItem, so it is selected
                                // first; that selection raises Brukere_SelectedIndexChanged, which
                                // runs one more SID query.
                                Brukere.SetSelected(finn, true);
                                Brukere.Items.Remove(Brukere.SelectedItem);
                            }
                        }
                        myReader.Close();
                    }

                }
                catch (Exception ex)
                {
                    // Any connection or query error ends the fill, so the list may be left partly
                    // built.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void lukk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void reparer_Click(object sender, EventArgs e)
        {
            if (Brukere.SelectedIndex != -1)
            {
                string connstring = variabler.connectionStringSmartSenter;
                SqlServerUtility sqlutility = new SqlServerUtility();

                string gammelt = Brukere.GetItemText(Brukere.SelectedItem);
                // The text must equal exactly what Brukere_SelectedIndexChanged sets for a user
                // with a SID; any other text takes the password branch.
                if (label5.Text == "Bekreft brukernavn")
                {//det er en windows bruker som skal gjøres om til en programbruker
                    // In this mode both boxes hold the new user name, compared case-sensitively.
                    if (passord1.Text == passord2.Text)
                    {//kopierer alle data en windowsbruker har til den nye programbrukeren
                        // The application row is renamed to the text from passord1, and the login
                        // is created under that new name with a random password shown to the user.
                        windowsbruker_til_programbruker(gammelt, passord1.Text);
                        // Takes the first 12 of the 32 hex digits that the "N" format gives, with
                        // no hyphens.
                        string nyttpassord = Guid.NewGuid().ToString("N").Substring(0, 12);
                        //legger inn brukeren på sql serveren som en programbruker
                        sqlutility.lag_bruker_instance(passord1.Text, nyttpassord, connstring);
                        //kobler den til databasen
                        sqlutility.kobler_login_til_database(variabler.smartsenter_databasenavn, passord1.Text);
                        // The login is mapped to the configured database and to HBSPBSK, matching
                        // the other branch.
                        sqlutility.kobler_login_til_database("HBSPBSK", passord1.Text);
                        MessageBox.Show("Passordet til " + passord1.Text + " er: " + nyttpassord);
                        
                    }
                    else
                        MessageBox.Show("Brukernavnene er ikke like.");
                }
                else
                {
                    if (passord1.Text == passord2.Text)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        //sletter brukeren på databasene
                        sqlutility.slett_bruker(variabler.smartsenter_databasenavn, gammelt, connstring);
                        sqlutility.slett_bruker("HBSPBSK", gammelt, connstring);
                        //legger inn brukeren på sql serveren som en programbruker
                        sqlutility.lag_bruker_instance(gammelt, passord1.Text, connstring);
                        //kobler den til databasen
                        sqlutility.kobler_login_til_database(variabler.smartsenter_databasenavn, gammelt);
                        sqlutility.kobler_login_til_database("HBSPBSK", gammelt);
                        Cursor.Current = Cursors.Default;
                        passord1.Text = "";
                        passord2.Text = "";
                        // Clearing both boxes before the reload keeps the typed password from
                        // staying on screen.
                        finn_brukere();
                        MessageBox.Show("Bruker er nå lagt inn.");
                    }
                    else
                        MessageBox.Show("Passordene er ikke like.");
                }
            }
            else
            {
                MessageBox.Show("Du må velge en bruker først");
            }
        }

        /// <summary>
        /// Sets AUUs_Login to nytt and AUUs_SID to null for rows matching gammelt, so
        /// sjekk_windowsbruker then returns false for the new name. The number of changed rows is
        /// not checked, so the message appears even when no row matched.
        /// </summary>
        private void windowsbruker_til_programbruker(string gammelt, string nytt) 
        {
            try
            {
                System.Data.SqlClient.SqlConnection cnn2;
                System.Data.SqlClient.SqlCommand myCommand;
                System.Data.SqlClient.SqlDataReader myReader = null;
                using (cnn2 = new System.Data.SqlClient.SqlConnection())
                {
                    cnn2.ConnectionString = variabler.connectionStringSmartSenter;
                    cnn2.Open();
                    string sqlselect;
                    // tilbakestiller AUUs_SID slik at en windowsbruker gjøres om til en vanlig programbruker
                    sqlselect = "Update [AUUs_User] set AUUs_Login=@nytt, AUUs_SID=null " + "where AUUs_Login =@gammelt";
                    myCommand = new System.Data.SqlClient.SqlCommand(sqlselect, cnn2);
                    myCommand.Parameters.AddWithValue("@nytt", nytt);
                    myCommand.Parameters.AddWithValue("@gammelt", gammelt);
                    myReader = myCommand.ExecuteReader();
                    myReader.Close();
                }
                MessageBox.Show(gammelt + " er nå gjort om til programbruker ved navn " + nytt);
            }
            catch (Exception)
            {
                // The exception goes back to reparer_Click unchanged, so the login creation after
                // this call does not run.
                throw;
            }
        }

        /// <summary>
        /// Returns true if any row for the login has a non-empty AUUs_SID. A NULL column gives
        /// DBNull, whose ToString is empty, so it counts as false, as does a login with no row.
        /// </summary>
        private bool sjekk_windowsbruker(string brukernavn)
        { 
            bool funnet=false;
            System.Data.SqlClient.SqlConnection cnn2;
            System.Data.SqlClient.SqlCommand myCommand;
            System.Data.SqlClient.SqlDataReader myReader = null;
            
            cnn2 = new System.Data.SqlClient.SqlConnection();

            cnn2.ConnectionString = variabler.connectionStringSmartSenter;
            cnn2.Open();
            string sqlselect;
            sqlselect = "SELECT [AUUs_SID] FROM AUUs_User where AUUs_Login =@login";
            myCommand = new System.Data.SqlClient.SqlCommand(sqlselect, cnn2);
            myCommand.Parameters.AddWithValue("@login", brukernavn);
            myReader = myCommand.ExecuteReader();
            while (myReader.Read())
            {

                // Example: SID NULL gives "" and leaves funnet false; any stored value sets it
                // true.
                if (string.IsNullOrEmpty(myReader[0].ToString())==false)
                    funnet = true;
            }
            myReader.Close();
            cnn2.Close();
            return funnet;
        }

        /// <summary>
        /// Each selection change queries the database once. The label texts set here are what
        /// reparer_Click later compares.
        /// </summary>
        private void Brukere_SelectedIndexChanged(object sender, EventArgs e)
        {
            string valgtbruker = Brukere.GetItemText(Brukere.SelectedItem);
            bool erWindowsbruker = sjekk_windowsbruker(valgtbruker);
            if (erWindowsbruker == false)
            {//vi snakker om en vanlig brukernavn
                label3.Text = "Velg bruker og tast  inn passordet";
                label2.Text = "Passord";
                label5.Text = "Bekreft passord";

            }
            else
            {//vi snakker om en windows bruker
                label3.Text = "Velg bruker og tast inn det nye brukernavnet";
                label2.Text = "Nytt brukernavn";
                // This literal must match the string tested in reparer_Click, or the rename mode
                // is never chosen.
                label5.Text = "Bekreft brukernavn";
            }
        }

        /// <summary>
        /// Each toggle rebuilds the list, adding or hiding users that have a SID.
        /// </summary>
        private void Windowsbrukere_CheckedChanged(object sender, EventArgs e)
        {
            finn_brukere();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides placing the controls, this wires the selection, checkbox and button handlers;
        /// TopMost keeps the form above other windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.Brukere = new ListBox();
            this.label1 = new Label();
            this.lukk = new Button();
            this.reparer = new Button();
            this.label2 = new Label();
            this.passord1 = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.passord2 = new TextBox();
            this.label5 = new Label();
            this.Windowsbrukere = new CheckBox();
            this.label6 = new Label();
            this.SuspendLayout();
            // 
            // Brukere
            // 
            this.Brukere.FormattingEnabled = true;
            this.Brukere.Location = new Point(26, 110);
            this.Brukere.Name = "Brukere";
            this.Brukere.Size = new Size(278, 173);
            this.Brukere.TabIndex = 0;
            this.Brukere.SelectedIndexChanged += new EventHandler(this.Brukere_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(23, 94);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Brukere";
            // 
            // lukk
            // 
            this.lukk.Location = new Point(406, 355);
            this.lukk.Name = "lukk";
            this.lukk.Size = new Size(75, 23);
            this.lukk.TabIndex = 2;
            this.lukk.Text = "Lukk";
            this.lukk.UseVisualStyleBackColor = true;
            this.lukk.Click += new EventHandler(this.lukk_Click);
            // 
            // reparer
            // 
            this.reparer.Location = new Point(406, 312);
            this.reparer.Name = "reparer";
            this.reparer.Size = new Size(75, 23);
            this.reparer.TabIndex = 3;
            this.reparer.Text = "Reparer";
            this.reparer.UseVisualStyleBackColor = true;
            this.reparer.Click += new EventHandler(this.reparer_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(23, 296);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Passord ";
            // 
            // passord1
            // 
            this.passord1.Location = new Point(27, 312);
            this.passord1.Name = "passord1";
            this.passord1.Size = new Size(277, 20);
            this.passord1.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Maroon;
            this.label3.Location = new Point(23, 18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(165, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Velg bruker og tast  inn passordet";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Maroon;
            this.label4.Location = new Point(25, 35);
            this.label4.Name = "label4";
            this.label4.Size = new Size(206, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "til valgt bruker og så trykker du på reparer.";
            // 
            // passord2
            // 
            this.passord2.Location = new Point(27, 357);
            this.passord2.Name = "passord2";
            this.passord2.Size = new Size(277, 20);
            this.passord2.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(23, 341);
            this.label5.Name = "label5";
            this.label5.Size = new Size(81, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Bekreft passord";
            // 
            // Windowsbrukere
            // 
            this.Windowsbrukere.AutoSize = true;
            this.Windowsbrukere.Location = new Point(370, 18);
            this.Windowsbrukere.Name = "Windowsbrukere";
            this.Windowsbrukere.Size = new Size(123, 17);
            this.Windowsbrukere.TabIndex = 10;
            this.Windowsbrukere.Text = "Vis Windowsbrukere";
            this.Windowsbrukere.UseVisualStyleBackColor = true;
            this.Windowsbrukere.CheckedChanged += new EventHandler(this.Windowsbrukere_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(24, 53);
            this.label6.Name = "label6";
            this.label6.Size = new Size(293, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "(kun de brukerene som ikke finnes på sql instancen vil vises)";
            // 
            // ReparerBrukerSmartsenter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(504, 394);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Windowsbrukere);
            this.Controls.Add(this.passord2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.passord1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.reparer);
            this.Controls.Add(this.lukk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Brukere);
            this.Name = "ReparerBrukerSmartsenter";
            this.Text = "Reparer bruker";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
