/*
 * Provides file and system helpers for a Windows Forms program: copying a folder tree, zipping a
 * folder's top-level files or a list of files, extracting a zip so that it stays inside a base
 * folder, and GZip-compressing single files. It also wraps copy, delete and create calls behind
 * existence checks, and queries file size and date, write protection, local TCP port use,
 * installed .NET Framework versions and the program associated with a file type. The class holds
 * no fields, so its methods share no state and need no call order. The zip-creation,
 * DLL-registration and launcher methods show failures in a message box and return, while the other
 * methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.IO.Compression;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Diagnostics;

namespace Sjekk_programvare
{
    class filbehandling
    {
        /// <summary>
        /// Copies depth first: first the files of the current level, then each subfolder through a
        /// recursive call with the matching target path. A missing source does nothing. File.Copy
        /// runs without overwrite, so a file already in the target throws an IOException and stops
        /// the copy partway, and files copied before that stay in place.
        /// </summary>
        public void KopierMappe(string sourceDir, string targetDir)
        {
            if (Directory.Exists(sourceDir))
            {
                // CreateDirectory succeeds when the folder already exists, so copying into an
                // existing tree stops only on a file name clash.
                Directory.CreateDirectory(targetDir);
                foreach (string globalFile in Directory.GetFiles(sourceDir))
                {
                    File.Copy(globalFile, Path.Combine(targetDir,    Path.GetFileName(globalFile)));
                }
                foreach (string subDir in Directory.GetDirectories(sourceDir))
                {
                    // Path.GetFileName on a folder path gives its last segment, so copying
                    // C:\a\sub into D:\b targets D:\b\sub.
                    KopierMappe(subDir, Path.Combine(targetDir, Path.GetFileName(subDir)));
                }
            }
        }

        /// <summary>
        /// Zips only the files directly inside mappe, with no subfolders, and names each entry by
        /// its bare file name. If the zip already exists, the user is told and nothing is written.
        /// An exception while zipping is shown and swallowed, and a zip file created before the
        /// failure stays on disk.
        /// </summary>
        public void lag_zipfil_av_mappe(string mappe, string zipfil)
        {
            if (File.Exists(zipfil))
            {
                MessageBox.Show("Denne filen finnes fra før. Avslutter...");
            }
            else
            {

                try
                {
                    string[] filenames = Directory.GetFiles(mappe);

                    // Zip them
                    using (ZipOutputStream s = new ZipOutputStream(File.Create(zipfil)))
                    {
                        s.SetLevel(9); // 0-9, 9 being the highest level of compression

                        // Files are streamed in 4096-byte chunks, so no file is held in memory
                        // whole.
                        byte[] buffer = new byte[4096];

                        foreach (string filenas in filenames)
                        {

                            ZipEntry entry = new ZipEntry(Path.GetFileName(filenas));

                            s.PutNextEntry(entry);


                            using (FileStream fs = File.OpenRead(filenas))
                            {
                                int sourceBytes;
                                // The loop ends when Read returns 0, and that last pass writes
                                // zero bytes, which adds nothing to the entry.
                                do
                                {
                                    sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                    s.Write(buffer, 0, sourceBytes);
                                } while (sourceBytes > 0);
                            }
                        }

                        // Finish writes the archive's central directory, and the zip can't be read
                        // without it. Close and the using block then release the underlying file.
                        s.Finish();
                        s.Close();
                    }




                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        /// <summary>
        /// Works like lag_zipfil_av_mappe but takes an explicit list, so the files may come from
        /// different folders. All of them land flat in the root of the zip.
        /// </summary>
        public void lag_zipfil_av_liste(List<string> filenames, string zipfil)
        {
            if (File.Exists(zipfil))
            {
                MessageBox.Show("Denne filen finnes fra før. Avslutter...");
            }
            else
            {

                try
                {
                    // Zip them
                    using (ZipOutputStream s = new ZipOutputStream(File.Create(zipfil)))
                    {
                        s.SetLevel(9); // 0-9, 9 being the highest level of compression

                        byte[] buffer = new byte[4096];

                        foreach (string filenas in filenames)
                        {

                            // Only the file name is kept, so C:\a\x.txt and C:\b\x.txt would both
                            // become entry x.txt.
                            ZipEntry entry = new ZipEntry(Path.GetFileName(filenas));

                            s.PutNextEntry(entry);


                            using (FileStream fs = File.OpenRead(filenas))
                            {
                                int sourceBytes;
                                do
                                {
                                    sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                    s.Write(buffer, 0, sourceBytes);
                                } while (sourceBytes > 0);
                            }
                        }

                        s.Finish();
                        s.Close();
                    }




                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        /// <summary>
        /// Extracts every entry under mappe and keeps the entry's relative folders. Each target is
        /// resolved to a full path and checked against the base folder before anything is written,
        /// so an entry named ..\x.txt throws an IOException, while entries extracted before it stay
        /// on disk. A null or empty mappe means the current directory.
        /// </summary>
        public void pakk_ut_zipfil_(string mappe, string zipfil)
        {

            string basisMappe = Path.GetFullPath(String.IsNullOrEmpty(mappe) ? "." : mappe);
            // The prefix ends with a separator so that a sibling such as C:\datafoo\x is not
            // accepted as lying inside C:\data.
            string basisPrefiks = basisMappe.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basisMappe : basisMappe + Path.DirectorySeparatorChar;

            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipfil)))
            {

                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {

                    string targetPath = Path.GetFullPath(Path.Combine(basisMappe, theEntry.Name));
                    // The comparison ignores case to match Windows paths. The equality test lets
                    // an entry that resolves to the base folder itself pass.
                    if (!targetPath.StartsWith(basisPrefiks, StringComparison.OrdinalIgnoreCase) &&
                        !String.Equals(targetPath, basisMappe, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Ugyldig filnavn i zipfil: " + theEntry.Name);
                    }

                    string directoryName = Path.GetDirectoryName(targetPath);
                    // The name comes from the entry, so a folder entry ending in a separator gives
                    // an empty name, and only its folder is created.
                    string fileName = Path.GetFileName(theEntry.Name);

                    // create directory
                    if (!String.IsNullOrEmpty(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }

                    if (fileName != String.Empty)
                    {
                        using (FileStream streamWriter = File.Create(targetPath))
                        {

                            // Data is copied in 2048-byte chunks. Read on a ZipInputStream returns
                            // 0 at the end of the current entry, not at the end of the archive,
                            // which is what ends this loop for each file.
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {

                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }


        }



        /// <summary>
        /// Copies with overwrite, so an existing target is replaced. A missing source is skipped
        /// without an error, and IO errors reach the caller.
        /// </summary>
        public void kopierfil(string fra, string til)
        {
            if (File.Exists(fra))
            {


                try
                {
                    System.IO.File.Copy(fra, til, true);

                }
                catch (System.IO.IOException exc)
                {
                    throw exc;
                }
            }
        }

        /// <summary>
        /// Deletes only when the file exists, so a missing file is not an error.
        /// </summary>
        public void slettfil(string filnavn)
        {
            if (File.Exists(filnavn))
            {
                try
                {
                    System.IO.File.Delete(filnavn);
                }
                catch (System.IO.IOException exc)
                {
                    throw exc;
                }
            }
        }

        /// <summary>
        /// Deletes the folder with all its contents recursively. A missing folder is ignored.
        /// </summary>
        public void slettmappe(string mappenavn)
        {
            if (Directory.Exists(mappenavn))
            {
                try
                {
                    System.IO.Directory.Delete(mappenavn, true);
                }
                catch (System.IO.IOException exc)
                {
                    throw exc;
                }
            }

        }

        /// <summary>
        /// Creates the folder along with any missing parent folders. An existing folder is left
        /// unchanged.
        /// </summary>
        public void opprettmappe(string mappenavn)
        {
            if (!Directory.Exists(mappenavn))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(mappenavn);
                }
                catch (System.IO.IOException exc)
                {
                    throw exc;
                }
            }

        }




        //Compress File


        public void Compress(string filePath, string zipPath)
        {
            // GZips one file by reading the whole source into a buffer sized to its length and
            // writing that buffer through a GZipStream into the destination, so memory use grows
            // with the file size.
            using (FileStream sourceFile = File.OpenRead(filePath))
            using (FileStream destinationFile = File.Create(zipPath))
            {

                byte[] buffer = new byte[sourceFile.Length];

                GZipStream compressionStream = null;

                try
                {
                    sourceFile.Read(buffer, 0, buffer.Length);

                    compressionStream = new GZipStream(destinationFile,
                        CompressionMode.Compress);

                    compressionStream.Write(buffer, 0, buffer.Length);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // compressionStream is still null when the buffer read throws, so the read's
                    // error is the one that reaches the caller. The using blocks close both files
                    // also when an open call fails.
                    if (compressionStream != null)
                        compressionStream.Close();
                    // These Close calls run before the using blocks dispose the same streams, and
                    // closing a FileStream a second time has no effect.
                    sourceFile.Close();
                    destinationFile.Close();
                }
            }
        }

        //Decompress File
        public void Decompress(string zipPath, string filePath)
        {
            // Inflates a GZip file into filePath and creates the target folder first. The buffer
            // is sized to the compressed length and reused for each chunk, so output larger than
            // the buffer is written over several passes.
            using (FileStream zipFile = File.OpenRead(zipPath))
            {

                string folder = Path.GetDirectoryName(filePath);

                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                FileStream destinationFile = File.Create(filePath);

                GZipStream decompressionStream = null;

                byte[] buffer = new byte[zipFile.Length];

                try
                {
                    // leaveOpen is true, so closing the GZipStream leaves zipFile open. zipFile is
                    // closed by its own Close call and by the using block.
                    decompressionStream = new GZipStream(zipFile, CompressionMode.Decompress, true);

                    int bytesRead;
                    while ((bytesRead = decompressionStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        destinationFile.Write(buffer, 0, bytesRead);
                    }

                }
                catch
                {
                    throw;
                }
                finally
                {
                    zipFile.Close();
                    destinationFile.Close();
                    decompressionStream.Close();
                }
            }
        }

        /// <summary>Adds the installed .NET Framework versions to the given form's list.</summary>
        public void sjekk_framework(Systemsjekk fr)
        {
            // Each subkey under NDP is taken as a version name and paired with its SP value.
            const string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";

            // opens the registry key for reading
            RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(subkey);
            string[] versions = ndpKey.GetSubKeyNames();


            // The loop starts at index 1, so the first subkey in the order GetSubKeyNames returns
            // is not listed.
            for (int i = 1; i <= versions.Length - 1; i++)
            {
                // For a subkey v3.5 with SP 1, the text is Microsoft .NET Framework v3.5  SP1. A
                // missing SP value concatenates as empty, so the text ends in SP.
                String installedVersion = "Microsoft .NET Framework " + versions[i] + "  SP" + ndpKey.OpenSubKey(versions[i]).GetValue("SP");
                fr.lb_framework.Items.Add(installedVersion);
            }

        }


        /// <summary>
        /// Size is given in whole kilobytes by integer division, so 1500 bytes gives 1 kb and any
        /// file under 1024 bytes gives 0 kb.
        /// </summary>
        public string filstorrelse(string filnavn)
        {
            if (File.Exists(filnavn))
            {
                FileInfo f = new FileInfo(filnavn);

                return (f.Length/1024).ToString() + " kb";
            }
            else
                return "Ikke funnet";
        }

        /// <summary>
        /// Returns the last write date in the current culture's short date format. A missing file
        /// gives the not-found text.
        /// </summary>
        public string fil_sist_redigert(string filnavn)
        {
            if (File.Exists(filnavn))
            {
                return System.IO.File.GetLastWriteTime(filnavn).ToShortDateString();
            }
            else
                return "Ikke funnet";

        }

        /// <summary>
        /// Runs regsvr32 on the file and waits for it to exit. The path is quoted so that a path
        /// with spaces stays one argument. Only exceptions from starting or waiting on the process
        /// are shown, because the tool's exit code is not read.
        /// </summary>
        public void RegistrereDll(string filnavn)
        {
            try
            {
                string param = "\"" + filnavn + "\"";
                System.Diagnostics.Process regged = new System.Diagnostics.Process();
                regged.StartInfo.FileName = "regsvr32.exe";
                regged.StartInfo.Arguments = param;
                regged.StartInfo.UseShellExecute = false;
                regged.StartInfo.CreateNoWindow = true;
                regged.StartInfo.RedirectStandardOutput = true;
                regged.Start();
                regged.WaitForExit();
                regged.Close();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Works the same as RegistrereDll, but the /u switch makes regsvr32 unregister the file.
        /// </summary>
        public void AvRegistrereDll(string filnavn)
        {
            try
            {
                string param = "/u \"" + filnavn + "\"";
                System.Diagnostics.Process regged = new System.Diagnostics.Process();
                regged.StartInfo.FileName = "regsvr32.exe";
                regged.StartInfo.Arguments = param;
                regged.StartInfo.UseShellExecute = false;
                regged.StartInfo.CreateNoWindow = true;
                regged.StartInfo.RedirectStandardOutput = true;
                regged.Start();
                regged.WaitForExit();
                regged.Close();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Adds an allow or deny rule for the account to the folder's ACL, keeps the existing rules
        /// and writes the ACL back. The account is resolved by name, so an unknown account throws,
        /// and all exceptions reach the caller.
        /// </summary>
        public static void AddDirectorySecurity(string FileName, string Account, FileSystemRights Rights, AccessControlType ControlType)
        {
            try
            {

                DirectoryInfo dInfo = new DirectoryInfo(FileName);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(Account, Rights, ControlType));
                dInfo.SetAccessControl(dSecurity);

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Tests the folder that contains fil, not fil itself, so C:\data\a.txt tests C:\data. A
        /// missing folder counts as not read-only.
        /// </summary>
        public bool IsDirectoryReadOnly(string fil)
        {
            string dirpath = Path.GetDirectoryName(fil);
            if (Directory.Exists(dirpath))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dirpath);

                // A flag test, since a folder's attributes always include Directory.
                if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks both established connections and listening sockets, so a port used by either
        /// makes the result false.
        /// </summary>
        public bool IsPortOpen(int port)

        {
            // "Open" here means no active TCP connection or listener uses this port locally.
            bool isOpen = true;
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] tcpP = ipGlobalProperties.GetActiveTcpConnections();

            foreach (TcpConnectionInformation tcpi in tcpP)
            {
                if (tcpi.LocalEndPoint.Port == port)
                {
                    isOpen = false;
                    break;
                }

            }
            foreach (System.Net.IPEndPoint lytter in ipGlobalProperties.GetActiveTcpListeners())
            {
                if (lytter.Port == port)
                    isOpen = false;
            }

            return isOpen;
        }



        public string ErMappeSkrivebeskyttet(string mappe)
        {
            try
            {
                // Writing is tried with a file that deletes itself on close. An
                // UnauthorizedAccessException, from reading the ACL or from the write, is taken to
                // mean write-protected. Other exceptions, such as a missing folder, reach the
                // caller.
                System.IO.Directory.GetAccessControl(mappe);
                // The random name avoids clashing with existing files, and DeleteOnClose removes
                // the test file when the using block ends.
                using (File.Create(Path.Combine(mappe, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
                return "Er ikke skrivebeskyttet";
            }

            catch (UnauthorizedAccessException)
            {
                return "Skrivebeskyttet";
            }
        }

        /// <summary>
        /// Imports the Shlwapi lookup for file association strings. CharSet.Auto selects the
        /// wide-character entry point on current Windows.
        /// </summary>
        [DllImport("Shlwapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern uint AssocQueryString(AssocF flags, AssocStr str, string pszAssoc, string pszExtra, [Out] StringBuilder pszOut, [In][Out] ref uint pcchOut);

        /// <summary>
        /// Values mirror the native association flags and can be combined. Init_ByExeName and
        /// Open_ByExeName share 0x2.
        /// </summary>
        [Flags]
        public enum AssocF
        {
            Init_NoRemapCLSID = 0x1,
            Init_ByExeName = 0x2,
            Open_ByExeName = 0x2,
            Init_DefaultToStar = 0x4,
            Init_DefaultToFolder = 0x8,
            NoUserSettings = 0x10,
            NoTruncate = 0x20,
            Verify = 0x40,
            RemapRunDll = 0x80,
            NoFixUps = 0x100,
            IgnoreBaseClass = 0x200
        }

        /// <summary>
        /// Values start at 1 and rise by one each, so Executable is 2.
        /// </summary>
        public enum AssocStr
        {
            Command = 1,
            Executable,
            FriendlyDocName,
            FriendlyAppName,
            NoOpen,
            ShellNewValue,
            DDECommand,
            DDEIfExec,
            DDEApplication,
            DDETopic
        }
        /// <summary>
        /// Returns the path of the program associated with a file type, given for example as .txt.
        /// </summary>
        public string FilTypeInfo(string filtype)
        {
            return FileExtentionInfo(AssocStr.Executable, filtype);
        }
        /// <summary>
        /// Uses two calls: the first passes a null buffer so that pcchOut receives the needed
        /// length in characters, and the second fills a buffer of that capacity.
        /// </summary>
        public static string FileExtentionInfo(AssocStr assocStr, string doctype)
        {
            uint pcchOut = 0;
            AssocQueryString(AssocF.Verify, assocStr, doctype, null, null, ref pcchOut);

            StringBuilder pszOut = new StringBuilder((int)pcchOut);
            AssocQueryString(AssocF.Verify, assocStr, doctype, null, pszOut, ref pcchOut);

            return pszOut.ToString();
        }
        

        /// <summary>
        /// Reads the install folder from the registry, appends Backup.exe and starts it through the
        /// shell. Errors from starting it are shown in a message box.
        /// </summary>
        public void aapne_databaseadministrasjon()
        {
            string adminserver;
            systeminstillinger s = new systeminstillinger();

            // 32-bit programs on 64-bit Windows keep their machine-wide keys under Wow6432Node, so
            // the 64-bit case reads that branch.
            if (sjekk_windows_bit.Is64BitOperatingSystem)
            {
                //Det er en 64 bit maskin
               adminserver = s.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Qualeria Calvidor\\Install", "InstallPath");
            }
            else
            {
                adminserver = s.finn_register_nøkkel_string("HKEY_LOCAL_MACHINE\\SOFTWARE\\Qualeria Calvidor\\Install", "InstallPath");
            }
            
            adminserver = adminserver + "\\Backup.exe";
             Process ad = new Process();
             try
             {
                 ad.StartInfo.UseShellExecute = true;
                 ad.StartInfo.FileName = adminserver;
                 ad.Start();
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message);
             }
        }
    } }
