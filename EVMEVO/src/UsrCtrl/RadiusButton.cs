/*
 * Gives a FlatButton a rounded-rectangle shape. BackRegion wraps the outline from BorderPath in a
 * Region. Both objects are cached in private fields, so the outline is computed on first request
 * and then reused, and the finalizer releases them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace EVMEVO.UsrCtrl
{
    //圆角按钮
    public class RadiusButton : FlatButton
    {
        #region 成员变量
        //圆角范围
        public Int32 radius;
        #endregion


        #region 属性

        //设置或获取圆角范围
        [Category("外观"), Browsable(true), ReadOnly(false)]
        public Int32 Radius { get { return radius; } set { radius = value; this.Invalidate(); } }
        #endregion 属性


        #region 重载 protected 方法...
        //缓存 Region。
        private Region r;
        /// <summary>
        /// Goes through BorderPath when empty, so the radius default is applied before the region
        /// exists.
        /// </summary>
        protected override Region BackRegion()
        {
            if (r == null)
            {
                r = new Region(BorderPath());
            }
            return r;
        }//-

        //缓存边界 GraphicsPath
        private GraphicsPath p;
        protected override GraphicsPath BorderPath()
        {
            if (p == null)
            {
                // A radius of 0 is written back as 5, so Radius reads 5 from then on.
                if (radius == 0)
                {
                    radius = 5;
                }
                p = Global.GetRoundedRectPath(this.ClientRectangle, radius);
            }
            return p;
        }//BorderPath-
        #endregion 重载 protected 方法...



        #region 析构函数
        ~RadiusButton()
        {
            if (r != null)
            {
                r.Dispose();
            }//-

            if (p != null) { p.Dispose(); }
        }//-RadiusButton

    #endregion 析构函数
    }
}
