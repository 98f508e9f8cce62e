using System.Drawing;
using System.Drawing.Imaging;

namespace DfrLibrary
{
    /// <summary>
    /// The library's icons. The art is not in the repository: each is a blank 16×16 placeholder
    /// (32-bit ARGB, so MakeTransparent works under Mono), made anew on each read.
    /// </summary>
    internal static class Resource
    {
        private static Bitmap Blank() { return new Bitmap(16, 16, PixelFormat.Format32bppArgb); }

        internal static Bitmap folder_closed { get { return Blank(); } }
        internal static Bitmap folder_gray { get { return Blank(); } }
        internal static Bitmap folder_denied { get { return Blank(); } }
        internal static Bitmap file { get { return Blank(); } }
        internal static Bitmap cubes_yellow { get { return Blank(); } }
        internal static Bitmap cubes_green { get { return Blank(); } }
        internal static Bitmap cubes_blue { get { return Blank(); } }
        internal static Bitmap check { get { return Blank(); } }
        internal static Bitmap uncheck { get { return Blank(); } }
        internal static Bitmap cu { get { return Blank(); } }
        internal static Bitmap deletet { get { return Blank(); } }
    }
}
