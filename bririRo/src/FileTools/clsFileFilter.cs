using System;

namespace bririRo.FileTools
{
    /// <summary>
    /// What two files are compared on, and the size bounds of the files taken.
    /// </summary>
    public class clsFileFilter
    {
        public bool CompareName = true;
        public bool CompareSize = true;
        public bool CompareDate = true;
        public bool CompareContent = false;
        // Bytes of content compared at most; 0 means the whole file.
        public long CompareContentSizeLimit = 0;
        // Bounds in bytes; 0 means no bound.
        public long MinSize = 0;
        public long MaxSize = 0;
    }
}
