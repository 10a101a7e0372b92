/*
 * Lets the user edit a nickname and sends it to the server. The dialog closes with OK only when
 * the server accepts; a refusal keeps it open for another try.
 */
using System.Drawing;
using System.Windows.Forms;
using EVMEVO.BaseClass;

namespace EVMEVO.View
{
    /// <summary>
    /// 修改昵称
    /// </summary>
    public class frmUsername : Form
    {
        private TextBox tbUsername;

        public frmUsername(string username)
        {
            Text = "修改昵称";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 110);
            tbUsername = new TextBox { Text = username, Location = new Point(20, 20), Width = 260 };
            // This button has no DialogResult, so clicking it or pressing Enter does not close the
            // form; only Save can.
            Button btnOK = new Button { Text = "确定", Location = new Point(110, 64) };
            btnOK.Click += delegate { Save(); };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(200, 64) };
            Controls.AddRange(new Control[] { tbUsername, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 把新昵称保存到服务器，服务器接受后才以 OK 关闭；否则提示服务器的消息
        /// </summary>
        private void Save()
        {
            string errMsg = null;
            // Sends the trimmed nickname with the current avatar path. Prefixing the token with an
            // empty string turns it into text, empty if it is null.
            if (!ServerHelper.usersetting(Username, Global.AvatarPath, "" + Global.AccessToken, ref errMsg))
            {
                // Appending an empty string shows empty text when errMsg stays null.
                new MsgBox(errMsg + "", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 新昵称
        /// </summary>
        public string Username
        {
            get { return tbUsername.Text.Trim(); }
        }
    }
}
