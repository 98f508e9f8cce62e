/*
 * Fills a docked, transparent about panel whose layout comes from InitializeComponent. It then
 * overwrites the link texts, colours, version, licensee name and quantity from the static Settings
 * values once, at construction. The two link handlers each pass a tracking address to
 * CommonLibrary.Utils.SafeProcessStart.
 */
using System.Windows.Forms;
using System.Drawing;
using CommonLibrary;

namespace BraviRex.About
{
    public partial class About : UserControl
    {
        #region Constructor

        public About()
        {                            
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.BackColor = Color.Transparent;
            // Settings.menu_dark is the alpha, so with its default of 100 the three panels get
            // black at 100 of 255 opacity over whatever lies beneath.
            pnlTop.BackColor = Color.FromArgb(Settings.menu_dark, Color.Black);
            pnlCenter.BackColor = Color.FromArgb(Settings.menu_dark, Color.Black);
            panelBottom.BackColor = Color.FromArgb(Settings.menu_dark, Color.Black);
            this.DoubleBuffered = true;
            this.ForeColor = Settings.NormalTitle;
            linkHome.Text = Settings.HomePage;
            linkSupport.Text = Settings.Support;
            linkHome.LinkColor = Settings.ActiveItem;
            linkHome.ActiveLinkColor = Settings.ActiveItem;
            linkSupport.LinkColor = Settings.ActiveItem;
            linkSupport.ActiveLinkColor = Settings.ActiveItem;

            lblVersion.Text = Utils.GetVersionLang();
            lblRegisteredName.Text = Settings.RName;
            lblQuantityCount.Text = Settings.Quantity.ToString();
        }

        #endregion

        private void linkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Appends a query to the current Settings.HomePage carrying event1=OnlineProgrammName
            // (BraviRex by default), event2=Application and event3=MainFormBottom.
            CommonLibrary.Utils.SafeProcessStart(Settings.HomePage + "/?event1="
                                                 + Settings.OnlineProgrammName + "&event2=Application&event3=MainFormBottom");
        }
        private void linkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonLibrary.Utils.SafeProcessStart(Settings.Support + "/?event1="
                                                 + Settings.OnlineProgrammName + "&event2=Application&event3=MainFormBottom");
        }

        #region Panel Fix
        /// <summary>
        /// DoubleBuffered is protected on Control, so a subclass is needed to switch it on for the
        /// designer panels.
        /// </summary>
        public class FlickerFreePanel : Panel
        {
            public FlickerFreePanel()
            {
                this.DoubleBuffered = true;
            }
        }
        #endregion Panel Fix        
    }
}
