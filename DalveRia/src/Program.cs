using System;
using System.Windows.Forms;

namespace DalveRia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The first argument names the project
        /// (see MainUI).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainUI());
        }
    }
}
