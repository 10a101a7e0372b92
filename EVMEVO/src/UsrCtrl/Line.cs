/*
 * Draws a line in ForeColor along the top edge when the control is wider than tall, otherwise
 * along the left edge.
 */
#region using...

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace EVMEVO.UsrCtrl
{
    public class Line : Label
    {
        public Line()            
        {
            // Keeps the set width and height, which choose the line's direction.
            this.AutoSize = false;
        }

        protected override void OnPaint(PaintEventArgs e)            
        {
            e.Graphics.Clear(this.BackColor);
            Pen pen = new Pen(this.ForeColor);
            if (this.Width > this.Height)
            {
                e.Graphics.DrawLine(pen, 0, 0, this.Width, 0);
            }
            else
            {
                e.Graphics.DrawLine(pen, 0, 0, 0, this.Height);
            }
            pen.Dispose();
        }
    }
}
