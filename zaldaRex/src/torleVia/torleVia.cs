/*
 * Draws a panel entirely in OnPaint, which hands the Graphics to PaintGroup. PaintGroup fills an
 * optional offset shadow, then a rounded body filled with a solid colour or a linear gradient,
 * then outlines it. It can also draw a title box straddling the body's top edge, holding an
 * optional image and the title text. RoundPath builds every rounded shape. Each public property
 * setter stores its value and calls Refresh, so the control repaints right away, once for every
 * property set.
 */
namespace torleVia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Container with a gradient background, a border, an optional shadow and an optional title
    /// box with an image.
    /// </summary>
    public class torleVia : UserControl
    {
        /// <summary>
        /// PaintGroup subtracts one from values 1 to 4 to get LinearGradientMode Horizontal,
        /// Vertical, ForwardDiagonal and BackwardDiagonal (0 to 3). None selects a solid brush
        /// instead.
        /// </summary>
        public enum GroupBoxGradientMode
        {
            None = 0,
            Horizontal = 1,
            Vertical = 2,
            ForwardDiagonal = 3,
            BackwardDiagonal = 4
        }
        /// <summary>
        /// Each value is the image's side in pixels, cast straight to int when painting.
        /// </summary>
        public enum GroupTitleImageSize
        {
            Size16x16 = 16,
            Size24x24 = 24,
            Size32x32 = 32
        }
        private Color m_BackgroundColor = Color.White;
        private Color m_BackgroundGradientColor = Color.White;
        private GroupBoxGradientMode m_BackgroundGradientMode = GroupBoxGradientMode.None;
        private Color m_BorderColor = Color.Black;
        /// <summary>
        /// Used as the pen width for both the body border and the title box border.
        /// </summary>
        private float m_BorderThickness = 1;
        private Color m_CustomGroupBoxColor = Color.White;
        private Color m_CustomGroupBoxGradientColor = Color.White;
        private Image m_GroupImage = null;
        private GroupTitleImageSize m_GroupImageSize = GroupTitleImageSize.Size16x16;
        private string m_GroupTitle = "";
        /// <summary>
        /// Arc diameter for the title box corners; the setter keeps it at 1 or more.
        /// </summary>
        private int m_GroupTitleRoundCorners = 1;
        private bool m_GroupTitleShadowControl = false;
        private bool m_PaintGroupBox = true;
        /// <summary>
        /// Arc diameter for the body and shadow corners; the setter keeps it at 1 or more.
        /// </summary>
        private int m_RoundCorners = 1;
        private Color m_ShadowColor = Color.DarkGray;
        private bool m_ShadowControl = false;
        /// <summary>
        /// Pixels the body shadow is shifted right and down, also removed from the body's width and
        /// height so the shadow stays inside the control.
        /// </summary>
        private int m_ShadowThickness = 3;
        private int m_Style = 0;

        [Category("Appearance")]
        public Color BackgroundColor { get { return m_BackgroundColor; } set { m_BackgroundColor = value; Refresh(); } }
        [Category("Appearance")]
        public Color BackgroundGradientColor { get { return m_BackgroundGradientColor; } set { m_BackgroundGradientColor = value; Refresh(); } }
        [Category("Appearance")]
        public GroupBoxGradientMode BackgroundGradientMode { get { return m_BackgroundGradientMode; } set { m_BackgroundGradientMode = value; Refresh(); } }
        [Category("Appearance")]
        public Color BorderColor { get { return m_BorderColor; } set { m_BorderColor = value; Refresh(); } }
        [Category("Appearance")]
        public float BorderThickness { get { return m_BorderThickness; } set { m_BorderThickness = value; Refresh(); } }
        [Category("Appearance")]
        public Color CustomGroupBoxColor { get { return m_CustomGroupBoxColor; } set { m_CustomGroupBoxColor = value; Refresh(); } }
        [Category("Appearance")]
        public Color CustomGroupBoxGradientColor { get { return m_CustomGroupBoxGradientColor; } set { m_CustomGroupBoxGradientColor = value; Refresh(); } }
        [Category("Appearance")]
        public Image GroupImage { get { return m_GroupImage; } set { m_GroupImage = value; Refresh(); } }
        [Category("Appearance")]
        public GroupTitleImageSize GroupImageSize { get { return m_GroupImageSize; } set { m_GroupImageSize = value; Refresh(); } }
        [Category("Appearance")]
        public string GroupTitle { get { return m_GroupTitle; } set { m_GroupTitle = value; Refresh(); } }
        /// <summary>
        /// Values below 1 are stored as 1, so 0 or -5 both give a corner diameter of 1.
        /// </summary>
        [Category("Appearance")]
        public int GroupTitleRoundCorners { get { return m_GroupTitleRoundCorners; } set { m_GroupTitleRoundCorners = Math.Max(1, value); Refresh(); } }
        [Category("Appearance")]
        public bool GroupTitleShadowControl { get { return m_GroupTitleShadowControl; } set { m_GroupTitleShadowControl = value; Refresh(); } }
        [Description("Paints the title box."), Category("Appearance")]
        public bool PaintGroupBox { get { return m_PaintGroupBox; } set { m_PaintGroupBox = value; Refresh(); } }
        [Category("Appearance")]
        public int RoundCorners { get { return m_RoundCorners; } set { m_RoundCorners = Math.Max(1, value); Refresh(); } }
        [Category("Appearance")]
        public Color ShadowColor { get { return m_ShadowColor; } set { m_ShadowColor = value; Refresh(); } }
        [Category("Appearance")]
        public bool ShadowControl { get { return m_ShadowControl; } set { m_ShadowControl = value; Refresh(); } }
        [Category("Appearance")]
        public int ShadowThickness { get { return m_ShadowThickness; } set { m_ShadowThickness = value; Refresh(); } }
        [Category("Appearance")]
        public int Style { get { return m_Style; } set { m_Style = value; Refresh(); } }

        public torleVia()
        {
            // Double buffering with all painting in WM_PAINT and user painting means the control
            // is drawn only by OnPaint into an off-screen buffer, which avoids flicker.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // SupportsTransparentBackColor must be set before BackColor can be Color.Transparent,
            // or the assignment below is rejected.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Name = "torleVia";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintGroup(e.Graphics);
        }

        /// <summary>
        /// Adds one arc of diameter corners at each corner, clockwise from the top-left, and
        /// CloseFigure joins them with straight edges. A value of 10 gives a radius of 5.
        /// </summary>
        private GraphicsPath RoundPath(Rectangle r, int corners)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(r.X, r.Y, corners, corners, 180, 90);
            gp.AddArc(r.Right - corners, r.Y, corners, corners, 270, 90);
            gp.AddArc(r.Right - corners, r.Bottom - corners, corners, corners, 0, 90);
            gp.AddArc(r.X, r.Bottom - corners, corners, corners, 90, 90);
            gp.CloseFigure();
            return gp;
        }

        private void PaintGroup(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;

            // With Size16x16 and the title box on: side 16 and titleH 24. If the shadow is on at
            // 3, a 200×100 control gives rct = (0, 12, 196, 84), so the title is centred on the
            // body's top edge.
            int side = (int)m_GroupImageSize;
            int titleH = m_PaintGroupBox ? side + 8 : 0;
            int shadow = m_ShadowControl ? m_ShadowThickness : 0;
            Rectangle rct = new Rectangle(0, titleH / 2, Width - 1 - shadow, Height - 1 - shadow - titleH / 2);
            // A control too small to hold the body draws nothing at all.
            if(rct.Width <= 0 || rct.Height <= 0)
                return;

            // The shadow is filled first so the body covers all of it except the strip shifted
            // right and down.
            if(m_ShadowControl)
            {
                Rectangle rs = rct;
                rs.Offset(shadow, shadow);
                using(GraphicsPath gps = RoundPath(rs, m_RoundCorners))
                using(SolidBrush b = new SolidBrush(m_ShadowColor))
                    g.FillPath(b, gps);
            }

            using(GraphicsPath gp = RoundPath(rct, m_RoundCorners))
            {
                Brush back;
                if(m_BackgroundGradientMode == GroupBoxGradientMode.None)
                    back = new SolidBrush(m_BackgroundColor);
                else
                    back = new LinearGradientBrush(rct, m_BackgroundColor, m_BackgroundGradientColor, (LinearGradientMode)(m_BackgroundGradientMode - 1));
                g.FillPath(back, gp);
                // Disposed by hand because the brush may be of either type, so a single using
                // statement does not fit both branches.
                back.Dispose();
                using(Pen pen = new Pen(m_BorderColor, m_BorderThickness))
                    g.DrawPath(pen, gp);
            }

            // Without the title box titleH is 0, so the body already starts at the top and nothing
            // more is drawn.
            if(!m_PaintGroupBox)
                return;

            // Title box: image and title on the top edge
            SizeF sz = g.MeasureString(m_GroupTitle, Font);
            // Width leaves 4 pixels before the image, 4 between image and text and 8 after the
            // text. With side 16 and text 40 wide, the box is 72 wide.
            Rectangle rt = new Rectangle(8, 0, side + (int)sz.Width + 16, titleH);
            // The title shadow uses a fixed 2-pixel offset and the same ShadowColor as the body.
            if(m_GroupTitleShadowControl)
            {
                Rectangle rs = rt;
                rs.Offset(2, 2);
                using(GraphicsPath gps = RoundPath(rs, m_GroupTitleRoundCorners))
                using(SolidBrush b = new SolidBrush(m_ShadowColor))
                    g.FillPath(b, gps);
            }
            // The title box fades vertically from CustomGroupBoxColor at the top to
            // CustomGroupBoxGradientColor at the bottom.
            using(GraphicsPath gpt = RoundPath(rt, m_GroupTitleRoundCorners))
            using(LinearGradientBrush b = new LinearGradientBrush(rt, m_CustomGroupBoxColor, m_CustomGroupBoxGradientColor, LinearGradientMode.Vertical))
            using(Pen pen = new Pen(m_BorderColor, m_BorderThickness))
            {
                g.FillPath(b, gpt);
                g.DrawPath(pen, gpt);
            }
            // The image is scaled to side × side. Because titleH is side + 8, it keeps a 4-pixel
            // margin above and below.
            if(m_GroupImage != null)
                g.DrawImage(m_GroupImage, rt.X + 4, rt.Y + 4, side, side);
            // Text starts after the image slot even when there is no image, and it is centred
            // vertically in the title box.
            using(SolidBrush b = new SolidBrush(ForeColor))
                g.DrawString(m_GroupTitle, Font, b, rt.X + side + 8, rt.Y + (titleH - sz.Height) / 2);
        }
    }
}
