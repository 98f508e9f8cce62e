/*
 * Holds four modal dialogs around a restore, and callers read each result from public fields after
 * ShowDialog. frmRestoreWizard loads the task, lists its backups from ServiceConnection.GetFiles,
 * and on Restore sends a RestoreOptions to ServiceConnection.Restore. frmOverwrite answers a
 * request about an existing backup file. frmFtpPassword asks for a new FTP login. frmSearch asks
 * where a missing backup file is.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface.Restore
{
    /// <summary>
    /// Lists a task's backups, lets the user choose them and where to restore, and hands the
    /// restore to the service.
    /// </summary>
    public class frmRestoreWizard : BaseDialog
    {
        /// <summary>
        /// CanRestore becomes true and RO is filled only after Restore has sent the options; after
        /// Cancel they stay false and null.
        /// </summary>
        public bool CanRestore;
        public RestoreOptions RO;

        public CheckedListBox lstBackups = new CheckedListBox { Location = new Point(12, 30), Size = new Size(456, 150), CheckOnClick = true };
        public RadioButton rbOriginal = new RadioButton { Text = "To the original place", Location = new Point(12, 190), AutoSize = true, Checked = true };
        public RadioButton rbFolder = new RadioButton { Text = "To this folder:", Location = new Point(12, 215), AutoSize = true };
        public TextBox txtFolder = new TextBox { Location = new Point(130, 213), Width = 250 };

        public frmRestoreWizard(long taskID)
            : base("", 480, 290)
        {
            // Load's result is not checked; when no key exists the name stays "" and the title
            // reads "Restore ".
            Task task = new Task();
            task.Load(taskID);
            Text = "Restore " + task.Name;
            // Every backup starts checked, so by default the restore covers them all.
            foreach (FileData file in ServiceConnection.GetFiles(taskID))
                lstBackups.Items.Add(new Backup(file), true);
            Button browse = new Button { Text = "...", Location = new Point(390, 211), Width = 78 };
            browse.Click += (s, e) =>
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Choosing a folder also selects the folder option.
                    txtFolder.Text = dialog.SelectedPath;
                    rbFolder.Checked = true;
                }
            };
            Button restore = new Button { Text = "Restore", Location = new Point(312, 255) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(393, 255), DialogResult = DialogResult.Cancel };
            restore.Click += (s, e) =>
            {
                // With nothing checked, or with folder mode and a blank folder, the click does
                // nothing and the dialog stays open.
                if (lstBackups.CheckedItems.Count == 0 || (rbFolder.Checked && txtFolder.Text.Trim() == ""))
                    return;
                // DestinationPath "" stands for restoring to the original place.
                RO = new RestoreOptions
                {
                    TaskID = taskID,
                    Files = lstBackups.CheckedItems.Cast<Backup>().Select(b => b.File).ToList(),
                    DestinationPath = rbFolder.Checked ? txtFolder.Text.Trim() : ""
                };
                // The service gets the request before the dialog closes through DialogResult.
                ServiceConnection.Restore(RO);
                CanRestore = true;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { new Label { Text = "Backups to restore:", Location = new Point(12, 10), AutoSize = true }, lstBackups, rbOriginal, rbFolder, txtFolder, browse, restore, cancel });
            CancelButton = cancel;
        }

        /// <summary>
        /// Wraps a FileData so that CheckedListBox, which shows items by ToString, shows its date
        /// and name.
        /// </summary>
        private class Backup
        {
            public readonly FileData File;
            public Backup(FileData file) { File = file; }
            /// <summary>
            /// Date formatted with FileWorks.DateFormat, two spaces, then the file name.
            /// </summary>
            public override string ToString() { return File.Date.ToString(FileWorks.DateFormat) + "  " + File.Name; }
        }
    }

    /// <summary>The backup file to write exists already: overwrite it, write another name, or cancel.</summary>
    public class frmOverwrite : BaseDialog
    {
        /// <summary>
        /// Status starts as CANCEL, so Esc or the close box reports cancel; NewFileName is set only
        /// for RENAME.
        /// </summary>
        public string NewFileName = "";
        public OverwriteStatus Status = OverwriteStatus.CANCEL;
        public TextBox txtNewName = new TextBox { Location = new Point(12, 60), Width = 396 };

        public frmOverwrite(OverwriteRequest request)
            : base(Settings.ProgrammName, 420, 130)
        {
            // The suggestion drops the folder and extension and adds "_1.zip": "C:\bk\day.zip"
            // gives "day_1.zip".
            txtNewName.Text = System.IO.Path.GetFileNameWithoutExtension(request.FileName) + "_1.zip";
            Button overwrite = new Button { Text = "Overwrite", Location = new Point(12, 95), Width = 120 };
            Button rename = new Button { Text = "Use the new name", Location = new Point(150, 95), Width = 120 };
            Button cancel = new Button { Text = "Cancel", Location = new Point(288, 95), Width = 120, DialogResult = DialogResult.Cancel };
            overwrite.Click += (s, e) => { Status = OverwriteStatus.OVERWRITE; DialogResult = DialogResult.OK; };
            rename.Click += (s, e) =>
            {
                // A blank name keeps the dialog open.
                if (txtNewName.Text.Trim() == "")
                    return;
                Status = OverwriteStatus.RENAME;
                NewFileName = txtNewName.Text.Trim();
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { new Label { Text = "The backup file exists already:\n" + request.FileName, Location = new Point(12, 10), Size = new Size(396, 45) }, txtNewName, overwrite, rename, cancel });
            CancelButton = cancel;
        }
    }

    /// <summary>The FTP server refused the login: asks for another one.</summary>
    public class frmFtpPassword : BaseDialog
    {
        /// <summary>
        /// Both boxes start empty; the Login and Password properties read them after the dialog
        /// closes.
        /// </summary>
        public TextBox txtLogin = new TextBox { Location = new Point(100, 40), Width = 190 };
        public TextBox txtPassword = new TextBox { Location = new Point(100, 70), Width = 190, UseSystemPasswordChar = true };

        public string Login { get { return txtLogin.Text; } }
        public string Password { get { return txtPassword.Text; } }

        public frmFtpPassword(string ftpAddress)
            : base(ftpAddress, 300, 140)
        {
            // These buttons close the dialog through their DialogResult alone, without handlers.
            Button ok = new Button { Text = "OK", Location = new Point(134, 105), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Location = new Point(215, 105), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "The FTP server " + ftpAddress + " refused the login.", Location = new Point(12, 10), AutoSize = true },
                new Label { Text = "Login:", Location = new Point(12, 43), AutoSize = true }, txtLogin,
                new Label { Text = "Password:", Location = new Point(12, 73), AutoSize = true }, txtPassword, ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}

namespace NORREMEX.ExtraBackup.Interface.SearchDialog
{
    /// <summary>
    /// A backup file to restore is missing: OK with the file where it is now, Ignore to skip it,
    /// Cancel to stop the restore.
    /// </summary>
    public class frmSearch : BaseDialog
    {
        /// <summary>
        /// Set only when a file is chosen, together with DialogResult.OK.
        /// </summary>
        public string file = "";

        public frmSearch(string fileName)
            : base(Settings.ProgrammName, 420, 100)
        {
            Button find = new Button { Text = "Find it...", Location = new Point(12, 65), Width = 120 };
            // The caller tells the three outcomes apart by DialogResult: OK, Ignore or Cancel.
            Button ignore = new Button { Text = "Skip it", Location = new Point(150, 65), Width = 120, DialogResult = DialogResult.Ignore };
            Button cancel = new Button { Text = "Stop the restore", Location = new Point(288, 65), Width = 120, DialogResult = DialogResult.Cancel };
            find.Click += (s, e) =>
            {
                // Opens on zip files with the missing file's name already filled in.
                OpenFileDialog dialog = new OpenFileDialog { Filter = "Backups (*.zip)|*.zip", FileName = System.IO.Path.GetFileName(fileName) };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    file = dialog.FileName;
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.AddRange(new Control[] { new Label { Text = "The backup file is missing:\n" + fileName, Location = new Point(12, 10), Size = new Size(396, 45) }, find, ignore, cancel });
            CancelButton = cancel;
        }
    }
}
