/*
 * Menu handlers on the main form that carry out support tasks on a workstation. They rename and
 * compact data files, rewrite ini and registry settings, and run delete statements and scripts
 * against the SQL Server databases found through helper classes. Others open system tools and web
 * pages or make zip backups. Paths come from the form when a handler runs: openFileDialog1 is
 * shared by several handlers, and labels such as datafil_smart and lbl_installasjonsmappe_bst
 * supply folders and files found earlier. Some handlers catch errors and show a message, while
 * many rethrow them unchanged.
 */
using System;
using System.IO;
using System.Management;
using System.Net;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using System.Text;
using System.Runtime.InteropServices;
using System.Resources;
using System.DirectoryServices;
using Ini;

namespace Sjekk_programvare
{ 
    public partial class Systemsjekk : System.Windows.Forms.Form
    {
		/// <summary>
		/// After a yes answer, deletes every row of lisenssjekk_uk, since the statement has no
		/// WHERE clause, and shows a code made of today's date digits followed by a fixed suffix.
		/// Any exception, from the connection string helper or the database, ends in the same short
		/// failure message and its details are dropped.
		/// </summary>
		private void fjernLisensPåUKModulToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("Er du sikker på at du vil fjerne lisensen?", "Fjern lisens...", MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.Yes)
			{
				try
				{
					string dag = DateTime.Now.Day.ToString();
					// Day and month are padded to two digits and the year is cut to its last two,
					// so the code starts with six digits in ddMMyy order; day 7 of month 3 gives
					// "0703" before the year digits.
					if (dag.Length<2) dag = "0" + dag;
					string maaned = DateTime.Now.Month.ToString();
					if (maaned.Length<2) maaned = "0" + maaned;
					string aar = DateTime.Now.Year.ToString();
					aar = aar.Substring(aar.Length - 2);
					
					string avinstalleringskode = dag + maaned + aar + "qualeria";

					
					string connectionstring = BstConnection.Connectionstring_bst();
					SqlConnection cn = new SqlConnection(connectionstring);
					SqlCommand cm = new SqlCommand();
					cm.Connection = cn;
					cm.CommandText = "Delete from lisenssjekk_uk";
					cn.Open();
					// ExecuteScalar runs the DELETE; with no result set its return value is null
					// and is not used.
					Object returnValue = cm.ExecuteScalar();
					// Close and Dispose are reached only on success; an exception jumps past them
					// to the catch.
					cn.Close();
					cn.Dispose();
					MessageBox.Show("Lisens på UK modul er nå fjernet!\nAvinstalleringskode = "+avinstalleringskode);
				}
				catch (Exception)
				{
					MessageBox.Show("Klarte ikke å fjerne lisens.");
				}

			}
		}

		/// <summary>
		/// Opens a web page in the default browser and then tells the user to run the IFC file
		/// through an external optimizer before importing again. A failure to start the browser
		/// shows the exception message instead.
		/// </summary>
		private void iFCSystemOutOfMemoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process myProcess = new Process();


			try
			{
				// true is the default, but it is important not to set it to false
				myProcess.StartInfo.UseShellExecute = true;
				myProcess.StartInfo.FileName = "http://www.solibri.com/solibri-ifc-optimizer.html";
				myProcess.Start();
				MessageBox.Show("Kjør IFC fil igjennom det installerte programmet (Solibri) og så prøv import på nytt.");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Lets the user pick an .mdb file, renames it with an _orginal suffix and compacts that
		/// renamed copy back to the original path, so the repaired file takes the old name and the
		/// copy stays beside it. For C:\data\fil.mdb the copy becomes C:\data\fil_orginal.mdb.
		/// Cancelling the dialog does nothing.
		/// </summary>
		public void ReparerAccessDatabase()
		{
			try
			{
				openFileDialog1.Title = "Velg datafil";
				openFileDialog1.FileName = "";
				openFileDialog1.InitialDirectory = "C:\\";
				openFileDialog1.Filter = "Datafiler (*.mdb)|*.mdb";
				DialogResult result = openFileDialog1.ShowDialog();
				if (result == DialogResult.OK)
				{
					string gammelfil = openFileDialog1.FileName;
					string nyfil = Path.GetDirectoryName(gammelfil) + "\\" + Path.GetFileNameWithoutExtension(gammelfil) + "_orginal" + Path.GetExtension(gammelfil);
					// The rename comes first because Jet compaction writes a new file at the
					// destination, which must not already exist. File.Move throws if an _orginal
					// file from an earlier run is still there, and the data file is then left as
					// it was.
					File.Move(gammelfil, nyfil);
					JRO.JetEngine engine = new JRO.JetEngine();
                    string Source_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + nyfil;
                    string Dest_conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + gammelfil;
                    // The source is the renamed file and the destination is the original path. The
                    // _orginal file stays on disk as the untouched copy. Both use the Jet 4.0
                    // provider, so only .mdb files are expected. If the compaction fails, the file
                    // gets its old name back before the error goes on.
                    try
                    {
                        engine.CompactDatabase(Source_conn, Dest_conn);
                    }
                    catch (Exception)
                    {
                        File.Move(nyfil, gammelfil);
                        throw;
                    }
					MessageBox.Show("Datafilen er nå komprimert/reparert.");
				}
			}
			catch (Exception)
			{
				// The exception goes on to the menu handler. A failed compaction has already moved
				// the data file back to its own name.
				throw;
			}
		}

		/// <summary>
		/// Both menu entries run the same repair, and each opens the shared file dialog anew.
		/// </summary>
		private void reparerDatafilToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReparerAccessDatabase();
		}

		private void reparerDatafilToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			ReparerAccessDatabase();
		}

		private void reparerDatafilToolStripMenuItem2_Click(object sender, EventArgs e)
		{

		}

		private void åpneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Process.Start with a bare file name lets the shell find the program or snap-in; the
			// event viewer handler below works the same way.
			System.Diagnostics.Process.Start("taskmgr.exe");
		}

		private void åpneWindowsEventLoggToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("eventvwr.msc");
		}

		

		/// <summary>
		/// Writes "0" to BypassSaveAs under the PDF printer's key in HKEY_CURRENT_USER. The helper
		/// reports the outcome as a bool rather than throwing, so a false result leads to the
		/// message asking the user to run as administrator.
		/// </summary>
		private void lagreSomVedPdfutskriftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool oppdatert = Systeminstillinger.oppdater_nokkel_i_registeret("HKEY_CURRENT_USER\\Software\\Qualeria Calvidor PDF Printer", "BypassSaveAs", "0");
			if (oppdatert) MessageBox.Show("Utført!");
			else MessageBox.Show("Dette fungerte dårlig. Prøv å kjør dette programmet som Administrator.");
		}

		/// <summary>
		/// nettbasert.StartNedlasting is handed a page address; the handlers further down use the
		/// same call for other download and login pages.
		/// </summary>
		private void lastNedAdobeReaderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nettbasert nettet = new nettbasert();
			nettet.StartNedlasting("http://get.adobe.com/no/reader/");  
		}

		private void fTPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Reads the whole local file into memory, opens an FTP upload request to the given full
		/// remote path with the given credentials and writes the bytes to the request stream.
		/// Returns true once the stream is closed and false on any exception, such as a missing
		/// local file or a refused connection, so the caller gets no error details.
		/// </summary>
		public bool UploadFile(string FileToUpload, string FtpPathOnTargetServer, string UserName, string Password)
        {
            try
            {
                FtpWebRequest ftpClient = (FtpWebRequest)FtpWebRequest.Create(FtpPathOnTargetServer);
                ftpClient.Credentials = new System.Net.NetworkCredential(UserName, Password);
                ftpClient.Method = System.Net.WebRequestMethods.Ftp.UploadFile;

                Byte[] fileContents = System.IO.File.ReadAllBytes(FileToUpload);
                Stream requestStream = ftpClient.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);

                requestStream.Close();
				requestStream.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

		/// <summary>
		/// Passes the chosen .dll path to Filbehandling.RegistrereDll, and cancelling does nothing.
		/// The unregister handler further down sets up the same dialog the same way.
		/// </summary>
		private void registrereDLLfilToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog1.Title = "Velg dll";
			openFileDialog1.FileName = "";
			openFileDialog1.InitialDirectory = "C:\\";
			openFileDialog1.Filter = "Alle dll-filer (*.dll)|*.dll";
			DialogResult result = openFileDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				Filbehandling.RegistrereDll(openFileDialog1.FileName);
			}

		}

		private void ryddOppToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BstConnection.RyddOpp();
		}

		private void lb_datafiler_qualeria_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void Registerinnstillinger_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void Brukermappe_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Runs the chosen setup file with arguments that skip the reboot-required check and select
		/// the install action. Only title and file name are reset here, so the dialog keeps the
		/// filter and starting folder of whichever handler used it last.
		/// </summary>
		private void installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog1.Title = "Velg installasjonsfil";
			openFileDialog1.FileName = "";
			DialogResult result = openFileDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				string start_fil = openFileDialog1.FileName;
				System.Diagnostics.Process.Start(start_fil, "/SkipRules=RebootRequiredCheck /ACTION=install");
			}
		}

		private void lastNed7zipToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nettbasert nettet = new nettbasert();
			nettet.StartNedlasting("http://www.7-zip.org/");
		}

		private void gåTilHoltesSinNedlastingssideToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nettbasert nettet = new nettbasert();
			nettet.StartNedlasting("http://www.produsent-nett.example/no/support/nedlastinger/");
		}

		private void gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nettbasert nettet = new nettbasert();
			nettet.StartNedlasting("https://login.online-produkter.example");
		}

		private void lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nettbasert nettet = new nettbasert();
			nettet.StartNedlasting("http://www.produsent-nett.example/uploads/documents/Nedlastninger/Calvidor/Qualeria_Calvidor_PDF_Printer.zip");
		}

		private void innholdIRutinerPåKSErBorteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The script file lives in the roaming application data folder; a file left from an
			// earlier run is deleted before it is written again.
			string filnavn_til_fix_ks = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FixRutiner.sql";
			filbehandling filbs = new filbehandling();
			DatabaseQueries bs = new DatabaseQueries();

			if (File.Exists(filnavn_til_fix_ks))
			{
				filbs.slettfil(filnavn_til_fix_ks);
			}

			StreamWriter sw = new StreamWriter(filnavn_til_fix_ks);
			sw.WriteLine("DELETE FROM KS_kapitler_arkiv");
			sw.WriteLine("DELETE FROM KS_kapitler");
			// TextControl rows are found through a subquery on KS_dokumenter, so this line must
			// run before KS_dokumenter is emptied; swapped, the subquery would find no GUIDs and
			// the text rows would remain.
			sw.WriteLine("delete from TextControl where Guid IN (SELECT txtextdoc_guid from KS_dokumenter)");
			sw.WriteLine("DELETE FROM KS_dokumenter");
			// Also removes the db_operasjoner_run row named konv_rut_1083, so the database no
			// longer holds a record of that operation.
			sw.WriteLine("DELETE FROM db_operasjoner_run WHERE navn = 'konv_rut_1083'");
			// The writer is closed before the file is read back so the whole script is on disk; an
			// exception while writing happens outside the try.
			sw.Close();
			try
			{

				FileInfo fileInfo = new FileInfo(filnavn_til_fix_ks);
				String script;
				using (StreamReader leser = fileInfo.OpenText())
					script = leser.ReadToEnd();
				using (var con = new SqlConnection(bs.Connectionstring_bst()))
				{
					var server = new Microsoft.SqlServer.Management.Smo.Server(new Microsoft.SqlServer.Management.Common.ServerConnection(con));
					// SMO's ServerConnection.ExecuteNonQuery sends the whole script text in one
					// call over a connection built from the DatabaseQueries connection string, and
					// the using block disposes that connection afterwards.
					server.ConnectionContext.ExecuteNonQuery(script);
				}
				MessageBox.Show("Oppryddingen er ferdig. Du må nå sjekke at mappen til tilleggsdokumenter er satt riktig før du prøver å åpne KS på nytt");

			}
			catch (Exception)
			{
				throw;
			}	
		}

		private void lastNedManagementStudioExpressV2008R232BitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nettbasert nettet = new nettbasert();
			// The download address is picked by the operating system's bitness, with one link for
			// 64-bit Windows and another for 32-bit.
			if (sjekk_windows_bit.Is64BitOperatingSystem)
				nettet.StartNedlasting("http://go.microsoft.com/fwlink/?LinkId=186790&clcid=0x409");
			else
				nettet.StartNedlasting("http://go.microsoft.com/fwlink/?LinkId=186789&clcid=0x409");
		}

		private void oppretttempMappeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				filbehandling filb = new filbehandling();
				filb.opprettmappe("c:\\temp");
				MessageBox.Show("Mappen er nå forsøkt opprettet");
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void endreDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CalvidorFaktura fakt = new CalvidorFaktura();
			fakt.Show();
		}

		private void lastOppSystemloggTilFTPToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Reads the install folder from HKEY_LOCAL_MACHINE, taking the Wow6432Node branch on
		/// 64-bit Windows where settings of 32-bit programs live. It then renames the Data
		/// subfolder to Data_gammel and creates an empty Data folder in its place.
		/// </summary>
		private void giDatamappeNyttNavnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string installasjonssti;
			if (sjekk_windows_bit.Is64BitOperatingSystem)
			{
				installasjonssti = Systeminstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Calvidor\\Calvidor 1.0\\Calvidor Grunnmodul", "InstallDir");
			}
			else
			{
				installasjonssti = Systeminstillinger.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Calvidor\\Calvidor 1.0\\Calvidor Grunnmodul", "InstallDir");
			}

			// The registry value is joined directly to "Data", so it must end with a separator:
			// "C:\App\" gives "C:\App\Data" and "C:\App\Data_gammel".
			installasjonssti = installasjonssti + "Data";
			string gammel_installasjonssti = installasjonssti + "_gammel";
			
			try
			{
				// Directory.Move throws if Data_gammel already exists or files in Data are held
				// open. The catch then shows one message covering missing rights and an attached
				// database, and no new folder is made.
				System.IO.Directory.Move(installasjonssti, gammel_installasjonssti);
				filbehandling filb = new filbehandling();
				filb.opprettmappe(installasjonssti);
				MessageBox.Show("Da har vi gitt datamappen ett nytt navn og en ny tom datamappe er blitt opprettet");
			}
			catch (Exception)
			{
				MessageBox.Show("Dette gikk ikke så bra. Enten så mangler du rettigheter eller så er databasen tilkoblet.");
			}
		}

		/// <summary>
		/// Points both copies of the ini file, the one in the Bin subfolder of the install folder
		/// and the VirtualStore one, at the loopback address while keeping the SQL Server instance
		/// name.
		/// </summary>
		private void settDataområdeTil127001IInifilerToolStripMenuItem_Click(object sender, EventArgs e)
		{ //127.0.0.1
			try
			{
				string inifil_virtualstore = BstConnection.Finn_bst_inifil_virtualstore();
				string inifil_installasjonsmappe = lbl_installasjonsmappe_bst.Text + "\\Bin\\Calvidor.ini";
				string datasrc = BstConnection.Finn_bst_instance();
				string[] verdier = datasrc.Split('\\');
				// A default instance has no \INSTANCE part and keeps none.
				datasrc = verdier.Length > 1 ? "\\" + verdier[1] : "";

				inifiler ini = new inifiler(inifil_installasjonsmappe);
				ini.IniWriteValue("db", "datasrc", "127.0.0.1" + datasrc);
				
				ini = new inifiler(inifil_virtualstore);
				ini.IniWriteValue("db", "datasrc", "127.0.0.1" + datasrc);

				MessageBox.Show("Inifiler er oppdatert.");
			}
			catch (Exception)
			{
				
				throw;
			}
				
		}

		/// <summary>
		/// Works like the loopback handler, but the server part becomes the computer name shown in
		/// lbl_maskinnavn. "PC01\SQLEXPRESS" with machine name "KONTOR" writes "KONTOR\SQLEXPRESS"
		/// to both ini files, and an instance string without a backslash writes the bare machine
		/// name.
		/// </summary>
		private void settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				string maskinnavn = lbl_maskinnavn.Text;
				string inifil_virtualstore = BstConnection.Finn_bst_inifil_virtualstore();
				string inifil_installasjonsmappe = lbl_installasjonsmappe_bst.Text + "\\Bin\\Calvidor.ini";
				string datasrc = BstConnection.Finn_bst_instance();
				string[] verdier = datasrc.Split('\\');
				datasrc = maskinnavn + (verdier.Length > 1 ? "\\" + verdier[1] : "");

				inifiler ini = new inifiler(inifil_installasjonsmappe);
				ini.IniWriteValue("db", "datasrc", datasrc);

				ini = new inifiler(inifil_virtualstore);
				ini.IniWriteValue("db", "datasrc", datasrc);

				MessageBox.Show("Inifiler er oppdatert.");
			}
			catch (Exception)
			{
				
				throw;
			}
		}

		/// <summary>
		/// Copies the datasrc, uid, pwd and winlogon keys of the db section from the VirtualStore
		/// ini into the install folder's ini, so both files end up with the same connection
		/// settings. All four keys are read before the variable is pointed at the second file.
		/// </summary>
		private void gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				string inifil_virtualstore = BstConnection.Finn_bst_inifil_virtualstore();
				string inifil_installasjonsmappe = lbl_installasjonsmappe_bst.Text + "\\Bin\\Calvidor.ini";
				inifiler ini = new inifiler(inifil_virtualstore);

				string datasrc = ini.IniReadValue("db", "datasrc");
				string uid = ini.IniReadValue("db", "uid");
				string pwd = ini.IniReadValue("db", "pwd");
				string winlogon = ini.IniReadValue("db", "winlogon");

				ini = new inifiler(inifil_installasjonsmappe); 

				ini.IniWriteValue("db", "datasrc", datasrc);
				ini.IniWriteValue("db", "uid", uid);
				ini.IniWriteValue("db", "pwd", pwd);
				ini.IniWriteValue("db", "winlogon", winlogon);

				MessageBox.Show("Inifiler er oppdatert.");
			}
			catch (Exception)
			{

				throw;
			}
		}

		/// <summary>
		/// Only opens the server-picker form without waiting for it; the ini change itself happens
		/// in that form.
		/// </summary>
		private void bestemSelvDataområdeIInifilerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				VelgSQLserver vv = new VelgSQLserver();
				vv.Show();
			}
			catch (Exception)
			{
				
				throw;
			}
		}

		private void loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens Explorer at the SQL Server setup log folder under the default Program
				// Files path, and an error starting Explorer is shown as a message.
				System.Diagnostics.Process.Start("explorer.exe","C:\\Program Files\\Microsoft SQL Server\\100\\Setup Bootstrap\\Log\\");
				
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				nettbasert nettet = new nettbasert();
				// Places an internet shortcut named Fagtorget on the desktop through nettbasert;
				// an exception is rethrown and the success message is skipped.
				nettet.urlShortcutToDesktop("Fagtorget", "http://www.kunnskapsportal.example/");
				MessageBox.Show("Da har snarveien blitt opprettet");
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void lagSnarveiTilQualeriaOnlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				nettbasert nettet = new nettbasert();
				nettet.urlShortcutToDesktop("Qualeria online", "https://login.online-produkter.example");
				MessageBox.Show("Da har snarveien blitt opprettet");
			}
			catch (Exception)
			{

				throw;
			}
		}

		/// <summary>
		/// Rebuilds the hbsadmin login and its users in the hbs and HBSPBSK databases. Calls for
		/// hbs pass the connection string from smartsenter, while the HBSPBSK user calls pass the
		/// one from variabler. Dropping connections, users and the login comes before the login,
		/// users and db_owner rights are created again. A failure stops the sequence at that point
		/// and leaves the earlier steps done.
		/// </summary>
		private void cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				smartsenter sm = new smartsenter();
				string con_string = sm.Connectionstring_smartsenter();
				string conn_smartsenter_hbspbsk = variabler.connectionStringSmartSenterPrisbase;
				SqlServerUtility ssu = new SqlServerUtility();
				ssu.dropp_alle_tilkoblinger("hbs", con_string, @"\dropp_tilkoblinger_hbs.sql");
				ssu.dropp_alle_tilkoblinger("HBSPBSK", con_string, @"\dropp_tilkoblinger_HBSPBSK.sql");
				ssu.slett_bruker("hbs", "hbsadmin",con_string);
				ssu.slett_bruker("HBSPBSK", "hbsadmin", conn_smartsenter_hbspbsk);
				ssu.slett_tilkobling_til_bruker("hbs");
				ssu.slett_tilkobling_til_bruker("HBSPBSK");
				ssu.slett_hbsadmin_login();
				ssu.lag_hbsadmin_login();
				ssu.sett_login_check_policy_off("hbsadmin",con_string);
				ssu.sett_login_expiration_off("hbsadmin",con_string);
				ssu.lag_bruker("hbsadmin", con_string);
				ssu.lag_bruker("hbsadmin", conn_smartsenter_hbspbsk);
				ssu.gi_rettigheter_til_bruker("hbs", "hbsadmin","db_owner");
				ssu.gi_rettigheter_til_bruker("HBSPBSK", "hbsadmin", "db_owner");
				MessageBox.Show("hbsadmin bruker er nå lagt inn på nytt");
			}
			catch (Exception)
			{
				
				throw;
			}
		}

		private void klarerIkkeÅÅpneKalkulasjonToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				String kalk_sti;
				kalk_sti = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Qualeria_as\\SmartKalk.exe_Url_diuhzqrc3c0a4s21alv4y41egfblk0sd\\";
				smartsenter sm = new smartsenter();
				// The version info is stored in the form's myFileVersionInfo field, so other code
				// on the form sees the last value read here.
				myFileVersionInfo = FileVersionInfo.GetVersionInfo(sm.FinnSmartsenter_exe());
				string versjon = myFileVersionInfo.FileVersion;
				kalk_sti += versjon;
				if (System.IO.Directory.Exists(kalk_sti))
				{
					// The folder is deleted recursively with all its contents, and a missing
					// folder only produces a message.
					System.IO.Directory.Delete(kalk_sti, true);
					MessageBox.Show("Du kan nå prøve å åpne kalkulasjonen på nytt");
				}
				else MessageBox.Show("Fant ikke mappen som skulle slettes. Den er kanskje allerede slettet?");
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void leggTilIRegisterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (sjekk_windows_bit.Is64BitOperatingSystem)
				{
					// Writes a fixed InstallDir path: the Program Files (x86) one under
					// Wow6432Node on 64-bit Windows, and the Program Files one otherwise.
					// Registry.SetValue creates the key when it is missing but needs write access
					// to HKEY_LOCAL_MACHINE; on failure the user sees the administrator hint and
					// the exception is rethrown.
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Calvidor\\Calvidor 1.0\\Calvidor Grunnmodul", "InstallDir", "C:\\Program Files (x86)\\Calvidor\\Calvidor Total");
				}
				else
				{
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Calvidor\\Calvidor 1.0\\Calvidor Grunnmodul", "InstallDir", "C:\\Program Files\\Calvidor\\Calvidor Total");
				}
				MessageBox.Show("Da er registerinnstillinger lagt inn.");
			}
			catch (Exception)
			{
				MessageBox.Show("Dette gikk ikke så bra. Kjører du dette programmet som administrator?");
				throw;
			}
		}

		private void avregistrereDLLfilToolStripMenuItem_Click(object sender, EventArgs e)
		{
				openFileDialog1.Title = "Velg dll";
				openFileDialog1.FileName = "";
				openFileDialog1.InitialDirectory = "C:\\";
				openFileDialog1.Filter = "Alle dll-filer (*.dll)|*.dll";
				DialogResult result = openFileDialog1.ShowDialog();
				if (result == DialogResult.OK)
				{
					Filbehandling.AvRegistrereDll(openFileDialog1.FileName);
				}
		}

		private void filoverføringToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FtpTransferForm ftps = new FtpTransferForm();
			ftps.Show();
		}

		private void klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SqlbrukereSmartsenter sqlbs = new SqlbrukereSmartsenter();
			sqlbs.Show();
		}

		/// <summary>
		/// Asks for a source folder and then a target folder, returning at the first cancelled
		/// dialog. It then zips the source folder into a file in the target folder named
		/// sikkerhetskopi plus the string from dagens_dato_uten_skilletegn and .zip.
		/// </summary>
		private void lagSikkerhetskopiAvValgtMappeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("NB! Det vil kun tas sikkerhetskopi av filer og ikke eventuelle undermapper som ligger i valgt mappe");
			string kildemappe = "";
			using (System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
			{
				folderBrowserDialog1.Description = "Velg hvilken mappe som det skal lagres sikkerhetskopi av";
				folderBrowserDialog1.ShowNewFolderButton = false;
				folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;

				if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					kildemappe = folderBrowserDialog1.SelectedPath;
				}
				else
				{
					return;
				}
			}
			
			string målmappe = "";
			using (System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
			{
				folderBrowserDialog1.Description = "Så må du velge hvor sikkerhetskopien skal lagres";
				folderBrowserDialog1.ShowNewFolderButton = false;
				folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;

				if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					målmappe = folderBrowserDialog1.SelectedPath;
				}
				else
				{
					return;
				}
			}
			filbehandling filb = new filbehandling();
			filb.lag_zipfil_av_mappe(kildemappe, målmappe + "\\sikkerhetskopi" + dagens_dato_uten_skilletegn() + ".zip");
			MessageBox.Show("En sikkerhetskopi er nå laget og den ligger i mappen " + målmappe);
		}

		private void sikkerhetskopiToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		private void qualeriaProsjektToolStripMenuItem_Click(object sender, EventArgs e)
		{
			holteprosjekt holtpro = new holteprosjekt();
			holtpro.Show();
		}

		/// <summary>
		/// After a yes answer, removes an installation by hand: it detaches its two databases,
		/// renames the data and log files, the install folder and cached per-user program folders,
		/// and deletes its registry keys. The form closes at the end whether the answer was yes or
		/// no. An error shows its message and is rethrown before Close is reached.
		/// </summary>
		private void fjernRegisterinnstillingerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("Bør kun kjøres hvis vanlig avinstallasjon ikke fungerer. Er du sikker på at du vil fjerne SmartSenter?", "Fjerne", MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.Yes)
			{
				try
				{
					// The database and file steps run only when the data file label does not
					// contain "Ikke funnet"; the registry steps below run in both cases.
					if (!datafil_smart.Text.Contains("Ikke funnet")) // bare gjør det hvis vi har funnet database
					{
						SqlServerUtility ssu = new SqlServerUtility();
						
						// SmartSenter-database
						smartsenter sm = new smartsenter();
						string conn_smartsenter = sm.Connectionstring_smartsenter();
						ssu.dropp_alle_tilkoblinger("Hbs", conn_smartsenter, @"\dropp_tilkoblinger_smartsenter_hbs.sql");
						ssu.dropp_alle_tilkoblinger("HBSPBSK", conn_smartsenter, @"\dropp_tilkoblinger_smartsenter_HBSPBSK.sql");
						ssu.koble_fra_database("Hbs", conn_smartsenter, @"\koble_fra_smartsenter.sql");

						// The second database is reached by swapping the catalog in the same
						// connection string, so "...Catalog=hbs;..." becomes
						// "...Catalog=HBSPBSK;...". StringBuilder.Replace is case-sensitive, so a
						// string holding "Catalog=Hbs" passes unchanged.
						StringBuilder sb = new StringBuilder(conn_smartsenter);
						sb.Replace("Catalog=hbs", "Catalog=HBSPBSK");
						ssu.koble_fra_database("HBSPBSK", sb.ToString(), @"\koble_fra_smartsenter_prisbase.sql");

						if (File.Exists(datafil_smart.Text))
						{
							string gammelfil = datafil_smart.Text;
							// After both databases are detached, the data file gets an _old
							// suffix: D:\Data\Hbs.mdf becomes D:\Data\Hbs_old.mdf.
							string nyfil = Path.GetDirectoryName(gammelfil) + "\\" + Path.GetFileNameWithoutExtension(gammelfil) + "_old" + Path.GetExtension(gammelfil);
							File.Move(gammelfil, nyfil);
						}

						// The log file lies in the same folder as the data file.
						string loggfil = Path.GetDirectoryName(datafil_smart.Text) + "\\" + Path.GetFileNameWithoutExtension(datafil_smart.Text);
						// With the same example the log file checked is D:\Data\Hbs_log.LDF, which
						// is renamed to Hbs_log_old.LDF.
						if (File.Exists(loggfil + "_log.LDF"))
						{
							File.Move(loggfil + "_log.LDF", loggfil + "_log_old.LDF");
						}
						// The install folder is kept under a new name with an underscore and the
						// date string appended.
						if (Directory.Exists(lbl_smartsenter_install_mappe.Text))
							Directory.Move(lbl_smartsenter_install_mappe.Text, lbl_smartsenter_install_mappe.Text + "_" + dagens_dato_uten_skilletegn());

						
						// Endre navn på eventuelle eksisterende SmartKalk- installasjoner
						string localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Qualeria_as";
						// Directory.GetDirectories throws when this folder under local application
						// data is missing. The exception reaches the outer catch, is shown and
						// rethrown, and no registry key is removed.
						string[] undermapper = Directory.GetDirectories(localAppDataPath);
						foreach (string undermappe in undermapper)
						{
							if (undermappe.Contains("SmartSenter.exe")) // gjelder smartkalk
							{
								// Directory.Move throws when its target exists, so a folder
								// already renamed on the same date is deleted first; running twice
								// in one day keeps only the latest copy.
								if (Directory.Exists(undermappe + "_" + dagens_dato_uten_skilletegn()))
									Directory.Delete(undermappe + "_" + dagens_dato_uten_skilletegn(), true);
								// Only the matching folders are given the date suffix.
								Directory.Move(undermappe, undermappe + "_" + dagens_dato_uten_skilletegn());
							}
						}
					}
					
					// Only the Settings subkey under the current user's software key is removed
					// for the user part.
					systeminstillinger sis = new systeminstillinger();
					
					//Slette registerinnstillingene

					// kun current_user
					sis.currentuser_slett_nokkel_i_registeret("Software\\Qualeria", "Settings");

					// Registerinnstillinger hvis 64bit
					if (sjekk_windows_bit.Is64BitOperatingSystem)
					{
						// On 64-bit Windows the keys of a 32-bit installer sit under Wow6432Node,
						// so the bitness decides which set of Install and uninstall entries is
						// deleted.
						sis.LocalMachine_slett_nokkel_i_registeret("SOFTWARE\\Wow6432Node\\Qualeria Calvidor\\", "Install");
						sis.LocalMachine_slett_nokkel_i_registeret("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\", "{3F620DD6-EC80-4647-A599-B7E519681FDD}");
						sis.LocalMachine_slett_nokkel_i_registeret("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\InstallShield Uninstall Information\\", "{3F620DD6-EC80-4647-A599-B7E519681FDD}");

					}
					else // De andre registernøklene (32 bit)
					{
						sis.LocalMachine_slett_nokkel_i_registeret("SOFTWARE\\Qualeria Calvidor\\", "Install");
						sis.LocalMachine_slett_nokkel_i_registeret("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\", "{3F620DD6-EC80-4647-A599-B7E519681FDD}");
						sis.LocalMachine_slett_nokkel_i_registeret("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\InstallShield Uninstall Information\\", "{3F620DD6-EC80-4647-A599-B7E519681FDD}");

					}

					// Felles for 32 og 64
					sis.LocalMachine_slett_nokkel_i_registeret("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\", "{3F620DD6-EC80-4647-A599-B7E519681FDD}");

					try
					{
						// DeleteSubKeyTree throws when the key is missing or access is denied, and
						// the empty catch lets the remaining deletions run in either case.
						Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Products\\6DD026F308CE74645A997B5E9186F1DD");
					}
					catch (Exception)
					{
					}
					// The same product code is removed both under
					// HKEY_LOCAL_MACHINE\SOFTWARE\Classes and under HKEY_CLASSES_ROOT.
					sis.LocalMachine_slett_nokkel_i_registeret("SOFTWARE\\Classes\\Installer\\Products\\","6DD026F308CE74645A997B5E9186F1DD");
					
					sis.Classes_Root_slett_nokkel_i_registeret("Installer\\Products\\", "6DD026F308CE74645A997B5E9186F1DD");

					MessageBox.Show("Ferdig!");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					throw;
				}
			}
			Close();
		}

		private void dLLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nettbasert nettet = new nettbasert();
			nettet.StartNedlasting("http://www.microsoft.com/en-us/download/details.aspx?id=29");
		}

		private void giDatafilerNyttNavnToolStripMenuItem_Click(object sender, EventArgs e)
		{

			// Renames Hbs.mdf, in the folder of the data file shown in datafil_smart, to
			// Hbs_orginal.mdf; the file name is fixed rather than taken from the label. The move
			// fails while SQL Server holds the file open, which is why the prompt asks for the
			// server to be stopped first.
			DialogResult dialogResult = MessageBox.Show("Sikker på at du vil endre navn på datafilen? Husk også at sqlserver må stoppes først...", "Endre navn", MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.Yes)
			{
				try
				{
				   
					string sti = Path.GetDirectoryName(datafil_smart.Text);
					string mdffil = sti + "\\Hbs.mdf";
                    
                    string nyfil = Path.GetDirectoryName(mdffil) + "\\" + Path.GetFileNameWithoutExtension(mdffil) + "_orginal" + Path.GetExtension(mdffil);
					if (File.Exists(mdffil))
					{
						File.Move(mdffil, nyfil);
					}
					MessageBox.Show("Da har datafilen fått navnet :"+Path.GetFileName(nyfil));
				}
				catch (Exception)
				{
					throw;
				}
			}
		}

		private void lastNedPCDecrapifierToolStripMenuItem_Click(object sender, EventArgs e)
		{
			nettbasert nettet = new nettbasert();
			nettet.StartNedlasting("http://pcdecrapifier.com/download");
		}

		/// <summary>
		/// After a yes answer, deletes the bs_system rows whose beskrivelse is eKontrakterGUID1083.
		/// Any failure gives the same short message and its details are dropped.
		/// </summary>
		private void fjernIdTilEkontrakterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("Er du sikker på at du vil fjerne koblingen til ekontrakter?", "Fjern kobling...", MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.Yes)
			{
				try
				{

					string connectionstring = BstConnection.Connectionstring_bst();
					SqlConnection cn = new SqlConnection(connectionstring);
					SqlCommand cm = new SqlCommand();
					cm.Connection = cn;
					cm.CommandText = "Delete FROM [bs_system] where [beskrivelse]='eKontrakterGUID1083'";
					cn.Open();
					cm.ExecuteScalar();
					cn.Close();
					cn.Dispose();
					MessageBox.Show("Kobling mot ekontrakter nå fjernet!");
				}
				catch (Exception)
				{
					MessageBox.Show("Klarte ikke å fjerne kobling.");
				}

			}
		}
    }
}
