/*
 * Checks the static file helpers: wildcard matching, a single-file copy, copying and moving lists
 * of file actions, comparing pairs of files, and detecting and loading text files. The copy and
 * compare calls return before their work ends and report through Notify. Notify collects each
 * notice as "Status Value" and signals an event when the status chosen by WaitDone arrives;
 * WaitDone fails if that takes longer than 30 seconds. The overwrite and automatic-rename switches
 * are static, so Dispose turns both off again for the next test.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using bririRo.FileTools;
using miravelArgs;
using Xunit;

namespace ArkFinder.Tests
{
    public class clsFileToolsTests : IDisposable
    {
        private clsTestFolder m_Folder = new clsTestFolder();
        /// <summary>
        /// Synchronized, since notices are added by the copy thread while the test thread reads the
        /// list.
        /// </summary>
        private ArrayList m_Notices = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Set once by Notify when the awaited status arrives; each test gets its own instance.
        /// </summary>
        private ManualResetEvent m_Done = new ManualResetEvent(false);
        private ProgressNotificationArgs.eStatus m_DoneStatus;

        public void Dispose()
        {
            clsFileTools.OverWriteWithoutAsking(false);
            clsFileTools.AutomaticRename(false);
            m_Folder.Dispose();
        }

        /// <summary>
        /// Records each notice as "Status Value" and signals the given final status.
        /// </summary>
        private bool Notify(object sender, ProgressNotificationArgs e)
        {
            m_Notices.Add(e.Status + " " + e.Value);
            if (e.Status == m_DoneStatus) m_Done.Set();
            return true;
        }

        private void WaitDone(ProgressNotificationArgs.eStatus status, Action start)
        {
            // The awaited status is stored before the work starts, because the worker may send its
            // final notice before start() returns.
            m_DoneStatus = status;
            start();
            // On a time-out, the failure message names the status that never came.
            Assert.True(m_Done.WaitOne(30000), "no " + status);
        }

        [Fact]
        public void FileMatch_StarsMatchAnyTextAndCaseIsIgnored()
        {
            // Case is ignored, and the pattern must cover the whole name: "old.txt.bak" fails
            // "*.txt" because text follows "txt".
            Assert.True(clsFileTools.FileMatch("report.TXT", "*.txt"));
            Assert.True(clsFileTools.FileMatch("report.txt", "rep*"));
            Assert.False(clsFileTools.FileMatch("report.doc", "*.txt"));
            Assert.False(clsFileTools.FileMatch("old.txt.bak", "*.txt"));
            // the text between stars is taken as written
            Assert.True(clsFileTools.FileMatch("file(1).txt", "file(1)*"));
        }

        [Fact]
        public void PrecompiledMatch_GivesTheSameMatchAsFileMatch()
        {
            // A pattern from PrecompiledMatch gives the same answers. "a*b*.bin" needs an a before
            // a b. "a.b*" rejecting "aXb.txt" shows that its dot only matches a dot.
            var regex = clsFileTools.PrecompiledMatch("a*b*.bin");
            Assert.True(clsFileTools.FileMatch("aXXbYY.bin", regex));
            Assert.False(clsFileTools.FileMatch("bXXa.bin", regex));
            Assert.True(clsFileTools.FileMatch("file(1).txt", clsFileTools.PrecompiledMatch("file(1)*")));
            Assert.False(clsFileTools.FileMatch("aXb.txt", clsFileTools.PrecompiledMatch("a.b*")));
        }

        [Fact]
        public void FileCopy_CopiesAndReportsThePercentages()
        {
            // The 100000-byte source is large enough to send several progress notices.
            string src = m_Folder.File("src.bin", clsTestFolder.Bytes(100000));
            string dst = Path.Combine(m_Folder.Path, "dst.bin");

            WaitDone(ProgressNotificationArgs.eStatus.Success,
                () => clsFileTools.FileCopy(this, src, dst, Notify));

            Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(dst));
            // The percentages fit steps of 32768 bytes truncated: 32768 * 100 / 100000 = 32, 65536
            // gives 65, and 98304 gives 98. Then 100 is sent, followed by Success with value 0.
            Assert.Equal(new object[] { "Start 0", "Running 32", "Running 65", "Running 98", "Running 100", "Success 0" },
                         m_Notices.ToArray());
        }

        [Fact]
        public void FileCopy_MissingSourceReportsAnError()
        {
            // A missing source ends in an Error notice, and no destination file is made.
            WaitDone(ProgressNotificationArgs.eStatus.Error,
                () => clsFileTools.FileCopy(this, Path.Combine(m_Folder.Path, "none.bin"), Path.Combine(m_Folder.Path, "dst.bin"), Notify));

            Assert.False(File.Exists(Path.Combine(m_Folder.Path, "dst.bin")));

            // with no callback the copy thread ends quietly
            clsFileTools.FileCopy(this, Path.Combine(m_Folder.Path, "none.bin"), Path.Combine(m_Folder.Path, "dst.bin"), null);
            // Without a callback there is no notice to wait for, so a half-second pause gives the
            // thread time before the check.
            Thread.Sleep(500);
            Assert.False(File.Exists(Path.Combine(m_Folder.Path, "dst.bin")));
        }

        [Fact]
        public void FileActionCopy_CopiesOverwritesSkipsTheSameFileAndMoves()
        {
            string dstDir = Path.Combine(m_Folder.Path, "dst");
            // Each file holds distinct text, so the assertions can read back which version ended
            // up where.
            string copySrc = m_Folder.File("a.txt", "new a");
            string overSrc = m_Folder.File("b.txt", "new b");
            string overDst = m_Folder.File("dst/b.txt", "old b");
            string moveSrc = m_Folder.File("c.txt", "moved c");

            clsFileAction copy = new clsFileAction(copySrc, Path.Combine(dstDir, "a.txt"), eFileAction.Copy);
            clsFileAction over = new clsFileAction(overSrc, overDst, eFileAction.Copy);
            // The same path in other letter case is expected to be reported as the same file and
            // skipped.
            clsFileAction same = new clsFileAction(copySrc, copySrc.ToUpper(), eFileAction.Copy);
            clsFileAction move = new clsFileAction(moveSrc, Path.Combine(dstDir, "c.txt"), eFileAction.Move);
            // Lets the copy replace the existing dst/b.txt; Dispose turns this off again.
            clsFileTools.OverWriteWithoutAsking(true);

            // A list run ends with ListTerminated and is expected to have sent ListStarted before
            // it.
            WaitDone(ProgressNotificationArgs.eStatus.ListTerminated,
                () => clsFileTools.FileActionCopy(this, new ArrayList { copy, over, same, move }, Notify));

            Assert.Equal(eFileActionReport.SuccessCopy, copy.FileActionReport);
            Assert.Equal("new a", File.ReadAllText(copy.DstFileName));
            Assert.Equal(eFileActionReport.SuccessCopy, over.FileActionReport);
            Assert.Equal("new b", File.ReadAllText(overDst));
            Assert.Equal(eFileActionReport.SkippedSameFile, same.FileActionReport);
            Assert.Equal(eFileActionReport.SuccessMove, move.FileActionReport);
            // A move leaves no source behind, and the destination holds the moved text.
            Assert.False(File.Exists(moveSrc));
            Assert.Equal("moved c", File.ReadAllText(move.DstFileName));
            Assert.Contains("ListStarted 0", m_Notices.ToArray());
        }

        [Fact]
        public void FileActionCopy_AutomaticRenameKeepsTheExistingDestination()
        {
            string src = m_Folder.File("a.txt", "new a");
            string dst = m_Folder.File("dst/a.txt", "old a");
            // With a_Copy(00001) already taken, the rename moves on to the next free number,
            // 00002, and leaves the original destination's "old a" alone.
            m_Folder.File("dst/a_Copy(00001).txt", "older copy");
            clsFileAction copy = new clsFileAction(src, dst, eFileAction.Copy);
            // Static like the overwrite switch, and reset in Dispose.
            clsFileTools.AutomaticRename(true);

            WaitDone(ProgressNotificationArgs.eStatus.ListTerminated,
                () => clsFileTools.FileActionCopy(this, new ArrayList { copy }, Notify));

            Assert.Equal(Path.Combine(m_Folder.Path, "dst", "a_Copy(00002).txt"), copy.DstFileName);
            Assert.Equal("new a", File.ReadAllText(copy.DstFileName));
            Assert.Equal("old a", File.ReadAllText(dst));
        }

        [Fact]
        public void FileActionCopy_MissingSourceIsAnError()
        {
            clsFileAction copy = new clsFileAction(Path.Combine(m_Folder.Path, "none.txt"), Path.Combine(m_Folder.Path, "dst.txt"), eFileAction.Copy);

            WaitDone(ProgressNotificationArgs.eStatus.ListTerminated,
                () => clsFileTools.FileActionCopy(this, new ArrayList { copy }, Notify));

            Assert.Equal(eFileActionReport.Error, copy.FileActionReport);
            // The failed item sends an Error notice with value 0 before the list ends.
            Assert.Contains("Error 0", m_Notices.ToArray());
        }

        [Fact]
        public void FileActionCompare_FindsEqualPairsAndEachMismatch()
        {
            string a = m_Folder.File("a.bin", new byte[] { 1, 2, 3, 4 });
            // Every pair has a.bin as its first file, so each differs from it in one way only.
            clsFileActionCompare equal = new clsFileActionCompare(a, m_Folder.File("same.bin", new byte[] { 1, 2, 3, 4 }));
            clsFileActionCompare content = new clsFileActionCompare(a, m_Folder.File("other.bin", new byte[] { 1, 2, 9, 4 }));
            clsFileActionCompare size = new clsFileActionCompare(a, m_Folder.File("long.bin", new byte[] { 1, 2, 3, 4, 5 }));
            clsFileActionCompare missing = new clsFileActionCompare(a, Path.Combine(m_Folder.Path, "none.bin"));
            // Only content is compared; name and date checks are off.
            clsFileFilter filter = new clsFileFilter();
            filter.CompareName = false;
            filter.CompareDate = false;
            filter.CompareContent = true;

            WaitDone(ProgressNotificationArgs.eStatus.ListTerminated,
                () => clsFileTools.FileActionCompare(this, filter, new ArrayList { equal, content, size, missing }, Notify));

            // An equal pair gives None and Success, and a changed byte gives ContentMismatch
            // alone. The longer file gives SizeMismatch, ContentMismatch and NotFound together. A
            // missing file gives NotFound in both the result and the report.
            Assert.Equal(eFileActionCompare.None, equal.CompareResult);
            Assert.Equal(eFileActionReport.Success, equal.FileActionReport);
            Assert.Equal(eFileActionCompare.ContentMismatch, content.CompareResult);
            Assert.Equal(eFileActionCompare.SizeMismatch | eFileActionCompare.ContentMismatch | eFileActionCompare.NotFound, size.CompareResult);
            Assert.Equal(eFileActionCompare.NotFound, missing.CompareResult);
            Assert.Equal(eFileActionReport.NotFound, missing.FileActionReport);

            // with no callback a file that can't be opened is an error, and the thread ends quietly
            clsFileActionCompare locked = new clsFileActionCompare(a, m_Folder.File("locked.bin", new byte[] { 1, 2, 3, 4 }));
            // FileShare.None keeps anyone else from opening the file while this stream is alive.
            using (new FileStream(locked.DstFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                clsFileTools.FileActionCompare(this, filter, new ArrayList { locked }, null);
                // With no callback, only the report field shows the outcome; WaitFor pumps
                // messages until it reads Error.
                clsTestFolder.WaitFor(() => locked.FileActionReport == eFileActionReport.Error);
                // Holds the lock a moment longer so the compare thread finishes while the file is
                // still locked.
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void FileActionCompare_SizeLimitComparesOnlyTheFirstBytes()
        {
            byte[] data = clsTestFolder.Bytes(10000);
            string a = m_Folder.File("a.bin", data);
            // a.bin was already written, so the 0xFF at 9000 goes into b.bin only.
            data[9000] = 0xFF;
            clsFileActionCompare pair = new clsFileActionCompare(a, m_Folder.File("b.bin", data));
            clsFileFilter filter = new clsFileFilter();
            filter.CompareName = false;
            filter.CompareDate = false;
            filter.CompareContent = true;
            // Only the first 4096 bytes are read, so byte 9000 is never compared.
            filter.CompareContentSizeLimit = 4096;

            WaitDone(ProgressNotificationArgs.eStatus.ListTerminated,
                () => clsFileTools.FileActionCompare(this, filter, new ArrayList { pair }, Notify));

            // the difference lies past the limit: not seen, and the pair is marked as not compared whole
            Assert.Equal(eFileActionCompare.NotFound, pair.CompareResult);
        }

        [Fact]
        public void CheckIfIsTextFile_TellsTextFromBinary()
        {
            // Text with CR LF, LF and a tab counts as text. 256 bytes of every value, an empty
            // file and a missing file do not.
            Assert.True(clsFileTools.CheckIfIsTextFile(m_Folder.File("a.txt", "one\r\ntwo\tthree\n")));
            Assert.False(clsFileTools.CheckIfIsTextFile(m_Folder.File("a.bin", clsTestFolder.Bytes(256))));
            Assert.False(clsFileTools.CheckIfIsTextFile(m_Folder.File("empty.txt", "")));
            Assert.False(clsFileTools.CheckIfIsTextFile(Path.Combine(m_Folder.Path, "none.txt")));
        }

        [Fact]
        public void LoadAsTextFile_SplitsLinesAndWidensTabs()
        {
            // Passed by ref and replaced with the longest loaded line's length.
            int maxLength = -1;
            // The offsets run: "first line" at 0 to 9, CR LF at 10 and 11, CR LF at 12 and 13, x
            // at 14, tab at 15, y at 16, LF at 17, tab at 18, and "last" from 19.
            ArrayList lines = clsFileTools.LoadAsTextFile(m_Folder.File("a.txt", "first line\r\n\r\nx\ty\n\tlast"), ref maxLength);

            // The empty line between the two CR LF pairs is not kept, leaving three lines.
            Assert.Equal(3, lines.Count);
            Assert.Equal("first line", ((bririRo.clsRowTextInfo)lines[0]).m_text);
            // The tab becomes four spaces, and m_start is the line's byte offset in the file, here
            // 14.
            Assert.Equal("x    y", ((bririRo.clsRowTextInfo)lines[1]).m_text);
            Assert.Equal(14, ((bririRo.clsRowTextInfo)lines[1]).m_start);
            // a leading tab is widened, and the line starts at its first printable byte
            Assert.Equal("    last", ((bririRo.clsRowTextInfo)lines[2]).m_text);
            Assert.Equal(19, ((bririRo.clsRowTextInfo)lines[2]).m_start);
            // "first line" has 10 characters; the widened lines are 6 and 8 long.
            Assert.Equal(10, maxLength);
        }
    }
}
