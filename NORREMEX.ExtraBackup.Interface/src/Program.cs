using System;
using System.Windows.Forms;

namespace NORREMEX.ExtraBackup.Interface
{
    static class Program
    {
        /// <summary>Whether an unregistered copy shows the vendor's page at start.</summary>
        public static bool ShowR = true;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(args));
        }
    }
}
