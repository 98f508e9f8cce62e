using System;

namespace CommonLibrary
{
    /// <summary>
    /// Windows API helpers of the suite. Each calls the Windows API only on Windows and gives the
    /// portable answer elsewhere.
    /// </summary>
    public static class Win32Functions
    {
        /// <summary>
        /// The Windows folder ("" where there is none).
        /// </summary>
        public static string wins()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        }
    }
}
