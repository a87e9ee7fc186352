using System.Windows.Forms;

namespace Sjekk_programvare
{
   /// <summary>
   /// Holds at most one splash form. ShowSplashScreen does nothing while one exists.
   /// </summary>
   public static class SplashScreen
    {
       static SplashScreenForm  sf = null;
        /// <summary>
        /// Shows the splash screen.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (sf == null)
            {
                sf = new SplashScreenForm();
                sf.ShowSplashScreen();
            }
        }

        /// <summary>
        /// Closes the splash screen.
        /// </summary>
        public static void CloseSplashScreen()
        {
            if (sf != null)
            {
                sf.CloseSplashScreen();
                // Clearing sf lets a later ShowSplashScreen create a new form.
                sf = null;
            }

        }
        /// <summary>
        /// Throws if no splash is shown. Clearing sf lets a later ShowSplashScreen create a new form.
        /// </summary>
        public static void lukk()
        {
            sf.Close();
            sf.Dispose();
            sf = null;
        }

        public static void UpdateStatusText(string Text)
        {
            if (sf != null) sf.UpdateStatusText(Text);
        }
    }
}
