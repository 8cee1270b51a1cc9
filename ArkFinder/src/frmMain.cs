/*
 * Builds the main window, which hosts the duplicates screen and the compare screen as tab pages,
 * sizes itself to fit the larger of them, and stays open until both screens agree to close.
 * clsConfig keeps the program's settings in static fields. LoadConfig fills them from a registry
 * key under HKEY_LOCAL_MACHINE and SaveConfig writes them back, with flags stored as 1 or 0 and
 * search paths as numbered values. clsFileElement pairs a FileInfo with an id, a tested flag,
 * compare flags and a list for duplicates.
 */
using System;
using System.Collections;
using System.IO;
using System.Resources;
using bririRo;
using FileTools = bririRo.FileTools;
using System.Management;
using System.Windows.Forms;

namespace ArkFinder {
	/// <summary>
	/// The main window: the duplicates screen and the compare screen as its two pages.
	/// </summary>
	internal class frmMain : Form {
		private TabControl tabMain = new TabControl();
		private frmFindDuplicates m_frmFindDuplicates;
		private frmFileCompare m_frmFileCompare;

		public frmMain() {
			Text = clsActivation.IsDemo() ? "ArkFinder - DEMO" : "ArkFinder";
			StartPosition = FormStartPosition.CenterScreen;
			m_frmFileCompare = new frmFileCompare();
			// The compare screen is published in the shared clsGlobal field before the duplicates
			// screen is constructed, so that field is already set while frmFindDuplicates is being
			// built.
			clsGlobal.m_frmFileCompare = m_frmFileCompare;
			m_frmFindDuplicates = new frmFindDuplicates();
			tabMain.Dock = DockStyle.Fill;
			Controls.Add(tabMain);
			// The window fits the screens as built (the runtime may have scaled them to its font)
			// plus the tab's border, and is sized before the screens go in.
			System.Drawing.Size border = tabMain.Size - tabMain.DisplayRectangle.Size;
			// For example, screens of 600x400 and 640x380 with a border of 8x26 give a client size
			// of 648x426.
			ClientSize = new System.Drawing.Size(Math.Max(m_frmFindDuplicates.Width, m_frmFileCompare.Width) + border.Width, Math.Max(m_frmFindDuplicates.Height, m_frmFileCompare.Height) + border.Height);
			AddPage("Find Duplicates", m_frmFindDuplicates);
			AddPage("File Compare", m_frmFileCompare);
			FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
		}

		private void AddPage(string title, Form screen) {
			TabPage page = new TabPage(title);
			// A page without a size would squeeze the screen's anchored controls.
			page.Size = tabMain.DisplayRectangle.Size;
			page.Controls.Add(screen);
			tabMain.TabPages.Add(page);
			// A form starts hidden, so the screen is shown once it sits on its page.
			screen.Show();
		}

		/// <summary>
		/// Closing the screens runs their FormClosing, where the settings are kept; a screen that
		/// refuses, because it is running, keeps the main window open.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e) {
			// The duplicates screen is asked first; if it refuses, the compare screen is not asked
			// to close at all.
			foreach(Form screen in new Form[] { m_frmFindDuplicates, m_frmFileCompare }) {
				screen.Close();
				if(!screen.IsDisposed) {
					e.Cancel = true;
					return;
				}
			}
		}
	}

	internal static class clsConfig {
		/// <summary>
		/// LoadConfig and SaveConfig both use this key under HKEY_LOCAL_MACHINE.
		/// </summary>
		static string RegPath = @"Software\miravel\ArkFinder_1\";

		/// <summary>
		/// These initial values hold only until LoadConfig runs, which sets every scalar field here
		/// either from the registry or from DefaultValues. Some of those defaults differ from the
		/// initializers, for example CmpFileCont.
		/// </summary>
		public static string LastDstPath = "";
		public static string LastSrcPath = "";
		public static string Pattern = "*.*";
		public static bool CmpFileName = true;
		public static bool CmpFileSize = true;
		public static bool CmpFileDate = true;
		public static bool CmpFileCont = true;
		public static bool IncludeSubdir = true;
		public static int CmpSizeIndex = 3;
		public static int MinSize = 0;
		public static int MaxSize = 0;
		public static ArrayList SearchPaths = new ArrayList();
		public static bool OverWriteWithoutAsking = false;
		public static bool AutomaticRename = false;
		public static bool DeleteWithoutAsking = false;
		public static bool DeletePermanently = false;
		public static bool UseLogFile = true;
		public static bool LogCopyMoveDelete = true;
		public static bool LogErrors = true;
		public static bool LogWarnings = true;
		public static string LogPath = "";

		public static string ActivationKey = "";

		public static void LoadConfig() {
			// OpenSubKey returns null when the key does not exist yet, as on a first run, and that
			// case falls through to the defaults.
			Microsoft.Win32.RegistryKey m = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegPath);
			if(m != null) {
				try {
					ActivationKey = (string)m.GetValue("ActivationKey");
					LastSrcPath = (string)m.GetValue("LastSrcPath");
					LastDstPath = (string)m.GetValue("LastDstPath");
					Pattern = (string)m.GetValue("Pattern");
					// Only a stored 1 counts as true. Unboxing a missing value (null) or a
					// non-integer value throws, and the outer catch then resets every scalar
					// setting to its default, including any already read.
					CmpFileName = ((int)m.GetValue("CmpFileName") == 1);
					CmpFileSize = ((int)m.GetValue("CmpFileSize") == 1);
					CmpFileDate = ((int)m.GetValue("CmpFileDate") == 1);
					CmpFileCont = ((int)m.GetValue("CmpFileCont") == 1);
					IncludeSubdir = ((int)m.GetValue("IncludeSubdir") == 1);
					CmpSizeIndex = (int)m.GetValue("CmpSizeIndex");
					MinSize = (int)m.GetValue("MinSize");
					MaxSize = (int)m.GetValue("MaxSize");
					OverWriteWithoutAsking = ((int)m.GetValue("OverWriteWithoutAsking") == 1);
					AutomaticRename = ((int)m.GetValue("AutomaticRename") == 1);
					DeleteWithoutAsking = ((int)m.GetValue("DeleteWithoutAsking") == 1);
					DeletePermanently = ((int)m.GetValue("DeletePermanently") == 1);
					UseLogFile = ((int)m.GetValue("UseLogFile") == 1);
					LogCopyMoveDelete = ((int)m.GetValue("LogCopyMoveDelete") == 1);
					LogErrors = ((int)m.GetValue("LogErrors") == 1);
					LogWarnings = ((int)m.GetValue("LogWarnings") == 1);
					LogPath = (string)m.GetValue("LogPath");

					// Search paths are numbered from 1 and read until the first empty or missing
					// value. For example, SearchPath1 = "C:\a" and SearchPath2 = "" load one path.
					int i = 1;
					while(true) {
						try {
							string value = (string)m.GetValue(string.Format("SearchPath{0}", i));
							// A missing value casts to null, so Length throws and the catch ends
							// the list the same way an empty string does.
							if(value.Length == 0) {
								break;
							}
							SearchPaths.Add(value);
						}
						catch(Exception) {
							break;
						}
						++i;
					}
				}
				catch(Exception) {
					DefaultValues();
				}
				m.Close();
			}
			else {
				DefaultValues();
			}
		}

		public static void SaveConfig() {
			Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(RegPath);
			reg.SetValue("ActivationKey", ActivationKey);
			reg.SetValue("LastSrcPath", LastSrcPath);
			reg.SetValue("LastDstPath", LastDstPath);
			reg.SetValue("Pattern", Pattern);
			reg.SetValue("IncludeSubdir", IncludeSubdir);
			// Integers are stored as DWORD values, matching the int unboxing in LoadConfig.
			reg.SetValue("CmpFileName", (CmpFileName) ? 1 : 0);
			reg.SetValue("CmpFileSize", (CmpFileSize) ? 1 : 0);
			reg.SetValue("CmpFileDate", (CmpFileDate) ? 1 : 0);
			reg.SetValue("CmpFileCont", (CmpFileCont) ? 1 : 0);
			reg.SetValue("IncludeSubdir", (IncludeSubdir) ? 1 : 0);
			reg.SetValue("CmpSizeIndex", CmpSizeIndex);
			reg.SetValue("MinSize", MinSize);
			reg.SetValue("MaxSize", MaxSize);
			reg.SetValue("OverWriteWithoutAsking", (OverWriteWithoutAsking) ? 1 : 0);
			reg.SetValue("AutomaticRename", (AutomaticRename) ? 1 : 0);
			reg.SetValue("DeleteWithoutAsking", (DeleteWithoutAsking) ? 1 : 0);
			reg.SetValue("DeletePermanently", (DeletePermanently) ? 1 : 0);
			reg.SetValue("UseLogFile", (UseLogFile) ? 1 : 0);
			reg.SetValue("LogCopyMoveDelete", (LogCopyMoveDelete) ? 1 : 0);
			reg.SetValue("LogErrors", (LogErrors) ? 1 : 0);
			reg.SetValue("LogWarnings", (LogWarnings) ? 1 : 0);
			reg.SetValue("LogPath", LogPath);

			// Paths are written with numbers starting at 1, the same numbering LoadConfig reads.
			for(int i = 0; i < SearchPaths.Count; ++i) {
				try {
					reg.SetValue(string.Format("SearchPath{0}", i + 1), (string)SearchPaths[i]);
				}
				catch(Exception) {
					break;
				}
			}

			// Blanking the entries after the new list keeps LoadConfig from reading stale paths.
			// For example, with three paths stored and one now in the list, SearchPath1 is
			// written, SearchPath2 and SearchPath3 are set to "", and the loop stops at the
			// missing SearchPath4.
			int j = SearchPaths.Count;
			while(true) {
				try {
					string path = string.Format("SearchPath{0}", j + 1);
					string value = (string)reg.GetValue(path);
					if(value.Length == 0) {
						break;
					}
					reg.SetValue(path, "");
				}
				catch(Exception) {
					break;
				}
				++j;
			}
			reg.Close();
		}

		public static void DefaultValues() {
			ActivationKey = "";
			LastSrcPath = "";
			LastDstPath = "";
			Pattern = "*.*";
			CmpFileName = true;
			CmpFileSize = true;
			CmpFileDate = true;
			CmpFileCont = false;
			IncludeSubdir = true;
			CmpSizeIndex = 3;
			MinSize = 0;
			MaxSize = 0;
			OverWriteWithoutAsking = false;
			AutomaticRename = true;
			DeleteWithoutAsking = false;
			DeletePermanently = false;
			UseLogFile = false;
			LogCopyMoveDelete = false;
			LogErrors = true;
			LogWarnings = true;
			// The trailing backslash leaves LogPath ready to have a file name appended.
			LogPath = Directory.GetCurrentDirectory() + @"\";
		}

	}

	internal class clsFileElement {
		public int m_id;
		public bool m_bTested;
		public FileInfo m_fi;
		public ArrayList m_duplicateList;
		public FileTools.clsCompareFlags m_flags;
		
		/// <summary>
		/// A new element starts untested, with fresh compare flags and an empty duplicate list.
		/// </summary>
		public clsFileElement(int id, FileInfo fi) {
			m_id = id;
			m_bTested = false;
			m_fi = fi;
			m_flags = new FileTools.clsCompareFlags();
			m_duplicateList = new ArrayList();
		}
	}
}
