/*
 * Shows two lists side by side: the files on the user's desktop and the names in a remote FTP
 * Upload directory. It moves files between them. Three buttons upload a file: the desktop
 * selection, a fixed log file, or a file picked in a dialog. Each upload is renamed with the text
 * the kommentar dialog leaves in variabler.kommentar. Download and delete run only when
 * variabler.PassordOK reads "ja" after the passord dialog closes. Each upload or delete reloads
 * the remote list, and each download reloads the desktop list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Configuration;

namespace Sjekk_programvare
{
    public class FtpTransferForm : Form
    {
        /// <summary>
        /// Filled from the FTP directory listing; its Text, the selected remote name, is what
        /// delete and download act on.
        /// </summary>
        private ListBox upload;
        private Button slett;
        /// <summary>
        /// Filled with bare file names from the desktop; LastOpp_Click joins its Text back onto the
        /// desktop path.
        /// </summary>
        private ListBox skrivebord;
        private Button LastOpp;
        private Label label1;
        private Label label2;
        private Button LastNed;
        private Button lukk;
        private Button systemlogg;
        private Button ValgtFil;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Only disposed in Dispose, and only when not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Replaces the remote list with a fresh FTP ListDirectory of the Upload folder; any
        /// failure from GetResponse is not caught here and propagates to the caller, including the
        /// constructor.
        /// </summary>
        public void oppdaterFTPinnhold()
        {
            upload.Items.Clear();

            FtpWebRequest reqFTP;
            reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://files.example//Upload//"));
            reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;
            reqFTP.Credentials = new NetworkCredential("<ftp-read-user>", "<ftp-read-password>");
            
            FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
            Stream responseStream = response.GetResponseStream();
            using (StreamReader reader = new StreamReader(responseStream))
            {
                String line;
                // ListDirectory returns one name per line, so each line read until end of stream
                // becomes one list item.
                while ((line = reader.ReadLine()) != null)
                {
                    upload.Items.Add(line);
                }
            }
            // The reader's disposal closes the response stream first; closing the response
            // afterwards releases the FTP connection.
            response.Close();
        }

        /// <summary>
        /// Rebuilds the desktop list from the top level of the desktop folder only, showing file
        /// names without their folder.
        /// </summary>
        public void InnholdSkrivebord()
        {
            skrivebord.Items.Clear();
            String skrivebordsmappe = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string[] filePaths = Directory.GetFiles(skrivebordsmappe, "*.*", SearchOption.TopDirectoryOnly);
            
            foreach (string fil in filePaths)
            {
                // Any path containing ".lnk" anywhere is skipped, so both "app.lnk" and
                // "a.lnk.txt" are left out.
                bool lnk = fil.Contains(".lnk");
                
                if (!lnk)
                    skrivebord.Items.Add(Path.GetFileName(fil));
            }
        }

        /// <summary>
        /// The lists can only be filled after InitializeComponent has created the ListBox controls.
        /// </summary>
        public FtpTransferForm()
        {
            InitializeComponent();

            InnholdSkrivebord();
            oppdaterFTPinnhold();
        }

        /// <summary>
        /// Deletes the selected remote file after the password check, then reloads the remote list
        /// so the deleted name disappears.
        /// </summary>
        private void slett_Click(object sender, EventArgs e)
        {
            try
            {
                passord frm = new passord();
                frm.ShowDialog();

                // The dialog is modal, so this check only runs after it has closed.
                if (variabler.PassordOK == "ja")
                {
                    var fil = upload.Text;

                    /* Konstruer ftpkode del */
                    ftpkode ftp = new ftpkode("ftp://files.example//Upload//", ConfigurationManager.AppSettings["ftp_brukernavn"], ConfigurationManager.AppSettings["ftp_passord"]);
                    /* Slett fil på FTP */

                    ftp.delete(fil);

                    oppdaterFTPinnhold();
                    MessageBox.Show("Filen er nå slettet.");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uploads the selected desktop file under a name that carries the user's comment; nothing
        /// is sent unless the file exists on the desktop.
        /// </summary>
        private void LastOpp_Click(object sender, EventArgs e)
        {
            /* Skrivebordet til denne PC */
            String StrGetFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\"
                                  + skrivebord.Text;
            
            /* Sjekk at filen finnes på skrivebordet */
            if (File.Exists(StrGetFileName))
            {
                kommentar frm = new kommentar();
                frm.ShowDialog();

                String StrLogGetFileName = Path.GetDirectoryName(StrGetFileName) + @"\"
                                         + Path.GetFileNameWithoutExtension(StrGetFileName) + "_"
                                         + variabler.kommentar
                                         + Path.GetExtension(StrGetFileName);

                try
                {
                    // The wait cursor is reset on both the success path and the catch path before
                    // the exception is rethrown.
                    Cursor.Current = Cursors.WaitCursor;
                    /* Konstruer ftpkode del */
                    ftpkode ftp = new ftpkode("ftp://files.example//Upload//", ConfigurationManager.AppSettings["ftp_brukernavn"], ConfigurationManager.AppSettings["ftp_passord"]);
                    ftp.upload(Path.GetFileName(StrLogGetFileName), StrGetFileName);
                    oppdaterFTPinnhold();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Filen er nå lastet opp.");
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    throw;
                }
            }
            else
                MessageBox.Show("Dette gikk dårlig. Har du valgt en fil som du skal laste opp?");
        }

        /// <summary>
        /// Downloads the selected remote file into the desktop folder under the same name, after
        /// the password check and a check that the target stays inside the desktop.
        /// </summary>
        private void LastNed_Click(object sender, EventArgs e)
        {
            passord frm = new passord();
            frm.ShowDialog();

            if (variabler.PassordOK == "ja")
            {
                String StrGetFileName = upload.Text;
                String StrDesktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                String StrSave_GetFileName = StrDesktop + @"\"
                                            + StrGetFileName;

                // Stops here, before any connection, when the combined path resolves outside the
                // desktop folder, for example when the selected name contains "..\".
                if (!LiggerIMappe(StrDesktop, StrSave_GetFileName))
                {
                    MessageBox.Show("Filnavnet er ikke gyldig.");
                    return;
                }

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    /* Konstruer ftpkode del */
                    ftpkode ftp = new ftpkode("ftp://files.example//Upload//", ConfigurationManager.AppSettings["ftp_brukernavn"], ConfigurationManager.AppSettings["ftp_passord"]);
                    ftp.download(StrGetFileName, StrSave_GetFileName);

                    // Reloads the desktop list so the downloaded file appears in it.
                    InnholdSkrivebord();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Filen er nå lasted ned til skrivebordet.");
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    throw;
                }
            }
        }

        private void lukk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Resolves both paths in full and tests whether the second one lies under the first
        /// folder, ignoring case.
        /// </summary>
        private static bool LiggerIMappe(string mappe, string sti)
        {
            // The folder is given exactly one trailing separator so that "C:\Desk" does not match
            // "C:\Desktop2\a.txt": the base becomes "C:\Desk\", which that path does not start
            // with.
            string basis = Path.GetFullPath(mappe).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                         + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(sti);
            // "C:\Desk\..\x.txt" resolves to "C:\x.txt", which does not start with "C:\Desk\", so
            // the result is false.
            return full.StartsWith(basis, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Same flow as LastOpp_Click, except that the source is always the fixed log file on the
        /// desktop, not the list selection.
        /// </summary>
        private void systemlogg_Click(object sender, EventArgs e)
        {
            /* Skrivebordet til denne PC */
            String StrGetFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\"
                                  + "Systemlogg_Qualeria.txt";

            /* Sjekk at filen finnes på skrivebordet */
            if (File.Exists(StrGetFileName))
            {
                kommentar frm = new kommentar();
                frm.ShowDialog();

                // The log is always read from a fixed desktop file, so the remote name is
                // "Systemlogg_Qualeria_<comment>.txt".
                String StrLogGetFileName = Path.GetDirectoryName(StrGetFileName) + @"\"
                                         + Path.GetFileNameWithoutExtension(StrGetFileName) + "_"
                                         + variabler.kommentar
                                         + Path.GetExtension(StrGetFileName);

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    /* Konstruer ftpkode del */
                    ftpkode ftp = new ftpkode("ftp://files.example//Upload//", ConfigurationManager.AppSettings["ftp_brukernavn"], ConfigurationManager.AppSettings["ftp_passord"]);
                    ftp.upload(Path.GetFileName(StrLogGetFileName), StrGetFileName);
                    oppdaterFTPinnhold();
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Filen er nå lastet opp.");
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    throw;
                }
            }
            else
                MessageBox.Show("Dette gikk dårlig. Har du valgt en fil som du skal laste opp?");
        }

        /// <summary>
        /// Uploads any file chosen in a file dialog, renamed with the comment the same way as the
        /// desktop upload.
        /// </summary>
        private void ValgtFil_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Title = "Velg fil";
                // Cleared so that the dialog opens with no preselected name; the designer sets it
                // to "openFileDialog1".
                openFileDialog1.FileName = "";
                openFileDialog1.InitialDirectory = @"C:\";
                openFileDialog1.Filter = "Alle filer (*.*)|*.*";

                DialogResult result = openFileDialog1.ShowDialog();

                // Cancelling the dialog skips both the comment prompt and the upload.
                if (result == DialogResult.OK)
                {
                    kommentar frm = new kommentar();
                    frm.ShowDialog();

                    String StrGetFileName = openFileDialog1.FileName;

                    // The folder part comes from the chosen file, but only the file name part is
                    // sent as the remote name.
                    String StrLogGetFileName = Path.GetDirectoryName(StrGetFileName) + @"\"
                                             + Path.GetFileNameWithoutExtension(StrGetFileName) + "_"
                                             + variabler.kommentar
                                             + Path.GetExtension(StrGetFileName);

                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        /* Konstruer ftpkode del */
                        ftpkode ftp = new ftpkode("ftp://files.example//Upload//", ConfigurationManager.AppSettings["ftp_brukernavn"], ConfigurationManager.AppSettings["ftp_passord"]);
                        ftp.upload(Path.GetFileName(StrLogGetFileName), StrGetFileName);
                        oppdaterFTPinnhold();
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Filen er nå lastet opp.");
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        throw;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Paints each desktop row by hand because the list is OwnerDrawFixed: red when selected,
        /// otherwise alternating WhiteSmoke for even rows and White for odd rows.
        /// </summary>
        private void skrivebord_DrawItem(object sender, DrawItemEventArgs e)
        {
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            int index = e.Index;

            // The index can be -1, for example when the list is empty, so the background and text
            // are drawn only for a real item.
            if (index >= 0 && index < skrivebord.Items.Count)
            {
                Graphics g = e.Graphics;

                Color kolonne;

                if (selected) kolonne = Color.Red;  // Valgt fil
                else if (index % 2 == 0) kolonne = Color.WhiteSmoke;  // Hver 2.
                else kolonne = Color.White;

                using (SolidBrush bakgrunn = new SolidBrush(kolonne), tekst = new SolidBrush(Color.Black))
                {
                    g.FillRectangle(bakgrunn, e.Bounds);
                    g.DrawString(skrivebord.Items[e.Index].ToString(), e.Font, tekst, e.Bounds, StringFormat.GenericDefault);
                }
            }
            // Called outside the index check, so the focus rectangle is still drawn when there is
            // no item.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Same painting rules as skrivebord_DrawItem, applied to the remote list.
        /// </summary>
        private void upload_DrawItem(object sender, DrawItemEventArgs e)
        {
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            int index = e.Index;

            if (index >= 0 && index < upload.Items.Count)
            {
                Graphics g = e.Graphics;

                Color kolonne;

                if (selected) kolonne = Color.Red;  // Valgt fil
                else if (index % 2 == 0) kolonne = Color.WhiteSmoke;  // Hver 2.
                else kolonne = Color.White;

                using (SolidBrush bakgrunn = new SolidBrush(kolonne), tekst = new SolidBrush(Color.Black))
                {
                    g.FillRectangle(bakgrunn, e.Bounds);
                    g.DrawString(upload.Items[e.Index].ToString(), e.Font, tekst, e.Bounds, StringFormat.GenericDefault);
                }
            }
            e.DrawFocusRectangle();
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
        /// Both lists use OwnerDrawFixed and Sorted, so their DrawItem handlers do all the painting
        /// and items show in sorted order whatever order they were added in.
        /// </summary>
        private void InitializeComponent()
        {
            this.slett = new Button();
            this.upload = new ListBox();
            this.skrivebord = new ListBox();
            this.LastOpp = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.LastNed = new Button();
            this.lukk = new Button();
            this.systemlogg = new Button();
            this.ValgtFil = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // slett
            // 
            this.slett.Location = new Point(860, 520);
            this.slett.Name = "slett";
            this.slett.Size = new Size(75, 23);
            this.slett.TabIndex = 1;
            this.slett.Text = "Slett";
            this.slett.UseVisualStyleBackColor = true;
            this.slett.Click += new EventHandler(this.slett_Click);
            // 
            // upload
            // 
            this.upload.DrawMode = DrawMode.OwnerDrawFixed;
            this.upload.FormattingEnabled = true;
            this.upload.Location = new Point(518, 33);
            this.upload.Name = "upload";
            this.upload.Size = new Size(316, 563);
            this.upload.Sorted = true;
            this.upload.TabIndex = 0;
            this.upload.DrawItem += new DrawItemEventHandler(this.upload_DrawItem);
            // 
            // skrivebord
            // 
            this.skrivebord.DrawMode = DrawMode.OwnerDrawFixed;
            this.skrivebord.FormattingEnabled = true;
            this.skrivebord.Location = new Point(14, 33);
            this.skrivebord.Name = "skrivebord";
            this.skrivebord.Size = new Size(316, 563);
            this.skrivebord.Sorted = true;
            this.skrivebord.TabIndex = 1;
            this.skrivebord.DrawItem += new DrawItemEventHandler(this.skrivebord_DrawItem);
            // 
            // LastOpp
            // 
            this.LastOpp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LastOpp.Location = new Point(353, 35);
            this.LastOpp.Name = "LastOpp";
            this.LastOpp.Size = new Size(143, 25);
            this.LastOpp.TabIndex = 2;
            this.LastOpp.Text = "Last opp fra skrivebord >>";
            this.LastOpp.UseVisualStyleBackColor = true;
            this.LastOpp.Click += new EventHandler(this.LastOpp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(134, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Filer på ditt skrivebord";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(515, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(192, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Filer som ligger på Qualeria's server";
            // 
            // LastNed
            // 
            this.LastNed.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LastNed.Location = new Point(353, 73);
            this.LastNed.Name = "LastNed";
            this.LastNed.Size = new Size(143, 25);
            this.LastNed.TabIndex = 3;
            this.LastNed.Text = "<< Last ned til skrivebord";
            this.LastNed.UseVisualStyleBackColor = true;
            this.LastNed.Click += new EventHandler(this.LastNed_Click);
            // 
            // lukk
            // 
            this.lukk.Location = new Point(860, 570);
            this.lukk.Name = "lukk";
            this.lukk.Size = new Size(75, 23);
            this.lukk.TabIndex = 4;
            this.lukk.Text = "Lukk";
            this.lukk.UseVisualStyleBackColor = true;
            this.lukk.Click += new EventHandler(this.lukk_Click);
            // 
            // systemlogg
            // 
            this.systemlogg.Location = new Point(353, 532);
            this.systemlogg.Name = "systemlogg";
            this.systemlogg.Size = new Size(143, 25);
            this.systemlogg.TabIndex = 5;
            this.systemlogg.Text = "Last opp systemlogg";
            this.systemlogg.UseVisualStyleBackColor = true;
            this.systemlogg.Click += new EventHandler(this.systemlogg_Click);
            // 
            // ValgtFil
            // 
            this.ValgtFil.Location = new Point(353, 569);
            this.ValgtFil.Name = "ValgtFil";
            this.ValgtFil.Size = new Size(143, 25);
            this.ValgtFil.TabIndex = 6;
            this.ValgtFil.Text = "Velg fil som du vil laste opp";
            this.ValgtFil.UseVisualStyleBackColor = true;
            this.ValgtFil.Click += new EventHandler(this.ValgtFil_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FtpTransferForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(955, 613);
            this.Controls.Add(this.ValgtFil);
            this.Controls.Add(this.systemlogg);
            this.Controls.Add(this.lukk);
            this.Controls.Add(this.skrivebord);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LastOpp);
            this.Controls.Add(this.LastNed);
            this.Controls.Add(this.upload);
            this.Controls.Add(this.slett);
            this.Name = "FtpTransferForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Filoverføring";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
