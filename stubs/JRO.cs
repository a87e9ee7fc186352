// Stand-in for JRO (Microsoft Jet and Replication Objects, msjro.dll). Only CompactDatabase,
// which src/Systemsjekk.Reparasjoner.cs and src/holteprosjekt.cs call, is here. There is no Jet engine on
// this machine: like compaction, it writes the database named by the destination's Data Source
// from the source's, and refuses a destination that already exists; it copies the file as it is.
using System;
using System.IO;

namespace JRO
{
    public class JetEngine
    {
        public void CompactDatabase(string SourceConnection, string DestConnection)
        {
            string kilde = DataSource(SourceConnection);
            string maal = DataSource(DestConnection);
            if (!File.Exists(kilde))
                throw new FileNotFoundException("Could not find file '" + kilde + "'.", kilde);
            if (File.Exists(maal))
                throw new IOException("Database '" + maal + "' already exists.");
            File.Copy(kilde, maal);
        }

        static string DataSource(string connection)
        {
            foreach (string del in connection.Split(';'))
            {
                int lik = del.IndexOf('=');
                if (lik > 0 && del.Substring(0, lik).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return del.Substring(lik + 1).Trim();
            }
            throw new ArgumentException("No Data Source in '" + connection + "'.");
        }
    }

    public class JetEngineClass : JetEngine
    {
    }
}
