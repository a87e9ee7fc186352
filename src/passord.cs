/*
 * The flag is reset to "nei" in the constructor, so closing by any route other than a correct OK
 * leaves callers with a refusal.
 */
using System;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    /// <summary>
    /// Asks for the support password before a job that changes or fetches data. Sets
    /// variabler.PassordOK to "ja" for the right password and to "nei" for anything else.
    /// </summary>
    public class passord : Form
    {
        private const string Supportpassord = "<support-password>";

        private Label label1;
        private TextBox passordfelt;
        private Button ok;
        private Button avbryt;

        public passord()
        {
            InitializeComponent();
            // The reset stops a "ja" from an earlier dialog from carrying over when this one is
            // closed with the title-bar button.
            variabler.PassordOK = "nei";
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // The string == compares ordinally, so case and stray spaces make the password wrong.
            variabler.PassordOK = passordfelt.Text == Supportpassord ? "ja" : "nei";
            if (variabler.PassordOK != "ja")
                MessageBox.Show("Feil passord.");
            Close();
        }

        private void avbryt_Click(object sender, EventArgs e)
        {
            variabler.PassordOK = "nei";
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.passordfelt = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.avbryt = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Passord :";
            //
            // passordfelt
            //
            this.passordfelt.Location = new System.Drawing.Point(20, 40);
            this.passordfelt.Name = "passordfelt";
            this.passordfelt.PasswordChar = '*';
            this.passordfelt.Size = new System.Drawing.Size(240, 20);
            this.passordfelt.TabIndex = 0;
            //
            // ok
            //
            this.ok.Location = new System.Drawing.Point(104, 75);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 1;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            //
            // avbryt
            //
            this.avbryt.Location = new System.Drawing.Point(185, 75);
            this.avbryt.Name = "avbryt";
            this.avbryt.Size = new System.Drawing.Size(75, 23);
            this.avbryt.TabIndex = 2;
            this.avbryt.Text = "Avbryt";
            this.avbryt.Click += new System.EventHandler(this.avbryt_Click);
            //
            // passord
            //
            this.AcceptButton = this.ok;
            this.CancelButton = this.avbryt;
            this.ClientSize = new System.Drawing.Size(280, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.passordfelt);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.avbryt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "passord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Passord";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
