/*
 * Makes a Label behave as a push button. Mouse handlers set the pressed and hover flags and call
 * Refresh, and OnPaint then picks colours from those flags, with pressed taking precedence over
 * hover. The control's own Click event fires only on a release over the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace BraviRex.Controls
{
    public class BottomButton : Label
    {
        /// <summary>
        /// This declaration hides the Click inherited from Control, so handlers attached through a
        /// BottomButton reference run only when BottomButton_MouseUp raises it.
        /// </summary>
        public event EventHandler Click;
        private bool IsPresed = false;
        private bool IsMouseEnter = false;
        private System.ComponentModel.IContainer components = null;

        public BottomButton()
        {
            this.InitializeComponent();
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Padding = new Padding(10, 3, 10, 3);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ForeColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.White);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AutoSize = false;
            this.MouseDown += new MouseEventHandler(BottomButton_MouseDown);
            this.MouseUp += new MouseEventHandler(BottomButton_MouseUp);
            this.Cursor = Cursors.Hand;
        }

        void BottomButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared before the bounds test, so a press dragged off the button and released
            // outside ends with no click and the unpressed look.
            this.IsPresed = false;
            // A release anywhere inside the bounds, edge pixels included, counts as a click.
            if ((e.X >= 0) && (e.Y >= 0) && (e.X < this.Width) && (e.Y < this.Height))
                if (Click != null)
                    Click(this, new EventArgs());
            // Refresh repaints synchronously, so OnPaint sees the cleared flag at once.
            this.Refresh();
        }

        void BottomButton_MouseDown(object sender, MouseEventArgs e)
        {
            this.IsPresed = true;
            this.Refresh();
        }

        /// <summary>
        /// Colours are assigned here rather than in the handlers so every repaint matches the
        /// flags. Pressed gives grey at full alpha, hovered gives black at 250, and otherwise black
        /// at 200; the first two cases use Settings.ActiveItem for the text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (IsPresed)
            {
                this.BackColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Gray);
                this.ForeColor = Settings.ActiveItem;
            }
            else
            {
                if (IsMouseEnter)
                {
                    this.BackColor = System.Drawing.Color.FromArgb(250, System.Drawing.Color.Black);
                    this.ForeColor = Settings.ActiveItem;
                }
                else
                {
                    this.BackColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.Black);
                    this.ForeColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.White);
                }
            }

            base.OnPaint(pe);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.IsMouseEnter = true;
            this.Refresh();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.IsMouseEnter = false;
            this.Refresh();
            base.OnMouseLeave(e);
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code
    }
}
