/*
 * Runs a borderless, topmost status window in its own message loop. ShowSplashScreen blocks its
 * calling thread until the form closes. Status updates and the close request are posted to that
 * thread, not run by the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    /// <summary>
    /// The window shown while the checks run. ShowSplashScreen runs on the splash thread with its
    /// own message loop; the other methods are called from the main window's thread.
    /// </summary>
    public class SplashScreenForm : Form
    {
        private Label tittel;
        private Label status;

        public SplashScreenForm()
        {
            InitializeComponent();
        }

        public void ShowSplashScreen()
        {
            Application.Run(this);
        }

        public void CloseSplashScreen()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Close));
            else
                Close();
        }

        public void UpdateStatusText(string Text)
        {
            // BeginInvoke returns at once. This method then runs again on the splash thread, where
            // InvokeRequired is false.
            if (InvokeRequired)
                BeginInvoke(new Action<string>(UpdateStatusText), Text);
            else
                status.Text = Text;
        }

        private void InitializeComponent()
        {
            this.tittel = new System.Windows.Forms.Label();
            this.status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // tittel
            //
            this.tittel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.tittel.Location = new System.Drawing.Point(20, 30);
            this.tittel.Name = "tittel";
            this.tittel.Size = new System.Drawing.Size(410, 30);
            this.tittel.Text = "Systemsjekk";
            //
            // status
            //
            this.status.Location = new System.Drawing.Point(20, 90);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(410, 40);
            this.status.Text = "Starter...";
            //
            // SplashScreenForm
            //
            this.ClientSize = new System.Drawing.Size(450, 150);
            this.Controls.Add(this.tittel);
            this.Controls.Add(this.status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreenForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Systemsjekk";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
