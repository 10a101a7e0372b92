/*
 * Handles the main form's user-facing events: opening a paper from the papers grid, the user menu
 * (feedback, renaming, avatar upload), toggling the chart style, clearing statistics, and a timer
 * that shows failed rule checks in a scrolling label. Several handlers call CheckLogin before
 * acting. The avatar handler chains two server calls, the second using the path returned by the
 * first, and only then updates Global, the local database and both avatar pictures. Name and
 * avatar changes are written to two labels or picture boxes each, so both views agree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.Subject;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View
{
    public partial class frmMain : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvPapers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in column index 5 react, and RowIndex -1 is the header row, which
            // carries no CPaper tag.
            if (e.ColumnIndex != 5 || e.RowIndex == -1)
            {
                return;
            }
            CPaper paper = dgvPapers.Rows[e.RowIndex].Tag as CPaper;
            // Nothing more happens if ShowPaper returns true or no subject is selected; otherwise,
            // after the login check passes, the papers button is clicked in code to run its
            // handler.
            if (ShowPaper(paper) || Global.Subject == null)
            {
                return;
            }
            if (!CheckLogin())
            {
                return;
            }
            btnPapers.PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblUserMenu_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens relative to the click point inside the label, 70 pixels to the left
            // and 10 pixels down.
            mnuUser.Show(lblUserMenu, e.Location.X - 70, e.Location.Y + 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbChartStyle_CheckedChanged(object sender, EventArgs e)
        {
            picChart.DrawMode = cbChartStyle.Checked;
            cbChartStyle.ForeColor = (cbChartStyle.Checked ? Color.DodgerBlue : Color.White);
            // Calling the hover handler here replaces the colour set on the previous line with the
            // hover colour, because the pointer is still over the checkbox when it toggles.
            cbChartStyle_MouseHover(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbChartStyle_MouseHover(object sender, EventArgs e)
        {
            // Hover and leave use swapped colour pairs for the checked and unchecked states, so
            // the hover colour differs from the resting colour.
            cbChartStyle.ForeColor = (cbChartStyle.Checked ? Color.WhiteSmoke : Color.RoyalBlue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbChartStyle_MouseLeave(object sender, EventArgs e)
        {
            cbChartStyle.ForeColor = (cbChartStyle.Checked ? Color.White : Color.DodgerBlue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnuReback_Click(object sender, EventArgs e)
        {
            if (!CheckLogin())
            {
                return;
            }
            new frmReback(null).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnuUserChangeName_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current name, and any result other than OK leaves
            // everything unchanged.
            frmUsername frmUsername = new frmUsername(Global.LoginUserName);
            if (DialogResult.OK != frmUsername.ShowDialog())
            {
                return;
            }
            // Both name labels and Global.LoginUserName are updated together, so every place
            // showing the name agrees.
            lblUserName.Text = frmUsername.Username;
            lblUsername2.Text = frmUsername.Username;
            Global.LoginUserName = frmUsername.Username;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mnuUserChangeAvantar_Click(object sender, EventArgs e)
        {
            string text = null;
            string errMsg = null;
            // The dialog is disposed on both the cancel path and the chosen-file path.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "";
            openFileDialog.Filter = "";
            if (DialogResult.OK != openFileDialog.ShowDialog())
            {
                openFileDialog.Dispose();
                return;
            }
            string fileName = openFileDialog.FileName;
            openFileDialog.Dispose();
            // The upload hands back the server's response text through the ref argument, and the
            // "AvatarPath" field of that JSON becomes the new avatar path.
            bool uploaded = ServerHelper.userAvatar(fileName, "" + Global.AccessToken, ref text, ref errMsg);
            if (!uploaded)
            {
                if (errMsg == "")
                {
                    new MsgBox(errMsg + "", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                }
                return;
            }
            JsonObject jsonObject = new JsonObject(text);
            string newValue = jsonObject.GetJson("AvatarPath").GetValue("");
            // Global.AvatarPath and the local database change only after both the upload and this
            // setting call succeed.
            bool saved = ServerHelper.usersetting(Global.LoginUserName, newValue, "" + Global.AccessToken, ref errMsg);
            if (!saved)
            {
                if (errMsg == "")
                {
                    new MsgBox(errMsg + "", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                }
                return;
            }
            Global.AvatarPath = newValue;
            ExecuteNonQuery(string.Concat(new string[] { "", newValue, "", Global.LoginUserID, "" }));
            // Failures while fetching or decoding the image are swallowed, so the stored path is
            // kept and the pictures stay as they were.
            try
            {
                Stream avatarStream = HttpHelper.GetStream(Global.AvatarPath);
                Image image = Image.FromStream(avatarStream);
                picAvantar.Image = image;
                picAvantar2.Image = image;
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkTmall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Concatenating with "" turns a null link into an empty string. Any exception,
                // including one from a null Subject, is ignored.
                Process.Start("" + Global.Subject.TmallLink);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvPapers_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            // Draws a 1-pixel solid border on the left, right and bottom sides; the top side is
            // given Color.Empty.
            ControlPaint.DrawBorder(e.Graphics, control.ClientRectangle, Color.FromArgb(255, 52, 177, 190), 1, ButtonBorderStyle.Solid, Color.Empty, 1, ButtonBorderStyle.Solid, Color.FromArgb(255, 52, 177, 190), 1, ButtonBorderStyle.Solid, Color.FromArgb(255, 52, 177, 190), 1, ButtonBorderStyle.Solid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClearStatistics_Click(object sender, EventArgs e)
        {
            // Only a Cancel result aborts; any other dialog result goes on to clear the
            // statistics.
            if (DialogResult.Cancel == new MsgBox("", "", MessageBoxButtons.OKCancel, true).ShowDialog())
            {
                return;
            }
            // The confirmation and the refresh happen only when clearing reports success.
            if (!UserStatistics.ClearStatistics(Global.LoginUserID))
            {
                return;
            }
            new MsgBox("", "", MessageBoxButtons.OK, true).ShowCountDown(4);
            ShowUserStatistics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Gathers the warning text of every rule whose test fails, and hides the label when
            // none fail.
            List<string> list = new List<string>();
            foreach (WarnRules rule in lstRules)
            {
                if (!rule.test())
                {
                    list.Add(rule.WarnText);
                }
            }
            if (list.Count <= 0)
            {
                scrollLabel1.Hide();
                return;
            }
            scrollLabel1.Text = list;
            scrollLabel1.Show();
            // Resetting OnClick before adding the handler keeps a single subscription even though
            // this runs on every tick.
            scrollLabel1.OnClick = null;
            scrollLabel1.OnClick += new ScrollLabel.Click(scrollLabel1_Click);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only when disposing explicitly, then lets the base
            // form dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
