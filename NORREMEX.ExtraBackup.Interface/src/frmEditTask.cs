/*
 * Runs a modal dialog that edits one backup task. It covers general settings, source folders and
 * filters, destination, scheduling and folder monitoring, encryption and integrity checking. The
 * constructor keeps a clone of the incoming task and gives the form its own cloned filter list.
 * Load fills every tab from editTask and builds the source tree on a BackgroundWorker through the
 * shared ARExpl instance. OK validates the chosen destination and the password pair, writes the
 * fields back, saves the task and notifies the service; closing stops the workers and, unless the
 * result is OK, points editTask back at the clone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonLibrary;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;
using NORREMEX.ExtraBackup.Interface.wizard_new_task;
using System.Drawing;
using System.ComponentModel;

using _explorer.Tree;


using NORREMEX.ExtraBackup.Interface.FilterPreset;


using NORREMEX.ExtraBackup.Interface.myControls;


using System.Linq;

using NORREMEX.ExtraBackup.Interface.Properties;


namespace NORREMEX.ExtraBackup.Interface
{
    public partial class frmEditTask : BaseForm
    {
        #region configure

            /// <summary>
            /// Set to the most recently constructed form, so it refers to the last dialog opened.
            /// </summary>
            public static frmEditTask frmeditTask;
        	/// <summary>
        	/// Working copy of the task's filters, edited by the list view handlers and assigned to
        	/// editTask.Filters on OK.
        	/// </summary>
        	private List<NORREMEX.ExtraBackup.Common.Filter> filters;

            /// <summary>
            /// Shared tree builder; InitExplorer replaces it on each construction, and FormClosed
            /// stops its threads.
            /// </summary>
            public static ARExpl exp;

            /// <summary>
            /// Set when the Source tab is selected; together with updateSourceOnLoad it decides
            /// whether OK rebuilds TaskSourceList from the tree's check states.
            /// </summary>
            private bool updateSource;

            /// <summary>
            /// Becomes true only after a tree-building worker completes, so OK never reads check
            /// states from a tree that was not built.
            /// </summary>
            private bool updateSourceOnLoad;
            
            /// <summary>
            /// Created only when some source starts with the directory separator; FormClosed checks
            /// it for null before cancelling.
            /// </summary>
            private BackgroundWorker NetworkUpdater;

            /// <summary>
            /// Creates a new ARExpl and connects its handlers to the tree's Expanded, the name
            /// column's DrawText and the checkbox's CheckStateChanged events.
            /// </summary>
            private void InitExplorer()
            {
                exp = new ARExpl();

                treeExplorer.Expanded += exp.treeExplorer_Expanded;

                _name.DrawText += exp._name_DrawText;

                _checkbox.CheckStateChanged += exp._checkbox_CheckStateChanged;

            }
        #endregion configure

       /// <summary>
       /// The task being edited; after construction it is the same object the caller passed in, so
       /// destination changes from DestBox are written to that object directly.
       /// </summary>
       public Task editTask = new Task();
       /// <summary>
       /// Snapshot taken in the constructor; FormClosed assigns it back to editTask when the dialog
       /// does not end with OK.
       /// </summary>
       private Task tempTask = new Task();
       /// <summary>
       /// Index of the selected filter, or -1 when none is selected; only
       /// lvFilter_ItemSelectionChanged sets it.
       /// </summary>
       private int indexItem = -1;
      
        /// <summary>
        /// Takes a task and edits it through the form's cloned filter list.
        /// </summary>
        public frmEditTask(Task task)
        {
            InitializeComponent();
            // Created before the try, so the list exists even when cloning fails.
            filters = new List<NORREMEX.ExtraBackup.Common.Filter>();
            frmeditTask = this;
            // A null task makes task.Clone throw after editTask has been set to null; the catch
            // swallows it and the null check below substitutes a new Task.
            try
            {
                editTask = task;
                tempTask = task.Clone() as Task;
                // The clone gets the original ID so a cancelled edit still refers to the same
                // task.
                tempTask.ID = task.ID;
                foreach (var filter in task.Filters)
                {
                    filters.Add(filter.Clone() as NORREMEX.ExtraBackup.Common.Filter);
                }
                // The task now holds the cloned filters, so edits to the list view never touch the
                // original Filter objects.
                editTask.Filters = filters;
            }
            catch(Exception ex)
            {
            }
            if (editTask == null) editTask = new Task();
            // Hooks must be attached before Load starts the workers that call exp.CreateTreeM.
            InitExplorer();

        }




        /// <summary>
        /// Fills the tabs from editTask and starts building the source tree in the background.
        /// </summary>
        private void frmEditTask_Load(object sender, EventArgs e)
        {
            this.Text = String.Format(Constant.EditTask_Caption,editTask.Name);
            // Reset so OK ignores the tree until a worker reports completion.
            updateSourceOnLoad = false;

            try
            {
                generalPage.LoadParameters(editTask);
            }
            catch { }

            try
            {
                // Starts with the filter panel collapsed to its header strip; pic_Click expands
                // it.
                panelFilters.Height = panelFiltersHead.Height;

                UpdateLblFilterCount();
                string[] sources;

                if (editTask.TaskSourceList != null)
                {
                    // TaskSourceList is a semicolon-separated list of paths; for example
                    // "C:\Data;\\SERVER\Share" gives two sources.
                    sources = editTask.TaskSourceList.Split(new char[] { ';' });
                }
                else
                {
                    sources = new string[0];
                }

                // A source that starts with the directory separator, such as "\\SERVER\Folder",
                // builds the tree in fast mode; one worker builds it for all such sources.
                Boolean fastMode = false;

                foreach (String src in sources)
                {
                    if (src.Length > 0)
                    {
                        if (src[0] == Path.DirectorySeparatorChar)
                        {
                            fastMode = true;
                            NetworkUpdater = new BackgroundWorker();
                            NetworkUpdater.WorkerSupportsCancellation = true;
                            NetworkUpdater.DoWork += NetworkUpdater_DoWork;
                            NetworkUpdater.RunWorkerCompleted += NetworkUpdater_RunWorkerCompleted;
                            
                            // The worker argument true selects fast mode in NetworkUpdater_DoWork;
                            // break stops after the first matching source, so at most one worker
                            // starts here.
                            NetworkUpdater.RunWorkerAsync(true);
                            break;
                        }
                    }
                }
                if (fastMode == false)
                {
                    // Without a separator-rooted source, a local worker runs the same DoWork with
                    // false; it has no cancellation support and is not kept in a field.
                    BackgroundWorker LocalUpdater = new BackgroundWorker();
                    LocalUpdater.DoWork += NetworkUpdater_DoWork;
                    LocalUpdater.RunWorkerCompleted += NetworkUpdater_RunWorkerCompleted;
                    LocalUpdater.RunWorkerAsync(false);

                }
            }
            catch { }

            //load filters
            lvFilter.VirtualListSize = filters.Count;

            recreateExplorer();

            try
            {
                // The scheduler page needs the task before it can list its triggers.
                shedulerPage.task = editTask;
                shedulerPage.MSSchedulerShowTriggers();
            }
            catch { }

            try
            {
                // Copies the smart-detect volume fields into the remote disk control; btnOK_Click
                // reads them back trimmed.
                ucRemoteDiskDestination2.txtDriveLetter.Text = editTask.DR_VolumeLetter;
                ucRemoteDiskDestination2.txtVolumeLabel.Text = editTask.DR_VolumeLabel;
                ucRemoteDiskDestination2.txtVolumeSN.Text = editTask.DR_VolumeSN;
                ucRemoteDiskDestination2.cbSmart.Checked = editTask.DR_EnableSmartDetect;
            }
            catch { }

            #region taskdest

            // The item order must match the indices 0, 1 and 2 used by the switch below and by
            // DestBox_SelectedIndexChanged.
            DestBox.Items.Add(Constant.TaskDestenation1);
            DestBox.Items.Add(Constant.TaskDestenation2);
            DestBox.Items.Add(Constant.DestPanel3);

            // Setting SelectedIndex raises DestBox_SelectedIndexChanged, which writes
            // Task_destination back and fills the matching panel.
            switch (editTask.Task_destination)
            {
                case Task.DestinationVariant.LocalPath:
                    DestBox.SelectedIndex = 0;
                    break;

                case Task.DestinationVariant.FTPPath:
                    DestBox.SelectedIndex = 1;
                    break;

                case Task.DestinationVariant.Removable:
                    DestBox.SelectedIndex = 2;
                    break;

                default:
                    // Unknown destination values fall back to a local path.
                    DestBox.SelectedIndex = 0;
                    break;
            }

            DestFtpPanel.Text = Constant.DestPanel1;
            DestLocalPanel.Text = Constant.DestPanel2;
            DestRemovablePanel.Text = Constant.DestPanel3;

            #endregion

            treeExplorer.Columns[0].Header = Constant.SourceColumn1;
            treeExplorer.Columns[1].Header = Constant.SourceColumn2;
            lvFilter.Columns[0].Text = Constant.FiltersColumn1;

            // The four assignments share one try, so a failure in one of them (for example, a
            // stored wait time above the NumericUpDown maximum) skips the ones after it.
            try
            {
                encriptionPage.txbCompressPassword.Text = editTask.TaskCompressPassword;
                checkBackup.Checked = editTask.CheckBackup;
                // The stored wait time is a long; the control takes a decimal.
                nudTimeFolderMonitor.Value = Convert.ToDecimal(editTask.TimeWorkFileSystemWatcher);
                cbFolderMonitor.Checked = editTask.CheckFileSystemWatcher;
            }
            catch
            {}        
        }      

        /// <summary>
        /// The tree control stays hidden behind the loading label until this runs, and only then
        /// does OK trust the tree's check states.
        /// </summary>
        void NetworkUpdater_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            treeExplorer.Visible = true;
            updateSourceOnLoad = true;           
        }

        /// <summary>
        /// Runs on a worker thread; the Boolean argument picks fast mode for network-style sources.
        /// </summary>
        void NetworkUpdater_DoWork(object sender, DoWorkEventArgs e)
        {
            Boolean useFastMode = (Boolean)e.Argument;
            exp.CreateTreeM(treeExplorer, editTask, null, filters, useFastMode);
        }

        #region create source list

        /// <summary>
        /// Accumulator shared by createListSource and createSubListSource; createListSource resets
        /// it before each build.
        /// </summary>
        private string temp = "";

        /// <summary>
        /// Appends the path of every checked child and recurses into partly checked ones; unchecked
        /// children and their subtrees are skipped.
        /// </summary>
        private void createSubListSource(MyNode root)
        {
            foreach (MyNode subNode in root.Nodes)
            {
                if (subNode.CheckState == CheckState.Checked)
                {
                    // A checked node stands for its whole subtree, so its children are not
                    // visited.
                    temp += (String)subNode.Tag + ";";
                }
                else if (subNode.CheckState == CheckState.Indeterminate)
                        {
                            createSubListSource(subNode);
                        }
            }
        }


        /// <summary>
        /// Builds the source list from the tree. If root A is checked and root B is indeterminate
        /// with only child B1 checked, temp becomes "A;B1;", and the trailing ';' is then removed.
        /// </summary>
        private string createListSource()
        {
            temp = "";
            MyNode node;
            foreach (var trn in this.treeExplorer.Root.Children)
            {
                 // Each tree node's Tag holds the MyNode, whose own Tag is the path string.
                 node = (MyNode)trn.Tag;
                if (node.CheckState == CheckState.Checked)
                {
                    temp += (String)node.Tag + ";";
                }
                else if (node.CheckState == CheckState.Indeterminate)
                {
                    createSubListSource(node);
                }
            }
            if ((temp.Length > 0) && (temp[temp.Length - 1] == ';')) temp = temp.Remove(temp.Length - 1); 
            return temp;
        }
        
        #endregion
        
        /// <summary>
        /// Writes the form back into editTask, saves it and closes with OK. Every assignment before
        /// a failed check has already been applied to editTask when the method returns early.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            generalPage.SetTaskParameters(editTask);
            editTask.Filters = filters;

            // Rebuilds the source list only if the Source tab was visited and the tree finished
            // loading; otherwise the stored list is kept.
            if (updateSource && updateSourceOnLoad)
            {
                editTask.TaskSourceList = createListSource();              
            }

            editTask.DR_VolumeLetter = ucRemoteDiskDestination2.txtDriveLetter.Text.Trim();
            editTask.DR_VolumeLabel = ucRemoteDiskDestination2.txtVolumeLabel.Text.Trim();
            editTask.DR_VolumeSN = ucRemoteDiskDestination2.txtVolumeSN.Text.Trim();
            editTask.DR_EnableSmartDetect = ucRemoteDiskDestination2.cbSmart.Checked;

            // Validates and saves only the selected destination kind; on failure an error is shown
            // and the dialog stays open.
            if (editTask.Task_destination == Task.DestinationVariant.LocalPath)
            {
               if(!DestLocalSave())
               {
                   MessageBox.Show(Constant.EditTask_Error);
                   return;
               }

            }
            else if (editTask.Task_destination == Task.DestinationVariant.FTPPath)
            {
                if(!DestFTPSave())
                {
                    MessageBox.Show(Constant.EditTask_Error);
                    return;
                }
            }
            else if (editTask.Task_destination == Task.DestinationVariant.Removable)
            {
                if (!DestRemovableSave())
                {
                    MessageBox.Show(Constant.EditTask_Error);
                    return;
                }
            }

            // The password and its confirmation must match before anything further is written.
            if (this.encriptionPage.txtZipReenterPswd.Text != this.encriptionPage.txbCompressPassword.Text)
            {
                MessageBox.Show(Constant.TaskConfirmPass, Constant.EditTask_ErrorEncCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }

            editTask.TaskCompressPassword = this.encriptionPage.txbCompressPassword.Text;
            editTask.CheckBackup = checkBackup.Checked;
            editTask.TimeWorkFileSystemWatcher = (long)nudTimeFolderMonitor.Value;
            editTask.CheckFileSystemWatcher = cbFolderMonitor.Checked;

            editTask.Save();
            // Tells the service, by task ID, to refresh its watcher after the save.
            ServiceConnection.ChangeTaskWather(editTask.ID);
            // Setting OK here makes FormClosed keep editTask instead of restoring tempTask.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Switches to the tab with the given index and shows its matching side picture; index 1
        /// (Source) also marks the source list for rebuilding on OK.
        /// </summary>
        public void setMenu(int step)
        {
            if (step == 1)
            {
                updateSource = true;
            }

            tabOptions.SelectedIndex = step;

            switch (step)
            {
                // Any other index leaves the side picture as it was.
                default:
                    break;

                case 0:
                    picture.Image = Resources.extb_splash_left_1;
                    break;

                case 1:
                    updateSource = true;
                    picture.Image = Resources.extb_splash_left_2;
                    break;

                case 2:
                    picture.Image = Resources.extb_splash_left_4;
                    break;

                case 3:
                    picture.Image = Resources.extb_splash_left_5;
                    break;

                case 4:
                    picture.Image = Resources.extb_splash_left_3;
                    break;
            }
        }

        /// <summary>
        /// Uses the clicked node's position as the tab index.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            setMenu(e.Node.Index);
        }


        /// <summary>
        /// Toggles the filter panel between its header height and 182 pixels, changing the arrow
        /// image to show the current state.
        /// </summary>
        private void pic_Click(object sender, EventArgs e)
        {
            if (this.panelFilters.Height > panelFiltersHead.Height)
            {
                this.panelFilters.Height = panelFiltersHead.Height;
                pic.Image = Resources.nav_up_green;
            }
            else
            {
                pic.Image = Resources.nav_down_green;

                panelFilters.Height = 182;
            }

        }

        /// <summary>
        /// Repaints the tree so the ARExpl draw handler reflects changed filters.
        /// </summary>
        private void recreateExplorer()
        {
            treeExplorer.Refresh();
        }

        
        /// <summary>
        /// Moves the selected filter one place up. For example, index 2 is removed and reinserted
        /// at 1, and selecting row 1 raises ItemSelectionChanged, which updates indexItem and the
        /// arrow buttons.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (indexItem == -1) return;
            
            NORREMEX.ExtraBackup.Common.Filter filter = filters[indexItem];
            filters.RemoveAt(indexItem);
            // The virtual size is resized after each list change so it never exceeds the backing
            // list.
            lvFilter.VirtualListSize = filters.Count;
            
            filters.Insert(indexItem-1, filter);
            lvFilter.VirtualListSize = filters.Count;
            
            lvFilter.Items[indexItem-1].Selected = true;
            recreateExplorer();
          
        }

        /// <summary>
        /// Same as btnUp_Click but moves the filter one place down, to indexItem + 1.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (indexItem == -1) return;
            
            NORREMEX.ExtraBackup.Common.Filter filter = filters[indexItem];
            filters.RemoveAt(indexItem);
            lvFilter.VirtualListSize = filters.Count;

            filters.Insert(indexItem + 1, filter);
          
            lvFilter.VirtualListSize = filters.Count;
            
            lvFilter.Items[indexItem +1].Selected = true;
            recreateExplorer();
        }

        /// <summary>
        /// Flips filter_enabled instead of reading e.NewValue, then repaints the list and the tree.
        /// </summary>
        private void lvFilter_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            NORREMEX.ExtraBackup.Common.Filter filter = filters[e.Index] as NORREMEX.ExtraBackup.Common.Filter;
            filter.filter_enabled = !filter.filter_enabled;
            lvFilter.Refresh();
            recreateExplorer();
        }

        /// <summary>
        /// Builds each virtual row on demand: image 0 or 1 for include or exclude, and state image
        /// 2 or 3 for enabled or disabled, matching filterImageList's order.
        /// </summary>
        private void lvFilter_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {            
            e.Item = new ListViewItem(filters[e.ItemIndex].Filter_Name, filters[e.ItemIndex].filter_include ? 0 : 1);
            
            e.Item.StateImageIndex = filters[e.ItemIndex].filter_enabled ? 2 : 3;
            // Refreshes the count label whenever a row is fetched.
            UpdateLblFilterCount();
        }

        private void UpdateLblFilterCount()
        {
            lblFiltersCount.Text = String.Format(Constant.TaskFilters, filters.Count);
        }

        /// <summary>
        /// A left click on a row's state image toggles that filter's enabled flag.
        /// </summary>
        private void lvFilter_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListViewHitTestInfo info = lvFilter.HitTest(new Point(e.X, e.Y));
                if (info.Location == ListViewHitTestLocations.StateImage)
                {
                    filters[info.Item.Index].filter_enabled = !filters[info.Item.Index].filter_enabled;
                    lvFilter.Refresh();
                    recreateExplorer();
                }
            }
        }

        /// <summary>
        /// Opens the filter editor on the selected Filter object itself, so the editor works on the
        /// list entry rather than a copy.
        /// </summary>
        private void lvFilter_DoubleClick(object sender, EventArgs e)
        {
            if (indexItem == -1) return;
         
            addFilter add = new addFilter() {filter = filters[indexItem]};

            if (add.ShowDialog(this) == DialogResult.Cancel) return;      
            lvFilter.Refresh();
            recreateExplorer();
        }

        /// <summary>
        /// Keeps indexItem and the Modify, Remove, Up and Down buttons in step with the selection;
        /// deselection disables all four and resets indexItem to -1.
        /// </summary>
        private void lvFilter_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                btnModify.Enabled = true;
                btnRemove.Enabled = true;               
                indexItem = e.Item.Index;
                butUpDwn(indexItem);   
            }
            else
            {
                btnRemove.Enabled = false;
                btnModify.Enabled = false;
                btnDown.Enabled = false;
                btnUp.Enabled = false;
                indexItem = -1;
            }
            
            
        }

        /// <summary>
        /// Enables the arrow buttons by position. With 3 rows, index 0 enables Down only, index 2
        /// enables Up only and index 1 enables both; a single row returns early and leaves the
        /// buttons unchanged.
        /// </summary>
        private void butUpDwn(int index)
        {
            int count = lvFilter.Items.Count;
            if (count == 1) return;//non need
            
            if (index == 0)
            {
                btnDown.Enabled = true;
                btnUp.Enabled = false;
            }
            else if (index == count - 1)
            {
                btnDown.Enabled = false;
                btnUp.Enabled = true;
            }
            else
            {
                btnDown.Enabled = true;
                btnUp.Enabled = true;
            }
       

        }


        /// <summary>
        /// Opens the add menu at the cursor, offering manual entry and the include or exclude
        /// presets.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            cMenu.Show(Form.MousePosition.X, Form.MousePosition.Y);
        }

        /// <summary>
        /// Adds a new filter only if the editor is not cancelled, then selects it so the buttons
        /// update.
        /// </summary>
        private void addManualeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addFilter add = new addFilter();
            add.filter = new NORREMEX.ExtraBackup.Common.Filter();

            if (add.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            filters.Add(add.filter);
            lvFilter.VirtualListSize = filters.Count;
            lvFilter.Items[filters.Count - 1].Selected = true;
            recreateExplorer();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stops the tree workers and USB worker. If the result is not OK, editTask is pointed back
        /// at the snapshot taken in the constructor.
        /// </summary>
        private void frmEditTask_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (NetworkUpdater != null)
            {
                // Only NetworkUpdater supports cancellation; the local worker is not kept in a
                // field.
                NetworkUpdater.CancelAsync();
                NetworkUpdater.Dispose();
            }
            if (exp != null)
            {
                // Sets the abort flag before KillThreads so the tree-building threads see it.
                exp.AbortAll = true;
                exp.KillThreads();
            }       

           if (this.DialogResult != DialogResult.OK)
           {
           	editTask = tempTask;           
           }
           else
           {
            editTask.Filters = filters;
           } 

            ucRemoteDiskDestination2.USBWorkerStop();
        }

        #region destinations loadsave 

        /// <summary>
        /// Each Load/Save pair copies one destination panel's fields from or to editTask;
        /// DestBox_SelectedIndexChanged calls the Load methods.
        /// </summary>
        private void DestLocalLoad()
        {
            textBoxDest.Text = editTask.Task_destinationLocalPath;
        }


        /// <summary>
        /// Creates the folder if it is missing and returns false if that fails. An empty path fails
        /// here, because Directory.CreateDirectory throws on an empty string.
        /// </summary>
        private Boolean DestLocalSave()
        {
            if (!Directory.Exists(textBoxDest.Text))
            {
                try
                {
                    Directory.CreateDirectory(textBoxDest.Text);
                    if (!Directory.Exists(textBoxDest.Text)) return false;
                }
                catch
                {
                    return false;
                }
            }

            // Adds a trailing separator, so "D:\BACKUP" is stored as "D:\BACKUP\"; the text is
            // non-empty at this point because empty paths already returned.
            if (textBoxDest.Text[textBoxDest.Text.Length - 1] != Path.DirectorySeparatorChar)
            {
                textBoxDest.Text += Path.DirectorySeparatorChar;
            }

            editTask.Task_destinationLocalPath = textBoxDest.Text;

            return true;
        }

        private void DestFTPLoad()
        {
            this.DestFtpAddrText.Text = editTask.Task_destinationFTPAddr;            
            this.DestFtpFolderText.Text = editTask.Task_destinationFTPPath;           
            this.DestFtpPortValue.Value = editTask.Task_destinationFTPPort;            
            this.DestFtpLogin.Text = editTask.Task_destinationFTPLogin;
            this.DestFtpPassword.Text = editTask.Task_destinationFTPPass;
            checkPassive.Checked = editTask.Task_destinationFTPPassive;            
        }

        /// <summary>
        /// Rejects a blank server address; the other fields are stored as entered.
        /// </summary>
        private Boolean DestFTPSave()
        {
            if(this.DestFtpAddrText.Text.Trim() == "") return false;//empty server address
            
            this.editTask.Task_destinationFTPAddr = DestFtpAddrText.Text;            
            this.editTask.Task_destinationFTPPath = DestFtpFolderText.Text;           
            // The decimal value from the control is cast to int for the stored port.
            this.editTask.Task_destinationFTPPort = (int)DestFtpPortValue.Value;            
            this.editTask.Task_destinationFTPLogin = DestFtpLogin.Text;
            this.editTask.Task_destinationFTPPass = DestFtpPassword.Text;
            this.editTask.Task_destinationFTPPassive = checkPassive.Checked;

            return true;
        }

        private void DestRemovableLoad()
        {
            txtDestination.Text = editTask.DR_DestinationFolder;
        }

        /// <summary>
        /// Stores the trimmed folder first, then returns false if it is empty.
        /// </summary>
        private Boolean DestRemovableSave()
        {
            editTask.DR_DestinationFolder = txtDestination.Text.Trim();

            if (editTask.DR_DestinationFolder.Trim().Length <= 0) return false;

            return true;
        }
        #endregion

        /// <summary>
        /// Records the chosen destination kind on editTask, shows only the matching panel at a
        /// fixed position (their design-time positions differ) and loads its fields.
        /// </summary>
        private void DestBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (DestBox.SelectedIndex)
            {
                default:
                    break;

                case 0:
                    editTask.Task_destination = Task.DestinationVariant.LocalPath;
                    icoDest.Image = Resources.folder_network;
                    DestFtpPanel.Visible = false;
                    DestRemovablePanel.Visible = false;
                    DestLocalPanel.Visible = true;
                    DestLocalPanel.Location = new Point(55, 65);
                    DestLocalLoad();
                    break;

                case 1:
                    editTask.Task_destination = Task.DestinationVariant.FTPPath;
                    icoDest.Image = Resources.server_client;
                    DestLocalPanel.Visible = false;
                    DestRemovablePanel.Visible = false;
                    DestFtpPanel.Visible = true;
                    DestFtpPanel.Location = new Point(55, 65);
                    DestFTPLoad();
                    break;     

                case 2:
                    editTask.Task_destination = Task.DestinationVariant.Removable;
                    icoDest.Image = Resources.harddisk;
                    DestFtpPanel.Visible = false;
                    DestLocalPanel.Visible = false;
                    DestRemovablePanel.Visible = true;
                    DestRemovablePanel.Location = new Point(55, 65);
                    DestRemovableLoad();
                    break;               
            }
        }

        /// <summary>
        /// Starts the browser at the typed folder when there is one; cancelling leaves the text
        /// unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (textBoxDest.Text.Trim() != "")
            {
                localBrowserDialog.SelectedPath = textBoxDest.Text.Trim();
            }

            if (localBrowserDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            textBoxDest.Text = localBrowserDialog.SelectedPath;

        }

        /// <summary>
        /// Opens the advanced FTP settings for editTask.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            AdvFtpSettings adv = new AdvFtpSettings(editTask);
            adv.ShowDialog();

        }

        /// <summary>
        /// Handles tabOptions' tab changes with the same picture mapping as setMenu; entering the
        /// Source tab marks the source list for rebuilding.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabOptions.SelectedIndex)
            {
                default:
                    break;

                case 0:
                    picture.Image =Resources.extb_splash_left_1;
                    break;

                case 1:
                    picture.Image =Resources.extb_splash_left_2;
                    updateSource = true;
                    break;

                case 2:
                    picture.Image =Resources.extb_splash_left_4;
                    break;

                case 3:
                    picture.Image =Resources.extb_splash_left_5;
                    break;

                case 4:
                    picture.Image =Resources.extb_splash_left_3;
                    break;
            }
        }

        /// <summary>
        /// The handler connected to the Advanced FTP Settings button in the designer.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            AdvFtpSettings adv = new AdvFtpSettings(editTask);
            adv.ShowDialog();
        }        



        /// <summary>
        /// Appends the include-all preset and selects it, which enables the related buttons.
        /// </summary>
        private void addAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NORREMEX.ExtraBackup.Common.Filter filter = new FilterPreset.FilterPreset().IncludeAll();
            filters.Add(filter);
            lvFilter.VirtualListSize = filters.Count;
            lvFilter.Items[filters.Count - 1].Selected = true;
            recreateExplorer();
        }



        /// <summary>
        /// Appends the exclude-all preset and selects it.
        /// </summary>
        private void allFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NORREMEX.ExtraBackup.Common.Filter filter = new FilterPreset.FilterPreset().ExcludeAll();
            filters.Add(filter);
            lvFilter.VirtualListSize = filters.Count;
            lvFilter.Items[filters.Count - 1].Selected = true;
            recreateExplorer();
        }

        /// <summary>
        /// Edits the selected filter in place through the same editor as a double-click.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
           if (indexItem == -1) return;
           
            addFilter add = new addFilter() { filter = filters[indexItem] };

            if (add.ShowDialog(this) == DialogResult.Cancel) return;
            
            lvFilter.Refresh();
            recreateExplorer();
        }

        /// <summary>
        /// Saves the index first, because deselecting raises ItemSelectionChanged and resets
        /// indexItem to -1 before the filter is removed.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (indexItem == -1) return;

            int t = indexItem; 
            lvFilter.Items[indexItem].Selected = false;
            filters.RemoveAt(t);
            
            lvFilter.VirtualListSize = filters.Count;
            recreateExplorer();
            UpdateLblFilterCount();

        }

        /// <summary>
        /// Folder picker for the removable destination, rooted at My Computer and starting at the
        /// current text if there is any.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.RootFolder = Environment.SpecialFolder.MyComputer;

            if (txtDestination.Text.Trim() != "") fbd.SelectedPath = txtDestination.Text;

            DialogResult dr = fbd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                txtDestination.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// The wait-time controls are enabled only while folder monitoring is checked.
        /// </summary>
        private void cbFolderMonitor_CheckStateChanged(object sender, EventArgs e)
        {
            lblDesTimeRun.Enabled = cbFolderMonitor.Checked;
            nudTimeFolderMonitor.Enabled = cbFolderMonitor.Checked;
            lblSec.Enabled = cbFolderMonitor.Checked;
        }

        /// <summary>
        /// Opens the help topic from the main form's help namespace.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, frmMain.myForm.help.HelpNamespace, "/files/contents.html");
        }

        /// <summary>
        /// KeyPreview is set in the designer, so F1 reaches the form even when a child control has
        /// focus.
        /// </summary>
        private void frmEditTask_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, frmMain.myForm.help.HelpNamespace, "/files/contents.html");
            }
        }

       
    }
}
