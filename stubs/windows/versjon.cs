// Stand-in for the Windows programs whose version information the checks read with
// FileVersionInfo.GetVersionInfo: calvidor.exe (Calvidor Total, BST), Smartsenter.exe and
// iexplore.exe (the default browser under HKCR\HTTP\shell\open\command). seed.sh compiles it
// with mcs -define:CALVIDOR, -define:SMARTSENTER or -define:IEXPLORE; mcs turns AssemblyTitle
// into FileDescription and AssemblyFileVersion into FileVersion of the Win32 version resource,
// which Mono's FileVersionInfo reads. When started, it only writes its name and its arguments
// as one line to $SJEKK_PROGRAMLOGG (default /tmp/sjekk-programmer.log), like the other stand-ins.
using System;
using System.IO;
using System.Reflection;

#if CALVIDOR
[assembly: AssemblyTitle("Calvidor Total")]
[assembly: AssemblyProduct("Calvidor Total")]
[assembly: AssemblyCompany("Calvidor AS")]
[assembly: AssemblyFileVersion("10.83.2.0")]
#elif SMARTSENTER
[assembly: AssemblyTitle("Smartsenter")]
[assembly: AssemblyProduct("Smartsenter")]
[assembly: AssemblyCompany("Qualeria AS")]
[assembly: AssemblyFileVersion("4.5.1.2")]
#elif IEXPLORE
[assembly: AssemblyTitle("Internet Explorer")]
[assembly: AssemblyProduct("Internet Explorer")]
[assembly: AssemblyCompany("Microsoft Corporation")]
[assembly: AssemblyFileVersion("11.0.19041.1")]
#endif

static class Versjonsprogram
{
    static void Main(string[] args)
    {
        string logg = Environment.GetEnvironmentVariable("SJEKK_PROGRAMLOGG");
        if (string.IsNullOrEmpty(logg))
            logg = "/tmp/sjekk-programmer.log";
        string navn = Path.GetFileName(Assembly.GetEntryAssembly().Location);
        File.AppendAllText(logg, navn + (args.Length > 0 ? " " + string.Join(" ", args) : "") + "\n");
    }
}
