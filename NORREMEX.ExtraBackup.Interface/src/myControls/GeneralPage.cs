/*
 * Edits the task's name. LoadParameters copies the name into the text box, and SetTaskParameters
 * writes the text back trimmed, so leading and trailing spaces are dropped on the way back.
 */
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
}
