/*
 * Lets the user rename an SQL login stored in the AUUs_User table. The constructor fills a list
 * box with the existing logins, leaving out any name containing "hbsadmin", but only when the
 * program's executable is found on disk. Endre_Click checks that a name is selected and a new name
 * typed, then asks for a password in a modal dialog. Only when the shared variabler.PassordOK flag
 * reads "ja" does it run a parameterized UPDATE from the selected name to the new one. Database
 * access goes through the smartsenter helper, whose connection method may show a login dialog
 * first.
 */
using System;
using System.Data;
using System.Windows;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data.SqlClient;

namespace Sjekk_programvare
{
    public class SqlbrukereSmartsenter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies both the executable path that decides whether the list is loaded and the
        /// connection string used by the SELECT and the UPDATE.
        /// </summary>
        smartsenter Smartsenter = new smartsenter();
        filbehandling filbehandling = new filbehandling();

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button lukk;
        private System.Windows.Forms.ListBox sqlbrukere;
        private System.Windows.Forms.TextBox NyttNavn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Endre;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;

        public SqlbrukereSmartsenter()
        {
            InitializeComponent();

            //Hente smartinstallegring hvis mulig
            string smartpath = Smartsenter.FinnSmartsenter_exe();
            // When the file is missing the list stays empty, so every click on Endre ends in the
            // warning message.
            if (File.Exists(smartpath))
            {
                // Execute a SELECT query.
                try
                {
                    SqlDataReader sqlReader = null;
                    sqlbrukere.Items.Clear();
                    using (SqlConnection sqlConn = new SqlConnection())
                    {
                        // Connectionstring_smartsenter may open a modal login window before
                        // returning, so the constructor waits until that window is closed.
                        sqlConn.ConnectionString = Smartsenter.Connectionstring_smartsenter();
                        sqlConn.Open();

                        string sql = "SELECT AUUs_Login FROM AUUs_User";
                        SqlCommand sqlCommand = new SqlCommand(sql, sqlConn);
                        sqlReader = sqlCommand.ExecuteReader();
                        while (sqlReader.Read())
                        {
                            // Contains is a case-sensitive substring test, so a login such as
                            // "hbsadmin2" is hidden too, while "HBSADMIN" is listed.
                            if (!sqlReader[0].ToString().Contains("hbsadmin")) sqlbrukere.Items.Add(sqlReader[0].ToString());
                        }
                        sqlReader.Close();
                    }

                }
                catch (Exception exc)
                {
                    // Any failure to connect or query is shown as a message box, and the form
                    // still opens with whatever items were added before the error.
                    System.Windows.Forms.MessageBox.Show(exc.Message);
                }
            }


            

        }

        #region Windows Form Designer generated code




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.lukk = new System.Windows.Forms.Button();
            this.sqlbrukere = new System.Windows.Forms.ListBox();
            this.NyttNavn = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Endre = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lukk
            // 
            this.lukk.Location = new System.Drawing.Point(375, 247);
            this.lukk.Name = "lukk";
            this.lukk.Size = new System.Drawing.Size(83, 20);
            this.lukk.TabIndex = 0;
            this.lukk.Text = "Lukk";
            this.lukk.UseVisualStyleBackColor = true;
            this.lukk.Click += new System.EventHandler(this.lukk_Click);
            // 
            // sqlbrukere
            // 
            this.sqlbrukere.FormattingEnabled = true;
            this.sqlbrukere.Location = new System.Drawing.Point(33, 107);
            this.sqlbrukere.Name = "sqlbrukere";
            this.sqlbrukere.ScrollAlwaysVisible = true;
            this.sqlbrukere.Size = new System.Drawing.Size(153, 160);
            this.sqlbrukere.TabIndex = 1;
            // 
            // NyttNavn
            // 
            this.NyttNavn.Location = new System.Drawing.Point(209, 108);
            this.NyttNavn.Name = "NyttNavn";
            this.NyttNavn.Size = new System.Drawing.Size(153, 20);
            this.NyttNavn.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(206, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Nytt brukernavn";
            // 
            // Endre
            // 
            this.Endre.Location = new System.Drawing.Point(383, 105);
            this.Endre.Name = "Endre";
            this.Endre.Size = new System.Drawing.Size(75, 23);
            this.Endre.TabIndex = 4;
            this.Endre.Text = "Endre";
            this.Endre.UseVisualStyleBackColor = true;
            this.Endre.Click += new System.EventHandler(this.Endre_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(538, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Meldingen \"Klarer ikke å opprette SQL bruker\" kan komme av at man har ett brukerna" +
    "vn som består av flere ord.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(32, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Brukere";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(461, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "I så fall marker hvilket navn det gjelder i listen nedenfor , tast inn nytt navn " +
    "og trykk til slutt endre.";
            // 
            // SqlbrukereSmartsenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 292);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Endre);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NyttNavn);
            this.Controls.Add(this.sqlbrukere);
            this.Controls.Add(this.lukk);
            this.Name = "SqlbrukereSmartsenter";
            this.Text = "SqlbrukereSmartsenter";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion

        private void lukk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Endre_Click(object sender, EventArgs e)
        {
           // SelectedIndex is -1 when nothing is chosen; a new name made only of spaces passes
           // IsNullOrEmpty and is sent to the UPDATE.
           if(sqlbrukere.SelectedIndex == -1 || String.IsNullOrEmpty(NyttNavn.Text)) System.Windows.Forms.MessageBox.Show("Du har enten glemt å velge bruker eller tastet inn nytt navn på bruker!");
           else
           { 
               passord Passord1 = new passord();
               Passord1.ShowDialog();

               // Only the exact string "ja" in the shared flag lets the rename run; any other
               // value ends the click with no message.
               if (variabler.PassordOK == "ja")
               {
                  
                  
                   try
                   {                     
                       // Every row whose login equals the old name is renamed, and the
                       // affected-row count is not read, so the reminder below appears even if no
                       // row matched.
                       string SQLtxt = "UPDATE AUUs_User SET AUUs_Login=@navn WHERE AUUs_Login=@gammeltnavn";
                       using (SqlConnection objConn = new SqlConnection(Smartsenter.Connectionstring_smartsenter()))
                       {
                           SqlCommand objCmd = new SqlCommand();

                           objCmd.Connection = objConn;
                           objCmd.CommandType = CommandType.Text;
                           objCmd.CommandText = SQLtxt;
                       
                           SqlParameter param1;
                           param1 = new SqlParameter("@navn", System.Data.SqlDbType.VarChar, 50);


                           objCmd.Parameters.Clear();
                       
                           param1.Value = NyttNavn.Text;
                           objCmd.Parameters.Add(param1);
                           // For a single-selection list box, Text is the selected item's string,
                           // the same value that was read from AUUs_Login.
                           objCmd.Parameters.AddWithValue("@gammeltnavn", sqlbrukere.Text);

                           objConn.Open();
                           objCmd.ExecuteNonQuery();
                           objConn.Close();
                       }
                       
                       System.Windows.Forms.MessageBox.Show("Husk å kjør en reparasjon av databasen etterpå.");
                       // Reached only after ExecuteNonQuery returns without throwing; an exception
                       // jumps to the catch and skips both the reminder and opening the database
                       // administration.
                       filbehandling.aapne_databaseadministrasjon();
                   }
                   catch (Exception exc)
                   {
                       System.Windows.Forms.MessageBox.Show(exc.Message);  
                   }
                   
               }
           }

        }

       
    }
}
