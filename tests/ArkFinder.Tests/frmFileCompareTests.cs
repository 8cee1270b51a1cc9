/*
 * Drives the compare screen through the main window. The constructor resets the shared
 * configuration, shows frmMain, selects the second tab and takes the compare form from clsGlobal.
 * The form's private fields are read by reflection to reach both data views, the last search
 * position and the message label, and its button handlers are called directly. OpenPair writes two
 * 100-byte files that differ only at bytes 10 and 50.
 */
using System;
using System.Windows.Forms;
using zaldaRex;
using Xunit;

namespace ArkFinder.Tests
{
    /// <summary>
    /// The compare screen as frmMain shows it, with two files the tests make.
    /// </summary>
    public class frmFileCompareTests : IDisposable
    {
        private clsTestFolder m_Folder = new clsTestFolder();
        private frmMain m_Main;
        private frmFileCompare m_Compare;

        public frmFileCompareTests()
        {
            // clsConfig is static and shared by every form, so defaults are restored and the
            // search paths emptied before the main window reads them.
            clsConfig.DefaultValues();
            clsConfig.SearchPaths.Clear();
            m_Main = new frmMain();
            m_Main.Show();
            // the compare page is brought up, as its tab is clicked
            ((TabControl)clsTestFolder.Get(m_Main, "tabMain")).SelectedIndex = 1;
            // Lets the tab change be handled before clsGlobal is read for the compare form.
            Application.DoEvents();
            m_Compare = clsGlobal.m_frmFileCompare;
        }

        public void Dispose()
        {
            m_Main.Dispose();
            m_Folder.Dispose();
        }

        private miravelDataView View(int n)
        {
            return (miravelDataView)clsTestFolder.Get(m_Compare, "miravelDataView" + n);
        }

        private long Position
        {
            // The address where the last seek landed.
            get { return (long)clsTestFolder.Get(m_Compare, "m_SearchPositionStart"); }
        }

        private string Message
        {
            get { return ((torleVia.miravelIconLabel)clsTestFolder.Get(m_Compare, "txtMessage")).LabelText; }
        }

        private void OpenPair()
        {
            byte[] data = clsTestFolder.Bytes(100);
            m_Compare.SetFile1(m_Folder.File("a.bin", data));
            // a.bin is already written, so only b.bin carries 0xFF at 10 and 50.
            data[10] = 0xFF;
            data[50] = 0xFF;
            m_Compare.SetFile2(m_Folder.File("b.bin", data));
        }

        [Fact]
        public void SetFiles_OpensBothViews()
        {
            OpenPair();

            Assert.True(View(1).FileNavigator.IsOpen());
            Assert.True(View(2).FileNavigator.IsOpen());
            Assert.EndsWith("b.bin", View(2).FileName);

            // Unsetting the first file closes its view's navigator.
            m_Compare.UnSetFile1();
            Assert.False(View(1).FileNavigator.IsOpen());
        }

        [Fact]
        public void NextAndPreviousDifferentAndEqualByte()
        {
            OpenPair();

            // Next difference from the start lands on 10 and scrolls the first view so that 10 is
            // on its page.
            clsTestFolder.Click(m_Compare, "btnNextDiff_Click");
            Assert.Equal(10, Position);
            Assert.InRange(10, View(1).GetPageMinAddress(), View(1).GetPageMaxAddress());
            clsTestFolder.Click(m_Compare, "btnNextDiff_Click");
            Assert.Equal(50, Position);
            clsTestFolder.Click(m_Compare, "btnPrevDiff_Click");
            Assert.Equal(10, Position);
            // From 10, the next equal byte is 11 and the previous equal byte is 9, since 10 itself
            // differs.
            clsTestFolder.Click(m_Compare, "btnNextEqual_Click");
            Assert.Equal(11, Position);
            clsTestFolder.Click(m_Compare, "btnPrevEqual_Click");
            Assert.Equal(9, Position);
            // No difference lies before 9, so the position goes to 0 and the label shows the
            // no-more message.
            clsTestFolder.Click(m_Compare, "btnPrevDiff_Click");
            Assert.Equal(0, Position);
            Assert.Equal("No more occurrence", Message);
        }

        [Fact]
        public void CountDiff_ShowsTheNumberOfDifferentBytes()
        {
            OpenPair();

            // Only bytes 10 and 50 differ.
            clsTestFolder.Click(m_Compare, "btnCountDiff_Click");

            Assert.Equal("Different Bytes: 2", Message);
        }

        [Fact]
        public void DemoMode_RefusesAFileOverOneMegabyte()
        {
            // 1048577 is one byte over 1048576. In demo mode the file is refused with a message
            // box, which DismissMessages closes and whose text it returns, and the view stays
            // closed.
            string shown = clsTestFolder.DismissMessages(() => m_Compare.SetFile1(m_Folder.File("big.bin", new byte[1048577])));

            Assert.True(clsActivation.IsDemo());
            Assert.Equal(clsMessage.msgFileSizeLimitDemoMode, shown);
            Assert.False(View(1).FileNavigator.IsOpen());

            // A file of exactly 1048576 bytes is still accepted.
            m_Compare.SetFile1(m_Folder.File("max.bin", new byte[1048576]));
            Assert.True(View(1).FileNavigator.IsOpen());
        }
    }
}
