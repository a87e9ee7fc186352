/*
 * Shows every row of tilgangskontroll in a read-only grid and deletes the selected row after the
 * user confirms. The constructor builds a SQL Server connection string from the settings and
 * variabler, then fills the grid through hent_tilganger. slett_Click deletes by the row's
 * first-column value, then calls hent_tilganger again so the grid matches the table. Database
 * errors appear in message boxes and never escape.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    /// <summary>
    /// When an employee has left: shows the rows of tilgangskontroll in Calvidor Total and
    /// deletes the chosen row after a Yes/No.
    /// </summary>
    public class Sluttet : Form
    {
        private Label label1;
        private DataGridView tilganger;
        private Button slett;
        private Button lukk;
        private string tilkobling;

        public Sluttet(MySettings settings)
        {
            InitializeComponent();
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = settings.hoved_bst_servernavn;
            builder.InitialCatalog = variabler.bst_databasenavn;
            builder.UserID = settings.hoved_bst_brukernavn;
            builder.Password = settings.hoved_bst_passord;
            // Only the connection string is kept; every query opens and disposes its own
            // connection.
            tilkobling = builder.ConnectionString;
            hent_tilganger();
        }

        private void hent_tilganger()
        {
            try
            {
                DataTable dt = new DataTable();
                // SqlDataAdapter.Fill opens and closes its own connection. A new DataTable
                // replaces the grid's source, so no rows carry over between loads.
                new SqlDataAdapter("SELECT * FROM tilgangskontroll", tilkobling).Fill(dt);
                tilganger.DataSource = dt;
            }
            catch (Exception ex)
            {
                // If the load fails, the grid keeps its previous source, which is empty on the
                // first load.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The row is found by its first column.</summary>
        private void slett_Click(object sender, EventArgs e)
        {
            DataTable dt = tilganger.DataSource as DataTable;
            // CurrentRow is null when the grid has no rows. Because the grid is bound to a
            // DataTable, each row's bound item is a DataRowView.
            DataRowView valgt = tilganger.CurrentRow == null ? null : tilganger.CurrentRow.DataBoundItem as DataRowView;
            if (dt == null || valgt == null)
            {
                MessageBox.Show("Du må velge en rad først");
                return;
            }
            DataRow rad = valgt.Row;
            if (MessageBox.Show("Er du sikker på at du vil slette tilgangen?", "Slette", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                // The column name is bracket-quoted with any ] doubled, so a]b becomes [a]]b]. The
                // value travels as a parameter. Every row sharing that first-column value is
                // deleted.
                using (SqlConnection conn = new SqlConnection(tilkobling))
                using (SqlCommand cmd = new SqlCommand("DELETE FROM tilgangskontroll WHERE [" + dt.Columns[0].ColumnName.Replace("]", "]]") + "]=@verdi", conn))
                {
                    cmd.Parameters.AddWithValue("@verdi", rad[0]);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                // The grid reloads only when the delete succeeded.
                hent_tilganger();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lukk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tilganger = new System.Windows.Forms.DataGridView();
            this.slett = new System.Windows.Forms.Button();
            this.lukk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tilganger)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Velg tilgangen som skal slettes :";
            //
            // tilganger
            //
            this.tilganger.AllowUserToAddRows = false;
            this.tilganger.Location = new System.Drawing.Point(20, 35);
            this.tilganger.MultiSelect = false;
            this.tilganger.Name = "tilganger";
            this.tilganger.ReadOnly = true;
            this.tilganger.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tilganger.Size = new System.Drawing.Size(460, 220);
            this.tilganger.TabIndex = 0;
            //
            // slett
            //
            this.slett.Location = new System.Drawing.Point(324, 265);
            this.slett.Name = "slett";
            this.slett.Size = new System.Drawing.Size(75, 23);
            this.slett.TabIndex = 1;
            this.slett.Text = "Slett";
            this.slett.Click += new System.EventHandler(this.slett_Click);
            //
            // lukk
            //
            this.lukk.Location = new System.Drawing.Point(405, 265);
            this.lukk.Name = "lukk";
            this.lukk.Size = new System.Drawing.Size(75, 23);
            this.lukk.TabIndex = 2;
            this.lukk.Text = "Lukk";
            this.lukk.Click += new System.EventHandler(this.lukk_Click);
            //
            // Sluttet
            //
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tilganger);
            this.Controls.Add(this.slett);
            this.Controls.Add(this.lukk);
            this.Name = "Sluttet";
            this.Text = "Personalforhold sluttet";
            ((System.ComponentModel.ISupportInitialize)(this.tilganger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
