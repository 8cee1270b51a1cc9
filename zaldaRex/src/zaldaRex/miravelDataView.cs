/*
 * Displays a file either as a paged grid of 16 columns of hex bytes or printable characters, or as
 * scrollable text lines, inside a user control with rulers, a gradient panel and view-mode
 * switches. The vertical scroll bar drives the view: in byte modes its value times the column
 * count is the first byte of the page, and in text mode it is the first line index; each change
 * repaints through an off-screen bitmap and may raise OffsetChanged. When a second navigator is
 * supplied through FileNavigatorExternal, both files are read at the same page offset and each
 * cell is coloured by whether the two bytes match. SyncSeekView and SyncCursor move this view to
 * an offset given from outside without raising OffsetChanged. CalcDrawRulers measures the font and
 * then calls RecalcLayout, which builds the panel rectangle, page buffers and gradient brushes
 * that the paint, hit-test and cursor code all share.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using bririRo;
using bririRo.FileTools;

namespace zaldaRex
{
	/// <summary>
	/// Summary description for miravelDataView.
	/// </summary>
	public class miravelDataView : System.Windows.Forms.UserControl
	{
		#region Private Fields declaration
		private string m_TitleText = "Text";
		private string m_FileName = "";
		private Color m_BackgroundColor = Color.Black;
		private Color m_ValueTextColorEqual = Color.GreenYellow;
		private Color m_ValueTextColorDifferent = Color.Red;
		private Color m_GradientColor1 = Color.Black;
		private Color m_GradientColor2 = Color.DarkSlateGray;
		private Color m_FrameColor = Color.Yellow;
		private Color m_CursorSelectColor = Color.Crimson;
		private Color m_RulerTextColor= Color.LightGreen;
		private eSelectionMode m_SelectionMode = eSelectionMode.Single;
		private int m_Space = 4;
		private int m_Margin = 2;
		private eGradientMode m_BackgroundGradientMode = eGradientMode.TopToBottom;
		/// <summary>
		/// Gradient angles in degrees, indexed by the integer value of BackgroundGradientMode in
		/// RecalcLayout. Index 0 is also used for the flat brush when the mode is None, and index 1
		/// gives the vertical ruler gradient.
		/// </summary>
		private float[] gradientAngles = {0, 90, 180, 270};

		// View panel
		private Rectangle rctPanel = Rectangle.Empty;
		/// <summary>
		/// Page geometry: m_MaxRows by m_MaxCols cells, so one page holds 16 * 16 = 256 bytes, as
		/// set by RecalcLayout.
		/// </summary>
		private int m_MaxRows = 16;
		private int m_MaxCols = 16;
		/// <summary>
		/// Bytes per page (m_MaxRows * m_MaxCols), recomputed in RecalcLayout. It is both the
		/// length of the two page buffers and the count passed to ReadBytes.
		/// </summary>
		private int m_BlockSize = 0;

		// Active panel number
		private int m_ActiveFile = 0;

		// Drag stuff
		private bool m_bDragOnPanel = false;

		// Control
		private bool bFirst = true;

		/// <summary>
		/// When false, scrollBar_ValueChanged does not raise OffsetChanged. SyncSeekView clears it
		/// for the duration of an externally requested seek.
		/// </summary>
		private bool m_bFireEventEnabled = true;
		/// <summary>
		/// Set by SyncSeekView before it scrolls. While it is set, ViewPaint reads both files at
		/// m_SyncOffset instead of the page start, and OffsetChanged is suppressed. The scroll
		/// handlers and SyncSeekView clear it again.
		/// </summary>
		private bool m_bSyncRequest = false;
		/// <summary>
		/// Row-aligned byte offset that is used for reading while m_bSyncRequest is set.
		/// </summary>
		private long m_SyncOffset = 0;

		// Main Draw
		private bool bExcludeMainDraw = false;

		// Cursors
		Rectangle rctCursorFrame = Rectangle.Empty;
		/// <summary>
		/// The "Last" rectangles remember what was drawn on the previous DrawOnlyCursors pass, so
		/// that the old frame can be painted over before the new one is drawn.
		/// </summary>
		Rectangle rctCursorFrameLast = Rectangle.Empty;
		/// <summary>
		/// Seek cursor frame set by DrawSeekCursor. It is emptied by every scroll and by
		/// AdjustScroller, because its row and column belong to the page that was shown when it was
		/// set.
		/// </summary>
		Rectangle rctCursorSeek = Rectangle.Empty;
		Rectangle rctCursorSeekLast = Rectangle.Empty;

		// Selection List
		private clsSelectionList m_SelectionList = new clsSelectionList();

		// Last Cell passed
		private CellInfoEventArgs lastCellInfo = null;

		// Private stuffs
		private int m_Panel_X = 0;
		private int m_Panel_Y = 0;
		private int m_Panel_W = 0;
		private int m_Panel_H = 0;

		private int m_RulerWidth = 0;
		private int m_RulerHeight = 0;
		private int m_FontHeight = 0;

		// File interface
		private clsFileNavigator m_FileNav = new clsFileNavigator();
		// External File interface
		private clsFileNavigator m_FileNavExternal = null;
		// File Data
		private byte[] data_bytes1 = null;
		/// <summary>
		/// Two page buffers, one per file, each m_BlockSize bytes long. They are reallocated by
		/// RecalcLayout and filled by ViewPaint before the Display methods run.
		/// </summary>
		private byte[] data_bytes2 = null;

		// View Mode
		private bool m_MustRecalculate = true;

		/// <summary>
		/// The current mode's integer value indexes m_xOffsets and also names the matching icon
		/// switch.
		/// </summary>
		private eViewMode m_ViewMode = eViewMode.Hex;
		/// <summary>
		/// Cell width per view mode, indexed by (int)eViewMode. The defaults are replaced by font
		/// measurements in CalcDrawRulers on the first paint and after each change of Font or
		/// Space.
		/// </summary>
		private int[] m_xOffsets = {14, 14, 14};
		private int m_yOffset = 14;

		// GDI Objects
		private LinearGradientBrush BackgroundGradientBrush1 = null;
		/// <summary>
		/// Both gradient brushes are built identically over rctPanel. CancelFrame chooses between
		/// them depending on whether a frame lies inside the panel.
		/// </summary>
		private LinearGradientBrush BackgroundGradientBrush2 = null;

		private SolidBrush m_RulerTextColorBrush = null;

		private Pen m_PenPanelSelected = null;
		private Pen m_PenCursorSelectColor = null;

		private SolidBrush m_ValueTextColorEqualBrush = null;
		private SolidBrush m_ValueTextColorDifferentBrush = null;

		/// <summary>
		/// Solid fill for the whole control area. It is recreated by the BackgroundColor setter.
		/// </summary>
		private Brush BackgroundBrush = null;
		// Text mode
		private clsRowTextInfo[] m_TextRows = null;
		/// <summary>
		/// Set from clsFileTools.CheckIfIsTextFile whenever FileName changes. While it is false,
		/// switching to Text mode is refused.
		/// </summary>
		private bool m_bIsTextFile = false;
		private bool m_bTextParsed = false;
		/// <summary>
		/// The lines loaded by clsFileTools.LoadAsTextFile, cast to clsRowTextInfo. The index of a
		/// line is what the vertical scroll bar holds in text mode. It stays null until text mode
		/// is first used on a text file.
		/// </summary>
		private ArrayList LineList = null;
		/// <summary>
		/// Length of the longest loaded line. It is used as the horizontal scroll bar maximum in
		/// text mode.
		/// </summary>
		private int m_MaxLineLength = 0;

		private clsIconSwitches m_IconSwitches = new clsIconSwitches(Rectangle.Empty);
		#endregion
		#region Public Fields declaration
		/// <summary>
		/// Exposes the control's own navigator so that another view can be given it through
		/// FileNavigatorExternal for byte comparison.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("")]
		public clsFileNavigator FileNavigator
		{
			get { return m_FileNav; }
		}

		/// <summary>
		/// Supplies a second file to compare against. When it is non-null and open, ViewPaint reads
		/// it at the same offset and colours each cell as equal or different.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("")]
		public clsFileNavigator FileNavigatorExternal
		{
			set { m_FileNavExternal = value; Refresh(); }
		}

		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Title.")]
		public string TitleText
		{
			get { return m_TitleText; }
			set { m_TitleText = value; Refresh(); }
		}

		/// <summary>
		/// Setting a name reloads the view. The steps are: drop the panel 0 selections, close the
		/// old file, detect whether the new one is text, and fall back to Hex if Text mode no
		/// longer applies. Lines are loaded only when Text mode is still active. The file is then
		/// opened and the scroll bars are reset. AdjustScroller has to run after the lines are
		/// loaded, because in text mode it reads LineList.Count.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("File Name")]
		public string FileName
		{
			get
			{
				return m_FileName;
			}
			set
			{
				// Selections are byte offsets into the old file, so they are dropped before a new
				// file replaces it.
				m_SelectionList.RemoveAllOfPanel(0);
				m_FileName = value;
				m_FileNav.Close();

				// m_bTextParsed is reset so that ChangeViewMode reloads the lines for this file
				// the next time Text mode is chosen.
				m_bIsTextFile = clsFileTools.CheckIfIsTextFile(m_FileName);
				m_bTextParsed = false;

				// Switch Back to Hex viewmode
				if(!m_bIsTextFile && m_ViewMode == eViewMode.Text)
				{
					// The switch icon and the mode are both moved to Hex, so that the icons stay
					// consistent with m_ViewMode.
					m_IconSwitches.ExclusiveSwitchOn((int)eViewMode.Hex);
					m_ViewMode = eViewMode.Hex;
				}

				// Empties the cached text rows in place. The array itself is kept.
				ClearTextLines();

				if(m_ViewMode == eViewMode.Text && m_bIsTextFile)
				{
					// Load up
					LineList = clsFileTools.LoadAsTextFile(m_FileName, ref m_MaxLineLength);
					m_bTextParsed = true;
				}

				m_FileNav.Open(m_FileName);
				AdjustScroller();
				Refresh();

				// Fires FileNameChanged, with panel set to 0
				if(FileNameChanged != null)
				{
					// Panel number 0 is always reported; ActivateFile's index is not used here.
					FileNameChangedEventArgs evt = new FileNameChangedEventArgs(value, 0);
					FileNameChanged(this, evt);
				}
			}
		}

		/// <summary>
		/// Each colour setter below disposes the brush or pen it replaces before creating the new
		/// one, so only one GDI object per colour is alive at a time.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("BackgroundColor.")]
		public Color BackgroundColor
		{
			get	{ return m_BackgroundColor;	}
			set
			{
				m_BackgroundColor = value;
				if(BackgroundBrush != null)
					BackgroundBrush.Dispose();
				BackgroundBrush = new SolidBrush(BackgroundColor);
				Refresh();
			}
		}

		[CategoryAttribute("Appearance"),
		DescriptionAttribute("ValueTextColorEqual.")]
		public Color ValueTextColorEqual
		{
			get { return m_ValueTextColorEqual;	}
			set
			{
				m_ValueTextColorEqual = value;
				if(m_ValueTextColorEqualBrush != null)
					m_ValueTextColorEqualBrush.Dispose();
				m_ValueTextColorEqualBrush = new SolidBrush(m_ValueTextColorEqual);
				Refresh();
			}
		}

		[CategoryAttribute("Appearance"),
		DescriptionAttribute("ValueTextColorDifferent.")]
		public Color ValueTextColorDifferent
		{
			get { return m_ValueTextColorDifferent;	}
			set
			{
				m_ValueTextColorDifferent = value;
				if(m_ValueTextColorDifferentBrush != null)
					m_ValueTextColorDifferentBrush.Dispose();
				m_ValueTextColorDifferentBrush = new SolidBrush(m_ValueTextColorDifferent);
				Refresh();
			}
		}

		/// <summary>
		/// The gradient brushes are built in RecalcLayout, so a colour change has to rebuild the
		/// layout before the repaint.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Gradient Color 1")]
		public Color GradientColor1
		{
			get { return m_GradientColor1; }
			set
			{
				m_GradientColor1 = value;
				RecalcLayout();
				Refresh();
			}
		}

		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Gradient Color 2")]
		public Color GradientColor2
		{
			get { return m_GradientColor2; }
			set
			{
				m_GradientColor2 = value;
				RecalcLayout();
				Refresh();
			}
		}

		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Frame Color")]
		public Color FrameColor
		{
			get { return m_FrameColor; }
			set
			{
				m_FrameColor = value;
				if(m_PenPanelSelected != null)
					m_PenPanelSelected.Dispose();
				m_PenPanelSelected = new Pen(m_FrameColor, 2);
				m_PenPanelSelected.Alignment = PenAlignment.Inset;
				Refresh();
			}
		}

		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Cursor SelectColor")]
		public Color  CursorSelectColor
		{
			get	{ return m_CursorSelectColor;	}
			set
			{
				m_CursorSelectColor = value;
				if(m_PenCursorSelectColor != null)
					m_PenCursorSelectColor.Dispose();
				m_PenCursorSelectColor = new Pen(m_CursorSelectColor, 2);
				m_PenCursorSelectColor.Alignment = PenAlignment.Inset;
				Refresh();
			}
		}

		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Ruler Text Color")]
		public Color RulerTextColor
		{
			get { return m_RulerTextColor; }
			set
			{
				m_RulerTextColor = value;
				if(m_RulerTextColorBrush != null)
					m_RulerTextColorBrush.Dispose();
				m_RulerTextColorBrush = new SolidBrush(m_RulerTextColor);
				Refresh();
			}
		}

		/// <summary>
		/// Checked on mouse down. None ignores clicks, Single clears earlier selections before
		/// adding one, and Multiple keeps them.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Selection Mode")]
		public eSelectionMode SelectionMode
		{
			get
			{
				return m_SelectionMode;
			}
			set
			{
				m_SelectionMode = value;
			}
		}

		[CategoryAttribute("Appearance"),
		DescriptionAttribute("This feature turns on background gradient painting.")]
		public eGradientMode BackgroundGradientMode
		{
			get { return m_BackgroundGradientMode; }
			set
			{
				m_BackgroundGradientMode = value;
				RecalcLayout();
				Refresh();
			}
		}

		/// <summary>
		/// Margin moves the panel origin, so the layout is rebuilt at once.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Margin")]
		public int Margin
		{
			get { return m_Margin; }
			set
			{
				m_Margin = value;
				RecalcLayout();
				Refresh();
			}
		}

		/// <summary>
		/// Cell widths depend on Space and are measured with a Graphics object. The setter
		/// therefore only flags the layout, and OnPaint recalculates it through CalcDrawRulers.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Space")]
		public int Space
		{
			get	{ return m_Space; }
			set
			{
				m_Space = value;
				m_MustRecalculate = true;
				Refresh();
			}
		}

		/// <summary>
		/// Used by the mouse switch handler. Unlike ViewModeExt it raises ViewModeChanged,
		/// reporting m_ViewMode after ChangeViewMode has run. That value may still be the old mode
		/// if Text was refused.
		/// </summary>
		[CategoryAttribute("Appearance"),
		DescriptionAttribute("Tipo Visualizzazione.")]
		private eViewMode ViewMode
		{
			get
			{
				return m_ViewMode;
			}
			set
			{
				// ChangeViewMode may leave the mode unchanged, for example Text on a non-text
				// file.
				ChangeViewMode(value);

				// Fire event ViewModeChanged
				if(ViewModeChanged != null)
				{
					ViewModeChangedEventArgs evt = new ViewModeChangedEventArgs(m_ViewMode);
					ViewModeChanged(this, evt);
				}
			}
		}

		// Internal ViewMode is set without fire any event
		public eViewMode ViewModeExt
		{
			set	{ ChangeViewMode(value); }
			get { return m_ViewMode; }
		}
		#endregion
		#region Public Events
		/// <summary>
		/// Carries a new view position. In text mode scrollBar_ValueChanged fills Offset with the
		/// first visible line's start and UseLine with true. In byte modes it gives the page start
		/// byte, LineNum 0 and UseLine false.
		/// </summary>
		public class OffsetChangedEventArgs : EventArgs
		{
			public long Offset;
			public long LineNum;
			public bool UseLine;

			public OffsetChangedEventArgs(long offset, long line, bool useline)
			{
				Offset = offset;
				LineNum = line;
				UseLine = useline;
			}
		}

		/// <summary>
		/// PanelNum is always 0 when raised by the FileName setter.
		/// </summary>
		public class FileNameChangedEventArgs : EventArgs
		{
			public string FileName;
			public int PanelNum;

			public FileNameChangedEventArgs(string filename, int panel_num)
			{
				FileName  = filename;
				PanelNum = panel_num;
			}
		}

		/// <summary>
		/// Describes one grid cell. Row and Col are page-relative, Address is the absolute file
		/// offset (page start plus row * 16 + col), and Byte is the value read from this file's
		/// page buffer.
		/// </summary>
		public class CellInfoEventArgs : EventArgs
		{
			public int Row;
			public int Col;
			public byte Byte;
			public long Address;
			public string ShortFileName;

			public CellInfoEventArgs(int row, int col, byte byt, long address, string fname)
			{
				Row = row;
				Col = col;
				Byte = byt;
				Address = address;
				ShortFileName = fname;
			}
		}

		public delegate void OffsetChangedDelegate(object sender, OffsetChangedEventArgs e);
		public event OffsetChangedDelegate OffsetChanged;
		public delegate void FileNameChangedDelegate(object sender, FileNameChangedEventArgs e);
		public event FileNameChangedDelegate FileNameChanged;
		public event miravelArgs.ProgressEventDelegate Progress;
		public delegate void CellEnterEventDelegate(object sender, CellInfoEventArgs e);
		public event CellEnterEventDelegate CellEnterEvent;
		public delegate void CellLeaveEventDelegate(object sender, CellInfoEventArgs e);
		public event CellLeaveEventDelegate CellLeaveEvent;
		public delegate void CellClickEventDelegate(object sender, CellInfoEventArgs e);
		public event CellClickEventDelegate CellClickEvent;
		public delegate void CellSelectedEventDelegate(object sender, CellInfoEventArgs e);
		public event CellSelectedEventDelegate CellSelectedEvent;

		/// <summary>
		/// None disables selection on click, Single keeps at most one selection, and Multiple lets
		/// clicks add or toggle any number of them.
		/// </summary>
		public enum eSelectionMode
		{
			None = 0,
			Single,
			Multiple
		}

		/// <summary>
		/// The values 0 to 2 are used as array indexes into m_xOffsets and as icon switch numbers,
		/// so their order must match those tables.
		/// </summary>
		public enum eViewMode
		{
			Hex = 0,
			Ascii,
			Text
		}

		public class ViewModeChangedEventArgs : EventArgs
		{
			public eViewMode ViewMode;
			public ViewModeChangedEventArgs(eViewMode viewmode)
			{
				ViewMode = viewmode;
			}
		}

		public delegate void ViewModeChangedDelegate(object sender, ViewModeChangedEventArgs e);
		public event ViewModeChangedDelegate ViewModeChanged;
		#endregion
		/// <summary>
		/// Pens and brushes are created from the field defaults before InitializeComponent, because
		/// the Resize and paint handlers it wires up use them.
		/// </summary>
		public miravelDataView()
		{
			bFirst = true;

			m_PenPanelSelected = new Pen(m_FrameColor, 2);
			m_PenCursorSelectColor = new Pen(m_CursorSelectColor, 2);

			m_RulerTextColorBrush = new SolidBrush(m_RulerTextColor);
			m_ValueTextColorEqualBrush = new SolidBrush(m_ValueTextColorEqual);
			m_ValueTextColorDifferentBrush = new SolidBrush(m_ValueTextColorDifferent);
			BackgroundBrush = new SolidBrush(BackgroundColor);

			m_PenPanelSelected.Alignment = PenAlignment.Inset;
			m_PenCursorSelectColor.Alignment = PenAlignment.Inset;

			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// scrollBar holds the first visible row (byte modes) or line (text mode). scrollBarH is
		/// shown only in text mode and holds the first visible character column.
		/// </summary>
		private System.Windows.Forms.VScrollBar scrollBar;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.HScrollBar scrollBarH;

		/// <summary>
		/// The first paint, and any paint after a Font or Space change, measures the font and
		/// rebuilds the layout before drawing, because measuring needs a Graphics object.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			if(m_MustRecalculate)
			{
				CalcDrawRulers(e.Graphics);
				m_MustRecalculate = false;
			}

			ViewPaint(e.Graphics);
		}

		/// <summary>
		/// Registers the two byte-mode switch icons when the control loads.
		/// </summary>
		private void miravelDataView_Load(object sender, System.EventArgs e)
		{
			scrollBar.Focus();
			m_IconSwitches.AddSwitch("btnHex", 1);
			m_IconSwitches.AddSwitch("btnAsc", 0);
		}

		/// <summary>
		/// Closes the file and releases every GDI object that the control created itself, besides
		/// the designer components.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				m_FileNav.Close();
				if(BackgroundGradientBrush1 != null) BackgroundGradientBrush1.Dispose();
				if(BackgroundGradientBrush2 != null) BackgroundGradientBrush2.Dispose();
				if(m_RulerTextColorBrush != null) m_RulerTextColorBrush.Dispose();
				if(m_PenPanelSelected != null) m_PenPanelSelected.Dispose();
				if(m_PenCursorSelectColor != null) m_PenCursorSelectColor.Dispose();
				if(m_ValueTextColorEqualBrush != null) m_ValueTextColorEqualBrush.Dispose();
				if(m_ValueTextColorDifferentBrush != null) m_ValueTextColorDifferentBrush.Dispose();
				if(BackgroundBrush != null) BackgroundBrush.Dispose();

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.scrollBar = new System.Windows.Forms.VScrollBar();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.scrollBarH = new System.Windows.Forms.HScrollBar();
			this.SuspendLayout();
			// 
			// scrollBar
			// 
			this.scrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.scrollBar.Location = new System.Drawing.Point(359, 0);
			this.scrollBar.Name = "scrollBar";
			this.scrollBar.Size = new System.Drawing.Size(17, 336);
			this.scrollBar.TabIndex = 0;
			this.scrollBar.ValueChanged += new System.EventHandler(this.scrollBar_ValueChanged);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 150;
			// 
			// scrollBarH
			// 
			this.scrollBarH.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.scrollBarH.Location = new System.Drawing.Point(0, 319);
			this.scrollBarH.Name = "scrollBarH";
			this.scrollBarH.Size = new System.Drawing.Size(359, 17);
			this.scrollBarH.TabIndex = 0;
			this.scrollBarH.ValueChanged += new System.EventHandler(this.scrollBarH_ValueChanged);
			// 
			// miravelDataView
			// 
			this.AllowDrop = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.scrollBarH);
			this.Controls.Add(this.scrollBar);
			this.Name = "miravelDataView";
			this.Size = new System.Drawing.Size(376, 336);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.miravelDataViewer_DragOver);
			this.Load += new System.EventHandler(this.miravelDataView_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.miravelDataViewer_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.miravelDataViewer_MouseMove);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.miravelDataViewer_DragDrop);
			this.FontChanged += new System.EventHandler(this.miravelDataViewer_FontChanged);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.miravelDataViewer_DragEnter);
			this.Resize += new System.EventHandler(this.DataViewer_Resize);
			this.DragLeave += new System.EventHandler(this.miravelDataViewer_DragLeave);
			this.ResumeLayout(false);

		}

		#endregion
		#region Paint Routines
		//
		// Renders grpahic
		//
		private void ViewPaint(Graphics e)
		{
			// Everything is drawn into a bitmap the size of the control and copied to the screen
			// in one call. Together with the empty OnPaintBackground, this leaves no partly drawn
			// frame visible.
			Bitmap bufferBitmap = null;
			bufferBitmap = new Bitmap(Width, Height, e);
			Graphics g = Graphics.FromImage(bufferBitmap);

			// True only when a second navigator is set and open. It selects two-colour output in
			// DisplayHex and DisplayAscii.
			bool can_compare = false;

			e.SmoothingMode = SmoothingMode.HighQuality;
			// Clear whole area
			g.FillRectangle(BackgroundBrush, 0, 0, Width, Height);
			// The data panel gets the gradient over the solid background. CancelFrame later erases
			// frames with the same brush.
			g.FillRectangle(BackgroundGradientBrush1, rctPanel);

			DrawRulers(g);

			// One panel is selected - so frame it with appropriate color
			if(m_bDragOnPanel)
			{
				// Shown while a file is dragged over the panel, as tracked by the DragOver and
				// DragLeave handlers.
				g.DrawRectangle(m_PenPanelSelected, rctPanel);
			}

			// With no open file, only the background, rulers, switches and cursors are drawn.
			if(m_FileNav.IsOpen())
			{
				// Text mode draws from LineList, so no page bytes are read.
				if(m_ViewMode != eViewMode.Text)
				{
					// While a sync is pending, both files are read at m_SyncOffset, the start of the
					// row that holds the partner view's offset.
					if(m_bSyncRequest)
					{
						m_FileNav.ReadBytes(data_bytes1, m_SyncOffset, m_BlockSize);
					}
					else
					{
						m_FileNav.ReadBytes(data_bytes1, GetPageMinAddress(), m_BlockSize);
					}

					// Both files are read at the same offset, so cell n in each buffer is the same
					// file position and the two can be compared directly.
					can_compare = m_FileNavExternal != null && m_FileNavExternal.IsOpen();

					if(can_compare)
					{
						if(m_bSyncRequest)
						{
							m_FileNavExternal.ReadBytes(data_bytes2, m_SyncOffset, m_BlockSize);
						}
						else
						{
							m_FileNavExternal.ReadBytes(data_bytes2, GetPageMinAddress(), m_BlockSize);
						}
					}
				}

				// Each display method uses the buffers filled just above, or LineList in Text
				// mode.
				switch (m_ViewMode)
				{
					case eViewMode.Hex:
						DisplayHex(g, can_compare);
						break;
					case eViewMode.Ascii:
						DisplayAscii(g, can_compare);
						break;
					case eViewMode.Text:
						DisplayText(g, can_compare);
						break;
				}
			}

			// Switches and cursors are drawn last so that they lie over the data.
			m_IconSwitches.DrawSwitches(g, GradientColor1);

			DrawOnlyCursors(g);

			// The buffer is copied once, without scaling, to the paint surface at the control
			// origin.
			e.DrawImageUnscaled(bufferBitmap, 0, 0);
			bufferBitmap.Dispose();
			g.Dispose();

			bExcludeMainDraw = false;
			bFirst = false;
		}
		#endregion
		#region Cursor Drawing
		/// <summary>
		/// Draws only the hover frame, the selection frames and the seek cursor. With a null
		/// argument it draws straight onto the control, so mouse handlers can update frames without
		/// a full repaint. Each frame is erased at its previous position by CancelFrame before
		/// being drawn at its new one.
		/// </summary>
		private void DrawOnlyCursors(System.Drawing.Graphics graph)
		{
			Graphics g = null;
			// Mouse handlers pass null to draw directly on the control; ViewPaint passes its
			// buffer Graphics.
			if(graph == null)
				g = this.CreateGraphics();
			else
				g = graph;

			// Paints over the hover frame drawn on the previous pass before drawing the current
			// one.
			if(rctCursorFrameLast != Rectangle.Empty)
				CancelFrame(g, rctCursorFrameLast);

			if(rctCursorFrame != Rectangle.Empty)
				g.DrawRectangle(m_PenPanelSelected, rctCursorFrame);

			// Remembers what was drawn, so that the next pass can erase it even if rctCursorFrame
			// has changed in between.
			rctCursorFrameLast = rctCursorFrame;

			// Draw Selections
			clsSelection sel;
			// Selections marked Draw == false are erased first, but only if they are on the
			// current page, because their rectangles only mean something there.
			for(int i = 0; i < m_SelectionList.Count; i++)
			{
				sel = m_SelectionList[i];
				if(sel.Draw == false)
				{
					// Just delete the selection-rect (not to redraw at the next cycle)
					if(IsAddressInTheView(sel.Offset))
						CancelFrame(g, sel.SelectionRectangle);
				}
			}

			// Delete all items marked as invalid
			m_SelectionList.RemoveUnDrawable();

			// View Selected areas
			for(int i = 0; i < m_SelectionList.Count; i++)
			{
				// GetSelectionRect recomputes each rectangle for the current page, and it returns
				// false for selections that have scrolled out of view, so these are not drawn.
				if(GetSelectionRect(m_SelectionList[i]))
				{
					g.DrawRectangle(m_PenCursorSelectColor, m_SelectionList[i].SelectionRectangle);
				}
			}

			// The seek cursor is erased and redrawn the same way as the hover frame.
			if(rctCursorSeekLast != Rectangle.Empty)
				CancelFrame(g, rctCursorSeekLast);

			if(rctCursorSeek != Rectangle.Empty)
				g.DrawRectangle(m_PenCursorSelectColor, rctCursorSeek);

			rctCursorSeekLast = rctCursorSeek;

			g.Dispose();
		}
		#endregion
		#region Rulers and Data Drawing
		/// <summary>
		/// Fills the top and left ruler strips and writes the labels. In byte modes the top ruler
		/// shows columns 00 to 0F, and the left ruler shows each row's start address as 8 hex
		/// digits. In Text mode the left ruler shows line numbers, starting at the scroll value,
		/// right-aligned.
		/// </summary>
		private void DrawRulers(System.Drawing.Graphics g)
		{
			StringFormat StrFrmt = new StringFormat();
			// Half of Space, used to inset text inside cells. The same adj is used by the display
			// methods and by GetCursorCoor, so labels and hit-testing line up.
			int adj = m_Space >> 1;

			float x1, y1;
			int y0;
			string line = "";
			// Centres the font's height vertically inside the ruler strip.
			y1 = m_Margin + ((m_RulerHeight - m_FontHeight) >> 1);
			// Disegna i righelli
			Rectangle rctRulerTop = new Rectangle(m_Panel_X, m_Margin, Width, m_RulerHeight);
			Rectangle rctRulerLeft = new Rectangle(m_Margin, m_Panel_Y, m_RulerWidth, m_Panel_H);
			// The ruler gradient always runs at gradientAngles[1], whatever BackgroundGradientMode
			// is set to.
			LinearGradientBrush ruler_brush = new LinearGradientBrush(rctRulerTop, GradientColor1, GradientColor2, gradientAngles[1]);
			SolidBrush ruler_brush_clear = new SolidBrush(GradientColor1);
			StrFrmt.Alignment = StringAlignment.Center;

			// Clear both rulers area (transparency)
			g.FillRectangle(ruler_brush_clear, 0, 0, Width, m_RulerHeight);
			// The top strip starts at m_Panel_X, so the corner square above the left ruler keeps
			// the flat GradientColor1 fill, and the switch icons are drawn there.
			g.FillRectangle(ruler_brush, rctRulerTop);
			g.FillRectangle(ruler_brush, rctRulerLeft);

			// Disegna Ruler Superiore
			if(m_ViewMode != eViewMode.Text)
			{
				// The labels use the current mode's cell width, so they sit above the columns
				// drawn by DisplayHex and DisplayAscii.
				for(int i = 0; i < m_MaxCols; i++)
				{
					line = String.Format("{0:X2}", i);
					x1 = m_Panel_X + (i * m_xOffsets[(int)m_ViewMode]);
					x1 += adj;
					g.DrawString(line, Font, m_RulerTextColorBrush, x1, y1);
				}
			}

			// Disegna Ruler Sinistro
			Rectangle StrRct = rctRulerLeft;
			if(m_ViewMode != eViewMode.Text)
			{
				StrRct.Inflate(6, 0);
				y0 = m_Panel_Y + ((m_RulerHeight - m_FontHeight) >> 1);
				for(int i = 0; i < m_MaxRows; i++)
				{
					// Row start address. For example, with scroll value 6 the page starts at 96,
					// so row 2 is 96 + 32 = 128 and is shown as "00000080".
					long offset = GetPageMinAddress() + (i * m_MaxCols);
					line = String.Format("{0:X8}", offset);
					y1 = y0 + (i * m_yOffset);
					StrRct.Y = (int)y1;
					g.DrawString(line, Font, m_RulerTextColorBrush, StrRct, StrFrmt);
				}
			}
			else
			{
				y0 = m_Panel_Y + ((m_RulerHeight - m_FontHeight) >> 1);
				StrFrmt.Alignment = StringAlignment.Far;
				StrRct.Inflate(-8, 0);
				for(int i = 0; i < m_MaxRows; i++)
				{
					// The line index counts from 0, so the first text line is labelled 0.
					line = String.Format("{0:#####0}", scrollBar.Value + i);
					y1 = y0 + (i * m_yOffset);
					StrRct.Y = (int)y1;
					g.DrawString(line, Font, m_RulerTextColorBrush, StrRct, StrFrmt);
				}
			}
			if(ruler_brush != null)
				ruler_brush.Dispose();
			if(ruler_brush_clear != null)
				ruler_brush_clear.Dispose();
			StrFrmt.Dispose();
		}

		/// <summary>
		/// Draws the page as 16 by 16 two-digit hex values. Cells past the bytes actually read are
		/// blank. In compare mode the colour is the Equal brush only when both files have a byte
		/// there and the two bytes match; a cell past the end of either file is drawn with the
		/// Different brush.
		/// </summary>
		private void DisplayHex(Graphics g, bool can_compare)
		{
			int num_byte = 0;
			float x1, y1;
			string line = "";
			int adj = m_Space >> 1;

			SolidBrush Brush;

			// num_byte walks the page buffer in row-major order, so cell (j, i) is byte j * 16 + i
			// of the page.
			for(int j = 0; j < m_MaxRows; j ++)
			{
				y1 = (j * m_yOffset) + adj;
				for(int i = 0; i < m_MaxCols; i ++)
				{
					x1 = m_Panel_X + (i * m_xOffsets[(int)eViewMode.Hex]);
					x1 += adj;

					// Near the end of the file fewer than 256 bytes are read. The remaining cells
					// show two spaces, so stale bytes from an earlier read are not shown.
					if(num_byte < m_FileNav.GetUserBytesReaded())
						line = String.Format("{0:X2}", data_bytes1[num_byte]);
					else
						line = "  ";

					if(can_compare)
					{
						if(num_byte >= m_FileNav.GetUserBytesReaded() || num_byte >= m_FileNavExternal.GetUserBytesReaded())
							Brush = m_ValueTextColorDifferentBrush;
						else if(data_bytes1[num_byte] == data_bytes2[num_byte])
							Brush = m_ValueTextColorEqualBrush;
						else
							Brush = m_ValueTextColorDifferentBrush;
					}
					else
					{
						Brush = m_ValueTextColorEqualBrush;
					}

					g.DrawString(line, Font, Brush, x1, m_Panel_Y + y1);

					num_byte++;
				}
			}
		}

		/// <summary>
		/// Same layout and colouring as DisplayHex, but each byte is drawn as one character.
		/// Control bytes below 32 and bytes past the end of the data are drawn as an empty string.
		/// </summary>
		private void DisplayAscii(Graphics g, bool can_compare)
		{
			int num_byte = 0;
			float x1, y1;
			string line = "";
			int adj = m_Space >> 1;

			SolidBrush Brush;

			for(int j = 0; j < m_MaxRows; j ++)
			{
				y1 = j * m_yOffset + adj;
				for(int i = 0; i < m_MaxCols; i ++)
				{
					x1 = m_Panel_X + (i * m_xOffsets[(int)eViewMode.Ascii]);
					x1 += adj;

					// Convert.ToChar maps a byte to the UTF-16 character with the same code.
					// Values 32 to 255 are therefore shown as the matching Latin-1 characters.
					if(num_byte < m_FileNav.GetUserBytesReaded() && data_bytes1[num_byte] >= 32)
						line = Convert.ToChar(data_bytes1[num_byte]).ToString();
					else
						line = "";

					if(can_compare)
					{
						if(num_byte >= m_FileNav.GetUserBytesReaded() || num_byte >= m_FileNavExternal.GetUserBytesReaded())
							Brush = m_ValueTextColorDifferentBrush;
						else if(data_bytes1[num_byte] == data_bytes2[num_byte])
							Brush = m_ValueTextColorEqualBrush;
						else
							Brush = m_ValueTextColorDifferentBrush;
					}
					else
					{
						Brush = m_ValueTextColorEqualBrush;
					}

					g.DrawString(line, Font, Brush, x1, m_Panel_Y + y1);

					num_byte++;
				}
			}
		}

		/// <summary>
		/// Draws up to m_MaxRows lines from LineList, starting at the vertical scroll value and cut
		/// on the left at the horizontal scroll value. A line shorter than the horizontal offset is
		/// left blank.
		/// </summary>
		private void DisplayText(Graphics g, bool can_compare)
		{
			float y1;
			int adj = m_Space >> 1;

			// In text mode the vertical scroll value is a line index, not a byte offset.
			int index = scrollBar.Value;

			// LineList is null until a text file has been loaded in Text mode.
			if(LineList == null)
				return;

			// Stops early at the end of LineList, so a short file leaves the lower rows empty.
			for(int i = 0; i < m_MaxRows && index < LineList.Count; i++)
			{
				y1 = (i * m_yOffset) + adj;

				// Only if the horizontal scroll position is less than the row length
				if(scrollBarH.Value < ((clsRowTextInfo)LineList[index]).m_length)
					g.DrawString(((clsRowTextInfo)LineList[index]).m_text.Substring(scrollBarH.Value), 
						Font, m_ValueTextColorEqualBrush, m_Panel_X + adj, m_Panel_Y + y1);

				index++;
			}
		}

		#endregion		

		/// <summary>
		/// Reset all text rows
		/// </summary>
		private void ClearTextLines()
		{
			// Nothing to clear before RecalcLayout has allocated the rows.
			if(m_TextRows == null)
				return;

			for(int i = 0; i < m_TextRows.Length; i++)
			{
				if(m_TextRows[i] != null)
				{
					m_TextRows[i].m_start = 0;
					m_TextRows[i].m_end = 0;
					m_TextRows[i].m_length = 0;
					m_TextRows[i].m_text = "";
				}
			}
		}

		/// <summary>
		/// Gets up to m_MaxRows text line from the offset specified
		/// </summary>
		/// <param name="offset"></param>
		private void GetStringArray(long offset)
		{
			// Builds up to m_MaxRows rows into m_TextRows by reading blocks forward from offset.
			// Bytes 32 and above are added to the current row, and a NUL, CR or LF ends a
			// non-empty row. A run of break bytes counts as a single break, a run of tabs keeps
			// only one tab, and other control bytes are dropped. Text after the last break byte is
			// not stored as a row.
			bool NewLineFound = false;
			byte val;
			byte prev_val = 0;

			int num_row = 0;
			long start_offset = 0, end_offset;
			long num_bytes;

			System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

			// An offset at or past the end of the file yields no rows.
			if(offset >= m_FileNav.GetFileSize())
				return;

			// m_TextRows must already hold m_MaxRows slots, which RecalcLayout ensures.
			while(num_row < m_MaxRows)
			{
				// Read one X buffer
				num_bytes = m_FileNav.ReadBlock(offset);
				// ReadBlock returns the number of bytes it placed in Bytes. A count of 0 means
				// nothing is left to read.
				if(num_bytes == 0)
				{
					// EOF Reached
					break;
				}

				// start_offset and end_offset are indexes within the current block. Adding the
				// block's file offset gives absolute positions in the row record.
				for(long i = 0; i < num_bytes; i++)
				{
					val = m_FileNav.Bytes[i];
					if(val >= 32)
					{
						// Prepare row
						if(strBuilder.Length == 0)
							start_offset = i;

						strBuilder.Append(Convert.ToChar(val));
						NewLineFound = false;
					}
					else if(val == 0 || val == 13 || val == 10)
					{
						// NewLineFound makes a CR LF pair, or a run of empty lines, close at most
						// one row.
						if(NewLineFound == false && strBuilder.Length > 0)
						{
							end_offset = i;
							m_TextRows[num_row] = new clsRowTextInfo(
								offset + start_offset,
								offset + end_offset,
								strBuilder.Length,
								strBuilder.ToString());

							num_row++;
							if(num_row >= m_MaxRows)
								break;

							// Clear buffer
							strBuilder.Length = 0;
						}

						// Set for every break byte, so later break bytes in the same run are
						// skipped until printable text resets it.
						NewLineFound = true;
					}
					else if(val == 9 && prev_val != 9) // TAB -> Only one
					{
						// A tab is added only when the byte before it was not also a tab.
						strBuilder.Append(Convert.ToChar(val));
					}

					prev_val = val;
				}
				// Advances by the bytes actually read, so the next block continues right after
				// this one.
				offset += num_bytes;

			}
		}

		/// <summary>
		/// Counts num_lines_back lines backwards from offset. A line is a run of printable bytes
		/// closed by a NUL, CR or LF that comes after it. With num_lines_back of 0 or less the loop
		/// does not run and the result is 0.
		/// </summary>
		public long SearchPrevLine(long offset, int num_lines_back)
		{
			int num_lines_found = 0;
			long num_bytes, back_offset;
			bool IsInLine = false;
			byte val;

			while(num_lines_found < num_lines_back)
			{
				// Walks back one buffer at a time, scanning the bytes before offset, last first, counting
				// line breaks that follow printable text. It returns the offset just after the
				// break that completes num_lines_back lines, or 0 when it reaches the start of the
				// file.
				back_offset = offset - clsFileNavigator.GetBufferSize();
				// Near the start of the file the window is clamped at 0. For example, with offset
				// 100 and a buffer size larger than 100, bytes 99 down to 0 are scanned.
				if(back_offset < 0)
					back_offset = 0;

				// Read one X buffer
				num_bytes = m_FileNav.ReadBlock(back_offset);
				if(num_bytes == 0)
				{
					// EOF Reached
					break;
				}

				// Math.Min limits the scan to bytes before offset, even when the block read
				// reaches past it. IsInLine carries over between blocks, so a line that crosses a
				// block boundary is still counted once.
				for(long i = Math.Min(num_bytes, offset - back_offset) - 1; i >= 0; i--)
				{
					val = m_FileNav.Bytes[i];
					if(val >= 32)
					{
						IsInLine = true;
					}
					else if(val == 0 || val == 13 || val == 10)
					{
						if(IsInLine)
						{
							// Prepare row
							num_lines_found++;
							IsInLine = false;

							if(num_lines_found == num_lines_back)
							{
								// Returns the byte just after the break, which is the first byte
								// of the line found.
								return back_offset + i + 1;
							}
						}
					}
				}

				// At the start of the file there is nothing further back to read, so the search
				// ends and falls through to 0.
				if(back_offset == 0)
					break;
				offset = back_offset;
			}

			return 0;
		}

		/// <summary>
		/// Records the active panel number. It also resets the scroll position to the top and gives
		/// the vertical scroll bar focus.
		/// </summary>
		public void ActivateFile(int n)
		{
			m_ActiveFile = n;
			AdjustScroller();
			Refresh();
			scrollBar.Focus();
		}

		/// <summary>
		/// Switches the view mode and rebuilds the layout, scroll bars and display. A request for
		/// Text on a file that is not text returns without changing anything. The text lines are
		/// loaded at most once per file, controlled by m_bTextParsed, which the FileName setter
		/// resets.
		/// </summary>
		private void ChangeViewMode(eViewMode mode)
		{
			if(mode == eViewMode.Text)
			{
				if(m_bIsTextFile)
				{
					if(m_bTextParsed == false)
					{
						// Load up
						LineList = clsFileTools.LoadAsTextFile(m_FileName, ref m_MaxLineLength);
						m_bTextParsed = true;
					}
				}
				else
					return;
			}

			// Layout and scroll ranges depend on the mode, so they are recomputed after it
			// changes. AdjustScroller also resets the scroll position to 0.
			m_ViewMode = mode;
			m_IconSwitches.ExclusiveSwitchOn((int)m_ViewMode);
			RecalcLayout();
			AdjustScroller();
			Refresh();
			scrollBar.Focus();
		}
		/// <summary>
		/// Closing the file resets the scroll range to its file-size-0 value. After that ViewPaint
		/// draws no data.
		/// </summary>
		public void CloseFile()
		{
			if(m_FileNav.IsOpen())
			{
				m_FileNav.Close();
			}
			AdjustScroller();
			Refresh();
		}

		/// <summary>
		/// raw offset address
		/// </summary>
		/// <param name="offset"></param>
		public bool SeekView(long offset)
		{
			// Scrolls so that the row holding offset becomes the first visible row. For example,
			// offset 100 gives scroll value 6 and page start 96. A negative offset, or one outside
			// the open file, returns false and leaves the scroll position as it was.
			bool retval = true;
			int scrollValue = (int)(offset / m_MaxCols);

			if(offset < 0 )
			{
				scrollValue = 0;
				retval = false;
			}
			else if( IsValidAddress(offset) == false)
			{
				scrollValue = scrollBar.Maximum;
				retval = false;
			}

			// Assigning the value raises scrollBar_ValueChanged only if it differs from the
			// current value. That handler is what repaints and raises OffsetChanged.
			if(retval)
			{
				scrollBar.Value = scrollValue;
			}

			return retval;
		}
		/// <summary>
		/// line number
		/// </summary>
		/// <param name="line"></param>
		public bool SeekViewAtLine(long line)
		{
			// Line numbers above scrollBar.Maximum are refused with a message box rather than
			// being clamped.
			if(line < 0 || line > scrollBar.Maximum)
			{
				MessageBox.Show("SeekViewAtLine out of range");
				return false;
			}

			scrollBar.Value = (int)line;
			return true;
		}
		/// <summary>
		/// Synchronization is useful when we compare two files.
		/// </summary>
		/// <param name="offset"></param>
		/// <param name="line"></param>
		/// <param name="useline"></param>
		/// <returns></returns>
		public bool SyncSeekView(long offset, long line, bool useline)
		{
			// Moves this view to a position reported from outside. Events are suppressed so that
			// the move is not reported back through OffsetChanged. In byte modes the row-aligned
			// offset is kept in m_SyncOffset, and the repaint that the scroll triggers reads both
			// files there.
			bool retval = true;
			m_bSyncRequest = true;
			m_bFireEventEnabled = false;

			if(m_ViewMode != eViewMode.Text)
			{
				// The partner's offset may lie inside a row: it is taken back to the row's start,
				// where this view's page, labels and cell addresses begin.
				m_SyncOffset = offset - offset % m_MaxCols;
				// When the scroll value changes, scrollBar_ValueChanged repaints, still with
				// m_bSyncRequest set, before clearing the flag.
				retval = SeekView(offset);
			}
			else
			{
				// In text mode a line number is used directly if the sender supplied one.
				// Otherwise the line holding the byte offset is searched for.
				if(useline)
				{
					SeekViewAtLine(line);
				}
				else
				{
					// Search the containing line
					long tmp_line = 0;

					for(long i = 0; i < LineList.Count; i++)
					{
						if(((clsRowTextInfo)LineList[(int)i]).m_start > offset)
							break;

						tmp_line = i;
						if(tmp_line < 0)
							tmp_line = 0;
					}

					SeekViewAtLine(tmp_line);
				}
			}

			// Re-enabled only after the seek, so any ValueChanged it raised saw events disabled.
			m_bFireEventEnabled = true;
			// Cleared here too, for a seek that left the scroll value as it was.
			m_bSyncRequest = false;

			return retval;
		}

		/// <summary>
		/// True when offset lies on the visible page. For example, with page start 96 and page size
		/// 256, offsets 96 to 351 are in view and 352 is not.
		/// </summary>
		private bool IsAddressInTheView(long offset)
		{
			if((offset - GetPageMinAddress()) >= GetPageSize() || (offset) < GetPageMinAddress())
				return false;
			return true;
		}

		/// <summary>
		/// An address is valid only inside an open file. Any offset fails once the file is closed.
		/// </summary>
		private bool IsValidAddress(long offset)
		{
			return (offset >= 0 && offset < m_FileNav.GetFileSize() && m_FileNav.IsOpen());
		}

		/// <summary>
		/// Shows the last full page. For example, with a file size of 1000 it seeks 744, which
		/// gives scroll value 46 and page start 736, so the final row is included. A file smaller
		/// than one page shows from 0.
		/// </summary>
		public void SeekEndFile()
		{
			if(GetPageSize() > m_FileNav.GetFileSize())
				SeekView(0);
			else
				SeekView(m_FileNav.GetFileSize() - GetPageSize());
		}

		/// <summary>
		/// First byte of the visible page. Scroll value 5 with 16 columns gives 80. This is
		/// meaningful only in the byte modes.
		/// </summary>
		public long GetPageMinAddress()
		{
			return (scrollBar.Value * m_MaxCols);
		}

		/// <summary>
		/// Last byte covered by the page, which may lie past the end of the file.
		/// </summary>
		public long GetPageMaxAddress()
		{
			return GetPageMinAddress() + GetPageSize() - 1;
		}

		public long GetPageSize()
		{
			return m_MaxRows * m_MaxCols;
		}

		/// <summary>
		/// A new font changes every measured size, so the next paint has to recalculate the layout.
		/// </summary>
		private void miravelDataViewer_FontChanged(object sender, System.EventArgs e)
		{
			m_MustRecalculate = true;
			Refresh();
		}

		/// <summary>
		/// Derives all cell and ruler sizes from the current font. Hex and Ascii cells are the
		/// width of "W" plus Space. Text mode uses the bare width. The left ruler is as wide as
		/// eight characters, which fits an 8-digit hex address.
		/// </summary>
		private void CalcDrawRulers(Graphics g)
		{
			SizeF sz = g.MeasureString("W", Font);

			m_xOffsets[0] = (int)(sz.Width) + m_Space;
			m_xOffsets[1] = (int)(sz.Width) + m_Space;
			m_xOffsets[2] = (int)(sz.Width);

			sz = g.MeasureString( "AAAAAAAA", Font);
			m_RulerWidth = (int)sz.Width;
			m_RulerHeight = (int)sz.Height + m_Space;

			m_FontHeight = (int)sz.Height;

			// Row pitch is the font height plus Space. The same pitch is used for ruler labels,
			// cells and cursor rectangles.
			m_yOffset = ((int)sz.Height + m_Space); // Height + adjust

			// The measurements feed straight into the panel rectangle and brushes, so the layout
			// is rebuilt at once.
			RecalcLayout();
		}

		/// <summary>
		/// Recomputes everything derived from the mode, the measured sizes and the control size.
		/// That covers the panel origin and size, the page buffers, the panel rectangle, both
		/// gradient brushes, the switch area and the text row array. Paint, hit-testing and cursor
		/// drawing all read these fields, so this has to run after any change to them.
		/// </summary>
		private void RecalcLayout()
		{
			// Every mode currently uses 16 columns.
			switch(m_ViewMode)
			{
				case eViewMode.Hex:
					m_MaxCols = 16;  // 16 Columns
					break;
				case eViewMode.Ascii:
					m_MaxCols = 16;  // 16 Columns
					break;
				case eViewMode.Text:
					m_MaxCols = 16;  // 16 Columns
					break;
			}

			// Panel width is the columns times the cell width, plus Space for the inset on both
			// edges.
			m_Panel_W = m_xOffsets[(int)m_ViewMode] * m_MaxCols;
			m_Panel_W += m_Space;
			m_Panel_H = m_yOffset * m_MaxRows;
			m_Panel_X = m_Margin + m_RulerWidth;
			m_Panel_Y = m_Margin + m_RulerHeight;

			// Buffers are reallocated on every layout pass, so their contents are valid only after
			// the next ViewPaint read.
			m_BlockSize = m_MaxRows * m_MaxCols;

			// Assegna buffer
			data_bytes1 = null;
			data_bytes2 = null;
			data_bytes1 = new byte[m_BlockSize];
			data_bytes2 = new byte[m_BlockSize];

			// Pannello di visualizzazione
			if(m_ViewMode == eViewMode.Text)
				rctPanel = new Rectangle(
					m_Panel_X,
					m_Panel_Y,
					Width - (m_Margin + scrollBar.Width + m_RulerWidth),
					m_Panel_H);
			else
				rctPanel = new Rectangle(
					m_Panel_X,
					m_Panel_Y,
					m_Panel_W,
					m_Panel_H);

			// Background gradient
			if(BackgroundGradientBrush1 != null)
				BackgroundGradientBrush1.Dispose();

			if(BackgroundGradientBrush2 != null)
				BackgroundGradientBrush2.Dispose();

			// Mode None still uses a gradient brush, but with the same colour at both ends, so it
			// fills flat and CancelFrame can treat all modes alike.
			if(BackgroundGradientMode == eGradientMode.None)
			{
				BackgroundGradientBrush1 = new LinearGradientBrush(rctPanel, GradientColor1, GradientColor1, gradientAngles[0]);
				BackgroundGradientBrush2 = new LinearGradientBrush(rctPanel, GradientColor1, GradientColor1, gradientAngles[0]);
			}
			else
			{
				BackgroundGradientBrush1 = new LinearGradientBrush(rctPanel, GradientColor1, GradientColor2, gradientAngles[(int)BackgroundGradientMode]);
				BackgroundGradientBrush2 = new LinearGradientBrush(rctPanel, GradientColor1, GradientColor2, gradientAngles[(int)BackgroundGradientMode]);
			}

			// Some internal use
			m_IconSwitches.RectContainer = new Rectangle(0, 0, m_RulerWidth, m_RulerHeight);

			//
			// Text stuff
			// Ok - we've place a max of m_MaxRows rows
			// 
			if(m_TextRows == null)
			{
				// The row array is reallocated only when the row count changes. Otherwise its
				// entries are cleared in place below.
				m_TextRows = new clsRowTextInfo[m_MaxRows];
			}
			else
			{
				if(m_TextRows.Length != m_MaxRows)
					m_TextRows = new clsRowTextInfo[m_MaxRows];
			}

			ClearTextLines();
		}

		/// <summary>
		/// Text mode's panel width depends on the control width, so every resize rebuilds the
		/// layout.
		/// </summary>
		private void DataViewer_Resize(object sender, System.EventArgs e)
		{
			RecalcLayout();
			Refresh();
		}

		/// <summary>
		/// Left empty: ViewPaint fills the whole control from its own bitmap, so no separate erase
		/// step is wanted.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Same as Refresh, apart from resetting bExcludeMainDraw first.
		/// </summary>
		public void RefreshView()
		{
			bExcludeMainDraw = false;
			Refresh();
		}

		/// <summary>
		/// Sets the scroll ranges for the current mode and always scrolls back to the top. It also
		/// forgets the seek cursor, whose position belonged to the old page.
		/// </summary>
		private void AdjustScroller()
		{
			// Text mode scrolls by line and shows the horizontal bar. Its range comes from the
			// longest line loaded.
			if(m_ViewMode == eViewMode.Text && m_bIsTextFile && m_bTextParsed)
			{
				scrollBar.Maximum = LineList.Count;
				scrollBarH.Visible = true;
				scrollBarH.Maximum = m_MaxLineLength;
				scrollBarH.Value = 0;
			}
			else
			{
				// One scroll step per 16-byte row. For example, a 1000-byte file gives 1000 / 16 +
				// 1 = 63, and an empty file gives 1.
				scrollBar.Maximum = (int)(m_FileNav.GetFileSize() / m_MaxCols) + 1; // +1 FileSize = 0
				scrollBarH.Visible = false;
			}

			// One page click moves a whole page of rows.
			scrollBar.LargeChange = m_MaxRows;
			scrollBar.SmallChange = 1;
			scrollBar.Value = 0;
			rctCursorSeek = Rectangle.Empty;
			rctCursorSeekLast = Rectangle.Empty;
		}

		private void scrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			// Repaints first, while m_bSyncRequest still holds, so a sync repaint reads at
			// m_SyncOffset.
			Refresh();
			rctCursorSeek = Rectangle.Empty;

			// Not raised while a sync is in progress, so a view that is following another does not
			// report back.
			if(OffsetChanged != null && m_bFireEventEnabled && !m_bSyncRequest)
			{
				OffsetChangedEventArgs evt;

				if(m_ViewMode == eViewMode.Text)
				{
					// Keeps the index inside LineList before reading the line's start offset.
					// Assigning Value here raises this handler again.
					if(scrollBar.Value >= LineList.Count) scrollBar.Value = LineList.Count- 1;
					if(scrollBar.Value < 0)	scrollBar.Value = 0;

					// Reports the byte offset where the first visible line starts, together with
					// its line number.
					evt = new OffsetChangedEventArgs(((clsRowTextInfo)LineList[scrollBar.Value]).m_start, scrollBar.Value, true);
				}
				else
					evt = new OffsetChangedEventArgs(scrollBar.Value * m_MaxCols, 0, false);

				OffsetChanged(this, evt);
			}
			
			// Reset Sync
			m_bSyncRequest = false;
		}

		/// <summary>
		/// Horizontal scrolling only shifts text lines, so it repaints without raising any event.
		/// </summary>
		private void scrollBarH_ValueChanged(object sender, System.EventArgs e)
		{
			Refresh();
			rctCursorSeek = Rectangle.Empty;

			// Reset Sync
			m_bSyncRequest = false;
		}
		#region Mouse events
		private void miravelDataViewer_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}

		/// <summary>
		/// Removes the drop-target frame when the drag leaves the control.
		/// </summary>
		private void miravelDataViewer_DragLeave(object sender, System.EventArgs e)
		{
			m_bDragOnPanel = false;
			Refresh();
		}

		/// <summary>
		/// Only file drops are accepted. If several files are dropped, only the first is loaded
		/// through the FileName setter.
		/// </summary>
		private void miravelDataViewer_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{	
			if(e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
			{
				string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop);
				// Setting FileName loads the file and raises FileNameChanged.
				FileName = fileList[0];
				m_bDragOnPanel = false;
				Refresh();
			}
		}

		/// <summary>
		/// Allows a copy-drop only while the pointer is inside the cell area. The frame is
		/// repainted only when that state changes, not on every move.
		/// </summary>
		private void miravelDataViewer_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Drag coordinates are in screen space, so they are converted to client space before
			// hit-testing.
			Point pt = this.PointToClient(new Point(e.X, e.Y));

			if(e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
			{
				if(IsOverCell(pt) == true)
				{
					e.Effect = DragDropEffects.Copy;
					if(m_bDragOnPanel == false)
					{
						m_bDragOnPanel = true;
						Refresh();
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;
					if(m_bDragOnPanel == true)
					{
						m_bDragOnPanel = false;
						Refresh();
					}
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Builds the cell description from the page buffer and raises CellEnterEvent. The caller
		/// has to check that a handler is attached. For example, row 3, col 5 is buffer index 53,
		/// and with page start 96 its address is 149.
		/// </summary>
		private void FireCellEnter(int row, int col)
		{
			byte b;
			string fname;

			int offset = row * m_MaxCols + col;
			b = data_bytes1[offset];
			fname = m_FileNav.GetShortFileName();

			// The same arguments are kept in lastCellInfo, so a later CellLeaveEvent can report
			// the cell that was left.
			CellInfoEventArgs evt = new CellInfoEventArgs(row, col, b, GetPageMinAddress() + offset, fname);
			lastCellInfo = evt;
			CellEnterEvent(this, evt);
		}

		/// <summary>
		/// Same as FireCellEnter, but raises CellClickEvent. The caller checks for a handler.
		/// </summary>
		private void FireCellClick(int row, int col)
		{
			byte b;
			string fname;

			int offset = row * m_MaxCols + col;
			b = data_bytes1[offset];
			fname = m_FileNav.GetShortFileName();

			CellInfoEventArgs evt = new CellInfoEventArgs(row, col, b, GetPageMinAddress() + offset, fname);
			lastCellInfo = evt;
			CellClickEvent(this, evt);
		}

		/// <summary>
		/// In the byte modes, moves the hover frame to the cell under the pointer, if that cell
		/// holds a byte of the file, and raises CellEnterEvent. Leaving the cell area erases the
		/// frame and raises CellLeaveEvent with the last cell entered.
		/// </summary>
		private void miravelDataViewer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int row = 0;
			int col = 0;
			int rel_offset = 0;

			Point pt = new Point(e.X, e.Y);

			// Text mode has no cell grid, so no hover frame is shown there.
			if(IsOverCell(pt) && m_ViewMode != eViewMode.Text)
			{
				GetCursorCoor(pt.X, pt.Y, out row, out col, out rel_offset);

				// Cells past the end of the file get no frame and no event.
				if(IsValidAddress(GetPageMinAddress() + rel_offset))
				{
					DrawCursor(row, col);

					if(CellEnterEvent != null)
					{
						FireCellEnter(row, col);
					}
				}
			}
			else
			{
				// After CancelCursor the last frame is empty, so this branch acts only on the
				// first move outside the cells.
				if(rctCursorFrameLast != Rectangle.Empty)
				{
					// Fire only first time
					CancelCursor();
					if(CellLeaveEvent != null && lastCellInfo != null)
					{
						CellLeaveEvent(this, lastCellInfo);
					}
				}

			}
		}

		/// <summary>
		/// Handles clicks on the mode switches and on cells. A cell click toggles a selection at
		/// that byte. In Single mode, adding a selection first marks all others for removal.
		/// Clicking an existing selection marks it for removal. DrawOnlyCursors then erases the
		/// marked frames and drops them from the list.
		/// </summary>
		private void miravelDataViewer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int row = 0;
			int col = 0;
			int rel_offset = 0;

			Point pt = new Point(e.X, e.Y);

			// OverSwitchNum gives -1 when no switch is under the pointer. Otherwise the number is
			// used as an eViewMode value.
			int switch_selected = m_IconSwitches.OverSwitchNum(pt);
			if(switch_selected != -1)
			{
				// Text mode is refused for a file that is not text, and the view stays as it is.
				if(m_bIsTextFile == false && switch_selected == (int)eViewMode.Text)
				{
					MessageBox.Show("This is NOT a text file");
					bExcludeMainDraw = false;
					Refresh();
					return;
				}

				// Setting ViewMode raises ViewModeChanged for listeners.
				bExcludeMainDraw = true;
				ViewMode = (eViewMode)switch_selected;
				m_IconSwitches.ExclusiveSwitchOn(switch_selected);
				Refresh();
			}

			// In byte modes a click also falls through to selection handling. A switch click
			// outside the panel does not reach it.
			if(IsOverCell(pt) && m_ViewMode != eViewMode.Text)
			{
				GetCursorCoor(pt.X, pt.Y, out row, out col, out rel_offset);
				if(m_SelectionMode == eSelectionMode.None)
					return;

				long offset = GetPageMinAddress() + rel_offset;
				if(IsValidAddress(offset) == false)
					return;

				// FindOffset returns -1 when no selection holds this byte, so the click adds one.
				// Otherwise the click removes it.
				int pos = m_SelectionList.FindOffset(offset); 
				if(pos == -1)
				{
					if(m_SelectionMode == eSelectionMode.Single)
					{
						// Clears all selection
						if(m_SelectionList.Count >= 1)
						{
							ClearAllSelections();
						}
					}

					// Add selection
					m_SelectionList.AddSelection(offset);

					// Draw selected box
					bExcludeMainDraw = true;
					rctCursorSeek = Rectangle.Empty;
					DrawOnlyCursors(null);

					if(CellClickEvent != null)
					{
						FireCellClick(row, col);
					}
				}
				else
				{
					// Search for item: if find it - then toggle draw property
					m_SelectionList.SetDraw(offset, false);
					// The selection is only marked here. DrawOnlyCursors erases its frame and then
					// removes it from the list.
					bExcludeMainDraw = true;
					rctCursorSeek = Rectangle.Empty;
					DrawOnlyCursors(null);
				}
			}
		}
		#endregion
		#region Coordinates calcs & Conversions
		/// <summary>
		/// Converts a client point to a page row, column and row-major page index, removing the
		/// text inset first. For example, with m_Panel_X 70, cell width 14 and adj 2, x 100 gives
		/// (98 - 70) / 14 = column 2.
		/// </summary>
		private void GetCursorCoor(int x, int y, out int row, out int col, out int rel_offset)
		{
			// The same inset that the display methods add is removed here, so hits match the drawn
			// characters.
			int adj = m_Space >> 1;
			x -= adj;
			y -= adj;

			col = (x - m_Panel_X) / m_xOffsets[(int)m_ViewMode];
			row = ((y) - m_Panel_Y) / m_yOffset;
			rel_offset = row * m_MaxCols + col;
		}

		/// <summary>
		/// Inverse of the page mapping. For example, offset 149 with page start 96 gives rel 53, so
		/// row 3 and col 5. The result is meaningful only for offsets on the current page.
		/// </summary>
		private void GetRowColFromOffset(long offset, out int row, out int col)
		{
			long rel_offset;

			rel_offset = offset - GetPageMinAddress();
			row = (int)rel_offset / m_MaxCols;
			col = (int)rel_offset % m_MaxCols;
		}
		#endregion
		#region Cursors red/yellow
		/// <summary>
		/// Moves the hover frame to the given cell and draws it directly, without a full repaint.
		/// </summary>
		private void DrawCursor(int row, int col)
		{
			bExcludeMainDraw = true;
			GetCursorRect(ref rctCursorFrame, row, col);
			DrawOnlyCursors(null);
		}

		/// <summary>
		/// Empties the hover frame. DrawOnlyCursors then erases the frame that was last drawn.
		/// </summary>
		private void CancelCursor()
		{
			bExcludeMainDraw = true;
			rctCursorFrame = Rectangle.Empty;
			DrawOnlyCursors(null);
		}

		/// <summary>
		/// Shows the seek cursor at offset and scrolls first if the offset is off the page. For
		/// example, offset 1000 seen from page 0 scrolls to page start 992 and then marks row 0,
		/// col 8. An invalid offset just hides the seek cursor. The hover frame is cleared in both
		/// drawing cases.
		/// </summary>
		public void SeekCursor(long offset)
		{
			int row = 0;
			int col = 0;

			// Offsets outside the open file, or any offset with no file open, hide the seek
			// cursor.
			if(!IsValidAddress(offset))
			{
				CancelSeekCursor();
			}
			else if(IsAddressInTheView(offset))
			{
				GetRowColFromOffset(offset, out row, out col);
				rctCursorFrame = Rectangle.Empty;
				DrawSeekCursor(row, col);
			}
			else
			{
				// The row and column are computed only after scrolling, so they are relative to
				// the new page start.
				SeekView(offset);
				GetRowColFromOffset(offset, out row, out col);
				rctCursorFrame = Rectangle.Empty;
				DrawSeekCursor(row, col);
			}
		}

		// Similar to SeekCursor()
		public void SyncCursor(long offset, bool sync)
		{
			// Moves the hover frame instead of the seek cursor. If the offset is off the page, the
			// view scrolls only when sync is true; otherwise the frame is hidden.
			int row = 0;
			int col = 0;

			// Only for hex/asci
			if(m_ViewMode == eViewMode.Text)
				return;

			// Any offset outside the file, including every offset when no file is open, removes
			// the frame.
			if(!IsValidAddress(offset))
			{
				CancelCursor();
			}
			else if(IsAddressInTheView(offset))
			{
				GetRowColFromOffset(offset, out row, out col);
				DrawCursor(row, col);
			}
			else if(sync)
			{
				// This SeekView is not wrapped by SyncSeekView, so the scroll can raise
				// OffsetChanged.
				SeekView(offset);
				GetRowColFromOffset(offset, out row, out col);
				DrawCursor(row, col);
			}
			else
			{
				// Off the page with sync false: the frame is hidden rather than following the
				// offset.
				CancelCursor();
			}
		}

		/// <summary>
		/// Sets the seek cursor rectangle and draws it directly. In Single mode it first marks any
		/// existing selections for removal, so at most one marked cell remains.
		/// </summary>
		private void DrawSeekCursor(int row, int col)
		{
			bExcludeMainDraw = true;
			GetCursorRect(ref rctCursorSeek, row, col);
			// Marked selections are erased and removed by the DrawOnlyCursors call below.
			if(m_SelectionMode == eSelectionMode.Single)
			{
				// Clears all selection
				if(m_SelectionList.Count >= 1)
				{
					ClearAllSelections();
				}
			}
			DrawOnlyCursors(null);
		}

		/// <summary>
		/// Only marks the selections. They are erased and removed on the next DrawOnlyCursors pass.
		/// </summary>
		private void ClearAllSelections()
		{
			for(int i = 0; i < m_SelectionList.Count; i++)
				m_SelectionList[i].Draw = false;
		}

		/// <summary>
		/// Empties the seek cursor. The DrawOnlyCursors call then erases the one last drawn.
		/// </summary>
		private void CancelSeekCursor()
		{
			bExcludeMainDraw = true;
			rctCursorSeek = Rectangle.Empty;
			DrawOnlyCursors(null);
		}
		#endregion
		#region Selection methods
		/// <summary>
		/// Stores on the selection the cell rectangle of its byte on the current page and returns
		/// true. It returns false, leaving SelectionRectangle as it was, when the byte is not on
		/// the page.
		/// </summary>
		public bool GetSelectionRect(clsSelection sel)
		{
			int row;
			int col;
			long rel_offset;

			rel_offset = sel.Offset - GetPageMinAddress();

			if (IsAddressInTheView(sel.Offset) == false)
				return false;

			GetRowColFromOffset(sel.Offset, out row, out col);
			System.Drawing.Rectangle rect = Rectangle.Empty;
			
			GetCursorRect(ref rect, row, col);
			sel.SelectionRectangle = rect;
			return true;
		}
		#endregion
		#region Fix Rectangle & Valid methods
		/// <summary>
		/// Cell rectangle in client coordinates, using the same origin and pitch as the drawn
		/// cells. The width is one pixel wider than the cell pitch.
		/// </summary>
		private void GetCursorRect(ref Rectangle cursor_rect, int row, int col)
		{
			cursor_rect.X = m_Panel_X + (col * m_xOffsets[(int)m_ViewMode]);
			cursor_rect.Width = m_xOffsets[(int)m_ViewMode] + 1;
			cursor_rect.Y = m_Panel_Y + (row * m_yOffset);
			cursor_rect.Height = m_yOffset;
		}

		/// <summary>
		/// Erases a frame by drawing over it with a pen of the same width and alignment, using the
		/// panel gradient brush. Because it paints with the gradient and not a stored image, any
		/// text under the frame's edge is covered.
		/// </summary>
		private void CancelFrame(Graphics g, Rectangle rect)
		{
			Pen pen;
			// A rectangle fully inside the panel uses the first brush. Any other rectangle uses
			// the second, which RecalcLayout builds the same way over rctPanel.
			if(rctPanel.Contains(rect))
				pen = new Pen(BackgroundGradientBrush1, 2);
			else
				pen = new Pen(BackgroundGradientBrush2, 2);

			pen.Alignment = PenAlignment.Inset;
			g.DrawRectangle(pen, rect);
			pen.Dispose();
		}

		/// <summary>
		/// True when the first rectangle is empty or exactly equals the second.
		/// </summary>
		private bool IsFrameOverlapped(Rectangle r1, Rectangle r2)
		{
			return r1 == Rectangle.Empty || r1 == r2 ? 
				true :
				false;
		}

		/// <summary>
		/// Hit-test for the data area: the panel shrunk by Space on every side. For example, a
		/// panel at (70, 20) sized 228x288 becomes (74, 24) sized 220x280.
		/// </summary>
		private bool IsOverCell(Point point)
		{
			Rectangle rct = rctPanel;
			rct.Inflate(-m_Space, -m_Space);
			return rct.Contains(point);
		}
		#endregion
	}
}
