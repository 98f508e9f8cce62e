/*
 * Cuts four regions (header, menu, footer and content) out of one background image and darkens
 * each with a translucent overlay of a single colour. Where a region borders the next one, it
 * keeps a two-pixel groove along that side. The results go into static properties, so building a
 * new instance replaces the images for every reader. BitmapCrop does the work for each region: it
 * copies the region, shrinks the shaded area for the groove, fills it, then draws the groove
 * lines.
 */
using System.Drawing;
using System.Windows.Forms;

class TemplateImegeBackground
{

    /// <summary>
    /// Each value is a single bit, so BitmapCrop can test them with &amp;. None has a bit of its
    /// own, so it matches none of the four side tests.
    /// </summary>
    enum SeparatorPosition
    {
        Top = 2,
        Left = 4,
        Bottom = 8,
        Right = 16,
        None = 32
    }

    private static Image header;
    private static Image menu;
    private static Image footer;
    private static Image background;

    public static Image HeaderImage
    {
        get { return header; }
        set { header = value; }
    }
    public static Image MenuImage
    {
        get { return menu; }
        set { menu = value; }
    }
    public static Image FooterImage
    {
        get { return footer; }
        set { footer = value; }
    }
    public static Image BackgroundImage
    {
        get { return background; }
        set { background = value; }
    }


    /// <summary>
    /// Each region is given as a top-left point plus a size point whose X is the width and whose Y
    /// is the height.
    /// </summary>
    public TemplateImegeBackground(Point headerXY, Point headerWH, Point menuXY, Point menuWH, Point footerXY, Point footerWH, Point backgroundXY, Point backgroundWH)
    {
        HeaderImage = BitmapCrop(headerXY.X, headerXY.Y, headerWH.X, headerWH.Y, Settings.header_dark, TemplateImegeBackground.SeparatorPosition.Bottom);
        MenuImage = BitmapCrop(menuXY.X, menuXY.Y, menuWH.X, menuWH.Y, Settings.menu_dark, TemplateImegeBackground.SeparatorPosition.Right);
        FooterImage = BitmapCrop(footerXY.X, footerXY.Y, footerWH.X, footerWH.Y, Settings.footer_dark, TemplateImegeBackground.SeparatorPosition.Top);
        BackgroundImage = BitmapCrop(backgroundXY.X, backgroundXY.Y, backgroundWH.X, backgroundWH.Y, Settings.content_dark, TemplateImegeBackground.SeparatorPosition.None);
    }

    private Bitmap BitmapCrop(int x, int y, int width, int height, int dark, SeparatorPosition pos)
    {
        Bitmap source = new Bitmap(Settings.MyBackground);
        Bitmap bitmap = new Bitmap(width, height);
        Graphics g = Graphics.FromImage(bitmap);
        // Drawing the source shifted by (-x, -y) puts the wanted region at the bitmap's origin;
        // the rest of the source falls outside the bitmap and is clipped.
        g.DrawImage(source, -x, -y);
        source.Dispose();
        Pen blackPen = new Pen(Settings.BlackLine);
        Pen whitePen = new Pen(Settings.WhiteLine);
        Rectangle rect = new Rectangle(0, 0, width, height);
        // Each flagged side takes two pixels off the shaded area. For a Bottom region of height
        // 60, the fill covers rows 0 to 57 and the groove goes on rows 58 and 59.
        if ((pos & SeparatorPosition.Bottom) > 0)
        {
            rect.Height -= 2;
            height -= 2;
        }
        if ((pos & SeparatorPosition.Left) > 0)
        {
            rect.X += 2;
            rect.Width -= 2;
            x += 2;
            width -= 2;
        }
        if ((pos & SeparatorPosition.Top) > 0)
        {
            rect.Y += 2;
            rect.Height -= 2;
            y += 2;
            height -= 2;
        }
        if ((pos & SeparatorPosition.Right) > 0)
        {
            rect.Width -= 2;
            width -= 2;
        }
        // Color.FromArgb throws unless dark is between 0 and 255.
        using (SolidBrush brush = new SolidBrush(Color.FromArgb(dark, Settings.color_dark))) using (Region region = new Region(rect)) g.FillRegion(brush, region);

        if ((pos & SeparatorPosition.Bottom) > 0)
        {
            g.DrawLine(blackPen, 0, height, width, height);
            g.DrawLine(whitePen, 0, height + 1, width, height + 1);
        }
        if ((pos & SeparatorPosition.Left) > 0)
        {
            g.DrawLine(blackPen, 0, 0, 0, height);
            g.DrawLine(whitePen, 1, 0, 1, height);
        }
        if ((pos & SeparatorPosition.Top) > 0)
        {
            g.DrawLine(blackPen, 0, 0, width, 0);
            g.DrawLine(whitePen, 0, 1, width, 1);
        }
        // For a Right region of width 200, width is now 198, so the black line runs down column
        // 198 and the white line down column 199.
        if ((pos & SeparatorPosition.Right) > 0)
        {
            g.DrawLine(blackPen, width, 0, width, height);
            g.DrawLine(whitePen, width + 1, 0, width + 1, height);
        }
        blackPen.Dispose();
        whitePen.Dispose();
        g.Dispose();
        return bitmap;
    }
}
