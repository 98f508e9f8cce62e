/*
 * Turns a byte count into short text by dividing by 1024 until the value drops below 1024 or the
 * last unit is reached.
 */
namespace BraviRex
{
    internal static class Utils
    {
        private static readonly string[] units = { "B", "KB", "MB", "GB", "TB", "PB" };

        /// <summary>
        /// A size as readable text, in steps of 1024: 1536 gives "1.5 KB".
        /// </summary>
        public static string BytesToStr(long bytes)
        {
            double size = bytes;
            int unit = 0;
            // The bound stops at PB, and a negative count never divides, giving "-2048 B" for
            // -2048.
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.#} {1}", size, units[unit]);
        }
    }
}
