/*
 * Builds a small modal message dialog in code, with an OK button and, for OKCancel, a Cancel
 * button. ShowCountDown starts a one-second timer before ShowDialog and stops it afterwards. Each
 * tick lowers the remaining seconds until the dialog closes itself with OK. The count appears on
 * the OK button only when the constructor asked for it; the automatic close happens either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVMEVO.View
{
    /// <summary>
    /// 消息框：确定或确定/取消，可倒计时自动关闭
    /// </summary>
    public class MsgBox : Form
    {
        private Label lblText;
        private Button btnOK;
        private Button btnCancel;
        private Timer timer1;
        private bool m_bShowCountDown;
        private int m_nSeconds;

        public MsgBox(string text, string caption, MessageBoxButtons buttons, bool isShowCountDown)
        {
            m_bShowCountDown = isShowCountDown;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 140);
            lblText = new Label { Text = text, Location = new Point(20, 20), Size = new Size(320, 70) };
            btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Size = new Size(90, 28) };
            btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(90, 28), Location = new Point(250, 100) };
            // With Cancel shown, OK moves left to x 150 and Cancel takes x 250; on its own, OK
            // sits at 250.
            btnOK.Location = new Point(buttons == MessageBoxButtons.OKCancel ? 150 : 250, 100);
            btnCancel.Visible = buttons == MessageBoxButtons.OKCancel;
            Controls.AddRange(new Control[] { lblText, btnOK, btnCancel });
            AcceptButton = btnOK;
            // Without a Cancel button, Esc triggers OK, so the dialog then always closes with OK.
            CancelButton = buttons == MessageBoxButtons.OKCancel ? btnCancel : btnOK;
            // A WinForms Timer ticks on the UI thread, so the tick can change controls and
            // DialogResult directly.
            timer1 = new Timer { Interval = 1000 };
            timer1.Tick += timer1_Tick;
        }

        /// <summary>
        /// 模态显示，seconds 秒后以“确定”自动关闭
        /// </summary>
        public DialogResult ShowCountDown(int seconds = 4)
        {
            m_nSeconds = seconds;
            // The starting count shows before the first tick, e.g. 确定(4).
            ShowSeconds();
            timer1.Start();
            // A plain ShowDialog without this method never starts the timer, so the dialog then
            // waits for a click.
            DialogResult result = ShowDialog();
            timer1.Stop();
            return result;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            m_nSeconds--;
            ShowSeconds();
            // With 4 seconds the button reads 3, 2, 1, 0 on successive ticks and the dialog closes
            // at 0, about four seconds after opening; a start value of 0 or less closes it on the
            // first tick.
            if (m_nSeconds <= 0)
            {
                timer1.Stop();
                // Setting DialogResult on a modal form ends ShowDialog.
                DialogResult = DialogResult.OK;
            }
        }

        private void ShowSeconds()
        {
            if (m_bShowCountDown)
            {
                btnOK.Text = "确定(" + m_nSeconds + ")";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer1.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
