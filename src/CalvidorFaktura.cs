/*
 * A form that wipes chosen data from a database file whose path the user picks or types. On Load
 * the combo box is filled with three paths from the shared variabler class. Clicking the start
 * button requires a non-empty path and a password dialog that sets variabler.PassordOK. Each
 * checked option then runs its own statement on a new OLE DB connection, in the order below. Any
 * exception stops the remaining steps and is shown as a message; statements that already ran stay
 * in effect, since no transaction spans them.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    public partial class CalvidorFaktura : Form
    {
        public CalvidorFaktura()
        {
            InitializeComponent();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CalvidorFaktura_Load(object sender, EventArgs e)
        {
            datafiler.Items.Add(variabler.faktura_virtualstore);
            datafiler.Items.Add(variabler.faktura_programfiler);
            datafiler.Items.Add(variabler.faktura_roaming);
        }

        private void slett_Click(object sender, EventArgs e)
        {
            try
            {
                // Only emptiness of the text is checked, not whether the file exists, so a wrong
                // path surfaces as an exception from Open and lands in the catch.
                if (!string.IsNullOrEmpty(datafiler.Text))
                {
                    passord passord = new passord();
                    // ShowDialog blocks until the password form closes; the result is read
                    // afterwards from the shared flag, and anything other than "ja" ends the click
                    // silently.
                    passord.ShowDialog();
                    if (variabler.PassordOK == "ja")
                    {
                        string sql = "";
                        // Every block below builds a fresh connection from this string.
                        string connstr = "Provider=Microsoft Office 12.0 Access Database Engine OLE DB Provider;Data source= " + datafiler.Text;
                        if (slette_kunderegister.Checked == true)
                        {
                            sql = "delete * from kunde";
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql);
                            // The using disposes the connection when the block ends, so each
                            // statement opens and closes its own connection.
                            using (cmd.Connection = new System.Data.OleDb.OleDbConnection(connstr))
                            {
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                            }
                        }
                        if (slette_vareregister.Checked == true)
                        {
                            sql = "delete * from vare";
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql);
                            using (cmd.Connection = new System.Data.OleDb.OleDbConnection(connstr))
                            {
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                            }
                        }
                        if (slett_logo.Checked == true)
                        {
                            // The logo is cleared by writing an empty string into every bedrift
                            // row; the rows themselves are kept.
                            sql = "update bedrift set Logo=''";
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql);
                            using (cmd.Connection = new System.Data.OleDb.OleDbConnection(connstr))
                            {
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                            }
                        }
                        if (slette_fakturaer.Checked == true)
                        {
                            sql = "delete * from faktura";
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql);
                            using (cmd.Connection = new System.Data.OleDb.OleDbConnection(connstr))
                            {
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // The post table is tied to the same checkbox as faktura, so invoices and
                        // their posts are always cleared together.
                        if (slette_fakturaer.Checked == true)
                        {
                            sql = "delete * from post";
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql);
                            using (cmd.Connection = new System.Data.OleDb.OleDbConnection(connstr))
                            {
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Renumbering deletes faktura and post itself; because checking it also
                        // ticks slette_fakturaer, both tables are usually cleared twice, the
                        // second time removing no rows.
                        if (endre_fakturanr.Checked == true)
                        {
                            sql = "delete * from faktura";
                            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql);
                            using (cmd.Connection = new System.Data.OleDb.OleDbConnection(connstr))
                            {
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                            }
                            sql = "delete * from post";
                            cmd = new System.Data.OleDb.OleDbCommand(sql);
                            using (cmd.Connection = new System.Data.OleDb.OleDbConnection(connstr))
                            {
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                            }
                            sql = "update bedrift set FakturaStart=?";
                            cmd = new System.Data.OleDb.OleDbCommand(sql);
                            // OLE DB binds ? placeholders by position, so the parameter name does
                            // not matter. The text goes in as entered, for example "1001", and any
                            // conversion to the column type is left to the database.
                            cmd.Parameters.AddWithValue("?", fakturanr.Text);
                            using (cmd.Connection = new System.Data.OleDb.OleDbConnection(connstr))
                            {
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Shown after all checked steps finish, even when no option was checked.
                        MessageBox.Show("Sletting utført!");
                    }
                }
                else
                {
                    MessageBox.Show("Du må velge en datafil!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void slette_fakturaer_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void slette_kunderegister_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void slette_vareregister_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void slett_logo_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void endre_fakturanr_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking forces invoice deletion; unchecking leaves slette_fakturaer as it is,
            // and renumbering still clears invoices in its own block even if the user unticks that
            // box.
            if (endre_fakturanr.Checked)
            {
                slette_fakturaer.Checked = true;
            }
        }
    }
}
