/*
 * Fades a panel holding an image, a title and feature text in and out over whatever lies behind
 * it. ThisVisible stores the wanted state and starts one of two background workers. Each worker
 * steps the shared alpha toward 100 or 0 and, after each step, has the UI thread queue a repaint.
 * OnPaint draws the content into an offscreen bitmap, shifted left by 100 minus alpha pixels so
 * that it slides in while fading. MakeAlpha then paints that bitmap with its opacity scaled by
 * alpha.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace BraviRex.Controls
{
    public class ucExplanationPanel : UserControl
    {
        public delegateThisRefresh myDelegate;

        /// <summary>
        /// Fade level from 0 (hidden) to 100 (fully shown); the workers write it, and OnPaint and
        /// MakeAlpha read it.
        /// </summary>
        private int alpha = 0;

        /// <summary>
        /// Fading in moves 20 per step and fading out 10, so hiding takes about twice as many steps
        /// as showing.
        /// </summary>
        private int topmyalphastep = 20;
        private int downmyalphastep = 10;

        private System.ComponentModel.BackgroundWorker topworker = null;
        private System.ComponentModel.BackgroundWorker downworker = null;

        public Image mainimage = new Bitmap(1,1);
        public String header = "";
        public String features = "";

        private bool thisvisible = false;

        private Bitmap bitmap = null;
        private System.Drawing.Imaging.ImageAttributes ia = null;

        private System.ComponentModel.IContainer components = null;

        public delegate void delegateThisRefresh();

        public ucExplanationPanel()
        {
            InitializeComponent();
            myDelegate = new delegateThisRefresh(ThisRefresh);
            this.Dock = DockStyle.Fill;
            this.DoubleBuffered = true;
            topworker = new System.ComponentModel.BackgroundWorker();
            topworker.WorkerSupportsCancellation = true;
            topworker.DoWork += new System.ComponentModel.DoWorkEventHandler(topworker_DoWork);
            downworker = new System.ComponentModel.BackgroundWorker();
            downworker.WorkerSupportsCancellation = true;
            downworker.DoWork += new System.ComponentModel.DoWorkEventHandler(downworker_DoWork);
            // A fade asked for while its worker was still finishing starts once that worker is done.
            topworker.RunWorkerCompleted += delegate { if (thisvisible && alpha < 100) SetVisibleStatus(thisvisible); };
            downworker.RunWorkerCompleted += delegate { if (!thisvisible && alpha > 0) SetVisibleStatus(thisvisible); };
        }

        public void ThisVisible(bool v)
        {
            thisvisible = v;
            try
            {
                SetVisibleStatus(thisvisible);
            }
            catch
            {
            }
        }

        private void SetVisibleStatus(bool v)
        {
            if (thisvisible)
            {
                // If a fade is already running the call does not restart it; the running loop
                // reads thisvisible and stops when it no longer matches, and its completion
                // starts the fade still wanted.
                if (!topworker.IsBusy) topworker.RunWorkerAsync();
            }
            else
            {
                if (!downworker.IsBusy) downworker.RunWorkerAsync();
            }
        }

        public void ThisRefresh()
        {
            this.Invalidate();
        }

        private void topworker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int start = alpha;
            // The loop starts from the current alpha, so a fade that is reversed midway carries on
            // from there: starting at 30 it shows 30, 50, 70 and 90, then the final 100.
            for (int i = start; i <= 100; i += topmyalphastep)
            {
                // Stops short of 100 if hiding was asked for in the meantime, leaving alpha where
                // the down fade will pick it up.
                if (!thisvisible) return;
                alpha = i;
                // Invoke blocks until the UI thread has run ThisRefresh, which only queues a
                // repaint.
                this.Invoke(myDelegate);
                Thread.Sleep(5);
            }
            alpha = 100;
            this.Invoke(myDelegate);
        }

        private void downworker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int start = alpha;
            // Counts down by 10 from the current alpha, then pins it at 0, mirroring the fade-in
            // loop.
            for (int i = start; i >= 0; i -= downmyalphastep)
            {
                if (thisvisible) return;
                alpha = i;
                this.Invoke(myDelegate);
                Thread.Sleep(5);
            }
            alpha = 0;
            this.Invoke(myDelegate);
        }

        private void ucPreviewBlock_Load(object sender, EventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The bitmap is rebuilt only when alpha is even; otherwise the previous one is reused.
            // With steps of 20 and 10 and end values of 0 and 100, alpha stays a multiple of 10,
            // so the bitmap is rebuilt on every paint.
            if (alpha%2 == 0)
            {
                if (bitmap != null) bitmap.Dispose();
                bitmap = new Bitmap(this.Width, this.Height);
                Graphics g = Graphics.FromImage(bitmap);
                // At alpha 0 the image is drawn at x -75, and at alpha 100 it rests at x 25 with
                // the title at x 135.
                int x = -100 + alpha;
                int y = 0;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                // Black at alpha 100 of 255 darkens everything behind the content, and MakeAlpha's
                // scaling then applies on top of that.
                using (SolidBrush shade = new SolidBrush(Color.FromArgb(100, Color.Black))) g.FillRectangle(shade, g.ClipBounds);
                g.DrawImage(mainimage, x + 25, y + 25);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                using (Font font = new System.Drawing.Font(this.Font.FontFamily, 10, FontStyle.Bold)) using (SolidBrush brush = new SolidBrush(Settings.NormalItem)) g.DrawString(header, font, brush, new PointF(x + 135, y + 25));
                // The feature text wraps in a box starting 10 pixels right of the title and 20
                // pixels below it. The box size comes from the panel size only, whatever the slide
                // offset.
                Rectangle rect = new Rectangle(x + 135 + 10, y + 25 + 20, Width - 135 - 25, Height - 25 - 20-25);
                using (SolidBrush brush = new SolidBrush(Settings.NormalExplaration)) g.DrawString(features,this.Font, brush, rect);
                g.Dispose();
            }
            MakeAlpha(e.Graphics, bitmap);
        }

        private void MakeAlpha(Graphics e, Bitmap bitmap)
        {
            // Only the alpha entry of the diagonal differs from the identity, so colours stay the
            // same and each pixel's opacity is multiplied by alpha/100. At alpha 40, a fully
            // opaque pixel of 255 is drawn at about 102.
            float[][] ptsArray ={ 
                              new float[] {1, 0, 0, 0, 0},
                              new float[] {0, 1, 0, 0, 0},
                              new float[] {0, 0, 1, 0, 0},
                              new float[] {0, 0, 0, alpha / 100f, 0}, 
                              new float[] {0, 0, 0, 0, 1}};
            System.Drawing.Imaging.ColorMatrix clrMatrix = new System.Drawing.Imaging.ColorMatrix(ptsArray);
            if (ia != null) ia.Dispose();
            ia = new System.Drawing.Imaging.ImageAttributes();
            ia.SetColorMatrix(clrMatrix);
            e.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, ia);
        }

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
            // ucExplanationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ucExplanationPanel";
            this.Size = new System.Drawing.Size(646, 269);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
