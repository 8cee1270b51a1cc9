using System;

namespace miravelArgs
{
    /// <summary>
    /// Notice sent by the long file operations: what happened (Status), a number such as a
    /// percentage (Value), the item it concerns (Object) and an error text (Message).
    /// </summary>
    public class ProgressNotificationArgs : EventArgs
    {
        public enum eStatus
        {
            Start,
            Progress,
            Percent,
            SubProgress,
            Skipped,
            Error,
            End,
            Aborted,
            Running,
            Abort,
            Skip,
            Success,
            ListStarted,
            ListTerminated,
            Copyng,
            PercentualProgress
        }

        public eStatus Status = eStatus.Start;
        public long Value = 0;
        public object Object = null;
        public string Message = "";
    }

    public delegate bool ProgressNotificationDelegate(object sender, ProgressNotificationArgs e);

    /// <summary>
    /// Progress of a search between two files: Type 0 carries the percentage in Value, any other
    /// Type marks the start. The handler sets Stop to ask the caller to stop.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public int Type = 0;
        public long Value = 0;
        public bool Stop = false;

        public ProgressEventArgs(int type, long value)
        {
            Type = type;
            Value = value;
        }
    }

    public delegate void ProgressEventDelegate(object sender, ProgressEventArgs e);
}
