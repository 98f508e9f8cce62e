/*
 * Persists a control's width and height under HKCU in a subkey named by cntrl.Name. SaveSize
 * writes both values; LoadSize reads them back and keeps the current size when the key or a value
 * is missing.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using NORREMEX.ExtraBackup.Common;

namespace NORREMEX.ExtraBackup.Interface
{
    class SizeControls
    {
        public void LoadSize(Control cntrl)
        {
            using (RegistryKey masterKey = Registry.CurrentUser.OpenSubKey(Settings.myRegKey + "\\Settings\\Controls" + "\\" + cntrl.Name))
            {
            if (masterKey == null) return;
            cntrl.Width = Convert.ToInt32(masterKey.GetValue("Width", cntrl.Width));
            // "Heigth" must match the name SaveSize writes; changing only one side loses stored
            // heights.
            cntrl.Height = Convert.ToInt32(masterKey.GetValue("Heigth", cntrl.Height));
            }
        }
        public void SaveSize(Control cntrl)
        {
            using (RegistryKey masterKey = Registry.CurrentUser.CreateSubKey(Settings.myRegKey + "\\Settings\\Controls" + "\\" + cntrl.Name))
            {
            masterKey.SetValue("Width", cntrl.Width);
            masterKey.SetValue("Heigth", cntrl.Height);
            }

        }

    }
}
