using System.Drawing;
using System.Drawing.Imaging;

namespace BraviRex.Properties
{
    /// <summary>
    /// The control's textures. The art is not in the repository: each is a blank placeholder of
    /// one colour (32-bit ARGB), made anew on each read.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(Color color)
        {
            Bitmap bitmap = new Bitmap(8, 8, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        internal static Bitmap deactive_bg { get { return Blank(Color.FromArgb(245, 245, 245)); } }
        internal static Bitmap widget_bg { get { return Blank(Color.FromArgb(70, 110, 170)); } }
        internal static Bitmap data_bg { get { return Blank(Color.FromArgb(170, 200, 235)); } }
    }
}
