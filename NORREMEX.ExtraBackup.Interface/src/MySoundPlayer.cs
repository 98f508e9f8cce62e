/*
 * Plays one sound file at a time through Open, then Play, then Close. On Windows each step sends a
 * media control interface command to the device opened under the fixed alias "alert". Elsewhere a
 * SoundPlayer kept in a static field does the work. Close should come before the next Open, since
 * Windows commands reach the sound only through that alias.
 */
using System;
using System.Media;
using System.Runtime.InteropServices;
using System.Text;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>
    /// Plays one sound file at a time: any kind the Windows media control interface knows; off
    /// Windows, wave files.
    /// </summary>
    public static class MySoundPlayer
    {
        /// <summary>
        /// The returned error code is ignored by every caller here, so failures are silent.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern int mciSendString(string command, StringBuilder result, int length, IntPtr callback);

        private static bool IsWindows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }
        private static SoundPlayer player;

        public static void Open(string fileName)
        {
            // Quotes around the path keep names with spaces in one argument.
            if (IsWindows)
                mciSendString("open \"" + fileName + "\" alias alert", null, 0, IntPtr.Zero);
            else
            {
                // Load reads the wave file synchronously, so a bad file shows up here and not at
                // Play.
                player = new SoundPlayer(fileName);
                player.Load();
            }
        }

        /// <summary>
        /// Both branches return at once while the sound plays on.
        /// </summary>
        public static void Play()
        {
            if (IsWindows)
                mciSendString("play alert", null, 0, IntPtr.Zero);
            else if (player != null)
                player.Play();
        }

        /// <summary>
        /// On the non-Windows path the player is stopped, disposed and set to null, so a later Play
        /// does nothing until Open is called again.
        /// </summary>
        public static void Close()
        {
            if (IsWindows)
                mciSendString("close alert", null, 0, IntPtr.Zero);
            else if (player != null)
            {
                player.Stop();
                player.Dispose();
                player = null;
            }
        }
    }
}
