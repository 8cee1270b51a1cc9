namespace ArkFinder {
  partial class frmFindDuplicates {
    /// <summary>
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Codice generato da Progettazione componenti

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFindDuplicates));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblCntFiles = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblCntBytes = new System.Windows.Forms.ToolStripStatusLabel();
      this.lblMessage = new System.Windows.Forms.ToolStripStatusLabel();
      this.groupButtons = new torleVia.torleVia();
      this.txtMaxSize = new System.Windows.Forms.TextBox();
      this.txtMinSize = new System.Windows.Forms.TextBox();
      this.txtSearchPattern = new System.Windows.Forms.TextBox();
      this.cmbSizeLimits = new System.Windows.Forms.ComboBox();
      this.miravelLabel5 = new torleVia.miravelLabel();
      this.miravelLabel4 = new torleVia.miravelLabel();
      this.miravelLabel6 = new torleVia.miravelLabel();
      this.miravelLabel3 = new torleVia.miravelLabel();
      this.miravelLabel2 = new torleVia.miravelLabel();
      this.miravelLabel1 = new torleVia.miravelLabel();
      this.lstPathToFind = new System.Windows.Forms.ListBox();
      this.btnDelPath = new System.Windows.Forms.Button();
      this.btnAddPath = new System.Windows.Forms.Button();
      this.chkCompareFileCont = new System.Windows.Forms.CheckBox();
      this.chkIncludeSubdir = new System.Windows.Forms.CheckBox();
      this.chkCompareFileDate = new System.Windows.Forms.CheckBox();
      this.chkCompareFileSize = new System.Windows.Forms.CheckBox();
      this.chkCompareFileName = new System.Windows.Forms.CheckBox();
      this.txtWait = new System.Windows.Forms.Label();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.progressBar2 = new System.Windows.Forms.ProgressBar();
      this.imgFlags = new System.Windows.Forms.ImageList(this.components);
      this.torleVia1 = new torleVia.torleVia();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.txtStatus = new torleVia.miravelIconLabel();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.btnSelectAll = new System.Windows.Forms.Button();
      this.btnUnselectAll = new System.Windows.Forms.Button();
      this.btnSelectAllDuplicated = new System.Windows.Forms.Button();
      this.btnDeleteSelected = new System.Windows.Forms.Button();
      this.btnCopySelected = new System.Windows.Forms.Button();
      this.btnMoveSelected = new System.Windows.Forms.Button();
      this.btnStart = new System.Windows.Forms.Button();
      this.btnStop = new System.Windows.Forms.Button();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.addToCompareSlot1 = new System.Windows.Forms.ToolStripMenuItem();
      this.addToCompareSlot2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuOpenFile = new System.Windows.Forms.ToolStripMenuItem();
      this.gridResult = new ArkFinder.DataGridViewExt();
      this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.IMAGE = new System.Windows.Forms.DataGridViewImageColumn();
      this.CHECKED = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.IMG_FLAGS = new System.Windows.Forms.DataGridViewImageColumn();
      this.FILENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SIZE = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.PATH = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.OBJECT = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.FLAGS = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.statusStrip.SuspendLayout();
      this.groupButtons.SuspendLayout();
      this.torleVia1.SuspendLayout();
      this.contextMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
      this.SuspendLayout();
      // 
      // statusStrip
      // 
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.lblCntFiles,
            this.toolStripStatusLabel3,
            this.lblCntBytes,
            this.lblMessage});
      this.statusStrip.Location = new System.Drawing.Point(0, 532);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Size = new System.Drawing.Size(980, 22);
      this.statusStrip.TabIndex = 15;
      this.statusStrip.Text = "statusStrip1";
      // 
      // toolStripStatusLabel2
      // 
      this.toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.Control;
      this.toolStripStatusLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
      this.toolStripStatusLabel2.Size = new System.Drawing.Size(35, 17);
      this.toolStripStatusLabel2.Text = "Files:";
      // 
      // lblCntFiles
      // 
      this.lblCntFiles.BackColor = System.Drawing.SystemColors.Control;
      this.lblCntFiles.Name = "lblCntFiles";
      this.lblCntFiles.Size = new System.Drawing.Size(13, 17);
      this.lblCntFiles.Text = "0";
      // 
      // toolStripStatusLabel3
      // 
      this.toolStripStatusLabel3.BackColor = System.Drawing.SystemColors.Control;
      this.toolStripStatusLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
      this.toolStripStatusLabel3.Size = new System.Drawing.Size(74, 17);
      this.toolStripStatusLabel3.Text = "Total Bytes:";
      // 
      // lblCntBytes
      // 
      this.lblCntBytes.BackColor = System.Drawing.SystemColors.Control;
      this.lblCntBytes.Name = "lblCntBytes";
      this.lblCntBytes.Size = new System.Drawing.Size(13, 17);
      this.lblCntBytes.Text = "0";
      // 
      // lblMessage
      // 
      this.lblMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblMessage.ForeColor = System.Drawing.Color.RoyalBlue;
      this.lblMessage.Margin = new System.Windows.Forms.Padding(8, 3, 0, 2);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(0, 17);
      // 
      // groupButtons
      // 
      this.groupButtons.BackgroundColor = System.Drawing.Color.DimGray;
      this.groupButtons.BackgroundGradientColor = System.Drawing.Color.Black;
      this.groupButtons.BackgroundGradientMode = torleVia.torleVia.GroupBoxGradientMode.Vertical;
      this.groupButtons.BorderColor = System.Drawing.Color.Black;
      this.groupButtons.BorderThickness = 1F;
      this.groupButtons.Controls.Add(this.txtMaxSize);
      this.groupButtons.Controls.Add(this.txtMinSize);
      this.groupButtons.Controls.Add(this.txtSearchPattern);
      this.groupButtons.Controls.Add(this.cmbSizeLimits);
      this.groupButtons.Controls.Add(this.miravelLabel5);
      this.groupButtons.Controls.Add(this.miravelLabel4);
      this.groupButtons.Controls.Add(this.miravelLabel6);
      this.groupButtons.Controls.Add(this.miravelLabel3);
      this.groupButtons.Controls.Add(this.miravelLabel2);
      this.groupButtons.Controls.Add(this.miravelLabel1);
      this.groupButtons.Controls.Add(this.lstPathToFind);
      this.groupButtons.Controls.Add(this.btnDelPath);
      this.groupButtons.Controls.Add(this.btnAddPath);
      this.groupButtons.Controls.Add(this.chkCompareFileCont);
      this.groupButtons.Controls.Add(this.chkIncludeSubdir);
      this.groupButtons.Controls.Add(this.chkCompareFileDate);
      this.groupButtons.Controls.Add(this.chkCompareFileSize);
      this.groupButtons.Controls.Add(this.chkCompareFileName);
      this.groupButtons.CustomGroupBoxColor = System.Drawing.Color.Orange;
      this.groupButtons.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
      this.groupButtons.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupButtons.GroupImage = null;
      this.groupButtons.GroupImageSize = torleVia.torleVia.GroupTitleImageSize.Size16x16;
      this.groupButtons.GroupTitle = "The Grouper";
      this.groupButtons.GroupTitleRoundCorners = 1;
      this.groupButtons.GroupTitleShadowControl = false;
      this.groupButtons.Location = new System.Drawing.Point(0, 0);
      this.groupButtons.Name = "groupButtons";
      this.groupButtons.Padding = new System.Windows.Forms.Padding(20);
      this.groupButtons.PaintGroupBox = false;
      this.groupButtons.RoundCorners = 1;
      this.groupButtons.ShadowColor = System.Drawing.Color.DarkGray;
      this.groupButtons.ShadowControl = false;
      this.groupButtons.ShadowThickness = 3;
      this.groupButtons.Size = new System.Drawing.Size(980, 93);
      this.groupButtons.Style = 2;
      this.groupButtons.TabIndex = 17;
      // 
      // txtMaxSize
      // 
      this.txtMaxSize.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtMaxSize.Location = new System.Drawing.Point(889, 41);
      this.txtMaxSize.Name = "txtMaxSize";
      this.txtMaxSize.Size = new System.Drawing.Size(74, 22);
      this.txtMaxSize.TabIndex = 22;
      this.txtMaxSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSize_KeyDown);
      // 
      // txtMinSize
      // 
      this.txtMinSize.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtMinSize.Location = new System.Drawing.Point(889, 19);
      this.txtMinSize.Name = "txtMinSize";
      this.txtMinSize.Size = new System.Drawing.Size(74, 22);
      this.txtMinSize.TabIndex = 22;
      this.txtMinSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSize_KeyDown);
      // 
      // txtSearchPattern
      // 
      this.txtSearchPattern.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtSearchPattern.Location = new System.Drawing.Point(643, 19);
      this.txtSearchPattern.Name = "txtSearchPattern";
      this.txtSearchPattern.Size = new System.Drawing.Size(158, 22);
      this.txtSearchPattern.TabIndex = 22;
      this.txtSearchPattern.Text = "*.*";
      // 
      // cmbSizeLimits
      // 
      this.cmbSizeLimits.BackColor = System.Drawing.Color.Black;
      this.cmbSizeLimits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSizeLimits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmbSizeLimits.ForeColor = System.Drawing.Color.Orange;
      this.cmbSizeLimits.FormattingEnabled = true;
      this.cmbSizeLimits.Items.AddRange(new object[] {
            "FULL",
            "MAX  4K",
            "MAX  32K",
            "MAX  256K",
            "MAX  1MB",
            "MAX  8MB",
            "MAX  16MB",
            "MAX  64MB",
            "MAX  256MB",
            "MAX  640MB",
            "MAX  1GB",
            "MAX  2GB"});
      this.cmbSizeLimits.Location = new System.Drawing.Point(547, 68);
      this.cmbSizeLimits.MaxDropDownItems = 13;
      this.cmbSizeLimits.Name = "cmbSizeLimits";
      this.cmbSizeLimits.Size = new System.Drawing.Size(90, 22);
      this.cmbSizeLimits.TabIndex = 21;
      // 
      // miravelLabel5
      // 
      this.miravelLabel5.BackColor = System.Drawing.Color.Transparent;
      this.miravelLabel5.BackgroundColor = System.Drawing.Color.White;
      this.miravelLabel5.BackgroundGradientMode = torleVia.miravelLabel.GroupBoxGradientMode.BottomToTop;
      this.miravelLabel5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.miravelLabel5.GradientColor = System.Drawing.Color.Orange;
      this.miravelLabel5.LabelText = "Max Size (Kb)";
      this.miravelLabel5.Location = new System.Drawing.Point(805, 43);
      this.miravelLabel5.Name = "miravelLabel5";
      this.miravelLabel5.RoundCorners = 1;
      this.miravelLabel5.ShadowColor = System.Drawing.Color.DarkGray;
      this.miravelLabel5.ShadowThickness = 1;
      this.miravelLabel5.Shape = torleVia.miravelLabel.ShapeType.Rectagle;
      this.miravelLabel5.Size = new System.Drawing.Size(80, 19);
      this.miravelLabel5.TabIndex = 19;
      this.miravelLabel5.TabStop = false;
      this.miravelLabel5.Text3D = false;
      this.miravelLabel5.TextAlign = System.Drawing.StringAlignment.Near;
      this.miravelLabel5.TextDirection = torleVia.miravelLabel.TextDirectionMode.Horizontal;
      this.miravelLabel5.TextShadowColor = System.Drawing.Color.White;
      // 
      // miravelLabel4
      // 
      this.miravelLabel4.BackColor = System.Drawing.Color.Transparent;
      this.miravelLabel4.BackgroundColor = System.Drawing.Color.White;
      this.miravelLabel4.BackgroundGradientMode = torleVia.miravelLabel.GroupBoxGradientMode.BottomToTop;
      this.miravelLabel4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.miravelLabel4.GradientColor = System.Drawing.Color.Orange;
      this.miravelLabel4.LabelText = "Min Size (Kb)";
      this.miravelLabel4.Location = new System.Drawing.Point(805, 20);
      this.miravelLabel4.Name = "miravelLabel4";
      this.miravelLabel4.RoundCorners = 1;
      this.miravelLabel4.ShadowColor = System.Drawing.Color.DarkGray;
      this.miravelLabel4.ShadowThickness = 1;
      this.miravelLabel4.Shape = torleVia.miravelLabel.ShapeType.Rectagle;
      this.miravelLabel4.Size = new System.Drawing.Size(80, 21);
      this.miravelLabel4.TabIndex = 19;
      this.miravelLabel4.TabStop = false;
      this.miravelLabel4.Text3D = false;
      this.miravelLabel4.TextAlign = System.Drawing.StringAlignment.Near;
      this.miravelLabel4.TextDirection = torleVia.miravelLabel.TextDirectionMode.Horizontal;
      this.miravelLabel4.TextShadowColor = System.Drawing.Color.White;
      // 
      // miravelLabel6
      // 
      this.miravelLabel6.BackColor = System.Drawing.Color.Transparent;
      this.miravelLabel6.BackgroundColor = System.Drawing.Color.White;
      this.miravelLabel6.BackgroundGradientMode = torleVia.miravelLabel.GroupBoxGradientMode.BottomToTop;
      this.miravelLabel6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.miravelLabel6.GradientColor = System.Drawing.Color.Orange;
      this.miravelLabel6.LabelText = "Size Limits";
      this.miravelLabel6.Location = new System.Drawing.Point(803, 3);
      this.miravelLabel6.Name = "miravelLabel6";
      this.miravelLabel6.RoundCorners = 1;
      this.miravelLabel6.ShadowColor = System.Drawing.Color.DarkGray;
      this.miravelLabel6.ShadowThickness = 1;
      this.miravelLabel6.Shape = torleVia.miravelLabel.ShapeType.Rectagle;
      this.miravelLabel6.Size = new System.Drawing.Size(160, 15);
      this.miravelLabel6.TabIndex = 19;
      this.miravelLabel6.TabStop = false;
      this.miravelLabel6.Text3D = false;
      this.miravelLabel6.TextAlign = System.Drawing.StringAlignment.Near;
      this.miravelLabel6.TextDirection = torleVia.miravelLabel.TextDirectionMode.Horizontal;
      this.miravelLabel6.TextShadowColor = System.Drawing.Color.White;
      // 
      // miravelLabel3
      // 
      this.miravelLabel3.BackColor = System.Drawing.Color.Transparent;
      this.miravelLabel3.BackgroundColor = System.Drawing.Color.White;
      this.miravelLabel3.BackgroundGradientMode = torleVia.miravelLabel.GroupBoxGradientMode.BottomToTop;
      this.miravelLabel3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.miravelLabel3.GradientColor = System.Drawing.Color.Orange;
      this.miravelLabel3.LabelText = "Search Pattern";
      this.miravelLabel3.Location = new System.Drawing.Point(643, 4);
      this.miravelLabel3.Name = "miravelLabel3";
      this.miravelLabel3.RoundCorners = 1;
      this.miravelLabel3.ShadowColor = System.Drawing.Color.DarkGray;
      this.miravelLabel3.ShadowThickness = 1;
      this.miravelLabel3.Shape = torleVia.miravelLabel.ShapeType.Rectagle;
      this.miravelLabel3.Size = new System.Drawing.Size(158, 15);
      this.miravelLabel3.TabIndex = 19;
      this.miravelLabel3.TabStop = false;
      this.miravelLabel3.Text3D = false;
      this.miravelLabel3.TextAlign = System.Drawing.StringAlignment.Near;
      this.miravelLabel3.TextDirection = torleVia.miravelLabel.TextDirectionMode.Horizontal;
      this.miravelLabel3.TextShadowColor = System.Drawing.Color.White;
      // 
      // miravelLabel2
      // 
      this.miravelLabel2.BackColor = System.Drawing.Color.Transparent;
      this.miravelLabel2.BackgroundColor = System.Drawing.Color.White;
      this.miravelLabel2.BackgroundGradientMode = torleVia.miravelLabel.GroupBoxGradientMode.BottomToTop;
      this.miravelLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.miravelLabel2.GradientColor = System.Drawing.Color.Orange;
      this.miravelLabel2.LabelText = "Compare Options";
      this.miravelLabel2.Location = new System.Drawing.Point(463, 4);
      this.miravelLabel2.Name = "miravelLabel2";
      this.miravelLabel2.RoundCorners = 1;
      this.miravelLabel2.ShadowColor = System.Drawing.Color.DarkGray;
      this.miravelLabel2.ShadowThickness = 1;
      this.miravelLabel2.Shape = torleVia.miravelLabel.ShapeType.Rectagle;
      this.miravelLabel2.Size = new System.Drawing.Size(174, 15);
      this.miravelLabel2.TabIndex = 19;
      this.miravelLabel2.TabStop = false;
      this.miravelLabel2.Text3D = false;
      this.miravelLabel2.TextAlign = System.Drawing.StringAlignment.Near;
      this.miravelLabel2.TextDirection = torleVia.miravelLabel.TextDirectionMode.Horizontal;
      this.miravelLabel2.TextShadowColor = System.Drawing.Color.White;
      // 
      // miravelLabel1
      // 
      this.miravelLabel1.BackColor = System.Drawing.Color.Transparent;
      this.miravelLabel1.BackgroundColor = System.Drawing.Color.White;
      this.miravelLabel1.BackgroundGradientMode = torleVia.miravelLabel.GroupBoxGradientMode.BottomToTop;
      this.miravelLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.miravelLabel1.GradientColor = System.Drawing.Color.Orange;
      this.miravelLabel1.LabelText = "Search Path";
      this.miravelLabel1.Location = new System.Drawing.Point(4, 4);
      this.miravelLabel1.Name = "miravelLabel1";
      this.miravelLabel1.RoundCorners = 1;
      this.miravelLabel1.ShadowColor = System.Drawing.Color.DarkGray;
      this.miravelLabel1.ShadowThickness = 1;
      this.miravelLabel1.Shape = torleVia.miravelLabel.ShapeType.Rectagle;
      this.miravelLabel1.Size = new System.Drawing.Size(453, 15);
      this.miravelLabel1.TabIndex = 19;
      this.miravelLabel1.TabStop = false;
      this.miravelLabel1.Text3D = false;
      this.miravelLabel1.TextAlign = System.Drawing.StringAlignment.Near;
      this.miravelLabel1.TextDirection = torleVia.miravelLabel.TextDirectionMode.Horizontal;
      this.miravelLabel1.TextShadowColor = System.Drawing.Color.White;
      // 
      // lstPathToFind
      // 
      this.lstPathToFind.BackColor = System.Drawing.Color.Black;
      this.lstPathToFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lstPathToFind.ForeColor = System.Drawing.Color.Orange;
      this.lstPathToFind.FormattingEnabled = true;
      this.lstPathToFind.HorizontalScrollbar = true;
      this.lstPathToFind.Location = new System.Drawing.Point(4, 19);
      this.lstPathToFind.Name = "lstPathToFind";
      this.lstPathToFind.Size = new System.Drawing.Size(421, 67);
      this.lstPathToFind.TabIndex = 18;
      // 
      // btnDelPath
      // 
      this.btnDelPath.Image = global::ArkFinder.Properties.Resources.folder_delete;
      this.btnDelPath.Location = new System.Drawing.Point(431, 52);
      this.btnDelPath.Name = "btnDelPath";
      this.btnDelPath.Size = new System.Drawing.Size(26, 26);
      this.btnDelPath.TabIndex = 17;
      this.btnDelPath.UseVisualStyleBackColor = true;
      this.btnDelPath.Click += new System.EventHandler(this.btnDelPath_Click);
      // 
      // btnAddPath
      // 
      this.btnAddPath.Image = global::ArkFinder.Properties.Resources.folder_add;
      this.btnAddPath.Location = new System.Drawing.Point(431, 23);
      this.btnAddPath.Name = "btnAddPath";
      this.btnAddPath.Size = new System.Drawing.Size(26, 26);
      this.btnAddPath.TabIndex = 17;
      this.btnAddPath.UseVisualStyleBackColor = true;
      this.btnAddPath.Click += new System.EventHandler(this.btnAddPath_Click);
      // 
      // chkCompareFileCont
      // 
      this.chkCompareFileCont.AutoSize = true;
      this.chkCompareFileCont.ForeColor = System.Drawing.Color.White;
      this.chkCompareFileCont.Location = new System.Drawing.Point(463, 70);
      this.chkCompareFileCont.Name = "chkCompareFileCont";
      this.chkCompareFileCont.Size = new System.Drawing.Size(82, 17);
      this.chkCompareFileCont.TabIndex = 15;
      this.chkCompareFileCont.Text = "File Content";
      this.chkCompareFileCont.UseVisualStyleBackColor = true;
      // 
      // chkIncludeSubdir
      // 
      this.chkIncludeSubdir.AutoSize = true;
      this.chkIncludeSubdir.Checked = true;
      this.chkIncludeSubdir.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkIncludeSubdir.ForeColor = System.Drawing.Color.White;
      this.chkIncludeSubdir.Location = new System.Drawing.Point(643, 44);
      this.chkIncludeSubdir.Name = "chkIncludeSubdir";
      this.chkIncludeSubdir.Size = new System.Drawing.Size(123, 17);
      this.chkIncludeSubdir.TabIndex = 15;
      this.chkIncludeSubdir.Text = "Include Subdirectory";
      this.chkIncludeSubdir.UseVisualStyleBackColor = true;
      // 
      // chkCompareFileDate
      // 
      this.chkCompareFileDate.AutoSize = true;
      this.chkCompareFileDate.ForeColor = System.Drawing.Color.White;
      this.chkCompareFileDate.Location = new System.Drawing.Point(463, 53);
      this.chkCompareFileDate.Name = "chkCompareFileDate";
      this.chkCompareFileDate.Size = new System.Drawing.Size(96, 17);
      this.chkCompareFileDate.TabIndex = 15;
      this.chkCompareFileDate.Text = "File Date/Time";
      this.chkCompareFileDate.UseVisualStyleBackColor = true;
      // 
      // chkCompareFileSize
      // 
      this.chkCompareFileSize.AutoSize = true;
      this.chkCompareFileSize.ForeColor = System.Drawing.Color.White;
      this.chkCompareFileSize.Location = new System.Drawing.Point(463, 36);
      this.chkCompareFileSize.Name = "chkCompareFileSize";
      this.chkCompareFileSize.Size = new System.Drawing.Size(65, 17);
      this.chkCompareFileSize.TabIndex = 15;
      this.chkCompareFileSize.Text = "File Size";
      this.chkCompareFileSize.UseVisualStyleBackColor = true;
      // 
      // chkCompareFileName
      // 
      this.chkCompareFileName.AutoSize = true;
      this.chkCompareFileName.ForeColor = System.Drawing.Color.White;
      this.chkCompareFileName.Location = new System.Drawing.Point(463, 19);
      this.chkCompareFileName.Name = "chkCompareFileName";
      this.chkCompareFileName.Size = new System.Drawing.Size(73, 17);
      this.chkCompareFileName.TabIndex = 15;
      this.chkCompareFileName.Text = "File Name";
      this.chkCompareFileName.UseVisualStyleBackColor = true;
      // 
      // txtWait
      // 
      this.txtWait.BackColor = System.Drawing.Color.Transparent;
      this.txtWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtWait.ForeColor = System.Drawing.Color.White;
      this.txtWait.Location = new System.Drawing.Point(420, 5);
      this.txtWait.Name = "txtWait";
      this.txtWait.Size = new System.Drawing.Size(79, 23);
      this.txtWait.TabIndex = 23;
      this.txtWait.Text = "WAIT... ";
      this.txtWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.txtWait.Visible = false;
      // 
      // progressBar1
      // 
      this.progressBar1.Location = new System.Drawing.Point(869, 4);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(94, 12);
      this.progressBar1.TabIndex = 23;
      this.progressBar1.Visible = false;
      // 
      // progressBar2
      // 
      this.progressBar2.Location = new System.Drawing.Point(869, 16);
      this.progressBar2.Name = "progressBar2";
      this.progressBar2.Size = new System.Drawing.Size(94, 12);
      this.progressBar2.TabIndex = 23;
      this.progressBar2.Visible = false;
      // 
      // imgFlags
      // 
      this.imgFlags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFlags.ImageStream")));
      this.imgFlags.TransparentColor = System.Drawing.Color.Transparent;
      this.imgFlags.Images.SetKeyName(0, "NSDC_0000.png");
      this.imgFlags.Images.SetKeyName(1, "NSDC_0001.png");
      this.imgFlags.Images.SetKeyName(2, "NSDC_0010.png");
      this.imgFlags.Images.SetKeyName(3, "NSDC_0011.png");
      this.imgFlags.Images.SetKeyName(4, "NSDC_0100.png");
      this.imgFlags.Images.SetKeyName(5, "NSDC_0101.png");
      this.imgFlags.Images.SetKeyName(6, "NSDC_0110.png");
      this.imgFlags.Images.SetKeyName(7, "NSDC_0111.png");
      this.imgFlags.Images.SetKeyName(8, "NSDC_1000.png");
      this.imgFlags.Images.SetKeyName(9, "NSDC_1001.png");
      this.imgFlags.Images.SetKeyName(10, "NSDC_1010.png");
      this.imgFlags.Images.SetKeyName(11, "NSDC_1011.png");
      this.imgFlags.Images.SetKeyName(12, "NSDC_1100.png");
      this.imgFlags.Images.SetKeyName(13, "NSDC_1101.png");
      this.imgFlags.Images.SetKeyName(14, "NSDC_1110.png");
      this.imgFlags.Images.SetKeyName(15, "NSDC_1111.png");
      this.imgFlags.Images.SetKeyName(16, "NSDC_000X.png");
      this.imgFlags.Images.SetKeyName(17, "NSDC_001X.png");
      this.imgFlags.Images.SetKeyName(18, "NSDC_010X.png");
      this.imgFlags.Images.SetKeyName(19, "NSDC_011X.png");
      this.imgFlags.Images.SetKeyName(20, "NSDC_100X.png");
      this.imgFlags.Images.SetKeyName(21, "NSDC_101X.png");
      this.imgFlags.Images.SetKeyName(22, "NSDC_110X.png");
      this.imgFlags.Images.SetKeyName(23, "NSDC_111X.png");
      this.imgFlags.Images.SetKeyName(24, "NSDC_000H.png");
      this.imgFlags.Images.SetKeyName(25, "NSDC_111H.png");
      this.imgFlags.Images.SetKeyName(26, "NSDC_001H.png");
      this.imgFlags.Images.SetKeyName(27, "NSDC_010H.png");
      this.imgFlags.Images.SetKeyName(28, "NSDC_011H.png");
      this.imgFlags.Images.SetKeyName(29, "NSDC_100H.png");
      this.imgFlags.Images.SetKeyName(30, "NSDC_101H.png");
      this.imgFlags.Images.SetKeyName(31, "NSDC_110H.png");
      this.imgFlags.Images.SetKeyName(32, "NSDC_EMPTY2.png");
      this.imgFlags.Images.SetKeyName(33, "NSDC_INTE.png");
      this.imgFlags.Images.SetKeyName(34, "NSDC_ERRO.png");
      // 
      // torleVia1
      // 
      this.torleVia1.BackgroundColor = System.Drawing.Color.SteelBlue;
      this.torleVia1.BackgroundGradientColor = System.Drawing.Color.Black;
      this.torleVia1.BackgroundGradientMode = torleVia.torleVia.GroupBoxGradientMode.Vertical;
      this.torleVia1.BorderColor = System.Drawing.Color.Black;
      this.torleVia1.BorderThickness = 1F;
      this.torleVia1.Controls.Add(this.txtWait);
      this.torleVia1.Controls.Add(this.label2);
      this.torleVia1.Controls.Add(this.label1);
      this.torleVia1.Controls.Add(this.txtStatus);
      this.torleVia1.Controls.Add(this.progressBar2);
      this.torleVia1.Controls.Add(this.textBox1);
      this.torleVia1.Controls.Add(this.progressBar1);
      this.torleVia1.Controls.Add(this.btnSelectAll);
      this.torleVia1.Controls.Add(this.btnUnselectAll);
      this.torleVia1.Controls.Add(this.btnSelectAllDuplicated);
      this.torleVia1.Controls.Add(this.btnDeleteSelected);
      this.torleVia1.Controls.Add(this.btnCopySelected);
      this.torleVia1.Controls.Add(this.btnMoveSelected);
      this.torleVia1.Controls.Add(this.btnStart);
      this.torleVia1.Controls.Add(this.btnStop);
      this.torleVia1.CustomGroupBoxColor = System.Drawing.Color.Orange;
      this.torleVia1.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
      this.torleVia1.Dock = System.Windows.Forms.DockStyle.Top;
      this.torleVia1.GroupImage = null;
      this.torleVia1.GroupImageSize = torleVia.torleVia.GroupTitleImageSize.Size16x16;
      this.torleVia1.GroupTitle = "The Grouper";
      this.torleVia1.GroupTitleRoundCorners = 1;
      this.torleVia1.GroupTitleShadowControl = false;
      this.torleVia1.Location = new System.Drawing.Point(0, 93);
      this.torleVia1.Name = "torleVia1";
      this.torleVia1.Padding = new System.Windows.Forms.Padding(20);
      this.torleVia1.PaintGroupBox = false;
      this.torleVia1.RoundCorners = 1;
      this.torleVia1.ShadowColor = System.Drawing.Color.DarkGray;
      this.torleVia1.ShadowControl = false;
      this.torleVia1.ShadowThickness = 3;
      this.torleVia1.Size = new System.Drawing.Size(980, 32);
      this.torleVia1.Style = 2;
      this.torleVia1.TabIndex = 29;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.ForeColor = System.Drawing.Color.White;
      this.label2.Location = new System.Drawing.Point(302, 8);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(37, 13);
      this.label2.TabIndex = 23;
      this.label2.Text = "Azione";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.ForeColor = System.Drawing.Color.White;
      this.label1.Location = new System.Drawing.Point(152, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(56, 13);
      this.label1.TabIndex = 23;
      this.label1.Text = "Selezione";
      // 
      // txtStatus
      // 
      this.txtStatus.BackColor = System.Drawing.Color.Turquoise;
      this.txtStatus.BackgroundColor = System.Drawing.Color.AliceBlue;
      this.txtStatus.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
      this.txtStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtStatus.ForeColor = System.Drawing.Color.Black;
      this.txtStatus.GradientColor = System.Drawing.Color.PowderBlue;
      this.txtStatus.ImageAlign = torleVia.miravelIconLabel.ImageAlignMode.Left;
      this.txtStatus.LabelImage = null;
      this.txtStatus.LabelText = "";
      this.txtStatus.Location = new System.Drawing.Point(503, 6);
      this.txtStatus.Name = "txtStatus";
      this.txtStatus.RoundCorners = 4;
      this.txtStatus.ShadowColor = System.Drawing.Color.DarkGray;
      this.txtStatus.ShadowThickness = 0;
      this.txtStatus.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
      this.txtStatus.Size = new System.Drawing.Size(362, 22);
      this.txtStatus.TabIndex = 27;
      this.txtStatus.TabStop = false;
      this.txtStatus.Text3D = false;
      this.txtStatus.TextAlign = System.Drawing.StringAlignment.Near;
      this.txtStatus.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
      this.txtStatus.TextShadowColor = System.Drawing.Color.White;
      this.txtStatus.Visible = false;
      // 
      // textBox1
      // 
      this.textBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox1.Location = new System.Drawing.Point(944, 41);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(74, 22);
      this.textBox1.TabIndex = 22;
      // 
      // btnSelectAll
      // 
      this.btnSelectAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSelectAll.Image = global::ArkFinder.Properties.Resources.elements_selection1;
      this.btnSelectAll.Location = new System.Drawing.Point(215, 3);
      this.btnSelectAll.Name = "btnSelectAll";
      this.btnSelectAll.Size = new System.Drawing.Size(24, 24);
      this.btnSelectAll.TabIndex = 7;
      this.btnSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSelectAll.UseVisualStyleBackColor = true;
      this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
      // 
      // btnUnselectAll
      // 
      this.btnUnselectAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnUnselectAll.Image = global::ArkFinder.Properties.Resources.element_selection_delete;
      this.btnUnselectAll.Location = new System.Drawing.Point(261, 3);
      this.btnUnselectAll.Name = "btnUnselectAll";
      this.btnUnselectAll.Size = new System.Drawing.Size(24, 24);
      this.btnUnselectAll.TabIndex = 7;
      this.btnUnselectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnUnselectAll.UseVisualStyleBackColor = true;
      this.btnUnselectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
      // 
      // btnSelectAllDuplicated
      // 
      this.btnSelectAllDuplicated.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSelectAllDuplicated.Image = global::ArkFinder.Properties.Resources.element_selection;
      this.btnSelectAllDuplicated.Location = new System.Drawing.Point(238, 3);
      this.btnSelectAllDuplicated.Name = "btnSelectAllDuplicated";
      this.btnSelectAllDuplicated.Size = new System.Drawing.Size(24, 24);
      this.btnSelectAllDuplicated.TabIndex = 7;
      this.btnSelectAllDuplicated.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSelectAllDuplicated.UseVisualStyleBackColor = true;
      this.btnSelectAllDuplicated.Click += new System.EventHandler(this.btnSelectAllDuplicated_Click);
      // 
      // btnDeleteSelected
      // 
      this.btnDeleteSelected.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDeleteSelected.Image = global::ArkFinder.Properties.Resources.document_delete1;
      this.btnDeleteSelected.Location = new System.Drawing.Point(391, 3);
      this.btnDeleteSelected.Name = "btnDeleteSelected";
      this.btnDeleteSelected.Size = new System.Drawing.Size(24, 24);
      this.btnDeleteSelected.TabIndex = 7;
      this.btnDeleteSelected.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnDeleteSelected.UseVisualStyleBackColor = true;
      this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
      // 
      // btnCopySelected
      // 
      this.btnCopySelected.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCopySelected.Image = global::ArkFinder.Properties.Resources.copy1;
      this.btnCopySelected.Location = new System.Drawing.Point(343, 3);
      this.btnCopySelected.Name = "btnCopySelected";
      this.btnCopySelected.Size = new System.Drawing.Size(24, 24);
      this.btnCopySelected.TabIndex = 7;
      this.btnCopySelected.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnCopySelected.UseVisualStyleBackColor = true;
      this.btnCopySelected.Click += new System.EventHandler(this.btnCopySelected_Click);
      // 
      // btnMoveSelected
      // 
      this.btnMoveSelected.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveSelected.Image = global::ArkFinder.Properties.Resources.document_into;
      this.btnMoveSelected.Location = new System.Drawing.Point(367, 3);
      this.btnMoveSelected.Name = "btnMoveSelected";
      this.btnMoveSelected.Size = new System.Drawing.Size(24, 24);
      this.btnMoveSelected.TabIndex = 7;
      this.btnMoveSelected.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnMoveSelected.UseVisualStyleBackColor = true;
      this.btnMoveSelected.Click += new System.EventHandler(this.btnMoveSelected_Click);
      // 
      // btnStart
      // 
      this.btnStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnStart.Image = global::ArkFinder.Properties.Resources.media_play;
      this.btnStart.Location = new System.Drawing.Point(4, 3);
      this.btnStart.Name = "btnStart";
      this.btnStart.Size = new System.Drawing.Size(68, 24);
      this.btnStart.TabIndex = 8;
      this.btnStart.Text = "Start";
      this.btnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnStart.UseVisualStyleBackColor = true;
      this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
      // 
      // btnStop
      // 
      this.btnStop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnStop.Image = global::ArkFinder.Properties.Resources.media_stop_red;
      this.btnStop.Location = new System.Drawing.Point(74, 3);
      this.btnStop.Name = "btnStop";
      this.btnStop.Size = new System.Drawing.Size(68, 24);
      this.btnStop.TabIndex = 7;
      this.btnStop.Text = "Stop";
      this.btnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnStop.UseVisualStyleBackColor = true;
      this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
      // 
      // toolTip
      // 
      this.toolTip.IsBalloon = true;
      // 
      // timer1
      // 
      this.timer1.Interval = 500;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // contextMenu
      // 
      this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToCompareSlot1,
            this.addToCompareSlot2,
            this.toolStripSeparator1,
            this.mnuOpenFile});
      this.contextMenu.Name = "contextMenu";
      this.contextMenu.Size = new System.Drawing.Size(193, 76);
      // 
      // addToCompareSlot1
      // 
      this.addToCompareSlot1.Name = "addToCompareSlot1";
      this.addToCompareSlot1.Size = new System.Drawing.Size(192, 22);
      this.addToCompareSlot1.Text = "Add to Compare Slot 1";
      this.addToCompareSlot1.Click += new System.EventHandler(this.addToCompareSlot1_Click);
      // 
      // addToCompareSlot2
      // 
      this.addToCompareSlot2.Name = "addToCompareSlot2";
      this.addToCompareSlot2.Size = new System.Drawing.Size(192, 22);
      this.addToCompareSlot2.Text = "Add to Compare Slot 2";
      this.addToCompareSlot2.Click += new System.EventHandler(this.addToCompareSlot2_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
      // 
      // mnuOpenFile
      // 
      this.mnuOpenFile.Image = global::ArkFinder.Properties.Resources.fit_to_size;
      this.mnuOpenFile.Name = "mnuOpenFile";
      this.mnuOpenFile.Size = new System.Drawing.Size(192, 22);
      this.mnuOpenFile.Text = "Open File";
      this.mnuOpenFile.Click += new System.EventHandler(this.mnuOpenFile_Click);
      // 
      // gridResult
      // 
      this.gridResult.AllowUserToAddRows = false;
      this.gridResult.AllowUserToDeleteRows = false;
      this.gridResult.AllowUserToOrderColumns = true;
      this.gridResult.AllowUserToResizeRows = false;
      this.gridResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.gridResult.BackgroundColor = System.Drawing.Color.White;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.gridResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.gridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.gridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.TYPE,
            this.IMAGE,
            this.CHECKED,
            this.IMG_FLAGS,
            this.FILENAME,
            this.SIZE,
            this.DATE,
            this.PATH,
            this.OBJECT,
            this.FLAGS});
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DarkOliveGreen;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.gridResult.DefaultCellStyle = dataGridViewCellStyle2;
      this.gridResult.Location = new System.Drawing.Point(0, 125);
      this.gridResult.MultiSelect = false;
      this.gridResult.Name = "gridResult";
      this.gridResult.ReadOnly = true;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.OliveDrab;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.gridResult.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.gridResult.RowHeadersVisible = false;
      this.gridResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gridResult.Size = new System.Drawing.Size(979, 402);
      this.gridResult.TabIndex = 28;
      this.gridResult.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridResult_CellMouseDown);
      this.gridResult.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResult_CellClick);
      this.gridResult.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridResult_RowsAdded);
      this.gridResult.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridResult_CellFormatting);
      this.gridResult.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridResult_DataError);
      // 
      // ID
      // 
      this.ID.HeaderText = "ID";
      this.ID.Name = "ID";
      this.ID.ReadOnly = true;
      this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.ID.Visible = false;
      this.ID.Width = 22;
      // 
      // TYPE
      // 
      this.TYPE.HeaderText = "TYPE";
      this.TYPE.Name = "TYPE";
      this.TYPE.ReadOnly = true;
      this.TYPE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.TYPE.Visible = false;
      this.TYPE.Width = 26;
      // 
      // IMAGE
      // 
      this.IMAGE.HeaderText = "";
      this.IMAGE.Name = "IMAGE";
      this.IMAGE.ReadOnly = true;
      this.IMAGE.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.IMAGE.Width = 26;
      // 
      // CHECKED
      // 
      this.CHECKED.HeaderText = "";
      this.CHECKED.Name = "CHECKED";
      this.CHECKED.ReadOnly = true;
      this.CHECKED.Width = 26;
      // 
      // IMG_FLAGS
      // 
      this.IMG_FLAGS.HeaderText = "Risultato";
      this.IMG_FLAGS.Name = "IMG_FLAGS";
      this.IMG_FLAGS.ReadOnly = true;
      this.IMG_FLAGS.Width = 62;
      // 
      // FILENAME
      // 
      this.FILENAME.HeaderText = "Nome del file";
      this.FILENAME.Name = "FILENAME";
      this.FILENAME.ReadOnly = true;
      this.FILENAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.FILENAME.Width = 300;
      // 
      // SIZE
      // 
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.Format = "N0";
      dataGridViewCellStyle4.NullValue = null;
      this.SIZE.DefaultCellStyle = dataGridViewCellStyle4;
      this.SIZE.HeaderText = "Dimensioni";
      this.SIZE.Name = "SIZE";
      this.SIZE.ReadOnly = true;
      this.SIZE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // DATE
      // 
      this.DATE.HeaderText = "Data";
      this.DATE.Name = "DATE";
      this.DATE.ReadOnly = true;
      this.DATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.DATE.Width = 160;
      // 
      // PATH
      // 
      this.PATH.FillWeight = 200F;
      this.PATH.HeaderText = "Percorso";
      this.PATH.Name = "PATH";
      this.PATH.ReadOnly = true;
      this.PATH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.PATH.Width = 302;
      // 
      // OBJECT
      // 
      this.OBJECT.HeaderText = "OBJECT";
      this.OBJECT.Name = "OBJECT";
      this.OBJECT.ReadOnly = true;
      this.OBJECT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.OBJECT.Visible = false;
      this.OBJECT.Width = 54;
      // 
      // FLAGS
      // 
      this.FLAGS.HeaderText = "FLAGS";
      this.FLAGS.Name = "FLAGS";
      this.FLAGS.ReadOnly = true;
      this.FLAGS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.FLAGS.Visible = false;
      this.FLAGS.Width = 90;
      // 
      // frmFindDuplicates
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(980, 554);
      this.Controls.Add(this.torleVia1);
      this.Controls.Add(this.gridResult);
      this.Controls.Add(this.groupButtons);
      this.Controls.Add(this.statusStrip);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmFindDuplicates";
      this.ShowInTaskbar = false;
      this.Text = "frmFindDuplicates";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFindDuplicates_FormClosing);
      this.Load += new System.EventHandler(this.frmFindDuplicates_Load);
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.groupButtons.ResumeLayout(false);
      this.groupButtons.PerformLayout();
      this.torleVia1.ResumeLayout(false);
      this.torleVia1.PerformLayout();
      this.contextMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private bririRo.GraphicTools.clsIconListManager _iconListManager = null;
    private frmFindDuplicates m_Caller;
    private System.Windows.Forms.Button btnStop;
    private System.Windows.Forms.Button btnStart;
    private System.Windows.Forms.StatusStrip statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
    private System.Windows.Forms.ToolStripStatusLabel lblCntFiles;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
    private System.Windows.Forms.ToolStripStatusLabel lblCntBytes;
    private torleVia.torleVia groupButtons;
    private System.Windows.Forms.CheckBox chkCompareFileName;
    private System.Windows.Forms.CheckBox chkCompareFileCont;
    private System.Windows.Forms.CheckBox chkCompareFileDate;
    private System.Windows.Forms.CheckBox chkCompareFileSize;
    private System.Windows.Forms.Button btnAddPath;
    private System.Windows.Forms.Button btnDelPath;
    private System.Windows.Forms.ListBox lstPathToFind;
    private torleVia.miravelLabel miravelLabel1;
    private torleVia.miravelLabel miravelLabel2;
    private System.Windows.Forms.ComboBox cmbSizeLimits;
    private System.Windows.Forms.ToolStripStatusLabel lblMessage;
    private System.Windows.Forms.Button btnSelectAll;
    private System.Windows.Forms.Button btnSelectAllDuplicated;
    private System.Windows.Forms.Button btnUnselectAll;
    private System.Windows.Forms.Button btnDeleteSelected;
    private System.Windows.Forms.Button btnCopySelected;
    private System.Windows.Forms.Button btnMoveSelected;
    private System.Windows.Forms.TextBox txtSearchPattern;
    private torleVia.miravelLabel miravelLabel3;
    bool bRunning = false;
    System.Threading.Thread WorkThread = null;
    int cntDirs = 0;
    int cntFiles = 0;
    int cntDuplicated = 0;
    int cntErrors = 0;
    int cntSkipped = 0;
    ulong cntBytes = 0;
    bool m_bSkip = false;
    bool m_bStop = false;
    System.Drawing.Font fontBold = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold);
    System.Windows.Forms.ImageList _smallImageList = new System.Windows.Forms.ImageList();
    bririRo.FileTools.clsFileFilter m_Filter = new bririRo.FileTools.clsFileFilter();
    System.Windows.Forms.DataGridViewCellStyle gridStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
    System.Windows.Forms.DataGridViewCellStyle gridStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
    miravelArgs.ProgressNotificationDelegate m_progress_notif = new miravelArgs.ProgressNotificationDelegate(CompareProgress);
    private System.Windows.Forms.ProgressBar progressBar1;
    private torleVia.miravelIconLabel txtStatus;
    private DataGridViewExt gridResult;
    private System.Windows.Forms.DataGridViewTextBoxColumn iMAGEDataGridViewTextBoxColumn;
    System.Collections.ArrayList filesList = new System.Collections.ArrayList();
    private System.Windows.Forms.ProgressBar progressBar2;
    private System.Windows.Forms.TextBox txtMaxSize;
    private System.Windows.Forms.TextBox txtMinSize;
    private torleVia.miravelLabel miravelLabel5;
    private torleVia.miravelLabel miravelLabel4;
    private System.Windows.Forms.CheckBox chkIncludeSubdir;
    private System.Windows.Forms.ImageList imgFlags;
    System.Drawing.Color[] m_FlashColors = { System.Drawing.Color.Crimson, System.Drawing.Color.White };
    int cnt_colors = 0x00000000;
    torleVia.torleVia torleVia1;
    uint[] compareSizeLimits = { 0U, 4096U, 32768U, 262144U, 1048576U, 8388608U, 16777216U, 67108864U, 268435456U, 671088640U, 1073741824U, 2147483648U };
    private System.Windows.Forms.TextBox textBox1;
    private torleVia.miravelLabel miravelLabel6;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Label txtWait;
    private System.Windows.Forms.Timer timer1;
    static int BUFFERSIZE = 32768;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem addToCompareSlot1;
    private System.Windows.Forms.ToolStripMenuItem addToCompareSlot2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem mnuOpenFile;
    private System.Windows.Forms.DataGridViewTextBoxColumn ID;
    private System.Windows.Forms.DataGridViewTextBoxColumn TYPE;
    private System.Windows.Forms.DataGridViewImageColumn IMAGE;
    private System.Windows.Forms.DataGridViewCheckBoxColumn CHECKED;
    private System.Windows.Forms.DataGridViewImageColumn IMG_FLAGS;
    private System.Windows.Forms.DataGridViewTextBoxColumn FILENAME;
    private System.Windows.Forms.DataGridViewTextBoxColumn SIZE;
    private System.Windows.Forms.DataGridViewTextBoxColumn DATE;
    private System.Windows.Forms.DataGridViewTextBoxColumn PATH;
    private System.Windows.Forms.DataGridViewTextBoxColumn OBJECT;
    private System.Windows.Forms.DataGridViewTextBoxColumn FLAGS;
  }
}
