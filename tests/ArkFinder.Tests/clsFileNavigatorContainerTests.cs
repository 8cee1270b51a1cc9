/*
 * Checks the two-file byte comparison built on a pair of file navigators. Each test writes two
 * files into a temporary folder, opens one navigator on each, and wraps them in a container whose
 * sender is the test object. Seeks for the next or previous different or equal byte, and the count
 * of different bytes, report progress to Monitor. Monitor checks the sender, records each event
 * type, and can set Stop on a type 0 event to break off the scan. Dispose closes both navigators
 * before the folder is removed. The last test reads one navigator on its own.
 */
using System;
using System.Collections;
using bririRo.FileTools;
using miravelArgs;
using Xunit;

namespace ArkFinder.Tests
{
    public class clsFileNavigatorContainerTests : IDisposable
    {
        private clsTestFolder m_Folder = new clsTestFolder();
        private clsFileNavigator m_Nav1 = new clsFileNavigator();
        private clsFileNavigator m_Nav2 = new clsFileNavigator();
        /// <summary>
        /// Progress event types in the order Monitor received them; the tests expect a seek's first
        /// event to be 1 and a long scan to send 0.
        /// </summary>
        private ArrayList m_Types = new ArrayList();
        /// <summary>
        /// When true, the first type 0 event stops the running seek or count, which then gives -1.
        /// </summary>
        private bool m_StopOnProgress = false;

        public void Dispose()
        {
            m_Nav1.Close();
            m_Nav2.Close();
            m_Folder.Dispose();
        }

        private void Monitor(object sender, ProgressEventArgs e)
        {
            // The container passes the object given to its constructor as the sender, here the
            // test itself.
            Assert.Same(this, sender);
            m_Types.Add(e.Type);
            if (e.Type == 0 && m_StopOnProgress) e.Stop = true;
        }

        private clsFileNavigatorContainer Open(byte[] data1, byte[] data2)
        {
            m_Nav1.Open(m_Folder.File("1.bin", data1));
            m_Nav2.Open(m_Folder.File("2.bin", data2));
            // The first argument, this, becomes the sender Monitor checks.
            return new clsFileNavigatorContainer(this, m_Nav1, m_Nav2);
        }

        [Fact]
        public void SeekComparingBytes_FindsDifferentAndEqualBytesBothWays()
        {
            // differ at 2, and at 5 which only the first file has
            clsFileNavigatorContainer container = Open(new byte[] { 1, 2, 3, 4, 5, 6 }, new byte[] { 1, 2, 9, 4, 5 });
            ProgressEventDelegate monitor = Monitor;

            // Forward from 0, bytes 0 and 1 match and byte 2 is 3 against 9, giving 2. From 3,
            // bytes 3 and 4 match and byte 5 exists only in the first file, so it counts as
            // different and gives 5. From 6, both files have ended, so the result is -1.
            Assert.Equal(2, container.SeekComparingBytes(0, clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD, monitor));
            Assert.Equal(5, container.SeekComparingBytes(3, clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD, monitor));
            Assert.Equal(-1, container.SeekComparingBytes(6, clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD, monitor));
            // Equal forward from 2: byte 2 differs and byte 3 matches, giving 3. From 5 nothing
            // matches, because only one file has byte 5, so the result is -1.
            Assert.Equal(3, container.SeekComparingBytes(2, clsFileNavigator.eComparingMethod.GET_EQUAL_FORWARD, monitor));
            Assert.Equal(-1, container.SeekComparingBytes(5, clsFileNavigator.eComparingMethod.GET_EQUAL_FORWARD, monitor));
            // Backward from 4, bytes 4 and 3 match and 2 differs, giving 2. From 1, bytes 1 and 0
            // both match, so nothing is found and the result is -1. Equal backward from 2 skips
            // the differing byte 2 and stops at 1. A start of -1 gives -1.
            Assert.Equal(2, container.SeekComparingBytes(4, clsFileNavigator.eComparingMethod.GET_DIFF_BACKWARD, monitor));
            Assert.Equal(-1, container.SeekComparingBytes(1, clsFileNavigator.eComparingMethod.GET_DIFF_BACKWARD, monitor));
            Assert.Equal(1, container.SeekComparingBytes(2, clsFileNavigator.eComparingMethod.GET_EQUAL_BACKWARD, monitor));
            Assert.Equal(-1, container.SeekComparingBytes(-1, clsFileNavigator.eComparingMethod.GET_EQUAL_BACKWARD, monitor));
            // The first event recorded, from the first seek, has type 1.
            Assert.Equal(1, m_Types[0]);
        }

        [Fact]
        public void SeekComparingBytes_CrossesBlocksBothWays()
        {
            // Bytes(100000) holds i % 256, so the clone differs only at the two bytes set below,
            // which lie far apart.
            byte[] data = clsTestFolder.Bytes(100000);
            byte[] other = (byte[])data.Clone();
            other[10] = 0xFF;
            other[90000] = 0xFF;
            clsFileNavigatorContainer container = Open(data, other);

            // Forward from 11 passes the difference at 10 and must read on to 90000. Backward from
            // 89999 must read all the way back to 10. Scans this long must send at least one type
            // 0 event.
            Assert.Equal(90000, container.SeekComparingBytes(11, clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD, Monitor));
            Assert.Equal(10, container.SeekComparingBytes(89999, clsFileNavigator.eComparingMethod.GET_DIFF_BACKWARD, Monitor));
            Assert.Contains(0, m_Types.ToArray());
        }

        [Fact]
        public void SeekComparingBytes_StopsWhenTheMonitorAsks()
        {
            byte[] data = clsTestFolder.Bytes(100000);
            byte[] other = (byte[])data.Clone();
            other[90000] = 0xFF;
            clsFileNavigatorContainer container = Open(data, other);
            // With stopping on, the scan ends at its first type 0 event, long before byte 90000.
            m_StopOnProgress = true;

            Assert.Equal(-1, container.SeekComparingBytes(0, clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD, Monitor));
            // Exactly one start event of type 1 and one progress event of type 0 are sent before
            // the seek gives up with -1.
            Assert.Equal(new object[] { 1, 0 }, m_Types.ToArray());
        }

        [Fact]
        public void CountDifferentBytes_CountsTheLengthDifferenceToo()
        {
            clsFileNavigatorContainer container = Open(new byte[] { 1, 2, 3, 4, 5, 6 }, new byte[] { 1, 2, 9, 4 });

            // Byte 2 differs, and bytes 4 and 5 exist only in the first file: 1 + 2 = 3. When the
            // monitor asks to stop, the count gives -1.
            Assert.Equal(3, container.CountDifferentBytes(Monitor));
            m_StopOnProgress = true;
            Assert.Equal(-1, container.CountDifferentBytes(Monitor));
        }

        [Fact]
        public void FileNavigator_ReadsByOffsetAndStaysClosedOnABadName()
        {
            // An empty name fails to open and leaves the size at 0.
            Assert.False(m_Nav1.Open(""));
            Assert.Equal(0, m_Nav1.GetFileSize());
            Assert.True(m_Nav1.Open(m_Folder.File("1.bin", clsTestFolder.Bytes(40000))));

            byte[] buffer = new byte[16];
            // The file holds i % 256, so offset 300 reads 44. A 16-byte read at 39992 gets only
            // the 8 bytes left, and GetUserBytesReaded reports that count. ReadBlock at 32768
            // returns the 40000 - 32768 = 7232 bytes up to the end.
            Assert.Equal(16, m_Nav1.ReadBytes(buffer, 300, 16));
            Assert.Equal((byte)(300 % 256), buffer[0]);
            Assert.Equal(8, m_Nav1.ReadBytes(buffer, 39992, 16));
            Assert.Equal(8, m_Nav1.GetUserBytesReaded());
            Assert.Equal(40000 - 32768, m_Nav1.ReadBlock(32768));
            // The short name is the file name without its folder.
            Assert.Equal("1.bin", m_Nav1.GetShortFileName());
        }
    }
}
