using System;
using System.Windows.Forms;

namespace DDS_WIN_CTRL
{
    internal static class Program
    {
        /// <summary>
        /// Starts Form1 as the main window, as the Visual Basic application framework did.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
