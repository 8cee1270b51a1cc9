/*
 * Two hex views are shown side by side so that two files can be compared byte by byte, with
 * searches for the next or previous equal or different byte and a count of all differing bytes. On
 * load, each view is linked to the other's navigator, and a container wraps both navigators to run
 * the comparisons. Cell, offset and view-mode events from either view can be mirrored onto the
 * other when Sync View is checked. Long operations share the bRunning and bStop flags: bRunning
 * blocks re-entry and file changes while a search runs, and bStop, set by the Stop button, is
 * passed back through the progress callbacks to end the scan. Results and interruptions appear in
 * a banner that a one-second timer hides after a few ticks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using bririRo.FileTools;
using zaldaRex;
using bririRo;

namespace ArkFinder
{
    public partial class frmFileCompare : Form
    {
        /// <summary>
        /// Built in Load from both views' navigators; every search and count goes through it, so it
        /// stays null until the form has loaded.
        /// </summary>
        private clsFileNavigatorContainer m_FileNavigatorContainer = null;
        /// <summary>
        /// Wraps the static ProgressMonitor. It is handed to each container call, and the container
        /// reports progress and reads back the stop request through it.
        /// </summary>
        private miravelArgs.ProgressEventDelegate progress_monitor = new miravelArgs.ProgressEventDelegate(ProgressMonitor);
        /// <summary>
        /// Shared by both views. A click in either view sets it, and each search starts one byte
        /// past (forward) or before (backward) it, then stores the address found.
        /// </summary>
        private long m_SearchPositionStart = 0;
        /// <summary>
        /// Set only by the Stop button and read by the progress callbacks. DifferenceNavigator and
        /// btnCountDiff_Click clear it when they end, so a request never carries over to the next
        /// run.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// True while a search or count is inside the container call; open, close, info and closing
        /// requests are refused while it is set.
        /// </summary>
        private bool bRunning = false;
        /// <summary>
        /// Counts timer ticks since the banner was last shown; compared with m_totSeconds in
        /// timer1_Tick.
        /// </summary>
        private int m_cntSeconds = 0;
        private int m_totSeconds = 6;

        private string msgNoMoreOccurrence = "No more occurrence";
        private string msgInterrupted = "***INTERRUPTED***";

        /// <summary>
        /// 1024 × 1024 bytes, the largest file size accepted in demo mode.
        /// </summary>
        private static int Size1MB = 1048576;

                     

        public frmFileCompare()
        {
            // With TopLevel false and Dock Fill, the form can be hosted as a child control that
            // fills its parent, not as a separate window.
            TopLevel = false;
            Dock = DockStyle.Fill;

            InitializeComponent();
        }

        private void frmFileCompare_Load(object sender, EventArgs e)
        {

            // Each view gets the other's navigator as its external one, and the comparison
            // colouring depends on that link; it is done in Load because the views exist only
            // after InitializeComponent.
            miravelDataView1.FileNavigatorExternal = miravelDataView2.FileNavigator;
            miravelDataView2.FileNavigatorExternal = miravelDataView1.FileNavigator;

         
           // The form itself is passed in, and ProgressMonitor casts its sender back to
           // frmFileCompare, so the container must report progress with this form as sender.
           m_FileNavigatorContainer = new clsFileNavigatorContainer(this, miravelDataView1.FileNavigator, miravelDataView2.FileNavigator);

            toolTip.SetToolTip(btnCountDiff, "Count differences between files");
            toolTip.SetToolTip(btnFileInfo1, "File Information");
            toolTip.SetToolTip(btnFileInfo2, "File Information");
            toolTip.SetToolTip(btnPrevDiff, "Search previous different byte");
            toolTip.SetToolTip(btnNextDiff, "Search next different byte");
            toolTip.SetToolTip(btnPrevEqual, "Search previous equal byte");
            toolTip.SetToolTip(btnNextEqual, "Search next equal byte");
            toolTip.SetToolTip(btnFileOpen1, "Open File");
            toolTip.SetToolTip(btnFileOpen2, "Open File");
            toolTip.SetToolTip(btnFileClose1, "Close File");
            toolTip.SetToolTip(btnFileClose2, "Close File");


            toolTip.SetToolTip(btnStop, "Stop current process");


        }

        /// <summary>
        /// Lets the hosting code see whether a search or count is under way, for example before it
        /// swaps files with SetFile1 or SetFile2.
        /// </summary>
        public bool IsRunning()
        {

            return bRunning;
        }

        

        #region EVENT HANDLER for 1st DATAVIEW
        /// <summary>
        /// miravelDataView1 EVENT HANDLER: Cell Enter event
        /// </summary>
        private void miravelDataView1_CellEnterEvent(object sender, miravelDataView.CellInfoEventArgs e)
        {
            // Either view's cursor fills the same four info labels; with Sync View on, the other
            // view's cursor follows to the same address.
            ShowCellInfo(e);
            if (chkSyncView.Checked)
               miravelDataView2.SyncCursor(e.Address, true);
        }

        /// <summary>
        /// miravelDataView1 EVENT HANDLER: Cell Leave event
        /// </summary>
        private void miravelDataView1_CellLeaveEvent(object sender, miravelDataView.CellInfoEventArgs e)
        {
            ClearCellInfo();
        }
        
        /// <summary>
        /// miravelDataView1 EVENT HANDLER: Cell Click event
        /// </summary>
        private void miravelDataView1_CellClickEvent(object sender, miravelDataView.CellInfoEventArgs e)
        {
            // A clicked byte becomes the origin for the next search, whichever view it was clicked
            // in.
            m_SearchPositionStart = e.Address;

        }


        /// <summary>
        /// miravelDataView1 EVENT HANDLER: File Name changed
        /// </summary>
        private void miravelDataView1_FileNameChanged(object sender, miravelDataView.FileNameChangedEventArgs e)
        {
            // The check runs after the view has opened the file, so an oversized file in demo mode
            // is closed again and no name is shown.
            if ( clsActivation.IsDemo() && miravelDataView1.FileNavigator.GetFileSize() > Size1MB )
            {
                clsMessage.Message(clsMessage.msgFileSizeLimitDemoMode);
                miravelDataView1.CloseFile();
                return;
            }
            
            // Keeps only the part after the last backslash, so "C:\data\a.bin" shows as "a.bin". A
            // name without a backslash (-1) or with one only at index 0 is shown whole.
            int pos = e.FileName.LastIndexOf("\\");
            if (pos > 0)
                txtFileName1.LabelText = e.FileName.Substring(pos + 1);
            else
                txtFileName1.LabelText = e.FileName;

            // The other view is redrawn because its colours are based on this view's navigator,
            // which now holds a new file.
            miravelDataView2.RefreshView();

        }

        
        /// <summary>
        /// miravelDataView1 EVENT HANDLER: Offset changed 
        /// </summary>
        private void miravelDataView1_OffsetChanged(object sender, miravelDataView.OffsetChangedEventArgs e)
        {
            if (chkSyncView.Checked)
            {
                // Passes the scroll position on, so both views show the same range of bytes while
                // Sync View is checked.
                miravelDataView2.SyncSeekView(e.Offset,e.LineNum,e.UseLine);
            }
        }
                


        /// <summary>
        /// miravelDataView1 EVENT HANDLER: Progress monitor
        /// </summary>
        private void miravelDataView1_Progress(object sender, miravelArgs.ProgressEventArgs e)
        {
            // If a stop was requested, the view's running operation is told to stop, and the
            // request and running flag are cleared so the next operation starts clean.
            if (bStop)
            {
                e.Stop = true;
                bStop = false;
                bRunning = false;
                ShowDelayedMessage(msgInterrupted);
            }
        }


        /// <summary>
        /// miravelDataView1 EVENT HANDLER: View Mode changed 
        /// </summary>
        private void miravelDataView1_ViewModeChanged(object sender, miravelDataView.ViewModeChangedEventArgs e)
        {
            // The display mode is copied across so both panes always show bytes in the same
            // format.
            miravelDataView2.ViewModeExt = e.ViewMode;
        }


        #endregion

        #region EVENT HANDLER for 2nd DATAVIEW
        /// <summary>
        /// miravelDataView2 EVENT HANDLER: Cell Click event
        /// </summary>
        private void miravelDataView2_CellClickEvent(object sender, miravelDataView.CellInfoEventArgs e)
        {
            m_SearchPositionStart = e.Address;

        }
    
        /// <summary>
        /// miravelDataView2 EVENT HANDLER: Cell Enter event
        /// </summary>
        private void miravelDataView2_CellEnterEvent(object sender, miravelDataView.CellInfoEventArgs e)
        {
            ShowCellInfo(e);
            if (chkSyncView.Checked)
                miravelDataView1.SyncCursor(e.Address, true);
        }

        /// <summary>
        /// miravelDataView2 EVENT HANDLER: Cell Leave event
        /// </summary>
        private void miravelDataView2_CellLeaveEvent(object sender, miravelDataView.CellInfoEventArgs e)
        {
            ClearCellInfo();
        }

        /// <summary>
        /// miravelDataView2 EVENT HANDLER: File Name changed
        /// </summary>
        private void miravelDataView2_FileNameChanged(object sender, miravelDataView.FileNameChangedEventArgs e)
        {
            if (clsActivation.IsDemo() && miravelDataView2.FileNavigator.GetFileSize() > Size1MB)
            {
                clsMessage.Message(clsMessage.msgFileSizeLimitDemoMode);
                miravelDataView2.CloseFile();
                return;
            }  
            
            int pos = e.FileName.LastIndexOf("\\");
            if (pos > 0)
                txtFileName2.LabelText = e.FileName.Substring(pos + 1);
            else
                txtFileName2.LabelText = e.FileName;

            miravelDataView1.RefreshView();
        }

        /// <summary>
        /// miravelDataView2 EVENT HANDLER: Offset changed 
        /// </summary>
        private void miravelDataView2_OffsetChanged(object sender, miravelDataView.OffsetChangedEventArgs e)
        {
            if (chkSyncView.Checked)
            {
                miravelDataView1.SyncSeekView(e.Offset, e.LineNum, e.UseLine);
            }
        }

        /// <summary>
        /// miravelDataView2 EVENT HANDLER: Progress monitor
        /// </summary>
        private void miravelDataView2_Progress(object sender, miravelArgs.ProgressEventArgs e)
        {
            // Same stop handling as the first view, except that bRunning is left as it is.
            if (bStop)
            {
                e.Stop = true;
                bStop = false;
                ShowDelayedMessage(msgInterrupted);
            }
        }


        /// <summary>
        /// miravelDataView2 EVENT HANDLER: View Mode changed 
        /// </summary>
        private void miravelDataView2_ViewModeChanged(object sender, miravelDataView.ViewModeChangedEventArgs e)
        {
            miravelDataView1.ViewModeExt = e.ViewMode;
        }

        #endregion

        private void ShowCellInfo(miravelDataView.CellInfoEventArgs e)
        {
            // Address and byte are shown in hex with no padding and in decimal, so address 255
            // shows as "FF" and "255".
            txtHexAddress.LabelText = string.Format("{0:X}", e.Address);
            txtDecAddress.LabelText = string.Format("{0}", e.Address);
            txtHexValue.LabelText = string.Format("{0:X}", e.Byte);
            txtDecValue.LabelText = string.Format("{0}", e.Byte);
        }

        private void ClearCellInfo()
        {
            txtHexAddress.LabelText = "";
            txtDecAddress.LabelText = "";
            txtHexValue.LabelText = "";
            txtDecValue.LabelText = "";
        }



        /// <summary>
        /// Static so it can initialise the progress_monitor field. The form it acts on is taken
        /// from sender.
        /// </summary>
        private static void ProgressMonitor(object sender, miravelArgs.ProgressEventArgs e)
        {
            frmFileCompare form = (frmFileCompare)sender;

            // Type 0 is a progress step; any other type is handled as the end of the operation and
            // resets the bar and banner.
            if (e.Type == 0)
            {
                // The cast binds before %, so the value is truncated and wrapped into 0–99; 250.7
                // becomes 250, and then 50.
                form.progressBar.Value = (int)e.Value % 100;

                if (form.bStop)
                {
                    // Hands the stop request back to the running operation and shows the
                    // interruption banner; DoEvents lets the form repaint it while the loop is
                    // still running.
                    e.Stop = form.bStop;
                    form.ShowDelayedMessage(form.msgInterrupted);
                    Application.DoEvents();
                }
            }
            else
            {
                // Hides any banner and restarts the tick counter and timer, and sets the bar back
                // to zero for the next run.
                form.txtMessage.Visible = false;
                form.m_cntSeconds = 0;
                form.timer1.Start();
                form.progressBar.Value = 0;
            }

        }


        private void btnPrevEqual_Click(object sender, EventArgs e)
        {
            DifferenceNavigator(clsFileNavigator.eComparingMethod.GET_EQUAL_BACKWARD);
        }

        private void btnPrevDiff_Click(object sender, EventArgs e)
        {
            DifferenceNavigator(clsFileNavigator.eComparingMethod.GET_DIFF_BACKWARD);
        }

        private void btnNextEqual_Click(object sender, EventArgs e)
        {
            DifferenceNavigator(clsFileNavigator.eComparingMethod.GET_EQUAL_FORWARD);
        }

        private void btnNextDiff_Click(object sender, EventArgs e)
        {
            DifferenceNavigator(clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD);
        }


        /// <summary>
        /// Runs one blocking search in the chosen direction and for the chosen match kind. The
        /// start position is moved first, then both cursors jump to the result.
        /// </summary>
        private void DifferenceNavigator(clsFileNavigator.eComparingMethod method)
        {
            // Refuses to start while another search or count runs, and requires files in both
            // views.
            if (bRunning)
                return;

            if (!CheckIfFilesOpen())
                return;

            bRunning = true;

            progressBar.Visible = true;

            btnStop.Visible = true;
            // The pre-increment or pre-decrement makes the search skip the current byte; from 10,
            // a forward search starts at 11 and a backward one at 9. The result replaces
            // m_SearchPositionStart.
            if(method == clsFileNavigator.eComparingMethod.GET_EQUAL_FORWARD || method == clsFileNavigator.eComparingMethod.GET_DIFF_FORWARD)
                m_SearchPositionStart =  m_FileNavigatorContainer.SeekComparingBytes(++m_SearchPositionStart, method, progress_monitor);
            else
                m_SearchPositionStart = m_FileNavigatorContainer.SeekComparingBytes(--m_SearchPositionStart, method, progress_monitor);

            bRunning = false;
            progressBar.Visible = false;
            btnStop.Visible = false;

            // Captured before the -1 reset below, so the views are moved to the search result
            // itself.
            long address = m_SearchPositionStart;

            // -1 means nothing was found. The "no more" banner is shown only when the user did not
            // stop the search, and the origin goes back to the start of the file.
            if (m_SearchPositionStart == -1 && !bStop)
            {
                ShowDelayedMessage(msgNoMoreOccurrence);
                m_SearchPositionStart = 0;
            }

            miravelDataView1.SeekCursor(address);
            miravelDataView2.SeekCursor(address);

            miravelDataView1.RefreshView();
            miravelDataView2.RefreshView();
            // Cleared last, after the -1 check has read it, so a stop request affects only this
            // search.
            bStop = false;

        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        /// <summary>
        /// Counts every differing byte in one blocking call, with the same guard, Stop button and
        /// progress bar as the searches.
        /// </summary>
        private void btnCountDiff_Click(object sender, EventArgs e)
        {
            if (bRunning)
                return;

            if (!CheckIfFilesOpen())
                return;

            // Cleared before the run, so an earlier stop click made while idle cannot cut this
            // count short.
            bStop = false;

            btnStop.Visible = true;
            
            bRunning = true;

            progressBar.Visible = true;

            txtMessage.Visible = false;

            long diffBytes = m_FileNavigatorContainer.CountDifferentBytes(progress_monitor);

            btnStop.Visible = false;
            bRunning = false;
            progressBar.Visible = false;

            // bStop is still set if Stop was pressed during the count, and then the partial total
            // is not shown. "#,0" adds group separators, so 1234567 appears as 1,234,567 in an
            // English culture.
            if(bStop)
                ShowDelayedMessage(msgInterrupted);
            else
                ShowDelayedMessage(string.Format("Different Bytes: {0:#,0}", diffBytes));


            bStop = false;
        }

        private void btnFileOpen1_Click(object sender, EventArgs e)
        {
            if (bRunning)
                return;

            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Filter = "All files (*.*)|*.*";
            fileDialog.InitialDirectory = clsConfig.LastSrcPath;
            fileDialog.Title = "Select File to Compare";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The size is checked before the file reaches the view; FileNameChanged checks it
                // again once the file is open.
                if (clsActivation.IsDemo() && new System.IO.FileInfo(fileDialog.FileName).Length > Size1MB)
                {
                    clsMessage.Message(clsMessage.msgFileSizeLimitDemoMode);
                    return;
                }

                miravelDataView1.FileName = fileDialog.FileName;

            }
        }

        /// <summary>
        /// Lets code outside the form load the left pane, with the same running guard and demo size
        /// limit as the Open button.
        /// </summary>
        public void SetFile1(string filename)
        {
            if (bRunning)
                return;

            if (clsActivation.IsDemo() && new System.IO.FileInfo(filename).Length > Size1MB)
            {
                clsMessage.Message(clsMessage.msgFileSizeLimitDemoMode);
                return;
            }
 
                miravelDataView1.FileName = filename;

        }

        /// <summary>
        /// Closes the left file from outside the form and clears its name label, as the Close
        /// button does.
        /// </summary>
        public void UnSetFile1()
        {
            if (bRunning)
                return;

   
                miravelDataView1.CloseFile();

                txtFileName1.LabelText = "";


        }


        private void btnFileClose1_Click(object sender, EventArgs e)
        {
            if (bRunning)
                return;

            miravelDataView1.CloseFile();

            txtFileName1.LabelText = "";
            
        }

        private void btnFileOpen2_Click(object sender, EventArgs e)
        {
            if (bRunning)
                return;

            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Filter = "All files (*.*)|*.*";
            fileDialog.InitialDirectory = clsConfig.LastSrcPath;
            fileDialog.Title = "Select File to Compare";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                if (clsActivation.IsDemo() && new System.IO.FileInfo(fileDialog.FileName).Length > Size1MB)
                {
                    clsMessage.Message(clsMessage.msgFileSizeLimitDemoMode);
                    return;
                }

                miravelDataView2.FileName = fileDialog.FileName;

            }
                   

        }

        private void btnFileClose2_Click(object sender, EventArgs e)
        {
            if (bRunning)
                return;

            miravelDataView2.CloseFile();

            txtFileName2.LabelText = "";
        }

        public void SetFile2(string filename)
        {
            if (bRunning)
                return;

             if (clsActivation.IsDemo() && new System.IO.FileInfo(filename).Length > Size1MB)
             {
                 clsMessage.Message(clsMessage.msgFileSizeLimitDemoMode);
                 return;
             }

             miravelDataView2.FileName = filename;
            
        }

        public void UnSetFile2()
        {
            if (bRunning)
                return;

            miravelDataView2.CloseFile();

            txtFileName2.LabelText = "";
        }


        private void btnFileInfo1_Click(object sender, EventArgs e)
        {
            if (bRunning)
                return;

            if (!miravelDataView1.FileNavigator.IsOpen())
            {
                clsMessage.Message("No file selected");
                return;
            }
           
            // The dialog is modal, so Dispose runs only after the user closes it.
            frmFileInfo fileInfo = new frmFileInfo(miravelDataView1.FileName);
            fileInfo.ShowDialog();
            fileInfo.Dispose();

        }

        private void btnFileInfo2_Click(object sender, EventArgs e)
        {
            if (bRunning)
                return;

            if (!miravelDataView2.FileNavigator.IsOpen())
            {
                clsMessage.Message("No file selected");
                return;
            }
           
            frmFileInfo fileInfo = new frmFileInfo(miravelDataView2.FileName);
            fileInfo.ShowDialog();
            fileInfo.Dispose();
        }
 

        private void timer1_Tick(object sender, EventArgs e)
        {
  

            // The post-increment compares the old count, so with m_totSeconds 6 the banner hides
            // on the eighth tick, about eight seconds at the one-second interval.
            if (m_cntSeconds++ > m_totSeconds)
            {
                timer1.Stop();
                txtMessage.Visible = false;
            }


        }

        private void ShowDelayedMessage(string msg)
        {
            txtMessage.LabelText = msg;
            txtMessage.Visible = true;

            // Resetting the counter gives each new message the full display time, even if an
            // earlier one is still showing.
            m_cntSeconds = 0;
            timer1.Start();
        }

        private void frmFileCompare_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both views must hold an open file; if not, the user is told and the caller returns
        /// without starting.
        /// </summary>
        private bool CheckIfFilesOpen()
        {
            if (!miravelDataView1.FileNavigator.IsOpen() || !miravelDataView2.FileNavigator.IsOpen())
            {
                clsMessage.Message("Select 2 files to compare");
                return false;
            }

            return true;

        }


        private void frmFileCompare_Enter(object sender, EventArgs e)
        {
        }

        private void frmFileCompare_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Closing is cancelled while a search or count runs.
        /// </summary>
        private void frmFileCompare_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsRunning())
            {
                MessageBox.Show("run qui");
                clsMessage.Warning(clsMessage.msgProcessRunning);
                
                e.Cancel = true;
            }
        }


    }
}
