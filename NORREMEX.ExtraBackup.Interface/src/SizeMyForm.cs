/*
 * Saves and restores a form's window state, position and size under HKCU in a subkey named by
 * frm.Name. LoadSize applies the stored state first and leaves location and size alone when that
 * state is Maximized; SaveSize writes all five values every time.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface
{
    class SizeMyForm
    {
        /// <summary>
        /// SetValue stores the enum as its name, e.g. "Maximized"; this parses it back
        /// case-insensitively, and any value that fails to parse gives Normal.
        /// </summary>
        public FormWindowState frmStateConverter(object value)
        {
            try
            {
                FormWindowState frmState = (FormWindowState)Enum.Parse(typeof(FormWindowState), value.ToString(), true);

                return frmState;
            }
            catch
            {
                return FormWindowState.Normal;
            }
        }
        public void LoadSize(Form frm)
        {
            using (RegistryKey masterKey = Registry.CurrentUser.OpenSubKey(Settings.myRegKey + "\\Settings\\Forms" + "\\" + frm.Name))
            {
            if (masterKey == null) return;

            frm.WindowState = frmStateConverter(masterKey.GetValue("WindowState", frm.WindowState));

            // A maximized form keeps its current bounds, so a restored size does not fight the
            // maximized window.
            if (frm.WindowState == FormWindowState.Maximized) return;

            frm.Location = new Point(Convert.ToInt32(masterKey.GetValue("WindowLocationX", frm.Location.X)), Convert.ToInt32(masterKey.GetValue("WindowLocationY", frm.Location.Y)));
            frm.Width = Convert.ToInt32(masterKey.GetValue("WindowWidth", frm.Width));
            frm.Height = Convert.ToInt32(masterKey.GetValue("WindowHeigth", frm.Height));
            }
        }
        public void SaveSize(Form frm)
        {
            // CreateSubKey opens the key if it already exists, so each save overwrites the
            // previous values.
            using (RegistryKey masterKey = Registry.CurrentUser.CreateSubKey(Settings.myRegKey + "\\Settings\\Forms" + "\\" + frm.Name))
            {
            masterKey.SetValue("WindowState", frm.WindowState);

            masterKey.SetValue("WindowLocationX", frm.Location.X);
            masterKey.SetValue("WindowLocationY", frm.Location.Y);
            masterKey.SetValue("WindowWidth", frm.Width);
            masterKey.SetValue("WindowHeigth", frm.Height);
            }
        }

    }
}
