/*
 * A Windows Forms tool that finds the database files of a set of desktop programs and shows them
 * in one list box. It finds them in one of two places: the Datapath values under a group key in
 * the local-machine registry, or the per-user VirtualStore copy of the Program Files folder. The
 * list box is the shared state. Each scan clears it and refills it with section headers, blank
 * separators, file paths and folder rows that end in a 14-character "(mappe)" suffix, and every
 * button handler reads back its selected row or all of its rows. From that list the user can see a
 * file's size and last edit, open its folder in Explorer, compact an Access file through JRO, or
 * copy everything listed into a backup folder. The user can also export contacts from a
 * Project.mde file to CSV, or point all Datapath registry values at subfolders of a new folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Data.OleDb;

namespace Sjekk_programvare
{
    /// <summary>
    /// The form keeps what the scans find only in the list box rows, which the button handlers read
    /// back by text.
    /// </summary>
    public class holteprosjekt : Form
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton Registerinnstillinger;
        private System.Windows.Forms.RadioButton Brukermappe;
        private System.Windows.Forms.Label qualeria_storrelse;
        private System.Windows.Forms.Label label123;
        public System.Windows.Forms.Label qualeria_sist_redigert;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Button btn_åpne_qualeria_fil;
        /// <summary>
        /// Each row is one of four kinds, told apart only by its text: an upper-case section
        /// header, an empty separator, a full file path, or a folder path followed by seven spaces
        /// and "(mappe)". That suffix is 14 characters long, which is why handlers cut folder rows
        /// with Length - 14.
        /// </summary>
        private System.Windows.Forms.ListBox lb_datafiler_qualeria;
        private System.Windows.Forms.Button LagSikkerhetskopi;
        private System.Windows.Forms.Button lukk;
        private System.Windows.Forms.Button reparer;
        private System.Windows.Forms.Label datamappe;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bytt_datamappe;
        private System.Windows.Forms.Button csv;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Helper that the selection handler uses for the size and last-edit text;
        /// LagSikkerhetskopi creates its own instance instead of using this one.
        /// </summary>
        private filbehandling Filbehandling = new filbehandling();
        private System.ComponentModel.IContainer components = null;

        public holteprosjekt()
        {
            // InitializeComponent sets Brukermappe checked before it attaches the CheckedChanged
            // handler, so no scan runs during setup; the call below fills the list to match that
            // default choice.
            InitializeComponent();


           
            finn_Datafiler_qualeria_virtualstore();
        }

        private void lukk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Lists the data files from the Datapath values stored under QualeriaGroup in
        /// HKEY_LOCAL_MACHINE. Unlike the virtual store scan, file rows are added without checking
        /// that the files exist.
        /// </summary>
        public void finn_datafiler_qualeria()
        {
            string hkey = @"HKEY_LOCAL_MACHINE\SOFTWARE";
            //Rydder opp hvis det har vært kjørt funksjonen før ...
            lb_datafiler_qualeria.Items.Clear();
            string regnøkkelverdi;
            
            systeminstillinger f = new systeminstillinger();
            
            
            // On 64-bit Windows the base becomes HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node, the
            // branch where registry redirection keeps HKLM settings written by 32-bit programs;
            // the group key is appended after that.
            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                hkey += @"\Wow6432Node";
            }
            hkey += @"\HolteGroup";

            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Common", "RootProgramPath");
            // In this scan the label shows RootProgramPath, while the virtual store scan puts the
            // scanned folder in the same label.
            datamappe.Text = regnøkkelverdi;


            //Felles datafiler

            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Common", "Datapath");
            // Every section below follows this pattern: a null or empty Datapath skips the whole
            // section; otherwise a header row comes first and the expected file names are appended
            // to the Datapath without checking the disk.
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                lb_datafiler_qualeria.Items.Add("FELLESFILER");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Common", "Datapath") + @"\CManager.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Common", "Datapath") + @"\Project.mde");

                // Directory.GetFiles throws if the folder is missing, so a missing folder is
                // left out.
                if (Directory.Exists(regnøkkelverdi + @"\Mitt Firma\"))
                {
                    // GetFiles counts only files directly inside the folder, so a folder that
                    // holds only subfolders is not listed.
                    int antallfiler = Directory.GetFiles(f.finn_register_nøkkel_string(hkey + @"\Common", "Datapath") + @"\Mitt Firma\").Length;
                    if (antallfiler > 0)
                        lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Common", "Datapath") + @"\Mitt Firma\" + "       (mappe)");
                }

                if (Directory.Exists(regnøkkelverdi + @"\Dokumenter\"))
                {
                    int antallfiler = Directory.GetFiles(f.finn_register_nøkkel_string(hkey + @"\Common", "Datapath") + @"\Dokumenter\").Length;
                    if (antallfiler > 0)
                        lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Common", "Datapath") + @"\Dokumenter\" + "       (mappe)");
                }
            }


            //Datafiler for Byggesak
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Byggesak.net", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                // The empty row separates sections. The handlers skip it because it is shorter
                // than 16 characters, and LagSikkerhetskopi skips it through IsNullOrEmpty.
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("BYGGESAK");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Byggesak.net", "Datapath") + @"\Byggesak.net.mdb");
            }

            //Datafiler for Anbud
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\HGAnbud", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("ANBUD");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\HGAnbud", "Datapath") + @"\HGAnbud.mdb");
                // Unlike the Common folders above, the archive folder is listed as soon as it
                // exists, even when it is empty.
                string anbudarchive = f.finn_register_nøkkel_string(hkey + @"\HGAnbud", "Datapath") + @"\Archive\";
                if (Directory.Exists(anbudarchive))
                {
                    lb_datafiler_qualeria.Items.Add(anbudarchive + "       (mappe)");
                }
            }

            //Datafiler for Budsjett
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\HGBudget", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("BUDSJETT");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\HgBudget", "Datapath") + @"\HGBudget.mdb");
                
            }

            //Datafiler for fakturaer
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Faktura", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("FAKTURA");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Faktura", "Datapath") + @"\HGInvoice.mdb");
                
               
            }

            //Datafiler for Kontroll
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Kontroll", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("KONTROLL");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Kontroll", "Datapath") + @"\KoFelles.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Kontroll", "Datapath") + @"\Byggesak.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Kontroll", "Datapath") + @"\BA.mdb");
            }

            //Datafiler for Regnskap
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Regnskap", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("REGNSKAP");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Regnskap", "Datapath") + @"\Regnskap.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Regnskap", "Datapath") + @"\Acctempl.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Regnskap", "Datapath") + @"\ReBilag.mdb");
            }

            //Datafiler for Styringssystem
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Styringssystem", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                // For this section the header and the folder row are both added only when the
                // folder holds at least one file directly inside, so an empty or missing folder
                // leaves no trace in the list.
                string ss = f.finn_register_nøkkel_string(hkey + @"\Styringssystem", "Datapath") + @"\Styringssystem\";
                if (Directory.Exists(ss))
                {
                    int antallfiler = Directory.GetFiles(ss).Length;
                    if (antallfiler > 0)
                    {
                        lb_datafiler_qualeria.Items.Add("");
                        lb_datafiler_qualeria.Items.Add("STYRINGSSYSTEM");
                        lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Styringssystem", "Datapath") + @"\Styringssystem\" + "       (mappe)");
                    }
                }
                
            }

            //Datafiler for Time
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Time", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("TIME");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Time", "Datapath") + @"\HGTime.mdb");
            }

            //Datafiler for Forvaltning
            regnøkkelverdi = f.finn_register_nøkkel_string(hkey + @"\Forvaltning", "Datapath");
            if (!String.IsNullOrEmpty(regnøkkelverdi))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("FORVALTNING");
                // The five files are appended in a fixed order under the FORVALTNING header;
                // LagSikkerhetskopi later sends them to its Forvaltning subfolder only if that
                // name occurs in the Datapath.
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Forvaltning", "Datapath") + @"\d_fm.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Forvaltning", "Datapath") + @"\d_ac.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Forvaltning", "Datapath") + @"\d_iv.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Forvaltning", "Datapath") + @"\d_ad.mdb");
                lb_datafiler_qualeria.Items.Add(f.finn_register_nøkkel_string(hkey + @"\Forvaltning", "Datapath") + @"\d_cl.mdb");
            }

        }

        /// <summary>
        /// Builds the list from the per-user VirtualStore folder, where Windows file virtualization
        /// puts writes that a non-elevated program makes under Program Files. A section header is
        /// added when the product folder exists, and a file row only when File.Exists finds that
        /// file, so a section can be a header alone.
        /// </summary>
        public void finn_Datafiler_qualeria_virtualstore()
        {
            lb_datafiler_qualeria.Items.Clear();

            // On 64-bit Windows the result is <LocalApplicationData>\Virtualstore\Program Files
            // (x86)\ followed by the group folder, because 32-bit programs install under Program
            // Files (x86) there.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Virtualstore";

            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                path = path + @"\Program Files (x86)\HolteGroup";
            }
            else
            {
                path = path + @"\Program Files\HolteGroup";
            }

            // The label shows the scanned root, so the user can see which folder the rows below
            // come from.
            datamappe.Text = path;


            //Felles datafiler
            if (Directory.Exists(path + @"\Common\"))
            {
                lb_datafiler_qualeria.Items.Add("FELLESFILER");
                if (File.Exists(path + @"\Common\CManager.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Common\CManager.mdb");
                if (File.Exists(path + @"\Common\Project.mde"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Common\Project.mde");
                if (Directory.Exists(path + @"\Common\Mitt Firma\"))
                {
                    int antallfiler = Directory.GetFiles(path + @"\Common\Mitt Firma\").Length;
                    if (antallfiler > 0)
                        lb_datafiler_qualeria.Items.Add(path + @"\Common\Mitt Firma\" + "       (mappe)");
                }
                if (Directory.Exists(path + @"\Common\Dokumenter\"))
                {
                    // Dokumenter is listed when it has subfolders, counted with GetDirectories,
                    // whereas Mitt Firma above is listed only when it has files directly inside.
                    int antallmapper = Directory.GetDirectories(path + @"\Common\Dokumenter\").Length;
                    if (antallmapper > 0)
                        lb_datafiler_qualeria.Items.Add(path + @"\Common\Dokumenter\" + "       (mappe)");
                }
            }
            

            //Datafiler for Byggesak
            if (Directory.Exists(path + @"\Byggesak.net\"))
            {

                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("BYGGESAK");
                
                if (File.Exists(path + @"\Byggesak.net\Byggesak.net.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Byggesak.net\Byggesak.net.mdb");
                
                
                
            }

            //Datafiler for Anbud
            if (Directory.Exists(path + @"\Anbud\"))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("ANBUD");
                
                if (File.Exists(path + @"\Anbud\HGAnbud.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Anbud\HGAnbud.mdb");
                if (Directory.Exists(path + @"\Anbud\Archive\"))
                {
                    int antallfiler = Directory.GetFiles(path + @"\Anbud\Archive\").Length;
                    if (antallfiler > 0)
                        lb_datafiler_qualeria.Items.Add(path + @"\Anbud\Archive\" + "       (mappe)");
                }

            }

            //Datafiler for Budsjett
            if (Directory.Exists(path + @"\Budsjett\"))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("BUDSJETT");
                if (File.Exists(path + @"\Budsjett\HGBudget.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Budsjett\HGBudget.mdb");
                
            }

            //Datafiler for fakturaer
            if (Directory.Exists(path + @"\HGBudget\"))
           
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("FAKTURA");
                // The invoice database is looked for in the HGBudget folder, so its path has no
                // "Faktura" in it. LagSikkerhetskopi still routes it to its Faktura folder because
                // the file name contains "HGInvoice".
                if (File.Exists(path + @"\HGBudget\HGInvoice.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\HGBudget\HGInvoice.mdb");

               
            }

            //Datafiler for Kontroll
            if (Directory.Exists(path + @"\Kontroll\"))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("KONTROLL");
                if (File.Exists(path + @"\Kontroll\KoFelles.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Kontroll\KoFelles.mdb");
                if (File.Exists(path + @"\Kontroll\Byggesak.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Kontroll\Byggesak.mdb");
                if (File.Exists(path + @"\Kontroll\BA.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Kontroll\BA.mdb");
            }

            //Datafiler for Regnskap
            if (Directory.Exists(path + @"\Regnskap\"))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("REGNSKAP");
                if (File.Exists(path + @"\Regnskap\Regnskap.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Regnskap\Regnskap.mdb");
                if (File.Exists(path + @"\Regnskap\Acctempl.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Regnskap\Acctempl.mdb");
                if (File.Exists(path + @"\Regnskap\ReBilag.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Regnskap\ReBilag.mdb");
            }

            //Datafiler for Styringssystem
            if (Directory.Exists(path + @"\Styringssystem\"))
            {
                // Here the folder row is added whenever the Styringssystem folder exists, without
                // the file count that the registry scan applies.
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("STYRINGSSYSTEM");
                if (Directory.Exists(path + @"\Styringssystem\"))
                {
                    lb_datafiler_qualeria.Items.Add(path + @"\Styringssystem\" + "       (mappe)");
                }

            }

            //Datafiler for Time
            if (Directory.Exists(path + @"\Time\"))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("TIME");
                if (File.Exists(path + @"\Time\HGTime.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Time\HGTime.mdb");
            }

            //Datafiler for Forvaltning
            if (Directory.Exists(path + @"\Forvaltning\"))
            {
                lb_datafiler_qualeria.Items.Add("");
                lb_datafiler_qualeria.Items.Add("FORVALTNING");
                if (File.Exists(path + @"\Forvaltning\d_fm.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Forvaltning\d_fm.mdb");
                if (File.Exists(path + @"\Forvaltning\d_ac.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Forvaltning\d_ac.mdb");
                if (File.Exists(path + @"\Forvaltning\d_iv.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Forvaltning\d_iv.mdb");
                if (File.Exists(path + @"\Forvaltning\d_ad.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Forvaltning\d_ad.mdb");
                if (File.Exists(path + @"\Forvaltning\d_cl.mdb"))
                    lb_datafiler_qualeria.Items.Add(path + @"\Forvaltning\d_cl.mdb");

            }
    
        }

        /// <summary>
        /// Switching the choice raises CheckedChanged on both radio buttons, one losing its check
        /// and one gaining it. Both handlers run the same test, and each scan begins with Clear, so
        /// the second run rebuilds the same list instead of adding to it.
        /// </summary>
        private void Registerinnstillinger_CheckedChanged(object sender, EventArgs e)
        {
            if (Registerinnstillinger.Checked == true)
            {
                finn_datafiler_qualeria();
            }
            else
                if (Brukermappe.Checked == true)
                {
                    finn_Datafiler_qualeria_virtualstore();
                }
        }

        private void Brukermappe_CheckedChanged(object sender, EventArgs e)
        {
            // Same test as Registerinnstillinger_CheckedChanged, so either event on its own leaves
            // the list matching whichever button is now checked.
            if (Registerinnstillinger.Checked == true)
            {
                finn_datafiler_qualeria();
            }
            else
                if (Brukermappe.Checked == true)
                {
                    finn_Datafiler_qualeria_virtualstore();
                }
        }

        private void lb_datafiler_qualeria_SelectedIndexChanged(object sender, EventArgs e)
        {
           if (lb_datafiler_qualeria.SelectedItem == null)
               return;

           string datafil = lb_datafiler_qualeria.SelectedItem.ToString();
            // Rows shorter than 16 characters are headers or separators: the longest header,
            // STYRINGSSYSTEM, has 14 characters, and any path or folder row is longer. Selecting
            // one of them leaves the size and date labels as they were.
            if (datafil.Length <16)
            {
                      return;
                }

                // A folder row has no single file behind it, so both labels are blanked.
                if (datafil.Contains("mappe") == true)
                {
                    qualeria_sist_redigert.Text = "";
                    qualeria_storrelse.Text = "";
                }
                else
                {
                    // For a file row the whole text is a path, passed unchanged to filbehandling
                    // for the formatted date and size.
                    qualeria_sist_redigert.Text = Filbehandling.fil_sist_redigert(datafil);
                    qualeria_storrelse.Text = Filbehandling.filstorrelse(datafil);
                }

        }

        private void btn_åpne_qualeria_fil_Click(object sender, EventArgs e)
        {
            try
            {
            
            // With nothing selected, SelectedItem is null and this line throws; the catch at the
            // end turns that into a message box.
            string datafil = lb_datafiler_qualeria.SelectedItem.ToString();
            if (datafil.Length < 16)
            {
                    return;
            }

                  
           

                if (datafil.Contains("mappe") == true)
                {
                    // Example: "D:\Data\Anbud\Archive\       (mappe)" minus its last 14 characters
                    // is "D:\Data\Anbud\Archive\", and Explorer opens that folder itself.
                    datafil = datafil.Substring(0, datafil.Length - 14);
                    Process.Start("explorer.exe", datafil);
                }
                else
                {
                    // For a file, Explorer opens on the containing directory:
                    // D:\Data\Time\HGTime.mdb opens D:\Data\Time.
                    datafil = Path.GetDirectoryName(datafil);
                    Process.Start("explorer.exe", datafil);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Compacts the selected Access file in place: it moves the file aside and lets JRO write a
        /// compacted copy under the original name.
        /// </summary>
        private void reparer_Click(object sender, EventArgs e)
        {
            try
            {
                // Headers, blank rows and folder rows are not filtered here, only a missing
                // selection; File.Move then fails and the catch shows why.
                if (lb_datafiler_qualeria.SelectedItem == null)
                    return;

                var datafil = lb_datafiler_qualeria.SelectedItem.ToString();
                

                // Example: D:\Data\Regnskap\Regnskap.mdb becomes
                // D:\Data\Regnskap\Regnskap_orginal.mdb. The extension is kept, so the moved file
                // is still an Access file.
                var datafilNy = Path.GetDirectoryName(datafil) + @"\" + Path.GetFileNameWithoutExtension(datafil) + "_orginal" + Path.GetExtension(datafil);
                // File.Move throws if a "_orginal" file from an earlier run is still there or the
                // database is open elsewhere; the catch below shows the message.
                System.IO.File.Move(datafil, datafilNy);

                JRO.JetEngine compactEngine;
                // JRO's CompactDatabase reads one database and writes a new one, and it needs a
                // destination that does not exist yet; that is why the file was moved aside before
                // this point.
                compactEngine = new JRO.JetEngineClass();

                // Both strings use the Jet 4.0 provider. After a successful run the compacted
                // database sits under the original name, and the _orginal file stays beside it as
                // it was before compaction.
                string source = @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + datafilNy;
                string destination = @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + datafil;

                // If the compaction fails, the file gets its old name back before the message.
                try
                {
                    compactEngine.CompactDatabase(source, destination);
                }
                catch (Exception)
                {
                    System.IO.File.Move(datafilNy, datafil);
                    throw;
                }

                // Reached only when CompactDatabase returned without an exception.
                MessageBox.Show("Datafilen er nå komprimert/reparert.");

                
                
            }
            catch (Exception ex)
            {
                
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies everything the current scan listed into a new backup folder under a location the
        /// user picks, rebuilding the section subfolders as it goes. It reads only the list box
        /// rows, so what gets copied depends on which scan ran last.
        /// </summary>
        private void LagSikkerhetskopi_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string getfilelocation = ""; 
            
            using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
            {
                folderBrowserDialog1.Description = "Så må du velge hvor sikkerhetskopien skal lagres";
                folderBrowserDialog1.ShowNewFolderButton = false;
                folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
                // Cancelling the dialog returns before any folder is created.
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    getfilelocation = folderBrowserDialog1.SelectedPath;
                }
                else
                    return;
            }

            filbehandling f = new filbehandling();

            //Oppretter mappen for sikkerhetskopien
          
            string sikkerhetskopi = getfilelocation + @"\sikkerhetskopi_holteprosjekt_" + DateTime.Today.ToShortDateString();
            
            // The folder name ends in today's date in the current culture's short format, so each
            // day gets one backup folder. A second run on the same day stops here instead of
            // mixing files into the first backup.
            if (Directory.Exists(sikkerhetskopi))
            {
                MessageBox.Show("Beklager, dette går ikke." + Environment.NewLine + "Mappen " + getfilelocation + " finnes fra før." + Environment.NewLine + Environment.NewLine + "Du må enten slette denne sikkerhetskopien eller velge ett annen mappe å lagre den nye kopien på.");
                return;
            }


            // The backup root is created before the loop so that the section folders can be
            // created inside it.
            f.opprettmappe(sikkerhetskopi);


            //Henter alle datafilene som er funnet opp tidligere og lagt i ListBoxen "lb_datafiler"
            foreach (string filn in lb_datafiler_qualeria.Items)
		    {
                // filekopiform starts true and is switched off for every row that is not a plain
                // file: blank rows, header rows and folder rows.
                string katalog = "";
                bool filekopiform = true;
                //Oppretter mappene
                    if (string.IsNullOrEmpty(filn)) filekopiform = false;
                    // A header row creates its section folder. Both scans always add a section's
                    // header before its paths, so the folder exists by the time its files are
                    // copied into it.
                    if (filn == "FELLESFILER")
                    {
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Common");
                    }
                    if (filn == "BYGGESAK")
                    {
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Byggesak.net");
                    }
                    if (filn == "ANBUD")
                    {
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Anbud");
                    }
                    if (filn == "BUDSJETT")
                    {
                       
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Budsjett");
                    }
                    if (filn == "FAKTURA")
                    {
                        
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Faktura");
                    }
                    if (filn == "KONTROLL")
                    {
                       
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Kontroll");
                    }
                    if (filn == "REGNSKAP")
                    {
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Regnskap");
                    }
                    if (filn == "STYRINGSSYSTEM")
                    {
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Styringssystem");
                    }
                    if (filn == "TIME")
                    {
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Time");
                    }
                    if (filn == "FORVALTNING")
                    {
                        filekopiform = false;
                        f.opprettmappe(sikkerhetskopi + @"\Forvaltning");
                    }

                    // Folder row: cutting the 14-character suffix gives the source folder, and the
                    // target folder under the backup is chosen by a name found in the path.
                    if (filn.Contains("mappe") == true)
                    {
                     int filenlenght = filn.Length - 14; //mappe-teksten er 14 tegn
                    katalog = filn.Substring(0, filenlenght);

                    filekopiform = false;
                    if (filn.Contains("Mitt Firma") == true)
                        f.KopierMappe(katalog, sikkerhetskopi + @"\Common\Mitt Firma");
                    if (filn.Contains("Dokumenter") == true)
                        f.KopierMappe(katalog, sikkerhetskopi + @"\Common\Dokumenter");
                    // Example: ...\Anbud\Archive\ is copied to <backup>\Anbud\Archive, which sits
                    // inside the Anbud folder the ANBUD header created.
                    if (filn.Contains("Anbud") == true)
                        f.KopierMappe(katalog, sikkerhetskopi + @"\Anbud\Archive");
                    if (filn.Contains("Styringssystem") == true)
                        f.KopierMappe(katalog, sikkerhetskopi + @"\Styringssystem");
                    }

                // For file rows the target subfolder comes from a name found in the path. The
                // checks run in order, and a later match overwrites an earlier one. Example:
                // ...\Kontroll\Byggesak.mdb contains "Kontroll" but not "Byggesak.net", so it goes
                // to \Kontroll\.
                string katalogutenmappe = ""; 
                if (filn.Contains("Common") == true)
                    katalogutenmappe = @"\Common\";
                if ( filn.Contains("Byggesak.net") == true)
                    katalogutenmappe = @"\Byggesak.net\";
                if (filn.Contains("Anbud") == true)
                    katalogutenmappe = @"\Anbud\";
                if (filn.Contains("Budsjett") == true)
                    katalogutenmappe = @"\Budsjett\";
                if (filn.Contains("Faktura") == true || filn.Contains("HGInvoice") == true)
                    katalogutenmappe = @"\Faktura\";
                if (filn.Contains("Kontroll") == true)
                    katalogutenmappe = @"\Kontroll\";
                if (filn.Contains("Regnskap") == true)
                    katalogutenmappe = @"\Regnskap\";
                if (filn.Contains("Time") == true)
                    katalogutenmappe = @"\Time\";
                if (filn.Contains("Forvaltning") == true)
                    katalogutenmappe = @"\Forvaltning\";

                    if (filekopiform == true)
                       
                    {
                        // The copy keeps its own file name, e.g. ...\Regnskap\ReBilag.mdb becomes
                        // <backup>\Regnskap\ReBilag.mdb.
                        string filnavn = sikkerhetskopi + katalogutenmappe + Path.GetFileName(filn);
                        
                        f.kopierfil(filn,filnavn);

                        
                    }
                Cursor.Current = Cursors.Default;
               
	        }

            MessageBox.Show("En sikkerhetskopi er nå laget og den ligger i mappen " + getfilelocation);


        }

        /// <summary>
        /// Points the Datapath registry value of each product key listed below at a subfolder of
        /// one folder the user chooses.
        /// </summary>
        private void bytt_datamappe_Click(object sender, EventArgs e)
        {
            #region Variabler

            string valgtkatalog = "";
            string hkey = @"HKEY_LOCAL_MACHINE\SOFTWARE";
            string gammelverdi = "";

            #endregion Variabler

            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                hkey += @"\Wow6432Node";
            }
            hkey += @"\\Holtegroup";

            systeminstillinger f = new systeminstillinger();
            // The current common Datapath preselects the folder in the dialog.
            gammelverdi = f.finn_register_nøkkel_string(hkey + @"\Common", "Datapath");

            FolderBrowserDialog mappevelger = new FolderBrowserDialog();
            mappevelger.ShowNewFolderButton = true;
            mappevelger.SelectedPath = gammelverdi;
            DialogResult result = mappevelger.ShowDialog();
            if (result == DialogResult.OK)
            {
                valgtkatalog = mappevelger.SelectedPath;
                try
                {
                    // Example: choosing D:\Data writes D:\Data\Common, D:\Data\Anbud,
                    // D:\Data\Regnskap and so on. Only the result of this first write decides
                    // which message appears; the results of the later writes are not checked.
                    bool endret = f.oppdater_nokkel_i_registeret(hkey + @"\Common", "Datapath", valgtkatalog + @"\Common");
                    f.oppdater_nokkel_i_registeret(hkey + @"\HGAnbud", "Datapath", valgtkatalog + @"\Anbud");
                    f.oppdater_nokkel_i_registeret(hkey + @"\HGBudget", "Datapath", valgtkatalog + @"\Budsjett");
                    f.oppdater_nokkel_i_registeret(hkey + @"\HGInvoice", "Datapath", valgtkatalog + @"\HGinvoice");
                    f.oppdater_nokkel_i_registeret(hkey + @"\HgPb", "Datapath", valgtkatalog + @"\HgPb");
                    f.oppdater_nokkel_i_registeret(hkey + @"\Kontroll", "Datapath", valgtkatalog + @"\Kontroll");
                    f.oppdater_nokkel_i_registeret(hkey + @"\Regnskap", "Datapath", valgtkatalog + @"\Regnskap");
                    f.oppdater_nokkel_i_registeret(hkey + @"\Styringssystem", "Datapath", valgtkatalog + @"\Styringssystem");
                    f.oppdater_nokkel_i_registeret(hkey + @"\Time", "Datapath", valgtkatalog + @"\Time");
                    f.oppdater_nokkel_i_registeret(hkey + @"\Forvaltning", "Datapath", valgtkatalog + @"\Forvaltning");
                    f.oppdater_nokkel_i_registeret(hkey + @"\Metis", "Datapath", valgtkatalog + @"\Metis");
                    f.oppdater_nokkel_i_registeret(hkey + @"\Byggesak.net", "Datapath", valgtkatalog + @"\Byggesak.net");
                    // DataPathConnectionManager and RootDataPath under Common get the same \Common
                    // folder as its Datapath.
                    f.oppdater_nokkel_i_registeret(hkey + @"\Common", "DataPathConnectionManager", valgtkatalog + @"\Common");
                    f.oppdater_nokkel_i_registeret(hkey + @"\Common", "RootDataPath", valgtkatalog + @"\Common");


                    // Refresh only repaints the list box. The rows stay those of the last scan
                    // until a radio button change runs a scan again.
                    lb_datafiler_qualeria.Refresh();

                    if (endret == true)
                        MessageBox.Show("Det nye dataområdet for Qualeria produktene er " + valgtkatalog);
                    else
                        MessageBox.Show("Dette fungerte dårlig. Prøv å kjør dette programmet som Administrator.");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads every row of Ct_Contact in the given Access file and looks up address, phone,
        /// e-mail and postal fields for each one through hent_verdi. It then writes the collected
        /// rows to filnavn as comma-separated text under one header line.
        /// </summary>
        public void CreateCSVFileQualeriaProsjekt(string datafil, string filnavn)
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable dt = new DataTable();

            // Må bruke Microsoft Access Database Engine 2010 Redistributable

            dt.Columns.Add("fornavn", typeof(string));
            // The column order here must match the header written later, because rows are written
            // by column index.
            dt.Columns.Add("etternavn", typeof(string));
            dt.Columns.Add("adresse", typeof(string));
            dt.Columns.Add("telefon", typeof(string));
            dt.Columns.Add("epost", typeof(string));
            dt.Columns.Add("postnr", typeof(string));
            dt.Columns.Add("poststed", typeof(string));

            string connectionstring = "Provider=Microsoft.ACE.OLEDB.12.0;data source=" + datafil;

            // The question is asked before the connection opens; answering Yes keeps person
            // contacts as well as companies.
            DialogResult dialogResult = MessageBox.Show("Vil du eksportere kontaktpersoner i tillegg til firmaene? (Hvis kontaktnavn er det samme som firmanavn, så vil du få dublikater)", "Eksportere...", MessageBoxButtons.YesNo);
            bool kontakt = false;
            if (dialogResult == DialogResult.Yes)
            {
                kontakt = true;
            }
            
            using (OleDbConnection conn = new OleDbConnection(connectionstring))
            {
                try
                {
                    conn.Open();

                    OleDbCommand oleDbCommand = new OleDbCommand("SELECT Ct_ID, ct_ct_id, Ct_Name, Ct_Surname FROM Ct_Contact", conn);

                    using (OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader())
                    {
                        while (oleDbDataReader.Read())
                        {
                            string fornavn;
                            string etternavn;
                            string adresse;
                            string telefon;
                            string email;
                            string postnr;
                            string poststed;
                            string where;

                            long ctId;
                            // A non-numeric id leaves ctId at 0, so the lookups below then search
                            // for contact id 0.
                            long.TryParse(oleDbDataReader[0].ToString(), out ctId);

                            // An empty ct_ct_id marks a company row: the first name becomes ".",
                            // Ct_Name becomes the last name, and the phone comes from
                            // communication code 1. Any other row is a person, using name and
                            // surname and the phone with code 2.
                            if (string.IsNullOrEmpty(oleDbDataReader[1].ToString()))

                            {
                                fornavn = ".";
                                etternavn = oleDbDataReader[2].ToString();
                                where = " where com_ct_id =" + ctId + " and com_cot_code=1";
                                telefon = hent_verdi("Com_Communication", "Com_Data", where, datafil);
                            }
                            else
                            {
                                fornavn = oleDbDataReader[2].ToString();
                                etternavn = oleDbDataReader[3].ToString();
                                where = " where com_ct_id =" + ctId + " and com_cot_code=2";
                                telefon = hent_verdi("Com_Communication", "Com_Data", where, datafil);
                            }


                            where = " where ad_ct_id =" + ctId + " and ad_adt_code=1";
                            adresse = hent_verdi("Ad_address", "ad_address", where, datafil);
                            // Line breaks inside a stored address become spaces, so each record
                            // stays on one CSV line.
                            adresse = adresse.Replace("\r\n", " ");


                           
                            where = " where com_ct_id =" + ctId + " and com_cot_code=7";
                            // Each field is its own query on a fresh connection, so a contact
                            // costs five lookups, and each returns "" when nothing matches.
                            email = hent_verdi("Com_Communication", "Com_Data", where, datafil);

                            where = " where ad_ct_id =" + ctId + " and ad_adt_code=1";
                            postnr = hent_verdi("Ad_address", "ad_zipcode", where, datafil);

                            where = " where ad_ct_id =" + ctId + " and ad_adt_code=1";
                            poststed = hent_verdi("Ad_address", "ad_zipregion", where, datafil);

                            // Without the contact option only company rows (empty ct_ct_id) are
                            // kept; the five lookups above have still run for the other rows.
                            if (kontakt == true)
                            {
                                dt.Rows.Add(fornavn, etternavn, adresse, telefon, email, postnr, poststed);
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(oleDbDataReader[1].ToString()))
                                {
                                    dt.Rows.Add(fornavn, etternavn, adresse, telefon, email, postnr, poststed);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                    
                }
            }

            // Windows-1252 keeps Norwegian letters readable when the file is opened in Excel on
            // Norwegian Windows. A value with a comma or a quote is written in quotes, with its
            // quotes doubled, so it stays in its column.
            StreamWriter sw = new StreamWriter(filnavn, false, Encoding.GetEncoding("windows-1252"));
                        

            //headers  
            sw.Write("Fornavn,Etternavn(firmanavn),Adresse,Telefon,Epost,Postnr,Poststed");
            
            sw.Write(sw.NewLine);
            // Each row is written column by column, with a comma between columns and none after
            // the last; a DBNull leaves its field empty. Example: the value A, "B" is written as
            // "A, ""B""".
            int iColCount = dt.Columns.Count;
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < iColCount; i++)
                {
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        string verdi = dr[i].ToString();
                        if (verdi.Contains(",") || verdi.Contains("\""))
                            verdi = "\"" + verdi.Replace("\"", "\"\"") + "\"";
                        sw.Write(verdi);
                    }
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);
            }
            sw.Close();
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Runs SELECT felt FROM tabell plus where on a connection of its own and returns the first
        /// column as text. No rows, or any error while opening or querying, give "". The where text
        /// is appended unchanged, so it must start with a space: " where ad_ct_id =42 and
        /// ad_adt_code=1" gives SELECT ad_zipcode FROM Ad_address where ad_ct_id =42 and
        /// ad_adt_code=1.
        /// </summary>
        public string hent_verdi(string tabell, string felt, string where, string datafil)
        {
            string ConnectionString = "Provider=Microsoft Office 12.0 Access Database Engine OLE DB Provider;" + "Data source= " + datafil;
        
            string queryString = "SELECT " + felt + " FROM " + tabell + where;

            try
            {

                string hentetverdi = "";

                using (OleDbConnection connection = new OleDbConnection(ConnectionString))
                {
                    OleDbCommand command = new OleDbCommand(queryString, connection);
                    connection.Open();
                    OleDbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // Each row read overwrites the previous value, so with several matches the
                        // value from the last row is returned.
                        hentetverdi = reader.GetValue(0).ToString();
                        
                    }
                    reader.Close();

                }
            return hentetverdi;
            }
            catch (Exception)
            {
                return "";
            }
            
        }

        private void csv_Click(object sender, EventArgs e)
        {
            // The export always goes to this one desktop file; the StreamWriter opens it with
            // append false, so each export replaces the previous one.
            string filnavn = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\HolteProsjekt_kunder.csv";

            openFileDialog1.Title = "Velg datafil";
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = @"C:\";
            openFileDialog1.Filter = "Datafiler (project.mde)|project.mde";


            // A selected row that contains "Project.mde" (case-sensitive) is exported directly.
            // Any other selection, or none, asks for a file through the dialog, which is filtered
            // to files named project.mde.
            if (lb_datafiler_qualeria.SelectedIndex != -1)
            {
                String datafil = lb_datafiler_qualeria.SelectedItem.ToString();
                if (datafil.Contains("Project.mde") == true)
                {
                    CreateCSVFileQualeriaProsjekt(datafil, filnavn);
                    MessageBox.Show("En kundeliste i csv format er nå lagt på skrivebordet");
                }
                else
                {
                    DialogResult result = openFileDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        CreateCSVFileQualeriaProsjekt(openFileDialog1.FileName, filnavn);
                        MessageBox.Show("En kundeliste i csv format er nå lagt på skrivebordet");
                    }
                }
                
            }
            else
            {
                DialogResult result = openFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    CreateCSVFileQualeriaProsjekt(openFileDialog1.FileName, filnavn);
                    MessageBox.Show("En kundeliste i csv format er nå lagt på skrivebordet");
                }
            }
            
            
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // class disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the list box on the left, the action buttons in a column on the right and the
        /// two radio buttons in a group above. Brukermappe is checked before its handler is
        /// attached, and the form is TopMost and centred on the screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Registerinnstillinger = new System.Windows.Forms.RadioButton();
            this.Brukermappe = new System.Windows.Forms.RadioButton();
            this.qualeria_storrelse = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.qualeria_sist_redigert = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.btn_åpne_qualeria_fil = new System.Windows.Forms.Button();
            this.lb_datafiler_qualeria = new System.Windows.Forms.ListBox();
            this.LagSikkerhetskopi = new System.Windows.Forms.Button();
            this.lukk = new System.Windows.Forms.Button();
            this.reparer = new System.Windows.Forms.Button();
            this.datamappe = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bytt_datamappe = new System.Windows.Forms.Button();
            this.csv = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Registerinnstillinger);
            this.groupBox2.Controls.Add(this.Brukermappe);
            this.groupBox2.Location = new System.Drawing.Point(21, 21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(258, 45);
            this.groupBox2.TabIndex = 142;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Plassering";
            // 
            // Registerinnstillinger
            // 
            this.Registerinnstillinger.AutoSize = true;
            this.Registerinnstillinger.Location = new System.Drawing.Point(10, 20);
            this.Registerinnstillinger.Name = "Registerinnstillinger";
            this.Registerinnstillinger.Size = new System.Drawing.Size(115, 17);
            this.Registerinnstillinger.TabIndex = 1;
            this.Registerinnstillinger.Text = "Registerinnstillinger";
            this.Registerinnstillinger.UseVisualStyleBackColor = true;
            this.Registerinnstillinger.CheckedChanged += new System.EventHandler(this.Registerinnstillinger_CheckedChanged);
            // 
            // Brukermappe
            // 
            this.Brukermappe.AutoSize = true;
            this.Brukermappe.Checked = true;
            this.Brukermappe.Location = new System.Drawing.Point(152, 20);
            this.Brukermappe.Name = "Brukermappe";
            this.Brukermappe.Size = new System.Drawing.Size(88, 17);
            this.Brukermappe.TabIndex = 0;
            this.Brukermappe.TabStop = true;
            this.Brukermappe.Text = "Brukermappe";
            this.Brukermappe.UseVisualStyleBackColor = true;
            this.Brukermappe.CheckedChanged += new System.EventHandler(this.Brukermappe_CheckedChanged);
            // 
            // qualeria_storrelse
            // 
            this.qualeria_storrelse.AutoSize = true;
            this.qualeria_storrelse.Location = new System.Drawing.Point(91, 547);
            this.qualeria_storrelse.Name = "qualeria_storrelse";
            this.qualeria_storrelse.Size = new System.Drawing.Size(61, 13);
            this.qualeria_storrelse.TabIndex = 141;
            this.qualeria_storrelse.Text = "Ikke funnet";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label123.Location = new System.Drawing.Point(20, 547);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(65, 13);
            this.label123.TabIndex = 140;
            this.label123.Text = "Størrelse :";
            // 
            // qualeria_sist_redigert
            // 
            this.qualeria_sist_redigert.AutoSize = true;
            this.qualeria_sist_redigert.Location = new System.Drawing.Point(319, 548);
            this.qualeria_sist_redigert.Name = "qualeria_sist_redigert";
            this.qualeria_sist_redigert.Size = new System.Drawing.Size(61, 13);
            this.qualeria_sist_redigert.TabIndex = 139;
            this.qualeria_sist_redigert.Text = "Ikke funnet";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.Location = new System.Drawing.Point(191, 547);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(122, 13);
            this.label125.TabIndex = 138;
            this.label125.Text = "Datafil sist redigert :";
            // 
            // btn_åpne_qualeria_fil
            // 
            this.btn_åpne_qualeria_fil.Location = new System.Drawing.Point(691, 104);
            this.btn_åpne_qualeria_fil.Name = "btn_åpne_qualeria_fil";
            this.btn_åpne_qualeria_fil.Size = new System.Drawing.Size(140, 23);
            this.btn_åpne_qualeria_fil.TabIndex = 137;
            this.btn_åpne_qualeria_fil.Text = "Åpne mappe til valgt fil";
            this.btn_åpne_qualeria_fil.UseVisualStyleBackColor = true;
            this.btn_åpne_qualeria_fil.Click += new System.EventHandler(this.btn_åpne_qualeria_fil_Click);
            // 
            // lb_datafiler_qualeria
            // 
            this.lb_datafiler_qualeria.FormattingEnabled = true;
            this.lb_datafiler_qualeria.Location = new System.Drawing.Point(21, 104);
            this.lb_datafiler_qualeria.Name = "lb_datafiler_qualeria";
            this.lb_datafiler_qualeria.Size = new System.Drawing.Size(636, 433);
            this.lb_datafiler_qualeria.TabIndex = 136;
            this.lb_datafiler_qualeria.SelectedIndexChanged += new System.EventHandler(this.lb_datafiler_qualeria_SelectedIndexChanged);
            // 
            // LagSikkerhetskopi
            // 
            this.LagSikkerhetskopi.Location = new System.Drawing.Point(691, 271);
            this.LagSikkerhetskopi.Name = "LagSikkerhetskopi";
            this.LagSikkerhetskopi.Size = new System.Drawing.Size(140, 23);
            this.LagSikkerhetskopi.TabIndex = 143;
            this.LagSikkerhetskopi.Text = "Lag sikkerhetskopi";
            this.LagSikkerhetskopi.UseVisualStyleBackColor = true;
            this.LagSikkerhetskopi.Click += new System.EventHandler(this.LagSikkerhetskopi_Click);
            // 
            // lukk
            // 
            this.lukk.Location = new System.Drawing.Point(691, 514);
            this.lukk.Name = "lukk";
            this.lukk.Size = new System.Drawing.Size(140, 23);
            this.lukk.TabIndex = 144;
            this.lukk.Text = "Lukk";
            this.lukk.UseVisualStyleBackColor = true;
            this.lukk.Click += new System.EventHandler(this.lukk_Click);
            // 
            // reparer
            // 
            this.reparer.Location = new System.Drawing.Point(691, 146);
            this.reparer.Name = "reparer";
            this.reparer.Size = new System.Drawing.Size(140, 23);
            this.reparer.TabIndex = 145;
            this.reparer.Text = "Komprimer/reparer datafil";
            this.reparer.UseVisualStyleBackColor = true;
            this.reparer.Click += new System.EventHandler(this.reparer_Click);
            // 
            // datamappe
            // 
            this.datamappe.AutoSize = true;
            this.datamappe.Location = new System.Drawing.Point(101, 85);
            this.datamappe.Name = "datamappe";
            this.datamappe.Size = new System.Drawing.Size(61, 13);
            this.datamappe.TabIndex = 147;
            this.datamappe.Text = "Ikke funnet";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 146;
            this.label2.Text = "Datamappe :";
            // 
            // bytt_datamappe
            // 
            this.bytt_datamappe.Location = new System.Drawing.Point(691, 186);
            this.bytt_datamappe.Name = "bytt_datamappe";
            this.bytt_datamappe.Size = new System.Drawing.Size(140, 23);
            this.bytt_datamappe.TabIndex = 148;
            this.bytt_datamappe.Text = "Bytt dataområde";
            this.bytt_datamappe.UseVisualStyleBackColor = true;
            this.bytt_datamappe.Click += new System.EventHandler(this.bytt_datamappe_Click);
            // 
            // csv
            // 
            this.csv.Location = new System.Drawing.Point(691, 228);
            this.csv.Name = "csv";
            this.csv.Size = new System.Drawing.Size(140, 23);
            this.csv.TabIndex = 149;
            this.csv.Text = "Lag CSV av kontakter";
            this.csv.UseVisualStyleBackColor = true;
            this.csv.Click += new System.EventHandler(this.csv_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // holteprosjekt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 582);
            this.Controls.Add(this.csv);
            this.Controls.Add(this.bytt_datamappe);
            this.Controls.Add(this.datamappe);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.reparer);
            this.Controls.Add(this.lukk);
            this.Controls.Add(this.LagSikkerhetskopi);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.qualeria_storrelse);
            this.Controls.Add(this.label123);
            this.Controls.Add(this.qualeria_sist_redigert);
            this.Controls.Add(this.label125);
            this.Controls.Add(this.btn_åpne_qualeria_fil);
            this.Controls.Add(this.lb_datafiler_qualeria);
            this.Name = "holteprosjekt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "holteprosjekt";
            this.TopMost = true;
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
      
        
}
