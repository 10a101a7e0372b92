/*
 * A round, numbered exam-question button that paints itself in OnPaint from four flags: current,
 * answered, correct and marked. Each flag's setter calls Invalidate only when the value actually
 * changes, so every state change is followed by a repaint. A click sets the current flag only when
 * CanSelect is true, and nothing here clears that flag on other buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVMEVO.UsrCtrl
{
    public partial class RoundButtonForExam : Button
    {
        bool isCurrent;
        public bool IsCurrent
        {
            get { return isCurrent; }
            set
            {
                if (isCurrent != value)
                {
                    isCurrent = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Declared with new, so it hides the base member: code reading CanSelect through a Control
        /// or Button reference gets the base value, not this property.
        /// </summary>
        public new bool CanSelect { get; set; }
        bool isCorrect;
        public bool IsCorrect
        {
            get { return isCorrect; }
            set
            {
                if (isCorrect != value)
                {
                    isCorrect = value;
                    Invalidate();
                }
            }
        }
        bool isAnswered;
        public bool IsAnswered
        {
            get { return isAnswered; }
            set
            {
                if (isAnswered != value)
                {
                    isAnswered = value;
                    Invalidate();
                }
            }
        }
        bool isMarked;
        public bool IsMarked
        {
            get { return isMarked; }
            set
            {
                if (isMarked != value)
                {
                    isMarked = value;
                    Invalidate();
                }
            }
        }
        Pen pen;
        StringFormat m_sf;
        Brush m_bg;
        public RoundButtonForExam(int left, int top, string text, Color bgcolor)
        {
            isCurrent = false;
            // isCorrect starts true, so an answered button paints green unless it is explicitly
            // set to incorrect.
            isCorrect = true;
            isAnswered = false;
            isMarked = false;
            pen = new Pen(Color.Red, 1f);
            m_sf = new StringFormat();
            ApplyDefaultStyle(this);
            m_bg = new SolidBrush(bgcolor);
            m_sf.LineAlignment = StringAlignment.Center;
            m_sf.Alignment = StringAlignment.Center;
            Width = 35;
            Height = 35;
            Visible = true;
            Left = left;
            Top = top;
            Text = text;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The order of the layers matters: background square, outer ring (dark grey when
            // current), inner fill, text, then the mark pattern on top.
            e.Graphics.FillRectangle(m_bg, 0, 0, this.Width, this.Height);
            e.Graphics.FillEllipse(IsCurrent ? Brushes.DarkGray : Brushes.LightGray, 1, 0, this.Width - 2, this.Height - 2);
            int pwc = 3;
            // With the 35-pixel size and pwc of 3, the inner ellipse sits at (4,3) and is 27 by
            // 27, leaving a 3-pixel grey ring; it is white until answered.
            e.Graphics.FillEllipse(IsAnswered ? (IsCorrect ? Brushes.LightGreen : Brushes.LightPink) : Brushes.White,
                pwc + 1, pwc,
                this.Width - 2 - 2 * pwc, this.Height - 2 - 2 * pwc);
            using (Font font = new Font("宋体", 10f, IsCurrent ? FontStyle.Bold : FontStyle.Regular))
                e.Graphics.DrawString(this.Text, font, Brushes.Black, new RectangleF(0, 0, this.Width, this.Height), m_sf);
            bool ischecked = isMarked;
            if (ischecked)
            {
                int pwi = 0;
                // Draws a red sawtooth along the bottom edge: each 3-pixel step draws a diagonal
                // up, then a vertical line back down. pwi runs 0, 3, … 33, giving twelve teeth
                // across 35 pixels.
                while (pwi < this.Width)
                {
                    e.Graphics.DrawLine(pen, pwi, this.Height, pwi + 3, this.Height - 3);

                    e.Graphics.DrawLine(pen, pwi + 3, this.Height - 3, pwi + 3, this.Height);

                    pwi = pwi + 3;
                }
            }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Click handlers still run through base.OnClick; only the current flag is left
            // unchanged.
            if (CanSelect == false)
                return;

            IsCurrent = true;
            Invalidate();
        }
    }
}
