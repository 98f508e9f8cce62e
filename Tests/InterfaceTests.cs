/*
 * Drives the backup program's windows in-process against a running backup service, shared through
 * the Service collection fixture. Each test builds source files in a fresh temp folder. It creates
 * its tasks through NewTask so Dispose can delete them, and opens its windows through Open so
 * Dispose can close them. Dialogs are answered by lambdas written before the call that opens them.
 * Dispose also clears five static callbacks on ServiceConnection by reflection and turns the
 * splash and shutdown-confirmation settings back on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _explorer.Tree;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;
using NORREMEX.ExtraBackup.Interface;
using NORREMEX.ExtraBackup.Interface.myControls;
using Xunit;

namespace Tests
{
    using Settings = NORREMEX.ExtraBackup.Common.Settings;
    using Task = NORREMEX.ExtraBackup.Common.Task;

    /// <summary>The backup interface, driven as its user would, with the service running.</summary>
    [Collection("Service")]
    public class InterfaceTests : IDisposable
    {
        /// <summary>
        /// Its Service is the interface to the running service, and its Sink collects the service's
        /// events.
        /// </summary>
        private readonly ServiceFixture fixture;
        private readonly string root = Path.Combine(Path.GetTempPath(), "ui-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<Task> tasks = new List<Task>();
        private readonly List<Form> windows = new List<Form>();

        public InterfaceTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
            // Cleared so that the waits in this test see only this test's events.
            fixture.Sink.Clear();
            // Fills root with the source files the tasks back up; the tests rely on src/a.txt,
            // src/sub/b.txt and src/skip.tmp. other.txt sits outside src for the file-drop case.
            ServiceTests.MakeSources(root);
            File.WriteAllText(Path.Combine(root, "other.txt"), "other");
            // Both are switched off so that opening and closing the main window needs no answer.
            // Dispose turns both back on.
            Settings.settings.pShowSplash = false;
            Settings.settings.pConfirmShutDown = false;
        }

        public void Dispose()
        {
            // Disposed first, so the callbacks cleared next no longer point at live windows.
            foreach (Form window in windows)
                window.Dispose();
            // The closed windows stop listening to the service.
            foreach (string name in new[] { "LogMessage", "OverwriteRequest", "FtpPasswordRequest", "About", "NotFound" })
                typeof(ServiceConnection).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // Covers every task made through NewTask, plus the wizard's task, which is added to
            // the list by hand.
            foreach (Task task in tasks)
                task.Delete(task.ID);
            Settings.settings.pShowSplash = true;
            Settings.settings.pConfirmShutDown = true;
            Directory.Delete(root, true);
        }

        private Task NewTask(string name, string group, Action<Task> set = null)
        {
            // Every task backs up root/src into root/dest. The trailing slash on the local path
            // matches what the wizard stores. A proxy pause of 0 keeps FTP runs from waiting; the
            // stop test raises it to 30.
            Task task = new Task
            {
                Name = name, Group = group, TaskSourceList = Path.Combine(root, "src"), Task_destinationLocalPath = Path.Combine(root, "dest") + "/",
                Task_destinationFTPAdvProxiPause = 0, Task_destinationFTPAdvProxiNumberConnect = 2
            };
            // The optional callback adjusts the task before it is saved.
            if (set != null)
                set(task);
            task.Save();
            tasks.Add(task);
            return task;
        }

        /// <summary>
        /// Recorded before Show, so Dispose closes the window even if the test fails afterwards.
        /// </summary>
        private T Open<T>(T window) where T : Form
        {
            windows.Add(window);
            window.Show();
            return window;
        }

        /// <summary>The main window, past the trial dialog.</summary>
        private frmMain Start(params string[] args)
        {
            // The lambda closes the trial window. Any args, such as -about, go to the main
            // window's constructor.
            Ui.When<Trial>(t => t.Close());
            return Open(new frmMain(args));
        }

        private static ListViewItem Item(frmMain form, string name, string text)
        {
            // Menu rows keep their kind (Welcome, allTask, Group, Task) in Name and their caption
            // in Text. Group captions are lower case, so group UI-Group is found as ui-group.
            // Returns null when no row matches.
            return form.lvTask.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Name == name && i.Text == text);
        }

        private static IEnumerable<string> Log(frmMain form)
        {
            // Each row is read as "task: message" from the second and third columns. Messages
            // without a task read as ": message".
            return form.logView.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ": " + i.SubItems[2].Text);
        }

        private string Restored(string folder, string name)
        {
            // A restore to another folder recreates the whole source path, without its leading
            // slash, under that folder.
            return File.ReadAllText(Path.Combine(folder, Path.Combine(root, "src").TrimStart('/'), name));
        }

        /// <summary>The tree node of a path, with the folders above it opened.</summary>
        private static TreeNodeAdv Find(TreeViewAdv tree, ARExpl explorer, string path)
        {
            // At each level, picks the child whose path is the longest prefix of the target. If
            // that child isn't the target, calls the explorer's expand handler to load its
            // children, then descends. First throws if no child matches, so the path must exist on
            // disk.
            IEnumerable<TreeNodeAdv> nodes = tree.Root.Children;
            while (true)
            {
                TreeNodeAdv node = nodes.Where(n => path.StartsWith((string)((Node)n.Tag).Tag)).OrderByDescending(n => ((string)((Node)n.Tag).Tag).Length).First();
                if ((string)((Node)node.Tag).Tag == path)
                    return node;
                explorer.treeExplorer_Expanded(tree, new TreeViewAdvEventArgs(node));
                nodes = node.Children;
            }
        }

        private static void Tick(TreeViewAdv tree, ARExpl explorer, string path)
        {
            TreeNodeAdv node = Find(tree, explorer, path);
            ((Node)node.Tag).CheckState = CheckState.Checked;
            // Setting CheckState alone does not tell the explorer. Calling its handler makes the
            // ticked folder count, which is how the wizard gets its source.
            explorer._checkbox_CheckStateChanged(tree, new TreeViewAdvEventArgs(node));
        }

        [Fact]
        public void StartsWithTheMenuTheLogAndTheTrial()
        {
            // One grouped task and one ungrouped, so the menu shows both kinds of row.
            NewTask("ui-grouped", "UI-Group");
            NewTask("ui-single", "");
            frmMain form = Start();

            List<ListViewItem> items = form.lvTask.Items.Cast<ListViewItem>().ToList();
            // The menu opens with Welcome and allTask, and each group row is followed by its
            // tasks.
            Assert.Equal(new[] { "Welcome", "allTask" }, items.Take(2).Select(i => i.Name));
            int group = items.IndexOf(Item(form, "Group", "ui-group"));
            Assert.Equal("ui-grouped", items[group + 1].Text);
            Assert.NotNull(Item(form, "Task", "ui-single"));
            // The newest log row is the start message, which has no task name.
            Assert.Equal(": " + Constant.User_Interface_Started, Log(form).Last());
            // The status bar counts the Task rows. The title ends with the trial text carrying the
            // days left.
            Assert.Equal(string.Format(Constant.frmMain_StatusBar_TotalTask, items.Count(i => i.Name == "Task")), Ui.Field<ToolStripItem>(form, "toolLabelTotalTask").Text);
            Assert.EndsWith(string.Format(Constant.frmMain_RegStatus_Trial, KeyVerify.DemoNDay), form.Text);
        }

        [Fact]
        public void RunsAGroupAndAnswersTheOverwritePromptThenStopsATask()
        {
            Task task = NewTask("ui-run", "UI-Run");
            NewTask("ui-run2", "UI-Run");
            frmMain form = Start();

            // The run goes through the service. The completion row in the log marks its end, after
            // which one backup file is recorded for the task.
            form.BackUp(task);
            Ui.Pump(() => Log(form).Contains("ui-run: Task complete."));
            Assert.Single(fixture.Service.GetFiles(task.ID));

            List<string> asked = new List<string>();
            // The handler records the proposed name, types a new one and presses Use the new name.
            // The test then expects exactly one prompt in the group run, and the file under the
            // new name.
            Ui.When<NORREMEX.ExtraBackup.Interface.Restore.frmOverwrite>(o => { asked.Add(o.txtNewName.Text); o.txtNewName.Text = "ui-run-again.zip"; o.Controls.OfType<Button>().First(b => b.Text == "Use the new name").PerformClick(); });
            // BackUpAll on a group row runs every task in that group. The test waits for ui-run's
            // second completion and for ui-run2's.
            form.BackUpAll(Item(form, "Group", "ui-run"));
            Ui.Pump(() => Log(form).Count(l => l == "ui-run: Task complete.") == 2 && Log(form).Contains("ui-run2: Task complete."));
            Assert.Single(asked);
            Assert.True(File.Exists(Path.Combine(root, "dest", "ui-run-again.zip")));
            Assert.Equal(2, fixture.Service.GetFiles(task.ID).Count);

            // An FTP task to a local port from FreePort, with a proxy pause of 30, so it is still
            // running when StopTask is called.
            Task slow = NewTask("ui-slow", "", t => { t.Task_destination = Task.DestinationVariant.FTPPath; t.Task_destinationFTPAddr = "127.0.0.1"; t.Task_destinationFTPPort = ServiceTests.FreePort(); t.Task_destinationFTPAdvProxiPause = 30; });
            // Rebuilds the menu so the new task gets a row.
            form.CreateLeftMenuV2(null, "", 0);
            form.BackUp(slow);
            // Waits for the row's image to become 3 before stopping. After StopTask, the run still
            // logs completion and the row's image becomes 2.
            Ui.Pump(() => Item(form, "Task", "ui-slow").ImageIndex == 3);
            form.StopTask((Task)Item(form, "Task", "ui-slow").Tag);
            Ui.Pump(() => Log(form).Contains("ui-slow: Task complete.") && Item(form, "Task", "ui-slow").ImageIndex == 2, 20);

            // Points the connection at an IPC name with no listener. BackUp then writes the
            // service error into the log rather than throwing, and finally puts the real proxy
            // back for later tests.
            ISharedAssemblyInterface service = ServiceConnection.Service;
            ServiceConnection.Service = (ISharedAssemblyInterface)Activator.GetObject(typeof(ISharedAssemblyInterface), "ipc://NoSuchService/ExtraBackupService");
            try { form.BackUp(task); }
            finally { ServiceConnection.Service = service; }
            Assert.StartsWith(": " + string.Format(Constant.Error_Service, ""), Log(form).First());
        }

        [Fact]
        public void DeletesTasksAndGroupsAndDragsATaskIntoAGroup()
        {
            Task lone = NewTask("ui-lone", "");
            Task grouped = NewTask("ui-member", "UI-Del");
            Task other = NewTask("ui-member2", "UI-Del");
            frmMain form = Start();

            // The drop handler is private, so it is called by reflection with a built drag event.
            MethodInfo drop = typeof(frmMain).GetMethod("lvTask_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic);
            // The insertion mark on the group row sends the dropped task into that group. The task
            // is saved at once, with the row's lower-case caption as its group.
            form.lvTask.InsertionMark.Index = Item(form, "Group", "ui-del").Index;
            drop.Invoke(form, new object[] { form.lvTask, new DragEventArgs(new DataObject(Item(form, "Task", "ui-lone")), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
            Assert.True(lone.Load(lone.ID));
            Assert.Equal("ui-del", lone.Group);
            // A file dropped from outside is also passed to the handler; here it only has to not
            // throw.
            drop.Invoke(form, new object[] { form.lvTask, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Path.Combine(root, "other.txt") }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

            // The answer is set before each call. Cancel on the confirmation keeps the task, while
            // OK deletes it from both the store and the menu.
            string[] asked = Ui.AnswerMessage(DialogResult.Cancel);
            Assert.False(form.DeleteTask(other));
            Assert.Contains(Constant.frmMain_MessageDeleteTask, asked[0]);
            Ui.AnswerMessage(DialogResult.OK);
            Assert.True(form.DeleteTask(other));
            Assert.False(new Task().Load(other.ID));
            Assert.Null(Item(form, "Task", "ui-member2"));

            // Deleting the group deletes every task in it, including the one dragged in.
            Ui.AnswerMessage(DialogResult.OK);
            form.DeleteGroup("ui-del");
            Assert.False(new Task().Load(grouped.ID));
            Assert.False(new Task().Load(lone.ID));
            Assert.Null(Item(form, "Group", "ui-del"));
        }

        [Fact]
        public void RefusesEveryCodeAndStopsEditingWhenTheTrialHasEnded()
        {
            Task task = NewTask("ui-trial", "");
            // A typed code is refused with the Sign_RegInv message, and the dialog result stays
            // other than OK.
            Sign sign = Open(new Sign());
            Ui.Field<RichTextBox>(sign, "richTextBox1").Text = "AAAA-BBBB-CCCC";
            string[] message = Ui.AnswerMessage(DialogResult.OK);
            Ui.Click(sign, "btnOK");
            Assert.Contains(Constant.Sign_RegInv, message[0]);
            Assert.NotEqual(DialogResult.OK, sign.DialogResult);

            frmMain form = Start();
            // FirstRun is moved 31 days back to end the trial. It is restored in finally because
            // the settings key is shared with later tests.
            object firstRun = Settings.masterKey.GetValue("FirstRun");
            try
            {
                Settings.masterKey.SetValue("FirstRun", DateTime.Now.AddDays(-31).Ticks.ToString());
                form.SetRegStatus();
                Assert.EndsWith(Constant.frmMain_RegStatus_TrialEnd, form.Text);
                bool trial = false;
                // With the trial over, ShowProperty returns false and the trial window shows
                // Continue disabled.
                Ui.When<Trial>(t => { trial = !t.Controls.Find("btnContinue", false)[0].Enabled; t.Close(); });
                Assert.False(form.ShowProperty(task, 0));
                Assert.True(trial);
            }
            finally
            {
                Settings.masterKey.SetValue("FirstRun", firstRun);
                form.SetRegStatus();
            }
            // Clicking the buy menu item must not throw.
            Ui.Click(form, "buyNowToolStripMenuItem");
        }

        [Fact]
        public void ShowsAboutFromItsArgumentAndKeepsTheLogMenu()
        {
            int shown = 0;
            // The -about argument opens About once at start, and the About button opens it a
            // second time.
            Ui.When<frmAbout>(a => { shown++; a.Close(); });
            frmMain form = Start("-about");
            Assert.Equal(1, shown);
            Ui.When<frmAbout>(a => { shown++; a.Close(); });
            Ui.Click(form, "btnAbout");
            Assert.Equal(2, shown);

            Assert.NotEmpty(form.logView.Items);
            // The log menu's select-all selects every row, and clear-all empties the view.
            Ui.Click(form, "selectAllToolStripMenuItem");
            Assert.All(form.logView.Items.Cast<ListViewItem>(), i => Assert.True(i.Selected));
            Ui.Click(form, "clearAllToolStripMenuItem");
            Assert.Empty(form.logView.Items);
        }

        [Fact]
        public void KeepsSizesAndAsksBeforeClosing()
        {
            // With confirmation on, Cancel on the close prompt keeps the window visible.
            Settings.settings.pConfirmShutDown = true;
            frmMain form = Start();
            string[] asked = Ui.AnswerMessage(DialogResult.Cancel);
            form.Close();
            Assert.Contains(Constant.frmMain_MessageClose, asked[0]);
            Assert.True(form.Visible);

            Settings.settings.pConfirmShutDown = false;
            // The log panel height is kept on close and applied to the next main window.
            Ui.Field<Panel>(form, "panelLog").Height = 155;
            form.Close();
            Assert.False(form.Visible);
            Assert.Equal(155, Ui.Field<Panel>(Start(), "panelLog").Height);
        }

        [Fact]
        public void TheWizardCreatesATaskInItsGroup()
        {
            NewTask("ui-first", "UI-Wiz");
            frmMain form = Start();
            // Next stays disabled until each page is filled: first the name, then a ticked source
            // folder, then a destination. The page after the destination is passed unchanged, and
            // the password is set before the last Next.
            Ui.When<wizardNewTask>(w =>
            {
                Assert.False(w.btnNext.Enabled);
                w.generalPage.txtName.Text = "ui-wizard";
                w.btnNext.PerformClick();
                Assert.False(w.btnNext.Enabled);
                Tick(w.treeExplorer, wizardNewTask.exp, Path.Combine(root, "src"));
                w.btnNext.PerformClick();
                Assert.False(w.btnNext.Enabled);
                w.textBoxDest.Text = Path.Combine(root, "dest");
                w.btnNext.PerformClick();
                w.btnNext.PerformClick();
                w.encriptionPage.txbCompressPassword.Text = "pw";
                w.btnNext.PerformClick();
            });
            // Starting the wizard from a group row puts the new task in that group.
            form.CreateNewTask(Item(form, "Group", "ui-wiz"));

            // The wizard's task is added to the list so Dispose deletes it. Its local destination
            // is stored with a trailing slash.
            Task created = NORREMEX.ExtraBackup.Interface.TaskService.GetTasks("ui-wiz").Single(t => t.Name == "ui-wizard");
            tasks.Add(created);
            Assert.Equal(new object[] { Path.Combine(root, "src"), Path.Combine(root, "dest") + "/", Task.DestinationVariant.LocalPath, "pw", "ui-wiz" },
                         new object[] { created.TaskSourceList, created.Task_destinationLocalPath, created.Task_destination, created.TaskCompressPassword, created.Group });
            Assert.NotNull(Item(form, "Task", "ui-wizard"));
        }

        private frmEditTask Edit(Task task)
        {
            // Waits until the dialog's private updateSourceOnLoad field is true before the tests
            // use its tree.
            frmEditTask edit = Open(new frmEditTask(task));
            Ui.Pump(() => Ui.Field<bool>(edit, "updateSourceOnLoad"));
            return edit;
        }

        [Fact]
        public void EditsEveryTabAndCancelKeepsTheStoredTask()
        {
            // A removable-drive task. The destination list opens on index 2, with the folder and
            // volume label filled in.
            Task task = NewTask("ui-edit", "", t => { t.TaskCompressPassword = "old"; t.Task_destination = Task.DestinationVariant.Removable; t.DR_DestinationFolder = "E:\\backups"; t.DR_VolumeLabel = "USB"; });
            frmEditTask edit = Edit(task);
            GeneralPage general = Ui.Field<GeneralPage>(edit, "generalPage");
            EncriptionPage encription = Ui.Field<EncriptionPage>(edit, "encriptionPage");
            Assert.Equal("ui-edit", general.txtName.Text);
            Assert.Equal(2, edit.DestBox.SelectedIndex);
            Assert.Equal("E:\\backups", edit.txtDestination.Text);
            Assert.Equal("USB", edit.ucRemoteDiskDestination2.txtVolumeLabel.Text);
            // The confirm box is filled with the stored password, and the source folder comes up
            // ticked in the tree.
            Assert.Equal("old", encription.txtZipReenterPswd.Text);
            Assert.Equal(CheckState.Checked, ((Node)Find(edit.treeExplorer, frmEditTask.exp, Path.Combine(root, "src")).Tag).CheckState);

            general.txtName.Text = "ui-edited";
            // Index 1 of the destination list is stored as FTPPath.
            edit.DestBox.SelectedIndex = 1;
            edit.DestFtpAddrText.Text = "127.0.0.1";
            edit.setMenu(2);
            // The advanced FTP dialog's attempts value of 7 ends up in
            // Task_destinationFTPAdvProxiNumberConnect.
            Ui.When<AdvFtpSettings>(a => { a.nudAttempts.Value = 7; ((Button)a.AcceptButton).PerformClick(); });
            Ui.Click(edit, "button1");
            Ui.Field<CheckBox>(edit, "checkBackup").Checked = true;
            Ui.Field<CheckBox>(edit, "cbFolderMonitor").Checked = true;
            edit.ucRemoteDiskDestination2.cbSmart.Checked = true;
            // OK stores the changes from every tab. The password, left untouched, stays old.
            Ui.Click(edit, "btnOK");
            Assert.Equal(DialogResult.OK, edit.DialogResult);

            Task stored = new Task();
            stored.Load(task.ID);
            Assert.Equal(new object[] { "ui-edited", Task.DestinationVariant.FTPPath, "127.0.0.1", 7, true, true, true, "old" },
                         new object[] { stored.Name, stored.Task_destination, stored.Task_destinationFTPAddr, stored.Task_destinationFTPAdvProxiNumberConnect,
                                        stored.CheckBackup, stored.CheckFileSystemWatcher, stored.DR_EnableSmartDetect, stored.TaskCompressPassword });

            frmMain form = Start();
            // Changes the name, adds a filter and switches the destination, then cancels.
            // ShowProperty returns false, and neither the passed-in task nor the stored copy
            // changes.
            Ui.When<frmEditTask>(cancelled =>
            {
                Ui.Pump(() => Ui.Field<bool>(cancelled, "updateSourceOnLoad"));
                Ui.Field<GeneralPage>(cancelled, "generalPage").txtName.Text = "changed";
                Ui.Click(cancelled, "allFilesToolStripMenuItem");
                cancelled.DestBox.SelectedIndex = 0;
                Ui.Click(cancelled, "btnCancel");
            });
            Assert.False(form.ShowProperty(stored, 0));
            Task again = new Task();
            again.Load(task.ID);
            foreach (Task held in new[] { stored, again })
                Assert.Equal(new object[] { "ui-edited", Task.DestinationVariant.FTPPath, 0 }, new object[] { held.Name, held.Task_destination, held.Filters.Count });
        }

        [Fact]
        public void TheDialogKeepsWrongSettingsOpen()
        {
            Task task = NewTask("ui-checks", "");
            frmEditTask edit = Edit(task);
            EncriptionPage encription = Ui.Field<EncriptionPage>(edit, "encriptionPage");

            // Three wrong inputs in turn: a blank FTP address, a local folder under /proc, and two
            // passwords that differ. Each one shows its message, and the dialog stays open and not
            // OK.
            edit.DestBox.SelectedIndex = 1;
            edit.DestFtpAddrText.Text = " ";
            string[] asked = Ui.AnswerMessage(DialogResult.OK);
            Ui.Click(edit, "btnOK");
            Assert.Contains(Constant.EditTask_Error, asked[0]);

            edit.DestBox.SelectedIndex = 0;
            edit.textBoxDest.Text = "/proc/no-such-folder/backups";
            asked = Ui.AnswerMessage(DialogResult.OK);
            Ui.Click(edit, "btnOK");
            Assert.Contains(Constant.EditTask_Error, asked[0]);

            edit.textBoxDest.Text = Path.Combine(root, "dest");
            encription.txbCompressPassword.Text = "one";
            encription.txtZipReenterPswd.Text = "two";
            asked = Ui.AnswerMessage(DialogResult.OK);
            Ui.Click(edit, "btnOK");
            Assert.Contains(Constant.TaskConfirmPass, asked[0]);

            Assert.True(edit.Visible);
            Assert.NotEqual(DialogResult.OK, edit.DialogResult);
        }

        [Fact]
        public void FiltersShowInTheTreeAndDecideTheBackup()
        {
            Task task = NewTask("ui-filters", "");
            frmEditTask edit = Edit(task);
            // Adds the all-files filter, then an exclude filter for *.tmp, so the list holds two
            // filters.
            Ui.Click(edit, "addAllToolStripMenuItem");
            Ui.When<addFilter>(a => { a.txtName.Text = "Temp"; a.txtMask.Text = "*.tmp"; a.rbExclude.Checked = true; ((Button)a.AcceptButton).PerformClick(); });
            Ui.Click(edit, "addManualeToolStripMenuItem");
            Assert.Equal(2, edit.lvFilter.VirtualListSize);

            // The excluded file's name is drawn in GrayText.
            var draw = new _explorer.Tree.NodeControls.DrawEventArgs(Find(edit.treeExplorer, frmEditTask.exp, Path.Combine(root, "src", "skip.tmp")), "skip.tmp", System.Drawing.Color.Black);
            frmEditTask.exp._name_DrawText(null, draw);
            Assert.Equal(System.Drawing.SystemColors.GrayText, draw.TextColor);
            Ui.Click(edit, "btnOK");

            // The archive from this run holds only a.txt and b.txt, so skip.tmp was left out.
            fixture.Sink.WaitComplete(task.ID, () => fixture.Service.ExecuteTask(task.ID));
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(fixture.Service.GetFiles(task.ID).Single().Name))
                Assert.Equal(new[] { "a.txt", "b.txt" }, zip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(e => Path.GetFileName(e.Name)).OrderBy(n => n));
        }

        [Fact]
        public void TheSchedulerPageListsAddsAndRemovesTriggers()
        {
            Task task = NewTask("ui-schedule", "");
            // The page is used without a window. The scheduler entry is found by a name built from
            // the task's ID.
            ShedulerPage page = new ShedulerPage { task = task };
            page.MSSchedulerShowTriggers();
            Assert.Empty(page.lstTriggers.Items);

            // Adding a weekly trigger writes it to the scheduler. Removing the selected one leaves
            // no triggers.
            page.cbType.SelectedItem = TaskScheduler.TriggerType.Weekly;
            page.btnAdd.PerformClick();
            Assert.Equal(TaskScheduler.TriggerType.Weekly, TaskScheduler.Scheduler.GetTriggers("ExtraBackup_" + task.ID).Single().Type);
            Assert.Single(page.lstTriggers.Items);

            page.lstTriggers.SelectedIndex = 0;
            page.btnRemove.PerformClick();
            Assert.Empty(TaskScheduler.Scheduler.GetTriggers("ExtraBackup_" + task.ID));
        }

        [Fact]
        public void SetsAGroupAndRenamesIt()
        {
            Task task = NewTask("ui-grouping", "");
            frmGroup dialog = Open(new frmGroup(task));
            // The trailing space is dropped when the group is stored.
            dialog.cbGroup.Text = "UI-Alpha ";
            ((Button)dialog.AcceptButton).PerformClick();
            Assert.True(task.Load(task.ID));
            Assert.Equal("UI-Alpha", task.Group);

            frmMain form = Start();
            Ui.When<frmRenameGroup>(r => { r.txtGroup.Text = "UI-Beta"; ((Button)r.AcceptButton).PerformClick(); });
            // RenameGroup takes the lower-case menu caption. The task gets the new name as typed,
            // and only the new group row remains.
            form.RenameGroup("ui-alpha");
            Assert.True(task.Load(task.ID));
            Assert.Equal("UI-Beta", task.Group);
            Assert.NotNull(Item(form, "Group", "ui-beta"));
            Assert.Null(Item(form, "Group", "ui-alpha"));
        }

        [Fact]
        public void KeepsThePreferencesAndTheAlerts()
        {
            frmSettings settings = Open(new frmSettings());
            // The preferences, the alert sound path and its play flag are stored on OK and read
            // back by a new dialog. Play and stop on a file that does not exist must not throw.
            settings.cbConfirmShutDown.Checked = false;
            settings.cbShowSplash.Checked = true;
            Ui.Field<TextBox>(settings.alerts, "txtTaskStarted").Text = Path.Combine(root, "none.wav");
            Ui.Field<CheckBox>(settings.alerts, "cbTaskStartedPlay").Checked = true;
            Ui.Click(settings.alerts, "btnTaskStartedPlay");
            Ui.Click(settings.alerts, "bntTaskCompletedStop");
            ((Button)settings.AcceptButton).PerformClick();

            frmSettings again = Open(new frmSettings());
            Assert.True(again.cbShowSplash.Checked);
            Assert.False(again.cbConfirmShutDown.Checked);
            Assert.Equal(Path.Combine(root, "none.wav"), Ui.Field<TextBox>(again.alerts, "txtTaskStarted").Text);
            Assert.True(Ui.Field<CheckBox>(again.alerts, "cbTaskStartedPlay").Checked);
        }

        [Fact]
        public void RestoresFromTheWizardToAnotherFolder()
        {
            // A password-protected backup is made first, so there is one backup to restore.
            Task task = NewTask("ui-restore", "", t => t.TaskCompressPassword = "pw");
            fixture.Sink.WaitComplete(task.ID, () => fixture.Service.ExecuteTask(task.ID));
            frmMain form = Start();
            string folder = Path.Combine(root, "restored");
            Ui.When<NORREMEX.ExtraBackup.Interface.Restore.frmRestoreWizard>(w =>
            {
                // The single backup made above is already checked in the list.
                Assert.Single(w.lstBackups.CheckedItems.Cast<object>());
                w.rbFolder.Checked = true;
                w.txtFolder.Text = folder;
                w.Controls.OfType<Button>().First(b => b.Text == "Restore").PerformClick();
            });
            form.Restore(task);
            Ui.Pump(() => Log(form).Contains("ui-restore: Task complete."));
            Assert.Equal("beta", Restored(folder, "sub/b.txt"));
        }

        [Fact]
        public void AnswersTheServicesPromptsFromItsDialogs()
        {
            // After the backup, the file is moved away, so the restore asks for it. The search
            // dialog's lambda answers with the new path.
            Task local = NewTask("ui-missing", "");
            fixture.Sink.WaitComplete(local.ID, () => fixture.Service.ExecuteTask(local.ID));
            FileData backup = fixture.Service.GetFiles(local.ID).Single();
            string moved = Path.Combine(root, "moved.zip");
            File.Move(backup.Name, moved);
            frmMain form = Start();

            Ui.When<NORREMEX.ExtraBackup.Interface.SearchDialog.frmSearch>(s => { s.file = moved; s.DialogResult = DialogResult.OK; });
            ServiceConnection.Restore(new RestoreOptions { TaskID = local.ID, Files = new List<FileData> { backup }, DestinationPath = Path.Combine(root, "found") });
            Ui.Pump(() => Directory.Exists(Path.Combine(root, "found")) && Log(form).Contains("ui-missing: Task complete."));
            Assert.Equal("alpha", Restored(Path.Combine(root, "found"), "a.txt"));

            int port;
            // Started on root with the port passed back, and killed in finally whatever the
            // outcome.
            using (Process ftp = ServiceTests.StartFtp(root, out port))
            {
                try
                {
                    Task remote = NewTask("ui-ftp", "", t => { t.Task_destination = Task.DestinationVariant.FTPPath; t.Task_destinationFTPAddr = "127.0.0.1"; t.Task_destinationFTPPort = port; t.Task_destinationFTPLogin = "user"; t.Task_destinationFTPPass = "secret"; });
                    fixture.Sink.WaitComplete(remote.ID, () => fixture.Service.ExecuteTask(remote.ID));
                    // After a successful backup, the stored password is changed to a wrong one, so
                    // the restore asks for a login. The password dialog supplies the right one,
                    // and the wait counts two completions: the backup and the restore.
                    remote.Task_destinationFTPPass = "wrong";
                    remote.Save();
                    Ui.When<NORREMEX.ExtraBackup.Interface.Restore.frmFtpPassword>(p => { p.txtLogin.Text = "user"; p.txtPassword.Text = "secret"; ((Button)p.AcceptButton).PerformClick(); });
                    ServiceConnection.Restore(new RestoreOptions { TaskID = remote.ID, Files = fixture.Service.GetFiles(remote.ID), DestinationPath = Path.Combine(root, "from-ftp") });
                    Ui.Pump(() => Log(form).Count(l => l == "ui-ftp: Task complete.") == 2);
                    Assert.Equal("beta", Restored(Path.Combine(root, "from-ftp"), "sub/b.txt"));
                }
                finally
                {
                    ftp.Kill();
                }
            }
        }
    }
}
