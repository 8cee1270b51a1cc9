/*
 * Copies, moves and compares files on background threads and reports each step to a
 * caller-supplied progress delegate; it also tests whether a file looks like text and splits a
 * file into lines. FileCopy, FileActionCopy and FileActionCompare store their arguments in static
 * fields and start a thread whose method reads them back, so every run shares one delegate, one
 * set of flags and, for the copies, one reader, writer and buffer. Stop and Skip set flags that
 * the running thread polls after each chunk. Each thread clears the stop flag when it starts, so a
 * Stop called before a run begins has no effect. Only one run should be active at a time, because
 * a second start call overwrites the fields the first thread is still reading.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using miravelArgs;
using System.Threading;
using System.Text.RegularExpressions;
using System.Collections;

namespace bririRo.FileTools
{
    public class clsFileTools
    {
        /// <summary>
        /// Size in bytes of each read and write chunk (32768). The shared m_Buffer and the local
        /// buffers in the compare, text-check and load methods all use this size, and copy and
        /// compare progress is computed once per chunk.
        /// </summary>
        static int BUFFERSIZE           = 0x8000;
        /// <summary>
        /// Reader and writer for the file being copied. Both copy threads assign them, so they hold
        /// whatever file was opened last.
        /// </summary>
        static BinaryReader m_BinReader     = null;
        static BinaryWriter m_BinWriter     = null;
        static byte[] m_Buffer              = new byte[BUFFERSIZE];
        /// <summary>
        /// Arguments of the last start call, which the thread method reads back. m_Caller is passed
        /// as the sender of every notification, and the delegate is invoked on the worker thread,
        /// so a form that receives it must marshal to its UI thread before touching controls.
        /// </summary>
        static ProgressNotificationDelegate m_progress_notif = null;
        static string m_FileName1           = "";
        static string m_FileName2           = "";
        static object m_Caller              = null;

        /// <summary>
        /// Stop and Skip set these from another thread, and the threads poll them after each chunk.
        /// Skip is cleared once the current file has been handled, so it affects one file only.
        /// Stop stays set until the next run starts.
        /// </summary>
        static bool m_bStop                 = false;
        static bool m_bSkip                 = false;
        /// <summary>
        /// m_bOverwriteAll holds the "yes for all" answer from the overwrite dialog and is cleared
        /// at the start of each list copy. The two flags below it are set by OverWriteWithoutAsking
        /// and AutomaticRename and keep their values across runs.
        /// </summary>
        static bool m_bOverwriteAll         = false;
        static bool m_bOverWriteWithoutAsking = false;
        static bool m_bAutomaticRename      = false;

        /// <summary>
        /// Filter and list used by the list threads. The list is enumerated with foreach on the
        /// worker thread, so the caller must not change it during a run. Its items are updated in
        /// place with their results.
        /// </summary>
        static clsFileFilter m_Filter       = null;
        static ArrayList m_FileActionList   = null;

        /// <summary>
        /// Stop ends the current run after the chunk being processed. Skip abandons only the
        /// current file; the copy threads then delete its partial destination.
        /// </summary>
        public static void Stop() { m_bStop = true; }
        public static void OverWriteWithoutAsking(bool tf) { m_bOverWriteWithoutAsking = tf; }
        public static void AutomaticRename(bool tf) { m_bAutomaticRename = tf; }
        public static void Skip() { m_bSkip = true; }

        //--
        //-- Pre Compiled RegExr matching
        //--
        public static Regex PrecompiledMatch(string pattern)
        {
            try
            {
                // Turns a wildcard pattern into an anchored, case-insensitive regex: each '*'
                // becomes "(.)*" and each piece between stars is escaped and wrapped in a group.
                // For "*.txt" the split gives "" and ".txt", so the result is ^(.)*(\.txt)$, which
                // matches "A.TXT" but not "a.txt.bak". A pattern without '*' must match the whole
                // name, and "*" alone matches anything.
                string pattern_to_search = "";
                string any_chars = @"(.)*";
                string[] sp = pattern.Split('*');
                for (int i = 0; i < sp.Length; i++)
                {
                    if (i > 0) pattern_to_search += any_chars;
                    // The text between stars is escaped, so characters such as '.', '+' or '('
                    // match only themselves; "a.b" does not match "axb". '?' is not turned into a
                    // one-character wildcard.
                    if (sp[i].Length > 0) pattern_to_search = pattern_to_search + '(' + Regex.Escape(sp[i]) + ')';
                }
                // RegexOptions.Compiled makes construction costlier but matching faster, so the
                // returned object can be reused with FileMatch(string, Regex) for many names and
                // the cost is paid once.
                return (new Regex("^" + pattern_to_search + "$",
                                     RegexOptions.IgnoreCase|RegexOptions.Compiled)
                        );
            }
            catch (System.Exception ex)
            {
                // A regex that can't be built shows a message box and returns null; the caller
                // must check for null before calling FileMatch.
                MessageBox.Show("Error: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Because the regex from PrecompiledMatch is anchored with ^ and $, the whole name must
        /// match, not just part of it.
        /// </summary>
        public static bool FileMatch(string filename, Regex regex)
        {
            // search
            return regex.Match(filename).Success;
        }

        //--
        //-- FileMatch
        //--
        public static bool FileMatch(string filename, string pattern)
        {
            // Builds the same anchored, case-insensitive regex as PrecompiledMatch, but anew and
            // compiled on every call. Unlike PrecompiledMatch, an exception from Regex
            // construction reaches the caller here.
            string pattern_to_search = "";
            string any_chars = @"(.)*";
            string[] sp = pattern.Split('*');
            for (int i = 0; i < sp.Length; i++)
            {
                if (i > 0) pattern_to_search += any_chars;
                if (sp[i].Length > 0) pattern_to_search = pattern_to_search + '(' + Regex.Escape(sp[i]) + ')';
            }

            Regex r = new Regex("^" + pattern_to_search + "$",
                                 RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // search
            return r.Match(filename).Success;
        }

        //--
        //-- FileCopy
        //--
        public static void FileCopy(object caller,
                                    string src_filename,
                                    string dst_filename,
                                    ProgressNotificationDelegate progress_notif)
        {
            Thread thread = null;

            // Stores the arguments in the shared fields and returns at once. The copy runs on
            // CopyThread, and its outcome arrives only through progress_notif, which may be null.
            m_Caller = caller;
            m_FileName1 = src_filename;
            m_FileName2 = dst_filename;
            m_progress_notif = progress_notif;

            // run on a thread
            thread = new Thread(new ThreadStart(CopyThread));
            thread.Start();
        }

        //--
        //-- Thread function used in FileCopy
        //--
        static void CopyThread()
        {
            int nread;
            // One args object is reused for every notification of this copy. The Message set for a
            // Running event is therefore still present on the later Abort, Skip and Success
            // events.
            ProgressNotificationArgs notifArgs = new ProgressNotificationArgs();
            long lpos=0;

            // start
            m_bStop = false;
            // Both flags are cleared here, on the worker thread, so a Stop or Skip that arrives
            // before this point is lost.
            m_bSkip = false;
            if (m_progress_notif != null)
            {
                notifArgs.Status = ProgressNotificationArgs.eStatus.Start;
                notifArgs.Value = 0;
                m_progress_notif(m_Caller, notifArgs);
            }
            // If the source can't be opened, an Error event carries the exception text and the
            // thread ends. No destination is created and no Success follows.
            try
            {
                m_BinReader = new BinaryReader(new FileStream(m_FileName1, FileMode.Open, FileAccess.Read));
            }
            catch (System.Exception ex)
            {
                notifArgs.Status = ProgressNotificationArgs.eStatus.Error;
                notifArgs.Value = 0;
                notifArgs.Message = ex.Message;
                if (m_progress_notif != null)
                    m_progress_notif(m_Caller, notifArgs);
                return;
            }
            // FileMode.Create truncates an existing destination without asking. If the destination
            // can't be opened, the reader opened just above is closed before the Error event is
            // reported.
            try
            {
                m_BinWriter = new BinaryWriter(new FileStream(m_FileName2, FileMode.Create, FileAccess.Write));
            }
            catch (System.Exception ex)
            {
                m_BinReader.Close();
                notifArgs.Status = ProgressNotificationArgs.eStatus.Error;
                notifArgs.Value = 0;
                notifArgs.Message = ex.Message;
                if (m_progress_notif != null)
                    m_progress_notif(m_Caller, notifArgs);
                return;
            }

            lpos = 0;
            // Reads until Read returns 0. An empty source never enters the loop, so it is copied
            // as an empty file, with Success and no Running event.
            while ((nread = m_BinReader.Read(m_Buffer, 0, BUFFERSIZE)) > 0)
            {
                lpos += nread;
                m_BinWriter.Write(m_Buffer, 0, nread);

                if (m_progress_notif != null)
                {
                    notifArgs.Status = ProgressNotificationArgs.eStatus.Running;
                    // Percent copied so far, in integer arithmetic on longs. For a 100000-byte
                    // file the first 32768-byte chunk gives 3276800/100000 = 32, and the last
                    // chunk gives 100. Multiplying in long keeps files above about 21 MB from
                    // overflowing an int.
                    notifArgs.Value = (lpos*100L)/m_BinReader.BaseStream.Length; 
                    notifArgs.Message = m_FileName1;
                    m_progress_notif(m_Caller, notifArgs);
                }

                // Stop and Skip are checked only after the current chunk has been written, so one
                // more chunk can reach the destination before it is deleted below.
                if (m_bStop)
                {
                    if (m_progress_notif != null)
                    {
                        notifArgs.Status = ProgressNotificationArgs.eStatus.Abort;
                        m_progress_notif(m_Caller, notifArgs);
                    }
                    break;
                }

                if (m_bSkip)
                {
                    if (m_progress_notif != null)
                    {
                        notifArgs.Status = ProgressNotificationArgs.eStatus.Skip;
                        m_progress_notif(m_Caller, notifArgs);
                    }
                    break;
                }
            }
                
            // close
            m_BinWriter.Close();
            m_BinReader.Close();

            // A stopped or skipped copy leaves a partial destination, which is deleted here; a
            // failing delete is ignored. Only m_bSkip is cleared, and no Success event is sent.
            if (m_bSkip || m_bStop)
            {
                try { System.IO.File.Delete(m_FileName2); }
                catch {}; 
                m_bSkip = false;
            }
            // Success only for a copy that was neither skipped nor stopped
            else if (m_progress_notif != null)
            {
                notifArgs.Status = ProgressNotificationArgs.eStatus.Success;
                notifArgs.Value = 0;
                m_progress_notif(m_Caller, notifArgs);
            }
        }

        //--
        //-- FileActionCopy
        //--
        public static void FileActionCopy(object caller, ArrayList actionList,
                                            ProgressNotificationDelegate progress_notif)
        {
            Thread thread = null;

            // Follows the same pattern as FileCopy: the list and delegate go into shared fields
            // and FileActionCopyThread processes them. That thread calls progress_notif at the
            // start and for every item without a null check, so the delegate must be supplied.
            m_Caller = caller;
            m_FileActionList = actionList;
            m_progress_notif = progress_notif;

            // run on a thread
            thread = new Thread(new ThreadStart(FileActionCopyThread));
            thread.Start();
        }

        //--
        //-- FileActionCompare
        //--
        public static void FileActionCompare(object caller, clsFileFilter filter,
                                                ArrayList actionList,
                                                ProgressNotificationDelegate progress_notif)
        {
            Thread thread = null;

            // Also stores the filter. Its Compare flags and CompareContentSizeLimit decide which
            // tests FileActionCompareThread runs on each clsFileActionCompare in the list. That
            // thread checks for a null delegate before every call.
            m_Caller = caller;
            m_FileActionList = actionList;
            m_progress_notif = progress_notif;
            m_Filter = filter;

            // run on a thread
            thread = new Thread(new ThreadStart(FileActionCompareThread));
            thread.Start();
        }

        //--
        //-- Thread function used in FileActionCopy
        //--
        static void FileActionCopyThread()
        {
            Int64 done = 0;
            Int64 nread;
            // cDone counts the items already visited, including skipped and failed ones, and
            // drives the list-level percentage.
            Int64 cDone = 0;
            
            // start
            m_bStop = false;
            // The "yes for all" answer lasts for one list only.
            m_bOverwriteAll = false;

            // notifArgs carries the list and per-item events, and notifArgsDONE carries only the
            // per-file PercentualProgress value. Keeping them apart stops the two percentages from
            // overwriting each other's Value, which is used to detect changes.
            ProgressNotificationArgs notifArgs = new ProgressNotificationArgs();
            ProgressNotificationArgs notifArgsDONE = new ProgressNotificationArgs();

            notifArgs.Status = ProgressNotificationArgs.eStatus.ListStarted;
            notifArgs.Value = 0;
            notifArgs.Object = null;
            m_progress_notif(m_Caller, notifArgs);
            foreach(clsFileAction fileAction in m_FileActionList)
            {
                // Stop is also checked before each item, so a stop requested between files ends
                // the list without touching the next file.
                if (m_bStop) break;

                notifArgs.Status = ProgressNotificationArgs.eStatus.Start;
                m_progress_notif(m_Caller, notifArgs);

                // List percentage before this item is counted: with 4 items the values are 0, 25,
                // 50 and 75. Copyng is sent only when this value differs from notifArgs.Value,
                // which starts at 0 and is reset to 0 by Success and Error, so the first item
                // sends none.
                done = cDone*100/ m_FileActionList.Count;
                if (done != notifArgs.Value)
                {
                    notifArgs.Status = ProgressNotificationArgs.eStatus.Copyng;
                    notifArgs.Value = done; 
                    m_progress_notif(m_Caller, notifArgs);
                }
                cDone++;

                Application.DoEvents();

                //---------------------------------------------------
                // skip same file-name
                //---------------------------------------------------
                if (fileAction.SrcFileName.ToUpper() == fileAction.DstFileName.ToUpper())
                {
                    // Paths are compared case-insensitively as whole strings, so "C:\A.txt" and
                    // "c:\a.TXT" name the same file. Such an item is reported as Skip with
                    // SkippedSameFile and never opened.
                    fileAction.FileActionReport = eFileActionReport.SkippedSameFile;

                    //-- skip
                    notifArgs.Status = ProgressNotificationArgs.eStatus.Skip;
                    notifArgs.Object = fileAction;
                    m_progress_notif(m_Caller, notifArgs);
                    continue;
                }


                //---------------------------------------------------
                // if destinMation file already exists
                //---------------------------------------------------
                if (System.IO.File.Exists(fileAction.DstFileName))
                {
                    //-------------------------------
                    // Save as..
                    //-------------------------------
                    if (m_bAutomaticRename)
                    {
                        FileInfo fileName = new FileInfo(fileAction.DstFileName);
                        // Strips the extension from the full path and tries numbered names until
                        // one is free. For C:\d\a.txt with that file present, the first try is
                        // C:\d\a_Copy(00001).txt, then a_Copy(00002).txt, and so on. The number is
                        // padded to five digits, but larger numbers are still written in full.
                        string baseName = fileName.FullName.Substring(0,fileName.FullName.Length - fileName.Extension.Length);
                        string newFileName = "";
                        for (int i=1; i < Int32.MaxValue; i++)
                        {
                            newFileName = String.Format("{0}_Copy({1:00000}){2}", baseName, i, fileName.Extension);
                            // try to save out
                            if (!System.IO.File.Exists(newFileName))
                                break;
                        }

                        if (newFileName.Length == 0)
                        {
                            MessageBox.Show("Unable to assign new file name to: " + fileAction.DstFileName);
                            continue;
                        }

                        //-- destination file-name new
                        fileAction.DstFileName = newFileName;
                    }
                    // overwite
                    else if (!(m_bOverwriteAll || m_bOverWriteWithoutAsking))
                    {
                        
                        // Shown only when automatic rename, an earlier "yes for all" and
                        // OverWriteWithoutAsking are all off. The dialog is modal and is shown
                        // from the worker thread, which waits for its Replay value.
                        frmAskOwerwrite fao = new frmAskOwerwrite(fileAction.SrcFileName, fileAction.DstFileName);

                        fao.ShowDialog();
                        int replay = fao.Replay;

                        fao.Dispose();

                        // Replay 1 skips the file, 2 deletes the destination, and 3 deletes it and
                        // sets m_bOverwriteAll for later files. Any other value leaves the
                        // destination in place and processing goes on; the FileMode.Create open
                        // below then truncates it.
                        switch (replay)
                        {
                            case 1: //-- Skip this file
                                fileAction.FileActionReport = eFileActionReport.SkippedExistingFile;
                                //-- skip
                                notifArgs.Status = ProgressNotificationArgs.eStatus.Skip;
                                notifArgs.Object = fileAction;
                                m_progress_notif(m_Caller, notifArgs);
                                continue;

                            case 2: //-- Yes
                                // Delete failures are ignored. A destination that could not be
                                // removed then surfaces as an error from the open or the move
                                // below.
                                try { System.IO.File.Delete(fileAction.DstFileName); }
                                catch { }

                                break;

                            case 3: //-- Yes for all
                                m_bOverwriteAll = true;
                                try { System.IO.File.Delete(fileAction.DstFileName); }
                                catch { }

                                break;
                        }
                    }
                    else
                    {
                        // With OverWriteWithoutAsking or a previous "yes for all", the existing
                        // destination is deleted without asking.
                        try { System.IO.File.Delete(fileAction.DstFileName); }
                        catch { }
                    }
                }

                //---------------------------------------------------
                // it's move and source and destination are into the same partition
                //---------------------------------------------------
                if (fileAction.FileAction == eFileAction.Move && 
                    fileAction.SrcFileName.Substring(0,2).ToUpper() == fileAction.DstFileName.Substring(0,2).ToUpper())
                {

                    // A move whose paths share their first two characters, compared ignoring case
                    // (for example C: and c:), is done with File.Move, which renames without
                    // copying bytes, so it sends no PercentualProgress events. Every other move
                    // takes the copy path below and deletes the source afterwards.
                    try
                    {
                        System.IO.File.Move(fileAction.SrcFileName, fileAction.DstFileName);
                        fileAction.FileActionReport = eFileActionReport.SuccessMove;

                        //-- success
                        notifArgs.Status = ProgressNotificationArgs.eStatus.Success;
                        notifArgs.Value = 0;
                        notifArgs.Object = fileAction;
                        m_progress_notif(m_Caller, notifArgs);
                    }
                    catch (Exception ex)
                    {
                        fileAction.FileActionReport = eFileActionReport.Error;

                        //-- Set the error
                        notifArgs.Status = ProgressNotificationArgs.eStatus.Error;
                        notifArgs.Value = 0;
                        notifArgs.Object = fileAction;
                        notifArgs.Message = ex.Message;
                        m_progress_notif(m_Caller, notifArgs);
                        // notifArgs is reused, so Message is cleared after each error report;
                        // later Skip and Success events then don't carry an old error text.
                        notifArgs.Message = String.Empty;
                    }
                }
                else
                {
                    //---------------------------------------------------
                    // Open out
                    //---------------------------------------------------
                    try
                    {
                        // If the source can't be opened, the item is marked Error. A destination
                        // that the overwrite step already deleted stays absent.
                        m_BinReader = new BinaryReader(new FileStream(fileAction.SrcFileName, FileMode.Open, FileAccess.Read));
                    }
                    catch (Exception ex)
                    {
                        fileAction.FileActionReport = eFileActionReport.Error;

                        notifArgs.Status = ProgressNotificationArgs.eStatus.Error;
                        notifArgs.Value = 0;
                        notifArgs.Object = fileAction;
                        notifArgs.Message = ex.Message;
                        m_progress_notif(m_Caller, notifArgs);
                        notifArgs.Message = String.Empty;
                        continue;
                    }

                    //---------------------------------------------------
                    // Open IN - try to save out
                    //---------------------------------------------------
                    try
                    {
                        // FileMode.Create creates or truncates the destination. On failure, the
                        // reader opened just above is closed before moving on to the next item.
                        m_BinWriter = new BinaryWriter(new FileStream(fileAction.DstFileName, FileMode.Create, FileAccess.Write));
                    }
                    catch (Exception ex)
                    {
                        fileAction.FileActionReport = eFileActionReport.Error;

                        notifArgs.Status = ProgressNotificationArgs.eStatus.Error;
                        notifArgs.Value = 0;
                        notifArgs.Object = fileAction;
                        notifArgs.Message = ex.Message;
                        m_progress_notif(m_Caller, notifArgs);
                        notifArgs.Message = String.Empty;

                        m_BinReader.Close();

                        continue;
                    }

                    // lpos is the byte count copied so far. done2 is the per-file percentage and
                    // is sent as PercentualProgress only when it changes, so a large file yields
                    // at most one event per percentage point rather than one per 32 KB chunk.
                    Int64 lpos = 0;
                    Int64 done2 = 0;

                    //-- loop into a file untill it reaches EOF
                    while ((nread = m_BinReader.Read(m_Buffer, 0, BUFFERSIZE)) > 0)
                    {
                        //-- advance number of bytes
                        lpos += nread;
                        // nread never exceeds BUFFERSIZE, so the cast to int for Write loses
                        // nothing.
                        m_BinWriter.Write(m_Buffer, 0, (int)nread);

                        //-- notify
                        if (m_progress_notif != null)
                        {
                            done2 = lpos*100L/ m_BinReader.BaseStream.Length;
                            if (done2 != notifArgsDONE.Value)
                            {
                                notifArgsDONE.Status = ProgressNotificationArgs.eStatus.PercentualProgress;
                                notifArgsDONE.Value = done2; 
                                m_progress_notif(m_Caller, notifArgsDONE);
                            }
                        }

                        //-- notify if is asked to skip this
                        if (m_bSkip)
                        {
                            //-- update 
                            if (m_progress_notif != null)
                            {
                                // Skip is checked before Stop here, the reverse of CopyThread.
                                // When both are set, the item is reported as Skip, and the Stop
                                // test after closing still ends the list.
                                fileAction.FileActionReport = eFileActionReport.Skip;

                                notifArgs.Status = ProgressNotificationArgs.eStatus.Skip;
                                notifArgs.Object = fileAction;
                                m_progress_notif(m_Caller, notifArgs);
                            }

                            break;
                        }

                        if (m_bStop)
                        {
                            if (m_progress_notif != null)
                            {
                                fileAction.FileActionReport = eFileActionReport.Abort;
                                notifArgs.Status = ProgressNotificationArgs.eStatus.Abort;
                                notifArgs.Object = fileAction;
                                m_progress_notif(m_Caller, notifArgs);
                            }

                            break;
                        }
                    }
                
                    // close
                    m_BinWriter.Close();
                    // Both files are closed before any delete, because an open handle would make
                    // File.Delete fail.
                    m_BinReader.Close();

                    // The partial destination of a skipped or stopped item is removed, and a
                    // message box appears if that fails. Skip is then cleared so it affects this
                    // file only; Stop leaves the list loop, which still ends with ListTerminated.
                    if (m_bSkip || m_bStop)
                    {
                        try { System.IO.File.Delete(fileAction.DstFileName); }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error: " +ex.Message);
                        }

                        m_bSkip = false;
                        if (m_bStop) break;
                    }
                    else if (m_progress_notif != null)
                    {
                        // SuccessCopy is set first and becomes SuccessMove only after the source
                        // is deleted. If that delete fails, the item becomes Error and gets no
                        // Success event, and the completed copy stays in place.
                        fileAction.FileActionReport = eFileActionReport.SuccessCopy;

                        // A move between drives is this copy, then the source is deleted.
                        if (fileAction.FileAction == eFileAction.Move)
                        {
                            try
                            {
                                System.IO.File.Delete(fileAction.SrcFileName);
                                fileAction.FileActionReport = eFileActionReport.SuccessMove;
                            }
                            catch (Exception ex)
                            {
                                fileAction.FileActionReport = eFileActionReport.Error;

                                notifArgs.Status = ProgressNotificationArgs.eStatus.Error;
                                notifArgs.Value = 0;
                                notifArgs.Object = fileAction;
                                notifArgs.Message = ex.Message;
                                m_progress_notif(m_Caller, notifArgs);
                                notifArgs.Message = String.Empty;
                                continue;
                            }
                        }

                        notifArgs.Status = ProgressNotificationArgs.eStatus.Success;
                        notifArgs.Value = 0;
                        notifArgs.Object = fileAction;
                        m_progress_notif(m_Caller, notifArgs);
                    }
                }
            }

            // Sent after the last item and also after a Stop, so it ends a list whether it
            // finished or was stopped.
            if (m_progress_notif != null)
            {
                notifArgs.Status = ProgressNotificationArgs.eStatus.ListTerminated;
                notifArgs.Value = 0;
                notifArgs.Object = null;
                m_progress_notif(m_Caller, notifArgs);
            }
        }

        //--
        //-- Thread function used in FileActionCompare
        //--
        static void FileActionCompareThread()
        {
            // start
            m_bStop = false;

            int nread1, nread2;

            // Each of the two files gets its own reader and buffer, local to this thread, so the
            // compare never touches the shared copy reader, writer and buffer.
            System.IO.BinaryReader binReader1 = null;
            System.IO.BinaryReader binReader2 = null;
            byte[] Buffer1 = new byte[BUFFERSIZE];
            byte[] Buffer2 = new byte[BUFFERSIZE];

            ProgressNotificationArgs notifArgs = new ProgressNotificationArgs();

            if (m_progress_notif != null)
            {
                notifArgs.Status = ProgressNotificationArgs.eStatus.ListStarted;
                notifArgs.Value = 0;
                notifArgs.Object = null;
                m_progress_notif(m_Caller, notifArgs);
            }

            // Results are OR-ed into CompareResult, so any flags already set on an item before the
            // run remain. FileActionReport is overwritten only on the paths that set it.
            foreach(clsFileActionCompare fileAction in m_FileActionList)
            {
                //-- Notify
                if (m_progress_notif != null)
                {
                    notifArgs.Status = ProgressNotificationArgs.eStatus.Start;
                    notifArgs.Value = 0;
                    notifArgs.Object = fileAction;
                    m_progress_notif(m_Caller, notifArgs);
                }

                //-- test if files still exists
                if ( !(System.IO.File.Exists(fileAction.SrcFileName) &&
                       System.IO.File.Exists(fileAction.DstFileName)))
                {
                    // A missing source or destination skips every other test for this item, and no
                    // Success event is sent for it.
                    fileAction.FileActionReport = eFileActionReport.NotFound;
                    fileAction.CompareResult |= eFileActionCompare.NotFound;
                }
                else
                {
                    //--
                    //-- compare name
                    //--
                    if (m_Filter.CompareName)
                    {
                        // Case-sensitive comparison of the names without their folders.
                        if (Path.GetFileName(fileAction.SrcFileName) != Path.GetFileName(fileAction.DstFileName))
                            fileAction.CompareResult |= eFileActionCompare.NameMismatch;
                    }

                    //--
                    //-- compare Date
                    //--
                    if (m_Filter.CompareDate)
                    {
                        try
                        { 
                            // Last-write times must be exactly equal. An error reading either time
                            // is ignored and leaves TimeMismatch clear.
                            if (System.IO.File.GetLastWriteTime(fileAction.SrcFileName) !=
                                System.IO.File.GetLastWriteTime(fileAction.DstFileName))
                                fileAction.CompareResult |= eFileActionCompare.TimeMismatch;
                        }
                        catch (Exception) {}
                    }

                    //-- Get file sizes
                    long fileSize1 = (new System.IO.FileInfo(fileAction.SrcFileName)).Length;
                    // Both sizes are read regardless of the filter, because the size test and the
                    // content test below both use them.
                    long fileSize2 = (new System.IO.FileInfo(fileAction.DstFileName)).Length;

                    //--
                    //-- compare Size
                    //--
                    if (m_Filter.CompareSize)
                    {
                        //-- notify
                        if (fileSize1 != fileSize2)
                        {
                            // When content is compared too, a size difference decides the outcome:
                            // the item is marked Success with ContentMismatch and NotFound set and
                            // left at once, without reading the files or sending a Success event.
                            // Without a content compare, only SizeMismatch is set.
                            fileAction.CompareResult |= eFileActionCompare.SizeMismatch;

                            // if content is compared too exit here
                            if (m_Filter.CompareContent)
                            {
                                fileAction.FileActionReport = eFileActionReport.Success;
                                fileAction.CompareResult |= eFileActionCompare.ContentMismatch;
                                fileAction.CompareResult |= eFileActionCompare.NotFound;
                                continue;
                            }
                        }
                    }

                    //--
                    //-- compare Content
                    //--
                    if (m_Filter.CompareContent)
                    {
                        //-- test if size are the same 
                        if (fileSize1 != fileSize2)
                        {
                            // Reached with different sizes only when CompareSize is off. The
                            // outcome matches the one above, so files of unequal length are never
                            // read byte by byte.
                            fileAction.FileActionReport = eFileActionReport.Success;
                            fileAction.CompareResult |= eFileActionCompare.ContentMismatch;
                            fileAction.CompareResult |= eFileActionCompare.NotFound;
                            continue;
                        }
                        
                        //---------------------------------------------------
                        // Open out
                        //---------------------------------------------------
                        try
                        {
                            // Both files are opened read-only. If the second open fails, the first
                            // reader is closed before the next item.
                            binReader1 = new System.IO.BinaryReader(new FileStream(fileAction.SrcFileName, FileMode.Open, FileAccess.Read));
                        }
                        catch (Exception ex)
                        {
                            fileAction.FileActionReport = eFileActionReport.Error;

                            notifArgs.Status = ProgressNotificationArgs.eStatus.Error;
                            notifArgs.Value = 0;
                            notifArgs.Object = fileAction;
                            notifArgs.Message = ex.Message;
                            if (m_progress_notif != null)
                                m_progress_notif(m_Caller, notifArgs);
                            notifArgs.Message = ex.Message;
                            continue;
                        }
                        //---------------------------------------------------
                        // Open out
                        //---------------------------------------------------
                        try
                        {
                            binReader2 = new System.IO.BinaryReader(new FileStream(fileAction.DstFileName, FileMode.Open, FileAccess.Read));
                        }
                        catch (Exception ex)
                        {
                            fileAction.FileActionReport = eFileActionReport.Error;

                            notifArgs.Status = ProgressNotificationArgs.eStatus.Error;
                            notifArgs.Value = 0;
                            notifArgs.Object = fileAction;
                            notifArgs.Message = ex.Message;
                            if (m_progress_notif != null)
                                m_progress_notif(m_Caller, notifArgs);
                            notifArgs.Message = ex.Message;
                            binReader1.Close();
                            continue;
                        }

                        // lpos counts the bytes compared and found equal so far. After a mismatch
                        // it holds the offset of the first differing byte: 32770 when the files
                        // differ at the third byte of the second chunk.
                        Int64 lpos = 0;
                        while((nread1 = binReader1.Read(Buffer1, 0, BUFFERSIZE)) > 0)
                        {
                            // The destination is read in step with the source. Both have the same
                            // length on this path, and only the first min(nread1, nread2) bytes of
                            // each chunk are compared.
                            nread2 = binReader2.Read(Buffer2, 0, BUFFERSIZE);

                            if (m_progress_notif != null)
                            {
                                // The percentage uses lpos from before this chunk is compared, so
                                // it trails by one chunk; for a 65536-byte file the last Running
                                // value sent is 50. It is sent only when it differs from the last
                                // value, which Start reset to 0.
                                long done = lpos*100L/ binReader1.BaseStream.Length;
                                if (done != notifArgs.Value)
                                {
                                    notifArgs.Status = ProgressNotificationArgs.eStatus.Running;
                                    notifArgs.Value = done; 
                                    notifArgs.Object = fileAction;
                                    m_progress_notif(m_Caller, notifArgs);
                                }
                            }

                            long mins = Math.Min(nread1, nread2);
                            int c;
                            for (c = 0; c < mins; c++)
                            {
                                //-- check contents size limit
                                if (m_Filter.CompareContentSizeLimit > 0 &&
                                    lpos >= m_Filter.CompareContentSizeLimit)
                                {
                                    // stop also the main loop
                                    break;
                                }
                            
                                if (Buffer1[c] != Buffer2[c])
                                {
                                    fileAction.CompareResult |= eFileActionCompare.ContentMismatch;
                                    break;
                                }
                            
                                lpos++;
                            }
                            
                            //-- check contents size limit
                            if (m_Filter.CompareContentSizeLimit > 0 &&
                                lpos >= m_Filter.CompareContentSizeLimit)
                            {
                                // stop also the main loop
                                if (lpos < fileSize1)
                                {
                                    // With a limit, only that many bytes are compared, and
                                    // NotFound is added when the limit stopped the compare short
                                    // of the source size. For a limit of 1000 and a 5000-byte
                                    // file, lpos stops at 1000 and the flag is set; an 800-byte
                                    // file never reaches the limit.
                                    fileAction.CompareResult |= eFileActionCompare.NotFound;
                                }
                                break;
                            }

                            // skip if found already a mismatch
                            if ((fileAction.CompareResult & eFileActionCompare.ContentMismatch) != 0) break;

                            //-- notify if is asked to skip this
                            if (m_bSkip)
                            {
                                //-- update 
                                if (m_progress_notif != null)
                                {
                                    // Skip ends only this item's compare, and nothing is deleted.
                                    // The Skip event does not set Object, which still holds this
                                    // item from the Start or Running event.
                                    fileAction.FileActionReport = eFileActionReport.Skip;
                                    notifArgs.Status = ProgressNotificationArgs.eStatus.Skip;
                                    m_progress_notif(m_Caller, notifArgs);
                                }

                                break;
                            }

                            if (m_bStop)
                            {
                                if (m_progress_notif != null)
                                {
                                    fileAction.FileActionReport = eFileActionReport.Abort;
                                    notifArgs.Status = ProgressNotificationArgs.eStatus.Abort;
                                    notifArgs.Object = fileAction;
                                    m_progress_notif(m_Caller, notifArgs);
                                }

                                break;
                            }
                        }
                
                        // close
                        binReader2.Close();
                        binReader1.Close();

                        // After a skip or stop no Success is sent, and Stop also leaves the list
                        // loop. An item whose content compare ran to its end, hit a mismatch or
                        // reached the limit gets Success whether or not the files matched;
                        // CompareResult tells which.
                        if (m_bSkip || m_bStop)
                        {
                            m_bSkip = false;
                            if (m_bStop) break;
                        }
                        else if (m_progress_notif != null)
                        {
                            fileAction.FileActionReport = eFileActionReport.Success;

                            notifArgs.Status = ProgressNotificationArgs.eStatus.Success;
                            notifArgs.Value = 0;
                            notifArgs.Object = fileAction;
                            m_progress_notif(m_Caller, notifArgs);
                        }

                    }
                }
            }

            // Sent even when no item used the content compare and so no Success event was raised.
            if (m_progress_notif != null)
            {
                notifArgs.Status = ProgressNotificationArgs.eStatus.ListTerminated;
                notifArgs.Value = 0;
                notifArgs.Object = null;
                m_progress_notif(m_Caller, notifArgs);
            }
        }

        //--
        //-- CheckIfIsTextFile
        //--
        public static bool CheckIfIsTextFile(string filename)
        {
            int nread;
            // Classifies a file from its first chunk only (at most 32768 bytes). Bytes 32 and
            // above, which include all of 128–255, plus TAB, LF and CR count as text, and a text
            // share above 90% in integer percent means true: 91 text bytes out of 100 give 91 >
            // 90, true, while 90 give false.
            int TextBytes = 0;
            int NonTextBytes = 0;
            BinaryReader reader;

            byte[] Buffer = new byte[BUFFERSIZE];
            try
            {
                reader = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
            }
            catch (Exception)
            {
                // A file that can't be opened counts as not text.
                return false;
            }
            // Read may return fewer bytes than asked, so nread, not the buffer size, bounds the
            // scan.
            nread = reader.Read(Buffer, 0, BUFFERSIZE);
            
            for (int i=0; i < nread; i++)
            {
                if (Buffer[i] >= 32 || Buffer[i] == 13 || Buffer[i] == 10 || Buffer[i]==9)
                    TextBytes++;
                else
                    NonTextBytes++;
            }
            
            // close
            reader.Close();

            // An empty file gives nread 0 and counts as not text. Returning here also avoids
            // dividing by zero below.
            if (nread <= 0) return false;

            return (TextBytes*100/nread > 90);
        }

        //--
        //-- LoadAsTextFile
        //--
        public static ArrayList LoadAsTextFile(string filename, ref int max_line_length)
        {
            // Splits a file into lines of printable ASCII and records where each line starts.
            // max_line_length is reset to 0 and returns the longest line's length in characters,
            // with each tab counted as four. A file that can't be opened shows a message box and
            // yields an empty list.
            long nread;
            BinaryReader reader;
            byte[] Buffer = new byte[BUFFERSIZE];
            ArrayList lines = new ArrayList();

            // l is the file offset of the current buffer's first byte, so l+i is an absolute byte
            // offset, and each line's start is the file offset of a printable byte.
            Int64 l = 0;
            Int64 start = 0;
            // bSkip is true after a line break until the next printable byte. It makes a run of
            // CR, LF and NUL end one line only, so blank lines are never stored.
            Boolean bSkip = false;
            byte chr;
            byte LastChr = 0;
            StringBuilder sb = new StringBuilder();
            max_line_length = 0;

            try
            {
                reader = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " +ex.Message);
                return lines;
            }
            start = l = 0;
            while ((nread = reader.Read(Buffer, 0, BUFFERSIZE)) > 0)
            {
                for (int i=0; i < nread; i++)
                {
                    chr = Buffer[i];

                    //-- OEM, ANSI only
                    if (chr >=32 && chr < 128)
                    {
                        // After a break, the start is taken at the first printable byte even if
                        // tab spaces are already in the builder, so a line that begins with a tab
                        // records the offset of its first visible character.
                        if (sb.Length == 0 || bSkip)
                            start = l+i;

                        sb.Append(Convert.ToChar(chr));

                        bSkip = false;
                    }
                    //-- CR
                    else if (chr == 13 || chr == 0 || chr == 10)
                    {
                        // Bytes a b CR LF c d give (0, "ab") here and, after the final flush, (4,
                        // "cd"); the LF finds bSkip set and adds nothing. A line holding only tabs
                        // is not stored, because bSkip is still set at its break, so its spaces
                        // stay in the builder and lead the next line.
                        if (!bSkip && sb.Length > 0)
                        {
                            lines.Add(new clsRowTextInfo(start, sb.ToString()));
                            if (sb.Length > max_line_length)
                                max_line_length = sb.Length;
                            sb.Length = 0;
                        }
                        bSkip = true;
                    }
                    //-- TAB
                    else if (chr == 9)
                    {
                        // only if the previous char wasn't a tab
                        if (LastChr != 9)
                        {
                            // A run of tabs expands to four spaces only once, because each tab
                            // after the first sees LastChr equal to 9.
                            sb.Append("    ");
                        }
                    }
                    // Other control codes and bytes 128–255 match no branch and are dropped
                    // without ending the line. They still update LastChr, so a dropped byte
                    // between two tabs lets the second tab expand again.
                    LastChr = chr;
                }
                l += nread;
            };

            //-- add the last
            if (sb.Length > 0)
            {
                // A file that doesn't end with a break leaves its last line in the builder, and it
                // is flushed here; without this step that line would be lost.
                lines.Add(new clsRowTextInfo(start, sb.ToString()));
                    if (sb.Length > max_line_length)
                        max_line_length = sb.Length;
            }
            // close
            reader.Close();

            return lines;
        }
        
        
        
    }
}
