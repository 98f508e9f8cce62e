using System.Drawing;
using System.Windows.Forms;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>The base of the interface's windows.</summary>
    public class BaseForm : Form
    {
    }

    /// <summary>The base of the interface's pages.</summary>
    public class BaseUserControl : UserControl
    {
    }

    /// <summary>A fixed dialog of the interface, centred on the window that opens it.</summary>
    public class BaseDialog : Form
    {
        public BaseDialog(string text, int width, int height)
        {
            Text = text;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(width, height);
        }
    }
}
