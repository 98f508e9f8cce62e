using System.Drawing;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface.myControls
{
    /// <summary>The task's name.</summary>
    public class GeneralPage : UserControl
    {
        public TextBox txtName = new TextBox { Location = new Point(12, 32), Width = 300 };

        public GeneralPage()
        {
            Controls.Add(new Label { Text = "Name of the task:", Location = new Point(12, 12), AutoSize = true });
            Controls.Add(txtName);
        }

        public void LoadParameters(Task task)
        {
            txtName.Text = task.Name;
        }

        public void SetTaskParameters(Task task)
        {
            task.Name = txtName.Text.Trim();
        }
    }

    /// <summary>The password of the task's backups, typed twice.</summary>
    public class EncriptionPage : UserControl
    {
        public TextBox txbCompressPassword = new TextBox { Location = new Point(12, 32), Width = 240, UseSystemPasswordChar = true };
        public TextBox txtZipReenterPswd = new TextBox { Location = new Point(12, 82), Width = 240, UseSystemPasswordChar = true };

        public EncriptionPage()
        {
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Password of the backups (empty for none):", Location = new Point(12, 12), AutoSize = true }, txbCompressPassword,
                new Label { Text = "Type the password again:", Location = new Point(12, 62), AutoSize = true }, txtZipReenterPswd
            });
        }
    }
}
