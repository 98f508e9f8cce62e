/*
 * Tests a library that groups identical files. It covers the library's registry-backed settings,
 * its default excluded folders, the check and delete totals kept by a group of copies, and its
 * log. Each instance points the static Settings.RegistryPath at a new GUID subkey and the static
 * LogEvent.Log at a new temp folder, and Dispose removes both. The error counter and the log are
 * also statics, so tests compare against values read at their start rather than against zero.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DfrLibrary;
using Xunit;

namespace Tests
{
    public class DfrLibraryTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dfr-tests-" + Guid.NewGuid().ToString("N"));

        public DfrLibraryTests()
        {
            Directory.CreateDirectory(folder);
            // The path ends in a backslash; Dispose trims it before deleting the subtree.
            Settings.RegistryPath = @"Software\BraviRex\DfrTests\" + Guid.NewGuid().ToString("N") + @"\";
            LogEvent.Log = new LogEvent(folder);
        }

        public void Dispose()
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(Settings.RegistryPath.TrimEnd('\\'), false);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SettingsAreKeptBetweenRuns()
        {
            Settings first = new Settings();
            // The first Settings on an empty key reports IsInit false and uses Source as the
            // default criterion. A second Settings then reports IsInit true and loads, so building
            // a Settings already writes the key.
            Assert.False(first.IsInit);
            Assert.Equal(Settings.FindCriteria.Source, first.FindCriterias);

            Settings second = new Settings();
            Assert.True(second.IsInit);
            Assert.True(second.Load());

            // Criteria are flags and combine with |; both bits must survive the save.
            first.FindCriterias = Settings.FindCriteria.Name | Settings.FindCriteria.Size;
            first.DateCreatedStart = new DateTime(2020, 1, 2, 3, 4, 5);
            // WhichCopyItems holds five entries. Only the second is switched off, and that single
            // change must come back after Save.
            first.WhichCopyItems[1].IsEnable = false;
            first.Save();

            Settings again = new Settings();
            Assert.Equal(Settings.FindCriteria.Name | Settings.FindCriteria.Size, again.FindCriterias);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), again.DateCreatedStart);
            Assert.Equal(new[] { true, false, true, true, true }, again.WhichCopyItems.Select(i => i.IsEnable));
        }

        [Fact]
        public void FirstRunTakesTheSystemFoldersAndLogsMissingKeys()
        {
            // Builds the static Settings.settings used below. The error count is read afterwards,
            // so only errors from the excluded-folder setup are measured.
            new Settings();
            long errors = Settings.MyErrorCount;

            // While IsInit is false, the list passed in is ignored. It is replaced by system
            // folders, including the startup path, which are also written into Settings.settings.
            // A missing AppData entry is logged as an Error under the class name shown, which
            // raises the error count.
            ExcludedFoldersClass excluded = new ExcludedFoldersClass(new[] { "/mine" });

            Assert.DoesNotContain("/mine", excluded.ExcludedFolders);
            Assert.Contains(Application.StartupPath, excluded.ExcludedFolders);
            Assert.Equal(excluded.ExcludedFolders, Settings.settings.ExcludedFolders);
            Assert.Contains(LogEvent.Log.LogMessages, m => m.Type == LogEvent.MessageType.Error && m.ClassName == "ExludedFolders -> AppData");
            Assert.True(Settings.MyErrorCount > errors);

            // Once IsInit is true, the given list is kept as it is.
            Settings.settings.IsInit = true;
            Assert.Equal(new[] { "/mine" }, new ExcludedFoldersClass(new[] { "/mine" }).ExcludedFolders);
        }

        /// <summary>
        /// The first size becomes the group's original and the rest are added as copies. The copies
        /// are also counted into the result's duplicate totals: sizes 10, 10, 10 add 2 to
        /// DoublesCount and 20 to DoublesSize.
        /// </summary>
        private static GroupNode Group(AnalizeResult result, params long[] sizes)
        {
            FileNode[] files = sizes.Select((s, i) => new FileNode(result) { name = "f" + i, size = s }).ToArray();
            GroupNode group = new GroupNode(files[0]);
            foreach (FileNode file in files.Skip(1)) group.AddNode(file);
            result.DoublesCount += files.Length - 1;
            result.DoublesSize += sizes.Skip(1).Sum();
            return group;
        }

        [Fact]
        public void GroupTicksKeepTotalsAndTriState()
        {
            AnalizeResult result = new AnalizeResult();
            GroupNode group = Group(result, 10, 10, 10);
            Assert.Equal(30, group.Size);
            Assert.Equal(3, group.Count);

            // CheckAll ticks every file except the original. With three files of 10, two are
            // checked for 20 bytes, and the group shows Indeterminate.
            group.CheckAll();
            Assert.Equal(CheckState.Unchecked, group.original.checkState);
            Assert.Equal(2, group.CheckedCount);
            Assert.Equal(20, result.CheckedSize);
            Assert.Equal(CheckState.Indeterminate, group.checkState);

            // CheckSelected also ticks the original, giving 3 and Checked. Calling it again leaves
            // the count at 3.
            group.CheckSelected();
            Assert.Equal(3, result.CheckedCount);
            Assert.Equal(CheckState.Checked, group.checkState);

            group.CheckSelected();
            Assert.Equal(3, result.CheckedCount);

            // UnCheckSelected clears both the group's totals and the result's, and the group
            // returns to Unchecked.
            group.UnCheckSelected();
            Assert.Equal(0, result.CheckedCount);
            Assert.Equal(0, group.CheckedSize);
            Assert.Equal(CheckState.Unchecked, group.checkState);

            // Setting the group's state and then calling CheckChild pushes that state down to
            // every file.
            group.checkState = CheckState.Checked;
            group.CheckChild();
            Assert.Equal(3, group.CheckedCount);
            Assert.Equal(CheckState.Checked, group.checkState);
        }

        [Fact]
        public void DeletingMovesTotalsAndKeepsALiveOriginal()
        {
            AnalizeResult result = new AnalizeResult();
            GroupNode group = Group(result, 5, 5, 5);
            FileNode original = group.original;

            group.CheckSelected();
            // Deleting the checked original unchecks it and counts it as deleted (1 file, 5
            // bytes). It leaves the checked totals (2 files, 10 bytes) and the duplicate count (2
            // down to 1). The group then takes a file that isn't deleted as its new original.
            original.status = StatusNode.Deleted;

            Assert.Equal(2, group.CheckedCount);
            Assert.Equal(10, result.CheckedSize);
            Assert.Equal(1, result.DeletedCount);
            Assert.Equal(5, group.DeletedSize);
            Assert.Equal(1, result.DoublesCount);
            Assert.Equal(CheckState.Unchecked, original.checkState);
            Assert.NotSame(original, group.original);
            Assert.NotEqual(StatusNode.Deleted, group.original.status);
            Assert.Equal(CheckState.Checked, group.checkState);

            // Once deleted, a file cannot be checked again.
            original.checkState = CheckState.Checked;
            Assert.Equal(CheckState.Unchecked, original.checkState);

            // After the delete, one copy remains besides the new original, so CheckAll ticks only
            // that copy.
            group.UnCheckSelected();
            group.CheckAll();
            Assert.Equal(CheckState.Unchecked, group.original.checkState);
            Assert.Equal(1, group.CheckedCount);

            // Deleting that last copy leaves 2 deleted, no duplicates and nothing checked, and the
            // group falls back to Unchecked.
            group.Files.Single(f => f.checkState == CheckState.Checked).status = StatusNode.Deleted;
            Assert.Equal(0, result.CheckedCount);
            Assert.Equal(2, result.DeletedCount);
            Assert.Equal(0, result.DoublesCount);
            Assert.Equal(CheckState.Unchecked, group.checkState);

            // A second group whose unchecked copy is deleted leaves the checked totals at zero.
            Group(result, 7, 7).Files.Last().status = StatusNode.Deleted;
            Assert.Equal(0, result.CheckedCount);
            Assert.Equal(0, result.CheckedSize);
        }

        [Fact]
        public void LogKeepsAndWritesEachMessage()
        {
            int changes = 0;
            // Expects one LogChanged event per Add.
            LogEvent.Log.LogChanged += (s, e) => changes++;
            long errors = Settings.MyErrorCount;

            LogEvent.Log.Add("first", LogEvent.MessageType.Completed, "Test");
            LogEvent.Log.Add("broken", LogEvent.MessageType.Error, "Test");

            Assert.Equal(new[] { "first", "broken" }, LogEvent.Log.LogMessages.Select(m => m.Message));
            Assert.Equal(2, changes);
            // Only the Error message raises the shared error count.
            Assert.Equal(errors + 1, Settings.MyErrorCount);
            // Each message is also appended as one line to the log file in the log folder. The
            // Error line ends with the message, then the type and class name in brackets.
            string[] lines = File.ReadAllLines(Path.Combine(folder, "Duplicate File Remover.log"));
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("broken [Error / Test]", lines[1]);

            // Clear empties the in-memory list.
            LogEvent.Log.Clear();
            Assert.Empty(LogEvent.Log.LogMessages);
        }
    }
}
