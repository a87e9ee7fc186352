/*
 * Two helpers: one writes an Internet shortcut file to the current user's desktop, the other hands
 * a link to the shell to open.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    class nettbasert
    {

        public void urlShortcutToDesktop(string linkName, string linkUrl)
        {
            string deskDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            // The path is the desktop folder, backslash, linkName and ".url"; an existing file of
            // that name is overwritten.
            using (StreamWriter writer = new StreamWriter(deskDir + "\\" + linkName + ".url"))
            {
                writer.WriteLine("[InternetShortcut]");
                writer.WriteLine("URL=" + linkUrl);
                writer.Flush();
            }

        }
        public void StartNedlasting(string link)
        { 
            //Start new process
            using (Process prosess = new Process())
            {
                try
                {
                    // Shell execution lets a URL open in the default handler; a start failure is
                    // shown in a message box, not thrown.
                    prosess.StartInfo.UseShellExecute = true;
                    prosess.StartInfo.FileName = link;
                    prosess.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }


    }
}
