/*
 * Runs the diagnostic checks when the Systemsjekk form loads and colours doubtful results red.
 * Form1_Load picks a path from variabler.menyvalg. With "bst" it runs the Calvidor Total checks,
 * and with "smartsenter" it runs sjekk_smartsenter; both then remove the tab pages and menu items
 * that path does not use. With "alt" it runs both, then a long chain of system checks that fill
 * the form's labels and lists. Every step raises the shared counter variabler.testteller and posts
 * "Test n av antall_tester" to the splash screen, whose thread is aborted when loading ends or
 * fails.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Collections.Generic;
using NetFwTypeLib;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Management;
using System.Data;
using System.Drawing;
using System.DirectoryServices;
using System.Net.Sockets;
using System.Linq;
using System.Security.Principal;
using System.Diagnostics;
using JRO;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.SqlServer.Management.Smo;
using System.Configuration;


namespace Sjekk_programvare
{
    public partial class Systemsjekk : Form
    {
        /// <summary>
        /// An exception from any step not wrapped in its own try ends the rest of the selected
        /// path, passes through the catch at the bottom, aborts the splash thread and is rethrown
        /// to whoever raised the Load event.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // These are three separate ifs rather than else-ifs, but they test distinct
                // literals, so at most one body runs; any other menyvalg value runs no checks and
                // only ends the splash.
                if (variabler.menyvalg == "bst")
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // In this path the Calvidor_Total tab stays, while the Smartsenter tab
                    // (smart), the Smartsenter menu item and the other product tabs are removed,
                    // so only Calvidor Total results remain visible.
                    sjekk_calvidor_total();
                    tabControl1.TabPages.Remove(Systeminfo);
                    tabControl1.TabPages.Remove(Calvidor_Faktura);
                    tabControl1.TabPages.Remove(smart);
                    tabControl1.TabPages.Remove(this.nettbasert);
                    tabControl1.TabPages.Remove(takstnokkelen);
                    calvidorFakturaToolStripMenuItem.Visible = false;
                    qualeriaProsjektToolStripMenuItem.Visible = false;
                    smartSerienToolStripMenuItem.Visible = false;
                    takstnøkkelenToolStripMenuItem.Visible = false;
                    diverseToolStripMenuItem.Visible = false;

                    Cursor.Current = Cursors.Default;
                }

                if (variabler.menyvalg == "smartsenter")
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // This is the mirror of the "bst" path: smart stays and Calvidor_Total is
                    // removed, and toolStripMenuItem1 is hidden instead of
                    // smartSerienToolStripMenuItem.
                    sjekk_smartsenter();
                    tabControl1.TabPages.Remove(Systeminfo);
                    tabControl1.TabPages.Remove(Calvidor_Faktura);
                    tabControl1.TabPages.Remove(Calvidor_Total);
                    tabControl1.TabPages.Remove(this.nettbasert);
                    tabControl1.TabPages.Remove(takstnokkelen);
                    calvidorFakturaToolStripMenuItem.Visible = false;
                    qualeriaProsjektToolStripMenuItem.Visible = false;
                    toolStripMenuItem1.Visible = false;
                    takstnøkkelenToolStripMenuItem.Visible = false;
                    diverseToolStripMenuItem.Visible = false;

                    Cursor.Current = Cursors.Default;
                }

                if (variabler.menyvalg == "alt")
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // sjekk_calvidor_total and sjekk_smartsenter bump variabler.testteller
                    // themselves. antall_tester has to allow for their steps as well as the ones
                    // listed here.
                    sjekk_calvidor_total();
                    // sjekk_smartsenter continues the numbering where the Calvidor Total steps
                    // stopped. It adds no steps when its executable is missing, 4 when koblingOK
                    // is false, and 19 when the database checks run.
                    sjekk_smartsenter();

                    //Systeminfo

                    variabler.testteller++;
                    // Each step raises the counter first and then shows it, so with antall_tester
                    // at 40 and the counter at 23 this posts "Test 24 av 40 : Finner
                    // windowsversjon...".
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner windowsversjon...");
                    finn_windows_versjon();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker brukerkontokontroll...");
                    lbl_brukerkontokontroll.Text = sjekk_brukerkontokontroll();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker Adobe Reader...");
                    AdobeReader();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker Silverlight...");
                    // The Version value under the Silverlight key in HKLM is shown as is, and
                    // sjekk_mulige_feilkilder marks it red when the text contains "Ikke funnet".
                    lbl_silverlight.Text = Systeminstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Silverlight", "Version");

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker standard nettleser...");
                    // GetSystemDefaultBrowser supplies a file path, and
                    // FileVersionInfo.GetVersionInfo throws FileNotFoundException when nothing is
                    // there, which ends the "alt" path through the outer catch.
                    myFileVersionInfo = FileVersionInfo.GetVersionInfo(GetSystemDefaultBrowser());
                    // The description and version are joined by a newline character, so the label
                    // shows them on two lines.
                    lbl_nettleser.Text = myFileVersionInfo.FileDescription + '\n' +
                "Version number: " + myFileVersionInfo.FileVersion;

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker skjerminstillinger...");
                    skjerm();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker brukernavn...");
                    lbl_brukernavn.Text = WindowsIdentity.GetCurrent().Name;

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker windowsinnstillinger...");
                    maskinnavn();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker språkinstillinger...");
                    // sjekk_mulige_feilkilder later requires this display name to contain "Norsk",
                    // so any other current culture is flagged red.
                    lbl_spraak.Text = System.Globalization.CultureInfo.CurrentCulture.DisplayName;

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker administratorrettigheter...");
                    // Elevation is read only when variabler.xp is "nei"; otherwise
                    // lbl_administrator keeps whatever text it already had.
                    if (variabler.xp == "nei")
                    {
                        lbl_administrator.Text = UacHelper.IsProcessElevated.ToString();
                    }

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker ledig harddiskplass...");
                    Finn_ledig_plass();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker språkinstillinger...");
                    // lbl_datoformat is assigned again in the datoformat step below, and that
                    // later text is what sjekk_mulige_feilkilder reads.
                    lbl_datoformat.Text = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.ToString();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker windows brannmur...");
                    // Any exception from the firewall query becomes "Ikke funnet" so the remaining
                    // checks still run; Convert.ToString of the bool gives "True" or "False", and
                    // "True" is marked red later.
                    try
                    {
                        lbl_brannmur.Text = Convert.ToString(brannmur.IsWindowsFirewallOn);
                    }
                    catch (Exception)
                    {
                        lbl_brannmur.Text = "Ikke funnet";
                    }

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker datoformat...");
                    // ToString("d") formats today with the current culture's short date pattern,
                    // and the red check flags any result without a '.', so a pattern using slashes
                    // or dashes is marked.
                    lbl_datoformat.Text = System.DateTime.Now.ToString("d");

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker versjon av Windows installer...");
                    // The path is fixed on drive C, and the description and version are joined
                    // with no separator between them.
                    string fileName = @"C:\Windows\System32\msi.dll";
                    myFileVersionInfo = FileVersionInfo.GetVersionInfo(fileName);
                    lbl_windows_installer_versjon.Text = myFileVersionInfo.FileDescription + myFileVersionInfo.FileVersion;

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker versjon av powershell...");
                    txt_powershell.Text = sjekk_powershell_versjon();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker ledig minne...");
                    // The "Available MBytes" counter already reports megabytes, so no scaling is
                    // needed; Convert.ToInt64 rounds the float to the nearest whole number, for
                    // example 2047.6 becomes 2048.
                    PerformanceCounter ramCounter = new PerformanceCounter("Memory", "Available MBytes");
                    long ram = Convert.ToInt64(ramCounter.NextValue());
                    lb_ledig_minne.Text = Convert.ToString(ram) + " mb";

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker framework...");
                    // OpenSubKey returns null when this key does not exist, and GetSubKeyNames on
                    // null then throws NullReferenceException, ending the path through the outer
                    // catch.
                    string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";
                    // get the registry folder where the information about .Net framework is stored
                    using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(subkey))
                    {
                        // get the list of folder names that are installed down the key
                        string[] versionNames = ndpKey.GetSubKeyNames();
                        // The loop starts at index 1, so the first name GetSubKeyNames returns is
                        // not listed, and each remaining subkey adds one entry to lb_framework.
                        for (int i = 1; i <= versionNames.Length - 1; i++)
                        {
                            using (RegistryKey versionKey = ndpKey.OpenSubKey(versionNames[i]))
                            {
                                // GetValue returns null when a subkey has no SP value, and
                                // concatenating null adds nothing. A subkey named X with SP 1
                                // shows as "Microsoft .NET Framework X  SP1" with two spaces, and
                                // without SP as "Microsoft .NET Framework X  SP".
                                string temp_framework = "Microsoft .NET Framework "
                                    + versionNames[i]
                                    + "  SP" + versionKey.GetValue("SP");
                                lb_framework.Items.Add(temp_framework);
                            }
                        }
                    }

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker ip-adresse...");
                    ip.Text = GetIPAddress();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker Takstnøkkelen...");
                    sjekk_takstnokkelen();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker popupblokkering...");
                    // These three calls share one counter step, and the red check later expects
                    // lbl_IE_popup and lbl_google_popup to contain "Nei".
                    sjekk_google_toolbar();
                    ErGoogleToolbarPopupAktivert();
                    ErIEPopupAktivert();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker Calvidor Faktura...");
                    sjekk_calvidor_faktura();
                    // A Faktura file that was not found leaves its date label without a date,
                    // and the comparison then throws FormatException; the other checks go on.
                    try
                    {
                        sjekk_sannsynlig_datafil_faktura();
                    }
                    catch (FormatException)
                    {
                    }
                    // sjekk_kundenr runs whether or not the FormatException above was swallowed.
                    sjekk_kundenr();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker sqlbrowser...");
                    // sjekk_mulige_feilkilder later expects lbl_sqlbrowser to contain "Running"
                    // and leaves it uncoloured only then.
                    start_sqlbrowser();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker Citrix...");
                    // These three Citrix calls share one counter step, and lbl_citrix is marked
                    // red later when it contains "Ikke funnet".
                    sjekk_citrix_reciever();
                    sjekk_citrix_versjon();
                    sjekk_citrix_plugin();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker pdf...");
                    // FilTypeInfo is given the extension with its leading dot, and the PDF label
                    // is flagged red unless its text contains "AcroRd32".
                    lbl_pdfleser.Text = Filbehandling.FilTypeInfo(".pdf");
                    lbl_ica_leser.Text = Filbehandling.FilTypeInfo(".ica");
                    // The printer name is passed literally, so a printer installed under any other
                    // name is not matched.
                    pdfskriver.Text = Systeminstillinger.ErPrinterInstallert("Qualeria Calvidor PDF Printer");

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker nettverksdisker...");
                    // The list from FinnNettverksdisker replaces any earlier DataSource of
                    // nettverksmaskiner.
                    nettverksmaskiner.DataSource = Systeminstillinger.FinnNettverksdisker();
                    nettverksmaskiner.SelectedText = "";


                    // The red marking in sjekk_mulige_feilkilder reads the label texts filled in
                    // above.
                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker for mulige feilkilder...");
                    sjekk_mulige_feilkilder();

                    Cursor.Current = Cursors.Default;
                }

                // The splash thread is ended only after the whole selected test path has finished,
                // so the splash stays visible while the checks run. If an exception escapes from
                // above, the catch below ends it before rethrowing.
                splashthread.Abort();
            }
            catch (Exception)
            {
                // Abort is repeated here so the splash does not stay up after a failure, and the
                // bare throw rethrows the same exception with its stack trace intact.
                splashthread.Abort();
                throw;
            }
        }

        /// <summary>
        /// Labels are only ever turned red here, except lbl_bst_server, which is set black or red,
        /// so a label already red stays red even if its text is now fine. Checks of the form
        /// Contains(...) == false also flag an empty label.
        /// </summary>
        public void sjekk_mulige_feilkilder()
        {
            try
            {
                // String.Contains is ordinal and case-sensitive, so "vanlig" in lower case counts
                // as a mismatch and turns the label red.
                if (lbl_skjerm.Text.Contains("Vanlig") == false)
                { lbl_skjerm.ForeColor = System.Drawing.Color.Red; }

                if (lbl_brannmur.Text.Contains("True") == true)
                { lbl_brannmur.ForeColor = System.Drawing.Color.Red; }

                if (lbl_bst_remoteaccess.Text.Contains("Aktivert") == false)
                { lbl_bst_remoteaccess.ForeColor = System.Drawing.Color.Red; }

                if (lbl_usermode.Text.Contains("Mixed") == false)
                { lbl_usermode.ForeColor = System.Drawing.Color.Red; }

                if (lbl_bst_singleuser.Text.Contains("MULTI") == false)
                { lbl_bst_singleuser.ForeColor = System.Drawing.Color.Red; }

                if (lbl_sqlbrowser.Text.Contains("Running") == false)
                { lbl_sqlbrowser.ForeColor = System.Drawing.Color.Red; }

                if (lbl_bst_server_status.Text.Contains("Running") == false)
                { lbl_bst_server_status.ForeColor = System.Drawing.Color.Red; }

                if (lbl_IE_popup.Text.Contains("Nei") == false)
                { lbl_IE_popup.ForeColor = System.Drawing.Color.Red; }

                if (lbl_google_popup.Text.Contains("Nei") == false)
                { lbl_google_popup.ForeColor = System.Drawing.Color.Red; }

                // Both sides are lower-cased first, so "SRV\SQLEXPRESS" and "srv\sqlexpress" match
                // and give black, while any other difference gives red.
                if (lbl_bst_server.Text.ToLower() == lbl_bst_server_virtualstore.Text.ToLower())
                { lbl_bst_server.ForeColor = System.Drawing.Color.Black; }
                else
                { lbl_bst_server.ForeColor = System.Drawing.Color.Red; }

                if (lbl_silverlight.Text.Contains("Ikke funnet") == true)
                { lbl_silverlight.ForeColor = System.Drawing.Color.Red; }

                if (lbl_citrix.Text.Contains("Ikke funnet") == true)
                { lbl_citrix.ForeColor = System.Drawing.Color.Red; }

                if (lbl_spraak.Text.Contains("Norsk") == false)
                { lbl_spraak.ForeColor = System.Drawing.Color.Red; }

                if (lbl_skjerm.Text.Contains("Vanlig") == false)
                { lbl_skjerm.ForeColor = System.Drawing.Color.Red; }

                // lbl_hbsadmin_hbs turns red only when its text contains neither "Ikke funnet" nor
                // "Login funnet"; either phrase leaves it as it is.
                if (lbl_hbsadmin_hbs.Text.Contains("Ikke funnet") == false)
                {
                    if (lbl_hbsadmin_hbs.Text.Contains("Login funnet") == false)
                    {
                        lbl_hbsadmin_hbs.ForeColor = System.Drawing.Color.Red;
                    }
                }

                if (lbl_datoformat.Text.Contains(".") == false)
                { lbl_datoformat.ForeColor = System.Drawing.Color.Red; }

                if (lbl_pdfleser.Text.Contains("AcroRd32") == false)
                { lbl_pdfleser.ForeColor = System.Drawing.Color.Red; }

                // Only a text containing "False" is flagged, so an empty TCP label stays
                // uncoloured, the opposite of the checks that require a word.
                if (lbl_smart_tcp_enabled.Text.Contains("False") == true)
                { lbl_smart_tcp_enabled.ForeColor = System.Drawing.Color.Red; }

                if (lbl_bst_tcp_enabled.Text.Contains("False") == true)
                { lbl_bst_tcp_enabled.ForeColor = System.Drawing.Color.Red; }

                // ifc is filled by Smartsenter.sjekk_ifc only when the Smartsenter database checks
                // run; otherwise its text lacks "ok" unless something else set it, and it is
                // marked red.
                if (ifc.Text.Contains("ok") == false)
                { ifc.ForeColor = System.Drawing.Color.Red; }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged; when called from Form1_Load it reaches that
                // method's catch, which aborts the splash thread.
                throw;
            }
        }

        /// <summary>
        /// When the executable path from FinnSmartsenter_exe does not exist, the method only
        /// creates the smartsenter object and raises no counter. FinnSmartsenter_exe is called
        /// again each time the path is needed.
        /// </summary>
        public void sjekk_smartsenter()
        {
            smartsenter Smartsenter = new smartsenter();

            if (File.Exists(Smartsenter.FinnSmartsenter_exe()))
            {
                variabler.testteller++;
                SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker versjon av Smartsenter...");
                myFileVersionInfo = FileVersionInfo.GetVersionInfo(Smartsenter.FinnSmartsenter_exe());
                lbl_smartsenter_versjon.Text = myFileVersionInfo.FileDescription + myFileVersionInfo.FileVersion;

                variabler.testteller++;
                SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner SQLserver til Smartsenter...");
                // The server and database names come from the current user's Qualeria Settings
                // key; the server goes to both the label and variabler.smartsenter_server, the
                // database name only to variabler.
                lbl_smartsenter_server.Text = Systeminstillinger.finn_register_nøkkel_string("HKEY_CURRENT_USER\\Software\\Qualeria\\Settings", "Server");
                variabler.smartsenter_databasenavn = Systeminstillinger.finn_register_nøkkel_string("HKEY_CURRENT_USER\\Software\\Qualeria\\Settings", "Database");
                variabler.smartsenter_server = lbl_smartsenter_server.Text;
                // The Smartsenter connection strings are built from the server and database names
                // stored under the current user's Qualeria settings key, so both depend on what
                // that key holds for the logged-in Windows user.
                variabler.connectionStringSmartSenter = "Data Source=" + variabler.smartsenter_server + ";Initial Catalog=" + variabler.smartsenter_databasenavn + ";User ID=sa;Password=" + ConfigurationManager.AppSettings["smartsenter_sa_passord"];
                // The Prisbase string uses the same server and sa login but the fixed catalog
                // HBSPBSK.
                variabler.connectionStringSmartSenterPrisbase = "Data Source=" + variabler.smartsenter_server + ";Initial Catalog=HBSPBSK;User ID=sa;Password=" + ConfigurationManager.AppSettings["smartsenter_sa_passord"];

                // Only the main string is tested; if it cannot connect, both strings are rebuilt
                // with the smartsenter_sa_passord2 setting, so the Prisbase string always follows
                // the main one's outcome.
                if (sqlServerUtility.IsServerConnected(variabler.connectionStringSmartSenter) == false)
                {
                    variabler.connectionStringSmartSenterPrisbase = "Data Source=" + variabler.smartsenter_server + ";Initial Catalog=HBSPBSK;User ID=sa;Password=" + ConfigurationManager.AppSettings["smartsenter_sa_passord2"];
                    variabler.connectionStringSmartSenter = "Data Source=" + variabler.smartsenter_server + ";Initial Catalog=" + variabler.smartsenter_databasenavn + ";User ID=sa;Password=" + ConfigurationManager.AppSettings["smartsenter_sa_passord2"];
                }

                variabler.testteller++;
                SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om SQL kobling til Smartsenter fungerer...");
                // This second test uses whichever password is now in place. If it also fails and
                // no sqlinstancelogin form is open, a modal login for "Smartsenter" blocks loading
                // until it closes, and using disposes it afterwards.
                if (sqlServerUtility.IsServerConnected(variabler.connectionStringSmartSenter) == false)
                {
                    if (Is_Form_Loaded_Already("sqlinstancelogin") == false)
                    {
                        using (sqlinstancelogin sqll = new sqlinstancelogin("Smartsenter"))
                        {
                            sqll.ShowDialog();
                        }
                    }
                }

                variabler.testteller++;
                SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker Smartsenter installasjonsmappe...");
                // The install folder is the directory part of the executable path.
                lbl_smartsenter_install_mappe.Text = Path.GetDirectoryName(Smartsenter.FinnSmartsenter_exe());

                // The database checks run only when koblingOK is true; they raise the counter 15
                // more times, giving 19 with the 4 above.
                if (variabler.koblingOK == true)
                {
                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner brukere i Smartsenter...");
                    List<string> smartsenterbrukere = Smartsenter.finn_smartsenter_brukernavn();

                    brukere.DataSource = smartsenterbrukere;

                    // No increment comes before this status, so it repeats the number shown for
                    // the user lookup.
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker Smartsenter SQL instance...");
                    // datafil_smart.Text holds the path that the size and last-edited steps read
                    // back, so this assignment must stay before them.
                    datafil_smart.Text = Smartsenter.hente_sti_sqlinstanceSmart();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker Smartsenter SQL server versjon...");
                    Sqlserver_versjon_smartsenter.Text = Smartsenter.sjekk_sqlserver_versjon_smartsenter();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker NS 3420...");
                    txt_ns3420.Text = Smartsenter.Sjekk_NS3420();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker collation på sql server for Smart ...");
                    collation_smart.Text = Smartsenter.sjekk_collation_smartsenter();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker størrelse på datafil for Smartsenter...");
                    datafil_smart_storrelse.Text = Filbehandling.filstorrelse(datafil_smart.Text);

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker når datafil for Smartsenter er sist redigert...");
                    datafil_smart_sist_redigert.Text = Filbehandling.fil_sist_redigert(datafil_smart.Text);

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker antall prosjekter i Smartsenter...");
                    txt_antall_smart_prosjekter.Text = Smartsenter.antall_smart_prosjekter();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finn siste prosjekt i Smartsenter...");
                    txt_smart_siste_prosjekt.Text = Smartsenter.finn_siste_prosjekt_smartsenter();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner åpningskode i Smartsenter...");
                    txt_apningskode.Text = Smartsenter.apningskode();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om lagre dokumenter i Smartsenter er aktivert...");
                    txt_lagre_dokumenter.Text = Smartsenter.sjekk_lagre_dokumenter();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om HBSadmin finnes i HBS database...");
                    lbl_hbsadmin_hbs.Text = Smartsenter.finnes_hbsadmin();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om Smartsenter er startet...");
                    lbl_smart_startet.Text = Smartsenter.Sjekk_om_smart_er_startet();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Finner dynamisk port for Smartsenter...");
                    lbl_smartsenter_dynamisk_port.Text = Smartsenter.finn_smartsenter_dynamisk_port();

                    variabler.testteller++;
                    SplashScreen.UpdateStatusText("Test " + variabler.testteller.ToString() + " av " + variabler.antall_tester + " : Sjekker om IFC instillinger er riktigte...");
                    ifc.Text = Smartsenter.sjekk_ifc();

                    // The counter is raised after the last check without posting a status of its
                    // own.
                    variabler.testteller++;
                }

                // koblingOK is set true whenever the executable was found, whichever branch ran,
                // so the next call starts from true.
                variabler.koblingOK = true;
            }
        }
    }
}
