/*
 * Runs one delete, copy or move over a list of clsFileElement items in a small modal progress
 * window. The work starts when the form is first shown. Deleting runs on the UI thread, pumping
 * messages after each file. Copying and moving build a list of clsFileAction items and hand it to
 * clsFileTools.FileActionCopy, which reports back through CopyProgress. Setting DialogResult ends
 * the dialog: Cancel when the user declines or picks no folder, OK when the work finishes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using bririRo.FileTools;
using Microsoft.VisualBasic.FileIO;

namespace ArkFinder
{
    public enum fileOperations
    {
        fileDelete,
        fileCopy,
        fileMove
    }

    /// <summary>
    /// Deletes, copies or moves the checked files, showing the progress; DialogResult is OK once
    /// done.
    /// </summary>
    internal class frmFileOperations : Form
    {
        private ArrayList m_Files;
        private fileOperations m_Operation;
        private ArrayList m_ActionList = new ArrayList();
        private Label lblFile;
        private ProgressBar progressBar;
        private Button btnStop;

        public frmFileOperations(ArrayList files, fileOperations operation)
        {
            m_Files = files;
            m_Operation = operation;

            Text = operation == fileOperations.fileDelete ? "Delete" : operation == fileOperations.fileCopy ? "Copy" : "Move";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 90);

            lblFile = new Label();
            lblFile.Location = new Point(10, 8);
            lblFile.Size = new Size(440, 18);
            Controls.Add(lblFile);

            progressBar = new ProgressBar();
            progressBar.Location = new Point(10, 30);
            progressBar.Size = new Size(440, 16);
            Controls.Add(progressBar);

            btnStop = new Button();
            btnStop.Text = "Stop";
            btnStop.Location = new Point(375, 56);
            btnStop.Enabled = false;
            btnStop.Click += new EventHandler(btnStop_Click);
            Controls.Add(btnStop);
        }

        /// <summary>
        /// Starting the work here rather than in the constructor lets the window appear first, so
        /// its label and bar can be updated.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_Operation == fileOperations.fileDelete)
                DeleteFiles();
            else
                CopyFiles();
        }

        private void DeleteFiles()
        {
            // When DeleteWithoutAsking is set, no confirmation is asked.
            if (!clsConfig.DeleteWithoutAsking &&
                clsMessage.Question(string.Format("Delete {0} files ?", m_Files.Count)) == DialogResult.No)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            int index = 0;
            foreach (clsFileElement element in m_Files)
            {
                string filename = element.m_fi.FullName;
                lblFile.Text = filename;
                // The bar shows the percentage done before this file: with 4 files it reads 0, 25,
                // 50 and 75. An empty list never enters the loop, so there is no division by zero.
                progressBar.Value = index++ * 100 / m_Files.Count;
                // Lets the label and bar repaint between files, since this loop runs on the UI
                // thread.
                Application.DoEvents();
                try
                {
                    // DeletePermanently removes the file outright. Otherwise the VisualBasic
                    // FileSystem sends it to the recycle bin and shows only error dialogs.
                    if (clsConfig.DeletePermanently)
                        File.Delete(filename);
                    else
                        FileSystem.DeleteFile(filename, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                    if (clsConfig.LogCopyMoveDelete) clsLogFile.Write(string.Format("DELETED FILE: {0}", filename));
                }
                catch (Exception ex)
                {
                    // A failure on one file is logged when LogErrors is set, and the loop goes on
                    // to the next file.
                    if (clsConfig.LogErrors) clsLogFile.Write(string.Format("DELETING ERROR: {0} ON FILE {1}", ex.Message, filename));
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The destination folder, or null when none was chosen.
        /// </summary>
        protected virtual string AskDestinationPath()
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Select destination path";
            // Opens the browser at the last folder used, which CopyFiles stores after each folder
            // is chosen.
            dialog.SelectedPath = clsConfig.LastDstPath;
            string path = dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            dialog.Dispose();
            return path;
        }

        private void CopyFiles()
        {
            string path = AskDestinationPath();
            if (path == null)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            // Saved before any copy starts, so the folder is remembered even if the copy is
            // stopped.
            clsConfig.LastDstPath = path;

            eFileAction action = m_Operation == fileOperations.fileMove ? eFileAction.Move : eFileAction.Copy;
            foreach (clsFileElement element in m_Files)
                m_ActionList.Add(new clsFileAction(element.m_fi.FullName, Path.Combine(path, element.m_fi.Name), action));

            clsFileTools.OverWriteWithoutAsking(clsConfig.OverWriteWithoutAsking);
            clsFileTools.AutomaticRename(clsConfig.AutomaticRename);
            btnStop.Enabled = true;
            // DialogResult is set later by CopyProgress, when it receives ListTerminated, not
            // here.
            clsFileTools.FileActionCopy(this, m_ActionList, new miravelArgs.ProgressNotificationDelegate(CopyProgress));
        }

        /// <summary>
        /// Called from clsFileTools's thread: the form is updated through BeginInvoke.
        /// </summary>
        private bool CopyProgress(object sender, miravelArgs.ProgressNotificationArgs e)
        {
            clsFileAction fileAction = e.Object as clsFileAction;
            switch (e.Status)
            {
                case miravelArgs.ProgressNotificationArgs.eStatus.Copyng:
                    // Value holds the percentage for the current file. It is copied to a local so
                    // the queued delegate uses this notice's number.
                    int percent = (int)e.Value;
                    // BeginInvoke queues the update on the UI thread without blocking the caller's
                    // thread.
                    BeginInvoke((MethodInvoker)delegate { progressBar.Value = percent; });
                    break;
                case miravelArgs.ProgressNotificationArgs.eStatus.Success:
                    if (clsConfig.LogCopyMoveDelete)
                        clsLogFile.Write(string.Format("{0} FILE: {1} TO {2}", fileAction.FileAction == eFileAction.Move ? "MOVED" : "COPIED", fileAction.SrcFileName, fileAction.DstFileName));
                    // After a file is copied or moved, the label shows its destination name.
                    string name = fileAction.DstFileName;
                    BeginInvoke((MethodInvoker)delegate { lblFile.Text = name; });
                    break;
                case miravelArgs.ProgressNotificationArgs.eStatus.Skip:
                    if (clsConfig.LogWarnings) clsLogFile.Write(string.Format("SKIPPED FILE: {0} ({1})", fileAction.SrcFileName, fileAction.FileActionReport));
                    break;
                case miravelArgs.ProgressNotificationArgs.eStatus.Error:
                    if (clsConfig.LogErrors) clsLogFile.Write(string.Format("COPYING ERROR: {0} ON FILE {1}", e.Message, fileAction.SrcFileName));
                    break;
                case miravelArgs.ProgressNotificationArgs.eStatus.ListTerminated:
                    // DialogResult is set on the UI thread, which ends the modal dialog with OK.
                    BeginInvoke((MethodInvoker)delegate { DialogResult = DialogResult.OK; });
                    break;
            }
            return true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            clsFileTools.Stop();
        }
    }
}
