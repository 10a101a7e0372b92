/*
 * A WinForms user control that shows a list of strings one at a time in a single label. On each
 * timer tick it shows the next entry and slides it up from below the control into place. The
 * constructor seeds one empty entry and an index of -1. The Load handler copies Interval into the
 * timer and starts it only when Interval is positive. Hovering stops the timer and applies the
 * hover color and font, leaving restarts it and restores the control's own, and a label click
 * calls OnClick if one is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EVMEVO.UsrCtrl
{
    public class ScrollLabel : UserControl
    {
        public delegate void Click(); 
        public ScrollLabel.Click OnClick;

        protected List<string> text;
        public List<string> Text
        {
            // The setter keeps the given list as it is. The next tick shows the entry at the
            // running index modulo the new count.
            set { text = value; }
        }

        protected Color hoverColor;
        [ReadOnly(false), Category("外观"), Browsable(true)]
        public Color HoverColor
        {
            get { return hoverColor; }
            set { hoverColor = value; }
        }

        protected Font hoverFont;
        [ReadOnly(false), Category("外观"), Browsable(true)]
        public Font HoverFont
        {
            get { return hoverFont; }
            set { hoverFont = value; }
        }

        public string CurText
        {
            get
            {
                // The index stays -1 until the first tick, so this returns "" until then. After
                // that it wraps: with 3 entries and index 4, it returns text[1].
                return (text.Count > 0 && m_nTextIndex >= 0) ? text[m_nTextIndex % text.Count] : "";
            }
        }

        protected int interval;
        [ReadOnly(false), Category("外观"), Browsable(true)]
        public int Interval
        {
            get { return interval; }
            set 
            { 
                interval = value;
                Invalidate();
            }
        }

        protected int move_speed;
        [ReadOnly(false), Category("外观"), Browsable(true)]
        public int MoveSpeed
        {
            get { return move_speed; }
            set 
            { 
                move_speed = value;
                Invalidate();
            }
        }

        private int m_nTextIndex;

        public ScrollLabel()
        {
            this.InitializeComponent();
            this.text = new List<string>();
            hoverColor = Color.Red;
            this.hoverFont = this.Font;
            this.interval = 4000;
            this.move_speed = 1;
            // Starting at -1 means the first tick's pre-increment shows entry 0.
            m_nTextIndex = -1;
            // The empty entry keeps Count at least 1, so the modulo in the tick has a divisor
            // before Text is set.
            this.text.Add("");
        }

        private void ScrollLabel_Load(object sender, EventArgs e)
        {
            if (this.interval > 0)
            {
                this.tmrMove.Interval = this.interval;
                this.tmrMove.Start();
            }
        }

        private void tmrMove_Tick(object sender, EventArgs e)
        {
            // The index is incremented before the modulo, so 3 strings show as entries 0, 1, 2, 0
            // and so on.
            lblMain.Text = text[++m_nTextIndex % text.Count];
            // lblMain is AutoSize, so the control takes the new text's size, and its height
            // becomes the distance the slide covers.
            this.Width = lblMain.Width;
            this.Height = lblMain.Height;
            this.lblMain.Top = this.Height;
            // The slide runs inside one Tick: the label steps up one pixel per pass, sleeping
            // MoveSpeed*50 ms each time, until it rests at the top. With a 12-pixel-high label and
            // MoveSpeed 1 that is about 650 ms, during which DoEvents keeps painting and mouse
            // input alive.
            for (int i = 0; i <= this.Height; i++) 
            {
                this.lblMain.Top = this.Height - i;
                System.Threading.Thread.Sleep(this.move_speed * 50);
                Application.DoEvents();
            }
        }

        private void ScrollLabel_MouseHover(object sender, EventArgs e)
        {
            // MouseHover comes from both the label and the control. The Enabled check keeps a
            // second hover from doing anything while the timer is already stopped.
            if (this.tmrMove.Enabled)
            {
                this.tmrMove.Stop();
                this.lblMain.ForeColor = this.hoverColor;
                this.lblMain.Font = hoverFont;
            }
        }

        private void ScrollLabel_MouseLeave(object sender, EventArgs e)
        {
            // When Load skipped starting the timer, Enabled is false here, so leaving starts it
            // with whatever interval the timer already has.
            if (!this.tmrMove.Enabled)
            {
                this.tmrMove.Start();
                this.lblMain.ForeColor = this.ForeColor;
                this.lblMain.Font = this.Font;
            }
        }

        private void lblMain_Click(object sender, EventArgs e)
        {
            // The delegate is copied to a local first, so the null check and the call use the same
            // value.
            Click onClick = this.OnClick;
            if (onClick == null)
                return;
            onClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns tmrMove, so disposing it also disposes the timer.
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMain = new System.Windows.Forms.Label();
            this.tmrMove = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.AutoSize = true;
            this.lblMain.Location = new System.Drawing.Point(0, 0);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(41, 12);
            this.lblMain.TabIndex = 0;
            this.lblMain.Text = "";
            this.lblMain.Click += new System.EventHandler(this.lblMain_Click);
            this.lblMain.MouseHover += new System.EventHandler(this.ScrollLabel_MouseHover);
            this.lblMain.MouseLeave += new System.EventHandler(this.ScrollLabel_MouseLeave);
            // 
            // tmrMove
            // 
            this.tmrMove.Tick += new System.EventHandler(this.tmrMove_Tick);
            // 
            // ScrollLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMain);
            this.Name = "ScrollLabel";
            this.Size = new System.Drawing.Size(294, 39);
            this.Load += new System.EventHandler(this.ScrollLabel_Load);
            this.MouseLeave += new System.EventHandler(this.ScrollLabel_MouseLeave);
            this.MouseHover += new System.EventHandler(this.ScrollLabel_MouseHover);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblMain;
        private System.Windows.Forms.Timer tmrMove;
        private IContainer components;
    }

}
