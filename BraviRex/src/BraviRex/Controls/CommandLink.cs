/*
 * Draws a clickable command row with a title, a wrapped explanation, an optional icon, a groove
 * separator and, while unregistered, a demo badge. Mouse events flip the hover, pressed and focus
 * flags, and each flip marks the cached bitmap stale and asks for a repaint. OnPaint rebuilds that
 * bitmap through DrawBackground, which fills the background and then has DrawPath lay the other
 * pieces on top in a fixed order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BraviRex.Properties;

namespace BraviRex.Controls
{
    public class CommandLink : UserControl
    {
        /// <summary>
        /// Switches between the registered and unregistered brushes and line colours and turns the
        /// demo badge on or off. The setter neither marks the cache stale nor repaints, so a change
        /// shows only after the next event that does.
        /// </summary>
        private bool isregistered = false;

        public bool IsRegistered
        {
            get { return isregistered; }
            set { isregistered = value; }
        }

        #region Private Properties

        /// <summary>
        /// Fixed drawing height; the separator sits on its last two rows.
        /// </summary>
        private int thisheight = 78;

        public Color ActiveItem = Settings.ActiveItem;
        public Color NormalText = Settings.NormalItem;


        /// <summary>
        /// Backgrounds for the pressed, hover and normal states of a registered link; unregistered
        /// states take their brushes straight from Settings in DrawBackground.
        /// </summary>
        System.Drawing.Drawing2D.LinearGradientBrush ActiveBackBrush = Settings.ActiveBackBrush;
        System.Drawing.Drawing2D.LinearGradientBrush NormalBackBrush = Settings.NormalBackBrush;
        System.Drawing.Drawing2D.LinearGradientBrush PresedBackBrush = Settings.PresedBackBrush;

        private bool ispressed = false;
        private bool focused = false;

        private string actiontext = "ActionText";
        private string explanationtext = "ExplanationText";
            
        private Image image = null;
        /// <summary>
        /// Set by the state and text setters and by the hover handlers.
        /// </summary>
        private bool NeedUpdate = true;
        private Bitmap Cashe = null;

        private bool ismouseenter = false;

        private System.ComponentModel.IContainer components = null;

        #endregion
        
        #region Events and Constructor

        /// <summary>
        /// Height is set after InitializeComponent so that the fixed 78-pixel drawing height
        /// replaces the designer's height of 87.
        /// </summary>
        public CommandLink()
        {
            this.InitializeComponent();
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            IsMouseEnter = false;
            this.MouseEnter += new EventHandler(CommandLink_MouseEnter);
            this.MouseLeave += new EventHandler(CommandLink_MouseLeave);
            this.MouseClick += new MouseEventHandler(CommandLink_MouseClick);
            this.MouseDown += new MouseEventHandler(CommandLink_MouseDown);
            this.MouseUp += new MouseEventHandler(CommandLink_MouseUp);
            this.Height = thisheight;
        }

        private void CommandLink_MouseUp(object sender, MouseEventArgs e)
        {
            IsPressed = false;
        }

        private void CommandLink_MouseDown(object sender, MouseEventArgs e)
        {
            IsPressed = true;
        }

        /// <summary>
        /// Works like a radio group: the clicked link takes focus and every other link in the
        /// parent has its focus cleared. This happens only when the parent's exact type is Panel,
        /// so Panel subclasses are left alone.
        /// </summary>
        private void CommandLink_MouseClick(object sender, MouseEventArgs e)
        {
            IsFocused = true;
            if (this.Parent == null) return;
            if (this.Parent.GetType() != typeof(Panel)) return;
            foreach (CommandLink cc in ((Panel)this.Parent).Controls)
            {
                if (cc != this)
                {
                    cc.IsFocused = false;
                }
            }
        }

        private void CommandLink_MouseLeave(object sender, EventArgs e)
        {
            IsMouseEnter = false;
            // IsMouseEnter's setter does not touch the cache, so the handler marks it stale
            // itself.
            NeedUpdate = true;
            Invalidate();
        }

        /// <summary>
        /// Hover changes use Invalidate, which only queues a repaint, while the pressed and focus
        /// setters call Refresh and paint at once.
        /// </summary>
        private void CommandLink_MouseEnter(object sender, EventArgs e)
        {
            IsMouseEnter = true;
            NeedUpdate = true;
            Invalidate();
        }
        #endregion

        #region Properties

        /// <summary>
        /// In DrawBackground the pressed state wins over hover. MouseDown sets this flag and
        /// MouseUp clears it, and each change redraws at once.
        /// </summary>
        private bool IsPressed
        {
            get { return ispressed; }
            set { ispressed = value; NeedUpdate = true; Refresh(); }
        }

        public bool IsFocused
        {
            get { return focused; }
            set { focused = value; NeedUpdate = true; Refresh(); }
        }

        public bool IsMouseEnter
        {
            get { return ismouseenter; }
            set { ismouseenter = value; }
        }

        public string ActionText
        {
            get { return actiontext; }
            set { actiontext = value; NeedUpdate = true; this.Refresh(); }
        }

        public string ExplanationText
        {
            get { return explanationtext; }
            set { explanationtext = value; NeedUpdate = true; this.Refresh(); }
        }

        /// <summary>
        /// Drawn at its own size with its top-left corner at (10, 7); null draws no icon.
        /// </summary>
        public Image MyImage
        {
            get { return image; }
            set { image = value; NeedUpdate = true; this.Refresh(); }
        }
        #endregion

        #region Paint Drawing
        /// <summary>
        /// The drawing is kept in Cashe, as wide as the control, and redrawn only when NeedUpdate
        /// is set or the width changed; otherwise the old bitmap is painted at the origin again.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
                // Math.Max keeps the bitmap at least one pixel wide, because Bitmap throws for a
                // zero width. A resize from 300 to 310 pixels fails the width test and forces a
                // rebuild even when NeedUpdate is false.
                if (NeedUpdate || Cashe == null || Cashe.Width != Math.Max(1, this.Width))
                {
                    Bitmap bit = new Bitmap(Math.Max(1, this.Width), thisheight);
                    using (Graphics g = Graphics.FromImage(bit))
                    {
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                    DrawBackground(g);
                    }
                    // The old bitmap is disposed only once the new one is complete.
                    if (Cashe != null) Cashe.Dispose();
                    Cashe = bit;
                    NeedUpdate = false;
                }
                e.Graphics.DrawImage(Cashe, new Point(0, 0));
        }

        /// <summary>
        /// Fills rows 0 to 75 with one of five brushes, then draws the foreground. The pressed
        /// brush wins; otherwise the brush depends on hover and registration. Returns the Graphics
        /// it was given.
        /// </summary>
        public Graphics DrawBackground(Graphics g)
        {
            Rectangle rect = new Rectangle(0, 0, this.Width, thisheight - 2);
            if (IsPressed)
            {
                g.FillRectangle(PresedBackBrush, rect);
            }
            else
            {
                if (IsMouseEnter)
                {
                    g.FillRectangle((IsRegistered) ? ActiveBackBrush : Settings.ANotRegBackBrush, rect);
                }
                else
                {
                    g.FillRectangle((IsRegistered) ? NormalBackBrush : Settings.NotRegBackBrush, rect);
                }
            }
            DrawPath(g);
            return g;
        }

        /// <summary>
        /// Later calls paint over earlier ones, so where they overlap the separator and the demo
        /// badge sit above the text and the icon.
        /// </summary>
        public Graphics DrawPath(Graphics g)
        {
            DrawActionText(g);
            DrawExplText(g);
            DrawIcon(g);
            DrawSeparator(g);
            DrawTrial(g);
            return g;
        }

        public void DrawTrial(Graphics g)
        {
            // The badge image is scaled into a 32 by 11 rectangle at (20, 52).
            if (!IsRegistered)
                using (Image demo = Properties.Resources.demo) g.DrawImage(demo,new Rectangle(20,52,32,11));
        }

        public void DrawActionText(Graphics g)
        {
            // The using covers the whole if-else, so the bold 10-point font is disposed after
            // either branch draws the title at (68, 5).
            using (Font font = new System.Drawing.Font(this.Font.FontFamily, 10, FontStyle.Bold))
            if (IsMouseEnter)
            {
                using (SolidBrush brush = new SolidBrush(Settings.ActiveTitle)) g.DrawString(ActionText, font, brush, new Point(68, 5));
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(Settings.NormalTitle)) g.DrawString(ActionText, font, brush, new Point(68, 5));
            }
        }

        public void DrawExplText(Graphics g)
        {
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            // The box starts at x 68, ends 10 pixels before the right edge and spans rows 30 to
            // 70. For a control 567 pixels wide that is 489 by 41 pixels, and text that does not
            // fit is cut off.
            Rectangle rect = new Rectangle(68, 30, this.Width-68-10, thisheight-30-7);
            if (IsMouseEnter)
            {
                using (SolidBrush brush = new SolidBrush(Settings.ActiveExplaration)) g.DrawString(ExplanationText, this.Font, brush, rect);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(Settings.NormalExplaration)) g.DrawString(ExplanationText, this.Font, brush, rect);
            }
        }

        public void DrawIcon(Graphics g)
        {
            if (MyImage != null)
            {
                g.DrawImage(MyImage, 10, 7);
            }
        }
        public void DrawSeparator(Graphics g)
        {
            // Dark line on row 76 and light line on row 77 give a groove; the unregistered colours
            // apply only while the mouse is away.
            using (Pen pen = new Pen(
            (IsRegistered || IsMouseEnter) ? Settings.LinkBlackLine : Settings.NotRegLinkBlackLine
            )) g.DrawLine(pen, new Point(0, thisheight - 2), new Point(this.Width, thisheight - 2));
            using (Pen pen = new Pen(
            (IsRegistered || IsMouseEnter) ? Settings.LinkWhiteLine : Settings.NotRegLinkWhiteLine
            )) g.DrawLine(pen, new Point(0, thisheight - 1), new Point(this.Width, thisheight - 1));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CommandLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CommandLink";
            this.Size = new System.Drawing.Size(567, 87);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
