namespace BraviRex.About
{
	public partial class About 
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.pnlTop = new BraviRex.About.About.FlickerFreePanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblExplanation = new System.Windows.Forms.Label();
            this.pnlCenter = new BraviRex.About.About.FlickerFreePanel();
            this.lblDes = new System.Windows.Forms.Label();
            this.lblHome = new System.Windows.Forms.Label();
            this.lblSupport = new System.Windows.Forms.Label();
            this.linkHome = new System.Windows.Forms.LinkLabel();
            this.linkSupport = new System.Windows.Forms.LinkLabel();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblQuantityCount = new System.Windows.Forms.Label();
            this.lblRegisteredName = new System.Windows.Forms.Label();
            this.lblRegistered = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.separator1 = new BraviRex.Controls.Separator();
            this.separator2 = new BraviRex.Controls.Separator();
            this.panelBottom = new BraviRex.About.About.FlickerFreePanel();
            this.separator3 = new BraviRex.Controls.Separator();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlCenter.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pictureBox1);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.lblExplanation);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(549, 76);
            this.pnlTop.TabIndex = 24;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::BraviRex.Properties.Resources.bravirex48_icon;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.Location = new System.Drawing.Point(64, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(50, 17);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "About";
            // 
            // lblExplanation
            // 
            this.lblExplanation.AutoSize = true;
            this.lblExplanation.BackColor = System.Drawing.Color.Transparent;
            this.lblExplanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExplanation.Location = new System.Drawing.Point(64, 33);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(104, 13);
            this.lblExplanation.TabIndex = 6;
            this.lblExplanation.Text = "BraviRex";
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.lblDes);
            this.pnlCenter.Controls.Add(this.lblHome);
            this.pnlCenter.Controls.Add(this.lblSupport);
            this.pnlCenter.Controls.Add(this.linkHome);
            this.pnlCenter.Controls.Add(this.linkSupport);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCenter.Location = new System.Drawing.Point(0, 78);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(64, 10, 64, 10);
            this.pnlCenter.Size = new System.Drawing.Size(549, 147);
            this.pnlCenter.TabIndex = 28;
            // 
            // lblDes
            // 
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Location = new System.Drawing.Point(67, 10);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(415, 87);
            this.lblDes.TabIndex = 0;
            this.lblDes.Text = resources.GetString("lblDes.Text");
            this.lblDes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHome
            // 
            this.lblHome.AutoSize = true;
            this.lblHome.BackColor = System.Drawing.Color.Transparent;
            this.lblHome.Location = new System.Drawing.Point(67, 97);
            this.lblHome.Name = "lblHome";
            this.lblHome.Size = new System.Drawing.Size(62, 13);
            this.lblHome.TabIndex = 0;
            this.lblHome.Text = "Home page";
            // 
            // lblSupport
            // 
            this.lblSupport.AutoSize = true;
            this.lblSupport.BackColor = System.Drawing.Color.Transparent;
            this.lblSupport.Location = new System.Drawing.Point(67, 110);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(44, 13);
            this.lblSupport.TabIndex = 1;
            this.lblSupport.Text = "Support";
            // 
            // linkHome
            // 
            this.linkHome.AutoSize = true;
            this.linkHome.BackColor = System.Drawing.Color.Transparent;
            this.linkHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkHome.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkHome.Location = new System.Drawing.Point(176, 97);
            this.linkHome.Name = "linkHome";
            this.linkHome.Size = new System.Drawing.Size(148, 13);
            this.linkHome.TabIndex = 2;
            this.linkHome.TabStop = true;
            this.linkHome.Text = "www.BraviRex.example";
            this.linkHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHome_LinkClicked);
            // 
            // linkSupport
            // 
            this.linkSupport.AutoSize = true;
            this.linkSupport.BackColor = System.Drawing.Color.Transparent;
            this.linkSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkSupport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSupport.Location = new System.Drawing.Point(176, 110);
            this.linkSupport.Name = "linkSupport";
            this.linkSupport.Size = new System.Drawing.Size(193, 13);
            this.linkSupport.TabIndex = 3;
            this.linkSupport.TabStop = true;
            this.linkSupport.Text = "www.BraviRex.example/support/";
            this.linkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSupport_LinkClicked);
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.BackColor = System.Drawing.Color.Transparent;
            this.lblQuantity.Location = new System.Drawing.Point(67, 33);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(46, 13);
            this.lblQuantity.TabIndex = 8;
            this.lblQuantity.Text = "Quantity";
            // 
            // lblQuantityCount
            // 
            this.lblQuantityCount.AutoSize = true;
            this.lblQuantityCount.BackColor = System.Drawing.Color.Transparent;
            this.lblQuantityCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblQuantityCount.Location = new System.Drawing.Point(176, 33);
            this.lblQuantityCount.Name = "lblQuantityCount";
            this.lblQuantityCount.Size = new System.Drawing.Size(14, 13);
            this.lblQuantityCount.TabIndex = 7;
            this.lblQuantityCount.Text = "0";
            // 
            // lblRegisteredName
            // 
            this.lblRegisteredName.AutoSize = true;
            this.lblRegisteredName.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisteredName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRegisteredName.Location = new System.Drawing.Point(176, 16);
            this.lblRegisteredName.Name = "lblRegisteredName";
            this.lblRegisteredName.Size = new System.Drawing.Size(79, 13);
            this.lblRegisteredName.TabIndex = 6;
            this.lblRegisteredName.Text = "Not Activated";
            // 
            // lblRegistered
            // 
            this.lblRegistered.AutoSize = true;
            this.lblRegistered.BackColor = System.Drawing.Color.Transparent;
            this.lblRegistered.Location = new System.Drawing.Point(67, 16);
            this.lblRegistered.Name = "lblRegistered";
            this.lblRegistered.Size = new System.Drawing.Size(70, 13);
            this.lblRegistered.TabIndex = 4;
            this.lblRegistered.Text = "Licensed to";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Location = new System.Drawing.Point(64, 386);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(14, 13);
            this.lblVersion.TabIndex = 30;
            this.lblVersion.Text = "#";
            // 
            // separator1
            // 
            this.separator1.BackColor = System.Drawing.Color.Transparent;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Location = new System.Drawing.Point(0, 225);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(549, 2);
            this.separator1.TabIndex = 29;
            // 
            // separator2
            // 
            this.separator2.BackColor = System.Drawing.Color.Transparent;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Location = new System.Drawing.Point(0, 76);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(549, 2);
            this.separator2.TabIndex = 27;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblRegistered);
            this.panelBottom.Controls.Add(this.lblQuantity);
            this.panelBottom.Controls.Add(this.lblRegisteredName);
            this.panelBottom.Controls.Add(this.lblQuantityCount);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom.Location = new System.Drawing.Point(0, 227);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(549, 64);
            this.panelBottom.TabIndex = 31;
            // 
            // separator3
            // 
            this.separator3.BackColor = System.Drawing.Color.Transparent;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Location = new System.Drawing.Point(0, 291);
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(549, 2);
            this.separator3.TabIndex = 32;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.separator3);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.separator2);
            this.Controls.Add(this.pnlTop);
            this.Name = "About";
            this.Size = new System.Drawing.Size(549, 416);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlCenter.ResumeLayout(false);
            this.pnlCenter.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblExplanation;
        private BraviRex.Controls.Separator separator2;
        private System.Windows.Forms.Label lblDes;
        private BraviRex.Controls.Separator separator1;
        private System.Windows.Forms.LinkLabel linkSupport;
        private System.Windows.Forms.LinkLabel linkHome;
        private System.Windows.Forms.Label lblSupport;
        private System.Windows.Forms.Label lblHome;
        private FlickerFreePanel pnlTop;
        private FlickerFreePanel pnlCenter;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblRegistered;
        private System.Windows.Forms.Label lblRegisteredName;
        private System.Windows.Forms.Label lblQuantityCount;
        private System.Windows.Forms.Label lblQuantity;
        private BraviRex.Controls.Separator separator3;
        private FlickerFreePanel panelBottom;
    }
}
