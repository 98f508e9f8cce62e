namespace NORREMEX.ExtraBackup.Interface {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections;
    public class frmMain : BaseForm {
        public static frmMain myForm;
        public Gethtml getHtml = new Gethtml();
        private web weB;

        public System.Windows.Forms.TreeNode MenuNode;
        public NORREMEX.ExtraBackup.Common.Task VisibleTask = null;
        private string[] args;
        private int x = 0;
        bool recreate = false;

        public frmMain(string[] _args) {
            InitializeComponent();
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
            myForm = this;
            ServiceConnection.LogMessage += new EventHandler(ServiceConnection_LogMessage);
            ServiceConnection.Init();
            ServiceConnection_LogMessage(new NORREMEX.ExtraBackup.Common.NotifyInfo() { Event = Common.EBEvents.SERVICE_MESSAGE, Type = Common.EventType.MESSAGE_INFORMATION, Message = Common.Translator.Constant.User_Interface_Started }, null);
            ServiceConnection.OverwriteRequest += new EventHandler(ServiceConnection_OverwriteRequset);
            ServiceConnection.About += new EventHandler(ServiceConnection_About);
            
            ServiceConnection.FtpPasswordRequest += new EventHandler(ServiceConnection_FtpPasswordRequset);
            args = _args;
            ServiceConnection.NotFound += new EventHandler(ServiceConnection_NotFound);
        }

        void search(string FileName) {
            NORREMEX.ExtraBackup.Interface.SearchDialog.frmSearch frm = new SearchDialog.frmSearch(FileName);
            DialogResult r = frm.ShowDialog();
            Common.NotFoundResponce responce = new ExtraBackup.Common.NotFoundResponce();
            if (r == DialogResult.OK) {
                responce.Status = Common.NotFoundStatus.FOUND;
                responce.NewFileName = frm.file;
                ServiceConnection.SendNotFoundResponce(responce);
            } else if (r == DialogResult.Ignore) {
                responce.Status = Common.NotFoundStatus.IGNORE;
                ServiceConnection.SendNotFoundResponce(responce);
            } else if (r == DialogResult.Cancel) {
                responce.Status = Common.NotFoundStatus.ABORT;
                ServiceConnection.SendNotFoundResponce(responce);
            }
        }
        void ServiceConnection_NotFound(object sender, EventArgs e) {
            Common.NotFoundRequest filename = sender as Common.NotFoundRequest;
            if (filename != null) {
                if (this.InvokeRequired) {
                    this.Invoke((MethodInvoker)delegate {
                        search(filename.FileName);
                    });
                } else {
                    search(filename.FileName);
                }
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            BackgroundWorker bw_new_version = new BackgroundWorker();
            bw_new_version.DoWork += new DoWorkEventHandler(bw_new_version_DoWork);
            bw_new_version.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_new_version_RunWorkerCompleted);
            bw_new_version.RunWorkerAsync();
        }

        void bw_new_version_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error == null) {
                UpdateInfo r = e.Result as UpdateInfo;
                if (r != null) {
                    frmNewVersion fm = new frmNewVersion(r);
                    fm.Show(this);
                }
            }
        }

        void bw_new_version_DoWork(object sender, DoWorkEventArgs e) {
            UpdateInfo ri = new UpdateInfo();
            string month = string.Empty;
            string day = string.Empty;
            string year = string.Empty;
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            try {
                xmlDoc.Load("http://www.vendor.example/pads/extrabackup.xml");
            } catch {
                return;
            }
            System.Xml.XmlElement rootNode = xmlDoc.DocumentElement;
            System.Xml.XmlNodeList nl = rootNode.SelectNodes("Program_Info");
            foreach (System.Xml.XmlNode n in nl) {
                foreach (System.Xml.XmlElement f in n.ChildNodes) {
                    if (f.Name == "Program_Version") {
                        ri.Version = f.InnerText;
                    }
                    if (f.Name == "Program_Release_Month") {
                        month = f.InnerText;
                    }
                    if (f.Name == "Program_Release_Day") {
                        day = f.InnerText;
                    }
                    if (f.Name == "Program_Release_Year") {
                        year = f.InnerText;
                    }
                }
            }
            ri.Date = day + "." + month + "." + year;
            nl = rootNode.SelectNodes("Web_Info/Application_URLs");
            foreach (System.Xml.XmlNode n in nl) {
                foreach (System.Xml.XmlElement f in n.ChildNodes) {
                    if (f.Name == "Application_Info_URL") {
                        ri.URL = f.InnerText;
                    }
                }
            }
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Common.Settings.myRegKey + "\\Settings\\");
            string h = string.Empty;
            if (key != null) {
                h = Convert.ToString(key.GetValue("SkipUpdate"));
            }
            try {
                Version r1 = new Version(ri.Version);
                Version r2 = new Version(CommonLibrary.Utils.GetVersionShort());
                if (r1 > r2 && ri.Version != h) {
                    e.Result = ri;
                }
            } catch {
            }
        }

        void ServiceConnection_FtpPasswordRequset(object sender, EventArgs e) {
            
            try {
                this.Invoke((MethodInvoker)delegate {
                    NORREMEX.ExtraBackup.Interface.Restore.frmFtpPassword frm = new NORREMEX.ExtraBackup.Interface.Restore.frmFtpPassword(sender.ToString());
                    DialogResult d = frm.ShowDialog();
                    bool OK = false;
                    string Login = "";
                    string Password = "";
                    if (d == DialogResult.OK) {
                        Login = frm.Login;
                        Password = frm.Password;
                        OK = true;
                    }
                    ServiceConnection.SetNewFTPAuthentication(OK, Login, Password);
                });
            } catch { }
        }
        void ServiceConnection_About(object sender, EventArgs e) {
            
            try {
                this.Invoke((MethodInvoker)delegate {
                    frmAbout about = new frmAbout();
                    about.ShowDialog(this);
                });
            } catch { }
        }
        void ServiceConnection_OverwriteRequset(object sender,EventArgs e) {
            
            try {
                Common.OverwriteRequest or = sender as Common.OverwriteRequest;
                this.Invoke((MethodInvoker)delegate {
                    NORREMEX.ExtraBackup.Interface.Restore.frmOverwrite frm = new NORREMEX.ExtraBackup.Interface.Restore.frmOverwrite(or);
                    Common.OverwriteStatus st = Common.OverwriteStatus.CANCEL;
                    string nfn = "";
                    frm.ShowDialog();
                    nfn = frm.NewFileName;
                    st = frm.Status;
                    Common.OverwriteResponse ors = new Common.OverwriteResponse()
                    {
                        NewZipFileName = nfn,
                        Status = st
                    };
                    ServiceConnection.SetOverwriteResponse(ors);
                });
            } catch { }

        }

        private void logView_DrawItem(object sender, DrawListViewItemEventArgs e) {
            if (logView.Columns[2].Width != logView.Width - (logView.Columns[0].Width + logView.Columns[1].Width)) {
                logView.Columns[2].Width = logView.Width - (logView.Columns[0].Width + logView.Columns[1].Width); ;
            }

        }

        private void logView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            if (e.ItemIndex % 2 > 0) {
                using (SolidBrush band = new SolidBrush(Color.FromArgb(255, 49, 89, 140))) e.Graphics.FillRectangle(band, e.Bounds);
            }
            using (StringFormat f = new StringFormat(StringFormatFlags.MeasureTrailingSpaces))
            using (SolidBrush text = new SolidBrush(e.Item.ForeColor)) {
            RectangleF p = new RectangleF(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
            e.Graphics.DrawString(e.SubItem.Text, logView.Font, text, p, f);
            }
        }


        private void logView_Resize(object sender, EventArgs e) {
        }

        public void taskCreated(Common.Task task) {
            ServiceConnection_LogMessage(new Common.NotifyInfo {
                Event = Common.EBEvents.TASK_CREATION,
                Type = Common.EventType.MESSAGE_INFORMATION,
                TaskID = task.ID,
                Message = string.Format(Common.Translator.Constant.frmMain_LogTaskCreate, task.ID)
            }, null);

        }
        public void taskDeleted(Common.Task task) {
            ServiceConnection_LogMessage(new Common.NotifyInfo {
                Event = Common.EBEvents.TASK_CREATION,
                Type = Common.EventType.MESSAGE_INFORMATION,
                TaskID = task.ID,
                Message =string.Format( Common.Translator.Constant.frmMain_LogTaskDelete, task.ID)
            }, null);
        }
        public void taskChanged(Common.Task task) {
            ServiceConnection_LogMessage(new Common.NotifyInfo {
                Event = Common.EBEvents.TASK_CREATION,
                Type = Common.EventType.MESSAGE_INFORMATION,
                TaskID = task.ID,
                Message = string.Format(Common.Translator.Constant.frmMain_LogTaskChange, task.ID)
            }, null);
        }

        private void progressChanged(double msg) {
            try {
                ProgressBar.Visible = true;
                ProgressBar.Value = (int)msg;
                lblPercent.Visible = true;
                lblPercent.Text = msg.ToString("0.00") + "%";
            } catch {
                ProgressBar.Visible = false;
                lblPercent.Visible = false;
            }
        }

        void ServiceConnection_LogMessage(object sender, EventArgs e) {

            Common.NotifyInfo NI = sender as Common.NotifyInfo;
            if (NI != null) {
                if ((NI.Event != Common.EBEvents.ZIP_PROCESSING)
                   && (NI.Event != Common.EBEvents.GENERATE_FILELIST)
                   && (NI.Event != Common.EBEvents.UNZIP_PROCESSING)
                   && NI.Event != Common.EBEvents.TASK_COPY) {
                    if (statusStrip.InvokeRequired) {
                        this.Invoke((MethodInvoker)delegate {
                            toolStripMessages.Text = string.Format(Common.Translator.Constant.frmMain_StatusBar_Status, NI.Message);
                            ProgressBar.Visible = false;
                            lblPercent.Visible = false;
                        });
                    } else {
                        toolStripMessages.Text = string.Format(Common.Translator.Constant.frmMain_StatusBar_Status, NI.Message);
                        ProgressBar.Visible = false;
                        lblPercent.Visible = false;
                    }
                } else { 
                    string s = Common.Translator.Constant.frmMain_StatusBar_Status;
                    switch (NI.Event) {
                        case Common.EBEvents.GENERATE_FILELIST:
                            s = string.Format(s, Common.Translator.Constant.frmMain_StatusBar_GeneratingFilelist);
                            break;
                        case Common.EBEvents.UNZIP_PROCESSING:
                            s = string.Format(s, Common.Translator.Constant.frmMain_StatusBar_Unzipping);
                            break;
                        case Common.EBEvents.ZIP_PROCESSING:
                            s = string.Format(s, Common.Translator.Constant.frmMain_StatusBar_Zipping);
                            break;
                        case Common.EBEvents.TASK_COPY:
                            s = string.Format(s, Common.Translator.Constant.frmMain_StatusBar_Copy);
                            break;
                        default:
                            s = NI.Message;
                            break;
                    }
                    if (statusStrip.InvokeRequired) {
                        statusStrip.Invoke((MethodInvoker)delegate {
                            progressChanged(NI.StateComplited);
                            toolStripMessages.Text = s;
                        });
                    } else {
                        progressChanged(NI.StateComplited);
                        toolStripMessages.Text = s;
                    }
                    if (w7.InvokeRequired) {
                        w7.Invoke((MethodInvoker)delegate {
                            w7.Value = ProgressBar.Value;
                        });
                    } else {
                        w7.Value = ProgressBar.Value;
                    }
                }
                if ((NI.Event != Common.EBEvents.ZIP_PROCESSING)
                  && (NI.Event != Common.EBEvents.GENERATE_FILELIST)
                  && (NI.Event != Common.EBEvents.UNZIP_PROCESSING)
                  && NI.Event != Common.EBEvents.TASK_COPY) {
                    ListViewItem lvi = new ListViewItem(NI.DateCreated.ToString(NORREMEX.ExtraBackup.Interface.Restore.FileWorks.DateFormat));
                    lvi.UseItemStyleForSubItems=true;
                    if ((NI.Event != Common.EBEvents.USER_INTERFACE_STARTED) && (NI.Event != Common.EBEvents.SERVICE_MESSAGE)) {
                        Common.Task t = new ExtraBackup.Common.Task();
                        if (!t.Load(NI.TaskID)) {
                            return;
                        }
                        lvi.SubItems.Add(string.Format("{0}", t.Name));
                    } else {
                        lvi.SubItems.Add("");
                    }
                    switch (NI.Type) {
                        case Common.EventType.MESSAGE_INFORMATION:
                            lvi.ForeColor = Color.White;
                            break;
                        case Common.EventType.MESSAGE_WARNING:
                            lvi.ForeColor = Color.Yellow;
                            break;
                        case Common.EventType.MESSAGE_ERROR:
                            lvi.ForeColor = Color.Pink;
                            break;
                        case Common.EventType.MESSAGE_COMPLETED:
                            lvi.ForeColor = Color.LightGreen;
                            break;
                    }
                    lvi.SubItems.Add(NI.Message);
                    if (logView.InvokeRequired) {
                        this.Invoke((MethodInvoker)delegate {
                            logView.Items.Insert(0, lvi);
                        });
                    } else {
                        logView.Items.Insert(0, lvi);
                    }

                }
                TaskModify(NI);
            }


        }

        private void TaskModify(Common.NotifyInfo NI) {
            
            Common.Task task = null;
            if (task == null) {
                long CurrentTask = 0;
                try {
                    bool isRestore = false;
                    CurrentTask = ServiceConnection.GetCurrentTask(out isRestore);
                    if (CurrentTask > 0) {
                        task = new Common.Task();
                        if (!task.Load(CurrentTask)) {
                            return;
                        }
                    }
                } catch {
                }
                if (task == null) {
                    task = new Common.Task();

                    if (!task.Load(NI.TaskID)) {
                        return;
                    }
                }
            }
            int lastStatus = 2;
            if (VisibleTask != null) {
                lastStatus = VisibleTask.status;
            }
            if ((NI.Event != Common.EBEvents.ZIP_COMPLETE)
              && (NI.Event != Common.EBEvents.UNZIP_COMPLETE)
              && NI.Event != Common.EBEvents.SERVICE_MESSAGE
              && NI.Event != Common.EBEvents.USER_INTERFACE_STARTED) {

                task.status = (NI.IsRestore ? 1 : 0);
            }
            if (NI.Event == Common.EBEvents.TASK_OVERWRITE) {
                task.status = 2;
            }
            if (NI.Event == Common.EBEvents.TASK_REMOVED) {
                task.status = 2;
            }
            if (NI.Event == Common.EBEvents.TASK_CREATION) {
                task.status = 2;
            }
            if (NI.Event == Common.EBEvents.TASK_CREATED) {
                task.status = 2;
            }
            if (NI.Event == Common.EBEvents.TASK_EDITING) {
                task.status = 2;
            }
            if (NI.Event == Common.EBEvents.TASK_COMPLETE) {
                task.status = 2;
                if (this.InvokeRequired) {
                    this.Invoke((MethodInvoker)delegate {
                        TimeUpdateTask();
                    });
                } else {
                    TimeUpdateTask();
                }
            }
            if (statusStrip.InvokeRequired) {
                statusStrip.Invoke((MethodInvoker)delegate {
                    GetTaskCount(task);
                });
            } else {
                GetTaskCount(task);
            }
            if (myForm.lvTask.InvokeRequired) {
                myForm.lvTask.Invoke((MethodInvoker)delegate {
                    SetTaskStatus(task);
                });
            } else {
                SetTaskStatus(task);
            }
            if (VisibleTask != null) {
                if (VisibleTask.ID == task.ID) {
                    if (lastStatus != VisibleTask.status || lastStatus != task.status) {
                        VisibleTask.status = task.status;
                        if (wbTask.InvokeRequired) {
                            this.Invoke((MethodInvoker)delegate {
                                if (!task.Load(task.ID)) {
                                    return;
                                }
                                getHtml.GetTask(task);
                            });
                        } else {
                            if (!task.Load(task.ID)) {
                                return;
                            }
                            getHtml.GetTask(task);
                        }
                    }
                }
            }
        }

        private void TimeUpdateTask() {
            BackgroundWorker w = new BackgroundWorker();
            w.DoWork += new DoWorkEventHandler(w_DoWork);
            w.RunWorkerCompleted += new RunWorkerCompletedEventHandler(w_RunWorkerCompleted);
            w.RunWorkerAsync();
        }

        void w_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            RecreateMenu();
        }

        void w_DoWork(object sender, DoWorkEventArgs e) {
            System.Threading.Thread.Sleep(2000);
        }

        private void webTime_Tick(object sender, EventArgs e) {
            
            CommonLibrary.Win32Functions.InternetConnectionState ics = 0;
            if (!CommonLibrary.Win32Functions.InternetGetConnectedState(ref ics, 0)) {
                webTime.Stop();
                return;
            }
            if (weB.webBrowser1.ReadyState != WebBrowserReadyState.Complete) {
                return;
            }
            webTime.Stop();
            weB.Show();
        }

        public void SetRegStatus() {
            Common.KeyVerify keyVerify = new Common.KeyVerify();
            switch (keyVerify.IsRegistered()) {
                case 0:
                    Common.Settings.DemoN = 0;
                    Text = (Common.Settings.ProgrammName+ string.Format(Common.Translator.Constant.frmMain_RegStatus_Ok, Common.Settings.RName));
                    WelcomeMenu.Items.RemoveByKey(buyNowToolStripMenuItem.Name);
                    break;
                case 1:
                    Common.Settings.DemoN = 1;
                    Text = (Common.Settings.ProgrammName + " " + string.Format( Common.Translator.Constant.frmMain_RegStatus_Trial, Common.KeyVerify.DemoNDay)); 
                   
                    break;
                case 2:
                    Common.Settings.DemoN = 2;
                    Text = (Common.Settings.ProgrammName + " " + Common.Translator.Constant.frmMain_RegStatus_TrialEnd);
                    break;
            }
        }

        private void frmMain_Load(object sender, EventArgs e) {
            help.HelpNamespace = (System.IO.Directory.GetCurrentDirectory() + "\\ExtraBackup.chm");
            using (Microsoft.Win32.RegistryKey v = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run\\", true)) {
                if (v!= null) {
                    v.SetValue("ExtraBackup", Application.StartupPath + "\\ExtraBackupWorker.exe");
                }
             }
          
            if (Common.Settings.settings.pShowSplash) {
                frmSplash splash= new frmSplash();
                splash.ShowDialog();
            }
            SetRegStatus();
            if (Common.Settings.DemoN != 0 && Program.ShowR) {
                weB = new web();
                weB.webBrowser1.Url = new Uri(string.Format("http://www.vendor.example/all/?Product=ExBcUp&Language={0}", Common.Settings.settings.Language));
                webTime.Start();
            }
            if (Common.Settings.DemoN != 0) {
                Trial fm = new Trial();
                fm.ShowDialog();
            }
            CreateLeftMenuV2(null, "", 0);
           
            {
                if (!getHtml.init) {
                    getHtml.InitHtml();
                }
                getHtml.GetWelcome();
            }
            SizeControls size = new SizeControls();
            size.LoadSize(panelParent);
            size.LoadSize(panelLog);
            size.LoadSize(panelMenu);
           SizeMyForm formSize = new  SizeMyForm();
           formSize.LoadSize(this);

            foreach (string arg in args) {
                if (arg.ToLower().Trim() == "-about") {
                    ShowAbout();
                }
            }
            saveAsToolStripMenuItem.Text=Common.Translator.Constant.frmMain_LogMenu_SaveAs;
            selectAllToolStripMenuItem.Text=Common.Translator.Constant.frmMain_LogMenu_SelectAll;
            copyToolStripMenuItem.Text=Common.Translator.Constant.frmMain_LogMenu_Copy;
            clearAllToolStripMenuItem.Text=Common.Translator.Constant.frmMain_LogMenu_ClearAll;
        }

        private void lvTask_DrawItem(object sender, DrawListViewItemEventArgs e) {
            if (lvTask.Columns[0].Width != lvTask.Width) {
                lvTask.Columns[0].Width = lvTask.Width;
            }
            Brush brush_l = new SolidBrush(Color.White);

            
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            int LeaveIndent = 0;
            if (e.Item.Name == "Welcome") {
                LeaveIndent = 0;
            }
            if (e.Item.Name == "allTask") {
                LeaveIndent = 28;
            }
            if (e.Item.Name == "Group") {
                LeaveIndent = 28 * 2;
            }
            if (e.Item.Name == "Task") {
                Common.Task t = (Common.Task)e.Item.Tag;
                if (t.Group != "") {
                    LeaveIndent = 28 * 3;
                } else {
                    LeaveIndent = 28 * 2;
                }
            }

            Rectangle r = e.Bounds;

            System.Drawing.Drawing2D.LinearGradientBrush lg = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.FromArgb(255, 102, 168, 218), Color.FromArgb(255, 102, 168, 218), 270);
            if (e.Item.Selected || e.Item.Focused) {
                e.Graphics.FillRectangle(lg, r);
                if (e.Item.Name != "Welcome") {
                    using (Pen pen = new Pen(Color.FromArgb(180, 150, 213, 255))) e.Graphics.DrawLine(pen, r.Left, r.Top + 1, r.Width + 1, r.Top + 1);
                }
                using (Pen pen = new Pen(Color.FromArgb(255, 62, 108, 158))) e.Graphics.DrawLine(pen, r.Left, r.Bottom, r.Width + 1, r.Bottom);
                e.Graphics.DrawImage(tvTaskImages.Images[e.Item.ImageIndex], new PointF(r.Left + 4 + LeaveIndent, r.Top + 1));
                e.Graphics.DrawString(e.Item.Text, lvTask.Font, Brushes.White, new PointF(r.Left + 32 + LeaveIndent, r.Top + 5));
            } else {
                e.Graphics.DrawImage(tvTaskImages.Images[e.Item.ImageIndex], new PointF(r.Left + 4 + LeaveIndent, r.Top + 1));
                e.Graphics.DrawString(e.Item.Text, lvTask.Font, Brushes.White, new PointF(r.Left + 32 + LeaveIndent, r.Top + 5));
            }
            if (e.Item.Name == "allTask" && e.ItemIndex < (lvTask.Items.Count - 1)) {
                e.Graphics.DrawImage(NORREMEX.ExtraBackup.Interface.Properties.Resources.navigate_close, new Point(r.Left + 8, r.Top + 3));
            }
            if (e.Item.Name == "Group") {
                e.Graphics.DrawImage(NORREMEX.ExtraBackup.Interface.Properties.Resources.navigate_close, new Point(r.Left + 28 + 8, r.Top + 3));
            }
            lg.Dispose();
            brush_l.Dispose();
        }

        private void lvTask_Resize(object sender, EventArgs e) {
            CommonLibrary.Win32Functions.ShowScrollBar(lvTask.Handle, (int)CommonLibrary.Win32Functions.Orientation.SB_HORZ, false);
        }

        private void lvTask_ItemDrag(object sender, ItemDragEventArgs e) {
            if (((ListViewItem)e.Item).Name != "Task") {
                return;
            }
            lvTask.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void lvTask_DragDrop(object sender, DragEventArgs e) {
            int targetIndex = lvTask.InsertionMark.Index;
            if (targetIndex == -1) {
                return;
            }
            ListViewItem tagItem = lvTask.Items[targetIndex];
            if (lvTask.InsertionMark.AppearsAfterItem) {
                targetIndex += 1;
            }
            ListViewItem draggedItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            // Only a task of this list can be dropped; files from elsewhere are not.
            if (draggedItem == null) {
                return;
            }
            Common.Task t = (Common.Task)draggedItem.Tag;
            if (tagItem.Name == "allTask") {
                t.Group = "";
            } else if (tagItem.Name == "Group") {
                t.Group = tagItem.Text;
            }
            t.Save();
            CreateLeftMenuV2(t, "", -1);
        }

        private void lvTask_DragEnter(object sender, DragEventArgs e) {
            e.Effect = e.AllowedEffect;

        }

        private void lvTask_DragOver(object sender, DragEventArgs e) {
            x++;

            Point targetPoint = lvTask.PointToClient(new Point(e.X, e.Y));
            int targetIndex = lvTask.InsertionMark.NearestIndex(targetPoint);
            if (targetIndex > -1) {
                Rectangle itemBounds = lvTask.GetItemRect(targetIndex);
                lvTask.InsertionMark.AppearsAfterItem = true;
            }
            if (targetIndex > -1 && (lvTask.Items[targetIndex].Name != "Group" && lvTask.Items[targetIndex].Name != "allTask")) {
                targetIndex = -1;
            }
            lvTask.InsertionMark.Index = targetIndex;
        }

        private void lvTask_MouseLeave(object sender, EventArgs e) {
            lvTask.InsertionMark.Index = -1;
        }

        private void SetTaskStatus(Common.Task t) {
            List<long> queue = new List<long>();
            try {
                queue = ServiceConnection.GetTasksInQueue();
            } catch { }
            foreach (ListViewItem lvit in lvTask.Items) {
                if (lvit.Name == "Task") {
                    Common.Task tm = (Common.Task)lvit.Tag;
                    if (tm.ID == t.ID) {
                        tm.status = t.status;
                        switch (t.status) {
                            case 0:
                                lvit.ImageIndex = 3;
                                break;
                            case 1:
                                lvit.ImageIndex = 4;
                                break;
                            case 2:
                                lvit.ImageIndex = 2;
                                break;
                            case 3:
                                lvit.ImageIndex = 5;
                                break;
                        }
                    } else {
                        int lastStatus = tm.status;
                        tm.status = 2;
                        lvit.ImageIndex = 2;
                        foreach (long id in queue) {
                            if (id == tm.ID) {
                                tm.status = 3;
                                lvit.ImageIndex = 5;
                            }
                        }
                        if (VisibleTask != null) {
                            if (VisibleTask.ID == tm.ID) {
                                VisibleTask.status = tm.status;
                                if (lastStatus != tm.status) {
                                    getHtml.GetTask(tm);
                                }
                            }
                        }
                    }
                }
            }
            try {
                lvTask.Invalidate();
            } catch { }
        }

        private void GetTaskCount(Common.Task t) {
            int cnt = 0;
            List<long> queue = new List<long>();
            try {
                queue = ServiceConnection.GetTasksInQueue();
            } catch { }
            cnt = cnt + queue.Count;
            if (t != null) {
                if (!queue.Contains(t.ID)) {
                    if (t.status != 2) {
                        cnt = cnt + 1;
                    }
                }
            }
            toolLabelRun.Text = string.Format(Common.Translator.Constant.frmMain_StatusBar_RunTask, cnt);
        }

        private void lvTask_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            if (e.IsSelected) {
                splitter2.Invalidate();
            }
        }

        private void lvTask_MouseClick(object sender, MouseEventArgs e) {
            ListViewHitTestInfo infos = lvTask.HitTest(new Point(e.X, e.Y));
            ListViewItem item = infos.Item;
            if (item == null) {
                return;
            }
            SetMenu(item);

            if (e.Button == MouseButtons.Right) {
                if (item.Name == "Task") {
                    Common.Task task = (Common.Task)item.Tag;
                    if (task.status == 2) {
                        TaskMenu.Tag = task;
                        TaskMenu.Show(MousePosition);
                    } else {
                        TaskMenuStop.Tag = task;
                        TaskMenuStop.Show(MousePosition);
                    }
                }
                if (item.Name == "Welcome") {
                    WelcomeMenu.Show(MousePosition);
                }
                if (item.Name == "Group") {
                    GroupMenu.Tag = item;
                    GroupMenu.Show(MousePosition);
                }
                if (item.Name == "allTask") {
                    GroupMenu.Tag = item;
                    AllGroupMenu.Show(MousePosition);
                }
            }
        }

        private void lvTask_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListViewHitTestInfo infos = lvTask.HitTest(new Point(e.X, e.Y));
            ListViewItem item = infos.Item;
            if (item == null) {
                return;
            }
            if (item.Name == "Task") {
                ShowProperty((Common.Task)item.Tag, 0);
            } else if (item.Name == "Group") {
                myForm.RenameGroup(item.Text);
            }
        }

        private void SetMenu(ListViewItem item) {
            if (item.Name == "Welcome") {
                getHtml.GetWelcome();
            } else if (item.Name == "Group" || item.Name == "allTask") {
                getHtml.GetGroup(item.Text, (item.Name == "allTask"));
            } else if (item.Name == "Task") {
                getHtml.GetTask((ExtraBackup.Common.Task)item.Tag);
            }
        }

        private bool ExistsGroup(string group) {
            
            foreach (ListViewItem lvi in lvTask.Items) {
                if (lvi.Name == "Group") {
                    if (lvi.Text.ToLower() == group.ToLower()) {
                        return true;
                    }
                }
            }
            return false;
        }

        private void _CreateLeftMenuV2() {
            int t = 0;
            lvTask.Items.Clear();
            lvTask.Items.Add("Welcome", Common.Translator.Constant.frmMain_Menu_Welcome, 0);
            lvTask.Items.Add("allTask", Common.Translator.Constant.frmMain_Menu_AllTask, 1);

            List<string> groupNames = TaskService.GetGroupsNames();
            
            foreach (string gn in groupNames) {
                if (!ExistsGroup(gn)) {
                    lvTask.Items.Add("Group", gn, 1);
                    List<Common.Task> st = TaskService.GetTasks(gn);
                    
                    foreach (Common.Task task in st) {
                        t++;
                        ListViewItem lvit = lvTask.Items.Add("Task", task.Name, 2);
                        lvit.Tag = task;
                    }
                }
            }
            List<Common.Task> l = TaskService.GetTasks("");
            
            foreach (Common.Task task in l) {
                t++;
                ListViewItem lvit = lvTask.Items.Add("Task", task.Name, 2);
                lvit.Tag = task;
            }
            lvTask.Columns[0].Width = -2;
            lvTask.Columns[0].Width -= 1;
             toolLabelTotalTask.Text = string.Format(Common.Translator.Constant.frmMain_StatusBar_TotalTask,t);
        }

        private void SelectItemInMenu(Common.Task t, string Group, int Root) {
            if (Root > -1) {
                lvTask.Items[Root].Selected = true;
                return;
            }
            if (Group != "") {
                foreach (ListViewItem lvi in lvTask.Items) {
                    if (lvi.Name == "Group") {
                        if (lvi.Text.ToLower() == Group.ToLower()) {
                            lvi.Selected = true;
                            getHtml.GetGroup(lvi.Text, false);
                            return;
                        }
                    }
                }
            }
            if (t != null) {
                foreach (ListViewItem lvi in lvTask.Items) {
                    if (lvi.Name == "Task") {
                        Common.Task ntask = (Common.Task)lvi.Tag;
                        if (ntask.Name.ToLower() == t.Name.ToLower()) {
                            lvi.Selected = true;
                            getHtml.GetTask((ExtraBackup.Common.Task)lvi.Tag);
                            return;
                        }
                    }
                }
            }
        }


        public void CreateLeftMenuV2(Common.Task t, string Group, int Root) {
            _CreateLeftMenuV2();
            SelectItemInMenu(t, Group, Root);
            try {

                Common.Task CurrentTask = new Common.Task();
                bool IsRestore = false;
                long prState = CurrentTask.ID;
                if (!CurrentTask.Load(ServiceConnection.GetCurrentTask(out IsRestore))) {
                    return;
                }
                if (CurrentTask.ID != prState) {
                    CurrentTask.status = (IsRestore ? 1 : 0);
                }
                SetTaskStatus(CurrentTask);
            } catch { }
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e) {
            myForm.RenameGroup(((ListViewItem)GroupMenu.Tag).Text);
        }

        private void removeThisGroupToolStripMenuItem_Click(object sender, EventArgs e) {
            myForm.DeleteGroup(((ListViewItem)GroupMenu.Tag).Text);
        }

        private void removeAllTasksInThisGroupToolStripMenuItem_Click(object sender, EventArgs e) {
            myForm.DeleteGroup("");
        }

        private void createNewTaskInThisGroupToolStripMenuItem1_Click(object sender, EventArgs e) {
            CreateNewTask((ListViewItem)GroupMenu.Tag);
        }

        private void propertysToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowProperty((Common.Task)TaskMenu.Tag, 0);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowAbout();
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowSettings();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e) {
            CreateNewTask();
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e) {
            DeleteTask((Common.Task)TaskMenu.Tag);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e) {
            SetTaskGroup((Common.Task)TaskMenu.Tag);
        }

        private void runToolStripMenuItem_Click(object sender, EventArgs e) {
            BackUp((Common.Task)TaskMenu.Tag);

        }
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e) {
            Restore((Common.Task)TaskMenu.Tag);
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e) {
            StopTask((Common.Task)TaskMenuStop.Tag);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e) {
            StopTasks((ListViewItem)GroupMenu.Tag);
        }

        private void RunNewTaskInThisGroupToolStripMenuItem_Click(object sender, EventArgs e) {
            BackUpAll((ListViewItem)GroupMenu.Tag);
        }


        public void ShowAbout() {
            frmAbout f = new frmAbout();
            f.ShowDialog(myForm);
        }

        public void ShowSettings() {
            frmSettings f = new frmSettings();
            f.tabPreferences.SelectTab(0);
            f.ShowDialog(myForm);
        }

  

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e) {
            if (Common.Settings.settings.pConfirmShutDown) {
                if (MessageBox.Show(Common.Translator.Constant.frmMain_MessageClose, Common.Translator.Constant.frmMain_MessageCloseCaption, MessageBoxButtons.OKCancel) != DialogResult.OK) {
                    e.Cancel = true;
                }
            }
        }

        private void splitter2_Paint(object sender, PaintEventArgs e) {
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            Rectangle r = e.ClipRectangle;
            if (lvTask.SelectedItems.Count > 0) {
                r = lvTask.GetItemRect(lvTask.SelectedItems[0].Index);

            } else if (lvTask.FocusedItem != null) {
                r = lvTask.GetItemRect(lvTask.FocusedItem.Index);

            }

            if (r != e.ClipRectangle) {
                using (Pen pen = new Pen(Color.FromArgb(180, 130, 183, 225))) {
                e.Graphics.DrawLine(pen, 1, e.ClipRectangle.Top, 1, r.Top);
                e.Graphics.DrawLine(pen, 1, r.Bottom, 1, e.ClipRectangle.Bottom);
                }
            } else {
                using (Pen pen = new Pen(Color.FromArgb(180, 130, 183, 225))) e.Graphics.DrawLine(pen, 1, e.ClipRectangle.Top, 1, e.ClipRectangle.Bottom);
            }
            e.Graphics.DrawImage(NORREMEX.ExtraBackup.Interface.Properties.Resources.spliter, new Point(1, e.ClipRectangle.Bottom / 2 - 30));
        }

        private void splitter1_Paint(object sender, PaintEventArgs e) {
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            using (Pen pen = new Pen(Color.FromArgb(180, 24, 50, 81))) e.Graphics.DrawLine(pen, e.ClipRectangle.Left, 1, e.ClipRectangle.Right, 1);
            e.Graphics.DrawImage(NORREMEX.ExtraBackup.Interface.Properties.Resources.spliter_h, new Point(e.ClipRectangle.Width / 2 - 30, 1));
        }

        private void label1_Paint(object sender, PaintEventArgs e) {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(180, 24, 50, 81))) e.Graphics.FillRectangle(brush, e.ClipRectangle);
        }

        private void enterCodeToolStripMenuItem_Click(object sender, EventArgs e) {
            Sign sign = new Sign();
            if (sign.ShowDialog(this) == DialogResult.OK) {
                getHtml.GetWelcome();
            }
        }

        private void btnAbout_Click(object sender, EventArgs e) {
            ShowAbout();
        }

        private void btnSettings_Click(object sender, EventArgs e) {
            ShowSettings();
        }

        private void lvTask_KeyUp(object sender, KeyEventArgs e) {
            if (lvTask.FocusedItem != null) {
                if (e.KeyCode == Keys.Delete && lvTask.FocusedItem.Name == "Task") {
                    if (((Common.Task)lvTask.FocusedItem.Tag).status == 2) {
                        DeleteTask((Common.Task)lvTask.FocusedItem.Tag);
                    }
                } else if (e.KeyCode == Keys.Delete) {
                    if (lvTask.FocusedItem.Name == "Group" || lvTask.FocusedItem.Name == "allTask") {
                        return;
                    }
                } else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
                    SetMenu(lvTask.FocusedItem);
                }
            }
        }

        private void ProgressBar_VisibleChanged(object sender, EventArgs e) {
            w7.ShowInTaskbar = ProgressBar.Visible;
        }

        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e) {
            CommonLibrary.Utils.SafeProcessStart(myText.orderlink + "/?event1=ExtraBackup&event2=Application&event3=WelcomeMenu");
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e) {
            SizeControls size = new SizeControls();
            size.SaveSize(panelParent);
            size.SaveSize(panelLog);
            size.SaveSize(this.panelMenu);
            SizeMyForm formSize = new SizeMyForm();
            formSize.SaveSize(this);
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e) {
            splitter2.Invalidate();
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e) {
            splitter2.Invalidate();
            splitter1.Invalidate();
        }

        private void lvTask_SizeChanged(object sender, EventArgs e) {
            lvTask.Invalidate();
        }

        private void splitter1_SizeChanged(object sender, EventArgs e) {
            logView.Invalidate();
        }

        public bool isShowTrial() {
            if (Common.Settings.DemoN == 2) {
                Trial f = new Trial();
                f.ShowDialog();
                if (Common.Settings.DemoN == 2) {
                    return true;
                }
            }
            return false;
        }

        private void CreateTask(string group) {
            
                wizardNewTask f = new wizardNewTask(group);
                f.Mytask = new ExtraBackup.Common.Task();
                if (f.ShowDialog(myForm) == DialogResult.OK) {
                    CreateLeftMenuV2(f.Mytask, "", -1);
                    taskCreated(f.Mytask);
                    getHtml.GetTask(f.Mytask);
                }
        }

        public void CreateNewTask() {
            if (isShowTrial()) { return; }
           CreateTask("");
        }

        public void CreateNewTask(ListViewItem item) {
            if (isShowTrial()) { return; }
            string gr = "";
            if (item == null) { return; }
            if (item.Name == "Group") {
                gr = item.Text;
            } 
            CreateTask(gr); 
        }

        public bool DeleteTask(Common.Task task) {
            if (MessageBox.Show(this, Common.Translator.Constant.frmMain_MessageDeleteTask, Common.Translator.Constant.frmMain_MessageConfirm, MessageBoxButtons.OKCancel) != DialogResult.OK) { return false; }
            
                if (task != null) {
                    if (task.Delete(task.ID)) {
                        myForm.CreateLeftMenuV2(null, "", 0);
                        taskDeleted(task);
                        getHtml.GetWelcome();
                        return true;
                    }
                }
            return false;
        }

        public void DeleteGroup(string group) {
            if (MessageBox.Show(this, Common.Translator.Constant.frmMain_MessageDeleteGroup, Common.Translator.Constant.frmMain_MessageConfirm, MessageBoxButtons.OKCancel) != DialogResult.OK) { return; }
          
                List<Common.Task> l = new List<ExtraBackup.Common.Task>();

                if (group != "") {
                    l = TaskService.GetTasks(group);
                } else {
                    l = TaskService.GetTasks();
                }
                foreach (Common.Task task in l) {
                    if (task.Delete(task.ID)) {
                        StopTask(task);
                        this.taskDeleted(task);
                    }
                }
            CreateLeftMenuV2(null, "", 0);
            getHtml.GetWelcome();
        }

        public bool ShowProperty(Common.Task task, int st) {
            if (isShowTrial()) { return false; }
            if (task != null) {
                
                    frmEditTask f = new frmEditTask(task);
                    f.setMenu(st);
                    if (f.ShowDialog() == DialogResult.OK) {
                        CreateLeftMenuV2(task, "", -1);
                        taskChanged(task);
                        getHtml.GetTask(task);
                        return true;
                    }
                    // The dialog edits the task in place: without OK it takes the stored values back.
                    task.Load(task.ID);
            }
            return false;
        }

        public bool SetTaskGroup(Common.Task task) {
            if (isShowTrial()) { return false; }
            frmGroup f = new frmGroup(task);
            if (f.ShowDialog(this) == DialogResult.OK) {
                CreateLeftMenuV2(task, "", -1);
                getHtml.GetTask(task);
                return true;
            }
            return false;
        }

        public void RenameGroup(string group) {
            if (myForm.isShowTrial()) { return; }
            frmRenameGroup f = new frmRenameGroup(group);
            if (f.ShowDialog(myForm) == DialogResult.OK) {
                myForm.CreateLeftMenuV2(null, f.group, -1);
            }
        }

        public void StopTask(Common.Task task) {
            if (task.status == 3) {
                task.status = 2;
                ServiceConnection.RemoveTaskFromQueue(task.ID);
                if (VisibleTask != null) {
                    if (VisibleTask.ID == task.ID) {
                        getHtml.GetTask(task);
                    }
                }
            } else {
                ServiceConnection.StopTask(task.ID);
            }

        }

        private void RecreateMenu() {
            if (recreate) { return; }
            recreate = true;
            BackgroundWorker w = new BackgroundWorker();
            w.DoWork += new DoWorkEventHandler(reworker_DoWork);
            w.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reworker_RunWorkerCompleted);
            w.RunWorkerAsync();
        }

        void reworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (lvTask.SelectedItems.Count > 0) {
                ListViewItem x = lvTask.SelectedItems[0];
                if (x.Name == "Task") {
                    CreateLeftMenuV2((Common.Task)x.Tag, "", -1);
                    if (VisibleTask.ID == ((Common.Task)x.Tag).ID) {
                        getHtml.GetTask((Common.Task)x.Tag);
                    }
                    GetTaskCount(null);
                    recreate = false;
                } else if (x.Name == "Welcome") {
                    CreateLeftMenuV2(null, "", 0);
                    GetTaskCount(null);
                    recreate = false;
                } else if (x.Name == "Group") {
                    CreateLeftMenuV2(null, x.Text, -1);
                    GetTaskCount(null);
                    recreate = false;
                } else if (x.Name == "allTask") {
                    CreateLeftMenuV2(null, "", 1);
                    GetTaskCount(null);
                    recreate = false;
                } else {
                    CreateLeftMenuV2(null, "", 0);
                    GetTaskCount(null);
                    recreate = false;
                }
            } else {
                CreateLeftMenuV2(null, "", 0);
                GetTaskCount(null);
                recreate = false;
            }
        }

        void reworker_DoWork(object sender, DoWorkEventArgs e) {
            System.Threading.Thread.Sleep(1500);
        }

        public void StopTasks(ListViewItem item) {
            if (item == null)
                return;
            {
                List<long> r = new List<long>();
                if (item.Name == "Group") {
                    r = TaskService.GetTasksID(item.Text);

                } else {
                    r = TaskService.GetTasksID();
                }
                ServiceConnection.StopTasks(r);
                RecreateMenu();
            }
        }


        public void BackUp(Common.Task task) {
            if (task == null) return;

            try {
                ServiceConnection.RunTask(task.ID);
            } catch {
            }
        }

        public void Restore(Common.Task task) {
                try {
                    if (isShowTrial()) { return; }
                    if (task == null)
                        return;
                    NORREMEX.ExtraBackup.Interface.Restore.frmRestoreWizard frm = new NORREMEX.ExtraBackup.Interface.Restore.frmRestoreWizard(task.ID);
                    frm.ShowDialog(myForm);
                    if (frm.CanRestore) {

                        bool isRestore = false;
                        long CurrentTask = ServiceConnection.GetCurrentTask(out isRestore);
                        List<long> queue = ServiceConnection.GetTasksInQueue();
                        if (queue.Contains(frm.RO.TaskID) && CurrentTask != 0) {
                            //если ПО загружено и выполняется задание над ним, то останавливаем сначала задание
                            if (MessageBox.Show(Common.Translator.Constant.frmMain_MessageTaskProc, Common.Translator.Constant.frmMain_MessageRestore, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                ServiceConnection.StopTask(CurrentTask);
                            }
                        }
                    }
                } catch {
                }
            
        }

        public void BackUpAll(ListViewItem item) {
                try {
                    if (item == null) return;
                    List<Common.Task> l = new List<ExtraBackup.Common.Task>();

                    if (item.Name == "Group") {
                        l = TaskService.GetTasks(item.Text);
                    } else {
                        l = TaskService.GetTasks();
                    }
                    foreach (Common.Task task in l) {
                        ServiceConnection.RunTask(task.ID);
                    }
                } catch {
                
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e) {

        }

        private void frmMain_HelpButtonClicked(object sender, CancelEventArgs e) {
            Help.ShowHelp(this, help.HelpNamespace, "/files/contents.html");
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                Help.ShowHelp(this, help.HelpNamespace, "/files/contents.html");
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveFileDialog fd = new SaveFileDialog();
            fd.DefaultExt = "log";
            fd.FileName = string.Format("{0}.log", DateTime.Now);
            char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
            string fn = fd.FileName;
            foreach (char x in invalidFileNameChars) {
                fn = fn.Replace(x, '-');
            }
            fd.FileName = fn;
            fd.Filter = "(*.log)|*.log";
            fd.FilterIndex = 0;
            if (fd.ShowDialog(myForm) == DialogResult.OK) {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fd.FileName, false);
                for (int i = 0; i < myForm.logView.Items.Count; i++) {
                    sw.WriteLine(string.Format("{0} - {1} - {2}", myForm.logView.Items[i].Text, myForm.logView.Items[i].SubItems[1].Text, myForm.logView.Items[i].SubItems[2].Text));
                }
                sw.Close();
            }
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e) {
            myForm.logView.Items.Clear();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e) {
            string copyText = "";
            try {
                foreach (ListViewItem lvi in logView.SelectedItems) {
                    if (copyText != "") {
                        copyText += Convert.ToChar(13);
                        copyText += Convert.ToChar(10);
                    }
                    copyText += string.Format("{0} - {1} - {2}", lvi.Text, lvi.SubItems[1].Text, lvi.SubItems[2].Text);
                }
            } catch (ExecutionEngineException) { }
            if (copyText != "") {
                Clipboard.SetText(copyText);
            }

        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e) {
            for (int i = 0; i < logView.Items.Count; i++) {
                logView.Items[i].Selected = true;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tvTaskImages = new System.Windows.Forms.ImageList(this.components);
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.webTime = new System.Windows.Forms.Timer(this.components);
            this.panelParent = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.GroupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RunNewTaskInThisGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.createNewTaskInThisGroupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeThisGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TaskMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.propertysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WelcomeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TaskMenuStop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.lvTask = new NORREMEX.ExtraBackup.Interface.frmMain.FlickerFreeListViewMenu();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.separator = new System.Windows.Forms.Label();
            this.panelLog = new System.Windows.Forms.Panel();
            this.logView = new NORREMEX.ExtraBackup.Interface.frmMain.FlickerFreeListViewLog();
            this.colDateTime = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colEvent = new System.Windows.Forms.ColumnHeader();
            this.LogMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolLabelTotalTask = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolLabelRun = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMessages = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblPercent = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new NORREMEX.ExtraBackup.Interface.frmMain.FlickerFreePanel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.w7 = new My.Controls.Windows7ProgressBar();
            this.wbTask = new NORREMEX.ExtraBackup.Interface.frmMain.FlickerFreeWebBrowser();
            this.AllGroupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.removeAllTasksInThisGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.help = new System.Windows.Forms.HelpProvider();
            this.panelParent.SuspendLayout();
            this.GroupMenu.SuspendLayout();
            this.TaskMenu.SuspendLayout();
            this.WelcomeMenu.SuspendLayout();
            this.TaskMenuStop.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.panelLog.SuspendLayout();
            this.LogMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.AllGroupMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvTaskImages
            // 
            this.tvTaskImages.Images.AddRange(new System.Drawing.Image[] { global::NORREMEX.ExtraBackup.Interface.Properties.Resources.about, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.folder, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task1, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task_bacup, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task_restore, global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task2 });
            this.tvTaskImages.TransparentColor = System.Drawing.Color.Transparent;
            this.tvTaskImages.Images.SetKeyName(0, "about.png");
            this.tvTaskImages.Images.SetKeyName(1, "folder.png");
            this.tvTaskImages.Images.SetKeyName(2, "task1.png");
            this.tvTaskImages.Images.SetKeyName(3, "task_bacup.png");
            this.tvTaskImages.Images.SetKeyName(4, "task_restore.png");
            this.tvTaskImages.Images.SetKeyName(5, "task2.png");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.gear_find;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(73, 20);
            this.toolStripStatusLabel1.Text = "0 Task(s)";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel2.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.gear_run;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(111, 20);
            this.toolStripStatusLabel2.Text = "0 Task(s) runing";
            // 
            // webTime
            // 
            this.webTime.Interval = 5000;
            this.webTime.Tick += new System.EventHandler(this.webTime_Tick);
            // 
            // panelParent
            // 
            this.panelParent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(168)))), ((int)(((byte)(218)))));
            this.panelParent.Controls.Add(this.wbTask);
            this.panelParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParent.Location = new System.Drawing.Point(207, 61);
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new System.Drawing.Size(777, 483);
            this.panelParent.TabIndex = 3;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(168)))), ((int)(((byte)(218)))));
            this.splitter2.Location = new System.Drawing.Point(200, 61);
            this.splitter2.MinExtra = 100;
            this.splitter2.MinSize = 100;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(7, 483);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            this.splitter2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitter2_Paint);
            // 
            // GroupMenu
            // 
            this.GroupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RunNewTaskInThisGroupToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripSeparator2,
            this.createNewTaskInThisGroupToolStripMenuItem1,
            this.toolStripSeparator4,
            this.toolStripMenuItem12,
            this.removeThisGroupToolStripMenuItem});
            this.GroupMenu.Name = "GroupMenu";
            this.GroupMenu.Size = new System.Drawing.Size(244, 126);
            // 
            // RunNewTaskInThisGroupToolStripMenuItem
            // 
            this.RunNewTaskInThisGroupToolStripMenuItem.Name = "RunNewTaskInThisGroupToolStripMenuItem";
            this.RunNewTaskInThisGroupToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.RunNewTaskInThisGroupToolStripMenuItem.Text = "Run all Tasks in this Group";
            this.RunNewTaskInThisGroupToolStripMenuItem.Click += new System.EventHandler(this.RunNewTaskInThisGroupToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(243, 22);
            this.toolStripMenuItem3.Text = "Stop all Tasks in this Group";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(240, 6);
            // 
            // createNewTaskInThisGroupToolStripMenuItem1
            // 
            this.createNewTaskInThisGroupToolStripMenuItem1.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task1_16x16;
            this.createNewTaskInThisGroupToolStripMenuItem1.Name = "createNewTaskInThisGroupToolStripMenuItem1";
            this.createNewTaskInThisGroupToolStripMenuItem1.Size = new System.Drawing.Size(243, 22);
            this.createNewTaskInThisGroupToolStripMenuItem1.Text = "Create new Task in this Group";
            this.createNewTaskInThisGroupToolStripMenuItem1.Click += new System.EventHandler(this.createNewTaskInThisGroupToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(240, 6);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(243, 22);
            this.toolStripMenuItem12.Text = "Rename group...";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // removeThisGroupToolStripMenuItem
            // 
            this.removeThisGroupToolStripMenuItem.Name = "removeThisGroupToolStripMenuItem";
            this.removeThisGroupToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.removeThisGroupToolStripMenuItem.Text = "Remove all tasks in this  group...";
            this.removeThisGroupToolStripMenuItem.Click += new System.EventHandler(this.removeThisGroupToolStripMenuItem_Click);
            // 
            // TaskMenu
            // 
            this.TaskMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.toolStripMenuItem11,
            this.toolStripMenuItem9,
            this.toolStripMenuItem2,
            this.toolStripMenuItem10,
            this.toolStripSeparator1,
            this.propertysToolStripMenuItem});
            this.TaskMenu.Name = "TaskMenu";
            this.TaskMenu.Size = new System.Drawing.Size(153, 154);
            // 
            // runToolStripMenuItem
            // 
            this.runToolStripMenuItem.Name = "runToolStripMenuItem";
            this.runToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.runToolStripMenuItem.Text = "&Backup";
            this.runToolStripMenuItem.Click += new System.EventHandler(this.runToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.restoreToolStripMenuItem.Text = "&Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem9.Text = "Delete...";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem10.Text = "Group...";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // propertysToolStripMenuItem
            // 
            this.propertysToolStripMenuItem.Name = "propertysToolStripMenuItem";
            this.propertysToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.propertysToolStripMenuItem.Text = "Properties...";
            this.propertysToolStripMenuItem.Click += new System.EventHandler(this.propertysToolStripMenuItem_Click);
            // 
            // WelcomeMenu
            // 
            this.WelcomeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.buyNowToolStripMenuItem,
            this.enterCodeToolStripMenuItem,
            this.toolStripMenuItem6,
            this.aboutToolStripMenuItem});
            this.WelcomeMenu.Name = "WelcomeMenu";
            this.WelcomeMenu.Size = new System.Drawing.Size(195, 126);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.preferencesToolStripMenuItem.Text = "Program Settings...";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task1_16x16;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem7.Text = "Create new Task...";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(191, 6);
            // 
            // buyNowToolStripMenuItem
            // 
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.buyNowToolStripMenuItem.Text = "Buy Now...";
            this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
            // 
            // enterCodeToolStripMenuItem
            // 
            this.enterCodeToolStripMenuItem.Name = "enterCodeToolStripMenuItem";
            this.enterCodeToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.enterCodeToolStripMenuItem.Text = "Enter activation key...";
            this.enterCodeToolStripMenuItem.Click += new System.EventHandler(this.enterCodeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(191, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // TaskMenuStop
            // 
            this.TaskMenuStop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopToolStripMenuItem});
            this.TaskMenuStop.Name = "TaskMenuStop";
            this.TaskMenuStop.Size = new System.Drawing.Size(108, 26);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.stopToolStripMenuItem.Text = "Stop...";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // panelMenu
            // 
            this.panelMenu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelMenu.Controls.Add(this.lvTask);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMenu.Location = new System.Drawing.Point(0, 61);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(200, 483);
            this.panelMenu.TabIndex = 9;
            // 
            // lvTask
            // 
            this.lvTask.AllowDrop = true;
            this.lvTask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(128)))), ((int)(((byte)(168)))));
            this.lvTask.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvTask.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lvTask.FullRowSelect = true;
            this.lvTask.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvTask.LabelWrap = false;
            this.lvTask.LargeImageList = this.tvTaskImages;
            this.lvTask.Location = new System.Drawing.Point(0, 0);
            this.lvTask.MultiSelect = false;
            this.lvTask.Name = "lvTask";
            this.lvTask.OwnerDraw = true;
            this.lvTask.ShowGroups = false;
            this.lvTask.Size = new System.Drawing.Size(200, 483);
            this.lvTask.SmallImageList = this.tvTaskImages;
            this.lvTask.TabIndex = 1;
            this.lvTask.UseCompatibleStateImageBehavior = false;
            this.lvTask.View = System.Windows.Forms.View.Details;
            this.lvTask.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvTask_DrawItem);
            this.lvTask.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvTask_ItemDrag);
            this.lvTask.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvTask_ItemSelectionChanged);
            this.lvTask.SizeChanged += new System.EventHandler(this.lvTask_SizeChanged);
            this.lvTask.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvTask_DragDrop);
            this.lvTask.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvTask_DragEnter);
            this.lvTask.DragOver += new System.Windows.Forms.DragEventHandler(this.lvTask_DragOver);
            this.lvTask.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvTask_KeyUp);
            this.lvTask.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvTask_MouseClick);
            this.lvTask.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvTask_MouseDoubleClick);
            this.lvTask.MouseLeave += new System.EventHandler(this.lvTask_MouseLeave);
            this.lvTask.Resize += new System.EventHandler(this.lvTask_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 200;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(79)))), ((int)(((byte)(130)))));
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 545);
            this.splitter1.MinExtra = 100;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(984, 7);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            this.splitter1.SizeChanged += new System.EventHandler(this.splitter1_SizeChanged);
            this.splitter1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitter1_Paint);
            // 
            // separator
            // 
            this.separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separator.Location = new System.Drawing.Point(0, 544);
            this.separator.MaximumSize = new System.Drawing.Size(0, 1);
            this.separator.MinimumSize = new System.Drawing.Size(0, 1);
            this.separator.Name = "separator";
            this.separator.Size = new System.Drawing.Size(984, 1);
            this.separator.TabIndex = 5;
            this.separator.Visible = false;
            // 
            // panelLog
            // 
            this.panelLog.Controls.Add(this.logView);
            this.panelLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLog.Location = new System.Drawing.Point(0, 552);
            this.panelLog.Name = "panelLog";
            this.panelLog.Size = new System.Drawing.Size(984, 85);
            this.panelLog.TabIndex = 3;
            // 
            // logView
            // 
            this.logView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(79)))), ((int)(((byte)(130)))));
            this.logView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDateTime,
            this.colName,
            this.colEvent});
            this.logView.ContextMenuStrip = this.LogMenu;
            this.logView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logView.FullRowSelect = true;
            this.logView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.logView.Location = new System.Drawing.Point(0, 0);
            this.logView.Name = "logView";
            this.logView.OwnerDraw = true;
            this.logView.ShowItemToolTips = true;
            this.logView.Size = new System.Drawing.Size(984, 85);
            this.logView.TabIndex = 6;
            this.logView.UseCompatibleStateImageBehavior = false;
            this.logView.View = System.Windows.Forms.View.Details;
            this.logView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.logView_DrawItem);
            this.logView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.logView_DrawSubItem);
            this.logView.Resize += new System.EventHandler(this.logView_Resize);
            // 
            // colDateTime
            // 
            this.colDateTime.Text = "Date/Time";
            this.colDateTime.Width = 125;
            // 
            // colName
            // 
            this.colName.Width = 120;
            // 
            // colEvent
            // 
            this.colEvent.Text = "Event";
            this.colEvent.Width = 650;
            // 
            // LogMenu
            // 
            this.LogMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator6,
            this.selectAllToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.toolStripSeparator7,
            this.clearAllToolStripMenuItem});
            this.LogMenu.Name = "LogMenu";
            this.LogMenu.Size = new System.Drawing.Size(123, 104);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.saveAsToolStripMenuItem.Text = "Save as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(119, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(119, 6);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolLabelTotalTask,
            this.toolLabelRun,
            this.toolStripMessages,
            this.ProgressBar,
            this.lblPercent});
            this.statusStrip.Location = new System.Drawing.Point(0, 637);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(984, 25);
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolLabelTotalTask
            // 
            this.toolLabelTotalTask.BackColor = System.Drawing.SystemColors.Control;
            this.toolLabelTotalTask.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolLabelTotalTask.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolLabelTotalTask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolLabelTotalTask.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task1_16x16;
            this.toolLabelTotalTask.Name = "toolLabelTotalTask";
            this.toolLabelTotalTask.Size = new System.Drawing.Size(89, 20);
            this.toolLabelTotalTask.Text = "Total tasks: ";
            // 
            // toolLabelRun
            // 
            this.toolLabelRun.BackColor = System.Drawing.SystemColors.Control;
            this.toolLabelRun.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolLabelRun.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.toolLabelRun.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolLabelRun.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task_bacup_16x16;
            this.toolLabelRun.Name = "toolLabelRun";
            this.toolLabelRun.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.toolLabelRun.Size = new System.Drawing.Size(117, 20);
            this.toolLabelRun.Text = "Runing tasks:";
            // 
            // toolStripMessages
            // 
            this.toolStripMessages.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMessages.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.b2;
            this.toolStripMessages.Name = "toolStripMessages";
            this.toolStripMessages.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.toolStripMessages.Size = new System.Drawing.Size(36, 20);
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(100, 19);
            this.ProgressBar.VisibleChanged += new System.EventHandler(this.ProgressBar_VisibleChanged);
            // 
            // lblPercent
            // 
            this.lblPercent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(0, 20);
            this.lblPercent.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BackgroundImage = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.upper_2;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnSettings);
            this.panel1.Controls.Add(this.btnAbout);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 60);
            this.panel1.TabIndex = 10;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.ok_box_32;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.Location = new System.Drawing.Point(741, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 51);
            this.button1.TabIndex = 7;
            this.button1.Text = "New Task";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.prefs;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSettings.Location = new System.Drawing.Point(822, 4);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 51);
            this.btnSettings.TabIndex = 6;
            this.btnSettings.Text = "Settings";
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbout.BackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.ForeColor = System.Drawing.Color.White;
            this.btnAbout.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.about_img;
            this.btnAbout.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAbout.Location = new System.Drawing.Point(903, 4);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 51);
            this.btnAbout.TabIndex = 5;
            this.btnAbout.Text = "About";
            this.btnAbout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.upper_1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(720, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(984, 1);
            this.label1.TabIndex = 1;
            this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
            // 
            // w7
            // 
            this.w7.ContainerControl = this;
            this.w7.Location = new System.Drawing.Point(690, 650);
            this.w7.Name = "w7";
            this.w7.ShowInTaskbar = true;
            this.w7.Size = new System.Drawing.Size(75, 23);
            this.w7.TabIndex = 11;
            this.w7.Value = 50;
            this.w7.Visible = false;
            // 
            // wbTask
            // 
            this.wbTask.AllowNavigation = false;
            this.wbTask.AllowWebBrowserDrop = false;
            this.wbTask.CausesValidation = false;
            this.wbTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbTask.IsWebBrowserContextMenuEnabled = false;
            this.wbTask.Location = new System.Drawing.Point(0, 0);
            this.wbTask.MinimumSize = new System.Drawing.Size(720, 476);
            this.wbTask.Name = "wbTask";
            this.wbTask.ScriptErrorsSuppressed = true;
            this.wbTask.ScrollBarsEnabled = false;
            this.wbTask.Size = new System.Drawing.Size(777, 483);
            this.wbTask.TabIndex = 2;
            this.wbTask.Url = new System.Uri("", System.UriKind.Relative);
            this.wbTask.WebBrowserShortcutsEnabled = false;
            // 
            // AllGroupMenu
            // 
            this.AllGroupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem4,
            this.toolStripSeparator3,
            this.toolStripMenuItem5,
            this.toolStripMenuItem13,
            this.removeAllTasksInThisGroupToolStripMenuItem});
            this.AllGroupMenu.Name = "GroupMenu";
            this.AllGroupMenu.Size = new System.Drawing.Size(244, 104);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(243, 22);
            this.toolStripMenuItem1.Text = "Run all Tasks in this Group";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.RunNewTaskInThisGroupToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(243, 22);
            this.toolStripMenuItem4.Text = "Stop all Tasks in this Group";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(240, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = global::NORREMEX.ExtraBackup.Interface.Properties.Resources.task1_16x16;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(243, 22);
            this.toolStripMenuItem5.Text = "Create new Task in this Group";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.createNewTaskInThisGroupToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(240, 6);
            // 
            // removeAllTasksInThisGroupToolStripMenuItem
            // 
            this.removeAllTasksInThisGroupToolStripMenuItem.Name = "removeAllTasksInThisGroupToolStripMenuItem";
            this.removeAllTasksInThisGroupToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.removeAllTasksInThisGroupToolStripMenuItem.Text = "Remove all tasks in this  group...";
            this.removeAllTasksInThisGroupToolStripMenuItem.Click += new System.EventHandler(this.removeAllTasksInThisGroupToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(168)))), ((int)(((byte)(218)))));
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.w7);
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelLog);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1000, 700);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExtraBackup";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmMain_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.panelParent.ResumeLayout(false);
            this.GroupMenu.ResumeLayout(false);
            this.TaskMenu.ResumeLayout(false);
            this.WelcomeMenu.ResumeLayout(false);
            this.TaskMenuStop.ResumeLayout(false);
            this.panelMenu.ResumeLayout(false);
            this.panelLog.ResumeLayout(false);
            this.LogMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.AllGroupMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private Panel panelParent;
        private Panel panelLog;
        private ImageList tvTaskImages;
        private Label separator;
        public FlickerFreeListViewLog logView;
        private ColumnHeader colDateTime;
        private ColumnHeader colEvent;
        private StatusStrip statusStrip;
        private Splitter splitter1;
        private Splitter splitter2;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Panel panelMenu;
        private System.Windows.Forms.Timer webTime;
        private FlickerFreePanel panel1;
        private ContextMenuStrip GroupMenu;
        private ToolStripMenuItem RunNewTaskInThisGroupToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem createNewTaskInThisGroupToolStripMenuItem1;
        private ContextMenuStrip TaskMenu;
        private ToolStripMenuItem runToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem propertysToolStripMenuItem;
        private ContextMenuStrip WelcomeMenu;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStripMenuItem buyNowToolStripMenuItem;
        private ToolStripMenuItem enterCodeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem9;
        private PictureBox pictureBox1;
        private Label label1;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator1;
        private ContextMenuStrip TaskMenuStop;
        private ToolStripMenuItem stopToolStripMenuItem;
        private ToolStripStatusLabel toolLabelTotalTask;
        private ToolStripStatusLabel toolLabelRun;
        public FlickerFreeWebBrowser wbTask;
        private ColumnHeader columnHeader1;
        public FlickerFreeListViewMenu lvTask;
        private Button btnSettings;
        private Button btnAbout;
        private ToolStripStatusLabel toolStripMessages;
        private Button button1;
        private ToolStripProgressBar ProgressBar;
        private ToolStripStatusLabel lblPercent;
        private My.Controls.Windows7ProgressBar w7;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip AllGroupMenu;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem removeThisGroupToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem removeAllTasksInThisGroupToolStripMenuItem;
        private ColumnHeader colName;
        public HelpProvider help;
        private ContextMenuStrip LogMenu;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem clearAllToolStripMenuItem;


        private class ListViewIndexComparer : System.Collections.IComparer {
            public int Compare(object x, object y) {
                return ((ListViewItem)x).Index
                       - ((ListViewItem)y).Index;
            }
        }
        public class FlickerFreeListViewMenu : ListView {
            private const int WM_ERASEBKGND = 0x0014;

            public FlickerFreeListViewMenu() {

                this.DoubleBuffered = true;
            }

            protected override void WndProc(ref Message m) {
                if (m.Msg == WM_ERASEBKGND) {
                    m.Result = IntPtr.Zero;
                    return;
                }

                base.WndProc(ref m);
            }
        }
        public class FlickerFreeListViewLog : ListView {
            private const int WM_ERASEBKGND = 0x0014;

            public FlickerFreeListViewLog() {

                this.DoubleBuffered = true;
            }

            protected override void WndProc(ref Message m) {
                if (m.Msg == WM_ERASEBKGND) {
                    m.Result = IntPtr.Zero;
                    return;
                }

                base.WndProc(ref m);
            }
        }
        public class FlickerFreeWebBrowser : WebBrowser {
            private const int WM_ERASEBKGND = 0x0014;

            public FlickerFreeWebBrowser() {

                this.DoubleBuffered = true;
            }

            protected override void WndProc(ref Message m) {
                if (m.Msg == WM_ERASEBKGND) {
                    m.Result = IntPtr.Zero;
                    return;
                }

                base.WndProc(ref m);
            }
        }
        public class FlickerFreePanel : Panel {
            public FlickerFreePanel() {

                this.DoubleBuffered = true;
            }
        }

    }
}
