/*
 * Draws a two-pixel groove: a text-less Label kept at height 2 that paints a black row at the top
 * and a white row under it across its full width.
 */
using System.Windows.Forms;
using System.Drawing;


namespace BraviRex.Controls
{
    public class Separator : Label
    {
        private System.ComponentModel.IContainer components = null;

        public Separator()
        {
            this.InitializeComponent();
            // Height 2 matches the two rows drawn in OnPaint.
            this.Height = 2;
            this.Padding = new Padding(0 ,0, 0 ,0);
            this.AutoSize = false;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Text = "";
            this.AutoSize = false;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The lines are drawn before base.OnPaint, which then renders the empty text over
            // them.
            using (Pen pen = new Pen(Settings.BlackLine)) pe.Graphics.DrawLine(pen, 0, 0,this.Width, 0);
            using (Pen pen = new Pen(Settings.WhiteLine)) pe.Graphics.DrawLine(pen, 0, 1, this.Width, 1);
            base.OnPaint(pe);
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
