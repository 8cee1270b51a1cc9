using System;

namespace bririRo.FileTools
{
    /// <summary>
    /// Bits follow the flag images NSDC_xxxx: Name, Size, Date, Content.
    /// </summary>
    public enum eFileCompareResult
    {
        DifferentContent = 1,
        DifferentDate = 2,
        DifferentSize = 4,
        DifferentName = 8
    }

    public class clsCompareFlags
    {
        public long CompareResult = 0;

        public void SetFlag(eFileCompareResult flag)
        {
            CompareResult |= (long)flag;
        }

        public void SetFlag(long flags)
        {
            CompareResult |= flags;
        }

        /// <summary>
        /// The NSDC bits as in the image names, for example "1010" for a different name and date.
        /// </summary>
        public string ResultFlags()
        {
            return Convert.ToString(CompareResult & 15, 2).PadLeft(4, '0');
        }
    }
}
