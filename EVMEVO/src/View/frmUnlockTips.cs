/*
 * Shows a fixed-size modal notice with one message and a single close button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EVMEVO.View
{
    /// <summary>
    /// 解锁提示。本程序没有解锁服务，窗口只以“取消”关闭，加锁的试卷保持加锁。
    /// </summary>
    public class frmUnlockTips : Form
    {
        public frmUnlockTips()
        {
            Text = "解锁";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 120);
            Label lblTips = new Label { Text = "该内容尚未解锁，解锁后可获得全部试卷的学习和考核权限。", Location = new Point(20, 16), Size = new Size(280, 48) };
            // This is the only button. Its Cancel result is what ShowPaper in the main form
            // compares against OK.
            Button btnClose = new Button { Text = "关闭", DialogResult = DialogResult.Cancel, Location = new Point(225, 80) };
            Controls.AddRange(new Control[] { lblTips, btnClose });
            // Enter and Escape both press the close button.
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }
    }
}
