using System;
using System.IO;

namespace bririRo.FileTools
{
    /// <summary>
    /// Read-only access to one file by offset, as the data view pages through it.
    /// </summary>
    public class clsFileNavigator
    {
        public enum eComparingMethod
        {
            GET_EQUAL_FORWARD,
            GET_EQUAL_BACKWARD,
            GET_DIFF_FORWARD,
            GET_DIFF_BACKWARD
        }

        static int BUFFERSIZE = 0x8000;

        /// <summary>
        /// The block read by ReadBlock.
        /// </summary>
        public byte[] Bytes = new byte[BUFFERSIZE];

        private FileStream m_Stream = null;
        private string m_FileName = "";
        private int m_UserBytesReaded = 0;

        /// <summary>
        /// A name that can't be opened, such as "", leaves the navigator closed.
        /// </summary>
        public bool Open(string filename)
        {
            Close();
            try
            {
                m_Stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                m_FileName = filename;
            }
            catch (Exception)
            {
                m_Stream = null;
            }
            return IsOpen();
        }

        public void Close()
        {
            if (m_Stream != null)
                m_Stream.Close();
            m_Stream = null;
            m_UserBytesReaded = 0;
        }

        public bool IsOpen()
        {
            return m_Stream != null;
        }

        public long GetFileSize()
        {
            return IsOpen() ? m_Stream.Length : 0;
        }

        /// <summary>
        /// Reads up to count bytes at offset; GetUserBytesReaded then gives how many were read.
        /// </summary>
        public int ReadBytes(byte[] buffer, long offset, int count)
        {
            int nread;

            m_UserBytesReaded = 0;
            if (!IsOpen() || offset < 0 || offset >= m_Stream.Length)
                return 0;

            m_Stream.Seek(offset, SeekOrigin.Begin);
            while (m_UserBytesReaded < count &&
                   (nread = m_Stream.Read(buffer, m_UserBytesReaded, count - m_UserBytesReaded)) > 0)
                m_UserBytesReaded += nread;

            return m_UserBytesReaded;
        }

        public int GetUserBytesReaded()
        {
            return m_UserBytesReaded;
        }

        /// <summary>
        /// Reads one buffer at offset into Bytes and returns the count.
        /// </summary>
        public long ReadBlock(long offset)
        {
            return ReadBytes(Bytes, offset, BUFFERSIZE);
        }

        public static int GetBufferSize()
        {
            return BUFFERSIZE;
        }

        public string GetShortFileName()
        {
            return Path.GetFileName(m_FileName);
        }
    }
}
