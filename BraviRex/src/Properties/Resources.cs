using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BraviRex.Properties
{
    /// <summary>
    /// The launcher's resources. The art is not in the repository: the pictures are blank
    /// placeholders of one colour (32-bit ARGB), made anew on each read. Menu is the embedded
    /// Menu.xml.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        internal static Bitmap _800x600 { get { return Blank(800, 600, Color.FromArgb(40, 60, 85)); } }
        internal static Bitmap bravirex48_icon { get { return Blank(48, 48, Color.SlateGray); } }
        internal static Bitmap demo { get { return Blank(32, 11, Color.DarkOrange); } }

        internal static string Menu
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("BraviRex.Properties.Menu.xml"))
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }
}
