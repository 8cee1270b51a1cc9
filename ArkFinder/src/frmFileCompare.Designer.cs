namespace ArkFinder
{
    partial class frmFileCompare
    {
        private torleVia.miravelIconLabel txtFileName1;
        private torleVia.torleVia torleVia1;
        private torleVia.miravelIconLabel txtFileName2;
        private torleVia.miravelIconLabel txtHexAddress;
        private torleVia.miravelIconLabel miravelLabel1;
        private torleVia.miravelIconLabel miravelLabel3;
        private torleVia.miravelIconLabel txtDecAddress;
        private torleVia.miravelIconLabel txtDecValue;
        private torleVia.miravelIconLabel txtHexValue;
        private torleVia.miravelIconLabel miravelLabel4;
        private torleVia.miravelIconLabel miravelLabel2;
        private System.Windows.Forms.CheckBox chkSyncView;
        private System.Windows.Forms.Button btnNextEqual;
        private System.Windows.Forms.Button btnNextDiff;
        private System.Windows.Forms.Button btnPrevDiff;
        private System.Windows.Forms.Button btnPrevEqual;
        private torleVia.miravelIconLabel txtMessage;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnCountDiff;
        private System.Windows.Forms.Button btnFileOpen1;
        private System.Windows.Forms.Button btnFileClose1;
        private System.Windows.Forms.Button btnFileOpen2;
        private System.Windows.Forms.Button btnFileClose2;
        private zaldaRex.miravelDataView miravelDataView1;
        private zaldaRex.miravelDataView miravelDataView2;
        private System.Windows.Forms.Button btnFileInfo1;
        private System.Windows.Forms.Button btnFileInfo2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar progressBar;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileCompare));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.miravelDataView2 = new zaldaRex.miravelDataView();
            this.miravelDataView1 = new zaldaRex.miravelDataView();
            this.torleVia1 = new torleVia.torleVia();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnFileInfo2 = new System.Windows.Forms.Button();
            this.btnFileInfo1 = new System.Windows.Forms.Button();
            this.btnFileOpen1 = new System.Windows.Forms.Button();
            this.btnFileClose1 = new System.Windows.Forms.Button();
            this.btnFileOpen2 = new System.Windows.Forms.Button();
            this.btnFileClose2 = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnNextEqual = new System.Windows.Forms.Button();
            this.btnNextDiff = new System.Windows.Forms.Button();
            this.btnPrevDiff = new System.Windows.Forms.Button();
            this.btnCountDiff = new System.Windows.Forms.Button();
            this.btnPrevEqual = new System.Windows.Forms.Button();
            this.chkSyncView = new System.Windows.Forms.CheckBox();
            this.txtDecAddress = new torleVia.miravelIconLabel();
            this.txtDecValue = new torleVia.miravelIconLabel();
            this.txtHexValue = new torleVia.miravelIconLabel();
            this.txtHexAddress = new torleVia.miravelIconLabel();
            this.miravelLabel2 = new torleVia.miravelIconLabel();
            this.miravelLabel4 = new torleVia.miravelIconLabel();
            this.miravelLabel3 = new torleVia.miravelIconLabel();
            this.miravelLabel1 = new torleVia.miravelIconLabel();
            this.txtMessage = new torleVia.miravelIconLabel();
            this.txtFileName2 = new torleVia.miravelIconLabel();
            this.txtFileName1 = new torleVia.miravelIconLabel();
            this.torleVia1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // miravelDataView2
            // 
            this.miravelDataView2.AllowDrop = true;
            this.miravelDataView2.BackColor = System.Drawing.SystemColors.Control;
            this.miravelDataView2.BackgroundColor = System.Drawing.Color.DarkSlateGray;
            this.miravelDataView2.BackgroundGradientMode = zaldaRex.eGradientMode.BottomToTop;
            this.miravelDataView2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.miravelDataView2.CursorSelectColor = System.Drawing.Color.Aqua;
            this.miravelDataView2.FileName = "";
            this.miravelDataView2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miravelDataView2.FrameColor = System.Drawing.Color.Yellow;
            this.miravelDataView2.GradientColor1 = System.Drawing.Color.Black;
            this.miravelDataView2.GradientColor2 = System.Drawing.Color.DarkSlateGray;
            this.miravelDataView2.Location = new System.Drawing.Point(491, 108);
            this.miravelDataView2.Name = "miravelDataView2";
            this.miravelDataView2.RulerTextColor = System.Drawing.Color.White;
            this.miravelDataView2.SelectionMode = zaldaRex.miravelDataView.eSelectionMode.Single;
            this.miravelDataView2.Size = new System.Drawing.Size(479, 414);
            this.miravelDataView2.Space = 7;
            this.miravelDataView2.TabIndex = 28;
            this.miravelDataView2.TitleText = "Text";
            this.miravelDataView2.ValueTextColorDifferent = System.Drawing.Color.Red;
            this.miravelDataView2.ValueTextColorEqual = System.Drawing.Color.GreenYellow;
            this.miravelDataView2.ViewModeExt = zaldaRex.miravelDataView.eViewMode.Hex;
            this.miravelDataView2.CellEnterEvent += new zaldaRex.miravelDataView.CellEnterEventDelegate(this.miravelDataView2_CellEnterEvent);
            this.miravelDataView2.CellLeaveEvent += new zaldaRex.miravelDataView.CellLeaveEventDelegate(this.miravelDataView2_CellLeaveEvent);
            this.miravelDataView2.CellClickEvent += new zaldaRex.miravelDataView.CellClickEventDelegate(this.miravelDataView2_CellClickEvent);
            this.miravelDataView2.Progress += new miravelArgs.ProgressEventDelegate(this.miravelDataView2_Progress);
            this.miravelDataView2.ViewModeChanged += new zaldaRex.miravelDataView.ViewModeChangedDelegate(this.miravelDataView2_ViewModeChanged);
            this.miravelDataView2.OffsetChanged += new zaldaRex.miravelDataView.OffsetChangedDelegate(this.miravelDataView2_OffsetChanged);
            this.miravelDataView2.FileNameChanged += new zaldaRex.miravelDataView.FileNameChangedDelegate(this.miravelDataView2_FileNameChanged);
            // 
            // miravelDataView1
            // 
            this.miravelDataView1.AllowDrop = true;
            this.miravelDataView1.BackColor = System.Drawing.SystemColors.Control;
            this.miravelDataView1.BackgroundColor = System.Drawing.Color.DarkSlateGray;
            this.miravelDataView1.BackgroundGradientMode = zaldaRex.eGradientMode.BottomToTop;
            this.miravelDataView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.miravelDataView1.CursorSelectColor = System.Drawing.Color.Aqua;
            this.miravelDataView1.FileName = "";
            this.miravelDataView1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miravelDataView1.FrameColor = System.Drawing.Color.Yellow;
            this.miravelDataView1.GradientColor1 = System.Drawing.Color.Black;
            this.miravelDataView1.GradientColor2 = System.Drawing.Color.DarkSlateGray;
            this.miravelDataView1.Location = new System.Drawing.Point(2, 108);
            this.miravelDataView1.Name = "miravelDataView1";
            this.miravelDataView1.RulerTextColor = System.Drawing.Color.White;
            this.miravelDataView1.SelectionMode = zaldaRex.miravelDataView.eSelectionMode.Single;
            this.miravelDataView1.Size = new System.Drawing.Size(484, 414);
            this.miravelDataView1.Space = 7;
            this.miravelDataView1.TabIndex = 28;
            this.miravelDataView1.TitleText = "Text";
            this.miravelDataView1.ValueTextColorDifferent = System.Drawing.Color.Red;
            this.miravelDataView1.ValueTextColorEqual = System.Drawing.Color.GreenYellow;
            this.miravelDataView1.ViewModeExt = zaldaRex.miravelDataView.eViewMode.Hex;
            this.miravelDataView1.CellEnterEvent += new zaldaRex.miravelDataView.CellEnterEventDelegate(this.miravelDataView1_CellEnterEvent);
            this.miravelDataView1.CellLeaveEvent += new zaldaRex.miravelDataView.CellLeaveEventDelegate(this.miravelDataView1_CellLeaveEvent);
            this.miravelDataView1.CellClickEvent += new zaldaRex.miravelDataView.CellClickEventDelegate(this.miravelDataView1_CellClickEvent);
            this.miravelDataView1.Progress += new miravelArgs.ProgressEventDelegate(this.miravelDataView1_Progress);
            this.miravelDataView1.ViewModeChanged += new zaldaRex.miravelDataView.ViewModeChangedDelegate(this.miravelDataView1_ViewModeChanged);
            this.miravelDataView1.OffsetChanged += new zaldaRex.miravelDataView.OffsetChangedDelegate(this.miravelDataView1_OffsetChanged);
            this.miravelDataView1.FileNameChanged += new zaldaRex.miravelDataView.FileNameChangedDelegate(this.miravelDataView1_FileNameChanged);
            // 
            // torleVia1
            // 
            this.torleVia1.BackgroundColor = System.Drawing.Color.SteelBlue;
            this.torleVia1.BackgroundGradientColor = System.Drawing.Color.Black;
            this.torleVia1.BackgroundGradientMode = torleVia.torleVia.GroupBoxGradientMode.Vertical;
            this.torleVia1.BorderColor = System.Drawing.Color.Black;
            this.torleVia1.BorderThickness = 1F;
            this.torleVia1.Controls.Add(this.progressBar);
            this.torleVia1.Controls.Add(this.btnFileInfo2);
            this.torleVia1.Controls.Add(this.btnFileInfo1);
            this.torleVia1.Controls.Add(this.btnFileOpen1);
            this.torleVia1.Controls.Add(this.btnFileClose1);
            this.torleVia1.Controls.Add(this.btnFileOpen2);
            this.torleVia1.Controls.Add(this.btnFileClose2);
            this.torleVia1.Controls.Add(this.btnStop);
            this.torleVia1.Controls.Add(this.btnNextEqual);
            this.torleVia1.Controls.Add(this.btnNextDiff);
            this.torleVia1.Controls.Add(this.btnPrevDiff);
            this.torleVia1.Controls.Add(this.btnCountDiff);
            this.torleVia1.Controls.Add(this.btnPrevEqual);
            this.torleVia1.Controls.Add(this.chkSyncView);
            this.torleVia1.Controls.Add(this.txtDecAddress);
            this.torleVia1.Controls.Add(this.txtDecValue);
            this.torleVia1.Controls.Add(this.txtHexValue);
            this.torleVia1.Controls.Add(this.txtHexAddress);
            this.torleVia1.Controls.Add(this.miravelLabel2);
            this.torleVia1.Controls.Add(this.miravelLabel4);
            this.torleVia1.Controls.Add(this.miravelLabel3);
            this.torleVia1.Controls.Add(this.miravelLabel1);
            this.torleVia1.Controls.Add(this.txtMessage);
            this.torleVia1.Controls.Add(this.txtFileName2);
            this.torleVia1.Controls.Add(this.txtFileName1);
            this.torleVia1.CustomGroupBoxColor = System.Drawing.Color.Orange;
            this.torleVia1.CustomGroupBoxGradientColor = System.Drawing.Color.Gold;
            this.torleVia1.Dock = System.Windows.Forms.DockStyle.Top;
            this.torleVia1.GroupImage = null;
            this.torleVia1.GroupImageSize = torleVia.torleVia.GroupTitleImageSize.Size16x16;
            this.torleVia1.GroupTitle = "The Grouper";
            this.torleVia1.GroupTitleRoundCorners = 16;
            this.torleVia1.GroupTitleShadowControl = false;
            this.torleVia1.Location = new System.Drawing.Point(0, 0);
            this.torleVia1.Name = "torleVia1";
            this.torleVia1.Padding = new System.Windows.Forms.Padding(20);
            this.torleVia1.PaintGroupBox = false;
            this.torleVia1.RoundCorners = 1;
            this.torleVia1.ShadowColor = System.Drawing.Color.DarkGray;
            this.torleVia1.ShadowControl = false;
            this.torleVia1.ShadowThickness = 1;
            this.torleVia1.Size = new System.Drawing.Size(980, 114);
            this.torleVia1.Style = 2;
            this.torleVia1.TabIndex = 27;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(491, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(392, 16);
            this.progressBar.TabIndex = 33;
            this.progressBar.Visible = false;
            // 
            // btnFileInfo2
            // 
            this.btnFileInfo2.Image = global::ArkFinder.Properties.Resources.information;
            this.btnFileInfo2.Location = new System.Drawing.Point(923, 79);
            this.btnFileInfo2.Name = "btnFileInfo2";
            this.btnFileInfo2.Size = new System.Drawing.Size(24, 24);
            this.btnFileInfo2.TabIndex = 32;
            this.btnFileInfo2.UseVisualStyleBackColor = true;
            this.btnFileInfo2.Click += new System.EventHandler(this.btnFileInfo2_Click);
            // 
            // btnFileInfo1
            // 
            this.btnFileInfo1.Image = global::ArkFinder.Properties.Resources.information;
            this.btnFileInfo1.Location = new System.Drawing.Point(438, 78);
            this.btnFileInfo1.Name = "btnFileInfo1";
            this.btnFileInfo1.Size = new System.Drawing.Size(24, 24);
            this.btnFileInfo1.TabIndex = 32;
            this.btnFileInfo1.UseVisualStyleBackColor = true;
            this.btnFileInfo1.Click += new System.EventHandler(this.btnFileInfo1_Click);
            // 
            // btnFileOpen1
            // 
            this.btnFileOpen1.Image = ((System.Drawing.Image)(resources.GetObject("btnFileOpen1.Image")));
            this.btnFileOpen1.Location = new System.Drawing.Point(438, 55);
            this.btnFileOpen1.Name = "btnFileOpen1";
            this.btnFileOpen1.Size = new System.Drawing.Size(24, 24);
            this.btnFileOpen1.TabIndex = 31;
            this.btnFileOpen1.UseVisualStyleBackColor = true;
            this.btnFileOpen1.Click += new System.EventHandler(this.btnFileOpen1_Click);
            // 
            // btnFileClose1
            // 
            this.btnFileClose1.Image = ((System.Drawing.Image)(resources.GetObject("btnFileClose1.Image")));
            this.btnFileClose1.Location = new System.Drawing.Point(462, 55);
            this.btnFileClose1.Name = "btnFileClose1";
            this.btnFileClose1.Size = new System.Drawing.Size(24, 24);
            this.btnFileClose1.TabIndex = 31;
            this.btnFileClose1.UseVisualStyleBackColor = true;
            this.btnFileClose1.Click += new System.EventHandler(this.btnFileClose1_Click);
            // 
            // btnFileOpen2
            // 
            this.btnFileOpen2.Image = ((System.Drawing.Image)(resources.GetObject("btnFileOpen2.Image")));
            this.btnFileOpen2.Location = new System.Drawing.Point(922, 55);
            this.btnFileOpen2.Name = "btnFileOpen2";
            this.btnFileOpen2.Size = new System.Drawing.Size(24, 24);
            this.btnFileOpen2.TabIndex = 31;
            this.btnFileOpen2.UseVisualStyleBackColor = true;
            this.btnFileOpen2.Click += new System.EventHandler(this.btnFileOpen2_Click);
            // 
            // btnFileClose2
            // 
            this.btnFileClose2.Image = ((System.Drawing.Image)(resources.GetObject("btnFileClose2.Image")));
            this.btnFileClose2.Location = new System.Drawing.Point(946, 55);
            this.btnFileClose2.Name = "btnFileClose2";
            this.btnFileClose2.Size = new System.Drawing.Size(24, 24);
            this.btnFileClose2.TabIndex = 31;
            this.btnFileClose2.UseVisualStyleBackColor = true;
            this.btnFileClose2.Click += new System.EventHandler(this.btnFileClose2_Click);
            // 
            // btnStop
            // 
            this.btnStop.Image = global::ArkFinder.Properties.Resources.stop;
            this.btnStop.Location = new System.Drawing.Point(438, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(48, 48);
            this.btnStop.TabIndex = 30;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnNextEqual
            // 
            this.btnNextEqual.FlatAppearance.BorderSize = 0;
            this.btnNextEqual.Image = global::ArkFinder.Properties.Resources.nav_right_green;
            this.btnNextEqual.Location = new System.Drawing.Point(364, 4);
            this.btnNextEqual.Name = "btnNextEqual";
            this.btnNextEqual.Size = new System.Drawing.Size(24, 24);
            this.btnNextEqual.TabIndex = 29;
            this.btnNextEqual.UseVisualStyleBackColor = true;
            this.btnNextEqual.Click += new System.EventHandler(this.btnNextEqual_Click);
            // 
            // btnNextDiff
            // 
            this.btnNextDiff.Image = global::ArkFinder.Properties.Resources.nav_right_red;
            this.btnNextDiff.Location = new System.Drawing.Point(364, 27);
            this.btnNextDiff.Name = "btnNextDiff";
            this.btnNextDiff.Size = new System.Drawing.Size(24, 24);
            this.btnNextDiff.TabIndex = 29;
            this.btnNextDiff.UseVisualStyleBackColor = true;
            this.btnNextDiff.Click += new System.EventHandler(this.btnNextDiff_Click);
            // 
            // btnPrevDiff
            // 
            this.btnPrevDiff.Image = global::ArkFinder.Properties.Resources.nav_left_red;
            this.btnPrevDiff.Location = new System.Drawing.Point(340, 27);
            this.btnPrevDiff.Name = "btnPrevDiff";
            this.btnPrevDiff.Size = new System.Drawing.Size(24, 24);
            this.btnPrevDiff.TabIndex = 29;
            this.btnPrevDiff.UseVisualStyleBackColor = true;
            this.btnPrevDiff.Click += new System.EventHandler(this.btnPrevDiff_Click);
            // 
            // btnCountDiff
            // 
            this.btnCountDiff.Image = global::ArkFinder.Properties.Resources.replace2;
            this.btnCountDiff.Location = new System.Drawing.Point(388, 3);
            this.btnCountDiff.Name = "btnCountDiff";
            this.btnCountDiff.Size = new System.Drawing.Size(48, 48);
            this.btnCountDiff.TabIndex = 29;
            this.btnCountDiff.Tag = "pippo";
            this.btnCountDiff.UseVisualStyleBackColor = true;
            this.btnCountDiff.Click += new System.EventHandler(this.btnCountDiff_Click);
            // 
            // btnPrevEqual
            // 
            this.btnPrevEqual.Image = global::ArkFinder.Properties.Resources.nav_left_green;
            this.btnPrevEqual.Location = new System.Drawing.Point(340, 4);
            this.btnPrevEqual.Name = "btnPrevEqual";
            this.btnPrevEqual.Size = new System.Drawing.Size(24, 24);
            this.btnPrevEqual.TabIndex = 29;
            this.btnPrevEqual.UseVisualStyleBackColor = true;
            this.btnPrevEqual.Click += new System.EventHandler(this.btnPrevEqual_Click);
            // 
            // chkSyncView
            // 
            this.chkSyncView.AutoSize = true;
            this.chkSyncView.ForeColor = System.Drawing.Color.White;
            this.chkSyncView.Location = new System.Drawing.Point(889, 30);
            this.chkSyncView.Name = "chkSyncView";
            this.chkSyncView.Size = new System.Drawing.Size(81, 19);
            this.chkSyncView.TabIndex = 28;
            this.chkSyncView.Text = "Sync View";
            this.chkSyncView.UseVisualStyleBackColor = true;
            // 
            // txtDecAddress
            // 
            this.txtDecAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtDecAddress.BackgroundColor = System.Drawing.Color.Black;
            this.txtDecAddress.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.None;
            this.txtDecAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDecAddress.ForeColor = System.Drawing.Color.White;
            this.txtDecAddress.GradientColor = System.Drawing.Color.Black;
            this.txtDecAddress.LabelText = "";
            this.txtDecAddress.Location = new System.Drawing.Point(98, 28);
            this.txtDecAddress.Name = "txtDecAddress";
            this.txtDecAddress.RoundCorners = 8;
            this.txtDecAddress.ShadowColor = System.Drawing.Color.DarkGray;
            this.txtDecAddress.ShadowThickness = 0;
            this.txtDecAddress.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.txtDecAddress.Size = new System.Drawing.Size(114, 20);
            this.txtDecAddress.TabIndex = 27;
            this.txtDecAddress.TabStop = false;
            this.txtDecAddress.Text3D = false;
            this.txtDecAddress.TextAlign = System.Drawing.StringAlignment.Center;
            this.txtDecAddress.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.txtDecAddress.TextShadowColor = System.Drawing.Color.White;
            // 
            // txtDecValue
            // 
            this.txtDecValue.BackColor = System.Drawing.Color.Transparent;
            this.txtDecValue.BackgroundColor = System.Drawing.Color.Black;
            this.txtDecValue.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.None;
            this.txtDecValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDecValue.ForeColor = System.Drawing.Color.White;
            this.txtDecValue.GradientColor = System.Drawing.Color.Black;
            this.txtDecValue.LabelText = "";
            this.txtDecValue.Location = new System.Drawing.Point(294, 28);
            this.txtDecValue.Name = "txtDecValue";
            this.txtDecValue.RoundCorners = 8;
            this.txtDecValue.ShadowColor = System.Drawing.Color.DarkGray;
            this.txtDecValue.ShadowThickness = 0;
            this.txtDecValue.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.txtDecValue.Size = new System.Drawing.Size(43, 20);
            this.txtDecValue.TabIndex = 27;
            this.txtDecValue.TabStop = false;
            this.txtDecValue.Text3D = false;
            this.txtDecValue.TextAlign = System.Drawing.StringAlignment.Center;
            this.txtDecValue.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.txtDecValue.TextShadowColor = System.Drawing.Color.White;
            // 
            // txtHexValue
            // 
            this.txtHexValue.BackColor = System.Drawing.Color.Transparent;
            this.txtHexValue.BackgroundColor = System.Drawing.Color.Black;
            this.txtHexValue.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.None;
            this.txtHexValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHexValue.ForeColor = System.Drawing.Color.White;
            this.txtHexValue.GradientColor = System.Drawing.Color.Black;
            this.txtHexValue.LabelText = "";
            this.txtHexValue.Location = new System.Drawing.Point(294, 6);
            this.txtHexValue.Name = "txtHexValue";
            this.txtHexValue.RoundCorners = 8;
            this.txtHexValue.ShadowColor = System.Drawing.Color.DarkGray;
            this.txtHexValue.ShadowThickness = 0;
            this.txtHexValue.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.txtHexValue.Size = new System.Drawing.Size(43, 20);
            this.txtHexValue.TabIndex = 27;
            this.txtHexValue.TabStop = false;
            this.txtHexValue.Text3D = false;
            this.txtHexValue.TextAlign = System.Drawing.StringAlignment.Center;
            this.txtHexValue.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.txtHexValue.TextShadowColor = System.Drawing.Color.White;
            // 
            // txtHexAddress
            // 
            this.txtHexAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtHexAddress.BackgroundColor = System.Drawing.Color.Black;
            this.txtHexAddress.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.None;
            this.txtHexAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHexAddress.ForeColor = System.Drawing.Color.White;
            this.txtHexAddress.GradientColor = System.Drawing.Color.Black;
            this.txtHexAddress.LabelText = "";
            this.txtHexAddress.Location = new System.Drawing.Point(98, 6);
            this.txtHexAddress.Name = "txtHexAddress";
            this.txtHexAddress.RoundCorners = 8;
            this.txtHexAddress.ShadowColor = System.Drawing.Color.DarkGray;
            this.txtHexAddress.ShadowThickness = 0;
            this.txtHexAddress.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.txtHexAddress.Size = new System.Drawing.Size(114, 20);
            this.txtHexAddress.TabIndex = 27;
            this.txtHexAddress.TabStop = false;
            this.txtHexAddress.Text3D = false;
            this.txtHexAddress.TextAlign = System.Drawing.StringAlignment.Center;
            this.txtHexAddress.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.txtHexAddress.TextShadowColor = System.Drawing.Color.White;
            // 
            // miravelLabel2
            // 
            this.miravelLabel2.BackColor = System.Drawing.Color.Transparent;
            this.miravelLabel2.BackgroundColor = System.Drawing.Color.White;
            this.miravelLabel2.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.miravelLabel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miravelLabel2.GradientColor = System.Drawing.Color.Orange;
            this.miravelLabel2.LabelText = "Hex Value";
            this.miravelLabel2.Location = new System.Drawing.Point(218, 6);
            this.miravelLabel2.Name = "miravelLabel2";
            this.miravelLabel2.RoundCorners = 1;
            this.miravelLabel2.ShadowColor = System.Drawing.Color.DarkGray;
            this.miravelLabel2.ShadowThickness = 1;
            this.miravelLabel2.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.miravelLabel2.Size = new System.Drawing.Size(77, 20);
            this.miravelLabel2.TabIndex = 27;
            this.miravelLabel2.TabStop = false;
            this.miravelLabel2.Text3D = false;
            this.miravelLabel2.TextAlign = System.Drawing.StringAlignment.Near;
            this.miravelLabel2.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.miravelLabel2.TextShadowColor = System.Drawing.Color.White;
            // 
            // miravelLabel4
            // 
            this.miravelLabel4.BackColor = System.Drawing.Color.Transparent;
            this.miravelLabel4.BackgroundColor = System.Drawing.Color.White;
            this.miravelLabel4.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.miravelLabel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miravelLabel4.GradientColor = System.Drawing.Color.Orange;
            this.miravelLabel4.LabelText = " Dec Value";
            this.miravelLabel4.Location = new System.Drawing.Point(218, 28);
            this.miravelLabel4.Name = "miravelLabel4";
            this.miravelLabel4.RoundCorners = 1;
            this.miravelLabel4.ShadowColor = System.Drawing.Color.DarkGray;
            this.miravelLabel4.ShadowThickness = 1;
            this.miravelLabel4.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.miravelLabel4.Size = new System.Drawing.Size(77, 20);
            this.miravelLabel4.TabIndex = 27;
            this.miravelLabel4.TabStop = false;
            this.miravelLabel4.Text3D = false;
            this.miravelLabel4.TextAlign = System.Drawing.StringAlignment.Near;
            this.miravelLabel4.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.miravelLabel4.TextShadowColor = System.Drawing.Color.White;
            // 
            // miravelLabel3
            // 
            this.miravelLabel3.BackColor = System.Drawing.Color.Transparent;
            this.miravelLabel3.BackgroundColor = System.Drawing.Color.White;
            this.miravelLabel3.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.miravelLabel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miravelLabel3.GradientColor = System.Drawing.Color.Orange;
            this.miravelLabel3.LabelText = " Dec Address";
            this.miravelLabel3.Location = new System.Drawing.Point(3, 28);
            this.miravelLabel3.Name = "miravelLabel3";
            this.miravelLabel3.RoundCorners = 1;
            this.miravelLabel3.ShadowColor = System.Drawing.Color.DarkGray;
            this.miravelLabel3.ShadowThickness = 1;
            this.miravelLabel3.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.miravelLabel3.Size = new System.Drawing.Size(96, 20);
            this.miravelLabel3.TabIndex = 27;
            this.miravelLabel3.TabStop = false;
            this.miravelLabel3.Text3D = false;
            this.miravelLabel3.TextAlign = System.Drawing.StringAlignment.Near;
            this.miravelLabel3.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.miravelLabel3.TextShadowColor = System.Drawing.Color.White;
            // 
            // miravelLabel1
            // 
            this.miravelLabel1.BackColor = System.Drawing.Color.Transparent;
            this.miravelLabel1.BackgroundColor = System.Drawing.Color.White;
            this.miravelLabel1.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.miravelLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miravelLabel1.GradientColor = System.Drawing.Color.Orange;
            this.miravelLabel1.LabelText = " Hex Address";
            this.miravelLabel1.Location = new System.Drawing.Point(3, 6);
            this.miravelLabel1.Name = "miravelLabel1";
            this.miravelLabel1.RoundCorners = 1;
            this.miravelLabel1.ShadowColor = System.Drawing.Color.DarkGray;
            this.miravelLabel1.ShadowThickness = 1;
            this.miravelLabel1.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.miravelLabel1.Size = new System.Drawing.Size(96, 20);
            this.miravelLabel1.TabIndex = 27;
            this.miravelLabel1.TabStop = false;
            this.miravelLabel1.Text3D = false;
            this.miravelLabel1.TextAlign = System.Drawing.StringAlignment.Near;
            this.miravelLabel1.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.miravelLabel1.TextShadowColor = System.Drawing.Color.White;
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.LightPink;
            this.txtMessage.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.txtMessage.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.txtMessage.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.ForeColor = System.Drawing.Color.Black;
            this.txtMessage.GradientColor = System.Drawing.Color.Thistle;
            this.txtMessage.ImageAlign = torleVia.miravelIconLabel.ImageAlignMode.Left;
            this.txtMessage.LabelImage = null;
            this.txtMessage.LabelText = "";
            this.txtMessage.Location = new System.Drawing.Point(491, 5);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.RoundCorners = 4;
            this.txtMessage.ShadowColor = System.Drawing.Color.DarkGray;
            this.txtMessage.ShadowThickness = 0;
            this.txtMessage.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.txtMessage.Size = new System.Drawing.Size(392, 46);
            this.txtMessage.TabIndex = 26;
            this.txtMessage.TabStop = false;
            this.txtMessage.Text3D = false;
            this.txtMessage.TextAlign = System.Drawing.StringAlignment.Center;
            this.txtMessage.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.txtMessage.TextShadowColor = System.Drawing.Color.White;
            this.txtMessage.Visible = false;
            // 
            // txtFileName2
            // 
            this.txtFileName2.BackColor = System.Drawing.Color.Turquoise;
            this.txtFileName2.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.txtFileName2.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.txtFileName2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName2.ForeColor = System.Drawing.Color.Black;
            this.txtFileName2.GradientColor = System.Drawing.Color.PowderBlue;
            this.txtFileName2.ImageAlign = torleVia.miravelIconLabel.ImageAlignMode.Left;
            this.txtFileName2.LabelImage = null;
            this.txtFileName2.LabelText = "";
            this.txtFileName2.Location = new System.Drawing.Point(491, 56);
            this.txtFileName2.Name = "txtFileName2";
            this.txtFileName2.RoundCorners = 4;
            this.txtFileName2.ShadowColor = System.Drawing.Color.DarkGray;
            this.txtFileName2.ShadowThickness = 0;
            this.txtFileName2.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.txtFileName2.Size = new System.Drawing.Size(427, 45);
            this.txtFileName2.TabIndex = 26;
            this.txtFileName2.TabStop = false;
            this.txtFileName2.Text3D = false;
            this.txtFileName2.TextAlign = System.Drawing.StringAlignment.Near;
            this.txtFileName2.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.txtFileName2.TextShadowColor = System.Drawing.Color.White;
            // 
            // txtFileName1
            // 
            this.txtFileName1.BackColor = System.Drawing.Color.Turquoise;
            this.txtFileName1.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.txtFileName1.BackgroundGradientMode = torleVia.miravelIconLabel.GroupBoxGradientMode.BottomToTop;
            this.txtFileName1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName1.ForeColor = System.Drawing.Color.Black;
            this.txtFileName1.GradientColor = System.Drawing.Color.PowderBlue;
            this.txtFileName1.ImageAlign = torleVia.miravelIconLabel.ImageAlignMode.Left;
            this.txtFileName1.LabelImage = null;
            this.txtFileName1.LabelText = "";
            this.txtFileName1.Location = new System.Drawing.Point(3, 56);
            this.txtFileName1.Name = "txtFileName1";
            this.txtFileName1.RoundCorners = 4;
            this.txtFileName1.ShadowColor = System.Drawing.Color.DarkGray;
            this.txtFileName1.ShadowThickness = 0;
            this.txtFileName1.Shape = torleVia.miravelIconLabel.ShapeType.Rectagle;
            this.txtFileName1.Size = new System.Drawing.Size(433, 45);
            this.txtFileName1.TabIndex = 26;
            this.txtFileName1.TabStop = false;
            this.txtFileName1.Text3D = false;
            this.txtFileName1.TextAlign = System.Drawing.StringAlignment.Near;
            this.txtFileName1.TextDirection = torleVia.miravelIconLabel.TextDirectionMode.Horizontal;
            this.txtFileName1.TextShadowColor = System.Drawing.Color.White;
            // 
            // frmFileCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(980, 554);
            this.Controls.Add(this.miravelDataView2);
            this.Controls.Add(this.miravelDataView1);
            this.Controls.Add(this.torleVia1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(980, 524);
            this.Name = "frmFileCompare";
            this.ShowInTaskbar = false;
            this.Text = "frmFileCompare";
            this.Enter += new System.EventHandler(this.frmFileCompare_Enter);
            this.Activated += new System.EventHandler(this.frmFileCompare_Activated);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.frmFileCompare_Validating);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFileCompare_FormClosing);
            this.Load += new System.EventHandler(this.frmFileCompare_Load);
            this.torleVia1.ResumeLayout(false);
            this.torleVia1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
