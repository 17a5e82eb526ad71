using System;
using System.Windows.Forms;

namespace Script_Manager
{
    static class Program
    {
        /// <summary>
        /// Runs the Loader, then the About window only when the Loader was closed through Confirm.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Loader loader = new Loader();
            Application.Run(loader);
            if (loader.Completed)
            {
                Application.Run(new About());
            }
        }
    }
}
