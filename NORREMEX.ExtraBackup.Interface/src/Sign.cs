using System;
using System.Windows.Forms;
using NORREMEX.ExtraBackup.Common;
using NORREMEX.ExtraBackup.Common.Translator;

namespace NORREMEX.ExtraBackup.Interface
{
    /// <summary>
    /// Форма предоставляет возможность ввести код регистрации для полной активации программы.
    /// </summary>
    public partial class Sign : BaseForm
    {

        /// <summary>
        /// Вставка текста из буфера обмена
        /// </summary>
        private void mi_Paste(object sender, EventArgs e)
        {
            // Replaces the whole box contents instead of inserting at the caret.
            if (Clipboard.ContainsText(TextDataFormat.Text))
            {
                this.richTextBox1.Text = Clipboard.GetData(DataFormats.Text).ToString();
            }
        }

        /// <summary>
        /// Конструктор формы
        /// </summary>
        public Sign()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  Если введен как минимум 1 знак - кнопка OK активна
        /// </summary>
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Any text, even whitespace only, enables OK; the check itself is left to KeyVerify.
            if (richTextBox1.Text.Length > 0)
            {
                this.btnOK.Enabled = true;
            }
            else
            {
                this.btnOK.Enabled = false;
            }
        }

        private void richTextBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Инициализация формы
        /// </summary>
        private void Sign_Load(object sender, EventArgs e)
        {
            //Bind Paste Handler to context menu
            cm.Items.Add(Constant.Sign_Paste, null, this.mi_Paste);
        }

        #region "button click Event"
        /// <summary>
        /// Событие кнопки OK
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            KeyVerify keyverify = new KeyVerify();
            // The text is passed exactly as typed, with no trimming.
            if (keyverify.EnterKey(richTextBox1.Text))
            {
                MessageBox.Show(Constant.Sign_RegOK, Constant.Sign_Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Needs frmMain.myForm to be set; the main form's registration display is
                // refreshed before the dialog closes.
                frmMain.myForm.SetRegStatus();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(Constant.Sign_RegInv, Constant.Sign_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Событие кнопки Cancel
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult property already does this, and a modal dialog closes on
            // it.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Событие кнопки Help
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, frmMain.myForm.help.HelpNamespace, "/files/order.html");
        }

        #endregion

        #region "keyPress event form"
        /// <summary>
        /// Нажатие клавиши F1
        /// </summary>
        private void Sign_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see F1 even while the text box has focus; this opens the
            // same page as Help.
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, frmMain.myForm.help.HelpNamespace, "/files/order.html");
            }
        }
        #endregion
    }
}
