using System;
using System.Windows.Forms;

namespace ZalreNor
{
    static class Program
    {
        /// <summary>
        /// The splash checks permissions, folders, updates, the configuration and the database
        /// connection; the main window opens only when it ends with OK.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            General.SetCulture();
            using (frmSplash splash = new frmSplash())
            {
                if (splash.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new Master());
        }
    }
}
