/*
 * A borderless dialog with two tabs: one signs a user in and one registers a user, each with a
 * mobile number and a six-character SMS code. Each tab checks its fields locally, then calls
 * ServerHelper to send or verify a code. On success it parses the returned JSON, writes the user
 * row to the local SQLite table tbUserSetting, reads back that row's userGUID by mobile number,
 * stores the token and GUID in Global, and closes with DialogResult.OK. Both send-code buttons
 * share one timer and the nMax counter. Placeholder labels over the text boxes hide and show as
 * focus moves.
 */
using System;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using System.Drawing;
using System.Text.RegularExpressions;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View
{
    public class frmLoginReg : EVMEVO.UsrCtrl.RadiusForm
    {
        /// <summary>
        /// Set from the server's userName after a login, or from the nickname box after a
        /// registration. It stays empty if the dialog closes any other way.
        /// </summary>
        public string LoginUserName = "";
        /// <summary>
        /// Filled from data.avatar in the server reply on either success path.
        /// </summary>
        public string Avatar = "";
        /// <summary>
        /// Seconds left in the resend cooldown, shared by both send-code buttons. It is reset to 60
        /// only after a code is sent successfully.
        /// </summary>
        int nMax = 60;

        /// <summary>
        /// Owns timer1, which is created with this container, so Dispose releases the timer too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private EVMEVO.UsrCtrl.RadiusGradientButton btnLogin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbLoginPhoneNumber;
        private EVMEVO.UsrCtrl.RadiusButton btnLoginSendCfmCode;
        private System.Windows.Forms.TextBox tbLoginCfmCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlQRLogin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlTitle;
        private EVMEVO.UsrCtrl.FlatButton lblClose;
        private System.Windows.Forms.Label lblCaption;
        private EVMEVO.UsrCtrl.MyTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private EVMEVO.UsrCtrl.Line line1;
        private EVMEVO.UsrCtrl.Line line2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbNickName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private EVMEVO.UsrCtrl.RadiusGradientButton btnReg;
        private EVMEVO.UsrCtrl.RadiusButton btnRegSendCfmCode;
        private System.Windows.Forms.TextBox tbRegCfmCode;
        private System.Windows.Forms.TextBox tbRegPhoneNumber;
        private EVMEVO.UsrCtrl.Line line5;
        private EVMEVO.UsrCtrl.Line line3;
        private EVMEVO.UsrCtrl.Line line4;
        private System.Windows.Forms.Label label9;
        private EVMEVO.UsrCtrl.AutoDisappearLabel lblErrTips;
        private EVMEVO.UsrCtrl.AutoDisappearLabel lblSuccTips;
        private System.Windows.Forms.CheckBox cbAgree;
        private System.Windows.Forms.LinkLabel lnkRules;
        private System.Windows.Forms.CheckBox cbRegAutoLogin;
        /// <summary>
        /// Added to the form last, so it sits behind every other control. The constructor makes it
        /// the drag handle, so dragging its exposed area moves the borderless form.
        /// </summary>
        private System.Windows.Forms.Button btnBorder;
        private System.Windows.Forms.CheckBox cbLoginAutoLogin;

        /// <summary>
        /// isLogin 为 true 打开登录页，否则打开注册页；tips 不为空时显示在错误提示中
        /// </summary>
        public frmLoginReg(bool isLogin, string tips)
        {
            // Must run first, because the drag setup and tab selection below use controls it
            // creates.
            InitializeComponent();
            DragableControlHelper.MakeDragable(btnBorder, this);
            // Index 0 is tabPage1 (login) and index 1 is tabPage2 (registration).
            tabControl1.SelectedIndex = isLogin ? 0 : 1;
            if (!string.IsNullOrEmpty(tips))
            {
                lblErrTips.Text = tips;
                lblErrTips.Show(4);
            }
        }

        private void frmLoginReg_Load(object sender, EventArgs e)
        {
            // The QR panel is centered inside the login page and brought to the front so it can
            // cover the login fields. It stays hidden until the mouse hovers over label4.
            Global.CenterToParent(this.tabPage1, this.pnlQRLogin, true);
            this.pnlQRLogin.Visible = false;
            this.pnlQRLogin.BringToFront();

            // Both tip labels overlap the tab control. When a tip disappears, the tab control is
            // repainted to clear the area the tip covered.
            lblErrTips.OnDisappear += delegate() { tabControl1.Invalidate(); };
            lblSuccTips.OnDisappear += delegate() { tabControl1.Invalidate(); };
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string message;

            // The trimmed text must be 1 followed by ten more digits.
            bool phoneMatch = System.Text.RegularExpressions.Regex.IsMatch(this.tbLoginPhoneNumber.Text.Trim(), "^1[0-9][0-9][0-9]{8}$");
            if (phoneMatch == false)
            {
                lblErrTips.Text = "手机号码格式错误";
                lblErrTips.Show(4);
                tbLoginPhoneNumber.Focus();
                return;
            }
            // Only the length is checked, on the untrimmed text, so any six characters pass; the
            // server decides whether the code is right.
            if (!(this.tbLoginCfmCode.Text.Length == 6))
            {
                lblErrTips.Text = "验证码必须是6位";
                lblErrTips.Show(4);
                tbLoginCfmCode.Focus();
                return;
            }

            string returnString = "";
            // The code is verified before login is attempted, and && skips login if verification
            // fails. On failure, message holds the text from whichever call ran last.
            if (ServerHelper.checkLoginAuthCode(tbLoginPhoneNumber.Text, tbLoginCfmCode.Text, out message)
                && ServerHelper.login(tbLoginPhoneNumber.Text, tbLoginCfmCode.Text, out returnString, out message))
            {
                JsonObject result = new JsonObject(returnString);
                string accessToken = result.GetJson("data").GetValue("accessToken");
                string mobile = result.GetJson("data").GetValue("mobile");
                string rscUrl = result.GetJson("data").GetValue("rscUrl");
                string avatar = result.GetJson("data").GetValue("avatar");
                string userName = result.GetJson("data").GetValue("userName");

                LoginUserName = userName;
                Avatar = avatar;

                string autologin = RegCrypto.GetMachineString(this.cbLoginAutoLogin.Checked);
                // The local row has to exist before the query below reads its userGUID back.
                SQLiteUser.UpdateOrInsert(accessToken, userName, mobile);

                // The lookup uses the number typed in the box, not the mobile value from the
                // server. Quotes are doubled, so a'b becomes a''b inside the SQL literal.
                string userGUID = Convert.ToString(SQLiteUser.QueryOne("select userGUID   from tbUserSetting where userMobile = '" + tbLoginPhoneNumber.Text.Replace("'", "''") + "'"));
                Global.AccessToken = accessToken;
                Global.Subject.UserGUID = userGUID;
                Global.Subject.ReInit();
                // Setting DialogResult closes the form when it was shown with ShowDialog.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The server's message is shown in a box that ShowCountDown(4) runs with a count
                // of 4.
                new MsgBox(message + "，请参照帮助或联系客服", "", MessageBoxButtons.OK, true).ShowCountDown(4);
            }
        }

        /// <summary>
        /// Checks run in order: nickname, phone number, code length, then the agreement box. The
        /// first failure shows its tip, focuses the field and returns without contacting the
        /// server.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            string message;
            bool CorrectNickName = !string.IsNullOrEmpty(this.tbNickName.Text.Trim());
            if (CorrectNickName == false)
            {
                lblErrTips.Text = "昵称不符合规范";
                lblErrTips.Show(4);
                tbNickName.Focus();
                return;
            }
            bool phoneMatch = System.Text.RegularExpressions.Regex.IsMatch(this.tbRegPhoneNumber.Text.Trim(), "^1[0-9][0-9][0-9]{8}$");
            if (phoneMatch == false)
            {
                lblErrTips.Text = "手机号码格式错误";
                lblErrTips.Show(4);
                tbRegPhoneNumber.Focus();
                return;
            }
            if (!(this.tbRegCfmCode.Text.Length == 6))
            {
                lblErrTips.Text = "验证码必须是6位";
                lblErrTips.Show(4);
                tbRegCfmCode.Focus();
                return;
            }

            if (!cbAgree.Checked)
            {
                lblErrTips.Text = "请阅读并同意协议内容";
                lblErrTips.Show(4);
                cbAgree.Focus();
                return;
            }

            string returnString = "";
            // Registration and login reuse the same SMS code. Login runs only if registration
            // succeeds.
            if (ServerHelper.register(tbRegPhoneNumber.Text, tbRegCfmCode.Text, tbNickName.Text, out message)
                && ServerHelper.login(tbRegPhoneNumber.Text, tbRegCfmCode.Text, out returnString, out message))
            {
                JsonObject result = new JsonObject(returnString);
                string accessToken = result.GetJson("data").GetValue("accessToken");
                string mobile = result.GetJson("data").GetValue("mobile");
                string rscUrl = result.GetJson("data").GetValue("rscUrl");
                string avatar = result.GetJson("data").GetValue("avatar");
                string userName = result.GetJson("data").GetValue("userName");

                Avatar = avatar;

                string autologin = RegCrypto.GetMachineString(cbRegAutoLogin.Checked);
                // The VALUES list is positional, so the statement depends on the table's column
                // order. The order written is userName, autologin, accessToken, the unquoted
                // 14-digit yyyyMMddHHmmss timestamp, rscUrl, mobile, avatar. QuoteSqlText returns
                // null for a null value, and string.Format writes null as an empty string, so that
                // column gets ''.
                SQLiteUser.ExecuteSql(string.Format("replace into tbUserSetting values('{0}','{3}','{2}',{1},'{4}','{5}','{6}')", userName.Replace("'", "''"), DateTime.Now.ToString("yyyyMMddHHmmss"), QuoteSqlText(accessToken), QuoteSqlText(autologin), QuoteSqlText(rscUrl), QuoteSqlText(mobile), QuoteSqlText(avatar)));
                // Unlike the login path, this takes the untrimmed nickname box text rather than
                // the server's userName.
                LoginUserName = tbNickName.Text;
                string userGUID = Convert.ToString(SQLiteUser.QueryOne("select userGUID   from tbUserSetting where userMobile = '" + tbRegPhoneNumber.Text.Replace("'", "''") + "'"));
                Global.AccessToken = accessToken;
                Global.Subject.UserGUID = userGUID;
                Global.Subject.ReInit();
                DialogResult = DialogResult.OK;
            }
            else
            {
                new MsgBox(message + "，请参照帮助或联系客服", "", MessageBoxButtons.OK, true).ShowCountDown(4);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. For example,
        /// a'b becomes a''b, and null stays null.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Sends a login code only to a number the server already knows. An unknown number is
        /// copied to the registration tab, and that tab is selected instead.
        /// </summary>
        private void btnSendCfmCode_Click(object sender, EventArgs e)
        {

            string message;

            bool phoneMatch = System.Text.RegularExpressions.Regex.IsMatch(this.tbLoginPhoneNumber.Text.Trim(), "^1[0-9][0-9][0-9]{8}$");
            if (phoneMatch == false)
            {
                lblErrTips.Text = "手机号码格式错误";
                lblErrTips.Show(4);
                tbLoginPhoneNumber.Focus();
                return;
            }


            if (ServerHelper.mobileExist(tbLoginPhoneNumber.Text, out message))
            {
                // On success the green tip appears and focus moves to the code box. On failure the
                // method returns before the cooldown starts.
                if (ServerHelper.sendLoginSms(tbLoginPhoneNumber.Text, out message))
                {
                    lblSuccTips.Show(4);
                }
                else
                {
                    new MsgBox(message + "，请参照帮助或联系客服", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                    return;
                }
                tbLoginCfmCode.Focus();
            }
            else
            {
                new MsgBox("该账号不存在，请重新输入", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                tbRegPhoneNumber.Text = tbLoginPhoneNumber.Text;
                tabControl1.SelectedIndex = 1;
                tbRegPhoneNumber.Focus();
                return;
            }


            // This button is disabled for the cooldown; the registration button stays enabled but
            // shows the same countdown text.
            nMax = 60;
            btnLoginSendCfmCode.Enabled = false;
            timer1.Start();
        }

        /// <summary>
        /// Runs every 1000 ms while started. Each tick labels both buttons with the current nMax
        /// and then decrements it.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            bool finish;
            btnLoginSendCfmCode.Text = "重发(" + nMax + "秒)";
            btnRegSendCfmCode.Text = "重发(" + nMax + "秒)";
            nMax -= 1;
            // Starting at 60, the ticks show 60, 59 … 0. After the tick that shows 0, nMax is -1,
            // so both buttons are restored after 61 ticks.
            finish = nMax < 0;

            if (!finish)
                return;

            btnLoginSendCfmCode.Text = "发送验证码";
            btnLoginSendCfmCode.Enabled = true;
            btnRegSendCfmCode.Text = "发送验证码";
            btnRegSendCfmCode.Enabled = true;
            timer1.Stop();
        }



        #region handler
        /// <summary>
        /// The QR panel is visible only while the mouse rests on label4.
        /// </summary>
        private void label4_MouseHover(object sender, EventArgs e)
        {
            pnlQRLogin.Show();
        }

        private void label4_MouseLeave(object sender, EventArgs e)
        {
            pnlQRLogin.Hide();
        }

        /// <summary>
        /// Each placeholder label lies over its text box: it hides when the box gains focus and
        /// reappears on leave only if the box is empty.
        /// </summary>
        private void tbPhoneNumber_Enter(object sender, EventArgs e)
        {
            label1.Hide();
        }

        private void tbPhoneNumber_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbLoginPhoneNumber.Text))
            {
                label1.Show();
            }
        }

        private void tbCfmCode_Enter(object sender, EventArgs e)
        {
            label2.Hide();
        }

        private void tbCfmCode_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbLoginCfmCode.Text))
            {
                label2.Show();
            }
        }

        /// <summary>
        /// Clicking a placeholder label focuses the box it covers, since the label would otherwise
        /// take the click.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            this.tbLoginPhoneNumber.Focus();
        }

        private void label2_Click(object sender, EventArgs e)
        {
            this.tbLoginCfmCode.Focus();
        }

        private void label8_Click(object sender, EventArgs e)
        {
            this.tbNickName.Focus();
        }

        private void tbNickName_Enter(object sender, EventArgs e)
        {
            label8.Hide();
        }

        private void tbNickName_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbNickName.Text))
            {
                label8.Show();
            }
        }
        private void label7_Click(object sender, EventArgs e)
        {
            this.tbRegPhoneNumber.Focus();
        }

        private void tbRegPhoneNumber_Enter(object sender, EventArgs e)
        {
            label7.Hide();
        }

        private void tbRegPhoneNumber_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbRegPhoneNumber.Text))
            {
                label7.Show();
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
            this.tbRegCfmCode.Focus();
        }

        private void tbRegCfmCode_Enter(object sender, EventArgs e)
        {
            label3.Hide();
        }

        private void tbRegCfmCode_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbRegCfmCode.Text))
            {
                label3.Show();
            }
        }
 

        /// <summary>
        /// Checks the same nickname and phone rules as registration before contacting the server.
        /// </summary>
        private void btnRegSendCfmCode_Click(object sender, EventArgs e)
        {
            string  message;

            bool CorrectNickName = !string.IsNullOrEmpty(this.tbNickName.Text.Trim());
            if (CorrectNickName == false)
            {
                lblErrTips.Text = "昵称不符合规范";
                lblErrTips.Show(4);
                tbNickName.Focus();
                return;
            }
            bool phoneMatch = System.Text.RegularExpressions.Regex.IsMatch(this.tbRegPhoneNumber.Text.Trim(), "^1[0-9][0-9][0-9]{8}$");
            if (phoneMatch == false)
            {
                lblErrTips.Text = "手机号码格式错误";
                lblErrTips.Show(4);
                tbRegPhoneNumber.Focus();
                return;
            }

            // An already-registered number is copied to the login tab, and that tab is selected
            // instead of sending a registration code.
            if (ServerHelper.mobileExist(tbRegPhoneNumber.Text, out message))
            {
                new MsgBox("该用户已注册，请登录", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                tbLoginPhoneNumber.Text = tbRegPhoneNumber.Text;
                tabControl1.SelectedIndex = 0;
                tbLoginPhoneNumber.Focus();
                return;
            }
            if (ServerHelper.sendRegisterSms(tbRegPhoneNumber.Text, out message))
            {
                lblSuccTips.Show(4);
            }
            else
            {
                new MsgBox( message + "，请参照帮助或联系客服", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                return;
            }
            tbRegCfmCode.Focus();

            // The cooldown starts only after the SMS call succeeded. It disables this button and
            // shares nMax and timer1 with the login tab.
            nMax = 60;
            btnRegSendCfmCode.Enabled = false;
            timer1.Start();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the rules page on Global.Website through the shell. Any exception is swallowed, so
        /// a failed launch leaves the form open and silent.
        /// </summary>
        private void lnkRules_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Global.Website + "/rules.aspx");
            }
            catch
            {
            }

        }
        #endregion

        #region shortcut key

        /// <summary>
        /// Character 13 is the carriage return sent by the Enter key. Each of these handlers clicks
        /// the button that follows its box.
        /// </summary>
        private void tbLoginCfmCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                btnLogin.PerformClick();
        }

        private void tbRegCfmCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                btnReg.PerformClick();
        }

        private void tbRegPhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                btnRegSendCfmCode.PerformClick();
        }

        private void tbLoginPhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                btnLoginSendCfmCode.PerformClick();
        }

        #endregion

        /// <summary>
        /// Disposes the components container, which also disposes timer1, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the event handlers. The timer interval is
        /// set to 1000 ms, and lblClose closes the dialog with DialogResult.Cancel. The error and
        /// success tips share one position above the tab control, and both auto-login boxes start
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnLogin = new EVMEVO.UsrCtrl.RadiusGradientButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLoginPhoneNumber = new System.Windows.Forms.TextBox();
            this.btnLoginSendCfmCode = new EVMEVO.UsrCtrl.RadiusButton();
            this.tbLoginCfmCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.pnlQRLogin = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblClose = new EVMEVO.UsrCtrl.FlatButton();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tabControl1 = new EVMEVO.UsrCtrl.MyTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.line2 = new EVMEVO.UsrCtrl.Line();
            this.line1 = new EVMEVO.UsrCtrl.Line();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbRegAutoLogin = new System.Windows.Forms.CheckBox();
            this.cbAgree = new System.Windows.Forms.CheckBox();
            this.lnkRules = new System.Windows.Forms.LinkLabel();
            this.line5 = new EVMEVO.UsrCtrl.Line();
            this.line3 = new EVMEVO.UsrCtrl.Line();
            this.line4 = new EVMEVO.UsrCtrl.Line();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnReg = new EVMEVO.UsrCtrl.RadiusGradientButton();
            this.btnRegSendCfmCode = new EVMEVO.UsrCtrl.RadiusButton();
            this.tbRegCfmCode = new System.Windows.Forms.TextBox();
            this.tbRegPhoneNumber = new System.Windows.Forms.TextBox();
            this.tbNickName = new System.Windows.Forms.TextBox();
            this.lblErrTips = new EVMEVO.UsrCtrl.AutoDisappearLabel();
            this.lblSuccTips = new EVMEVO.UsrCtrl.AutoDisappearLabel();
            this.btnBorder = new System.Windows.Forms.Button();
            this.cbLoginAutoLogin = new System.Windows.Forms.CheckBox();
            this.pnlQRLogin.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(47, 147, 170);
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.ImageDown = null;
            this.btnLogin.ImageHover = null;
            this.btnLogin.ImageNormal = null;
            this.btnLogin.Location = new System.Drawing.Point(0, 241);
            this.btnLogin.MouseoverTextColor = System.Drawing.Color.White;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NeedBorder = false;
            this.btnLogin.NeedMouseOverInvert = true;
            this.btnLogin.Radius = 10;
            this.btnLogin.Size = new System.Drawing.Size(283, 46);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(0, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 21);
            this.label1.TabIndex = 15;
            this.label1.Text = "";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // tbLoginPhoneNumber
            // 
            this.tbLoginPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLoginPhoneNumber.Font = new System.Drawing.Font("", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tbLoginPhoneNumber.ForeColor = System.Drawing.Color.DimGray;
            this.tbLoginPhoneNumber.Location = new System.Drawing.Point(0, 61);
            this.tbLoginPhoneNumber.Name = "tbLoginPhoneNumber";
            this.tbLoginPhoneNumber.Size = new System.Drawing.Size(283, 25);
            this.tbLoginPhoneNumber.TabIndex = 1;
            this.tbLoginPhoneNumber.Enter += new System.EventHandler(this.tbPhoneNumber_Enter);
            this.tbLoginPhoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLoginPhoneNumber_KeyPress);
            this.tbLoginPhoneNumber.Leave += new System.EventHandler(this.tbPhoneNumber_Leave);
            // 
            // btnLoginSendCfmCode
            // 
            this.btnLoginSendCfmCode.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnLoginSendCfmCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoginSendCfmCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(47, 147, 170);
            this.btnLoginSendCfmCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoginSendCfmCode.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnLoginSendCfmCode.ForeColor = System.Drawing.Color.White;
            this.btnLoginSendCfmCode.ImageDown = null;
            this.btnLoginSendCfmCode.ImageHover = null;
            this.btnLoginSendCfmCode.ImageNormal = null;
            this.btnLoginSendCfmCode.Location = new System.Drawing.Point(186, 123);
            this.btnLoginSendCfmCode.MouseoverTextColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnLoginSendCfmCode.Name = "btnLoginSendCfmCode";
            this.btnLoginSendCfmCode.NeedBorder = true;
            this.btnLoginSendCfmCode.NeedMouseOverInvert = true;
            this.btnLoginSendCfmCode.Radius = 10;
            this.btnLoginSendCfmCode.Size = new System.Drawing.Size(96, 32);
            this.btnLoginSendCfmCode.TabIndex = 2;
            this.btnLoginSendCfmCode.Text = "发送验证码";
            this.btnLoginSendCfmCode.UseVisualStyleBackColor = false;
            this.btnLoginSendCfmCode.Click += new System.EventHandler(this.btnSendCfmCode_Click);
            // 
            // tbLoginCfmCode
            // 
            this.tbLoginCfmCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLoginCfmCode.Font = new System.Drawing.Font("", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tbLoginCfmCode.ForeColor = System.Drawing.Color.DimGray;
            this.tbLoginCfmCode.Location = new System.Drawing.Point(0, 131);
            this.tbLoginCfmCode.Name = "tbLoginCfmCode";
            this.tbLoginCfmCode.Size = new System.Drawing.Size(283, 25);
            this.tbLoginCfmCode.TabIndex = 3;
            this.tbLoginCfmCode.Enter += new System.EventHandler(this.tbCfmCode_Enter);
            this.tbLoginCfmCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLoginCfmCode_KeyPress);
            this.tbLoginCfmCode.Leave += new System.EventHandler(this.tbCfmCode_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.LightGray;
            this.label2.Location = new System.Drawing.Point(0, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 21);
            this.label2.TabIndex = 20;
            this.label2.Text = "";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.label4.Image = Resource1.qrlogin;
            this.label4.Location = new System.Drawing.Point(439, 418);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 30);
            this.label4.TabIndex = 24;
            this.label4.Visible = false;
            this.label4.MouseLeave += new System.EventHandler(this.label4_MouseLeave);
            this.label4.MouseHover += new System.EventHandler(this.label4_MouseHover);
            // 
            // pnlQRLogin
            // 
            this.pnlQRLogin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlQRLogin.Controls.Add(this.label6);
            this.pnlQRLogin.Controls.Add(this.label5);
            this.pnlQRLogin.Controls.Add(this.label9);
            this.pnlQRLogin.Location = new System.Drawing.Point(-2, 1);
            this.pnlQRLogin.Name = "pnlQRLogin";
            this.pnlQRLogin.Size = new System.Drawing.Size(286, 316);
            this.pnlQRLogin.TabIndex = 25;
            this.pnlQRLogin.Visible = false;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label6.Image = Resource1._01qr;
            this.label6.Location = new System.Drawing.Point(58, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(171, 171);
            this.label6.TabIndex = 26;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.label5.Location = new System.Drawing.Point(75, 248);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 22);
            this.label5.TabIndex = 24;
            this.label5.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Gray;
            this.label9.Location = new System.Drawing.Point(20, 248);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(248, 21);
            this.label9.TabIndex = 27;
            this.label9.Text = "";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.pnlTitle.BackgroundImage = Resource1.login_header;
            this.pnlTitle.Controls.Add(this.lblClose);
            this.pnlTitle.Controls.Add(this.lblCaption);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(480, 65);
            this.pnlTitle.TabIndex = 36;
            // 
            // lblClose
            // 
            this.lblClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.lblClose.FlatAppearance.BorderSize = 0;
            this.lblClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.lblClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblClose.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.ImageDown = null;
            this.lblClose.ImageHover = null;
            this.lblClose.ImageNormal = null;
            this.lblClose.Location = new System.Drawing.Point(445, 12);
            this.lblClose.MouseoverTextColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.lblClose.Name = "lblClose";
            this.lblClose.NeedBorder = false;
            this.lblClose.NeedMouseOverInvert = true;
            this.lblClose.Size = new System.Drawing.Size(24, 24);
            this.lblClose.TabIndex = 19;
            this.lblClose.Text = "";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(159, 30);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(164, 25);
            this.lblCaption.TabIndex = 16;
            this.lblCaption.Text = "";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(141, 50);
            this.tabControl1.Location = new System.Drawing.Point(94, 74);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(290, 375);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 38;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.cbLoginAutoLogin);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.line2);
            this.tabPage1.Controls.Add(this.line1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnLogin);
            this.tabPage1.Controls.Add(this.btnLoginSendCfmCode);
            this.tabPage1.Controls.Add(this.tbLoginCfmCode);
            this.tabPage1.Controls.Add(this.tbLoginPhoneNumber);
            this.tabPage1.Controls.Add(this.pnlQRLogin);
            this.tabPage1.Location = new System.Drawing.Point(4, 54);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(282, 317);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "";
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.White;
            this.line2.ForeColor = System.Drawing.Color.Silver;
            this.line2.Location = new System.Drawing.Point(0, 157);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(283, 10);
            this.line2.TabIndex = 30;
            this.line2.Text = "line2";
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.White;
            this.line1.ForeColor = System.Drawing.Color.Silver;
            this.line1.Location = new System.Drawing.Point(0, 87);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(283, 10);
            this.line1.TabIndex = 29;
            this.line1.Text = "line1";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.cbRegAutoLogin);
            this.tabPage2.Controls.Add(this.cbAgree);
            this.tabPage2.Controls.Add(this.lnkRules);
            this.tabPage2.Controls.Add(this.line5);
            this.tabPage2.Controls.Add(this.line3);
            this.tabPage2.Controls.Add(this.line4);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.btnReg);
            this.tabPage2.Controls.Add(this.btnRegSendCfmCode);
            this.tabPage2.Controls.Add(this.tbRegCfmCode);
            this.tabPage2.Controls.Add(this.tbRegPhoneNumber);
            this.tabPage2.Controls.Add(this.tbNickName);
            this.tabPage2.Location = new System.Drawing.Point(4, 54);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(282, 317);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "";
            // 
            // cbRegAutoLogin
            // 
            this.cbRegAutoLogin.AutoSize = true;
            this.cbRegAutoLogin.Checked = true;
            this.cbRegAutoLogin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRegAutoLogin.ForeColor = System.Drawing.Color.Gray;
            this.cbRegAutoLogin.Location = new System.Drawing.Point(1, 208);
            this.cbRegAutoLogin.Name = "cbRegAutoLogin";
            this.cbRegAutoLogin.Size = new System.Drawing.Size(118, 25);
            this.cbRegAutoLogin.TabIndex = 46;
            this.cbRegAutoLogin.Text = "";
            this.cbRegAutoLogin.UseVisualStyleBackColor = true;
            // 
            // cbAgree
            // 
            this.cbAgree.AutoSize = true;
            this.cbAgree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAgree.Font = new System.Drawing.Font("", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.cbAgree.ForeColor = System.Drawing.Color.Gray;
            this.cbAgree.Location = new System.Drawing.Point(5, 289);
            this.cbAgree.Name = "cbAgree";
            this.cbAgree.Size = new System.Drawing.Size(85, 24);
            this.cbAgree.TabIndex = 7;
            this.cbAgree.Text = "";
            this.cbAgree.UseVisualStyleBackColor = true;
            // 
            // lnkRules
            // 
            this.lnkRules.ActiveLinkColor = System.Drawing.Color.LightGray;
            this.lnkRules.AutoSize = true;
            this.lnkRules.Font = new System.Drawing.Font("", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lnkRules.LinkColor = System.Drawing.Color.Gray;
            this.lnkRules.Location = new System.Drawing.Point(78, 291);
            this.lnkRules.Name = "lnkRules";
            this.lnkRules.Size = new System.Drawing.Size(174, 20);
            this.lnkRules.TabIndex = 45;
            this.lnkRules.TabStop = true;
            this.lnkRules.Text = "";
            this.lnkRules.VisitedLinkColor = System.Drawing.SystemColors.GrayText;
            this.lnkRules.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRules_LinkClicked);
            // 
            // line5
            // 
            this.line5.BackColor = System.Drawing.Color.White;
            this.line5.ForeColor = System.Drawing.Color.Silver;
            this.line5.Location = new System.Drawing.Point(0, 74);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(283, 10);
            this.line5.TabIndex = 43;
            this.line5.Text = "line5";
            // 
            // line3
            // 
            this.line3.BackColor = System.Drawing.Color.White;
            this.line3.ForeColor = System.Drawing.Color.Silver;
            this.line3.Location = new System.Drawing.Point(0, 195);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(283, 10);
            this.line3.TabIndex = 42;
            this.line3.Text = "line3";
            // 
            // line4
            // 
            this.line4.BackColor = System.Drawing.Color.White;
            this.line4.ForeColor = System.Drawing.Color.Silver;
            this.line4.Location = new System.Drawing.Point(0, 132);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(283, 10);
            this.line4.TabIndex = 41;
            this.line4.Text = "line4";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.LightGray;
            this.label8.Location = new System.Drawing.Point(-3, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 21);
            this.label8.TabIndex = 38;
            this.label8.Text = "";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.LightGray;
            this.label3.Location = new System.Drawing.Point(-3, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 21);
            this.label3.TabIndex = 32;
            this.label3.Text = "";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.LightGray;
            this.label7.Location = new System.Drawing.Point(-3, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 21);
            this.label7.TabIndex = 30;
            this.label7.Text = "";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // btnReg
            // 
            this.btnReg.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnReg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(47, 147, 170);
            this.btnReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReg.Font = new System.Drawing.Font("", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnReg.ForeColor = System.Drawing.Color.White;
            this.btnReg.ImageDown = null;
            this.btnReg.ImageHover = null;
            this.btnReg.ImageNormal = null;
            this.btnReg.Location = new System.Drawing.Point(0, 241);
            this.btnReg.MouseoverTextColor = System.Drawing.Color.White;
            this.btnReg.Name = "btnReg";
            this.btnReg.NeedBorder = false;
            this.btnReg.NeedMouseOverInvert = true;
            this.btnReg.Radius = 10;
            this.btnReg.Size = new System.Drawing.Size(283, 46);
            this.btnReg.TabIndex = 10;
            this.btnReg.Text = "";
            this.btnReg.UseVisualStyleBackColor = false;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // btnRegSendCfmCode
            // 
            this.btnRegSendCfmCode.BackColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnRegSendCfmCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRegSendCfmCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(47, 147, 170);
            this.btnRegSendCfmCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegSendCfmCode.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnRegSendCfmCode.ForeColor = System.Drawing.Color.White;
            this.btnRegSendCfmCode.ImageDown = null;
            this.btnRegSendCfmCode.ImageHover = null;
            this.btnRegSendCfmCode.ImageNormal = null;
            this.btnRegSendCfmCode.Location = new System.Drawing.Point(186, 161);
            this.btnRegSendCfmCode.MouseoverTextColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnRegSendCfmCode.Name = "btnRegSendCfmCode";
            this.btnRegSendCfmCode.NeedBorder = true;
            this.btnRegSendCfmCode.NeedMouseOverInvert = true;
            this.btnRegSendCfmCode.Radius = 10;
            this.btnRegSendCfmCode.Size = new System.Drawing.Size(96, 32);
            this.btnRegSendCfmCode.TabIndex = 8;
            this.btnRegSendCfmCode.Text = "发送验证码";
            this.btnRegSendCfmCode.UseVisualStyleBackColor = false;
            this.btnRegSendCfmCode.Click += new System.EventHandler(this.btnRegSendCfmCode_Click);
            // 
            // tbRegCfmCode
            // 
            this.tbRegCfmCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRegCfmCode.Font = new System.Drawing.Font("", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tbRegCfmCode.ForeColor = System.Drawing.Color.DimGray;
            this.tbRegCfmCode.Location = new System.Drawing.Point(0, 168);
            this.tbRegCfmCode.Name = "tbRegCfmCode";
            this.tbRegCfmCode.Size = new System.Drawing.Size(283, 25);
            this.tbRegCfmCode.TabIndex = 9;
            this.tbRegCfmCode.Enter += new System.EventHandler(this.tbRegCfmCode_Enter);
            this.tbRegCfmCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRegCfmCode_KeyPress);
            this.tbRegCfmCode.Leave += new System.EventHandler(this.tbRegCfmCode_Leave);
            // 
            // tbRegPhoneNumber
            // 
            this.tbRegPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRegPhoneNumber.Font = new System.Drawing.Font("", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tbRegPhoneNumber.ForeColor = System.Drawing.Color.DimGray;
            this.tbRegPhoneNumber.Location = new System.Drawing.Point(0, 105);
            this.tbRegPhoneNumber.Name = "tbRegPhoneNumber";
            this.tbRegPhoneNumber.Size = new System.Drawing.Size(283, 25);
            this.tbRegPhoneNumber.TabIndex = 6;
            this.tbRegPhoneNumber.Enter += new System.EventHandler(this.tbRegPhoneNumber_Enter);
            this.tbRegPhoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRegPhoneNumber_KeyPress);
            this.tbRegPhoneNumber.Leave += new System.EventHandler(this.tbRegPhoneNumber_Leave);
            // 
            // tbNickName
            // 
            this.tbNickName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNickName.Font = new System.Drawing.Font("", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tbNickName.ForeColor = System.Drawing.Color.DimGray;
            this.tbNickName.Location = new System.Drawing.Point(0, 47);
            this.tbNickName.Name = "tbNickName";
            this.tbNickName.Size = new System.Drawing.Size(283, 25);
            this.tbNickName.TabIndex = 5;
            this.tbNickName.Enter += new System.EventHandler(this.tbNickName_Enter);
            this.tbNickName.Leave += new System.EventHandler(this.tbNickName_Leave);
            // 
            // lblErrTips
            // 
            this.lblErrTips.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblErrTips.BackColor = System.Drawing.Color.FromArgb(254, 242, 236);
            this.lblErrTips.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblErrTips.ForeColor = System.Drawing.Color.FromArgb(255, 141, 121);
            this.lblErrTips.Location = new System.Drawing.Point(2, 126);
            this.lblErrTips.Name = "lblErrTips";
            this.lblErrTips.Size = new System.Drawing.Size(474, 37);
            this.lblErrTips.TabIndex = 39;
            this.lblErrTips.Text = "";
            this.lblErrTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrTips.Visible = false;
            // 
            // lblSuccTips
            // 
            this.lblSuccTips.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSuccTips.BackColor = System.Drawing.Color.FromArgb(237, 249, 225);
            this.lblSuccTips.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblSuccTips.ForeColor = System.Drawing.Color.FromArgb(122, 194, 60);
            this.lblSuccTips.Location = new System.Drawing.Point(2, 126);
            this.lblSuccTips.Name = "lblSuccTips";
            this.lblSuccTips.Size = new System.Drawing.Size(474, 37);
            this.lblSuccTips.TabIndex = 40;
            this.lblSuccTips.Text = "";
            this.lblSuccTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSuccTips.Visible = false;
            // 
            // btnBorder
            // 
            this.btnBorder.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(52, 177, 190);
            this.btnBorder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBorder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorder.Location = new System.Drawing.Point(0, 64);
            this.btnBorder.Name = "btnBorder";
            this.btnBorder.Size = new System.Drawing.Size(478, 393);
            this.btnBorder.TabIndex = 41;
            this.btnBorder.TabStop = false;
            this.btnBorder.UseVisualStyleBackColor = true;
            // 
            // cbLoginAutoLogin
            // 
            this.cbLoginAutoLogin.AutoSize = true;
            this.cbLoginAutoLogin.Checked = true;
            this.cbLoginAutoLogin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLoginAutoLogin.ForeColor = System.Drawing.Color.Gray;
            this.cbLoginAutoLogin.Location = new System.Drawing.Point(8, 184);
            this.cbLoginAutoLogin.Name = "cbLoginAutoLogin";
            this.cbLoginAutoLogin.Size = new System.Drawing.Size(118, 25);
            this.cbLoginAutoLogin.TabIndex = 42;
            this.cbLoginAutoLogin.Text = "";
            this.cbLoginAutoLogin.UseVisualStyleBackColor = true;
            // 
            // frmLoginReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 458);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblSuccTips);
            this.Controls.Add(this.lblErrTips);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnBorder);
            this.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmLoginReg";
            this.Radius = 15;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.frmLoginReg_Load);
            this.pnlQRLogin.ResumeLayout(false);
            this.pnlQRLogin.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
