/*
 * Runs the Windows Forms app with MainInterface as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Wallpaper_Resizer
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based features.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainInterface());
        }
    }
}
