/*
 * A window that lets the user browse the SQL Server tables of one of two programs, picked with the
 * rb_bst and rb_smart radio buttons. Checking a radio button reads that database's sys.Tables into
 * the combo box. Picking a table loads all its rows into the grid, and the query button runs the
 * typed SQL against the same database. Each handler builds its connection string afresh from
 * whichever radio button is checked at that moment. Most errors are shown in a message box; the
 * Calvidor table load passes its errors on.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

#endregion

namespace Sjekk_programvare
{
    public class SeTabeller : Form
    {
        /// <summary>
        /// Disposed by Dispose when the form is disposed explicitly.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SeTabeller()
        {
            InitializeComponent();
        }
        private Button Lukk;
     
        private void Lukk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the text box contents exactly as typed. If neither radio button is checked,
        /// sqlconnect stays null, Fill throws, and the catch shows the message.
        /// </summary>
        private void btn_sporring_Click(object sender, EventArgs e)
        {
            try
            {
                string sql = txt_sporring.Text;
                SqlConnection sqlconnect = null;
                if (rb_bst.Checked)
                {
                    DatabaseQueries bst = new DatabaseQueries();
                    sqlconnect = new SqlConnection(bst.Connectionstring_bst());
                }
                // The two buttons share groupBox1, so at most one of these branches sets the
                // connection.
                if (rb_smart.Checked)
                {
                    smartsenter smit = new smartsenter();
                    sqlconnect = new SqlConnection(smit.Connectionstring_smartsenter());
                }
                DataTable dt = new DataTable();

                SqlDataAdapter ad = new SqlDataAdapter(sql, sqlconnect);

                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open or Close is needed here.
                ad.Fill(dt);
                dataGridView1.ReadOnly = true;
                dataGridView1.DataSource = dt;
                MessageBox.Show("Spørringen ble utført.");              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cb_tabeller_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string tableName = cb_tabeller.SelectedItem.ToString();
                // Wraps the name in brackets and doubles any closing bracket, so a table named a]b
                // becomes [a]]b].
                string sqlCommand = "SELECT * FROM [" + tableName.Replace("]", "]]") + "]";
                SqlConnection sqlconnect = null;
                if (rb_bst.Checked)
                {
                    DatabaseQueries bst = new DatabaseQueries();
                    sqlconnect = new SqlConnection(bst.Connectionstring_bst());
                }
                if (rb_smart.Checked)
                {
                    smartsenter smart = new smartsenter();
                    sqlconnect = new SqlConnection(smart.Connectionstring_smartsenter());
                }

                SqlDataAdapter adapter = new SqlDataAdapter(sqlCommand, sqlconnect);
                DataSet set = new DataSet();
                // Fill leaves an already open connection open, so the explicit Close below is what
                // releases it, also when Fill throws.
                sqlconnect.Open();
                try
                {
                    // The table name is also used as the DataTable name, so DataMember below can
                    // find it in the DataSet.
                    adapter.Fill(set, tableName);
                }
                finally
                {
                    sqlconnect.Close();
                }

                dataGridView1.DataSource = set;               
                dataGridView1.DataMember = tableName;

            }
            catch (Exception ex)
            {
                // Clearing the list leaves nothing selected, and that stays silent.
                if (cb_tabeller.SelectedItem != null)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both on the button that loses its check and on the one that gains
        /// it; the test reloads only for the one that gains it.
        /// </summary>
        private void rb_bst_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_bst.Checked)
            {
                hent_tabeller_bst();
            }
        }

        private void rb_smart_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_smart.Checked)
            {

                hent_tabeller_smart();
            }
        }

        /// <summary>
        /// Looks up the install folder through the registry. The table list is reloaded only if
        /// bin\calvidor.exe exists there; otherwise the combo box keeps whatever it held before.
        /// </summary>
        public void hent_tabeller_bst()
        {
            //Hent inn mappen til calvidor fra registeret
            systeminstillinger Sist = new systeminstillinger();
            DatabaseQueries Bst = new DatabaseQueries();
            string InstallDir = Sist.finn_register_nøkkel_string(Bst.Finn_bst_registeradresse(), "InstallDir");

            //Calvidor.exe finnes
            if (File.Exists(InstallDir + "\\bin\\calvidor.exe"))
            {
                try
                {
                    SqlDataReader reader = null;
                    cb_tabeller.Items.Clear();
                    using (SqlConnection Sqlcon = new SqlConnection())
                    {
                        Sqlcon.ConnectionString = Bst.Connectionstring_bst();
                        Sqlcon.Open();
                        // The first column of sys.tables is the table name, which reader[0] reads
                        // below.
                        string Sqlkomando = "SELECT * FROM bs2002.sys.Tables";

                        SqlCommand Command = new SqlCommand(Sqlkomando, Sqlcon);
                        reader = Command.ExecuteReader();
                        while (reader.Read())
                        {
                            cb_tabeller.Items.Add(reader[0].ToString());
                        }
                        reader.Close();
                        Sqlcon.Close();
                    }
                }
                catch (Exception)
                {
                    // Rethrows to rb_bst_CheckedChanged, which has no catch of its own, unlike the
                    // SmartSenter version below.
                    throw;
                }
            }
        }
        /// <summary>
        /// Like hent_tabeller_bst, but FinnSmartsenter_exe gives the path of the executable itself,
        /// it queries hbs instead of bs2002, and errors are shown rather than rethrown.
        /// </summary>
        public void hent_tabeller_smart()
        {
            //Hent inn mappen til smartsenter fra registeret
            smartsenter Smit = new smartsenter();
            string InstallDir = Smit.FinnSmartsenter_exe();

            //smartsenter.exe finnes
            if (File.Exists(InstallDir))
            {
                try
                {
                    SqlDataReader reader = null;
                    cb_tabeller.Items.Clear();
                    using (SqlConnection Sqlcon = new SqlConnection())
                    {
                        Sqlcon.ConnectionString = Smit.Connectionstring_smartsenter();
                        Sqlcon.Open();
                        string Sqlkomando = "SELECT * FROM hbs.sys.Tables";

                        SqlCommand Command = new SqlCommand(Sqlkomando, Sqlcon);
                        reader = Command.ExecuteReader();
                        while (reader.Read())
                        {
                            cb_tabeller.Items.Add(reader[0].ToString());
                        }
                        reader.Close();
                        Sqlcon.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Releases the components container only during explicit disposal, then lets Form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the click, selection and CheckedChanged
        /// handlers. The combo box is Sorted, so table names appear alphabetically whatever order
        /// the reader returns them in. The grid allows no added or deleted rows, and the form stays
        /// on top of other windows.
        /// </summary>
        void InitializeComponent()
        {
            this.btn_sporring = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_sporring = new System.Windows.Forms.TextBox();
            this.cb_tabeller = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label72 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_smart = new System.Windows.Forms.RadioButton();
            this.rb_bst = new System.Windows.Forms.RadioButton();
            this.Lukk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_sporring
            // 
            this.btn_sporring.Location = new System.Drawing.Point(840, 98);
            this.btn_sporring.Name = "btn_sporring";
            this.btn_sporring.Size = new System.Drawing.Size(69, 23);
            this.btn_sporring.TabIndex = 23;
            this.btn_sporring.Text = "Utfør";
            this.btn_sporring.UseVisualStyleBackColor = true;
            this.btn_sporring.Click += new System.EventHandler(this.btn_sporring_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(440, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 22;
            this.label15.Text = "Lag spørring";
            // 
            // txt_sporring
            // 
            this.txt_sporring.Location = new System.Drawing.Point(442, 46);
            this.txt_sporring.Multiline = true;
            this.txt_sporring.Name = "txt_sporring";
            this.txt_sporring.Size = new System.Drawing.Size(375, 75);
            this.txt_sporring.TabIndex = 21;
            // 
            // cb_tabeller
            // 
            this.cb_tabeller.FormattingEnabled = true;
            this.cb_tabeller.Location = new System.Drawing.Point(24, 100);
            this.cb_tabeller.Name = "cb_tabeller";
            this.cb_tabeller.Size = new System.Drawing.Size(407, 21);
            this.cb_tabeller.Sorted = true;
            this.cb_tabeller.TabIndex = 20;
            this.cb_tabeller.SelectedIndexChanged += new System.EventHandler(this.cb_tabeller_SelectedIndexChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(21, 178);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(42, 13);
            this.label74.TabIndex = 19;
            this.label74.Text = "Innhold";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.Location = new System.Drawing.Point(21, 204);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(796, 326);
            this.dataGridView1.TabIndex = 18;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(18, 84);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(45, 13);
            this.label72.TabIndex = 17;
            this.label72.Text = "Tabeller";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_smart);
            this.groupBox1.Controls.Add(this.rb_bst);
            this.groupBox1.Location = new System.Drawing.Point(21, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 43);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Program";
            // 
            // rb_smart
            // 
            this.rb_smart.AutoSize = true;
            this.rb_smart.Location = new System.Drawing.Point(165, 20);
            this.rb_smart.Name = "rb_smart";
            this.rb_smart.Size = new System.Drawing.Size(83, 17);
            this.rb_smart.TabIndex = 1;
            this.rb_smart.Text = "SmartSenter";
            this.rb_smart.UseVisualStyleBackColor = true;
            this.rb_smart.CheckedChanged += new System.EventHandler(this.rb_smart_CheckedChanged);
            // 
            // rb_bst
            // 
            this.rb_bst.AutoSize = true;
            this.rb_bst.Location = new System.Drawing.Point(45, 19);
            this.rb_bst.Name = "rb_bst";
            this.rb_bst.Size = new System.Drawing.Size(96, 17);
            this.rb_bst.TabIndex = 0;
            this.rb_bst.Text = "Calvidor Total";
            this.rb_bst.UseVisualStyleBackColor = true;
            this.rb_bst.CheckedChanged += new System.EventHandler(this.rb_bst_CheckedChanged);
            // 
            // Lukk
            // 
            this.Lukk.Location = new System.Drawing.Point(840, 507);
            this.Lukk.Name = "Lukk";
            this.Lukk.Size = new System.Drawing.Size(75, 23);
            this.Lukk.TabIndex = 24;
            this.Lukk.Text = "Lukk";
            this.Lukk.UseVisualStyleBackColor = true;
            this.Lukk.Click += new System.EventHandler(this.Lukk_Click);
            // 
            // SeTabeller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 546);
            this.Controls.Add(this.Lukk);
            this.Controls.Add(this.btn_sporring);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txt_sporring);
            this.Controls.Add(this.cb_tabeller);
            this.Controls.Add(this.label74);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label72);
            this.Controls.Add(this.groupBox1);
            this.Name = "SeTabeller";
            this.Text = "SeTabeller";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Button btn_sporring;
        private Label label15;
        private TextBox txt_sporring;
        /// <summary>
        /// Unlike the other controls, this field is public, so code outside the form can reach the
        /// table list.
        /// </summary>
        public ComboBox cb_tabeller;
        private Label label74;
        private DataGridView dataGridView1;
        private Label label72;
        private GroupBox groupBox1;
        private RadioButton rb_smart;
        private RadioButton rb_bst;
    }
}
