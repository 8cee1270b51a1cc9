using System;
using miravelArgs;

namespace bririRo.FileTools
{
    /// <summary>
    /// Compares the two files of a pair of navigators byte by byte. An address that only one file
    /// has counts as different.
    /// </summary>
    public class clsFileNavigatorContainer
    {
        static int BUFFERSIZE = 0x8000;

        private object m_Sender = null;
        private clsFileNavigator m_FileNav1 = null;
        private clsFileNavigator m_FileNav2 = null;
        private byte[] m_Buffer1 = new byte[BUFFERSIZE];
        private byte[] m_Buffer2 = new byte[BUFFERSIZE];
        private int m_nread1 = 0;
        private int m_nread2 = 0;

        public clsFileNavigatorContainer(object sender, clsFileNavigator nav1, clsFileNavigator nav2)
        {
            m_Sender = sender;
            m_FileNav1 = nav1;
            m_FileNav2 = nav2;
        }

        /// <summary>
        /// From start, forward or backward, the first address whose bytes differ (DIFF) or are
        /// equal (EQUAL); -1 when there is none, when start is below 0 or when stopped.
        /// </summary>
        public long SeekComparingBytes(long start, clsFileNavigator.eComparingMethod method, ProgressEventDelegate monitor)
        {
            long size = GetMaxSize();
            bool wantDiff = method == clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD ||
                            method == clsFileNavigator.eComparingMethod.GET_DIFF_BACKWARD;
            bool forward = method == clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD ||
                           method == clsFileNavigator.eComparingMethod.GET_EQUAL_FORWARD;

            if (Notify(monitor, 1, 0) || start < 0)
                return -1;

            if (forward)
            {
                for (long pos = start; pos < size; pos += BUFFERSIZE)
                {
                    int count = ReadPair(pos);
                    for (int i = 0; i < count; i++)
                        if (IsDifferent(i) == wantDiff)
                            return pos + i;

                    if (Notify(monitor, 0, (pos + count - start) * 100 / (size - start)))
                        return -1;
                }
            }
            else
            {
                if (start >= size)
                    start = size - 1;
                for (long end = start + 1; end > 0; end -= BUFFERSIZE)
                {
                    long pos = Math.Max(0, end - BUFFERSIZE);
                    ReadPair(pos);
                    for (int i = (int)(end - pos) - 1; i >= 0; i--)
                        if (IsDifferent(i) == wantDiff)
                            return pos + i;

                    if (Notify(monitor, 0, (start + 1 - pos) * 100 / (start + 1)))
                        return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// How many addresses differ, the difference in length included; -1 when stopped.
        /// </summary>
        public long CountDifferentBytes(ProgressEventDelegate monitor)
        {
            long size = GetMaxSize();
            long diff = 0;

            if (Notify(monitor, 1, 0))
                return -1;

            for (long pos = 0; pos < size; pos += BUFFERSIZE)
            {
                int count = ReadPair(pos);
                for (int i = 0; i < count; i++)
                    if (IsDifferent(i))
                        diff++;

                if (Notify(monitor, 0, (pos + count) * 100 / size))
                    return -1;
            }
            return diff;
        }

        private long GetMaxSize()
        {
            return Math.Max(m_FileNav1.GetFileSize(), m_FileNav2.GetFileSize());
        }

        /// <summary>
        /// Reads one block of both files at pos and returns how many addresses it covers.
        /// </summary>
        private int ReadPair(long pos)
        {
            m_nread1 = m_FileNav1.ReadBytes(m_Buffer1, pos, BUFFERSIZE);
            m_nread2 = m_FileNav2.ReadBytes(m_Buffer2, pos, BUFFERSIZE);
            return Math.Max(m_nread1, m_nread2);
        }

        private bool IsDifferent(int i)
        {
            return i >= m_nread1 || i >= m_nread2 || m_Buffer1[i] != m_Buffer2[i];
        }

        /// <summary>
        /// Returns true when the handler asked to stop.
        /// </summary>
        private bool Notify(ProgressEventDelegate monitor, int type, long value)
        {
            if (monitor == null)
                return false;
            ProgressEventArgs e = new ProgressEventArgs(type, value);
            monitor(m_Sender, e);
            return e.Stop;
        }
    }
}
