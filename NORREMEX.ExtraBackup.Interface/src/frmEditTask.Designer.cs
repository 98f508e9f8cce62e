namespace NORREMEX.ExtraBackup.Interface
{
    partial class frmEditTask
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditTask));
            this.treeColumnName = new _explorer.Tree.TreeColumn();
            this.treeColumn1 = new _explorer.Tree.TreeColumn();
            this._checkbox = new _explorer.Tree.NodeControls.NodeCheckBox();
            this._icon = new _explorer.Tree.NodeControls.NodeIcon();
            this._name = new _explorer.Tree.NodeControls.NodeTextBox();
            this._size = new _explorer.Tree.NodeControls.NodeTextBox();
            this.filterImageList = new System.Windows.Forms.ImageList(this.components);
            this.localBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addManualeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPresetIncludeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPresetExcludeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picture = new System.Windows.Forms.PictureBox();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.generalPage = new NORREMEX.ExtraBackup.Interface.myControls.GeneralPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.pnlParrentSt2 = new System.Windows.Forms.Panel();
            this.treeExplorer = new _explorer.Tree.TreeViewAdv();
            this.label10 = new System.Windows.Forms.Label();
            this.panelFilters = new System.Windows.Forms.Panel();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.lvFilter = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panelFiltersHead = new System.Windows.Forms.Panel();
            this.lblFiltersCount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pic = new System.Windows.Forms.PictureBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.DestFtpPanel = new System.Windows.Forms.GroupBox();
            this.DestFtpPassword = new System.Windows.Forms.MaskedTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.checkPassive = new System.Windows.Forms.CheckBox();
            this.DestFtpLogin = new System.Windows.Forms.TextBox();
            this.DestFtpPassLabel = new System.Windows.Forms.Label();
            this.DestFtpLoginbel = new System.Windows.Forms.Label();
            this.DestFtpAuthLabel = new System.Windows.Forms.Label();
            this.DestFtpDefPortLabel = new System.Windows.Forms.Label();
            this.DestFtpPortValue = new System.Windows.Forms.NumericUpDown();
            this.DestFtpPortLabel = new System.Windows.Forms.Label();
            this.DestFtpFolderExmplLabel = new System.Windows.Forms.Label();
            this.DestFtpFolderText = new System.Windows.Forms.TextBox();
            this.DestFtpFolderLabel = new System.Windows.Forms.Label();
            this.DestFtpAddrExmplLabel = new System.Windows.Forms.Label();
            this.DestFtpAddrText = new System.Windows.Forms.TextBox();
            this.DestFtpAddrLabel = new System.Windows.Forms.Label();
            this.DestRemovablePanel = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.DestLocalPanel = new System.Windows.Forms.GroupBox();
            this.DestLocalFolderNoteLabel = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.textBoxDest = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.icoDest = new System.Windows.Forms.PictureBox();
            this.DestBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.shedulerPage = new NORREMEX.ExtraBackup.Interface.myControls.ShedulerPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblSec = new System.Windows.Forms.Label();
            this.nudTimeFolderMonitor = new System.Windows.Forms.NumericUpDown();
            this.lblDesTimeRun = new System.Windows.Forms.Label();
            this.cbFolderMonitor = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ucRemoteDiskDestination2 = new NORREMEX.ExtraBackup.Interface.wizard_new_task.ucRemoteDiskDestination();
            this.tab_autorun_images = new System.Windows.Forms.ImageList(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.encriptionPage = new NORREMEX.ExtraBackup.Interface.myControls.EncriptionPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBackup = new System.Windows.Forms.CheckBox();
            this.lblCheckBackupIntegrity = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.tabOptions.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.pnlParrentSt2.SuspendLayout();
            this.panelFilters.SuspendLayout();
            this.panelFiltersHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.DestFtpPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DestFtpPortValue)).BeginInit();
            this.DestRemovablePanel.SuspendLayout();
            this.DestLocalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icoDest)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeFolderMonitor)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeColumnName
            // 
            this.treeColumnName.Header = "Name";
            this.treeColumnName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnName.TooltipText = null;
            this.treeColumnName.Width = 250;
            // 
            // treeColumn1
            // 
            this.treeColumn1.Header = "Size";
            this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.treeColumn1.TooltipText = null;
            this.treeColumn1.Width = 100;
            // 
            // _checkbox
            // 
            this._checkbox.DataPropertyName = "CheckState";
            this._checkbox.EditEnabled = true;
            this._checkbox.LeftMargin = 0;
            this._checkbox.ParentColumn = this.treeColumnName;
            this._checkbox.ThreeState = true;
            // 
            // _icon
            // 
            this._icon.DataPropertyName = "Image";
            this._icon.LeftMargin = 1;
            this._icon.ParentColumn = this.treeColumnName;
            this._icon.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            // 
            // _name
            // 
            this._name.DataPropertyName = "Text";
            this._name.IncrementalSearchEnabled = true;
            this._name.LeftMargin = 3;
            this._name.ParentColumn = this.treeColumnName;
            this._name.Trimming = System.Drawing.StringTrimming.EllipsisWord;
            // 
            // _size
            // 
            this._size.DataPropertyName = "Size";
            this._size.IncrementalSearchEnabled = true;
            this._size.LeftMargin = 3;
            this._size.ParentColumn = this.treeColumn1;
            this._size.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._size.Trimming = System.Drawing.StringTrimming.Word;
            // 
            // filterImageList
            // 
            this.filterImageList.Images.AddRange(new System.Drawing.Image[] { global::NORREMEX.ExtraBackup.Interface.Properties.Resources.add2, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.navigate_minus, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.check, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.Uncheck });
            this.filterImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.filterImageList.Images.SetKeyName(0, "add2.png");
            this.filterImageList.Images.SetKeyName(1, "navigate_minus.png");
            this.filterImageList.Images.SetKeyName(2, "check.png");
            this.filterImageList.Images.SetKeyName(3, "Uncheck.png");
            // 
            // cMenu
            // 
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addManualeToolStripMenuItem,
            this.addPresetIncludeToolStripMenuItem,
            this.addPresetExcludeToolStripMenuItem});
            this.cMenu.Name = "cMenu";
            this.cMenu.Size = new System.Drawing.Size(183, 70);
            // 
            // addManualeToolStripMenuItem
            // 
            this.addManualeToolStripMenuItem.Name = "addManualeToolStripMenuItem";
            this.addManualeToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addManualeToolStripMenuItem.Text = "Add manually...";
            this.addManualeToolStripMenuItem.Click += new System.EventHandler(this.addManualeToolStripMenuItem_Click);
            // 
            // addPresetIncludeToolStripMenuItem
            // 
            this.addPresetIncludeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAllToolStripMenuItem});
            this.addPresetIncludeToolStripMenuItem.Name = "addPresetIncludeToolStripMenuItem";
            this.addPresetIncludeToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addPresetIncludeToolStripMenuItem.Text = "Add Preset - Include";
            // 
            // addAllToolStripMenuItem
            // 
            this.addAllToolStripMenuItem.Name = "addAllToolStripMenuItem";
            this.addAllToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.addAllToolStripMenuItem.Text = "All files (*.*)";
            this.addAllToolStripMenuItem.Click += new System.EventHandler(this.addAllToolStripMenuItem_Click);
            // 
            // addPresetExcludeToolStripMenuItem
            // 
            this.addPresetExcludeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allFilesToolStripMenuItem});
            this.addPresetExcludeToolStripMenuItem.Name = "addPresetExcludeToolStripMenuItem";
            this.addPresetExcludeToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addPresetExcludeToolStripMenuItem.Text = "Add Preset - Exclude";
            // 
            // allFilesToolStripMenuItem
            // 
            this.allFilesToolStripMenuItem.Name = "allFilesToolStripMenuItem";
            this.allFilesToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.allFilesToolStripMenuItem.Text = "All files (*.*)";
            this.allFilesToolStripMenuItem.Click += new System.EventHandler(this.allFilesToolStripMenuItem_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(461, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(552, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(168)))), ((int)(((byte)(218)))));
            this.panel2.Controls.Add(this.picture);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(145, 412);
            this.panel2.TabIndex = 3;
            // 
            // picture
            // 
            this.picture.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picture.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.extb_splash_left_1;
            this.picture.Location = new System.Drawing.Point(0, 107);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(145, 209);
            this.picture.TabIndex = 5;
            this.picture.TabStop = false;
            // 
            // tabOptions
            // 
            this.tabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabOptions.Controls.Add(this.tabPage6);
            this.tabOptions.Controls.Add(this.tabPage7);
            this.tabOptions.Controls.Add(this.tabPage8);
            this.tabOptions.Controls.Add(this.tabPage9);
            this.tabOptions.Controls.Add(this.tabPage10);
            this.tabOptions.Controls.Add(this.tabPage1);
            this.tabOptions.Location = new System.Drawing.Point(151, 12);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(577, 394);
            this.tabOptions.TabIndex = 4;
            this.tabOptions.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.generalPage);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(569, 368);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "General";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // generalPage
            // 
            this.generalPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalPage.Location = new System.Drawing.Point(3, 3);
            this.generalPage.Name = "generalPage";
            this.generalPage.Size = new System.Drawing.Size(563, 362);
            this.generalPage.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.pnlParrentSt2);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(569, 368);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "Source";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // pnlParrentSt2
            // 
            this.pnlParrentSt2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlParrentSt2.BackColor = System.Drawing.Color.Transparent;
            this.pnlParrentSt2.Controls.Add(this.treeExplorer);
            this.pnlParrentSt2.Controls.Add(this.label10);
            this.pnlParrentSt2.Controls.Add(this.panelFilters);
            this.pnlParrentSt2.Location = new System.Drawing.Point(17, 17);
            this.pnlParrentSt2.Name = "pnlParrentSt2";
            this.pnlParrentSt2.Size = new System.Drawing.Size(534, 345);
            this.pnlParrentSt2.TabIndex = 3;
            // 
            // treeExplorer
            // 
            this.treeExplorer.BackColor = System.Drawing.SystemColors.Window;
            this.treeExplorer.Columns.Add(this.treeColumnName);
            this.treeExplorer.Columns.Add(this.treeColumn1);
            this.treeExplorer.DefaultToolTipProvider = null;
            this.treeExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeExplorer.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeExplorer.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeExplorer.LoadOnDemand = true;
            this.treeExplorer.Location = new System.Drawing.Point(0, 0);
            this.treeExplorer.Model = null;
            this.treeExplorer.Name = "treeExplorer";
            this.treeExplorer.NodeControls.Add(this._checkbox);
            this.treeExplorer.NodeControls.Add(this._icon);
            this.treeExplorer.NodeControls.Add(this._name);
            this.treeExplorer.NodeControls.Add(this._size);
            this.treeExplorer.SelectedNode = null;
            this.treeExplorer.Size = new System.Drawing.Size(534, 163);
            this.treeExplorer.TabIndex = 3;
            this.treeExplorer.Text = "treeExplorer";
            this.treeExplorer.UseColumns = true;
            this.treeExplorer.Visible = false;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label10.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.loading_icon;
            this.label10.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label10.Location = new System.Drawing.Point(113, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(302, 40);
            this.label10.TabIndex = 6;
            this.label10.Text = "Please wait... Creating file list...";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelFilters
            // 
            this.panelFilters.BackColor = System.Drawing.Color.Transparent;
            this.panelFilters.Controls.Add(this.btnRemove);
            this.panelFilters.Controls.Add(this.btnModify);
            this.panelFilters.Controls.Add(this.button3);
            this.panelFilters.Controls.Add(this.btnDown);
            this.panelFilters.Controls.Add(this.btnUp);
            this.panelFilters.Controls.Add(this.lvFilter);
            this.panelFilters.Controls.Add(this.panelFiltersHead);
            this.panelFilters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFilters.Location = new System.Drawing.Point(0, 163);
            this.panelFilters.Name = "panelFilters";
            this.panelFilters.Size = new System.Drawing.Size(534, 182);
            this.panelFilters.TabIndex = 1;
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(162, 154);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 9;
            this.btnRemove.Text = "&Remove...";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnModify
            // 
            this.btnModify.Enabled = false;
            this.btnModify.Location = new System.Drawing.Point(81, 154);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 8;
            this.btnModify.Text = "&Modify...";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(0, 154);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 7;
            this.button3.Text = "&Add...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Enabled = false;
            this.btnDown.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.arrow_down_green;
            this.btnDown.Location = new System.Drawing.Point(503, 90);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(31, 38);
            this.btnDown.TabIndex = 6;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Enabled = false;
            this.btnUp.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.arrow_up_green;
            this.btnUp.Location = new System.Drawing.Point(503, 46);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(31, 38);
            this.btnUp.TabIndex = 5;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lvFilter
            // 
            this.lvFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFilter.CheckBoxes = true;
            this.lvFilter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvFilter.HideSelection = false;
            this.lvFilter.LargeImageList = this.filterImageList;
            this.lvFilter.Location = new System.Drawing.Point(0, 25);
            this.lvFilter.MultiSelect = false;
            this.lvFilter.Name = "lvFilter";
            this.lvFilter.Size = new System.Drawing.Size(497, 123);
            this.lvFilter.SmallImageList = this.filterImageList;
            this.lvFilter.StateImageList = this.filterImageList;
            this.lvFilter.TabIndex = 3;
            this.lvFilter.UseCompatibleStateImageBehavior = false;
            this.lvFilter.View = System.Windows.Forms.View.Details;
            this.lvFilter.VirtualMode = true;
            this.lvFilter.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvFilter_ItemCheck);
            this.lvFilter.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvFilter_ItemSelectionChanged);
            this.lvFilter.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvFilter_RetrieveVirtualItem);
            this.lvFilter.DoubleClick += new System.EventHandler(this.lvFilter_DoubleClick);
            this.lvFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvFilter_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Filters List:";
            this.columnHeader1.Width = 300;
            // 
            // panelFiltersHead
            // 
            this.panelFiltersHead.BackColor = System.Drawing.Color.Transparent;
            this.panelFiltersHead.Controls.Add(this.lblFiltersCount);
            this.panelFiltersHead.Controls.Add(this.label6);
            this.panelFiltersHead.Controls.Add(this.pic);
            this.panelFiltersHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltersHead.Location = new System.Drawing.Point(0, 0);
            this.panelFiltersHead.Name = "panelFiltersHead";
            this.panelFiltersHead.Padding = new System.Windows.Forms.Padding(3);
            this.panelFiltersHead.Size = new System.Drawing.Size(534, 22);
            this.panelFiltersHead.TabIndex = 2;
            this.panelFiltersHead.Click += new System.EventHandler(this.pic_Click);
            // 
            // lblFiltersCount
            // 
            this.lblFiltersCount.AutoSize = true;
            this.lblFiltersCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFiltersCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFiltersCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFiltersCount.Location = new System.Drawing.Point(220, 3);
            this.lblFiltersCount.Name = "lblFiltersCount";
            this.lblFiltersCount.Size = new System.Drawing.Size(60, 13);
            this.lblFiltersCount.TabIndex = 6;
            this.lblFiltersCount.Text = "[0] Filters";
            this.lblFiltersCount.Click += new System.EventHandler(this.pic_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.Location = new System.Drawing.Point(19, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(201, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Back up the files matching these  criteria:";
            this.label6.Click += new System.EventHandler(this.pic_Click);
            // 
            // pic
            // 
            this.pic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.nav_up_green;
            this.pic.Location = new System.Drawing.Point(3, 3);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(16, 16);
            this.pic.TabIndex = 5;
            this.pic.TabStop = false;
            this.pic.Click += new System.EventHandler(this.pic_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.DestFtpPanel);
            this.tabPage8.Controls.Add(this.DestRemovablePanel);
            this.tabPage8.Controls.Add(this.DestLocalPanel);
            this.tabPage8.Controls.Add(this.icoDest);
            this.tabPage8.Controls.Add(this.DestBox);
            this.tabPage8.Controls.Add(this.label3);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(569, 368);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "Destination";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // DestFtpPanel
            // 
            this.DestFtpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DestFtpPanel.Controls.Add(this.DestFtpPassword);
            this.DestFtpPanel.Controls.Add(this.button1);
            this.DestFtpPanel.Controls.Add(this.checkPassive);
            this.DestFtpPanel.Controls.Add(this.DestFtpLogin);
            this.DestFtpPanel.Controls.Add(this.DestFtpPassLabel);
            this.DestFtpPanel.Controls.Add(this.DestFtpLoginbel);
            this.DestFtpPanel.Controls.Add(this.DestFtpAuthLabel);
            this.DestFtpPanel.Controls.Add(this.DestFtpDefPortLabel);
            this.DestFtpPanel.Controls.Add(this.DestFtpPortValue);
            this.DestFtpPanel.Controls.Add(this.DestFtpPortLabel);
            this.DestFtpPanel.Controls.Add(this.DestFtpFolderExmplLabel);
            this.DestFtpPanel.Controls.Add(this.DestFtpFolderText);
            this.DestFtpPanel.Controls.Add(this.DestFtpFolderLabel);
            this.DestFtpPanel.Controls.Add(this.DestFtpAddrExmplLabel);
            this.DestFtpPanel.Controls.Add(this.DestFtpAddrText);
            this.DestFtpPanel.Controls.Add(this.DestFtpAddrLabel);
            this.DestFtpPanel.Location = new System.Drawing.Point(35, 96);
            this.DestFtpPanel.Name = "DestFtpPanel";
            this.DestFtpPanel.Size = new System.Drawing.Size(488, 291);
            this.DestFtpPanel.TabIndex = 14;
            this.DestFtpPanel.TabStop = false;
            this.DestFtpPanel.Text = "Back up your files to a network disk using FTP";
            this.DestFtpPanel.Visible = false;
            // 
            // DestFtpPassword
            // 
            this.DestFtpPassword.Location = new System.Drawing.Point(91, 200);
            this.DestFtpPassword.Name = "DestFtpPassword";
            this.DestFtpPassword.Size = new System.Drawing.Size(157, 20);
            this.DestFtpPassword.TabIndex = 16;
            this.DestFtpPassword.UseSystemPasswordChar = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(18, 249);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(230, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "Advanced FTP Settings...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // checkPassive
            // 
            this.checkPassive.AutoSize = true;
            this.checkPassive.Location = new System.Drawing.Point(18, 226);
            this.checkPassive.Name = "checkPassive";
            this.checkPassive.Size = new System.Drawing.Size(92, 17);
            this.checkPassive.TabIndex = 14;
            this.checkPassive.Text = "Passive mode";
            this.checkPassive.UseVisualStyleBackColor = true;
            // 
            // DestFtpLogin
            // 
            this.DestFtpLogin.Location = new System.Drawing.Point(91, 174);
            this.DestFtpLogin.Name = "DestFtpLogin";
            this.DestFtpLogin.Size = new System.Drawing.Size(157, 20);
            this.DestFtpLogin.TabIndex = 13;
            // 
            // DestFtpPassLabel
            // 
            this.DestFtpPassLabel.AutoSize = true;
            this.DestFtpPassLabel.Location = new System.Drawing.Point(15, 203);
            this.DestFtpPassLabel.Name = "DestFtpPassLabel";
            this.DestFtpPassLabel.Size = new System.Drawing.Size(56, 13);
            this.DestFtpPassLabel.TabIndex = 11;
            this.DestFtpPassLabel.Text = "Password:";
            // 
            // DestFtpLoginbel
            // 
            this.DestFtpLoginbel.AutoSize = true;
            this.DestFtpLoginbel.Location = new System.Drawing.Point(15, 177);
            this.DestFtpLoginbel.Name = "DestFtpLoginbel";
            this.DestFtpLoginbel.Size = new System.Drawing.Size(36, 13);
            this.DestFtpLoginbel.TabIndex = 10;
            this.DestFtpLoginbel.Text = "Login:";
            // 
            // DestFtpAuthLabel
            // 
            this.DestFtpAuthLabel.AutoSize = true;
            this.DestFtpAuthLabel.Location = new System.Drawing.Point(15, 154);
            this.DestFtpAuthLabel.Name = "DestFtpAuthLabel";
            this.DestFtpAuthLabel.Size = new System.Drawing.Size(78, 13);
            this.DestFtpAuthLabel.TabIndex = 9;
            this.DestFtpAuthLabel.Text = "Authentication:";
            // 
            // DestFtpDefPortLabel
            // 
            this.DestFtpDefPortLabel.AutoSize = true;
            this.DestFtpDefPortLabel.Location = new System.Drawing.Point(159, 100);
            this.DestFtpDefPortLabel.Name = "DestFtpDefPortLabel";
            this.DestFtpDefPortLabel.Size = new System.Drawing.Size(89, 13);
            this.DestFtpDefPortLabel.TabIndex = 8;
            this.DestFtpDefPortLabel.Text = "The default is 21.";
            // 
            // DestFtpPortValue
            // 
            this.DestFtpPortValue.Location = new System.Drawing.Point(91, 98);
            this.DestFtpPortValue.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.DestFtpPortValue.Name = "DestFtpPortValue";
            this.DestFtpPortValue.Size = new System.Drawing.Size(60, 20);
            this.DestFtpPortValue.TabIndex = 7;
            this.DestFtpPortValue.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            // 
            // DestFtpPortLabel
            // 
            this.DestFtpPortLabel.AutoSize = true;
            this.DestFtpPortLabel.Location = new System.Drawing.Point(15, 100);
            this.DestFtpPortLabel.Name = "DestFtpPortLabel";
            this.DestFtpPortLabel.Size = new System.Drawing.Size(29, 13);
            this.DestFtpPortLabel.TabIndex = 6;
            this.DestFtpPortLabel.Text = "Port:";
            // 
            // DestFtpFolderExmplLabel
            // 
            this.DestFtpFolderExmplLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DestFtpFolderExmplLabel.AutoSize = true;
            this.DestFtpFolderExmplLabel.Location = new System.Drawing.Point(338, 48);
            this.DestFtpFolderExmplLabel.Name = "DestFtpFolderExmplLabel";
            this.DestFtpFolderExmplLabel.Size = new System.Drawing.Size(116, 13);
            this.DestFtpFolderExmplLabel.TabIndex = 5;
            this.DestFtpFolderExmplLabel.Text = "For example, /backup/";
            // 
            // DestFtpFolderText
            // 
            this.DestFtpFolderText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DestFtpFolderText.Location = new System.Drawing.Point(91, 45);
            this.DestFtpFolderText.Name = "DestFtpFolderText";
            this.DestFtpFolderText.Size = new System.Drawing.Size(229, 20);
            this.DestFtpFolderText.TabIndex = 4;
            // 
            // DestFtpFolderLabel
            // 
            this.DestFtpFolderLabel.AutoSize = true;
            this.DestFtpFolderLabel.Location = new System.Drawing.Point(15, 48);
            this.DestFtpFolderLabel.Name = "DestFtpFolderLabel";
            this.DestFtpFolderLabel.Size = new System.Drawing.Size(39, 13);
            this.DestFtpFolderLabel.TabIndex = 3;
            this.DestFtpFolderLabel.Text = "Folder:";
            // 
            // DestFtpAddrExmplLabel
            // 
            this.DestFtpAddrExmplLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DestFtpAddrExmplLabel.AutoSize = true;
            this.DestFtpAddrExmplLabel.Location = new System.Drawing.Point(338, 24);
            this.DestFtpAddrExmplLabel.Name = "DestFtpAddrExmplLabel";
            this.DestFtpAddrExmplLabel.Size = new System.Drawing.Size(132, 13);
            this.DestFtpAddrExmplLabel.TabIndex = 2;
            this.DestFtpAddrExmplLabel.Text = "For example, ftp.server.net";
            // 
            // DestFtpAddrText
            // 
            this.DestFtpAddrText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DestFtpAddrText.Location = new System.Drawing.Point(91, 21);
            this.DestFtpAddrText.Name = "DestFtpAddrText";
            this.DestFtpAddrText.Size = new System.Drawing.Size(229, 20);
            this.DestFtpAddrText.TabIndex = 1;
            // 
            // DestFtpAddrLabel
            // 
            this.DestFtpAddrLabel.AutoSize = true;
            this.DestFtpAddrLabel.Location = new System.Drawing.Point(15, 24);
            this.DestFtpAddrLabel.Name = "DestFtpAddrLabel";
            this.DestFtpAddrLabel.Size = new System.Drawing.Size(70, 13);
            this.DestFtpAddrLabel.TabIndex = 0;
            this.DestFtpAddrLabel.Text = "FTP address:";
            // 
            // DestRemovablePanel
            // 
            this.DestRemovablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DestRemovablePanel.Controls.Add(this.button2);
            this.DestRemovablePanel.Controls.Add(this.txtDestination);
            this.DestRemovablePanel.Controls.Add(this.lblDestinationFolder);
            this.DestRemovablePanel.Location = new System.Drawing.Point(17, 319);
            this.DestRemovablePanel.Name = "DestRemovablePanel";
            this.DestRemovablePanel.Size = new System.Drawing.Size(487, 291);
            this.DestRemovablePanel.TabIndex = 15;
            this.DestRemovablePanel.TabStop = false;
            this.DestRemovablePanel.Text = "Back up your files to Removable";
            this.DestRemovablePanel.Visible = false;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(424, 42);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(47, 23);
            this.button2.TabIndex = 44;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestination.Location = new System.Drawing.Point(18, 44);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(403, 20);
            this.txtDestination.TabIndex = 43;
            // 
            // lblDestinationFolder
            // 
            this.lblDestinationFolder.AutoSize = true;
            this.lblDestinationFolder.Location = new System.Drawing.Point(15, 24);
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            this.lblDestinationFolder.Size = new System.Drawing.Size(95, 13);
            this.lblDestinationFolder.TabIndex = 42;
            this.lblDestinationFolder.Text = "Destination Folder:";
            // 
            // DestLocalPanel
            // 
            this.DestLocalPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DestLocalPanel.Controls.Add(this.DestLocalFolderNoteLabel);
            this.DestLocalPanel.Controls.Add(this.btnBrowse);
            this.DestLocalPanel.Controls.Add(this.textBoxDest);
            this.DestLocalPanel.Controls.Add(this.label8);
            this.DestLocalPanel.Location = new System.Drawing.Point(76, 70);
            this.DestLocalPanel.Name = "DestLocalPanel";
            this.DestLocalPanel.Size = new System.Drawing.Size(488, 291);
            this.DestLocalPanel.TabIndex = 13;
            this.DestLocalPanel.TabStop = false;
            this.DestLocalPanel.Text = "Back up to a local folder or a Local Area Network folder";
            this.DestLocalPanel.Visible = false;
            // 
            // DestLocalFolderNoteLabel
            // 
            this.DestLocalFolderNoteLabel.AutoSize = true;
            this.DestLocalFolderNoteLabel.Location = new System.Drawing.Point(15, 73);
            this.DestLocalFolderNoteLabel.Name = "DestLocalFolderNoteLabel";
            this.DestLocalFolderNoteLabel.Size = new System.Drawing.Size(322, 13);
            this.DestLocalFolderNoteLabel.TabIndex = 3;
            this.DestLocalFolderNoteLabel.Text = "For example, \'D:\\BACKUP\\\' or Local Network \'\\\\SERVER\\Folder\\\'";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(422, 38);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(45, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // textBoxDest
            // 
            this.textBoxDest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDest.Location = new System.Drawing.Point(18, 40);
            this.textBoxDest.Name = "textBoxDest";
            this.textBoxDest.Size = new System.Drawing.Size(397, 20);
            this.textBoxDest.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Destination folder:";
            // 
            // icoDest
            // 
            this.icoDest.Location = new System.Drawing.Point(17, 17);
            this.icoDest.Name = "icoDest";
            this.icoDest.Size = new System.Drawing.Size(32, 32);
            this.icoDest.TabIndex = 12;
            this.icoDest.TabStop = false;
            // 
            // DestBox
            // 
            this.DestBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DestBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestBox.FormattingEnabled = true;
            this.DestBox.Location = new System.Drawing.Point(55, 33);
            this.DestBox.Name = "DestBox";
            this.DestBox.Size = new System.Drawing.Size(488, 21);
            this.DestBox.TabIndex = 11;
            this.DestBox.SelectedIndexChanged += new System.EventHandler(this.DestBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(55, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Specify the backup destination:";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.tabControl1);
            this.tabPage9.Controls.Add(this.label12);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(569, 368);
            this.tabPage9.TabIndex = 3;
            this.tabPage9.Text = "Autorun and Schedule";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.ImageList = this.tab_autorun_images;
            this.tabControl1.Location = new System.Drawing.Point(17, 17);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(533, 332);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.shedulerPage);
            this.tabPage2.ImageIndex = 0;
            this.tabPage2.Location = new System.Drawing.Point(4, 39);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(525, 289);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "MS Task Scheduler";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // shedulerPage
            // 
            this.shedulerPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shedulerPage.Location = new System.Drawing.Point(3, 3);
            this.shedulerPage.Name = "shedulerPage";
            this.shedulerPage.Size = new System.Drawing.Size(519, 283);
            this.shedulerPage.TabIndex = 0;
            this.shedulerPage.task = null;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblSec);
            this.tabPage3.Controls.Add(this.nudTimeFolderMonitor);
            this.tabPage3.Controls.Add(this.lblDesTimeRun);
            this.tabPage3.Controls.Add(this.cbFolderMonitor);
            this.tabPage3.ImageIndex = 1;
            this.tabPage3.Location = new System.Drawing.Point(4, 39);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(525, 289);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Folder Monitor";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.Enabled = false;
            this.lblSec.Location = new System.Drawing.Point(196, 39);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(163, 13);
            this.lblSec.TabIndex = 3;
            this.lblSec.Text = "seconds before running the Task";
            // 
            // nudTimeFolderMonitor
            // 
            this.nudTimeFolderMonitor.Enabled = false;
            this.nudTimeFolderMonitor.Location = new System.Drawing.Point(96, 37);
            this.nudTimeFolderMonitor.Maximum = new decimal(new int[] {
            276447232,
            23283,
            0,
            0});
            this.nudTimeFolderMonitor.Name = "nudTimeFolderMonitor";
            this.nudTimeFolderMonitor.Size = new System.Drawing.Size(94, 20);
            this.nudTimeFolderMonitor.TabIndex = 2;
            // 
            // lblDesTimeRun
            // 
            this.lblDesTimeRun.AutoSize = true;
            this.lblDesTimeRun.Enabled = false;
            this.lblDesTimeRun.Location = new System.Drawing.Point(38, 39);
            this.lblDesTimeRun.Name = "lblDesTimeRun";
            this.lblDesTimeRun.Size = new System.Drawing.Size(32, 13);
            this.lblDesTimeRun.TabIndex = 1;
            this.lblDesTimeRun.Text = "Wait:";
            // 
            // cbFolderMonitor
            // 
            this.cbFolderMonitor.AutoSize = true;
            this.cbFolderMonitor.Location = new System.Drawing.Point(19, 19);
            this.cbFolderMonitor.Name = "cbFolderMonitor";
            this.cbFolderMonitor.Size = new System.Drawing.Size(232, 17);
            this.cbFolderMonitor.TabIndex = 0;
            this.cbFolderMonitor.Text = "Run the Task when folder contents change";
            this.cbFolderMonitor.UseVisualStyleBackColor = true;
            this.cbFolderMonitor.CheckStateChanged += new System.EventHandler(this.cbFolderMonitor_CheckStateChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.ucRemoteDiskDestination2);
            this.tabPage4.ImageIndex = 2;
            this.tabPage4.Location = new System.Drawing.Point(4, 39);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(525, 289);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "Smart Detect";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // ucRemoteDiskDestination2
            // 
            this.ucRemoteDiskDestination2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucRemoteDiskDestination2.AutoSize = true;
            this.ucRemoteDiskDestination2.Location = new System.Drawing.Point(19, 19);
            this.ucRemoteDiskDestination2.Name = "ucRemoteDiskDestination2";
            this.ucRemoteDiskDestination2.Size = new System.Drawing.Size(485, 233);
            this.ucRemoteDiskDestination2.TabIndex = 0;
            // 
            // tab_autorun_images
            // 
            this.tab_autorun_images.Images.AddRange(new System.Drawing.Image[] { global::NORREMEX.ExtraBackup.Interface.Properties.Resources.folder_time, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.folder_view, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.flash });
            this.tab_autorun_images.TransparentColor = System.Drawing.Color.Transparent;
            this.tab_autorun_images.Images.SetKeyName(0, "folder_time.png");
            this.tab_autorun_images.Images.SetKeyName(1, "folder_view.png");
            this.tab_autorun_images.Images.SetKeyName(2, "flash.png");
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(20, 79);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(301, 40);
            this.label12.TabIndex = 13;
            this.label12.Text = "Warning: Changes to these settings take effect regardless of whether you click OK or Cancel.";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.encriptionPage);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(569, 368);
            this.tabPage10.TabIndex = 4;
            this.tabPage10.Text = "Encryption";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // encriptionPage
            // 
            this.encriptionPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.encriptionPage.Location = new System.Drawing.Point(3, 3);
            this.encriptionPage.Name = "encriptionPage";
            this.encriptionPage.Size = new System.Drawing.Size(563, 362);
            this.encriptionPage.TabIndex = 0;
            this.encriptionPage.UseWaitCursor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBackup);
            this.tabPage1.Controls.Add(this.lblCheckBackupIntegrity);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(569, 368);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "Options";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkBackup
            // 
            this.checkBackup.AutoSize = true;
            this.checkBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBackup.Location = new System.Drawing.Point(17, 17);
            this.checkBackup.Name = "checkBackup";
            this.checkBackup.Size = new System.Drawing.Size(158, 17);
            this.checkBackup.TabIndex = 33;
            this.checkBackup.Text = "Check Backup integrity";
            this.checkBackup.UseVisualStyleBackColor = true;
            // 
            // lblCheckBackupIntegrity
            // 
            this.lblCheckBackupIntegrity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckBackupIntegrity.Location = new System.Drawing.Point(33, 37);
            this.lblCheckBackupIntegrity.Name = "lblCheckBackupIntegrity";
            this.lblCheckBackupIntegrity.Size = new System.Drawing.Size(496, 47);
            this.lblCheckBackupIntegrity.TabIndex = 32;
            this.lblCheckBackupIntegrity.Text = "Ascertain the integrity of the backup files on destination each time you start the Task";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 412);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 50);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(744, 2);
            this.label1.TabIndex = 3;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(643, 15);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(85, 23);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "&Help (F1)";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmEditTask
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(744, 462);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(760, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(760, 500);
            this.Name = "frmEditTask";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditTask";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEditTask_FormClosed);
            this.Load += new System.EventHandler(this.frmEditTask_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditTask_KeyDown);
            this.cMenu.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.tabOptions.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.pnlParrentSt2.ResumeLayout(false);
            this.panelFilters.ResumeLayout(false);
            this.panelFiltersHead.ResumeLayout(false);
            this.panelFiltersHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.DestFtpPanel.ResumeLayout(false);
            this.DestFtpPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DestFtpPortValue)).EndInit();
            this.DestRemovablePanel.ResumeLayout(false);
            this.DestRemovablePanel.PerformLayout();
            this.DestLocalPanel.ResumeLayout(false);
            this.DestLocalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icoDest)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeFolderMonitor)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private _explorer.Tree.TreeColumn treeColumnName;
        private _explorer.Tree.NodeControls.NodeIcon _icon;
        public _explorer.Tree.NodeControls.NodeCheckBox _checkbox;
        public _explorer.Tree.NodeControls.NodeTextBox _name;
        private _explorer.Tree.TreeColumn treeColumn1;
        private _explorer.Tree.NodeControls.NodeTextBox _size;
        private System.Windows.Forms.FolderBrowserDialog localBrowserDialog;
        private System.Windows.Forms.ImageList filterImageList;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.ToolStripMenuItem addManualeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPresetIncludeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPresetExcludeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allFilesToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        public System.Windows.Forms.Panel pnlParrentSt2;
        public _explorer.Tree.TreeViewAdv treeExplorer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panelFilters;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        public System.Windows.Forms.ListView lvFilter;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panelFiltersHead;
        private System.Windows.Forms.Label lblFiltersCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox DestFtpPanel;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.CheckBox checkPassive;
        public System.Windows.Forms.TextBox DestFtpLogin;
        private System.Windows.Forms.Label DestFtpPassLabel;
        private System.Windows.Forms.Label DestFtpLoginbel;
        private System.Windows.Forms.Label DestFtpAuthLabel;
        private System.Windows.Forms.Label DestFtpDefPortLabel;
        public System.Windows.Forms.NumericUpDown DestFtpPortValue;
        private System.Windows.Forms.Label DestFtpPortLabel;
        private System.Windows.Forms.Label DestFtpFolderExmplLabel;
        public System.Windows.Forms.TextBox DestFtpFolderText;
        private System.Windows.Forms.Label DestFtpFolderLabel;
        private System.Windows.Forms.Label DestFtpAddrExmplLabel;
        public System.Windows.Forms.TextBox DestFtpAddrText;
        private System.Windows.Forms.Label DestFtpAddrLabel;
        private System.Windows.Forms.GroupBox DestLocalPanel;
        private System.Windows.Forms.Label DestLocalFolderNoteLabel;
        private System.Windows.Forms.Button btnBrowse;
        public System.Windows.Forms.TextBox textBoxDest;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox icoDest;
        public System.Windows.Forms.ComboBox DestBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.PictureBox picture;
        public System.Windows.Forms.MaskedTextBox DestFtpPassword;
        private NORREMEX.ExtraBackup.Interface.myControls.GeneralPage generalPage;
        private NORREMEX.ExtraBackup.Interface.myControls.EncriptionPage encriptionPage;
        private System.Windows.Forms.GroupBox DestRemovablePanel;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lblCheckBackupIntegrity;
        private System.Windows.Forms.CheckBox checkBackup;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        public NORREMEX.ExtraBackup.Interface.myControls.ShedulerPage shedulerPage;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.NumericUpDown nudTimeFolderMonitor;
        private System.Windows.Forms.Label lblDesTimeRun;
        private System.Windows.Forms.CheckBox cbFolderMonitor;
        private System.Windows.Forms.TabPage tabPage4;
        public NORREMEX.ExtraBackup.Interface.wizard_new_task.ucRemoteDiskDestination ucRemoteDiskDestination2;
        private System.Windows.Forms.ImageList tab_autorun_images;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.Label lblDestinationFolder;
    }
}
