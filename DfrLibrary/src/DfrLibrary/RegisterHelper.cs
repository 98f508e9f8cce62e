/*
 * Saves and reads single values in the current user's registry under Settings.RegistryPath plus a
 * section. Save creates the key when it is missing, and Load returns the default when the key or
 * the value is absent.
 */
using Microsoft.Win32;

namespace DfrLibrary
{
    /// <summary>
    /// Keeps values under HKEY_CURRENT_USER\ + Settings.RegistryPath + section.
    /// </summary>
    public static class RegisterHelper
    {
        public static void Save(string section, string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Settings.RegistryPath + section))
                key.SetValue(name, value);
        }

        public static object Load(string section, string name, object defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Settings.RegistryPath + section))
                return key == null ? defaultValue : key.GetValue(name, defaultValue);
        }
    }
}
