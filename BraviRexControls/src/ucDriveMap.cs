/*
 * A WinForms control that draws a nested map of one physical drive, with its partitions and their
 * logical drives as boxes sized by their share of the parent's size. Setting SelectedElement walks
 * Parent links up to the physical drive and stores it in Root. Each paint then lays out the whole
 * tree again from the control's current size. Every draw step stores its computed box in the
 * drive's Rectangle property, and the next level down reads that box to place its children, so the
 * root must be drawn before its partitions and each partition before its logical drives. The
 * selected element is drawn with the active pen and background and white text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FileRescueLib;
using BraviRex;
using BraviRex.Properties;
using System.Drawing.Drawing2D;
namespace BraviRex.Controls
{
    public class ucDriveMap: UserControl
    {
        private Drive selectedElement;
        /// <summary>
        /// Derived from SelectedElement and never set directly. When it is null, a placeholder
        /// message is drawn instead of a map.
        /// </summary>
        private PhysicalDrive Root;
        private System.ComponentModel.IContainer components;
        private Pen borderPen = new Pen(Color.Silver);
        private Brush backgroundBrush = new TextureBrush(Resources.deactive_bg, WrapMode.Tile);
        private Brush backgroundDataBrush = new TextureBrush(Resources.data_bg, WrapMode.Tile);
        private Pen borderActivePen = new Pen(Color.Gray);
        private Brush backgroundActiveBrush = new TextureBrush(Resources.widget_bg, WrapMode.Tile);
        private Brush backgroundActiveDataBrush = new TextureBrush(Resources.data_bg, WrapMode.Tile);
        private Font textFont = new Font(SystemFonts.DefaultFont.FontFamily, 8);
        private Brush textFontBrush = SystemBrushes.ControlText;
        private StringFormat textFontFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        /// <summary>
        /// Each padding is both the gap between sibling boxes and the inset from the parent box.
        /// root_padding insets the whole map from the control edge.
        /// </summary>
        private int part_padding = 4;
        private int disk_padding = 4;
        private int root_padding = 0;

        public ucDriveMap()
        {
            InitializeComponent();

            // Layout depends on Width and Height and is recomputed on every paint, so a resize
            // only needs a repaint.
            this.DoubleBuffered = true;
            this.Resize += new EventHandler(ucDriveMap_Resize);
        }

        private void ucDriveMap_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        public Drive SelectedElement
        {
            get
            {
                return selectedElement;
            }
            set
            {
                // A LogicalDrive is two levels below its physical drive and a PartitionDrive is
                // one level below. Any other Drive subtype leaves Root as it was. If the ancestor
                // is not a PhysicalDrive, the cast yields null and the placeholder is shown.
                selectedElement = value;
                if (selectedElement != null)
                {
                    if (selectedElement is LogicalDrive)
                    {
                        Root = (selectedElement.Parent.Parent as PhysicalDrive);
                    }
                    else if (selectedElement is PartitionDrive)
                    {
                        Root = (selectedElement.Parent as PhysicalDrive);
                    }
                    else if (selectedElement is PhysicalDrive)
                    {
                        Root = (selectedElement as PhysicalDrive);
                    }
                }
                else
                {
                    Root = null;
                }
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception thrown while drawing is swallowed, so a partly drawn map may remain,
            // and base.OnPaint still runs.
            try
            {
                if (Root != null)
                {
                    DrawRoot(Root, e.Graphics);
                }
                else
                {
                    DrawComputer(e.Graphics);
                }
            }
            catch { }
            base.OnPaint(e);
        }

        public void DrawComputer(Graphics g)
        {
            // One pixel is subtracted because DrawRectangle draws one pixel past the width. For
            // example, a 300x100 control gives the box (0,0,299,99). Math.Max keeps the size
            // positive on a tiny control.
            Rectangle rect = new Rectangle(root_padding, root_padding, Math.Max(1, this.Width - 1 - root_padding * 2), Math.Max(1, this.Height - 1 - root_padding * 2));

            g.FillRectangle(backgroundBrush, rect);
            g.DrawRectangle(borderPen, rect);

            g.DrawString("Please select the drive.", textFont, textFontBrush, rect, textFontFormat);
        }
        public void DrawRoot(PhysicalDrive root, Graphics g)
        {
            // textFontBrush is a shared field that the drawing loops switch to white for the
            // selected item, so it is reset before each use.
            textFontBrush = SystemBrushes.ControlText;
            Pen borderPen = this.borderPen;
            Brush backgroundBrush = this.backgroundBrush;

            // This is a reference comparison, so the outer box is highlighted only when the
            // physical drive itself is selected.
            if (Root == selectedElement)
            {
                borderPen = this.borderActivePen;
                backgroundBrush = this.backgroundActiveBrush;
                textFontBrush = Brushes.White;

            }
            // Stored on the drive so DrawPartition can lay out partitions inside it.
            root.Rectangle = new Rectangle(root_padding, root_padding, Math.Max(1, this.Width - 1 - root_padding * 2), Math.Max(1, this.Height - 1 - root_padding * 2));

            g.FillRectangle(backgroundBrush, root.Rectangle);
            g.DrawRectangle(borderPen, root.Rectangle);

            // This check guarantees that DrawPartition never sees a zero count, which would
            // otherwise divide by zero in its minimum-width calculation.
            if (root.GetPartitionDrives().Count == 0)
            {
                g.DrawString(string.Format("{0}, {1}", root.Caption, Utils.BytesToStr((long)root.Size)), textFont, textFontBrush, root.Rectangle, textFontFormat);
            }
            else
            {
                // parts
                DrawPartition(root, g);
            }
        }
        public void DrawPartition(PhysicalDrive root, Graphics g)
        {
            // percent_width is the minimum box width: an equal share of the root width after
            // padding, clamped to 1..50. For example, a width of 299 with 3 partitions gives
            // (299-12)/3 = 95, which is clamped to 50.
            int percent_width = Math.Max(1, Math.Min(50, (root.Rectangle.Width - (root.GetPartitionDrives().Count * part_padding)) / root.GetPartitionDrives().Count));
            int used = 0;
            // This first pass totals the width taken by partitions too small for their
            // proportional share, since those are drawn at the minimum width; it sizes them as
            // the drawing pass below does.
            foreach (PartitionDrive part in root.GetPartitionDrives())
            {
                int width = Math.Max(percent_width, (int)(((double)root.Rectangle.Width / (double)root.Size) * part.Size) - part_padding);
                if (width <= percent_width)
                {
                    used += width;
                }
            }

            // left is the width remaining for partitions above the minimum. Those partitions are
            // scaled against left instead of the full width, so the minimum-width boxes still fit.
            int left = root.Rectangle.Width - used;
            // x starts one padding in. The box is drawn width minus padding wide and x advances by
            // the full width, so each step leaves a padding-sized gap.
            int x = root.Rectangle.X + part_padding;
            foreach (PartitionDrive part in root.GetPartitionDrives())
            {
                textFontBrush = SystemBrushes.ControlText;
                int width = Math.Max(percent_width, (int)(((double)root.Rectangle.Width / (double)root.Size) * part.Size) - part_padding);
                if (width > percent_width)
                {
                    // Worked example: root width 299, Size 1000, partitions of 20 and 980, giving
                    // percent_width 50. The small partition gives 299/1000*20-4 = 1, raised to 50,
                    // so used is 50 and left is 249. The large one gives 249/1000*980 = 244, minus
                    // 4, which is 240.
                    width = Math.Max(percent_width, (int)(((double)left / (double)root.Size) * part.Size) - part_padding);
                }

                Pen borderPen = this.borderPen;
                Brush backgroundBrush = this.backgroundBrush;

                // The selected partition is found by reference equality with selectedElement.
                if (part == selectedElement)
                {
                    borderPen = this.borderActivePen;
                    backgroundBrush = this.backgroundActiveBrush;
                    textFontBrush = Brushes.White;
                }

                part.Rectangle = new Rectangle(
                    x,
                    root.Rectangle.Y + part_padding,
                    Math.Max(1, width - part_padding),
                    Math.Max(1, root.Rectangle.Height - (part_padding * 2)));

                g.FillRectangle(backgroundBrush, part.Rectangle);
                g.DrawRectangle(borderPen, part.Rectangle);

                // A partition without logical drives shows only its size. Otherwise its box, just
                // stored, becomes the frame for DrawLogical.
                if (part.GetLogicalDrives().Count == 0)
                {
                    g.DrawString(string.Format("{0}", Utils.BytesToStr((long)part.Size)), textFont, textFontBrush, part.Rectangle, textFontFormat);
                }
                else
                {
                    // disks
                    DrawLogical(part, g);
                }

                x += width;
            }
        }
        public void DrawLogical(PartitionDrive part, Graphics g)
        {
            // This uses the same two-pass sizing as DrawPartition, with disk_padding and the
            // partition's box and size. The caller only calls it with at least one logical drive.
            int percent_width = Math.Max(1, Math.Min(50, (part.Rectangle.Width - (part.GetLogicalDrives().Count * disk_padding)) / part.GetLogicalDrives().Count));
            int used = 0;
            foreach (LogicalDrive _part in part.GetLogicalDrives())
            {
                int width = Math.Max(percent_width, (int)(((double)part.Rectangle.Width / (double)part.Size) * _part.Size) - disk_padding);
                if (width <= percent_width)
                {
                    used += width;
                }
            }

            int left = part.Rectangle.Width - used;
            int x = part.Rectangle.X + disk_padding;
            foreach (LogicalDrive logical in part.GetLogicalDrives())
            {
                textFontBrush = SystemBrushes.ControlText;
                int width = Math.Max(percent_width, (int)(((double)part.Rectangle.Width / (double)part.Size) * logical.Size) - disk_padding);
                if (width > percent_width)
                {
                    width = Math.Max(percent_width, (int)(((double)left / (double)part.Size) * logical.Size) - disk_padding);
                }

                Pen borderPen = this.borderPen;
                Brush backgroundBrush = this.backgroundBrush;

                if (logical == selectedElement)
                {
                    borderPen = this.borderActivePen;
                    backgroundBrush = this.backgroundActiveBrush;
                    textFontBrush = Brushes.White;
                }

                logical.Rectangle = new Rectangle(
                    x,
                    part.Rectangle.Y + part_padding,
                    Math.Max(1, width - disk_padding),
                    Math.Max(1, part.Rectangle.Height - (disk_padding * 2)));

                g.FillRectangle(backgroundBrush, logical.Rectangle);

                long used_space = (long)(logical.Size - logical.FreeSpace);
                // The used part is scaled to the box width, reduced by 2, and kept at least 1. For
                // example, a 100-pixel box for a drive of size 200 with 50 free gives 150 used, so
                // 75-2 = 73.
                int used_width = Math.Max(1, (int)(((double)logical.Rectangle.Width / (double)logical.Size) * used_space) - 2);


                // The data fill covers the left part of the box, over the plain background, and is
                // one pixel narrower than used_width.
                Rectangle rect = new Rectangle(logical.Rectangle.X, logical.Rectangle.Y, Math.Max(1, used_width - 1), Math.Max(1, logical.Rectangle.Height));
                g.FillRectangle(backgroundDataBrush, rect);

                // The border is drawn after both fills so it stays visible on top of them.
                g.DrawRectangle(borderPen, logical.Rectangle);

                g.DrawString(string.Format("{0} ({1})", logical.Caption, Utils.BytesToStr((long)logical.Size)), textFont, textFontBrush, logical.Rectangle, textFontFormat);
                x += width;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Only the pens, font, format and brushes this control created are disposed.
            // textFontBrush holds system or stock brushes, which the control does not own.
            if (disposing)
            {
                borderPen.Dispose(); borderActivePen.Dispose(); textFont.Dispose(); textFontFormat.Dispose();
                backgroundBrush.Dispose(); backgroundDataBrush.Dispose(); backgroundActiveBrush.Dispose(); backgroundActiveDataBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
