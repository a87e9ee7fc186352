/*
 * The dialog has one text field. Because the text is stored on FormClosed, closing with OK, with
 * Enter through AcceptButton or with the window's close button all store whatever is typed.
 */
using System;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    /// <summary>
    /// Asks for a comment that becomes part of an uploaded file's name; the text goes to
    /// variabler.kommentar when the dialog closes.
    /// </summary>
    public class kommentar : Form
    {
        private Label label1;
        private TextBox kommentarfelt;
        private Button ok;

        public kommentar()
        {
            InitializeComponent();
        }

        private void ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void kommentar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // An empty box stores an empty string, so callers never see an older comment.
            variabler.kommentar = kommentarfelt.Text;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.kommentarfelt = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Kommentar til filen :";
            //
            // kommentarfelt
            //
            this.kommentarfelt.Location = new System.Drawing.Point(20, 40);
            this.kommentarfelt.Name = "kommentarfelt";
            this.kommentarfelt.Size = new System.Drawing.Size(240, 20);
            this.kommentarfelt.TabIndex = 0;
            //
            // ok
            //
            this.ok.Location = new System.Drawing.Point(185, 75);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 1;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            //
            // kommentar
            //
            this.AcceptButton = this.ok;
            this.ClientSize = new System.Drawing.Size(280, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kommentarfelt);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "kommentar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kommentar";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.kommentar_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
