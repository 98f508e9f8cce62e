// Stand-in for the Windows 7 taskbar progress bar control (its COM taskbar interface exists only on
// Windows): a plain ProgressBar with the two members the backup interface sets.
using System.Windows.Forms;

namespace My.Controls
{
    public class Windows7ProgressBar : ProgressBar
    {
        /// <summary>The window whose taskbar button would show the progress.</summary>
        public ContainerControl ContainerControl { get; set; }

        public bool ShowInTaskbar { get; set; }
    }
}
