/*
 * Holds process-wide mutable defaults in static fields: program names, site addresses,
 * registration state, menu file names, and the colours and gradient brushes the controls paint
 * with. Readers copy values when they run, so CreateMenu and the About panel see whatever the
 * fields hold at that moment.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal class Settings
{
    public static string ProgrammName = "BraviRex";

    public static string OnlineProgrammName = "BraviRex";

    public static string HomePage = "BraviRex.example";
    public static string Support = "BraviRex.example/support/";

    public static Color MyTitleColor = Color.White;
    public static Bitmap MyBackground = BraviRex.Properties.Resources._800x600;

    /// <summary>
    /// IsRegistered seeds every subitem's IsActive in MenuItems.CreateMenu; RName and Quantity are
    /// copied into the About labels only when an About panel is constructed.
    /// </summary>
    public static bool IsRegistered = false;
    public static string RName = "Not Activated";
    public static int Quantity = 0;

    /// <summary>
    /// Joined to Application.StartupPath with a backslash; if that file is missing, the embedded
    /// menu is used instead.
    /// </summary>
    public static string XmlName = "bravirex.xml";
    public static string ImagesPath = "\\Images\\";

    public static Color BlackLine = Color.FromArgb(200, Color.Black);
    public static Color WhiteLine = Color.FromArgb(60, Color.Silver);
    public static Color ActiveItem = Color.FromArgb(255, Color.DarkOrange);
    public static Color NormalItem = Color.FromArgb(255, Color.White);

    public static Color color_dark = Color.FromArgb(255, 10, 10, 10);
    public static int header_dark = 40;
    /// <summary>
    /// These are alpha values, not colours; About pairs menu_dark with black.
    /// </summary>
    public static int menu_dark = 100;
    public static int footer_dark = 40;
    public static int content_dark = 0;
    /// <summary>
    /// Each brush shades vertically from y 0 to y 76 and is a single shared instance, so disposing
    /// or retransforming it affects every user.
    /// </summary>
    public static LinearGradientBrush ActiveBackBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, 76),
                                                                                    Color.FromArgb(140, Color.Black),
                                                                                    Color.FromArgb(190, Color.Black));

    public static LinearGradientBrush NormalBackBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, 76),
                                                                                    Color.FromArgb(100, Color.Black),
                                                                                    Color.FromArgb(100, Color.Black));
    public static LinearGradientBrush PresedBackBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, 76),
                                                                                    Color.FromArgb(200, Color.Gray),
                                                                                    Color.FromArgb(200, Color.Gray));
    public static LinearGradientBrush NotRegBackBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, 76),
                                                                                    Color.FromArgb(150, Color.DimGray),
                                                                                    Color.FromArgb(150, Color.DimGray));

    public static LinearGradientBrush ANotRegBackBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, 76),
                                                                                    Color.FromArgb(170, Color.DimGray),
                                                                                    Color.FromArgb(200, Color.DimGray));

    /// <summary>
    /// Static initializers run in text order and Color is a struct, so these take the values
    /// ActiveItem and NormalItem had at that point; later changes to those fields do not carry
    /// over.
    /// </summary>
    public static Color ActiveTitle = ActiveItem;
    public static Color NormalTitle = NormalItem;
    public static Color ActiveExplaration = NormalItem;
    public static Color NormalExplaration = NormalItem;
    public static Color LinkBlackLine = Color.FromArgb(240, Color.Black);
    public static Color LinkWhiteLine = Color.FromArgb(200, 114, 114, 114);

    public static Color NotRegLinkBlackLine = Color.FromArgb(240, Color.Black);
    public static Color NotRegLinkWhiteLine = Color.FromArgb(200, 114, 114, 114);
}
