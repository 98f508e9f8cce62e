using System;
using Microsoft.Win32;

namespace NORREMEX.ExtraBackup.Common
{
    /// <summary>
    /// Where the backup suite keeps its data (HKEY_CURRENT_USER\myRegKey: the service and the
    /// interface run as the same user), the licence state and the user's preferences.
    /// </summary>
    public class Settings
    {
        public static string ProgrammName = "Extra Backup";
        /// <summary>The name the copy is registered to.</summary>
        public static string RName = "";
        /// <summary>0 registered, 1 trial, 2 trial ended.</summary>
        public static int DemoN = 1;

        public static string myRegKey = @"Software\NORREMEX\ExtraBackup";
        public static RegistryKey masterKey = Registry.CurrentUser.CreateSubKey(myRegKey);

        public static Settings settings = new Settings();

        private static object Get(string name, object defaultValue)
        {
            using (RegistryKey key = masterKey.OpenSubKey("Settings"))
                return key == null ? defaultValue : key.GetValue(name, defaultValue);
        }

        private static void Set(string name, object value)
        {
            using (RegistryKey key = masterKey.CreateSubKey("Settings"))
                key.SetValue(name, value.ToString());
        }

        public bool pShowSplash { get { return Convert.ToBoolean(Get("ShowSplash", true)); } set { Set("ShowSplash", value); } }
        public bool pConfirmShutDown { get { return Convert.ToBoolean(Get("ConfirmShutDown", true)); } set { Set("ConfirmShutDown", value); } }
        public string Language { get { return Convert.ToString(Get("Language", "English")); } set { Set("Language", value); } }
    }
}
