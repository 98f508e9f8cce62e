/*
 * addFilter edits the Filter object that the caller puts into filter before showing the dialog.
 * OnLoad copies the filter's fields into the controls, and OK writes them back into the same
 * object, so the caller sees the change through its own reference. FilterPreset builds two
 * catch-all filters with the mask "*": one includes all files and the other excludes them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>Edits a filter in place: its name, masks, include or exclude, and whether it is on.</summary>
    public class addFilter : BaseDialog
    {
        /// <summary>
        /// Must be set before the dialog is shown, because OnLoad reads it; OK changes it in place,
        /// and Cancel leaves it untouched.
        /// </summary>
        public NORREMEX.ExtraBackup.Common.Filter filter;
        public TextBox txtName = new TextBox { Location = new Point(140, 12), Width = 210 };
        public TextBox txtMask = new TextBox { Location = new Point(140, 42), Width = 210 };
        public RadioButton rbInclude = new RadioButton { Text = "Include the files", Location = new Point(12, 75), AutoSize = true };
        public RadioButton rbExclude = new RadioButton { Text = "Exclude the files", Location = new Point(170, 75), AutoSize = true };
        public CheckBox cbEnabled = new CheckBox { Text = "Enabled", Location = new Point(12, 105), AutoSize = true };

        public addFilter()
            : base("Filter", 362, 170)
        {
            Button ok = new Button { Text = "OK", Location = new Point(194, 135) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(275, 135), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                // An empty mask keeps the dialog open with nothing changed. A blank name falls
                // back to the mask, so mask "*.tmp" with no name gives a filter named "*.tmp".
                if (txtMask.Text.Trim() == "")
                    return;
                filter.Filter_Name = txtName.Text.Trim() == "" ? txtMask.Text.Trim() : txtName.Text.Trim();
                filter.filter_mask = txtMask.Text.Trim();
                filter.filter_include = rbInclude.Checked;
                filter.filter_enabled = cbEnabled.Checked;
                // The OK button has no DialogResult of its own, so only this assignment closes the
                // dialog, and the early return above keeps it open.
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Name:", Location = new Point(12, 15), AutoSize = true }, txtName,
                new Label { Text = "Files (*.tmp;*.bak):", Location = new Point(12, 45), AutoSize = true }, txtMask,
                rbInclude, rbExclude, cbEnabled, ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            txtName.Text = filter.Filter_Name;
            txtMask.Text = filter.filter_mask;
            rbInclude.Checked = filter.filter_include;
            // Both radio buttons are set, so exactly one of them matches filter_include whatever
            // state they were in before.
            rbExclude.Checked = !filter.filter_include;
            cbEnabled.Checked = filter.filter_enabled;
            // The controls are filled before base.OnLoad, so handlers of the Load event already
            // see the filter's values.
            base.OnLoad(e);
        }
    }
}

namespace NORREMEX.ExtraBackup.Interface.FilterPreset
{
    /// <summary>Ready-made filters.</summary>
    public class FilterPreset
    {
        public NORREMEX.ExtraBackup.Common.Filter IncludeAll()
        {
            return new NORREMEX.ExtraBackup.Common.Filter { Filter_Name = "All files (*.*)", filter_mask = "*", filter_include = true };
        }

        public NORREMEX.ExtraBackup.Common.Filter ExcludeAll()
        {
            return new NORREMEX.ExtraBackup.Common.Filter { Filter_Name = "All files (*.*)", filter_mask = "*", filter_include = false };
        }
    }
}
