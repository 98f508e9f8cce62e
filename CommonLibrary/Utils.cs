using System;
using System.Diagnostics;
using System.IO;

namespace CommonLibrary
{
    public static class Utils
    {
        /// <summary>The program's version as "major.minor".</summary>
        public static string GetVersionShort()
        {
            Version version = new Version(System.Windows.Forms.Application.ProductVersion);
            return version.Major + "." + version.Minor;
        }

        /// <summary>
        /// Opens an address (one without a scheme is taken as http) or starts a program; a
        /// failure is swallowed, so the caller never sees it.
        /// </summary>
        public static void SafeProcessStart(string target)
        {
            try
            {
                if (!target.Contains("://") && !File.Exists(target))
                    target = "http://" + target;
                Process.Start(target);
            }
            catch (Exception)
            {
            }
        }
    }
}
