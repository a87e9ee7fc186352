/*
 * The button handler takes a file name from the dialog and a connection string from
 * DatabaseQueries, then passes both to importer_csv. That method matches the header names against
 * the kontakt table's columns and builds one parameterised INSERT. It runs that INSERT once per
 * data line over a single open connection. Every exception on that path ends up in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    /// <summary>
    /// Imports contacts (neighbours) into Calvidor Total's kontakt table from a CSV file laid out
    /// as the program's own CSV export writes it: a header row, commas, windows-1252.
    /// </summary>
    public class importere_naboer : Form
    {
        private Label label1;
        private Button importer;
        private Button lukk;
        private OpenFileDialog openFileDialog1;

        public importere_naboer()
        {
            InitializeComponent();
        }

        private void importer_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Velg csv-fil";
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Csv-filer (*.csv)|*.csv";
            // Cancelling returns before the database is touched.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                int antall = importer_csv(openFileDialog1.FileName, new DatabaseQueries().Connectionstring_bst());
                MessageBox.Show(antall + " kontakter er lagt inn i Calvidor Total.");
            }
            catch (Exception ex)
            {
                // Errors from reading the file, connecting or any insert all land here. Rows
                // inserted before the failure remain, because no transaction wraps the loop.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Inserts one kontakt row per line, for the columns that the file and the table share.
        /// An empty field becomes NULL. Returns the number of rows inserted.
        /// </summary>
        public int importer_csv(string filnavn, string tilkobling)
        {
            string[] linjer = File.ReadAllLines(filnavn, Encoding.GetEncoding("windows-1252"));
            using (SqlConnection conn = new SqlConnection(tilkobling))
            {
                conn.Open();
                DataTable tabell = new DataTable();
                // WHERE 1=0 returns no rows, so Fill loads only the table's column schema for the
                // header names to be tested against.
                new SqlDataAdapter("SELECT * FROM kontakt WHERE 1=0", conn).Fill(tabell);

                // The header line decides the columns. An empty file makes linjer[0] throw, and
                // importer_Click shows that as a message.
                string[] overskrift = linjer[0].Split(',');
                List<int> felles = new List<int>();
                for (int i = 0; i < overskrift.Length; i++)
                    if (tabell.Columns.Contains(overskrift[i].Trim())) felles.Add(i);

                List<string> kolonner = new List<string>();
                List<string> parametre = new List<string>();
                foreach (int i in felles)
                {
                    // Each name is bracket-quoted with any ] doubled, so the bracket stays part of
                    // the name. Each parameter is named by its file index, so a shared column at
                    // index 2 becomes @p2.
                    kolonner.Add("[" + overskrift[i].Trim().Replace("]", "]]") + "]");
                    parametre.Add("@p" + i);
                }
                string sql = "INSERT INTO kontakt (" + string.Join(",", kolonner) + ") VALUES (" + string.Join(",", parametre) + ")";

                int antall = 0;
                // The loop starts at 1 to skip the header. Blank lines are skipped and not
                // counted.
                for (int l = 1; l < linjer.Length; l++)
                {
                    if (linjer[l].Trim().Length == 0) continue;
                    string[] felt = linjer[l].Split(',');
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        foreach (int i in felles)
                            cmd.Parameters.AddWithValue("@p" + i, i < felt.Length && felt[i].Length > 0 ? (object)felt[i] : DBNull.Value);
                        // ExecuteNonQuery returns the number of affected rows, one per insert, so
                        // antall counts the inserted rows.
                        antall += cmd.ExecuteNonQuery();
                    }
                }
                return antall;
            }
        }

        private void lukk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.importer = new System.Windows.Forms.Button();
            this.lukk = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 40);
            this.label1.Text = "Velg en csv-fil med naboer (første linje er kolonnenavn, komma mellom feltene). Radene legges inn som kontakter i Calvidor Total.";
            //
            // importer
            //
            this.importer.Location = new System.Drawing.Point(224, 75);
            this.importer.Name = "importer";
            this.importer.Size = new System.Drawing.Size(75, 23);
            this.importer.TabIndex = 0;
            this.importer.Text = "Importer";
            this.importer.Click += new System.EventHandler(this.importer_Click);
            //
            // lukk
            //
            this.lukk.Location = new System.Drawing.Point(305, 75);
            this.lukk.Name = "lukk";
            this.lukk.Size = new System.Drawing.Size(75, 23);
            this.lukk.TabIndex = 1;
            this.lukk.Text = "Lukk";
            this.lukk.Click += new System.EventHandler(this.lukk_Click);
            //
            // importere_naboer
            //
            this.ClientSize = new System.Drawing.Size(400, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.importer);
            this.Controls.Add(this.lukk);
            this.Name = "importere_naboer";
            this.Text = "Importere naboer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
