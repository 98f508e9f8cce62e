/*
 * Builds the About box text from the program name, the product version and a licence line chosen
 * by Settings.DemoN. A DemoN of 0 gives the registered line with the user's name, 1 gives the
 * days-left line, and any other value gives the trial-ended line.
 */
using System.Drawing;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>The program's name, version and licence state.</summary>
    public class frmAbout : BaseDialog
    {
        public frmAbout()
            : base("About " + Settings.ProgrammName, 360, 150)
        {
            string licence = Settings.DemoN == 0 ? string.Format(Constant.frmMain_RegStatus_Ok, Settings.RName)
                           : Settings.DemoN == 1 ? string.Format(Constant.frmMain_RegStatus_Trial, KeyVerify.DemoNDay)
                           : Constant.frmMain_RegStatus_TrialEnd;
            // The licence line is trimmed of spaces and dashes at both ends, so separators in the
            // status strings do not show here.
            Label text = new Label
            {
                Name = "lblAbout", Location = new Point(12, 12), Size = new Size(336, 80),
                Text = Settings.ProgrammName + "\nVersion " + Application.ProductVersion + "\n" + licence.Trim(' ', '-')
            };
            LinkLabel order = new LinkLabel { Text = myText.orderlink, Location = new Point(12, 95), AutoSize = true };
            order.LinkClicked += (s, e) => CommonLibrary.Utils.SafeProcessStart(myText.orderlink);
            Button ok = new Button { Text = "OK", Location = new Point(273, 115), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { text, order, ok });
            // The single OK button answers both Enter and Escape.
            AcceptButton = CancelButton = ok;
        }
    }
}
