/*
 * Two small dialogs for task groups. frmGroup lists the known group names from TaskService but
 * accepts any typed text, and on OK it stores that text in the task and saves the task at once.
 * frmRenameGroup asks TaskService to rename the group, then keeps the new name in its public group
 * field for the caller to read.
 */
using System.Drawing;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>Picks or types the group of a task and saves it.</summary>
    public class frmGroup : BaseDialog
    {
        private readonly Task task;
        public ComboBox cbGroup = new ComboBox { Location = new Point(12, 30), Width = 276 };

        public frmGroup(Task task)
            : base("Group of " + task.Name, 300, 100)
        {
            this.task = task;
            cbGroup.Items.AddRange(TaskService.GetGroupsNames().ToArray());
            cbGroup.Text = task.Group;
            Button ok = new Button { Text = "OK", Location = new Point(132, 65) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(213, 65), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                // Any typed text becomes the group, trimmed, including an empty one; the task is
                // written by Save before the dialog closes.
                task.Group = cbGroup.Text.Trim();
                task.Save();
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { new Label { Text = "Group:", Location = new Point(12, 10), AutoSize = true }, cbGroup, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    /// <summary>Renames a group; group holds the new name after OK.</summary>
    public class frmRenameGroup : BaseDialog
    {
        public string group;
        public TextBox txtGroup = new TextBox { Location = new Point(12, 30), Width = 276 };

        public frmRenameGroup(string group)
            : base("Rename group", 300, 100)
        {
            this.group = group;
            txtGroup.Text = group;
            Button ok = new Button { Text = "OK", Location = new Point(132, 65) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(213, 65), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                // A blank new name keeps the dialog open and renames nothing.
                if (txtGroup.Text.Trim() == "")
                    return;
                // RenameGroup takes the new name first and the old one second; group still holds
                // the old name at this point and is updated only after the call.
                TaskService.RenameGroup(txtGroup.Text.Trim(), this.group);
                this.group = txtGroup.Text.Trim();
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { new Label { Text = "New name of the group:", Location = new Point(12, 10), AutoSize = true }, txtGroup, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
