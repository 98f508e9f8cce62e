/*
 * Supplies the interface's pictures as blank bitmaps of fixed sizes. Each property getter makes a
 * new Bitmap on every read: the splash and header pictures are filled with one opaque colour, and
 * the icons are fully transparent squares. Each caller therefore gets its own image, which it
 * alone must dispose, and reading a property many times makes many bitmaps. The sizes are the only
 * thing that tells the images apart.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace NORREMEX.ExtraBackup.Interface.Properties
{
    /// <summary>
    /// The interface's pictures. The art is not in the repository: each is a blank placeholder
    /// (32-bit ARGB; pictures of one colour, icons transparent), made anew on each read.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Picture fills the five splash images and Header fills the two header strips.
        /// </summary>
        private static readonly Color Picture = Color.FromArgb(102, 168, 218);
        private static readonly Color Header = Color.FromArgb(24, 50, 81);

        /// <summary>
        /// 32-bit ARGB keeps the alpha channel, so Color.Transparent clears to see-through pixels;
        /// the Graphics is disposed but the bitmap goes to the caller.
        /// </summary>
        private static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        /// <summary>
        /// A square of size×size transparent pixels.
        /// </summary>
        private static Bitmap Icon(int size) { return Blank(size, size, Color.Transparent); }

        /// <summary>
        /// The five splash images are the same 145×209 picture.
        /// </summary>
        internal static Bitmap extb_splash_left_1 { get { return Blank(145, 209, Picture); } }
        internal static Bitmap extb_splash_left_2 { get { return Blank(145, 209, Picture); } }
        internal static Bitmap extb_splash_left_3 { get { return Blank(145, 209, Picture); } }
        internal static Bitmap extb_splash_left_4 { get { return Blank(145, 209, Picture); } }
        internal static Bitmap extb_splash_left_5 { get { return Blank(145, 209, Picture); } }
        /// <summary>
        /// The header pieces: 720×60 and 8×60 in the header colour.
        /// </summary>
        internal static Bitmap upper_1 { get { return Blank(720, 60, Header); } }
        internal static Bitmap upper_2 { get { return Blank(8, 60, Header); } }
        /// <summary>
        /// Icons are 16, 24 or 32 pixels square, as the argument gives.
        /// </summary>
        internal static Bitmap nav_up_green { get { return Icon(16); } }
        internal static Bitmap nav_down_green { get { return Icon(16); } }
        internal static Bitmap arrow_up_green { get { return Icon(24); } }
        internal static Bitmap arrow_down_green { get { return Icon(24); } }
        internal static Bitmap loading_icon { get { return Icon(16); } }
        internal static Bitmap folder_network { get { return Icon(32); } }
        internal static Bitmap server_client { get { return Icon(32); } }
        internal static Bitmap harddisk { get { return Icon(32); } }
        internal static Bitmap navigate_close { get { return Icon(16); } }
        /// <summary>
        /// The two splitters are 4×4 transparent squares.
        /// </summary>
        internal static Bitmap spliter { get { return Icon(4); } }
        internal static Bitmap spliter_h { get { return Icon(4); } }
        internal static Bitmap ok_box_32 { get { return Icon(32); } }
        internal static Bitmap prefs { get { return Icon(32); } }
        internal static Bitmap about_img { get { return Icon(32); } }
        internal static Bitmap gear_find { get { return Icon(16); } }
        internal static Bitmap gear_run { get { return Icon(16); } }
        internal static Bitmap task1_16x16 { get { return Icon(16); } }
        internal static Bitmap task_bacup_16x16 { get { return Icon(16); } }
        internal static Bitmap b2 { get { return Icon(16); } }
        internal static Bitmap bell { get { return Icon(32); } }

        // The images of the image lists.
        internal static Bitmap about { get { return Icon(16); } }
        /// <summary>
        /// Every image-list picture is a 16-pixel transparent square.
        /// </summary>
        internal static Bitmap folder { get { return Icon(16); } }
        internal static Bitmap task1 { get { return Icon(16); } }
        internal static Bitmap task_bacup { get { return Icon(16); } }
        internal static Bitmap task_restore { get { return Icon(16); } }
        internal static Bitmap task2 { get { return Icon(16); } }
        internal static Bitmap add2 { get { return Icon(16); } }
        internal static Bitmap navigate_minus { get { return Icon(16); } }
        internal static Bitmap check { get { return Icon(16); } }
        internal static Bitmap Uncheck { get { return Icon(16); } }
        internal static Bitmap folder_time { get { return Icon(16); } }
        internal static Bitmap folder_view { get { return Icon(16); } }
        internal static Bitmap flash { get { return Icon(16); } }
        internal static Bitmap media_play { get { return Icon(16); } }
        internal static Bitmap media_stop { get { return Icon(16); } }
        internal static Bitmap folder_music { get { return Icon(16); } }
    }
}
