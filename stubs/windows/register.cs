// Stand-in for the Windows registry of the support PC: seed.sh compiles this with mcs and runs it
// under Mono, so every key is written through Mono's own Microsoft.Win32.Registry (HKLM and HKCR
// under /etc/mono/registry, HKCU under ~/.mono/registry) and the program reads them back with the
// same key strings. Every run writes the same starting values again.
// "mono register.exe" writes the keys; "mono register.exe mapper" only prints the folders Mono
// gives for ApplicationData, LocalApplicationData and Desktop as shell assignments for seed.sh.
using System;
using System.IO;
using Microsoft.Win32;

static class Register
{
    const string HKLM = @"HKEY_LOCAL_MACHINE\SOFTWARE\";
    const string WOW = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\";
    const string HKCU = @"HKEY_CURRENT_USER\Software\";

    static void Main(string[] args)
    {
        string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string localappdata = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        if (args.Length > 0 && args[0] == "mapper")
        {
            Console.WriteLine("APPDATA=" + Sitat(appdata));
            Console.WriteLine("LOCALAPPDATA=" + Sitat(localappdata));
            Console.WriteLine("DESKTOP=" + Sitat(desktop));
            return;
        }

        // Calvidor Total (BST) and Calvidor Faktura. Both folders end with a separator, because
        // the code appends "Data", "Bin\\calvidor.ini" and "Data2000.mdb" directly.
        string bst = WOW + @"Calvidor\Calvidor 1.0\Calvidor Grunnmodul";
        Registry.SetValue(bst, "InstallDir", @"\Calvidor\Calvidor Total\");
        Registry.SetValue(bst, "BSFaktura_InstallDir", @"\Calvidor\Calvidor Faktura\");

        // Smartsenter: install folder in HKLM, SQL Server and database in the user's settings.
        Registry.SetValue(WOW + @"Qualeria Calvidor\Install", "InstallPath", @"\Qualeria\Smartsenter");
        Registry.SetValue(HKCU + @"Qualeria\Settings", "Server", @"127.0.0.1\SMARTSENTER");
        Registry.SetValue(HKCU + @"Qualeria\Settings", "Database", "hbs");

        // The fixed TCP port of both SQL Server instances.
        foreach (string instans in new[] { "BS2002", "SMARTSENTER" })
        {
            string tcp = HKLM + @"Microsoft\Microsoft SQL Server\" + instans + @"\MSSQLServer\SuperSocketNetLib\Tcp";
            Registry.SetValue(tcp, "TcpPort", "1433");
            Registry.SetValue(tcp, "Enabled", 1, RegistryValueKind.DWord);
        }

        // Smartsenter's uninstall and installer entries, which the removal job deletes.
        string guid = "{3F620DD6-EC80-4647-A599-B7E519681FDD}";
        string produkt = "6DD026F308CE74645A997B5E9186F1DD";
        Registry.SetValue(WOW + @"Microsoft\Windows\CurrentVersion\Uninstall\" + guid, "DisplayName", "Smartsenter");
        Registry.SetValue(WOW + @"Microsoft\Windows\CurrentVersion\Uninstall\" + guid, "DisplayVersion", "4.5.1.2");
        Registry.SetValue(WOW + @"Microsoft\Windows\CurrentVersion\Uninstall\InstallShield Uninstall Information\" + guid, "DisplayName", "Smartsenter");
        Registry.SetValue(HKLM + @"Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\" + produkt + @"\InstallProperties", "DisplayName", "Smartsenter");
        Registry.SetValue(HKLM + @"Classes\Installer\Products\" + produkt, "ProductName", "Smartsenter");
        Registry.SetValue(@"HKEY_CLASSES_ROOT\Installer\Products\" + produkt, "ProductName", "Smartsenter");

        // Qualeria prosjekt (HolteGroup): the data folders are the VirtualStore copies that
        // seed.sh fills, so the registry view and the VirtualStore view list the same files.
        string holte = localappdata + @"\VirtualStore\Program Files (x86)\HolteGroup";
        string hg = WOW + @"HolteGroup\";
        Registry.SetValue(hg + "Common", "RootProgramPath", @"\Program Files (x86)\HolteGroup");
        Registry.SetValue(hg + "Common", "Datapath", holte + @"\Common");
        Registry.SetValue(hg + "Byggesak.net", "Datapath", holte + @"\Byggesak.net");
        Registry.SetValue(hg + "HGAnbud", "Datapath", holte + @"\Anbud");
        Registry.SetValue(hg + "HGBudget", "Datapath", holte + @"\Budsjett");
        Registry.SetValue(hg + "Faktura", "Datapath", holte + @"\HGBudget");
        Registry.SetValue(hg + "Kontroll", "Datapath", holte + @"\Kontroll");
        Registry.SetValue(hg + "Regnskap", "Datapath", holte + @"\Regnskap");
        Registry.SetValue(hg + "Styringssystem", "Datapath", holte);
        Registry.SetValue(hg + "Time", "Datapath", holte + @"\Time");
        Registry.SetValue(hg + "Forvaltning", "Datapath", holte + @"\Forvaltning");

        // Windows itself, as the full ("alt") system check reads it.
        Registry.SetValue(WOW + @"Microsoft\Windows NT\CurrentVersion", "ProductName", "Windows 10 Pro");
        Registry.SetValue(HKLM + @"Microsoft\Windows NT\CurrentVersion", "ProductName", "Windows 10 Pro");
        Registry.SetValue(HKLM + @"Microsoft\Windows\CurrentVersion\Policies\System", "EnableLUA", 1, RegistryValueKind.DWord);
        Registry.SetValue(HKLM + @"Microsoft\Silverlight", "Version", "5.1.50918.0");
        Registry.SetValue(HKLM + @"Adobe\Acrobat Reader\11.0\InstallPath", "", @"\Program Files (x86)\Adobe\Reader 11.0\Reader\");
        Registry.SetValue(WOW + @"Citrix\Dazzle", "Version", "1.3.0.16");
        Registry.SetValue(WOW + @"Citrix\Dazzle", "DateInstalled", "2019-05-14");
        Registry.SetValue(WOW + @"Microsoft\PowerShell\1\PowerShellEngine", "PowerShellVersion", "2.0");
        Registry.SetValue(HKLM + @"Microsoft\PowerShell\1\PowerShellEngine", "PowerShellVersion", "2.0");
        string ndp = HKLM + @"Microsoft\NET Framework Setup\NDP\";
        Registry.SetValue(ndp + "v2.0.50727", "SP", 2, RegistryValueKind.DWord);
        Registry.SetValue(ndp + "v3.0", "SP", 2, RegistryValueKind.DWord);
        Registry.SetValue(ndp + "v3.5", "SP", 1, RegistryValueKind.DWord);
        Registry.SetValue(ndp + @"v4\Full", "Release", 528040, RegistryValueKind.DWord);
        Registry.SetValue(ndp + @"v4\Full", "Version", "4.8.03752");
        Registry.SetValue(@"HKEY_CLASSES_ROOT\HTTP\shell\open\command", "", "\"\\Program Files\\Internet Explorer\\iexplore.exe\" -nohome");

        // Pop-up blockers (both on), Google Toolbar, the PDF printer, the Tre-Dim licence and WPF
        // acceleration as they are before the menu jobs change them.
        Registry.SetValue(HKCU + @"Microsoft\Internet Explorer\New Windows", "PopupMgr", "yes");
        Registry.SetValue(HKCU + @"Google\GoogleToolbarNotifier", "Version", "5.0.926.3450");
        Registry.SetValue(HKCU + @"Google\Google Toolbar\4.0\Options", "ButtonPopupKiller", 1, RegistryValueKind.DWord);
        Registry.SetValue(HKCU + "Qualeria Calvidor PDF Printer", "BypassSaveAs", "1");
        Registry.SetValue(HKCU + @"VB and VBA Program Settings\Qualeria Tre-Dim\General", "LicenseCode", "QTD-2024-0001");
        using (RegistryKey avalon = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Avalon.Graphics"))
            avalon.DeleteValue("DisableHWAcceleration", false);
    }

    static string Sitat(string s)
    {
        return "'" + s.Replace("'", "'\\''") + "'";
    }
}
