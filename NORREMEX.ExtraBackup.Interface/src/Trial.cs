/*
 * Shows the trial state from Settings.DemoN and offers three ways on. The buy button opens the
 * order page with tracking parameters added to the link. The code button opens the Sign dialog and
 * closes this one when Sign returns OK. Continue closes the dialog with Cancel, and it is disabled
 * when DemoN is 2.
 */
using System.Drawing;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>
    /// The trial: how many days are left; buy, enter a registration code, or go on while the trial
    /// runs.
    /// </summary>
    public class Trial : BaseDialog
    {
        public Trial()
            : base(Settings.ProgrammName, 420, 130)
        {
            Label state = new Label
            {
                Name = "lblState", Location = new Point(12, 12), Size = new Size(396, 60),
                Text = Settings.DemoN == 1 ? Settings.ProgrammName + " " + string.Format(Constant.frmMain_RegStatus_Trial, KeyVerify.DemoNDay)
                                           : Settings.ProgrammName + " " + Constant.frmMain_RegStatus_TrialEnd
            };
            Button buy = new Button { Name = "btnBuy", Text = "Buy now", Location = new Point(12, 90), Width = 120 };
            Button code = new Button { Name = "btnCode", Text = "Enter code", Location = new Point(150, 90), Width = 120 };
            // With DemoN at 2, the value that picks the trial-ended text above, Continue is
            // disabled, so only buying or entering a code remain.
            Button go = new Button { Name = "btnContinue", Text = "Continue", Location = new Point(288, 90), Width = 120, DialogResult = DialogResult.Cancel, Enabled = Settings.DemoN != 2 };
            buy.Click += (s, e) => CommonLibrary.Utils.SafeProcessStart(myText.orderlink + "/?event1=ExtraBackup&event2=Application&event3=Trial");
            code.Click += (s, e) =>
            {
                // A code accepted in Sign closes this dialog as well; any other result from Sign
                // leaves this dialog open so the user can try again.
                if (new Sign().ShowDialog(this) == DialogResult.OK)
                    Close();
            };
            Controls.AddRange(new Control[] { state, buy, code, go });
            CancelButton = go;
        }
    }
}
