namespace Sjekk_programvare
{
    /// <summary>
    /// Values shared by the main window, the checks and the dialogs.
    /// </summary>
    public static class variabler
    {
        /// <summary>Which checks run: "alt", "bst" or "smartsenter".</summary>
        public static string menyvalg = "alt";
        public static int testteller = 0;
        /// <summary>The numbered steps of the full check: 20 for BST, 19 for Smartsenter and 27 for the system.</summary>
        public static int antall_tester = 66;
        public static bool koblingOK = true;
        public static string xp = "nei";
        /// <summary>"ja" only after the password dialog got the right password.</summary>
        public static string PassordOK = "nei";
        public static string kommentar = "";

        public static string bst_server;
        public static string bst_passord;
        public static string bst_databasenavn;
        public static string bst_server_virtualstore;
        public static string bst_passord_virtualstore;
        public static string connectionStringCalvidorTotal;

        public static string smartsenter_server;
        public static string smartsenter_databasenavn;
        public static string connectionStringSmartSenter;
        public static string connectionStringSmartSenterPrisbase;

        public static string faktura_virtualstore;
        public static string faktura_programfiler;
        public static string faktura_roaming;
    }
}
