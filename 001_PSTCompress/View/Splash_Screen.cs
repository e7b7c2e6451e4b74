using System.Windows.Forms;

namespace RalvoVik.View
{
    /// <summary>
    /// Splash screen (MainForm.DisplaySplashScreen, which nothing calls). Only shown and closed as a Form.
    /// </summary>
    public class Splash_Screen : Form
    {
        /// <summary>
        /// No controls or properties are set here, so the form opens blank.
        /// </summary>
        public Splash_Screen()
        {
        }
    }
}
