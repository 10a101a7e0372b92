/*
 * Draws a Windows Forms button itself instead of using the system look. It fills the client area
 * with a color or picture chosen by whether the pointer is over it and pressed, optionally
 * outlines it, and centers its text. The four mouse overrides keep two flags, m_bMouseEnter and
 * m_bMouseDown, which OnPaint reads to pick its brushes, pens and images. The protected virtual
 * helpers supply the fill region, border path and brushes, so a subclass can change shape or
 * colors without rewriting OnPaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace EVMEVO.UsrCtrl
{
    /// <summary>
    /// 扁平样式的按钮
    /// </summary>
    public class FlatButton : Button
    {
        #region 成员

        /// <summary>
        /// The constructor sets this to true, so a new button is outlined unless the property is
        /// cleared.
        /// </summary>
        protected bool needBorder; // 按钮是否需要边框

        /// <summary>
        /// When false, OnMouseEnter never raises the hover flag, so neither the hover look nor the
        /// pressed look is painted, since both are reached only through that flag.
        /// </summary>
        protected bool needMouseOverInvert = true; // 当鼠标浮动时是否需要反色显示

        #endregion 成员

        #region 属性

        [Category("外观"), ReadOnly(false), Browsable(true)]
        public bool NeedBorder
        {
            get { return needBorder; }
            set
            {
                needBorder = value;
                this.Invalidate();
            }
        }

        [Category("外观"), ReadOnly(false), Browsable(true)]
        public bool NeedMouseOverInvert
        {
            get { return needMouseOverInvert; }
            set
            {
                needMouseOverInvert = value;
                this.Invalidate();
            }
        }

        [Category("外观"), ReadOnly(false), Browsable(true)]
        public Image ImageHover
        {
            get { return imageEnter; }
            set
            {
                imageEnter = value;
            }
        }

        [Category("外观"), ReadOnly(false), Browsable(true)]
        public Image ImageDown
        {
            get { return imageDown; }
            set
            {
                imageDown = value;
            }
        }

        [Category("外观"), ReadOnly(false), Browsable(true)]
        public Image ImageNormal
        {
            get { return imageNormal; }
            set
            {
                imageNormal = value;
                // Also assigned to BackgroundImage, which the constructor set to stretch over the
                // control.
                this.BackgroundImage = imageNormal;
            }
        }

        protected Image imageEnter;

        protected Image imageDown;

        protected Image imageNormal;

        protected Color mouseoverTextColor = Color.Black;

        [Category("外观"), ReadOnly(false), Browsable(true)]
        public Color MouseoverTextColor
        {
            // Black acts as the unset value: while the field is Black, the getter returns
            // BackColor. Hovered text is then drawn in the back color over a ForeColor fill,
            // swapping the two colors. Setting Black on purpose therefore also yields BackColor.
            get { return (mouseoverTextColor == Color.Black) ? this.BackColor : mouseoverTextColor; }
            set
            {
                mouseoverTextColor = value;
                this.Invalidate();
            }
        }

        protected StringFormat m_sf;

        private Region r = null;

        private GraphicsPath p = null;

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// A flat style with zero border size hides the system frame, so only what OnPaint draws
        /// shows. The StringFormat centers text both ways in ClientRectangle.
        /// </summary>
        public FlatButton() : base()
        {
            this.Visible = true;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.needBorder = true;
            m_sf = new StringFormat();
            m_sf.LineAlignment = StringAlignment.Center;
            m_sf.Alignment = StringAlignment.Center;
        }

        #endregion 构造函数

        #region 函数

        /// <summary>
        /// Built from ClientRectangle on the first call and then returned unchanged, so it keeps
        /// the size the control had at that moment. An override can return another shape.
        /// </summary>
        protected virtual Region BackRegion()
        {
            if (r == null)
                r = new Region(this.ClientRectangle);
            return r;
        }

        /// <summary>
        /// Cached the same way as BackRegion: a rectangle path taken once from ClientRectangle.
        /// </summary>
        protected virtual GraphicsPath BorderPath()
        {
            if (p == null)
            {
                p = new GraphicsPath();
                p.AddRectangle(this.ClientRectangle);
            }
            return p;
        }

        /// <summary>
        /// Each call returns a new brush, which the using block in OnPaint disposes after filling.
        /// </summary>
        protected virtual Brush GetBackColorBrush()
        {
            return new SolidBrush(this.BackColor);
        }

        protected virtual Brush GetMouseOverBackBrush()
        {
            return new SolidBrush(this.ForeColor);
        }

        protected virtual Brush GetMouseDownBackBrush()
        {
            return new SolidBrush(this.FlatAppearance.MouseDownBackColor);
        }

        #endregion 函数

        #region 鼠标事件

        protected bool m_bMouseEnter = false;

        protected bool m_bMouseDown = false;

        /// <summary>
        /// 按下状态
        /// </summary>
        public bool Pressed
        {
            get { return m_bMouseDown; }
            // Writes the same flag that OnMouseDown and OnMouseUp set, without repainting. It
            // shows only while the hover flag is also true.
            set { m_bMouseDown = value; }
        }

        /// <summary>
        /// 圆角
        /// </summary>
        public bool Rounded { get; set; }

        /// <summary>
        /// Clearing with Parent.BackColor needs a parent, so the control must sit in a container
        /// before it paints. Fill trace: not hovered uses BackColor, hovered uses ForeColor, and
        /// hovered plus pressed uses FlatAppearance.MouseDownBackColor. A disabled button falls
        /// back to the light grey bh.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.Clear(this.Parent.BackColor);
            Brush bh = new SolidBrush(Color.FromArgb(237, 237, 237));
            Brush BackBrush = new SolidBrush(Color.FromArgb(195, 195, 195));
            Brush NormalBackbrush = new SolidBrush(this.BackColor);
            Brush MouseOverBackbrush = new SolidBrush(this.ForeColor);
            Brush tfb = new SolidBrush(MouseoverTextColor);
            Pen normalPen = new Pen(this.BackColor);

            Pen MouseOverPen = new Pen(this.ForeColor);
            if (this.ImageNormal != null)
            {
                // Uses the hover image's size as the target rectangle even when drawing the normal
                // or pressed picture, so all three images are drawn at the hover image's dimensions;
                // without an imageEnter the normal picture stands in for it. Pressed art shows only
                // while the pointer is also inside; without an imageDown the hover picture stays up.
                Image enter = imageEnter ?? ImageNormal;
                e.Graphics.DrawImage(m_bMouseEnter ? (m_bMouseDown && imageDown != null ? imageDown : enter) : ImageNormal, new Rectangle(0, 0, enter.Width, enter.Height));
            }                
            else
                using (Brush fill = this.Enabled ? (m_bMouseEnter ? (m_bMouseDown ? GetMouseDownBackBrush() : GetMouseOverBackBrush()) : GetBackColorBrush()) : null)
                    e.Graphics.FillRegion
                        (
                            fill ?? bh,
                            BackRegion()
                        );

            // The outline takes the opposite color of the fill: ForeColor over a BackColor fill,
            // and BackColor over a hovered ForeColor fill.
            if (this.needBorder)
                e.Graphics.DrawPath
                    (
                        m_bMouseEnter ? normalPen : MouseOverPen,
                        BorderPath()
                    );
            // Text trace: hovered without a press uses MouseoverTextColor. Pressed or not hovered
            // uses ForeColor. Disabled uses the darker grey BackBrush, so the text stands out from
            // the lighter disabled fill.
            if (!string.IsNullOrEmpty(this.Text))
                e.Graphics.DrawString
                    (
                        this.Text,
                        this.Font,
                        this.Enabled ? (m_bMouseEnter ? (m_bMouseDown ? MouseOverBackbrush : tfb) : MouseOverBackbrush) : BackBrush,
                        this.ClientRectangle,
                        m_sf
                    );
            // Each paint creates a fresh set of brushes and pens, and they are released here.
            NormalBackbrush.Dispose();
            MouseOverBackbrush.Dispose();
            MouseOverPen.Dispose();
            normalPen.Dispose();
            bh.Dispose();
            BackBrush.Dispose();
            tfb.Dispose();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if(needMouseOverInvert)
                m_bMouseEnter = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Cleared unconditionally, so leaving always ends the hover look, even if inversion
            // was switched off while hovered.
            m_bMouseEnter = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // Set whatever the hover flag is. OnPaint shows the pressed look only when
            // m_bMouseEnter is also true.
            m_bMouseDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Cleared on every mouse up, wherever the pointer is at that moment.
            m_bMouseDown = false;
        }

        #endregion 鼠标事件
    }
}
