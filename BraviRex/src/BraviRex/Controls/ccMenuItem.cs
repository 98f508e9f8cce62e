/*
 * Acts as a selectable menu entry built on Label. Hovering gives it a light silver tint, and the
 * selected entry gets a dark translucent background and the active text colour. Clicking selects
 * this entry, raises its own Click event and deselects the other ccMenuItem entries in a parent
 * Panel. OnPaintBackground picks the colours from the focus and hover flags each time it paints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BraviRex.Controls
{
     public class ccMenuItem : Label
    {
        /// <summary>
        /// Raised only from the ThisFocused setter, and only when it is set to true.
        /// </summary>
        public event EventHandler Click;
        private bool thisfocused = false;
        private bool lostfocus = false;

        private bool ismouseenter = false;

        private System.ComponentModel.IContainer components = null;


        public ccMenuItem()
        {
            this.InitializeComponent();
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Padding = new Padding(10, 3, 10, 3);
            this.Height = 25;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public bool LostFocus
        {
            get { return lostfocus; }
            set { lostfocus = value; }
        }
        
        public bool ThisFocused
        {
            get { return thisfocused; }
            set
            {
                 // Click fires before the field is updated, so handlers still see the old value;
                 // setting false raises nothing.
                 if (value == true) if (Click != null) Click(this, new EventArgs());
                 thisfocused = value;
            }
        }

        /// <summary>
        /// Selects the entry by writing the field directly, so unlike CreateFocus it does not raise
        /// Click.
        /// </summary>
        public void CreateFocused()
        {
            thisfocused = true;
            Refresh();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            ismouseenter = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            ismouseenter = false;
            // A selected entry keeps its active text colour after the mouse leaves, unless
            // LostFocus is set.
            if ((LostFocus) || (!ThisFocused))
            {
                this.ForeColor = Settings.NormalItem;
            }
            this.Invalidate();
            base.OnMouseLeave(e);
            
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            ThisFocused = true;

            Panel p = this.Parent as Panel;
            if (p == null) return;
            foreach (object cc in p.Controls)
            {
                // The test matches the exact type, so subclasses of ccMenuItem in the same panel
                // are not deselected.
                if ((cc != this) && (cc.GetType() == typeof(ccMenuItem)))
                {
                    ((ccMenuItem)cc).ForeColor = Settings.NormalItem;
                    ((ccMenuItem)cc).ThisFocused = false;
                    ((ccMenuItem)cc).Invalidate();
                }
            }
            this.Invalidate();
            base.OnMouseClick(e);
        }

        public void CreateFocus()
        {
            ThisFocused = true;
            this.ForeColor = Settings.ActiveItem;
        }

        /// <summary>
        /// Colours are worked out here before the base paints the background. The selected state
        /// beats hover; hover uses silver at alpha 80 of 255, and any other state is transparent.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (thisfocused)
            {
                this.ForeColor = Settings.ActiveItem;
                this.BackColor = Color.FromArgb(150, Color.Black);
            }
            else
            {
                if (ismouseenter)
                {
                    this.BackColor = Color.FromArgb(80, Color.Silver);
                }
                else
                {
                    this.BackColor = Color.Transparent;
                }
            }
            base.OnPaintBackground(pevent);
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
