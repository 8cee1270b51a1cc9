/*
 * Data types for file copy and compare work: the action to take, the outcome reported for it and,
 * for compared pairs, flags for the differences found. clsFileAction holds one source, destination
 * and action, and its report starts at None. clsFileActionCompare adds the compare result and is
 * always created as a Copy action.
 */
using System;

namespace bririRo.FileTools
{
    public enum eFileAction
    {
        Copy,
        Move
    }

    public enum eFileActionReport
    {
        None,
        Success,
        SuccessCopy,
        SuccessMove,
        SkippedSameFile,
        SkippedExistingFile,
        Skip,
        Abort,
        Error,
        NotFound
    }

    /// <summary>
    /// Marked as flags so mismatches can combine; for example, NameMismatch | SizeMismatch is 5.
    /// </summary>
    [Flags]
    public enum eFileActionCompare
    {
        None = 0,
        NameMismatch = 1,
        TimeMismatch = 2,
        SizeMismatch = 4,
        ContentMismatch = 8,
        NotFound = 16
    }

    /// <summary>
    /// One file to copy or move, and what became of it.
    /// </summary>
    public class clsFileAction
    {
        public string SrcFileName;
        public string DstFileName;
        public eFileAction FileAction;
        public eFileActionReport FileActionReport = eFileActionReport.None;

        public clsFileAction(string src_filename, string dst_filename, eFileAction action)
        {
            SrcFileName = src_filename;
            DstFileName = dst_filename;
            FileAction = action;
        }
    }

    /// <summary>
    /// A pair of files to compare, and the differences found.
    /// </summary>
    public class clsFileActionCompare : clsFileAction
    {
        public eFileActionCompare CompareResult = eFileActionCompare.None;

        public clsFileActionCompare(string src_filename, string dst_filename)
            : base(src_filename, dst_filename, eFileAction.Copy)
        {
        }
    }
}
