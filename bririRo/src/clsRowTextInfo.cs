/*
 * Holds one line of text with its start offset, end, length and content; LoadAsTextFile creates
 * these through the two-argument constructor.
 */
using System;

namespace bririRo
{
    public class clsRowTextInfo
    {
        public Int64 m_start = 0;
        public Int64 m_end = 0;
        public Int64 m_length = 0;
        public String m_text = null;

        public clsRowTextInfo(Int64 start, Int64 end, Int64 length, String text)
        {
            m_start = start;
            m_end = end;
            m_length = length;
            m_text = text;
        }

        /// <summary>
        /// Sets m_end to 0 and takes m_length from the text's character count.
        /// </summary>
        public clsRowTextInfo(Int64 start, String text)
        {
            m_start = start;
            m_end = 0;
            m_length = text.Length;
            m_text = text;
        }

    }
}
