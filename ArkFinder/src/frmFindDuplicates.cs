/*
 * Finds groups of duplicate files under the listed folders and shows them in a grid, where files
 * can be checked and then deleted, copied or moved. Start checks the options, copies them into
 * m_Filter and calls FindDuplicates, which runs on the window's own thread. FindDuplicates lists
 * files through GetFileListInDirectory, compares each unclaimed file with the rest, and hangs each
 * match on the first file's m_duplicateList. The window stays responsive only because the loops
 * call Application.DoEvents, so bRunning guards the other buttons and every loop polls m_bStop,
 * which Stop sets. Progress goes through the static CompareProgress via m_progress_notif, with
 * m_Caller as the form it updates. Options and search paths are read from clsConfig on load and
 * written back on close.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ArkFinder {
  public partial class frmFindDuplicates : Form {
    /// <summary>
    /// Lets AddToGrid pass itself to Invoke when it is called off the UI thread.
    /// </summary>
    private delegate void AddToGridCallback(object[] o);

    /// <summary>
    /// The form is not top-level and fills its parent, so it is shown inside another control rather
    /// than as its own window.
    /// </summary>
    public frmFindDuplicates() {
      TopLevel = false;
      this.Dock = DockStyle.Fill;
      InitializeComponent();
    }

    private void frmFindDuplicates_Load(object sender, EventArgs e) {
      // The search runs on the window's thread and pumps its messages itself. This turns off the
      // cross-thread check for controls set from any other thread.
      Control.CheckForIllegalCrossThreadCalls = false;
      // Stop stays disabled until FindDuplicates enables it for the length of a search.
      btnStop.Enabled = false;
      chkCompareFileName.Checked = clsConfig.CmpFileName;
      chkCompareFileSize.Checked = clsConfig.CmpFileSize;
      chkCompareFileDate.Checked = clsConfig.CmpFileDate;
      chkCompareFileCont.Checked = clsConfig.CmpFileCont;
      chkIncludeSubdir.Checked = clsConfig.IncludeSubdir;
      txtSearchPattern.Text = clsConfig.Pattern;
      txtMinSize.Text = clsConfig.MinSize.ToString();
      txtMaxSize.Text = clsConfig.MaxSize.ToString();
      // The saved index selects both the combo item and the entry of compareSizeLimits used by
      // StartSearch, so the two must keep the same order.
      cmbSizeLimits.SelectedIndex = clsConfig.CmpSizeIndex;
      for (int i = 0; i < clsConfig.SearchPaths.Count; i++) {
        lstPathToFind.Items.Add(clsConfig.SearchPaths[i]);
      }
      gridStyle1.Font = fontBold;
      gridStyle1.BackColor = System.Drawing.Color.PaleGoldenrod;
      gridStyle2.BackColor = System.Drawing.Color.Aqua;
      _smallImageList.ColorDepth = ColorDepth.Depth32Bit;
      _smallImageList.ImageSize = new System.Drawing.Size(16, 16);
      // Icons are cached as 16x16 32-bit images in _smallImageList; GridAddDuplicated stores the
      // returned index in grid column 2, and CellFormatting turns it back into an image.
      _iconListManager = new bririRo.GraphicTools.clsIconListManager(_smallImageList, bririRo.GraphicTools.clsIconTools.IconSize.Small);
      toolTip.SetToolTip(btnAddPath, "Add path where to search");
      toolTip.SetToolTip(btnDelPath, "Remove path from the list");
      toolTip.SetToolTip(btnCopySelected, "Copy selected files");
      toolTip.SetToolTip(btnDeleteSelected, "Delete selected files");
      toolTip.SetToolTip(btnMoveSelected, "Move selected files");
      toolTip.SetToolTip(btnSelectAll, "Select all files");
      toolTip.SetToolTip(btnSelectAllDuplicated, "Select only duplicated files");
      toolTip.SetToolTip(btnUnselectAll, "Unselect all");
      toolTip.SetToolTip(btnStart, "Start search");
      toolTip.SetToolTip(btnStop, "Stop search");
    }

    private void frmFindDuplicates_FormClosing(object sender, FormClosingEventArgs e) {
      // Closing during a search is refused, because the search loop is still on the call stack,
      // pumping messages through DoEvents.
      if (IsRunning()) {
        clsMessage.Warning(clsMessage.msgProcessRunning);
        e.Cancel = true;
        return;
      }
      clsConfig.CmpFileName = chkCompareFileName.Checked;
      clsConfig.CmpFileSize = chkCompareFileSize.Checked;
      clsConfig.CmpFileDate = chkCompareFileDate.Checked;
      clsConfig.CmpFileCont = chkCompareFileCont.Checked;
      clsConfig.IncludeSubdir = chkIncludeSubdir.Checked;
      clsConfig.Pattern = txtSearchPattern.Text;
      // An unparsable size leaves the previous saved value in place instead of failing the close.
      try {
        clsConfig.MinSize = Convert.ToInt32(txtMinSize.Text);
      } catch {
      }
      try {
        clsConfig.MaxSize = Convert.ToInt32(txtMaxSize.Text);
      } catch {
      }
      clsConfig.CmpSizeIndex = cmbSizeLimits.SelectedIndex;
      clsConfig.SearchPaths.Clear();
      for (int i = 0; i < lstPathToFind.Items.Count; i++) {
        string path = lstPathToFind.Items[i].ToString();
        clsConfig.SearchPaths.Add(path);
      }
      if (WorkThread != null && WorkThread.IsAlive) {
        WorkThread.Abort();
      }
      // Drops the file elements and their duplicate lists so they are not kept after the form is
      // gone.
      FilesListClear();
    }

    /// <summary>
    /// Each element's duplicate list is emptied before the outer list, so no group keeps references
    /// to other elements.
    /// </summary>
    public void FilesListClear() {
      foreach (clsFileElement element in filesList) {
        element.m_duplicateList.Clear();
      }
      filesList.Clear();
    }

    /// <summary>
    /// True only while FindDuplicates is running; handlers can still fire during a search because
    /// of DoEvents, so they check this first.
    /// </summary>
    public bool IsRunning() {
      return bRunning;
    }

    private void btnStart_Click(object sender, EventArgs e) {
      if (lstPathToFind.Items.Count == 0) {
        clsMessage.Message("Please first select some paths where to search");
      } else if (txtSearchPattern.Text.Length == 0) {
        clsMessage.Warning("Please specify a search pattern");
      } else {
        try {
          gridResult.Rows.Clear();
        } catch {
        }
        // Both compare slots are emptied before a new search, so they never point at a row from
        // the old result.
        clsGlobal.m_frmFileCompare.UnSetFile1();
        clsGlobal.m_frmFileCompare.UnSetFile2();
        StartSearch();
      }
    }

    private void StartSearch() {
      // With no method checked every pair would match, so the search is refused.
      if (!chkCompareFileName.Checked && !chkCompareFileSize.Checked && !chkCompareFileDate.Checked && !chkCompareFileCont.Checked) {
        clsMessage.Message("You should select at least 1 compare method");
        return;
      }
      // CompareProgress is static and casts its sender to this form, so m_Caller must be set
      // before any notification.
      m_Caller = this;
      txtStatus.Visible = true;
      progressBar1.Visible = true;
      progressBar2.Visible = true;
      txtWait.Visible = true;
      m_Filter.CompareName = chkCompareFileName.Checked;
      m_Filter.CompareSize = chkCompareFileSize.Checked;
      m_Filter.CompareDate = chkCompareFileDate.Checked;
      m_Filter.CompareContent = chkCompareFileCont.Checked;
      // Index 0 gives a limit of 0, which CompareFiles reads as comparing the whole file; "MAX
      // 4K" gives 4096 bytes.
      m_Filter.CompareContentSizeLimit = compareSizeLimits[cmbSizeLimits.SelectedIndex];
      // The text boxes hold kilobytes: "100" becomes 102400 bytes. Invalid text becomes 0, which
      // GetFileListInDirectory treats as no limit.
      try {
        m_Filter.MinSize = Convert.ToInt64(txtMinSize.Text) * 1024L;
      } catch {
        m_Filter.MinSize = 0L;
      }
      try {
        m_Filter.MaxSize = Convert.ToInt64(txtMaxSize.Text) * 1024L;
      } catch {
        m_Filter.MaxSize = 0L;
      }
      FindDuplicates();
    }

    private void btnStop_Click(object sender, EventArgs e) {
      m_bStop = true;
    }

    /// <summary>
    /// Runs the whole search synchronously in two passes: the first builds the duplicate groups,
    /// the second counts them and fills the grid. It returns only when the search has finished or
    /// been stopped.
    /// </summary>
    private void FindDuplicates() {
      bRunning = true;
      cntDirs = 0;
      cntFiles = 0;
      cntDuplicated = 0;
      cntBytes = 0;
      cntErrors = 0;
      cntSkipped = 0;
      lblCntFiles.Text = "0";
      lblCntBytes.Text = "0";
      lblMessage.Text = "0";
      progressBar1.Value = 0;
      progressBar2.Value = 0;
      // Lets the zeroed labels and bars repaint before the long listing starts.
      Application.DoEvents();
      btnStart.Enabled = false;
      btnStop.Enabled = true;
      // The grid is hidden and its layout suspended while rows are added, and both are restored
      // after the second pass.
      gridResult.SuspendLayout();
      gridResult.Visible = false;
      m_bStop = false;
      try {
        gridResult.Rows.Clear();
      } catch {
      }
      // Also clears the element references left by a previous search, so the m_id values assigned
      // during listing start fresh.
      FilesListClear();

      SearchOption searchOption = chkIncludeSubdir.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
      for (int i = 0; i < lstPathToFind.Items.Count; i++) {
        // Every folder is listed even when there are no subfolders to walk; the option only
        // decides whether GetFileListInDirectory recurses.
        GetFileListInDirectory(lstPathToFind.Items[i].ToString(), txtSearchPattern.Text, searchOption);
      }

      // Lower bound of the inner loop, advanced once for each file processed as the first of a
      // group, so pairs already compared in one direction are mostly not compared again.
      int startIndex = 0;
      miravelArgs.ProgressNotificationArgs progressArgs = new miravelArgs.ProgressNotificationArgs();
      bririRo.FileTools.clsCompareFlags compareFlags = new bririRo.FileTools.clsCompareFlags();
      progressArgs.Status = miravelArgs.ProgressNotificationArgs.eStatus.Start;
      progressArgs.Value = 0L;
      progressArgs.Object = null;
      // The Start notification clears the status text and starts the blinking WAIT timer.
      m_progress_notif(m_Caller, progressArgs);

      int counter = 0;
      int percent = 0;
      foreach (clsFileElement current in filesList) {
        Application.DoEvents();
        if (m_bStop) {
          break;
        }
        // A file already claimed as another file's duplicate cannot head a group of its own.
        if (current.m_bTested) {
          continue;
        }
        // The percentage counts only files that head a comparison: with 200 listed files, the 50th
        // such file shows 49 * 100 / 200 = 24.
        percent = counter++ * 100 / filesList.Count;
        progressArgs.Status = miravelArgs.ProgressNotificationArgs.eStatus.Progress;
        progressArgs.Value = percent;
        progressArgs.Object = current.m_fi.Name;
        m_progress_notif(m_Caller, progressArgs);
        for (int i = startIndex; i < filesList.Count; i++) {
          if (m_bStop) {
            // A stopped search leaves this file with no group, so a partial group is not reported.
            current.m_duplicateList.Clear();
            break;
          }
          clsFileElement other = (clsFileElement)filesList[i];
          // m_id is unique within a search, so this skips comparing a file with itself. Files
          // already claimed by a group are skipped too.
          if (current.m_id == other.m_id || other.m_bTested) {
            continue;
          }
          // The flags are rebuilt for each pair; they describe how this pair differs and are shown
          // as the Result icon.
          compareFlags.CompareResult = 0L;
          // A difference is always recorded, but it rejects the pair only when that attribute is
          // among the chosen compare methods. With only File Size checked, files named a.txt and
          // b.txt of equal length still match, marked with DifferentName.
          if (current.m_fi.Name != other.m_fi.Name) {
            compareFlags.SetFlag(bririRo.FileTools.eFileCompareResult.DifferentName);
            if (m_Filter.CompareName) {
              continue;
            }
          }
          // Different lengths also mean different content, so a size mismatch rejects the pair
          // when either size or content is being compared, and the byte compare is only reached
          // for files of equal length.
          if (current.m_fi.Length != other.m_fi.Length) {
            compareFlags.SetFlag(bririRo.FileTools.eFileCompareResult.DifferentContent);
            compareFlags.SetFlag(bririRo.FileTools.eFileCompareResult.DifferentSize);
            if (m_Filter.CompareSize || m_Filter.CompareContent) {
              continue;
            }
          }
          if (current.m_fi.LastWriteTime != other.m_fi.LastWriteTime) {
            compareFlags.SetFlag(bririRo.FileTools.eFileCompareResult.DifferentDate);
            if (m_Filter.CompareDate) {
              continue;
            }
          }
          if (m_Filter.CompareContent) {
            // The third argument is not read; CompareFiles uses m_Filter.CompareContentSizeLimit
            // itself.
            long contentResult = CompareFiles(current.m_fi.FullName, other.m_fi.FullName, m_Filter.CompareContentSizeLimit);
            compareFlags.SetFlag(contentResult);
            // A pair is rejected for a mismatch (bit 1) without the limit flag 16, and when either
            // file could not be opened (64). Results that carry only 16 or 32 leave the pair
            // counted as a duplicate.
            if (((contentResult & 1L) != 0 && (contentResult & 16L) == 0) || (contentResult & 64L) != 0) {
              continue;
            }
          }
          // Marking the match as tested keeps it out of every later group, so each file appears in
          // at most one group.
          other.m_bTested = true;
          cntDuplicated++;
          // The pair's flags are stored on the duplicate, since a group head has no single partner
          // to be compared with.
          other.m_flags.CompareResult = compareFlags.CompareResult;
          current.m_duplicateList.Add(other);
        }
        startIndex++;
      }

      // The second pass recounts everything: cntFiles, which was used as a file id during listing,
      // now counts group heads plus their duplicates.
      percent = 0;
      counter = 0;
      try {
        cntFiles = 0;
        cntDuplicated = 0;
        cntBytes = 0;
        foreach (clsFileElement current in filesList) {
          percent = counter * 100 / filesList.Count;
          // The status is notified only when the whole percentage changes, not once per file.
          if (progressArgs.Value != percent) {
            progressArgs.Status = miravelArgs.ProgressNotificationArgs.eStatus.Progress;
            progressArgs.Value = percent;
            progressArgs.Object = current.m_fi.Name;
            m_progress_notif(m_Caller, progressArgs);
          }
          if (current.m_duplicateList.Count > 0) {
            Application.DoEvents();
            GridAddDuplicated(current);
            cntFiles++;
            // The byte total includes the head of each group, not only the redundant copies.
            cntBytes += (ulong)current.m_fi.Length;
            foreach (clsFileElement duplicate in current.m_duplicateList) {
              cntFiles++;
              cntDuplicated++;
              cntBytes += (ulong)duplicate.m_fi.Length;
            }
          }
          counter++;
          // The limit is checked after a whole group has been added, so the grid can pass 32: a
          // group of 5 added at 30 files ends the pass at 35.
          if (clsActivation.IsDemo() && cntFiles >= 32) {
            clsMessage.Message("In this DEMO version the limit is of 32 files: the result will be limited to this size");
            break;
          }
        }
      } catch (Exception ex) {
        clsMessage.Error(ex.Message);
      }

      // Layout and buttons are restored here even after a stop or an exception in the second pass.
      btnStart.Enabled = true;
      btnStop.Enabled = false;
      // AutoResizeColumn measures the cells on every runtime; GetPreferredWidth does not on Mono.
      foreach (string column in new string[] { "FILENAME", "SIZE", "DATE", "PATH" }) {
        gridResult.AutoResizeColumn(gridResult.Columns[column].Index, DataGridViewAutoSizeColumnMode.AllCells);
        gridResult.Columns[column].Width += 4;
      }
      // Only visible columns take screen width; ID, TYPE, OBJECT and FLAGS are hidden.
      int totalWidth = 0;
      for (int i = 0; i < gridResult.Columns.Count; i++) {
        if (gridResult.Columns[i].Visible) {
          totalWidth += gridResult.Columns[i].Width;
        }
      }
      // Any spare width goes to the PATH column, so the grid has no empty area on its right.
      if (totalWidth < gridResult.Width) {
        gridResult.Columns["PATH"].Width += gridResult.Width - totalWidth;
      }
      gridResult.ResumeLayout();
      gridResult.EnablePaint = true;
      gridResult.Visible = true;

      // The End notification hides the progress controls, stops the timer and writes the totals to
      // the status bar.
      progressArgs.Status = miravelArgs.ProgressNotificationArgs.eStatus.End;
      progressArgs.Value = 0L;
      progressArgs.Object = null;
      m_progress_notif(m_Caller, progressArgs);
      // The flag is cleared last, so the buttons stay blocked until the totals have been shown.
      bRunning = false;
    }

    /// <summary>
    /// Compares two files byte by byte in 32768-byte blocks and returns bits: 1 for the first
    /// differing byte, 16 when the size limit stopped the compare before the end of the first file,
    /// 32 when the compare was skipped or stopped, and 64 when a file could not be opened. A result
    /// of 0 means every byte compared was equal.
    /// </summary>
    private long CompareFiles(string f1, string f2, long sizelimit) {
      long percent = 0L;
      int read1, read2;
      BinaryReader reader1 = null;
      BinaryReader reader2 = null;
      byte[] buffer1 = new byte[BUFFERSIZE];
      byte[] buffer2 = new byte[BUFFERSIZE];
      miravelArgs.ProgressNotificationArgs progressArgs = new miravelArgs.ProgressNotificationArgs();
      long result = 0L;
      // The length is taken before opening; it is only used to decide whether the size limit cut
      // the compare short.
      long length1 = new FileInfo(f1).Length;
      try {
        reader1 = new BinaryReader(new FileStream(f1, FileMode.Open, FileAccess.Read));
      } catch (Exception ex) {
        cntErrors++;
        clsMessage.Message(ex.Message);
        // Both open failures count as errors and return at once; the first reader is closed if the
        // second file fails to open.
        result |= 64L;
        if (clsConfig.LogErrors) clsLogFile.Write(string.Format("COMPARING ERROR {0} ON FILE: {1}", ex.Message, f1));
        return result;
      }
      try {
        reader2 = new BinaryReader(new FileStream(f2, FileMode.Open, FileAccess.Read));
      } catch (Exception ex) {
        cntErrors++;
        clsMessage.Message(ex.Message);
        reader1.Close();
        result |= 64L;
        if (clsConfig.LogErrors) clsLogFile.Write(string.Format("COMPARING ERROR {0} ON FILE: {1}", ex.Message, f2));
        return result;
      }
      // Counts bytes found equal so far, so it is the offset of the next byte to compare.
      long position = 0L;
      // An empty first file never enters the loop, so two empty files compare as equal, with a
      // result of 0.
      while ((read1 = reader1.Read(buffer1, 0, BUFFERSIZE)) > 0) {
        read2 = reader2.Read(buffer2, 0, BUFFERSIZE);
        // The division is safe here, because a non-zero read means the first stream has at least
        // one byte.
        percent = position * 100L / reader1.BaseStream.Length;
        if (percent != progressArgs.Value) {
          progressArgs.Status = miravelArgs.ProgressNotificationArgs.eStatus.SubProgress;
          progressArgs.Value = percent;
          m_progress_notif(m_Caller, progressArgs);
        }
        // Only bytes present in both buffers are compared; FindDuplicates calls this only for
        // files of equal recorded length.
        long count = Math.Min(read1, read2);
        for (int i = 0; i < count; i++) {
          // With a 4096-byte limit and two equal 10000-byte files, the first block stops at
          // position 4096.
          if (m_Filter.CompareContentSizeLimit > 0L && position >= m_Filter.CompareContentSizeLimit) {
            break;
          }
          if (buffer1[i] != buffer2[i]) {
            result |= 1L;
            break;
          }
          position++;
        }
        if (m_Filter.CompareContentSizeLimit > 0L && position >= m_Filter.CompareContentSizeLimit) {
          // Continuing that example, 4096 is less than 10000, so bit 16 is set; a file whose whole
          // length fits under the limit gets no flag.
          if (position < length1) {
            result |= 16L;
          }
          break;
        }
        if ((result & 1L) != 0L) {
          break;
        }
        // Skip and Stop are checked only between blocks, so the block being read always finishes
        // first.
        if (m_bSkip) {
          progressArgs.Status = miravelArgs.ProgressNotificationArgs.eStatus.Skipped;
          m_progress_notif(m_Caller, progressArgs);
          result |= 32L;
          break;
        }
        if (m_bStop) {
          progressArgs.Status = miravelArgs.ProgressNotificationArgs.eStatus.Aborted;
          m_progress_notif(m_Caller, progressArgs);
          result |= 32L;
          break;
        }
      }
      reader2.Close();
      reader1.Close();
      return result;
    }

    /// <summary>
    /// Adds the files in Folder that match the pattern and size limits to filesList, then recurses
    /// into subfolders when the option asks for it. Any exception abandons the rest of that folder,
    /// including its subfolders, and is counted as an error.
    /// </summary>
    public void GetFileListInDirectory(string Folder, string pattern, SearchOption options) {
      Application.DoEvents();
      try {
        Application.DoEvents();
        DirectoryInfo dirInfo = new DirectoryInfo(Folder);
        DirectoryInfo[] subDirs = dirInfo.GetDirectories();
        FileInfo[] files = dirInfo.GetFiles(pattern, SearchOption.TopDirectoryOnly);
        cntDirs++;
        // Stop is polled before, during and after the file loop, so a stopped listing returns
        // quickly at any depth.
        if (m_bStop) return;
        foreach (FileInfo file in files) {
          Application.DoEvents();
          if (m_bStop) {
            break;
          }
          // A limit of 0 means no limit: with MinSize 102400, a 50000-byte file is left out.
          if (m_Filter.MinSize > 0L && file.Length < m_Filter.MinSize) {
            continue;
          }
          if (m_Filter.MaxSize > 0L && file.Length > m_Filter.MaxSize) {
            continue;
          }
          cntFiles++;
          // cntFiles serves here as a running id, unique within the search, which the compare loop
          // uses to tell a file from itself.
          filesList.Add(new clsFileElement(cntFiles, file));
          if (m_bStop) return;
        }
        if (subDirs != null && options == SearchOption.AllDirectories) {
          int index = 0;
          foreach (DirectoryInfo subDir in subDirs) {
            // The bar shows progress over the subfolders of the current level only, so it restarts
            // inside each recursive call.
            int percent = index++ * 100 / subDirs.Length;
            if (percent != progressBar1.Value) progressBar1.Value = percent;
            if (m_bStop) {
              break;
            }
            txtStatus.LabelText = "DIR: " + subDir.Name;
            GetFileListInDirectory(Folder + "\\" + subDir.Name, pattern, options);
          }
        }
      } catch (Exception ex) {
        cntErrors++;
        if (clsConfig.LogErrors) clsLogFile.Write(string.Format("ERROR GETTING FILE LIST: {0}", ex.Message));
        clsMessage.Error(ex.Message);
      }
    }

    /// <summary>
    /// Replaces stored numbers with images when cells are painted: column 2 holds an icon index,
    /// and column 4 holds the compare result bits.
    /// </summary>
    private void gridResult_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
      if (e.RowIndex == -1) return;
      // Column 2 holds an icon index from _iconListManager, which is replaced by its image when
      // painted. -1, a file whose icon could not be read, shows no image.
      if (e.ColumnIndex == 2) {
        int iconIndex = (int)gridResult.Rows[e.RowIndex].Cells[2].Value;
        e.Value = iconIndex >= 0 ? _smallImageList.Images[iconIndex] : null;
        e.FormattingApplied = true;
      } else if (e.ColumnIndex == 4) {
        try {
          long value = (long)e.Value;
          if (value >= 0L) {
            long flags = value & 15L;
            // A value of exactly 32 is the marker that GridAddDuplicated gives group heads, which
            // get image 32.
            if (value == 32L) {
              e.Value = imgFlags.Images[32];
            } else if ((value & 64L) != 0) {
              e.Value = imgFlags.Images[34];
            } else if ((value & 32L) != 0) {
              e.Value = imgFlags.Images[33];
            } else if (!m_Filter.CompareContent) {
              flags >>= 1;
              e.Value = imgFlags.Images[(int)flags + 16];
            } else if ((value & 16L) != 0) {
              if ((value & 1L) != 0) {
                e.Value = imgFlags.Images[(int)flags];
              } else {
                flags >>= 1;
                e.Value = imgFlags.Images[(int)flags + 24];
              }
            } else {
              // A full content compare uses the low four bits directly, images 0 to 15.
              e.Value = imgFlags.Images[(int)flags];
            }
          }
          // Any value that is not a long is left to the grid's default formatting, because the
          // cast throws.
          e.FormattingApplied = true;
        } catch (Exception) {
        }
      }
    }

    /// <summary>
    /// The grid is read-only, so the check box is toggled here in code instead of by the grid.
    /// </summary>
    private void gridResult_CellClick(object sender, DataGridViewCellEventArgs e) {
      if (e.RowIndex < 0) return;
      if (e.ColumnIndex == gridResult.Columns["CHECKED"].Index) {
        bool isChecked = Convert.ToBoolean(gridResult.Rows[e.RowIndex].Cells["CHECKED"].Value);
        gridResult.Rows[e.RowIndex].Cells["CHECKED"].Value = !isChecked;
        gridResult.Refresh();
      }
    }

    /// <summary>
    /// Sets the CHECKED cell of every row. Duplicate rows (TYPE 1) get tf; group heads (TYPE 0) are
    /// checked only when both tf and sel_main are true, otherwise they are cleared. A row whose
    /// TYPE cannot be read stops the pass.
    /// </summary>
    private void GridSetAllCheck(bool tf, bool sel_main) {
      frmWorking working = new frmWorking();
      working.Show();
      int percent = 0;
      int index = 0;
      progressBar1.Visible = true;
      foreach (DataGridViewRow row in gridResult.Rows) {
        percent = index++ * 100 / gridResult.Rows.Count;
        if (progressBar1.Value != percent) progressBar1.Value = percent;
        try {
          int type = (int)row.Cells["TYPE"].Value;
          if (type == 0) {
            if (tf && sel_main) row.Cells["CHECKED"].Value = tf; else row.Cells["CHECKED"].Value = false;
          } else if (type == 1) {
            row.Cells["CHECKED"].Value = tf;
          }
        } catch (Exception) {
          break;
        }
      }
      progressBar1.Visible = false;
      working.Close();
      working.Dispose();
    }

    /// <summary>
    /// A row added from another thread is re-invoked on the UI thread.
    /// </summary>
    private void AddToGrid(object[] o) {
      if (gridResult.InvokeRequired) {
        AddToGridCallback callback = new AddToGridCallback(AddToGrid);
        this.Invoke(callback, new object[] { o });
      } else {
        // The row is filled before it is added, so that RowsAdded reads its TYPE on every runtime.
        DataGridViewRow row = new DataGridViewRow();
        // The row is filled before it is added, so that RowsAdded reads its TYPE on every runtime.
        row.CreateCells(gridResult, o);
        gridResult.Rows.Add(row);
      }
    }

    /// <summary>
    /// Adds one group to the grid: a head row of TYPE 0, unchecked and marked with result 32, then
    /// one checked row of TYPE 1 per duplicate, carrying that pair's compare flags. The element
    /// itself goes into the hidden OBJECT column, where the menu and file operations read it back.
    /// </summary>
    private void GridAddDuplicated(clsFileElement fe) {
      int iconIndex;
      string dateText = "";
      // Day, abbreviated month, year and time, followed by the milliseconds as a separate number.
      string dateFormat = "{0:dd}/{0:MMM}/{0:yyyy} {0:HH}:{0:mm}:{0:ss} {1}";
      try {
        iconIndex = _iconListManager.AddFileIcon(fe.m_fi.FullName);
      } catch {
        // -1 marks a missing icon, which CellFormatting shows as no image.
        iconIndex = -1;
      }
      dateText = string.Format(dateFormat, fe.m_fi.LastWriteTime, fe.m_fi.LastWriteTime.Millisecond);
      object[] row = new object[11];
      row[0] = fe.m_id;
      row[1] = 0;
      row[2] = iconIndex;
      row[3] = false;
      row[4] = 32L;
      row[5] = fe.m_fi.Name;
      row[6] = fe.m_fi.Length;
      row[7] = dateText;
      row[8] = fe.m_fi.Directory.FullName;
      row[9] = fe;
      row[10] = "";
      AddToGrid(row);
      foreach (clsFileElement duplicate in fe.m_duplicateList) {
        try {
          iconIndex = _iconListManager.AddFileIcon(duplicate.m_fi.FullName);
        } catch {
          iconIndex = -1;
        }
        dateText = string.Format(dateFormat, duplicate.m_fi.LastWriteTime, duplicate.m_fi.LastWriteTime.Millisecond);
        row = new object[11];
        row[0] = duplicate.m_id;
        row[1] = 1;
        row[2] = iconIndex;
        row[3] = true;
        row[4] = duplicate.m_flags.CompareResult;
        row[5] = duplicate.m_fi.Name;
        row[6] = duplicate.m_fi.Length;
        row[7] = dateText;
        row[8] = duplicate.m_fi.Directory.FullName;
        row[9] = duplicate;
        row[10] = duplicate.m_flags.ResultFlags();
        AddToGrid(row);
      }
    }

    private void btnAddPath_Click(object sender, EventArgs e) {
      if (IsRunning()) return;
      FolderBrowserDialog dialog = new FolderBrowserDialog();
      dialog.Description = "Select Path to Search";
      dialog.SelectedPath = clsConfig.LastSrcPath;
      dialog.ShowNewFolderButton = false;
      if (dialog.ShowDialog() == DialogResult.OK) {
        // The trailing separator makes the prefix tests match whole folder names, so C:\Data\ is
        // not taken as containing C:\Database\.
        if (!dialog.SelectedPath.EndsWith(Path.DirectorySeparatorChar.ToString())) dialog.SelectedPath += Path.DirectorySeparatorChar;
        clsConfig.LastSrcPath = dialog.SelectedPath;
        // Paths are compared without regard to case. A folder inside a listed one is refused, and
        // listed folders inside the new one are removed, because the new one already covers them:
        // adding C:\A\ to a list holding C:\A\B\ leaves only C:\A\.
        for (int i = 0; i < lstPathToFind.Items.Count; i++) {
          if (clsConfig.LastSrcPath.ToUpper().StartsWith(lstPathToFind.Items[i].ToString().ToUpper())) {
            clsMessage.Error("The path selected is already contained in path list");
            return;
          }
          if (lstPathToFind.Items[i].ToString().ToUpper().StartsWith(clsConfig.LastSrcPath.ToUpper())) {
            lstPathToFind.Items.RemoveAt(i);
            // Stepping back keeps the index on the item that moved into the removed slot.
            i--;
          }
        }
        lstPathToFind.Items.Add(dialog.SelectedPath);
      }
    }

    private void btnDelPath_Click(object sender, EventArgs e) {
      if (IsRunning()) return;
      int index = lstPathToFind.SelectedIndex;
      if (index >= 0) {
        lstPathToFind.Items.RemoveAt(index);
        // After removing the last item, the selection moves to the new last item, or to -1 when
        // the list is empty.
        if (index >= lstPathToFind.Items.Count) index = lstPathToFind.Items.Count - 1;
        lstPathToFind.SelectedIndex = index;
      }
    }

    private void btnSelectAll_Click(object sender, EventArgs e) {
      if (IsRunning()) return;
      GridSetAllCheck(true, true);
    }

    private void btnSelectAllDuplicated_Click(object sender, EventArgs e) {
      if (IsRunning()) return;
      GridSetAllCheck(true, false);
    }

    private void btnUnSelectAll_Click(object sender, EventArgs e) {
      if (IsRunning()) return;
      GridSetAllCheck(false, false);
    }

    /// <summary>
    /// Delete, Copy and Move share one pattern: collect the checked rows, empty the compare slots,
    /// run frmFileOperations, and search again when it returns OK, so the grid reflects the files
    /// as they now are.
    /// </summary>
    private void btnDeleteSelected_Click(object sender, EventArgs e) {
      if (IsRunning()) return;
      ArrayList selected = FillArrayWithChecked();
      if (selected.Count == 0) {
        clsMessage.Message("Nothing to delete");
      } else {
        clsGlobal.m_frmFileCompare.UnSetFile1();
        clsGlobal.m_frmFileCompare.UnSetFile2();
        frmFileOperations operations = new frmFileOperations(selected, fileOperations.fileDelete);
        if (operations.ShowDialog() == DialogResult.OK) {
          StartSearch();
        }
        operations.Dispose();
      }
    }

    private void btnCopySelected_Click(object sender, EventArgs e) {
      if (IsRunning()) return;
      ArrayList selected = FillArrayWithChecked();
      if (selected.Count == 0) {
        clsMessage.Message("Nothing to copy");
      } else {
        clsGlobal.m_frmFileCompare.UnSetFile1();
        clsGlobal.m_frmFileCompare.UnSetFile2();
        frmFileOperations operations = new frmFileOperations(selected, fileOperations.fileCopy);
        if (operations.ShowDialog() == DialogResult.OK) {
          StartSearch();
        }
        operations.Dispose();
      }
    }

    private void btnMoveSelected_Click(object sender, EventArgs e) {
      if (IsRunning()) return;
      ArrayList selected = FillArrayWithChecked();
      if (selected.Count == 0) {
        clsMessage.Message("Nothing to move");
      } else {
        clsGlobal.m_frmFileCompare.UnSetFile1();
        clsGlobal.m_frmFileCompare.UnSetFile2();
        frmFileOperations operations = new frmFileOperations(selected, fileOperations.fileMove);
        if (operations.ShowDialog() == DialogResult.OK) {
          StartSearch();
        }
        operations.Dispose();
      }
    }

    /// <summary>
    /// Returns the elements of the checked rows in grid order. A row that fails to read is reported
    /// and skipped, and the loop continues.
    /// </summary>
    private ArrayList FillArrayWithChecked() {
      ArrayList list = new ArrayList();
      int count = 0;
      foreach (DataGridViewRow row in gridResult.Rows) {
        try {
          if (Convert.ToBoolean(row.Cells["CHECKED"].Value)) {
            clsFileElement element = (clsFileElement)row.Cells["OBJECT"].Value;
            list.Add(element);
            // In the demo the list stops at 8 elements.
            if (++count >= 8 && clsActivation.IsDemo()) {
              clsMessage.Message("The DEMO version is limited to up 8 files");
              break;
            }
          }
        } catch (Exception ex) {
          clsMessage.Error("Error: " + ex.Message);
        }
      }
      return list;
    }

    private void gridResult_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
      // Group heads get the bold gridStyle1 and a taller row, so each group starts with a distinct
      // header line.
      if ((int)gridResult.Rows[e.RowIndex].Cells[1].Value == 0) {
        gridResult.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
        gridResult.Rows[e.RowIndex].DefaultCellStyle = gridStyle1;
        gridResult.Rows[e.RowIndex].Height += 16;
      }
    }

    /// <summary>
    /// Static so that it can be bound in the field initializer of m_progress_notif; the form to
    /// update arrives as sender. It always returns true.
    /// </summary>
    private static bool CompareProgress(object sender, miravelArgs.ProgressNotificationArgs e) {
      frmFindDuplicates form = (frmFindDuplicates)sender;
      switch (e.Status) {
        case miravelArgs.ProgressNotificationArgs.eStatus.Start:
          form.txtStatus.LabelText = "";
          form.timer1.Start();
          break;
        case miravelArgs.ProgressNotificationArgs.eStatus.Progress:
          form.txtStatus.LabelText = (string)e.Object;
          // The value must lie within 0 to 100, the default range of ProgressBar, or setting it
          // throws.
          form.progressBar1.Value = (int)e.Value;
          Application.DoEvents();
          break;
        case miravelArgs.ProgressNotificationArgs.eStatus.Percent:
          form.progressBar1.Value = (int)e.Value;
          Application.DoEvents();
          break;
        case miravelArgs.ProgressNotificationArgs.eStatus.SubProgress:
          form.progressBar2.Value = (int)e.Value;
          Application.DoEvents();
          break;
        case miravelArgs.ProgressNotificationArgs.eStatus.Skipped:
          form.cntSkipped++;
          if (clsConfig.LogWarnings) clsLogFile.Write(string.Format("COMPARING SKIPPED FILE: {0}", ((bririRo.FileTools.clsFileAction)e.Object).SrcFileName));
          break;
        case miravelArgs.ProgressNotificationArgs.eStatus.Error:
          form.cntErrors++;
          if (clsConfig.LogErrors) clsLogFile.Write(string.Format("COMPARING ERROR: {0} ON FILE {1}", e.Message, ((bririRo.FileTools.clsFileAction)e.Object).SrcFileName));
          break;
        case miravelArgs.ProgressNotificationArgs.eStatus.End:
          form.txtStatus.Visible = false;
          form.progressBar1.Visible = false;
          form.progressBar2.Visible = false;
          form.txtWait.Visible = false;
          form.timer1.Stop();
          form.lblCntFiles.Text = string.Format("{0:#,0}", form.cntFiles);
          form.lblCntBytes.Text = string.Format("{0:#,0}", form.cntBytes);
          form.lblMessage.Text = string.Format("Duplicated Files: {0:#,0}", form.cntDuplicated);
          // The warning is shown only when the user pressed Stop, since m_bStop is reset at each
          // start.
          if (form.m_bStop) {
            clsMessage.Warning(clsMessage.msgProcessInterrupted);
          }
          if (form.cntErrors > 0) {
            clsMessage.Error("" + form.cntErrors + " Errors found: See Log File (if enabled)");
          }
          break;
      }
      return true;
    }

    private void gridResult_DataError(object sender, DataGridViewDataErrorEventArgs e) {
      clsMessage.Message("Error" + e.Exception.Message);
      // Cancelling stops the grid from raising its own exception after the message.
      e.Cancel = true;
    }

    private void txtSize_KeyDown(object sender, KeyEventArgs e) {
      clsGeneric.Numeric_KeyDown(this, sender, e);
    }

    private void timer1_Tick(object sender, EventArgs e) {
      // Each 500 ms tick switches the WAIT label between Crimson and White.
      txtWait.ForeColor = m_FlashColors[cnt_colors++ % 2];
      Application.DoEvents();
    }

    private void addToCompareSlot1_Click(object sender, EventArgs e) {
      try {
        // The current row is set by CellMouseDown before the menu opens, so this acts on the
        // right-clicked row.
        clsFileElement element = (clsFileElement)gridResult.CurrentRow.Cells["OBJECT"].Value;
        clsGlobal.m_frmFileCompare.SetFile1(element.m_fi.FullName);
      } catch (Exception ex) {
        clsMessage.Error("Error: " + ex.Message);
      }
    }

    private void addToCompareSlot2_Click(object sender, EventArgs e) {
      try {
        clsFileElement element = (clsFileElement)gridResult.CurrentRow.Cells["OBJECT"].Value;
        clsGlobal.m_frmFileCompare.SetFile2(element.m_fi.FullName);
      } catch (Exception ex) {
        clsMessage.Error("Error: " + ex.Message);
      }
    }

    private void gridResult_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
      if (e.RowIndex < 0) return;
      gridResult.CurrentCell = gridResult.Rows[e.RowIndex].Cells[e.ColumnIndex];
      // The menu opens at the right edge of the cell one column to the left of the clicked cell,
      // in form coordinates.
      System.Drawing.Rectangle rect = gridResult.GetCellDisplayRectangle(e.ColumnIndex - 1, e.RowIndex, true);
      if (e.Button == MouseButtons.Right) contextMenu.Show(this, gridResult.Location.X + rect.X + rect.Width, gridResult.Location.Y + rect.Y);
    }

    private void mnuOpenFile_Click(object sender, EventArgs e) {
      try {
        clsFileElement element = (clsFileElement)gridResult.CurrentRow.Cells["OBJECT"].Value;
        string extension = element.m_fi.Extension.ToLower();
        // Files with these extensions need a confirmation before they are opened.
        if (extension == ".exe" || extension == ".com" || extension == ".bat" || extension == ".msi") {
          if (clsMessage.Question("Warning: This is a executable file are you shure to launch it ?") == DialogResult.No) return;
        }
        // On Unix the desktop's opener gets the file; Process.Start would try to run it.
        if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + element.m_fi.FullName + "\"");
        else System.Diagnostics.Process.Start(element.m_fi.FullName);
      } catch (Exception ex) {
        clsMessage.Error("Error: " + ex.Message);
      }
    }
  }
}
