using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sjekk_programvare.Tests
{
    /// <summary>
    /// The seeded PC, the SQL Server stand-in on a fresh data folder, the FTP and web stand-ins
    /// and the program stand-ins on PATH, as start.sh sets them up.
    /// </summary>
    public class Miljo : IDisposable
    {
        public static readonly string Rot = FinnRot();
        public static readonly string Programlogg = Path.Combine(Path.GetTempPath(), "sjekk-test-programmer.log");
        Process sqlserver, ftp, web;

        public Miljo()
        {
            Environment.SetEnvironmentVariable("SJEKK_PROGRAMLOGG", Programlogg);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Rot, "stubs/windows/programmer") + ":" + Environment.GetEnvironmentVariable("PATH"));
            // The PC's Windows user, for Integrated Security here (gss-ntlmssp) and in the SQL Server stand-in
            Environment.SetEnvironmentVariable("NTLM_USER_FILE", Path.Combine(Rot, "stubs/windows/windowsbruker"));
            Seed();
            NySqlServer();
            if (!Svarer(21)) ftp = Start("/usr/bin/python3", "stubs/ftp/ftpserver.py", 21);
            if (!Svarer(80)) web = Start("/usr/bin/python3", "stubs/web/ipserver.py", 80);
        }

        /// <summary>Waits until a program stand-in has logged a line that matches.</summary>
        public static string Logget(Func<string, bool> linje)
        {
            for (int i = 0; i < 50; i++)
            {
                string funnet = File.Exists(Programlogg) ? File.ReadAllLines(Programlogg).FirstOrDefault(linje) : null;
                if (funnet != null) return funnet;
                System.Threading.Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>The seeded PC and a SQL Server stand-in that holds only its seed.</summary>
        public void Nullstill()
        {
            Seed();
            NySqlServer();
        }

        /// <summary>Writes the registry keys and files of the seeded PC again.</summary>
        public void Seed()
        {
            Process p = Process.Start(new ProcessStartInfo("bash", "stubs/windows/seed.sh") { WorkingDirectory = Rot, UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            // Mono keeps registry keys that this process has read in memory: write them here too.
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Environment.GetEnvironmentVariable("SJEKK_SEED_BUILD") ?? "/tmp/sjekk-seed", "register.exe"));
        }

        /// <summary>Restarts the SQL Server stand-in on a new data folder, so it holds only the seed.</summary>
        public void NySqlServer()
        {
            Stopp(sqlserver);
            string data = Path.Combine(Path.GetTempPath(), "sjekk-sql-" + Guid.NewGuid().ToString("N"));
            sqlserver = Start("/usr/bin/python3", "stubs/sqlserver/sqlserver.py --data \"" + data + "\"", 1433);
            System.Data.SqlClient.SqlConnection.ClearAllPools();
        }

        Process Start(string fil, string argumenter, int port)
        {
            Process p = Process.Start(new ProcessStartInfo(fil, argumenter) { WorkingDirectory = Rot, UseShellExecute = false, RedirectStandardOutput = true });
            for (int i = 0; i < 300 && !Svarer(port); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(Svarer(port), fil + " " + argumenter + " svarer ikke");
            return p;
        }

        static bool Svarer(int port)
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    c.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        static void Stopp(Process p)
        {
            if (p != null && !p.HasExited)
            {
                p.Kill();
                p.WaitForExit();
            }
        }

        static string FinnRot()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs")))
                d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        public void Dispose()
        {
            Stopp(sqlserver);
            Stopp(ftp);
            Stopp(web);
        }
    }

    [CollectionDefinition("PC")]
    public class PC : ICollectionFixture<Miljo>
    {
    }
}
