/*
 * Rounded button filled with an orange horizontal gradient, using a different gradient for the
 * normal, mouse-over and pressed states. It keeps its own private Region and path caches, separate
 * from the ones in RadiusButton, and builds them the same way: BorderPath comes from the client
 * rectangle with a default radius of 5, and BackRegion comes from that path.
 */
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace EVMEVO.UsrCtrl
{
    //渐变背景的圆角按钮
    public class RadiusGradientButton : RadiusButton
    {
        //缓存 Region。
        private Region r;
        protected override Region BackRegion()
        {
            if (r == null)
            {

                r = new Region(BorderPath());
            }
            return r;
        }

        //缓存边界 GraphicsPath
        private GraphicsPath p;
        protected override GraphicsPath BorderPath()
        {
            if (p == null)
            {
                if (radius == 0)
                {
                    radius = 5;
                }
                p = Global.GetRoundedRectPath(this.ClientRectangle, radius);
            }
            return p;
        }//-BorderPath(...)


        //默认样式
        protected override Brush GetBackColorBrush()
        {
            Brush b;
            // This runs on every normal-state brush request, so these two base flags are set again
            // each time.
            needBorder = false;                //无边框类型的
            needMouseOverInvert = true;        //鼠标放上去的时候反色取反效果

            // Each call creates a new brush whose gradient runs left to right across the full
            // width, from (0,0) to (Width,0).
            b = new System.Drawing.Drawing2D.LinearGradientBrush(
                  // starting point of gradient    
                  System.Drawing.Point.Empty,
                  // ending point of gradient    
                  new Point(this.Width, 0),
                  // 背景色
                  Color.FromArgb(255, 189, 37),
                  Color.FromArgb(255, 162, 11));
            return b;
        }

        protected override Brush GetMouseOverBackBrush()
        {
            // Side effect: asking for the hover brush also sets BackColor to white.
            this.BackColor = Color.White;

            return new System.Drawing.Drawing2D.LinearGradientBrush(
                //鼠标放上去的时候的颜色    开始
                System.Drawing.Point.Empty,
                 // ending point of gradient    
                 new Point(this.Width, 0),
              //渐变---直线渐变  开始
              Color.FromArgb(255, 210, 52),
              //终止渐变的位置
              Color.FromArgb(255, 189, 15));
        }

        protected override Brush GetMouseDownBackBrush()
        {
            return new System.Drawing.Drawing2D.LinearGradientBrush(
                //鼠标点击后填充色    开始
                System.Drawing.Point.Empty, new Point(this.Width, 0), Color.FromArgb(255, 165, 24),
              //点击时--背景色
              Color.FromArgb(255, 133, 8));
        }

        /// <summary>
        /// Releases only this class's cached objects; RadiusButton's finalizer still runs for its
        /// own.
        /// </summary>
        ~RadiusGradientButton()
        {
            if (r != null)
            {
                r.Dispose();
            }
            if (p != null)
            {
                p.Dispose();
            }
        }
    }//-RadiusGradientButton
}
