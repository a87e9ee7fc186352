namespace Sjekk_programvare
{
    /// <summary>
    /// The BST connection shown in the main window, handed to forms that connect on their own.
    /// </summary>
    public class MySettings
    {
        public string hoved_bst_servernavn { get; set; }
        public string hoved_bst_brukernavn { get; set; }
        public string hoved_bst_passord { get; set; }
    }
}
