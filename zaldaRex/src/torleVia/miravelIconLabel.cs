namespace torleVia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Label control with custom shape, gradient, shadow and optional image.
    /// </summary>
    public class miravelIconLabel : UserControl
    {
        public enum GroupBoxGradientMode
        {
            // Linear gradients
            LeftToRight = 0,
            TopToBottom = 1,
            RightToLeft = 2,
            BottomToTop = 3,
            None = 4
        }
        public enum ImageAlignMode
        {
            Left = 0,
            Right = 1
        }
        public enum ShapeType
        {
            Rectagle = 0,
            TopRound = 1,
            Circle = 2
        }
        public enum TextDirectionMode
        {
            Horizontal = 0,
            Vertical = 1
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private string m_LabelText = "miravelIconLabel_Text";
        private Color m_BackgroundColor = Color.White;
        private int m_RoundCorners = 1;
        private int V_ShadowThickness = 0;
        private Color V_ShadowColor=Color.DarkGray;
        private Color V_TextShadowColor=Color.White;
        private bool m_Text3D = false;
        private Color V_GradientColor=Color.SteelBlue;
        private StringAlignment m_TextAlign=StringAlignment.Near;
        private ImageAlignMode m_ImageAlign=ImageAlignMode.Left;
        private TextDirectionMode m_TextDirection=TextDirectionMode.Horizontal;
        private GroupBoxGradientMode V_BackgroundGradientMode=GroupBoxGradientMode.BottomToTop;
        private ShapeType m_Shape=ShapeType.Rectagle;
        private float[] gradientAngles = {0, 90, 180, 270};
        private Image m_Image = null;

        [Description("Testo Label.")]
        [Category("Appearance")]
        public string LabelText
        {
            get
            {
                return m_LabelText;
            }
            set
            {
                m_LabelText = value;
                Refresh();
            }
        }
        [Description("BackgroundColor.")]
        [Category("Appearance")]
        public Color BackgroundColor
        {
            get
            {
                return m_BackgroundColor;
            }
            set
            {
                m_BackgroundColor = value;
                Refresh();
            }
        }

        [Category("Appearance"),
        Description("This feature will round the corners of the control.")]
        public int RoundCorners
        {
            get
            {
                return m_RoundCorners;
            }
            set
            {
                if(value > 25)
                {
                    m_RoundCorners=25;
                }
                else
                {
                    if(value < 1)
                    {
                        m_RoundCorners=1;
                    }
                    else
                    {
                        m_RoundCorners=value;
                    }
                }
                
                Refresh();
            }
        }
        [Description("This feature will change the control's shadow color."),
        Category("Appearance")]
        public Color ShadowColor
        {
            get
            {
                return V_ShadowColor;
            }
            set
            {
                V_ShadowColor=value;
                Refresh();
            }
        }
        [Category("Appearance"),
        Description("This feature will change the control's text shadow color.")]
        public Color TextShadowColor
        {
            get
            {
                return V_TextShadowColor;
            }
            set
            {
                V_TextShadowColor=value;
                Refresh();
            }
        }
        [Description("This feature will change the control's shadow color."),
        Category("Appearance")]
        public Color GradientColor
        {
            get
            {
                return V_GradientColor;
            }
            set
            {
                V_GradientColor=value;
                Refresh();
            }
        }
        [Category("Appearance"),
        Description("Text3D.")]
        public bool Text3D
        {
            get
            {
                return m_Text3D;
            }
            set
            {
                m_Text3D=value;
                Refresh();
            }
        }

        [Description("This feature will change the size of the shadow border."),
        Category("Appearance")]
        public int ShadowThickness
        {
            get
            {
                return V_ShadowThickness;
            }
            set
            {
                if(value > 10)
                {
                    V_ShadowThickness=10;
                }
                else
                {
                    if(value < 0)
                    {
                        V_ShadowThickness=0;
                    }
                    else
                    {
                        V_ShadowThickness=value;
                    }
                }

                Refresh();
            }
        }
        [Description("This feature turns on background gradient painting."),
        Category("Appearance")]
        public GroupBoxGradientMode BackgroundGradientMode
        {
            get
            {
                return V_BackgroundGradientMode;
            }
            set
            {
                V_BackgroundGradientMode=value;
                Refresh();
            }
        }

        [Description(""),
        Category("Appearance")]
        public ShapeType Shape
        {
            get
            {
                return m_Shape;
            }
            set
            {
                m_Shape=value;
                Refresh();
            }
        }

        [Description("Text Align."),
        Category("Appearance")]
        public StringAlignment TextAlign
        {
            get
            {
                return m_TextAlign;
            }
            set
            {
                
                m_TextAlign=value;
                Refresh();
            }
        }
        [Category("Appearance"),
        Description("Image Align.")]
        public ImageAlignMode ImageAlign
        {
            get
            {
                return m_ImageAlign;
            }
            set
            {
                m_ImageAlign=value;
                Refresh();
            }
        }
        [Category("Appearance"),
        Description("TextDirectionMode.")]
        public TextDirectionMode TextDirection
        {
            get
            {
                return m_TextDirection;
            }
            set
            {
                m_TextDirection=value;
                Refresh();
            }
        }
        [Description("Immagine"),
        Category("Appearance")]
        public Image LabelImage
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image=value;
                Refresh();
            }
        }

        public miravelIconLabel()
        {
            Height= 34;
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This function is a required variable for the designer interface
        /// DO NOT EDIT THE CONTENTS.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.TabStop=false;
            this.Name = "miravelIconLabel";
            this.Load += new System.EventHandler(this.miravelIconLabel_Load);
            this.Resize += new System.EventHandler(this.Label_Resize);
            this.BackColor=Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintLabel(e.Graphics);
        }

        private void miravelIconLabel_Load(object sender, EventArgs e)
        {
        }

        private void Label_Resize(object sender, System.EventArgs e)
        {
            Refresh();
        }

        private void PaintLabel(Graphics g)
        {
            g.SmoothingMode=SmoothingMode.HighQuality;
            g.TextRenderingHint=TextRenderingHint.ClearTypeGridFit;

            SolidBrush b1=new SolidBrush(ForeColor);
            Brush b2=new SolidBrush(BackgroundColor);

            int th=Width-RoundCorners-(ShadowThickness+1);
            int rh=Height-RoundCorners-(ShadowThickness+1);
            int cy=Height-(ShadowThickness+1);
            int cx=Width-(ShadowThickness+1);
            
            if(ShadowThickness>0 || m_Shape==ShapeType.Circle)
            {
                SolidBrush shadowBrush=new SolidBrush(ShadowColor);
                
                GraphicsPath gp=new GraphicsPath();
                if(m_Shape==ShapeType.Rectagle)
                {
                    gp.AddArc(ShadowThickness,ShadowThickness,RoundCorners,RoundCorners,180,90);
                    gp.AddArc(th+ShadowThickness,ShadowThickness,RoundCorners,RoundCorners,270,90);
                    gp.AddArc(th+ShadowThickness,rh+ShadowThickness,RoundCorners,RoundCorners,360,90);
                    gp.AddArc(ShadowThickness,rh+ShadowThickness,RoundCorners,RoundCorners,90,90);
                }
                else if(m_Shape==ShapeType.TopRound)
                {
                    gp.AddArc(ShadowThickness,ShadowThickness,RoundCorners,RoundCorners,180,90);
                    gp.AddArc(th+ShadowThickness,ShadowThickness,RoundCorners,RoundCorners,270,90);
                    gp.AddLine(Width,Height-1,ShadowThickness,Height-1);
                }
                else if(m_Shape==ShapeType.Circle)
                {
                    gp.AddEllipse(ShadowThickness,ShadowThickness,cx,cy);
                }
                g.FillPath(shadowBrush,gp);
                
                gp.Dispose();
                shadowBrush.Dispose();
            }
            
            GraphicsPath gp2=new GraphicsPath();
            if(m_Shape==ShapeType.Rectagle)
            {
                gp2.AddArc(0,0,RoundCorners,RoundCorners,180,90);
                gp2.AddArc(th,0,RoundCorners,RoundCorners,270,90);
                gp2.AddArc(th,rh,RoundCorners,RoundCorners,360,90);
                gp2.AddArc(0,rh,RoundCorners,RoundCorners,90,90);
            }
            else if(m_Shape==ShapeType.TopRound)
            {
                gp2.AddArc(0,0,RoundCorners,RoundCorners,180,90);
                gp2.AddArc(th,0,RoundCorners,RoundCorners,270,90);
                gp2.AddLine(cx,Height-1,0,Height-1);
            }
            else if(m_Shape==ShapeType.Circle)
            {
                gp2.AddEllipse(0,0,cx,cy);
                if(RoundCorners > 1)
                {
                    gp2.AddEllipse(RoundCorners,RoundCorners,cx-(RoundCorners<<1),cy-(RoundCorners<<1));
                    gp2.AddEllipse(RoundCorners*2,RoundCorners*2,cx-(RoundCorners<<2),cy-(RoundCorners<<2));
                }
            }
            
            if(BackgroundGradientMode==GroupBoxGradientMode.None)
            {
                g.FillPath(b2,gp2);
            }
            else
            {
                int hgt=0;
                if(m_Shape==ShapeType.Rectagle)
                {
                    hgt=cy+2;
                }
                else
                {   
                    hgt=Height;
                }

                LinearGradientBrush lnrBrush=new LinearGradientBrush(new Rectangle(-1,-1,cx+2,hgt),GradientColor,BackgroundColor,gradientAngles[(int)BackgroundGradientMode]);
                g.FillPath(lnrBrush,gp2);
                lnrBrush.Dispose();
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = m_TextAlign;
            sf.LineAlignment = StringAlignment.Center;

            int sx=0;
            int sy=0;
            if(m_TextDirection==TextDirectionMode.Horizontal)
            {
                sx=RoundCorners>>1;
                sy=0;
            }
            else
            {
                sx=0;
                sy=RoundCorners>>1;
                sf.FormatFlags=StringFormatFlags.DirectionVertical;
            }

            int rh2=0;
            if(m_Shape==ShapeType.TopRound)
            {
                rh2=Height;
            }
            else
            {
                rh2=cy-(sy<<1);
            }
            
            int ix=0;
            int ix2=0;
            if(m_Image!=null)
            {
                if(m_ImageAlign==ImageAlignMode.Left)ix=m_Image.Width+10;else ix2=m_Image.Width+10;
            }
            
            Rectangle r1=new Rectangle(3+sx+ix,1+sy,cx-(sx<<1)-ix2,rh2);

            if(m_Text3D)
            {
                SolidBrush tsBrush=new SolidBrush(TextShadowColor);
                g.DrawString(LabelText,Font,tsBrush,r1,sf);
                tsBrush.Dispose();
            }
            
            r1.Offset(-1,-1);
            g.DrawString(LabelText,Font,b1,r1,sf);

            if(m_Image!=null)
            {
                int h2=(cy-m_Image.Height)>>1;

                switch(m_ImageAlign)
                {
                    case ImageAlignMode.Left:
                        g.DrawImage(m_Image,sx+6,h2);
                        break;
                    case ImageAlignMode.Right:
                        g.DrawImage(m_Image,cx-(ix2+6),h2);
                        break;
                }
            }
            
            if(gp2!=null)
                gp2.Dispose();
            if(b2!=null)
                b2.Dispose();
            if(b1!=null)
                b1.Dispose();
            sf.Dispose();
        }
    }
}
