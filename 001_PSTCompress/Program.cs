using System;
using System.Windows.Forms;

namespace RalvoVik
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. No licence key exists here, so the program runs as the demo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Application.Run is skipped when the MainForm constructor has already disposed the
            // form.
            MainForm objMainForm = new MainForm("DEMO", "100");
            if (!objMainForm.IsDisposed)
                Application.Run(objMainForm);
        }
    }
}
