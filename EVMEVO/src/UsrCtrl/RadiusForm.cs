using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EVMEVO.UsrCtrl
{
    //圆角窗口

    public class RadiusForm : Form
    {
        #region 成员变量
        public Int32 radius;
        #endregion 成员变量

        #region 属性
        //设置或获取圆角范围
        [CategoryAttribute("外观")]
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        public Int32 Radius { get { return radius; } set { radius = value; p = null; r = null; Invalidate(); } }
        #endregion

        //绘制窗体范围
        protected override void OnPaint(PaintEventArgs e)
        {
            //抗锯齿
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The base paint runs first, and the Region is assigned to the window afterwards.
            base.OnPaint(e);
            // The window is clipped to the cached rounded outline, and this is reassigned on every
            // paint.
            this.Region = this.BackRegion();
        }//-OnPaint


        //缓存 Region
        private Region r;
        /// <summary>
        /// The Region is created once and kept until the size or the radius changes.
        /// </summary>
        protected Region BackRegion()
        {
            if (r == null)
            {
                r = new Region(BorderPath());
            }
            return r;
        }//-

        //缓存边界 GraphicsPath
        private GraphicsPath p;
        protected GraphicsPath BorderPath()
        {
            if (p == null)
            {
                // A zero radius becomes 12 and is written back to the field.
                if (radius == 0)
                {
                    radius = 12;
                }
                // The path is built from the client size, and built again after a resize.
                p = Global.GetRoundedRectPath(this.ClientRectangle, radius);
            }//-if(p==null)
            return p;
        }//BorderPath-


        //尺寸改变后重新生成圆角范围
        protected override void OnResize(EventArgs e)
        {
            p = null;
            r = null;
            base.OnResize(e);
        }

        public RadiusForm()
        {
            //手动设定UpdateStyles，也可以设置ResizeRedraw属性为true
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Both caches start empty so that the first paint builds them with the radius of 12.
            p = null;
            radius = 12;
            r = null;
        }//-RadiusForm
    }//－
}
