using System.Windows.Forms;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>A window that shows the vendor's page, once it has loaded.</summary>
    public class web : Form
    {
        public WebBrowser webBrowser1 = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };

        public web()
        {
            Text = Common.Settings.ProgrammName;
            ClientSize = new System.Drawing.Size(640, 480);
            Controls.Add(webBrowser1);
        }
    }
}
