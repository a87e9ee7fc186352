using System;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    static class Program
    {
        /// <summary>
        /// The first argument picks the checks: "alt" (the default), "bst" or "smartsenter".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            variabler.menyvalg = args.Length > 0 ? args[0] : "alt";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Systemsjekk());
        }
    }
}
