/*
 * Builds the version text shown in the About panel from the product version and the executable's
 * last write date.
 */
using System;
using System.Windows.Forms;
using System.IO;

class Utils
{
    public static string GetVersionLang()
    {
        string productVersion = Application.ProductVersion.ToString();
        System.Version version = new System.Version(productVersion);
        int majorRev = version.Major;
        int minorRev = version.Minor;
        int buildNumber = version.Revision;
        int exeBuildNum = version.Build;
        System.IO.FileInfo fileInfo = new System.IO.FileInfo(Application.ExecutablePath);
        string appDate;
        appDate = fileInfo.LastWriteTime.Date.ToShortDateString();

        return string.Format("Version: {0:d}.{1:d} (Build {2:d}), released on {3:s}", majorRev, minorRev, buildNumber, appDate);
    }
}
