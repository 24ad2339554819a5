using System;
using System.Windows.Forms;

namespace InViewer_Helper
{
    static class Program
    {
        /// <summary>
        /// The program's start. The switches are read by frmMain.ExecuteParams from the command line.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
