#region USINGS
using System;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Management;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.DirectoryServices;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Globalization;

#endregion



namespace Sjekk_programvare
{
    /// <summary>
    /// Helpers for the registry, file associations, printers, network drives and computers on the
    /// local workstation.
    /// </summary>
    class systeminstillinger
    {

        #region DllImport
        [System.Runtime.InteropServices.DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern void SHChangeNotify(uint wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);
        
        // PInvoke - 32 and 64 bit systems are making GetShortPathName ugly.
        [DllImport("Kernel32.dll")]
        private static extern uint GetShortPathName(string lpszLongPath,
           [Out] StringBuilder lpszShortPath, uint cchBuffer);
        #endregion

        /// <summary>
        /// Maps the extension to progID and sets its description, icon and open command. The paths
        /// are stored in 8.3 form, so spaces need no quoting except around %1.
        /// </summary>
        public static void Associate(string extension, string progID, string description, string icon, string application)
        {
            Registry.ClassesRoot.CreateSubKey(extension).SetValue("", progID);
            if (progID != null && progID.Length > 0)
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progID))
                {
                    if (description != null)
                        key.SetValue("", description);
                    if (icon != null)
                        key.CreateSubKey("DefaultIcon").SetValue("", ToShortPathName(icon));
                    if (application != null)
                        key.CreateSubKey(@"Shell\Open\Command").SetValue("",
                           ToShortPathName(application) + " \"%1\"");
                }
            // SHCNE_ASSOCCHANGED with SHCNF_IDLIST tells Explorer to reload the associations.
            // Without it, icons stay stale until logon.
            SHChangeNotify(0x08000000, 0x0000, IntPtr.Zero, IntPtr.Zero);
        }

        public static bool IsAssociated(string extension)
        {
            return (Registry.ClassesRoot.OpenSubKey(extension, false) != null);
        }

        /// <summary>
        /// The result is empty if the path does not exist or GetShortPathName fails, because the
        /// return code is not checked. The buffer holds 1000 characters.
        /// </summary>
        private static string ToShortPathName(string longName)
        {
            StringBuilder s = new StringBuilder(1000);
            uint iSize = (uint)s.Capacity;
            GetShortPathName(longName, s, iSize);
            return s.ToString();
        }
      
        public int finn_register_nøkkel_int(string adresse, string nøkkel)
    {
        try
        {
          ////Henter ut nøkkel-verdien i adresse-nøkkelen i registeret. 

            return (int)Registry.GetValue(adresse, nøkkel, null);

        }
        catch (Exception )
        {
            
            return -100;
        }
    }


    /// <summary>
    /// Returns an empty string when the value exists and "Ikke funnet" otherwise. The value is never
    /// returned.
    /// </summary>
    public string finn_register_nøkkel_bool(string adresse, string nøkkel)
    {
        try
        {
            ////Henter ut nøkkel-verdien i adresse-nøkkelen i registeret. 

            bool verdi = Registry.GetValue(adresse, nøkkel, null) != null;
            return verdi ? "" : "Ikke funnet";

        }
        catch (Exception)
        {

            return "Ikke funnet";
        }
    }

        public string finn_register_nøkkel_string(string adresse, string nøkkel)
        {
            try
            {
                ////Henter ut nøkkel-verdien i adresse-nøkkelen i registeret. 

                return (string)Registry.GetValue(adresse, nøkkel, null);

            }
            catch (Exception)
            {

                return "Ikke funnet";
            }
        }

        public string ErPrinterInstallert(string skrivernavn)
        {
            //denne søker opp alle skrivere og sjekker om den søkte printeren finnes
            //returnerer "Ja" hvis printeren er installert, ellers "Nei"
            var scope = new ManagementScope(@"\root\cimv2");
            scope.Connect();
            var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
            string nettverksnavn = "";

            foreach (ManagementObject queryObj in searcher.Get())
            {
               
                // get the name of the printer
                nettverksnavn = queryObj["Name"].ToString().ToLower();
                if (nettverksnavn.Equals(skrivernavn.ToLower()))
                {
                   
                    return "Ja";
                }
            }
            return "Nei";
}

/// <summary>
/// Writes only when the path already exists under HKLM, so no new keys are created. adresse is
/// relative to HKLM; Registry.SetValue is given it with the hive name in front. Returns false
/// when the key is missing or the write fails.
/// </summary>
public bool lagre_i_registeret(string adresse, string nøkkel, string verdi)
    {
    try
    {
                ////Lagrer en kommende nøkkel med tilhørende verdi i registeret som er valgt.

                //Sjekker om adressen eksisterer.
                RegistryKey nokkel = Registry.LocalMachine.OpenSubKey(adresse, false);
                //hvis den eksistere lagres verdien med den kommende nøkkelen.
                if (nokkel != null)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + adresse, nøkkel, verdi);
                return nokkel != null;
            
    }
        catch (Exception )
    {
        
        return false;
    }
       
    }

        /// <summary>
        /// adresse must start with a hive name, such as HKEY_LOCAL_MACHINE\..., and missing keys
        /// are created.
        /// </summary>
        public bool oppdater_nokkel_i_registeret(string adresse, string nokkel, string nyverdi)
    {
            try
            {
                ////Denne funksjonen tar imot en adresse, en netaverdi, og en ny verdi,
                //og setter inn en ny verdi i den angitte nøkkelen

                Registry.SetValue(adresse, nokkel, nyverdi);
                return true;
            }
        catch (Exception )
        {
        
            
            return false;
        }
       
    } 

    /// <summary>
    /// The string is converted to a 32-bit number. Non-numeric text makes the call throw, so false
    /// is returned.
    /// </summary>
    public bool oppdater_nokkel_i_registeret_Dword(string adresse, string nokkel, string nyverdi)
    {
        try
        {
            ////Denne funksjonen tar imot en adresse, en netaverdi, og en ny verdi,
            //og setter inn en ny verdi i den angitte nøkkelen

            Registry.SetValue(adresse, nokkel, nyverdi,RegistryValueKind.DWord);
            return true;
        }
        catch (Exception)
        {


            return false;
        }

    } 

        /// <summary>
        /// A missing key leaves Hkcu null, and DeleteSubKeyTree throws when the subkey does not
        /// exist. Both errors are swallowed.
        /// </summary>
        public void currentuser_slett_nokkel_i_registeret(string adresse, string nokkel)
    {
        try
        {
            //Sletter nøkkel i CurrentUser registeret 

                RegistryKey Hkcu = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(adresse, true);
                //nested subkeys will require recursion
                Hkcu.DeleteSubKeyTree(nokkel);
            Hkcu.Close();

           
       }
            
        catch (Exception )
       {
            
      
        }

    }
        public void LocalMachine_slett_nokkel_i_registeret(string adresse, string nokkel)
        {
            try
            {
                //Sletter nøkkel i LocalMachine registeret 

                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(adresse, true))
                {
                    // Checks first so that a missing subkey is skipped quietly. A missing parent
                    // key gives a null reference, which the message box reports.
                    if (key.OpenSubKey(nokkel) != null)
                    {
                        key.DeleteSubKeyTree(nokkel);
                    }

                    
                }


            }

            catch (Exception u)
            {
                MessageBox.Show(u.Message + adresse) ;


            }

        }
        public void Classes_Root_slett_nokkel_i_registeret(string adresse, string nokkel)
        {
            try
            {
                //Sletter nøkkel i ClassesRoot registeret 

                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(adresse, true))
                {
                    if (key.OpenSubKey(nokkel) != null)
                    {
                        key.DeleteSubKeyTree(nokkel);
                    }


                }


            }

            catch (Exception u)
            {
                MessageBox.Show(u.Message + adresse);


            }

        }
    public List<string>FinnNettverksdisker()
    {
            List<string> nettverksdisker = new List<string>();
            // The list starts with an empty entry, which suits a combo box's blank choice. The
            // same holds for GetComputersOnNetwork.
            nettverksdisker.Add("");
        DriveInfo[] allDrives = DriveInfo.GetDrives();

        foreach (DriveInfo d in allDrives)
        {
            if (d.IsReady == true)
            {
                // Process only those drives which are type of Network
                if (d.DriveType == DriveType.Network)
                {
                   // The drive root and label are joined with no separator, for example Z:\Data.
                   nettverksdisker.Add( d.Name + d.VolumeLabel);
                }

            }

        }
        return nettverksdisker;
    }	
		
		
		
		
		
		

    public List<string> GetComputersOnNetwork()
    {
            List<string> Liste = new List<string>();
            Liste.Add("");
            // create your domain DirectoryEntry
          using (DirectoryEntry root = new DirectoryEntry("WinNT:"))
          {

        // WinNT: lists workgroups and domains, and their children are computers. Entries named
        // Schema are skipped.
        foreach (DirectoryEntry domene in root.Children)
        {
            // create each Computer DirectoryEntry
            foreach (DirectoryEntry computer in domene.Children)
                if (computer.Name != "Schema")
            {
                    Liste.Add(computer.Name);
            }
        }
          }
            return Liste;
    }
		






    /// <summary>
    /// OpenRemoteBaseKey with an empty machine name opens the local hive. It returns false if the
    /// key or value is missing, the kind differs, or the data is null.
    /// </summary>
    public bool GetRegistryValue<T>(RegistryHive hive, string key, string value, RegistryValueKind kind, out T data)
    {
        bool retVal = false;
        data = default(T);

        using (RegistryKey root = RegistryKey.OpenRemoteBaseKey(hive, string.Empty))
        {
            if (root != null)
            {
                using (var subKey = root.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree))
                {
                    if (subKey != null && subKey.GetValue(value) != null)
                    {
                        var kindSubKey = subKey.GetValueKind(value);
                        if (kindSubKey == kind)
                        {
                            object rådata = subKey.GetValue(value, null);
                            if (rådata != null)
                            {
                                data = (T)Convert.ChangeType(rådata, typeof(T), CultureInfo.InvariantCulture);
                                retVal = true;
                            }
                        }
                    }
                }
            }
        }
        return retVal;
    }
 
}
}
