/*
 * Tests miravelDataView by placing two of them side by side on a shown form and giving each view
 * the other's FileNavigator as its external navigator, the link a file compare uses. xUnit builds
 * a new instance for each test and calls Dispose after it, so every test gets a fresh form, fresh
 * views and a fresh m_Folder. The tests open files made through m_Folder by setting FileName. They
 * reach the view's non-public handlers and fields by name through clsTestFolder.Call and Get, or
 * through reflection. They then check view modes, selections, scroll position, raised events and
 * the pixels drawn for differing bytes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using zaldaRex;
using Xunit;

namespace ArkFinder.Tests
{
    /// <summary>
    /// Two data views side by side, cross-linked as frmFileCompare links them.
    /// </summary>
    public class miravelDataViewTests : IDisposable
    {
        /// <summary>
        /// Holds the files the tests create; it is disposed in Dispose after the form.
        /// </summary>
        private clsTestFolder m_Folder = new clsTestFolder();
        private Form m_Form = new Form();
        private miravelDataView m_View1 = new miravelDataView();
        private miravelDataView m_View2 = new miravelDataView();

        public miravelDataViewTests()
        {
            // The 1000-pixel client width fits both 480-wide views, the second starting at x 490
            // and ending at 970.
            m_Form.ClientSize = new Size(1000, 450);
            m_View1.Size = m_View2.Size = new Size(480, 414);
            m_View2.Left = 490;
            m_View1.FileName = "";
            m_Form.Controls.Add(m_View1);
            m_Form.Controls.Add(m_View2);
            // The form is shown and its pending messages pumped before the navigators are
            // cross-linked.
            m_Form.Show();
            Application.DoEvents();
            // Each view compares against the other's navigator, so loading either file affects how
            // the other one is drawn.
            m_View1.FileNavigatorExternal = m_View2.FileNavigator;
            m_View2.FileNavigatorExternal = m_View1.FileNavigator;
        }

        /// <summary>
        /// Disposing the form also disposes both views it contains, and this happens before the
        /// test folder is disposed.
        /// </summary>
        public void Dispose()
        {
            m_Form.Dispose();
            m_Folder.Dispose();
        }

        /// <summary>
        /// How many pixels of the first view are drawn in the red of its "different" colour.
        /// </summary>
        private int CountDifferentPixels()
        {
            // The view paints into an off-screen bitmap of its own size, so the check does not
            // depend on what is on screen.
            Bitmap bmp = new Bitmap(m_View1.Width, m_View1.Height);
            clsTestFolder.Call(m_View1, "ViewPaint", Graphics.FromImage(bmp));
            int count = 0;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    // A pixel counts only when it is strongly red: for example (200, 30, 20)
                    // counts, while (200, 80, 20) fails the green limit.
                    if (c.R > 150 && c.G < 60 && c.B < 40) count++;
                }
            bmp.Dispose();
            return count;
        }

        [Fact]
        public void FileName_OpensTheFileAndEmptyLeavesItClosed()
        {
            string opened = null;
            // Keeps the name from the most recent FileNameChanged, so the last assertion can see
            // that clearing the name raised the event with "".
            m_View1.FileNameChanged += (s, e) => opened = e.FileName;
            string file = m_Folder.File("a.bin", clsTestFolder.Bytes(300));

            m_View1.FileName = file;
            Assert.True(m_View1.FileNavigator.IsOpen());
            Assert.Equal(300, m_View1.FileNavigator.GetFileSize());
            Assert.Equal(file, opened);

            m_View1.CloseFile();
            Assert.False(m_View1.FileNavigator.IsOpen());

            m_View1.FileName = "";
            Assert.False(m_View1.FileNavigator.IsOpen());
            Assert.Equal("", opened);
        }

        [Fact]
        public void ViewModeExt_HexAsciiAndTextOnlyForATextFile()
        {
            // Three CRLF-terminated lines, which is why LineList is expected to hold 3 entries in
            // Text mode.
            m_View1.FileName = m_Folder.File("a.txt", "one\r\ntwo\r\nthree\r\n");
            m_View1.ViewModeExt = miravelDataView.eViewMode.Ascii;
            Assert.Equal(miravelDataView.eViewMode.Ascii, m_View1.ViewModeExt);
            m_View1.ViewModeExt = miravelDataView.eViewMode.Text;
            Assert.Equal(miravelDataView.eViewMode.Text, m_View1.ViewModeExt);
            Assert.Equal(3, ((System.Collections.ArrayList)clsTestFolder.Get(m_View1, "LineList")).Count);

            // a binary file sends the view back to Hex, and refuses Text
            m_View1.FileName = m_Folder.File("a.bin", clsTestFolder.Bytes(256));
            // Loading the binary file alone changes the mode from Text back to Hex, before any
            // mode is set.
            Assert.Equal(miravelDataView.eViewMode.Hex, m_View1.ViewModeExt);
            m_View1.ViewModeExt = miravelDataView.eViewMode.Text;
            Assert.Equal(miravelDataView.eViewMode.Hex, m_View1.ViewModeExt);
        }

        [Fact]
        public void Switches_ClickingThemTurnsTheViewToAsciiAndBackToHex()
        {
            // Starts at Text, a value neither click produces, so the later check proves
            // ViewModeChanged fired with Ascii.
            miravelDataView.eViewMode changed = miravelDataView.eViewMode.Text;
            m_View1.ViewModeChanged += (s, e) => changed = e.ViewMode;
            m_View1.FileName = m_Folder.File("a.bin", clsTestFolder.Bytes(256));
            Rectangle corner = ((clsIconSwitches)clsTestFolder.Get(m_View1, "m_IconSwitches")).RectContainer;

            // Clicks at three quarters of the switch container's width and at half its height. The
            // test expects this point to select Ascii.
            clsTestFolder.Call(m_View1, "miravelDataViewer_MouseDown", m_View1,
                new MouseEventArgs(MouseButtons.Left, 1, corner.X + corner.Width * 3 / 4, corner.Y + corner.Height / 2, 0));
            Assert.Equal(miravelDataView.eViewMode.Ascii, m_View1.ViewModeExt);
            Assert.Equal(miravelDataView.eViewMode.Ascii, changed);

            // Clicks a quarter of the way across the container, the point the test expects to
            // select Hex.
            clsTestFolder.Call(m_View1, "miravelDataViewer_MouseDown", m_View1,
                new MouseEventArgs(MouseButtons.Left, 1, corner.X + corner.Width / 4, corner.Y + corner.Height / 2, 0));
            Assert.Equal(miravelDataView.eViewMode.Hex, m_View1.ViewModeExt);
        }

        [Fact]
        public void FileNavigatorExternal_DifferentBytesAreDrawnInTheirColour()
        {
            // Both views get identical bytes, so no cell differs and no red pixel is expected.
            byte[] data = clsTestFolder.Bytes(256);
            m_View1.FileName = m_Folder.File("a.bin", data);
            m_View2.FileName = m_Folder.File("b.bin", data);
            Assert.Equal(0, CountDifferentPixels());

            // Byte 5 is changed and the data written to a new file, which view 2 then opens, so
            // exactly one cell differs from view 1.
            data[5] = 0xFF;
            m_View2.FileName = m_Folder.File("c.bin", data);
            Assert.True(CountDifferentPixels() > 0);
        }

        [Fact]
        public void SelectingACell_MarksItAndASecondClickClearsIt()
        {
            // -1 stays in place if CellClickEvent never fires.
            long clicked = -1;
            m_View1.CellClickEvent += (s, e) => clicked = e.Address;
            m_View1.FileName = m_Folder.File("a.bin", clsTestFolder.Bytes(256));
            clsSelectionList selections = (clsSelectionList)clsTestFolder.Get(m_View1, "m_SelectionList");
            // the cell of row 1, column 2
            object[] args = { Rectangle.Empty, 1, 2 };
            // GetCursorRect takes the rectangle as a ref or out parameter, and reflection writes
            // it back into args[0].
            m_View1.GetType().GetMethod("GetCursorRect", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(m_View1, args);
            Rectangle cell = (Rectangle)args[0];
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);

            clsTestFolder.Call(m_View1, "miravelDataViewer_MouseDown", m_View1, click);
            // Row 1, column 2 maps to 0x12 = 1 * 16 + 2, so the test expects 16 bytes per row.
            Assert.Equal(0x12, clicked);
            // Index 0 means this offset is the first and only entry in the selection list.
            Assert.Equal(0, selections.FindOffset(0x12));

            // A second click on the same cell is expected to remove its selection, so FindOffset
            // then reports -1.
            clsTestFolder.Call(m_View1, "miravelDataViewer_MouseDown", m_View1, click);
            Assert.Equal(-1, selections.FindOffset(0x12));
        }

        [Fact]
        public void SeekCursorAndSyncSeekView_BringTheAddressIntoView()
        {
            // 8192 bytes span offsets 0 to 0x1FFF.
            m_View1.FileName = m_Folder.File("a.bin", clsTestFolder.Bytes(8192));
            m_View1.SeekCursor(0x1800);
            Assert.InRange(0x1800, m_View1.GetPageMinAddress(), m_View1.GetPageMaxAddress());

            m_View1.SyncSeekView(0x400, 0, false);
            Assert.InRange(0x400, m_View1.GetPageMinAddress(), m_View1.GetPageMaxAddress());
            // 8192 is one past the last offset 0x1FFF, so SeekView is expected to refuse it and
            // return false.
            Assert.False(m_View1.SeekView(8192));
        }

        [Fact]
        public void SyncSeekView_ShowsTheRowsItLabelsAndLeavesTheNextScrollToTheUser()
        {
            long changed = -1;
            // Records the offset from OffsetChanged, and it should match the page start after the
            // scroll below.
            m_View1.OffsetChanged += (s, e) => changed = e.Offset;
            m_View1.FileName = m_Folder.File("a.bin", clsTestFolder.Bytes(8192));

            // a partner in Text mode sends the start of a line, inside a row
            m_View1.SyncSeekView(0x405, 0, false);
            // The check compares the first buffered byte with the low byte of the page's first
            // address, so the buffer must start at the first row shown.
            Assert.Equal((byte)m_View1.GetPageMinAddress(), ((byte[])clsTestFolder.Get(m_View1, "data_bytes1"))[0]);

            // an offset on the page shown does not scroll; the user's next scroll is still sent
            m_View1.SyncSeekView(0x406, 0, false);
            ((ScrollBar)clsTestFolder.Get(m_View1, "scrollBar")).Value += 1;
            Assert.Equal(m_View1.GetPageMinAddress(), changed);
        }

        [Fact]
        public void SearchPrevLine_FindsTheStartOfTheLinesBefore()
        {
            // lines start at 0, 4 and 8
            m_View1.FileName = m_Folder.File("a.txt", "aaa\nbbb\nccc\n");

            // From offset 8, one line back starts at 4 and two lines back start at 0.
            Assert.Equal(4, m_View1.SearchPrevLine(8, 1));
            Assert.Equal(0, m_View1.SearchPrevLine(8, 2));
            // From 12, the end of the file, one line back is the start of the last line, 8.
            Assert.Equal(8, m_View1.SearchPrevLine(12, 1));
        }
    }
}
