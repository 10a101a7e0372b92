/*
 * Draws Value as a ring: a gray disc is partly covered by a pie in the percent colour, swept in
 * proportion to Value over MaxValue. The centre is then filled with the back colour, leaving a
 * band ColorWidth pixels wide, and the formatted value is written in the middle. Each property
 * setter invalidates the control so the change repaints.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace EVMEVO.UsrCtrl
{
	internal class Percentage : Label
	{
		protected StringFormat m_sf = new StringFormat();
		protected float _value = 0f;
		protected float _maxVvalue = 100f;
		protected string stringFormat = "{0}%";
		protected int colorWidth = 4;
		protected Color percentColor = Color.FromArgb(52, 177, 190);
		protected Color grayColor = Color.Silver;
		public Percentage()
		{
			// AutoSize is turned off so the label keeps the size it is given, which sets the ring
			// diameter.
			AutoSize = false;
			m_sf.LineAlignment = StringAlignment.Center;
			m_sf.Alignment = StringAlignment.Center;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			base.OnPaint(e);
			e.Graphics.Clear(BackColor);
			// The square is sized by the shorter side less one pixel and centred; a 100×60 control
			// gives radius 29 and a 58×58 square at (21,1).
			Rectangle rectangle = new Rectangle(Center - new Size(Radius, Radius), new Size(2 * Radius, 2 * Radius));
			Brush grayBrush = new SolidBrush(GrayColor), percentBrush = new SolidBrush(PercentColor), backBrush = new SolidBrush(BackColor);
			e.Graphics.FillEllipse(grayBrush, rectangle);
			// GDI+ angles run clockwise from the x axis, so -90 starts at the top; Value 25 with
			// MaxValue 100 sweeps 90 degrees, a quarter. Value is not clamped to the 0..MaxValue
			// range here.
			e.Graphics.FillPie(percentBrush, rectangle, -90f, Value / _maxVvalue * 360f);
			// Filling the inset ellipse with BackColor leaves only the outer band of the ring
			// coloured.
			e.Graphics.FillEllipse(backBrush, Rectangle.Inflate(rectangle, -ColorWidth, -ColorWidth));
			// The StringFormat property is a composite format with Value as {0}, so the default
			// "{0}%" shows 25 as "25%".
			e.Graphics.DrawString(string.Format(stringFormat, Value), Font, percentBrush, rectangle, m_sf);
			grayBrush.Dispose();
			percentBrush.Dispose();
			backBrush.Dispose();
		}
		private int Radius
		{
			get { return Math.Min(Width, Height) / 2 - 1; }
		}
		private Point Center
		{
			get { return new Point(Width / 2, Height / 2); }
		}
		[Category("外观")]
		[ReadOnly(false)]
		[Browsable(true)]
		public float Value
		{
			get { return _value; }
			set
			{
				_value = value;
				this.Invalidate();
			}
		}
		[Category("外观")]
		[ReadOnly(false)]
		[Browsable(true)]
		public float MaxValue
		{
			get { return _maxVvalue; }
			set
			{
				_maxVvalue = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		[ReadOnly(false)]
		[Category("外观")]
		public string StringFormat
		{
			get { return stringFormat; }
			set
			{
				stringFormat = value;
				this.Invalidate();
			}
		}
		[Category("外观")]
		[ReadOnly(false)]
		[Browsable(true)]
		public int ColorWidth
		{
			get { return colorWidth; }
			set
			{
				colorWidth = value;
				this.Invalidate();
			}
		}
		[Category("外观")]
		[ReadOnly(false)]
		[Browsable(true)]
		public Color PercentColor
		{
			get { return percentColor; }
			set
			{
				percentColor = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		[ReadOnly(false)]
		[Category("外观")]
		public Color GrayColor
		{
			get { return grayColor; }
			set
			{
				grayColor = value;
				this.Invalidate();
			}
		}
	}
}
