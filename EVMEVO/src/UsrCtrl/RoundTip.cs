/*
 * Draws a small label that shows a count over a background image, widening itself as the count
 * gains digits and capping the text at "999+".
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace EVMEVO.UsrCtrl
{
    /// <summary>
    /// 自定义控件显示题数
    /// </summary>
    public partial class RoundTip : Label
    {
		[Category("外观")]
		[Browsable(true)]
		[ReadOnly(false)]
		public int TipCount
		{
			get { return tipCount; }
			set
			{
				// Invalidating makes OnPaint run again, so the width and image follow the new
				// count.
				tipCount = value; this.Invalidate();
			}
		}

		private int tipCount;
		private Pen pen;
		private StringFormat m_sf;

		public RoundTip()
        {
			this.tipCount = 8;
            //设置画笔为红色，宽为1个像素
			this.pen = new Pen(Color.Red, 1);
            //字符居中
			this.m_sf = new StringFormat();
			ApplyTipStyle(this);
			this.m_sf.LineAlignment = StringAlignment.Center;
			this.m_sf.Alignment = StringAlignment.Center;
			this.Height = 13;
        }

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;//提高图形显示质量
			e.Graphics.Clear(this.BackColor);
			Height = 13;
			// The width is chosen by digit count: a count of 150 fails the first test and passes >
			// 99, so the control becomes 29 pixels wide with the three-digit image.
			if (tipCount > 999)
			{
				Width = 37;
				e.Graphics.DrawImage(Resource1.tipcount4, this.ClientRectangle);
			}
			else
				if (tipCount > 99)
				{
					Width = 29;
					e.Graphics.DrawImage(Resource1.tipcount3, this.ClientRectangle);
				}
				else 
					if (tipCount > 9)
					{
						Width = 23;
						e.Graphics.DrawImage(Resource1.tipcount2, this.ClientRectangle);
					}
					else
					{
						Width = 13;
						e.Graphics.DrawImage(Resource1.tipcount1, this.ClientRectangle);
					}
			// The font is created and disposed on every paint, and counts above 999 print as 999+.
			using (Font font = new Font("微软雅黑", 7))
				e.Graphics.DrawString(tipCount > 999 ? "999+" : this.tipCount.ToString(), font, Brushes.White, new Rectangle(0, 0, this.Width - 1, this.Height - 1), m_sf);
		}
    }
}
