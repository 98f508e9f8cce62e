using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace CommonLibrary
{
    /// <summary>
    /// Windows API helpers of the suite. Each calls the Windows API only on Windows and gives the
    /// portable answer elsewhere.
    /// </summary>
    public static class Win32Functions
    {
        private static bool IsWindows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }

        public enum Orientation { SB_HORZ = 0 }

        [Flags]
        public enum InternetConnectionState
        {
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_OFFLINE = 0x20
        }

        [DllImport("user32.dll", EntryPoint = "ShowScrollBar")]
        private static extern bool ShowScrollBarWin32(IntPtr hWnd, int wBar, bool bShow);

        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedStateWin32(ref InternetConnectionState flags, int reserved);

        /// <summary>Shows or hides a scroll bar of a window (only Windows has them to hide).</summary>
        public static bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow)
        {
            return IsWindows && ShowScrollBarWin32(hWnd, wBar, bShow);
        }

        /// <summary>Whether this machine is online; off Windows, whether a network is up.</summary>
        public static bool InternetGetConnectedState(ref InternetConnectionState flags, int reserved)
        {
            if (IsWindows)
                return InternetGetConnectedStateWin32(ref flags, reserved);
            flags = NetworkInterface.GetIsNetworkAvailable() ? InternetConnectionState.INTERNET_CONNECTION_LAN : InternetConnectionState.INTERNET_CONNECTION_OFFLINE;
            return flags == InternetConnectionState.INTERNET_CONNECTION_LAN;
        }

        /// <summary>
        /// The Windows folder ("" where there is none).
        /// </summary>
        public static string wins()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        }
    }
}
