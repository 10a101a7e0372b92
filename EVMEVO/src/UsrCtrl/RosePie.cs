/*
 * Draws a PictureBox chart in one of two styles chosen by DrawMode. The first is a rose pie: each
 * Data entry is a slice whose sweep comes from its count in DataAll and whose radius comes from
 * its value over MaxValue. When DrawMode is false it draws a radar polygon of the Data values
 * instead. OnMouseMove reads the pixel under the pointer, matches it against two parallel palettes
 * to find the hovered slice index, stores it in CurOverIndex and repaints, so OnPaint can
 * highlight that slice and print its figures in the centre. ChangeInitAngle re-randomizes the
 * start angle and radar rotation whenever visibility or DrawMode changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace EVMEVO.UsrCtrl
{
    public class RosePie : PictureBox
    {
        /// <summary>
        /// Entries are drawn in enumeration order, and an entry's position selects its palette
        /// colour and is the index stored in CurOverIndex; values set the radius relative to
        /// MaxValue in both modes.
        /// </summary>
        public Dictionary<string, float> Data { get; set; }
        /// <summary>
        /// Counts keyed like Data; a key's share of the total sets its slice sweep, and a Data key
        /// absent here gets a zero sweep.
        /// </summary>
        public Dictionary<string, int> DataAll { get; set; }
        /// <summary>
        /// Data value that reaches the full radius n; a value of 0 gives a slice of radius n/3,
        /// hidden under the white centre disc.
        /// </summary>
        public float MaxValue = 100;

        /// <summary>
        /// Colour i paints the slice, radial line and label of Data entry i; clrDefaultLight holds
        /// the highlighted shade at the same index, and OnMouseMove matches pixels against both
        /// arrays.
        /// </summary>
        Color[] clrDefault = new Color[]
        {
            Color.FromArgb(229, 69, 69), Color.FromArgb(200, 109, 247), Color.FromArgb(56, 187, 244),
            Color.FromArgb(135, 211, 124), Color.FromArgb(251, 182, 90), Color.FromArgb(247, 94, 94),
            Color.FromArgb(167, 229, 228), Color.FromArgb(252, 171, 124), Color.FromArgb(109, 188, 232),
            Color.FromArgb(46, 204, 113), Color.FromArgb(134, 226, 213), Color.FromArgb(242, 132, 44),
            Color.FromArgb(190, 144, 212), Color.FromArgb(251, 151, 189), Color.FromArgb(84, 160, 156)
        };
        Color[] clrDefaultLight = new Color[]
        {
            Color.FromArgb(237, 82, 82), Color.FromArgb(213, 128, 252), Color.FromArgb(73, 203, 250),
            Color.FromArgb(154, 223, 145), Color.FromArgb(255, 200, 111), Color.FromArgb(253, 109, 109),
            Color.FromArgb(187, 241, 240), Color.FromArgb(255, 191, 144), Color.FromArgb(129, 203, 241),
            Color.FromArgb(54, 216, 133), Color.FromArgb(154, 238, 228), Color.FromArgb(248, 151, 56),
            Color.FromArgb(205, 164, 224), Color.FromArgb(251, 171, 209), Color.FromArgb(104, 180, 176)
        };

        bool drawMode = true;
        public bool DrawMode
        {
            get { return drawMode; }
            // Changing the style re-randomizes the start angle and rotation before repainting.
            set { drawMode = value; ChangeInitAngle(); Invalidate(); }
        }

        /// <summary>
        /// Position in Data of the hovered slice, or -1 when none; OnMouseMove sets it and OnPaint
        /// reads it.
        /// </summary>
        int CurOverIndex = -1;
        double CurAngleStart = 0;
        float rand = 0;

        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        static extern bool GetCursorPos(ref Point lpPoint);

        [DllImport("Gdi32.dll", EntryPoint = "GetPixel")]
        static extern int GetPixel(IntPtr hDC, int x, int y);

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            bool isMouseOver = false;

            try
            {
                Point point2 = new Point();
                GetCursorPos(ref point2);
                int pixel;
                // The DC comes from the control's own handle, so e.X and e.Y address it directly;
                // ReleaseHdc must follow GetHdc before the Graphics is disposed.
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    IntPtr hDC = g.GetHdc();
                    pixel = GetPixel(hDC, e.X, e.Y);
                    g.ReleaseHdc(hDC);
                }
                // GetPixel returns a COLORREF laid out as 0x00BBGGRR, so the low byte is red, the
                // next green and the third blue.
                Color clr = Color.FromArgb(pixel % 256, pixel / 256 % 256, pixel / 256 / 256);
                int total = DataAll.Sum(de => de.Value);
                // A pixel exactly equal to entry i in either shade marks index i; antialiased
                // edges and the white outlines match neither palette.
                for (int i = 0; i < clrDefault.Length; i++)
                {
                    if (clrDefault[i] == clr || clrDefaultLight[i] == clr)
                    {
                        CurOverIndex = i;
                        isMouseOver = true;
                        break;
                    }
                }
            }
            catch { }

            // Any exception in the lookup, for instance Sum on a null DataAll, is swallowed, so
            // the pointer counts as over nothing and CurOverIndex becomes -1.
            if (!isMouseOver)
            {
                CurOverIndex = -1;
            }

            // Repainting on every move lets the highlight and centre text follow the pointer.
            Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            ChangeInitAngle();
        }

        /// <summary>
        /// Both generators are seeded with the same millisecond value, giving a start angle of 0 to
        /// 359 degrees and a radar rotation of 0 to 3.13 radians.
        /// </summary>
        void ChangeInitAngle()
        {
            int millisecond = DateTime.Now.Millisecond;
            CurAngleStart = new Random(millisecond).Next(360);
            rand = new Random(millisecond).Next(314) / 100.0F;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var bCenter = ClientRectangle;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.Clear(Color.White);

            Point Center = new Point(bCenter.Width / 2, bCenter.Height / 2);
            // Base radius n is 9/22 of the shorter side; for example, a 220 by 200 client area
            // gives 200*9/22 = 81, and rings, slices and labels all scale from it.
            int n = Math.Min(bCenter.Width, bCenter.Height) * 9 / 22;

            Brush brush = new SolidBrush(Color.FromArgb(52, 177, 190));

            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;

            if (DrawMode)
            {
                // The loop runs once with nEx = 5, drawing the outer ring of radius n in gray 255
                // - 110 = 145.
                for (int nEx = 5; nEx <= 5; nEx++)
                {
                    int yanse = 255 - nEx * 22;
                    e.Graphics.DrawEllipse(new Pen(Color.FromArgb(yanse, yanse, yanse)),
                        Center.X - n * nEx / 5f, Center.Y - n * nEx / 5f, n * nEx / 5f * 2, n * nEx / 5f * 2);
                }

                if (Data != null)
                {
                    int count = Data.Count;
                    // Total of all DataAll counts; each slice spans 360 * count / alloffset
                    // degrees.
                    float alloffset = DataAll.Sum(de => de.Value);

                    if (count > 0)
                    {
                        int datanum = 0;
                        double JiaoDuStart = CurAngleStart;

                        foreach (var item in Data)
                        {
                            int offset = 0;
                            if (DataAll.ContainsKey(item.Key))
                            {
                                offset = DataAll[item.Key];
                            }

                            // Mid-slice angle m is the start plus half the sweep; (sin(-(m-90)),
                            // cos(-(m-90))) equals (cos m, sin m), the clockwise-from-x direction
                            // FillPie uses, so the label point sits 1.15n out along the slice
                            // centre.
                            double d1 = (JiaoDuStart + 180F * offset / alloffset - 90) * Math.PI / 180;
                            Point rp = new Point((int)(Math.Sin(-d1) * n * 1.15F), (int)(Math.Cos(-d1) * n * 1.15F));
                            rp.Offset(Center);

                            e.Graphics.DrawLine(new Pen(clrDefault[datanum]), Center, rp);

                            // Radius grows linearly from n/3 at value 0 to n at MaxValue; with n =
                            // 81 and MaxValue 100, a value of 50 gives (1/3 + 1/3) * 81 = 54.
                            float rb = (1 / 3F + item.Value / MaxValue * 2F / 3F) * n;

                            e.Graphics.FillPie(new SolidBrush(datanum == CurOverIndex ? clrDefaultLight[datanum] : clrDefault[datanum]),
                                Center.X - rb, Center.Y - rb, rb * 2, rb * 2, (float)JiaoDuStart, 360F * offset / alloffset);
                            // A 2-pixel white outline separates neighbouring slices.
                            e.Graphics.DrawPie(new Pen(Color.White, 2),
                                Center.X - rb, Center.Y - rb, rb * 2, rb * 2, (float)JiaoDuStart, 360F * offset / alloffset);

                            // The next slice starts where this one ends; the sweeps add to 360
                            // when every DataAll key is also in Data.
                            JiaoDuStart += 360F * offset / alloffset;

                            // A 160 by 30 label box centred on the point beyond the slice's
                            // middle.
                            Rectangle rek = new Rectangle(rp.X - 80, rp.Y - 20, 160, 30);

                            e.Graphics.DrawString(item.Key, new Font("Arial", 11, FontStyle.Bold), new SolidBrush(clrDefaultLight[datanum]), rek, sf);

                            datanum++;
                        }
                    }
                }

                // A white disc of radius n/3 covers the inner third where every slice begins,
                // leaving room for the centre text.
                float r = n / 3F;
                RectangleF re = new RectangleF(Center.X - r, Center.Y - r, r * 2, r * 2);

                e.Graphics.FillEllipse(Brushes.White, re);

                // With nothing hovered, the centre shows two gray rings at n/3 and n/6.
                if (CurOverIndex == -1)
                {
                    e.Graphics.DrawEllipse(new Pen(Color.LightGray), re);

                    r = n / 6F;
                    re = new RectangleF(Center.X - r, Center.Y - r, r * 2, r * 2);

                    e.Graphics.FillEllipse(Brushes.White, re);
                    e.Graphics.DrawEllipse(new Pen(Color.LightGray), re);
                }
                else
                {
                    // The box is 2n/3 wide; offsets of 15, 20 and 15 stack four text lines
                    // starting 38 pixels above the centre.
                    Rectangle reo = new Rectangle(Center.X - n / 3, Center.Y - 38, n * 2 / 3, 20);

                    e.Graphics.DrawString("时间占比",
                        new Font("Arial", 10), Brushes.DarkGray, reo, sf);

                    reo.Offset(0, 15);

                    // CurOverIndex is a position in Data, and its key is looked up in DataAll
                    // below, as for the slice's sweep. Data values are shown divided by 100.
                    float value = Data.ElementAt(CurOverIndex).Value / 100F;
                    e.Graphics.DrawString(value.ToString(), new Font("Arial", 14, FontStyle.Bold), new SolidBrush(clrDefault[CurOverIndex]), reo, sf);

                    reo.Offset(0, 20);

                    e.Graphics.DrawString("",
                        new Font("Arial", 10), Brushes.DarkGray, reo, sf);

                    reo.Offset(0, 15);

                    float allCount = DataAll.Sum(de => de.Value);
                    // Share of the hovered slice in the DataAll total, as a fraction from 0 to 1; a
                    // key missing from DataAll has none.
                    int hoverCount;
                    DataAll.TryGetValue(Data.ElementAt(CurOverIndex).Key, out hoverCount);
                    value = hoverCount / allCount;
                    e.Graphics.DrawString(value.ToString(), new Font("Arial", 14, FontStyle.Bold), new SolidBrush(clrDefault[CurOverIndex]), reo, sf);
                }

                // This placeholder caption appears when there is nothing to chart; the outer ring
                // and the centre rings are still drawn.
                if (Data == null || Data.Count == 0)
                {
                    e.Graphics.DrawString("没有完成初始化",
                        new Font("Arial", 9), Brushes.DimGray, Center);
                }
            }
            else
            {
                // A polygon needs at least three vertices; with fewer entries, the captions after
                // this block are shown instead.
                if (Data != null && Data.Count >= 3)
                {
                    int count = Data.Count;
                    // Angle step between spokes in radians; for example, 4 entries give 90
                    // degrees, or π/2.
                    double d1 = 360F / count * Math.PI / 180;

                    PointF[] rps = new PointF[count];
                    PointF[] rpo = new PointF[count];
                    PointF[] rpm = new PointF[count];
                    PointF[] rpx = new PointF[count];
                    Point[] rp2 = new Point[count];

                    int datanum = 0;

                    foreach (var item in Data)
                    {
                        // Spoke i lies at angle -d1*i + rand, so the spokes run in order from a
                        // randomly turned first spoke; (sin, cos) times n is its full-length end.
                        double tx1 = Math.Sin(-d1 * datanum + rand) * n;
                        double ty1 = Math.Cos(-d1 * datanum + rand) * n;

                        // The data vertex is scaled by value / MaxValue along the spoke, so a
                        // value equal to MaxValue lands on the outer grid ring.
                        rps[datanum].X = (float)tx1 * (item.Value / MaxValue) + Center.X;
                        rps[datanum].Y = (float)ty1 * (item.Value / MaxValue) + Center.Y;

                        // Grid rings at one third, two thirds and full radius, truncated to whole
                        // pixels.
                        rpx[datanum] = new Point((int)(tx1 / 3) + Center.X, (int)(ty1 / 3) + Center.Y);
                        rpm[datanum] = new Point((int)(tx1 * 2 / 3) + Center.X, (int)(ty1 * 2 / 3) + Center.Y);
                        rpo[datanum] = new Point((int)tx1 + Center.X, (int)ty1 + Center.Y);

                        // Label anchor at 1.15n, beyond the outer ring, computed relative to the
                        // origin before Offset moves it to Center.
                        rp2[datanum] = new Point((int)(tx1 * 1.15F), (int)(ty1 * 1.15F));
                        rp2[datanum].Offset(Center);

                        datanum++;
                    }

                    // The data polygon gets a semi-transparent fill with alpha 192 and an orange
                    // outline, followed by the three gray grid polygons.
                    e.Graphics.FillPolygon(new SolidBrush(Color.FromArgb(192, 255, 231, 159)), rps);
                    e.Graphics.DrawPolygon(new Pen(Color.FromArgb(255, 162, 11), 2), rps);
                    e.Graphics.DrawPolygon(Pens.LightGray, rpo);
                    e.Graphics.DrawPolygon(Pens.LightGray, rpm);
                    e.Graphics.DrawPolygon(Pens.LightGray, rpx);

                    datanum = 0;

                    foreach (var item in Data)
                    {
                        e.Graphics.DrawLine(Pens.Silver, Center, rp2[datanum]);

                        // The key is centred on the anchor point itself; this box, moved down 18
                        // pixels, holds the value line beneath it.
                        Rectangle reo = new Rectangle(rp2[datanum].X - 60, rp2[datanum].Y - 20, 120, 30);

                        e.Graphics.DrawString(item.Key, new Font("Arial", 10, FontStyle.Bold), Brushes.DarkGray, rp2[datanum], sf);

                        reo.Offset(0, 18);

                        // Prints the value as a fraction of MaxValue; for example, 50 with
                        // MaxValue 100 prints 0.5.
                        e.Graphics.DrawString((item.Value / MaxValue).ToString(), new Font("Arial", 8), brush, reo, sf);

                        datanum++;
                    }
                }

                // With one or two entries, no radar is drawn and a different caption takes its
                // place.
                if (Data == null || Data.Count == 0)
                {
                    e.Graphics.DrawString("没有完成初始化",
                        new Font("Arial", 9), Brushes.DimGray, Center);
                }
                else if (Data.Count < 3)
                {
                    e.Graphics.DrawString("时间分析",
                        new Font("Arial", 9), Brushes.DimGray, Center);
                }
            }
        }
    }
}
