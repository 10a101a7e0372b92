/*
 * Tests of sign-up, login, logout and rename through frmMain and frmLoginReg, against a local
 * server object that issues and checks verification codes. Each test starts logged out with a
 * fresh database and a shown main window. SignUp and LogIn fill the fields, request a code, type
 * the code the server last issued and submit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EVMEVO.View;
using Xunit;

namespace EVMEVO.Tests
{
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Made per test and disposed after the window, so each test starts with its own server
        /// state.
        /// </summary>
        readonly StandIn server = new StandIn();
        readonly frmMain main;

        public LoginTests()
        {
            TestDb.Create();
            TestDb.LoadSubject();
            // Clears both the token and the user name, so every test starts logged out.
            Global.AccessToken = Global.LoginUserName = "";
            main = new frmMain();
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
            server.Dispose();
        }

        static void Set(Form f, string field, string text)
        {
            Priv.Get<Control>(f, field).Text = text;
        }

        /// <summary>Signs up on the sign-up tab as a user would, with the code the server sends.</summary>
        bool SignUp(Form f)
        {
            Set(f, "tbNickName", "张三");
            Set(f, "tbRegPhoneNumber", "13800000001");
            Priv.Click(f, "btnRegSendCfmCode_Click");
            // LastCode reads the code the server just issued, so the code must be requested first.
            Set(f, "tbRegCfmCode", server.LastCode());
            Priv.Get<CheckBox>(f, "cbAgree").Checked = true;
            Priv.Click(f, "btnReg_Click");
            return true;
        }

        bool LogIn(Form f, string code = null)
        {
            Set(f, "tbLoginPhoneNumber", "13800000001");
            Priv.Click(f, "btnSendCfmCode_Click");
            Set(f, "tbLoginCfmCode", code ?? server.LastCode());
            Priv.Click(f, "btnLogin_Click");
            // A refused login leaves the dialog open, and Cancel lets the modal close so
            // AnswerModals can return.
            if (f.DialogResult != DialogResult.OK)
                f.DialogResult = DialogResult.Cancel;
            return true;
        }

        void SignUpThenLogOut()
        {
            // Leaves the registered user 13800000001 and a logged-out window.
            TestDb.AnswerModals(() => Priv.Click(main, "lnkReg_LinkClicked"), f => f is frmLoginReg && SignUp(f));
            TestDb.AnswerModals(() => Priv.Click(main, "btnLogout_Click"));
        }

        [Fact]
        public void SignUpThenLogInShowsTheUser()
        {
            // Papers left from another number's session (none) are loaded again for the new user.
            Global.Subject.UserGUID = "13900000000";
            Global.Subject.ReInit();
            TestDb.AnswerModals(() => Priv.Click(main, "lnkReg_LinkClicked"), f => f is frmLoginReg && SignUp(f));
            Assert.Equal("张三", Priv.Get<Label>(main, "lblUserName").Text);
            Assert.Equal("13800000001", Global.LoginUserID);
            // Sign-up reloads the papers for the new user, so one paper is listed again.
            Assert.Equal(1, Global.Subject.PaperCount);

            TestDb.AnswerModals(() => Priv.Click(main, "btnLogout_Click"));
            TestDb.AnswerModals(() => Priv.Click(main, "lnkLogin_LinkClicked"), f => f is frmLoginReg && LogIn(f));
            Assert.True(Priv.Get<Panel>(main, "pnlUser").Visible);
            Assert.Equal("张三", Priv.Get<Label>(main, "lblUserName").Text);
            Assert.Equal("张三", Global.LoginUserName);
            Assert.Equal("13800000001", Global.LoginUserID);
            // Logging in again gives a new token, and paper P1 is listed.
            Assert.NotEmpty(Global.AccessToken);
            Assert.Equal("P1", Global.Subject.Papers[0].GUID);
        }

        [Fact]
        public void WrongCodeIsRefused()
        {
            SignUpThenLogOut();
            // The wrong code 000000 is refused: the login panel stays and no token is set.
            var boxes = TestDb.AnswerModals(() => Priv.Click(main, "lnkLogin_LinkClicked"), f => f is frmLoginReg && LogIn(f, "000000"));
            Assert.Contains(boxes, b => b.Contains("验证码错误，请参照帮助或联系客服"));
            Assert.True(Priv.Get<Panel>(main, "pnlLogin").Visible);
            Assert.Equal("", Global.AccessToken);
        }

        [Fact]
        public void LogOutClearsTheUser()
        {
            SignUpThenLogOut();
            Assert.Equal("", Global.AccessToken);
            Assert.Equal("", Global.LoginUserName);
            Assert.Equal("", Priv.Get<Label>(main, "lblUserName").Text);
            Assert.True(Priv.Get<Panel>(main, "pnlLogin").Visible);
            Assert.False(Priv.Get<Panel>(main, "pnlUser").Visible);
        }

        [Fact]
        public void ChangeName()
        {
            TestDb.AnswerModals(() => Priv.Click(main, "lnkReg_LinkClicked"), f => f is frmLoginReg && SignUp(f));
            // Clicks the form's accept button, then sets Cancel if the rename did not close the
            // form.
            List<string> Rename(string name) => TestDb.AnswerModals(() => Priv.Click(main, "mnuUserChangeName_Click"), f =>
            {
                Set(f, "tbUsername", name);
                f.AcceptButton.PerformClick();
                if (f.DialogResult != DialogResult.OK)
                    f.DialogResult = DialogResult.Cancel;
                return true;
            });
            // The leading and trailing spaces are trimmed before the name is shown and stored.
            Rename(" 李四 ");
            Assert.Equal("李四", Priv.Get<Label>(main, "lblUserName").Text);
            Assert.Equal("李四", Global.LoginUserName);

            // The server holds the new name: it comes back with the next login.
            TestDb.AnswerModals(() => Priv.Click(main, "btnLogout_Click"));
            TestDb.AnswerModals(() => Priv.Click(main, "lnkLogin_LinkClicked"), f => f is frmLoginReg && LogIn(f));
            Assert.Equal("李四", Priv.Get<Label>(main, "lblUserName").Text);

            // A name the server refuses is not shown.
            Global.AccessToken = "expired";
            // With the token "expired" the server refuses, the box asks to log in again, and the
            // label keeps 李四.
            Assert.Contains(Rename("王五"), b => b.Contains("请重新登录"));
            Assert.Equal("李四", Priv.Get<Label>(main, "lblUserName").Text);
        }

        [Fact]
        public void FormChecksItsInputBeforeAskingTheServer()
        {
            // Built directly and never shown. Each check reports in lblErrTips before any server
            // call.
            var f = new frmLoginReg(true, "");
            string Tip() => Priv.Get<Control>(f, "lblErrTips").Text;
            Set(f, "tbLoginPhoneNumber", "12345");
            Priv.Click(f, "btnLogin_Click");
            Assert.Equal("手机号码格式错误", Tip());
            Set(f, "tbLoginPhoneNumber", "13800000009");
            Set(f, "tbLoginCfmCode", "12345");
            Priv.Click(f, "btnLogin_Click");
            Assert.Equal("验证码必须是6位", Tip());
            // With an empty nickname, the nickname check fails first.
            Priv.Click(f, "btnReg_Click");
            Assert.Equal("昵称不符合规范", Tip());
            Set(f, "tbNickName", "王五");
            Set(f, "tbRegPhoneNumber", "13800000009");
            Set(f, "tbRegCfmCode", "123456");
            Priv.Click(f, "btnReg_Click");
            Assert.Equal("请阅读并同意协议内容", Tip());

            // An unknown number asking for a login code is sent to the sign-up tab.
            var boxes = TestDb.AnswerModals(() => Priv.Click(f, "btnSendCfmCode_Click"));
            Assert.Contains("该账号不存在，请重新输入", boxes.Single());
            // Tab index 1 is sign-up and tab 0 is login.
            Assert.Equal(1, Priv.Get<TabControl>(f, "tabControl1").SelectedIndex);
            // A registered number asking for a sign-up code is sent to the login tab.
            SignUpThenLogOut();
            Set(f, "tbRegPhoneNumber", "13800000001");
            boxes = TestDb.AnswerModals(() => Priv.Click(f, "btnRegSendCfmCode_Click"));
            Assert.Contains("该用户已注册，请登录", boxes.Single());
            Assert.Equal(0, Priv.Get<TabControl>(f, "tabControl1").SelectedIndex);
            // The form was never shown, so it is disposed by hand.
            f.Dispose();
        }
    }
}
