using System.Drawing;
using System.Windows.Forms;

namespace NORREMEX.ExtraBackup.Interface.myControls
{
    /// <summary>
    /// The password of the task's backups. A password the user types must be typed twice; one
    /// loaded into the page fills both boxes.
    /// </summary>
    public class EncriptionPage : UserControl
    {
        public TextBox txbCompressPassword = new TextBox { Location = new Point(12, 32), Width = 240, UseSystemPasswordChar = true };
        public TextBox txtZipReenterPswd = new TextBox { Location = new Point(12, 82), Width = 240, UseSystemPasswordChar = true };

        public EncriptionPage()
        {
            txbCompressPassword.TextChanged += (s, e) =>
            {
                if (!txbCompressPassword.Focused)
                    txtZipReenterPswd.Text = txbCompressPassword.Text;
            };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Password of the backups (empty for none):", Location = new Point(12, 12), AutoSize = true }, txbCompressPassword,
                new Label { Text = "Type the password again:", Location = new Point(12, 62), AutoSize = true }, txtZipReenterPswd
            });
        }
    }
}
