using System;
using System.Runtime.InteropServices;
using System.Text;

namespace NORREMEX.ExtraBackup.Common
{
    public static class USBWorker
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetVolumeInformation(string root, StringBuilder name, int nameSize, out uint serial,
                                                        out uint maxComponent, out uint flags, StringBuilder fileSystem, int fileSystemSize);

        /// <summary>
        /// The serial number of the volume of a drive letter, as 8 hex digits; "" where it cannot
        /// be read (and off Windows, where volumes have no letters).
        /// </summary>
        public static string GetVolumeSerial(string driveLetter)
        {
            uint serial, maxComponent, flags;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT
                || !GetVolumeInformation(driveLetter + @":\", null, 0, out serial, out maxComponent, out flags, null, 0))
                return string.Empty;
            return serial.ToString("X8");
        }
    }
}
