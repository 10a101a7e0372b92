/*
 * Paints its own tab headers: the control is cleared to white, and each tab gets its caption
 * centred in dim gray with a 3-pixel underline, teal when selected and light gray otherwise.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EVMEVO.UsrCtrl
{
	internal class MyTabControl : TabControl
	{
		public MyTabControl()
		{
			// UserPaint routes drawing through OnPaint, and ResizeRedraw repaints everything after
			// a resize.
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);
			this.UpdateStyles();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			graphics.FillRectangle(Brushes.White, 0, 0, base.Width, base.Height);
			StringFormat stringFormat = new StringFormat();
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.Alignment = StringAlignment.Center;
			SolidBrush solidBrush = new SolidBrush(Color.FromArgb(52, 177, 190));
			Pen pen = new Pen(Color.FromArgb(52, 177, 190), 3f);
			Pen pen2 = new Pen(Color.LightGray, 3f);
			for (int i = 0; i < this.TabPages.Count; i++)
			{
				Rectangle rect = base.GetTabRect(i);
				graphics.FillRectangle(Brushes.White, rect);
				graphics.DrawString(this.TabPages[i].Text, this.Font, Brushes.DimGray, (RectangleF)rect, stringFormat);
				// The 3-pixel pen is centred on y = Bottom - 2, so the stroke covers roughly the
				// tab rectangle's last three rows.
				graphics.DrawLine(this.SelectedIndex == i ? pen : pen2, rect.Left, rect.Bottom - 3 + 1, rect.Right, rect.Bottom - 3 + 1);
			}
			solidBrush.Dispose();
			pen.Dispose();
			pen2.Dispose();
		}
	}
}
