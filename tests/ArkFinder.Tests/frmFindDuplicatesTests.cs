/*
 * Drives the duplicates screen through the main window against files in a temporary folder. The
 * constructor points the shared configuration at that folder only, with date comparison off. Each
 * test then creates its files, calls Show to open frmMain and take its duplicates form, and calls
 * Search to run the start handler, which returns once the search is done. Results are read from
 * the grid by column name: TYPE is 0 for an original and 1 for its duplicates, and OBJECT holds
 * the file element. Selection, delete, copy, move, open and saving of settings are checked on
 * those results.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ArkFinder.Tests
{
    /// <summary>
    /// The duplicates screen as frmMain shows it, searching folders the tests make.
    /// </summary>
    public class frmFindDuplicatesTests : IDisposable
    {
        private clsTestFolder m_Folder = new clsTestFolder();
        private frmMain m_Main;
        private frmFindDuplicates m_Find;

        public frmFindDuplicatesTests()
        {
            // clsConfig is static, so every test starts from defaults and searches only its own
            // folder.
            clsConfig.DefaultValues();
            clsConfig.SearchPaths.Clear();
            clsConfig.SearchPaths.Add(m_Folder.Path);
            clsConfig.CmpFileDate = false;
        }

        public void Dispose()
        {
            // m_Main is still null if a test fails before calling Show.
            if (m_Main != null) m_Main.Dispose();
            m_Folder.Dispose();
        }

        private void Show()
        {
            // A new main window is made after the test's files exist and reads clsConfig as the
            // test set it.
            m_Main = new frmMain();
            m_Main.Show();
            Application.DoEvents();
            m_Find = (frmFindDuplicates)clsTestFolder.Get(m_Main, "m_frmFindDuplicates");
        }

        /// <summary>
        /// The search runs on the window's thread: the click returns when it has ended.
        /// </summary>
        private void Search()
        {
            clsTestFolder.Click(m_Find, "btnStart_Click");
        }

        private DataGridView Grid
        {
            get { return (DataGridView)clsTestFolder.Get(m_Find, "gridResult"); }
        }

        /// <summary>
        /// The grid's rows as "TYPE" or "TYPE name", the name relative to the test folder; an
        /// original row has TYPE 0, its duplicates 1.
        /// </summary>
        private string[] Rows(bool names)
        {
            // TYPE is 0 for an original row and 1 for its duplicates.
            return Grid.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["TYPE"].Value + (names ? " " + Name(r) : ""))
                .ToArray();
        }

        /// <summary>
        /// The row's file, relative to the test folder.
        /// </summary>
        private string Name(DataGridViewRow row)
        {
            // Drops the folder path and its separator, so a file in sub gives "sub/a.txt".
            return Path.Combine((string)row.Cells["PATH"].Value, (string)row.Cells["FILENAME"].Value).Substring(m_Folder.Path.Length + 1);
        }

        /// <summary>
        /// The names in the grid, sorted: which file of a folder comes first is the file system's
        /// order.
        /// </summary>
        private string[] Names()
        {
            return Grid.Rows.Cast<DataGridViewRow>()
                .Select(r => Name(r))
                .OrderBy(n => n).ToArray();
        }

        private DataGridViewRow Row(string filename)
        {
            // Matches on the full name of the row element's file info; First throws if no row has
            // that file.
            return Grid.Rows.Cast<DataGridViewRow>().First(r => ((clsFileElement)r.Cells["OBJECT"].Value).m_fi.FullName == filename);
        }

        private string StatusText(string label)
        {
            return ((ToolStripStatusLabel)clsTestFolder.Get(m_Find, label)).Text;
        }

        [Fact]
        public void Search_ByNameAndSizeListsEachGroup()
        {
            // By name and size, a.txt and sub/a.txt are both 5 bytes and form a group. b.txt and
            // sub/b.txt differ in size (5 against 6), and c.txt has no other file of its name.
            // That gives 2 files, 10 bytes and 1 duplicate.
            m_Folder.File("a.txt", "hello");
            m_Folder.File("sub/a.txt", "HELLO");
            m_Folder.File("b.txt", "world");
            m_Folder.File("sub/b.txt", "worlds");
            m_Folder.File("c.txt", "hello");
            Show();

            Search();

            Assert.Equal(new[] { "0 a.txt", "1 sub/a.txt" }, Rows(true));
            Assert.Equal("2", StatusText("lblCntFiles"));
            Assert.Equal("10", StatusText("lblCntBytes"));
            Assert.Equal("Duplicated Files: 1", StatusText("lblMessage"));
            Assert.Equal("0000", Grid.Rows[1].Cells["FLAGS"].Value);
        }

        [Fact]
        public void Search_ByContentSkipsFilesOfEqualSizeAndOtherBytes()
        {
            // Content only: b.bin has the same size but another last byte, and the locked d.bin
            // has the same size but cannot be read.
            clsConfig.CmpFileName = false;
            clsConfig.CmpFileCont = true;
            m_Folder.File("a.bin", new byte[] { 1, 2, 3 });
            m_Folder.File("b.bin", new byte[] { 1, 2, 4 });
            m_Folder.File("sub/c.bin", new byte[] { 1, 2, 3 });
            // a file of the same size that can't be read is not taken for a duplicate
            string locked = m_Folder.File("d.bin", new byte[] { 1, 2, 3 });
            Show();

            using (new FileStream(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                clsTestFolder.DismissMessages(Search);

            Assert.Equal(new[] { "0 a.bin", "1 sub/c.bin" }, Rows(true));
            // the name differs, which is shown but not asked for
            Assert.Equal("1000", Grid.Rows[1].Cells["FLAGS"].Value);
        }

        [Fact]
        public void Search_WithoutSubfoldersAndWithinSizeBounds()
        {
            clsConfig.CmpFileName = false;
            // Of the 1024-, 2048- and 4096-byte files, only the 2048-byte ones pass bounds of 2
            // and 3, which fits sizes counted in kilobytes: 1 < 2 and 4 > 3.
            clsConfig.MinSize = 2;
            clsConfig.MaxSize = 3;
            m_Folder.File("small1.bin", new byte[1024]);
            m_Folder.File("small2.bin", new byte[1024]);
            m_Folder.File("mid1.bin", new byte[2048]);
            m_Folder.File("mid2.bin", new byte[2048]);
            m_Folder.File("big1.bin", new byte[4096]);
            m_Folder.File("big2.bin", new byte[4096]);
            m_Folder.File("sub/mid3.bin", new byte[2048]);
            Show();

            Search();
            Assert.Equal(new[] { "mid1.bin", "mid2.bin", "sub/mid3.bin" }, Names());
            // One original and two duplicates of it.
            Assert.Equal(new[] { "0", "1", "1" }, Rows(false));

            ((CheckBox)clsTestFolder.Get(m_Find, "chkIncludeSubdir")).Checked = false;
            // With subfolders off, sub/mid3.bin drops out.
            Search();
            Assert.Equal(new[] { "mid1.bin", "mid2.bin" }, Names());
        }

        [Fact]
        public void Search_ShowsTheWholeScreenInTheWindowAndSizesTheColumnsToTheirText()
        {
            string name = "a-name-long-enough-to-be-cut-short.txt";
            m_Folder.File(name, "hello");
            m_Folder.File("sub/" + name, "hello");
            Show();

            Search();

            // The name column must be wider than the long name's text, the grid must end above the
            // status strip, and the max size box must lie inside the main window.
            Assert.True(Grid.Columns["FILENAME"].Width > TextRenderer.MeasureText(name, Grid.Font).Width);
            Assert.True(Grid.Bottom <= ((StatusStrip)clsTestFolder.Get(m_Find, "statusStrip")).Top);
            TextBox maxSize = (TextBox)clsTestFolder.Get(m_Find, "txtMaxSize");
            Assert.True(m_Main.ClientRectangle.Contains(m_Main.RectangleToClient(maxSize.RectangleToScreen(maxSize.ClientRectangle))));
        }

        [Fact]
        public void OpenFile_HandsTheFileToTheDesktopOpener()
        {
            // The space in the folder name checks that the path reaches the opener whole, as one
            // argument.
            string original = m_Folder.File("with space/a.txt", "hello");
            m_Folder.File("sub/a.txt", "hello");
            // an opener that writes down what it was given, first on the PATH
            string bin = Directory.CreateDirectory(Path.Combine(m_Folder.Path, "bin")).FullName;
            // A shell script named xdg-open writes its first argument to "opened"; it is made
            // executable and its folder put first on PATH.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + m_Folder.Path + "/opened\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Show();
                Search();
                // The current cell picks the row, and so the file, that the menu opens.
                Grid.CurrentCell = Row(original).Cells["FILENAME"];

                // Opening must show no message box.
                Assert.Null(clsTestFolder.DismissMessages(() => clsTestFolder.Click(m_Find, "mnuOpenFile_Click")));

                string opened = m_Folder.Path + "/opened";
                // The script runs in its own process, so this waits until the line it writes is
                // complete.
                clsTestFolder.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).EndsWith("\n"));
                Assert.Equal(original + "\n", File.ReadAllText(opened));
            }
            finally
            {
                // PATH is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void SelectAll_OnlyDuplicates_None()
        {
            m_Folder.File("a.txt", "hello");
            m_Folder.File("sub/a.txt", "hello");
            m_Folder.File("sub2/a.txt", "hello");
            Show();
            Search();
            Func<bool[]> checks = () => Grid.Rows.Cast<DataGridViewRow>().Select(r => (bool)r.Cells["CHECKED"].Value).ToArray();

            // After a search, duplicates are checked and the original is not. Select all checks
            // every row, select duplicated returns to the first state, and unselect clears every
            // row.
            Assert.Equal(new[] { false, true, true }, checks());
            clsTestFolder.Click(m_Find, "btnSelectAll_Click");
            Assert.Equal(new[] { true, true, true }, checks());
            clsTestFolder.Click(m_Find, "btnSelectAllDuplicated_Click");
            Assert.Equal(new[] { false, true, true }, checks());
            clsTestFolder.Click(m_Find, "btnUnSelectAll_Click");
            Assert.Equal(new[] { false, false, false }, checks());
        }
        /// <summary>
        /// The file operations window with the destination folder chosen beforehand.
        /// </summary>
        private class frmFileOperationsTo : frmFileOperations
        {
            private string m_Path;

            public frmFileOperationsTo(ArrayList files, fileOperations operation, string path)
                : base(files, operation)
            {
                m_Path = path;
            }

            /// <summary>
            /// Gives the stored folder in place of asking the user for one.
            /// </summary>
            protected override string AskDestinationPath()
            {
                return m_Path;
            }
        }

        private DialogResult CheckedFilesTo(fileOperations operation, string path)
        {
            // The private FillArrayWithChecked, called by reflection, gives the files of the
            // checked rows.
            ArrayList files = (ArrayList)clsTestFolder.Call(m_Find, "FillArrayWithChecked");
            // The dialog runs the operation modally, and its result is returned.
            using (frmFileOperations operations = new frmFileOperationsTo(files, operation, path))
                return operations.ShowDialog();
        }

        [Fact]
        public void DeleteSelected_DeletesTheCheckedDuplicatesAndSearchesAgain()
        {
            // No confirmation and permanent deletion, so the click deletes straight away. The
            // search that follows finds no group left, leaving the grid empty.
            clsConfig.DeleteWithoutAsking = true;
            clsConfig.DeletePermanently = true;
            string original = m_Folder.File("a.txt", "hello");
            string duplicate = m_Folder.File("sub/a.txt", "hello");
            Show();
            Search();

            clsTestFolder.Click(m_Find, "btnDeleteSelected_Click");

            Assert.True(File.Exists(original));
            Assert.False(File.Exists(duplicate));
            Assert.Empty(Rows(false));
        }

        [Fact]
        public void CopySelected_CopiesTheCheckedFilesToTheChosenFolder()
        {
            m_Folder.File("a.txt", "hello");
            string duplicate = m_Folder.File("sub/a.txt", "hello");
            string dst = Directory.CreateDirectory(Path.Combine(m_Folder.Path, "dst")).FullName;
            Show();
            Search();

            // Only the checked duplicate is copied, and the folder is remembered in LastDstPath.
            // The copy leaves the source in place.
            Assert.Equal(DialogResult.OK, CheckedFilesTo(fileOperations.fileCopy, dst));

            Assert.Equal("hello", File.ReadAllText(Path.Combine(dst, "a.txt")));
            Assert.True(File.Exists(duplicate));
            Assert.Equal(dst, clsConfig.LastDstPath);
        }

        [Fact]
        public void MoveSelected_LeavesNoFileInBothPlaces()
        {
            // Logging is on, with the log in the test folder, so the move can be found in
            // ArkFinder.log.
            clsConfig.UseLogFile = true;
            clsConfig.LogCopyMoveDelete = true;
            clsConfig.LogPath = m_Folder.Path + "/";
            m_Folder.File("a.txt", "hello");
            m_Folder.File("b.txt", "world");
            string duplicateA = m_Folder.File("sub/a.txt", "hello");
            string duplicateB = m_Folder.File("sub/b.txt", "world");
            // a folder on another "drive", whose two first characters differ, and one on the same
            using (clsTestFolder other = new clsTestFolder("/var/tmp"))
            {
                string dst = Directory.CreateDirectory(Path.Combine(m_Folder.Path, "dst")).FullName;
                Show();
                Search();
                // Rows are checked one at a time, so each move takes a single file.
                clsTestFolder.Click(m_Find, "btnUnSelectAll_Click");
                Row(duplicateA).Cells["CHECKED"].Value = true;
                // The first move goes to the folder under /var/tmp, the second to one under the
                // test folder.
                Assert.Equal(DialogResult.OK, CheckedFilesTo(fileOperations.fileMove, other.Path));
                Row(duplicateA).Cells["CHECKED"].Value = false;
                Row(duplicateB).Cells["CHECKED"].Value = true;
                Assert.Equal(DialogResult.OK, CheckedFilesTo(fileOperations.fileMove, dst));

                Assert.False(File.Exists(duplicateA));
                Assert.Equal("hello", File.ReadAllText(Path.Combine(other.Path, "a.txt")));
                Assert.False(File.Exists(duplicateB));
                Assert.Equal("world", File.ReadAllText(Path.Combine(dst, "b.txt")));
                // The log names the moved file by its full source path.
                Assert.Contains("MOVED FILE: " + duplicateA, File.ReadAllText(m_Folder.Path + "/ArkFinder.log"));
            }
        }

        [Fact]
        public void Closing_KeepsTheScreenSettingsAndTheRegistryRestoresThem()
        {
            Show();
            ((CheckBox)clsTestFolder.Get(m_Find, "chkCompareFileCont")).Checked = true;
            ((TextBox)clsTestFolder.Get(m_Find, "txtSearchPattern")).Text = "*.bin";
            ((TextBox)clsTestFolder.Get(m_Find, "txtMinSize")).Text = "12";
            ((ComboBox)clsTestFolder.Get(m_Find, "cmbSizeLimits")).SelectedIndex = 5;

            // Closing the main window is expected to copy the screen's settings into clsConfig and
            // dispose it.
            m_Main.Close();

            Assert.True(m_Main.IsDisposed);
            Assert.True(clsConfig.CmpFileCont);
            Assert.Equal("*.bin", clsConfig.Pattern);
            Assert.Equal(12, clsConfig.MinSize);
            Assert.Equal(5, clsConfig.CmpSizeIndex);
            Assert.Equal(new object[] { m_Folder.Path }, clsConfig.SearchPaths.ToArray());

            // The key is the user's own: the test leaves it as it found it. Mono keeps one copy of
            // a key per path as written, and writes it out at exit: the path is clsConfig's own.
            const string regPath = @"Software\miravel\ArkFinder_1\";
            // names stays null when the key did not exist, which the restore below relies on.
            string[] names = null;
            object[] values = null;
            using (RegistryKey found = Registry.LocalMachine.OpenSubKey(regPath))
                if (found != null)
                {
                    names = found.GetValueNames();
                    values = names.Select(n => found.GetValue(n)).ToArray();
                }
            try
            {
                // Saving, resetting and loading again makes the values below come from the
                // registry, not from memory.
                clsConfig.SaveConfig();
                clsConfig.DefaultValues();
                clsConfig.SearchPaths.Clear();
                clsConfig.LoadConfig();
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(regPath))
                {
                    // Every value is removed and the original ones written back. A key that did
                    // not exist before is deleted.
                    foreach (string name in key.GetValueNames()) key.DeleteValue(name);
                    for (int i = 0; names != null && i < names.Length; i++) key.SetValue(names[i], values[i]);
                }
                if (names == null) Registry.LocalMachine.DeleteSubKeyTree(regPath, false);
            }

            Assert.True(clsConfig.CmpFileCont);
            // Date comparison, turned off in the constructor, also survives the round trip.
            Assert.False(clsConfig.CmpFileDate);
            Assert.Equal("*.bin", clsConfig.Pattern);
            Assert.Equal(12, clsConfig.MinSize);
            Assert.Equal(5, clsConfig.CmpSizeIndex);
            Assert.Equal(new object[] { m_Folder.Path }, clsConfig.SearchPaths.ToArray());
        }
    }
}
