/*
 * WizardPages stacks the wizard's five pages in one panel and shows only the page whose index is
 * ViewPage. wizardNewTask builds those pages: name, source tree, destination, schedule and
 * password. When it loads, it publishes itself, its step counter and an ARExpl explorer through
 * static fields. Back and Next hand page moves to wStep, except that Next on step 4 calls Finish,
 * which checks the two password boxes and saves Mytask with its password and group. On close, the
 * explorer gets a stop flag and its threads are killed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using _explorer.Tree;
using _explorer.Tree.NodeControls;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>Shows one of its pages at a time.</summary>
    public class WizardPages : Panel
    {
        private int viewPage;

        public int ViewPage
        {
            get { return viewPage; }
            set
            {
                viewPage = value;
                // Control i is page i in the order the pages were added, so ViewPage 2 shows the
                // third control and hides the rest; a value outside the range hides every page.
                for (int i = 0; i < Controls.Count; i++)
                    Controls[i].Visible = i == value;
            }
        }
    }

    /// <summary>
    /// The new-task wizard: name, sources, destination, schedule and password; wStep moves between
    /// the pages, and Finish on the last one saves the task in its group.
    /// </summary>
    public class wizardNewTask : BaseDialog
    {
        /// <summary>
        /// OnLoad sets all three static fields, so they describe the most recently loaded wizard.
        /// </summary>
        public static wizardNewTask frmNewTask;
        /// <summary>
        /// The current step: the handlers below gate Next on step 0 and step 2, and step 4 turns
        /// Next into Finish.
        /// </summary>
        public static int myStep;
        public static ARExpl exp;

        private readonly string group;
        public Task Mytask = new Task();

        public PictureBox picture = new PictureBox { Location = new Point(12, 12), Size = new Size(145, 209) };
        public Label captionstr = new Label { Location = new Point(170, 12), Size = new Size(540, 20), Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        public Label botstr = new Label { Location = new Point(170, 392), Size = new Size(300, 20) };
        public Button btnBack = new Button { Text = "< Back", Location = new Point(475, 388) };
        public Button btnNext = new Button { Text = "Next >", Location = new Point(556, 388) };
        public Button btnCancel = new Button { Text = "Cancel", Location = new Point(637, 388), DialogResult = DialogResult.Cancel };
        public WizardPages wizard = new WizardPages { Location = new Point(170, 40), Size = new Size(542, 340) };

        public myControls.GeneralPage generalPage = new myControls.GeneralPage { Dock = DockStyle.Fill };
        public TreeViewAdv treeExplorer = new TreeViewAdv { Dock = DockStyle.Fill, LoadOnDemand = true, UseColumns = true };
        public NodeCheckBox _checkbox = new NodeCheckBox { DataPropertyName = "CheckState", EditEnabled = true, ThreeState = true };
        public NodeTextBox _name = new NodeTextBox { DataPropertyName = "Text", LeftMargin = 3 };
        public ComboBox DestBox = new ComboBox { Location = new Point(0, 5), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox textBoxDest = new TextBox { Location = new Point(100, 45), Width = 330 };
        public Button btnBrowse = new Button { Text = "...", Location = new Point(440, 43) };
        public TextBox DestFtpAddrText = new TextBox { Location = new Point(100, 45), Width = 250 };
        /// <summary>
        /// The port can range from 0 to 65535 and starts at 21, the usual FTP control port.
        /// </summary>
        public NumericUpDown DestFtpPortValue = new NumericUpDown { Location = new Point(400, 45), Width = 70, Maximum = 65535, Value = 21 };
        public TextBox DestFtpFolderText = new TextBox { Location = new Point(100, 75), Width = 250 };
        public TextBox DestFtpLogin = new TextBox { Location = new Point(100, 105), Width = 250 };
        public MaskedTextBox DestFtpPassword = new MaskedTextBox { Location = new Point(100, 135), Width = 250, UseSystemPasswordChar = true };
        public CheckBox checkPassive = new CheckBox { Text = "Passive mode", Location = new Point(100, 165), AutoSize = true, Checked = true };
        public myControls.ShedulerPage shedulerPage = new myControls.ShedulerPage { Dock = DockStyle.Fill };
        public myControls.EncriptionPage encriptionPage = new myControls.EncriptionPage { Dock = DockStyle.Fill };
        /// <summary>
        /// localPanel and ftpPanel occupy the same place on the destination page, and DestBox's
        /// selection decides which one is visible.
        /// </summary>
        private readonly Panel localPanel = new Panel { Location = new Point(0, 0), Size = new Size(540, 200) };
        private readonly Panel ftpPanel = new Panel { Location = new Point(0, 0), Size = new Size(540, 200) };

        public wizardNewTask(string group)
            : base("New task", 724, 424)
        {
            this.group = group;

            TreeColumn name = new TreeColumn { Header = Constant.SourceColumn1, Width = 380 };
            TreeColumn size = new TreeColumn { Header = Constant.SourceColumn2, Width = 120, TextAlign = HorizontalAlignment.Right };
            treeExplorer.Columns.Add(name);
            treeExplorer.Columns.Add(size);
            // The check box, icon and name all draw in the name column, and the size text is drawn
            // right-aligned in the second column.
            _checkbox.ParentColumn = _name.ParentColumn = name;
            treeExplorer.NodeControls.Add(_checkbox);
            treeExplorer.NodeControls.Add(new NodeIcon { DataPropertyName = "Image", LeftMargin = 1, ParentColumn = name });
            treeExplorer.NodeControls.Add(_name);
            treeExplorer.NodeControls.Add(new NodeTextBox { DataPropertyName = "Size", LeftMargin = 3, ParentColumn = size, TextAlign = HorizontalAlignment.Right });

            localPanel.Controls.AddRange(new Control[] { new Label { Text = "Folder:", Location = new Point(0, 48), AutoSize = true }, textBoxDest, btnBrowse });
            ftpPanel.Controls.AddRange(new Control[]
            {
                new Label { Text = "Server:", Location = new Point(0, 48), AutoSize = true }, DestFtpAddrText,
                new Label { Text = "Port:", Location = new Point(360, 48), AutoSize = true }, DestFtpPortValue,
                new Label { Text = "Folder:", Location = new Point(0, 78), AutoSize = true }, DestFtpFolderText,
                new Label { Text = "Login:", Location = new Point(0, 108), AutoSize = true }, DestFtpLogin,
                new Label { Text = "Password:", Location = new Point(0, 138), AutoSize = true }, DestFtpPassword, checkPassive
            });
            Panel destination = new Panel();
            destination.Controls.AddRange(new Control[] { DestBox, localPanel, ftpPanel });
            Panel source = new Panel();
            source.Controls.Add(treeExplorer);
            // This order fixes the page indices: 0 name, 1 sources, 2 destination, 3 schedule, 4
            // password. It matches the step numbers checked below, where 2 is the destination and
            // 4 leads to Finish.
            foreach (Control page in new Control[] { generalPage, source, destination, shedulerPage, encriptionPage })
            {
                page.Dock = DockStyle.Fill;
                wizard.Controls.Add(page);
            }

            btnBrowse.Click += (s, e) =>
            {
                // The folder browser starts from the current text; Cancel leaves the text box
                // unchanged.
                FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = textBoxDest.Text };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textBoxDest.Text = dialog.SelectedPath;
            };
            DestBox.SelectedIndexChanged += (s, e) =>
            {
                // Index 1 is the second destination entry added in OnLoad and shows the FTP
                // fields; any other index, including -1 before anything is selected, shows the
                // local folder fields.
                localPanel.Visible = DestBox.SelectedIndex != 1;
                ftpPanel.Visible = DestBox.SelectedIndex == 1;
                nextButtonActivated();
            };
            textBoxDest.TextChanged += (s, e) => nextButtonActivated();
            DestFtpAddrText.TextChanged += (s, e) => nextButtonActivated();
            // On the name page Next needs a name that is not blank; on other steps, editing the
            // name does not change Next.
            generalPage.txtName.TextChanged += (s, e) => { if (myStep == 0) btnNext.Enabled = generalPage.txtName.Text.Trim() != ""; };
            btnBack.Click += (s, e) => new wStep().stepBackNext(false);
            btnNext.Click += (s, e) =>
            {
                // Step 4 is the last page, the password page, so Next there saves the task instead
                // of moving on.
                if (myStep == 4)
                    Finish();
                else
                    new wStep().stepBackNext(true);
            };
            Controls.AddRange(new Control[] { picture, captionstr, wizard, botstr, btnBack, btnNext, btnCancel });
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            frmNewTask = this;
            // myStep is reset before DestBox.SelectedIndex is set below, because that fires
            // nextButtonActivated, which acts only when myStep is 2; a step left over from an
            // earlier wizard would otherwise gate Next on the destination fields.
            myStep = 0;
            exp = new ARExpl();
            // The explorer's handlers drive the source tree: expanding nodes, drawing names and
            // reacting to changes of check state.
            treeExplorer.Expanded += exp.treeExplorer_Expanded;
            _name.DrawText += exp._name_DrawText;
            _checkbox.CheckStateChanged += exp._checkbox_CheckStateChanged;
            DestBox.Items.Add(Constant.TaskDestenation1);
            DestBox.Items.Add(Constant.TaskDestenation2);
            DestBox.SelectedIndex = 0;
            generalPage.LoadParameters(Mytask);
            // Next starts enabled only if Mytask's name is not the empty string; after that, the
            // txtName handler keeps it in step with the typed name while on step 0.
            btnNext.Enabled = Mytask.Name != "";
            // Called only after all controls, items and handlers above are in place.
            new wStep().stepInit();
            base.OnLoad(e);
        }

        /// <summary>Next on the destination page needs a folder or an FTP server.</summary>
        public void nextButtonActivated()
        {
            // Example: with FTP selected and a server made only of spaces, Next is off; switching
            // to the local destination with a folder typed turns it back on.
            if (myStep == 2)
                btnNext.Enabled = DestBox.SelectedIndex == 1 ? DestFtpAddrText.Text.Trim() != "" : textBoxDest.Text.Trim() != "";
        }

        /// <summary>Saves the task, with its password, in the wizard's group.</summary>
        private void Finish()
        {
            // Two empty boxes match and mean no password. A mismatch shows a warning and leaves
            // the wizard open on the password page.
            if (encriptionPage.txbCompressPassword.Text != encriptionPage.txtZipReenterPswd.Text)
            {
                MessageBox.Show(Constant.TaskConfirmPass, Constant.EditTask_ErrorEncCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The group passed to the constructor is applied to the task only here, just before
            // Save.
            Mytask.TaskCompressPassword = encriptionPage.txbCompressPassword.Text;
            Mytask.Group = group;
            Mytask.Save();
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // exp comes from OnLoad of the most recently loaded wizard. The abort flag is set
            // first, then the explorer's threads are killed.
            exp.AbortAll = true;
            exp.KillThreads();
            base.OnFormClosed(e);
        }
    }
}
