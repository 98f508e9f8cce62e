/*
 * Builds a list of folder paths to exclude. When Settings.settings.IsInit is false, the folders
 * argument is ignored: the list comes from GetSystem, and Settings.settings.ExcludedFolders is
 * replaced with the same paths. Otherwise the given folders are copied in as they are. GetSystem
 * gathers the application start-up folder, several per-user shell folders read from the registry,
 * some environment and special folders, and the value of Win32Functions.wins. Each lookup has its
 * own try block, so one failure is logged through LogEvent.Log and the remaining lookups still
 * run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using CommonLibrary;
namespace DfrLibrary
{
	public class ExcludedFoldersClass
	{
		private List<string> _excludedFolders;

		public List<string> ExcludedFolders { get => _excludedFolders; set => _excludedFolders = value; }

		/// <summary>
		/// folders is read only when settings are initialised; in that branch a null folders makes
		/// AddRange throw ArgumentNullException.
		/// </summary>
		public ExcludedFoldersClass(string[] folders)
		{
			ExcludedFolders = new List<string>();
			if (!Settings.settings.IsInit)
			{
				Default();
			}
			else
			{
				ExcludedFolders.AddRange(folders);
			}
		}

		/// <summary>
		/// Leaves the list empty and does not read or change Settings.
		/// </summary>
		public ExcludedFoldersClass()
		{
			ExcludedFolders = new List<string>();
		}

		/// <summary>
		/// The local list is filled first and then copied, so both lists end up with the same paths
		/// in the same order.
		/// </summary>
		private void Default()
		{
			ExcludedFolders.Clear();
			ExcludedFolders.AddRange(GetSystem());
			// Clearing before AddRange keeps repeated calls from stacking duplicate entries in the
			// settings list.
			Settings.settings.ExcludedFolders.Clear();
			Settings.settings.ExcludedFolders.AddRange(ExcludedFolders);
		}

		/// <summary>
		/// Returns a new list on each call. Entries follow the order of the blocks below, and a
		/// failed lookup just leaves its entry out, so the count varies from machine to machine.
		/// Paths are not deduplicated.
		/// </summary>
		public List<string> GetSystem()
		{
			List<string> result = new List<string>();
			try
			{
				// The folder holding the running executable, so the program's own files are
				// excluded.
				result.Add(Application.StartupPath);
			}
			catch (Exception e)
			{
			    string message = e.Message;
				// LogEvent.Log starts as null, so it must be assigned before GetSystem runs;
				// otherwise this logging call itself throws from inside the catch.
				LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders");
			}
			try
			{
				// Registry.GetValue returns null when the key or the value is missing; either way
				// the call chain throws, and that lands in the catch below. The same holds for every registry lookup that follows.
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "AppData", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> AppData");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Cache", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Cache");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "CD Burning", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> CD Burning");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Cookies", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Cookies");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Favorites", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Favorites");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Fonts", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Fonts");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "History", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> History");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Local AppData", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Local AppData");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Local Settings", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Local Settings");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "NetHood", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> NetHood");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "PrintHood", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> PrintHood");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Programs", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Programs");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Recent", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Recent");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Start Menu", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Start Menu");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Startup", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Startup");
			}
			try
			{
				result.Add(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Templates", null).ToString());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Templates");
			}
			try
			{
				// Environment.GetEnvironmentVariable returns null instead of throwing when the
				// variable is not defined, so in that case null is added and this catch is not
				// reached.
				result.Add(Environment.GetEnvironmentVariable("ProgramW6432"));
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> ProgramW6432");
			}
			try
			{
				result.Add(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles));
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> CommonProgramFiles");
			}
			try
			{
				result.Add(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> InternetCache");
			}
			try
			{
				// The same tag "Programs" is used for the registry lookup above, so a log entry
				// alone does not show which of the two failed.
				result.Add(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> Programs");
			}
			try
			{
				// Like ProgramW6432, an undefined variable adds null to the list rather than
				// reaching the catch.
				result.Add(Environment.GetEnvironmentVariable("PROGRAMFILES(X86)"));
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> PROGRAMFILES(X86)");
			}
			try
			{
				// The value is added as returned, with no check; a throw is logged under the tag
				// "wins".
				result.Add(Win32Functions.wins());
			}
			catch (Exception e)
			{
                string message = e.Message;
                LogEvent.Log.Add(message, LogEvent.MessageType.Error, "ExludedFolders -> wins");
			}
			return result;
		}
	}
}
