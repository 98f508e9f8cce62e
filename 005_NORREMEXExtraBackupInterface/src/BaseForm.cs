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
}
