/*
 * Handles the main window's user events: clicks and pointer movement in the two paper grids,
 * registration, logout, the title-bar and menu actions, and closing. The fault-paper grid and the
 * paper grid each keep a remembered row index. It records which row's icon cells were last
 * switched to hover images, so those cells can be restored when the pointer moves to another row.
 * SQL text is built by concatenation, with every value passed through SqlEscape first. After a
 * change, views are refreshed by calling navigation handlers such as btnFaultPapers_Click or
 * ClickNavButton again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using EVMEVO.BaseClass;
using EVMEVO.UsrCtrl;
using EVMEVO.Subject;

namespace EVMEVO.View
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Column 4 holds the redo icon and column 5 the delete icon; clicks in any other column,
        /// or on the header row (index -1), do nothing.
        /// </summary>
        private void dgvFaultPapers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex != 4) && (e.ColumnIndex != 5))
                return;
            if (e.RowIndex == -1)
                return;

            // Each grid row carries its CPaper in Tag.
            CPaper oPaper = dgvFaultPapers.Rows[e.RowIndex].Tag as CPaper;

            if (e.ColumnIndex == 5)
            {
                if (DialogResult.Cancel == new MsgBox("是否从错题库中删除该试卷？", "提示", MessageBoxButtons.OKCancel, true).ShowDialog())
                    return;

                string strPaperID = oPaper.GUID;

                // The delete is limited to the logged-in user's rows. A nonzero affected-row count
                // reloads the list through the fault-papers button handler, while zero rows shows
                // the error box.
                if (ExecuteNonQuery("delete from FaultPapers where PaperID = '" + SqlEscape(strPaperID) + "' and UserID = '" + SqlEscape(Global.LoginUserID) + "'") != 0)
                    btnFaultPapers_Click(null, null);
                else
                    new MsgBox("出错啦...", "", MessageBoxButtons.OK, true).ShowCountDown(4);
            }
            else if (e.ColumnIndex == 4)
            {
                // Redo only starts for an unlocked paper when no exam is running, the same
                // condition under which the hover handler shows s_redoLocked instead of a
                // clickable icon.
                if (!oPaper.NeedUnlock && !Global.Subject.IsExaming)
                {
                    // Navigation to the fault-paper view happens only when StartFaultExam reports
                    // true.
                    if (StartFaultExam())
                        ClickNavButton(btnFaultPapers);
                }
            }
        }

        private void btnChoises_Click(object sender, EventArgs e)
        {
            if (!CheckLogin())
                return;
            frmOptionChoise frmOptionChoise = new frmOptionChoise();
            // Cancelling the option dialog returns without opening an exercise.
            if (DialogResult.Cancel == frmOptionChoise.ShowDialog())
                return;
            try
            {
                // The recite option selects Recite mode, otherwise Exercise.
                new frmChoisesExercise(this, frmOptionChoise.SelectedMode, frmOptionChoise.SelectedTags, frmOptionChoise.SelectedCount, frmOptionChoise.ReciteMode ? ExamMode.Recite : ExamMode.Exercise).ShowDialog();
            }
            catch (Exception) { }
        }

        private void lnkLogin_LinkClicked(object sender, EventArgs e)
        {
            CheckLogin();
        }

        private void lnkReg_LinkClicked(object sender, EventArgs e)
        {
            frmLoginReg frm = new frmLoginReg(false, "");
            if (DialogResult.OK != frm.ShowDialog())
                return;

            Global.LoginUserName = frm.LoginUserName;
            Global.AvatarPath = frm.Avatar;
            // After registration the new user's ID is read back from the users table by the
            // escaped name.
            Global.LoginUserID = ExecuteScalar(string.Format("select ID from users where Name = '{0}'", SqlEscape(Global.LoginUserName)));
            Stream stream = HttpHelper.GetStream(Global.AvatarPath);
            // If the avatar stream cannot be decoded, both avatar boxes keep their old images and
            // the name labels and panels are still updated.
            try
            {
                Image image = Image.FromStream(stream);
                // Both avatar boxes are given the same Image instance.
                picAvantar2.Image = picAvantar.Image = image;
            }
            catch { }
            lblUsername2.Text = Global.LoginUserName;
            lblUserName.Text = Global.LoginUserName;
            pnlUser.Visible = true;
            pnlLogin.Visible = false;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void lblMenu_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens offset from the click point within lblMenu; a click at (80, 5) opens
            // it at (10, 15).
            mnuMain.Show(lblMenu, e.Location.X - 70, e.Location.Y + 10);
        }

        private void mnuSetting_Click(object sender, EventArgs e)
        {
            new frmSetting().ShowDialog();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            ClickNavButton(btnAbout);
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (DialogResult.Cancel == new MsgBox("确定要退出当前账户吗？", "提示", MessageBoxButtons.OKCancel, true).ShowDialog())
                return;
            ExecuteNonQuery(string.Format("insert into users (GetOutTestTime) values (getdate()) where ID='{0}'", SqlEscape(Global.LoginUserID)));
            Global.LoginUserName = "";
            Global.AccessToken = "";
            Global.AvatarPath = "";
            // During an exam, the paper list is navigated to while IsExaming is still true, and
            // the flag is cleared afterwards.
            if (Global.Subject.IsExaming)
            {
                ClickNavButton(btnPapers);
                Global.Subject.IsExaming = false;
            }
            lblUserName.Text = "";
            lblUsername2.Text = "";
            picAvantar.Image = null;
            picAvantar2.Image = null;
            pnlUser.Visible = false;
            pnlLogin.Visible = true;
            ClickNavButton(btnHome);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Choosing Cancel sets e.Cancel so the window stays open; otherwise a shutdown
            // statistic is recorded before the program exits.
            if (DialogResult.Cancel == new MsgBox("连接数据库错误，确定关闭练习器吗？", "提示", MessageBoxButtons.OKCancel, true).ShowDialog())
            {
                e.Cancel = true;
                return;
            }
            UserStatistics.Record(UserStatisticsType.ShutDown, Global.LoginUserID, "", "");
            Global.ExitProgram();
        }

        private void dgvFaultPapers_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The cursor is reset on every move and becomes a hand only over an icon cell.
            dgvFaultPapers.Cursor = Cursors.Default;
            if (dgvFaultPapers.Rows.Count <= 0)
                return;
            // A remembered index past the current row count is discarded without restoring any
            // images, because that row no longer exists.
            if (m_nLastdgvFaultPapersRowIndex >= dgvFaultPapers.Rows.Count)
            {
                m_nLastdgvFaultPapersRowIndex = -1;
                return;
            }

            // When the pointer leaves a row, that row's icons go back to their resting images.
            // s_redoLocked stays for a locked paper or during an exam.
            if ((m_nLastdgvFaultPapersRowIndex != e.RowIndex) && (m_nLastdgvFaultPapersRowIndex != -1))
            {
                CPaper oLastPaper = dgvFaultPapers.Rows[m_nLastdgvFaultPapersRowIndex].Tag as CPaper;
                (dgvFaultPapers[4, m_nLastdgvFaultPapersRowIndex] as DataGridViewImageCell).Value = (oLastPaper.NeedUnlock || Global.Subject.IsExaming) ? s_redoLocked : s_redo;
                (dgvFaultPapers[5, m_nLastdgvFaultPapersRowIndex] as DataGridViewImageCell).Value = s_delete;
                m_nLastdgvFaultPapersRowIndex = -1;
            }
            // Moving off the icon columns or onto the header returns here, after any earlier row
            // has already been restored.
            if (((e.ColumnIndex != 4) && (e.ColumnIndex != 5)) || (e.RowIndex == -1))
                return;

            dgvFaultPapers.Cursor = Cursors.Hand;
            // Hover images are set only when entering a new row. For example, moving from row 2
            // column 5 to row 3 column 4 restores row 2 and clears the index, gives row 3 column 4
            // its hover image, and then stores 3.
            if ((m_nLastdgvFaultPapersRowIndex != e.RowIndex) && (e.ColumnIndex == 5))
            {
                (dgvFaultPapers[e.ColumnIndex, e.RowIndex] as DataGridViewImageCell).Value = s_deleteHover;
            }
            CPaper oPaper = dgvFaultPapers.Rows[e.RowIndex].Tag as CPaper;
            if ((m_nLastdgvFaultPapersRowIndex != e.RowIndex) && (e.ColumnIndex == 4))
            {
                (dgvFaultPapers[e.ColumnIndex, e.RowIndex] as DataGridViewImageCell).Value = (oPaper.NeedUnlock || Global.Subject.IsExaming) ? s_redoLocked : s_redoHover;
            }
            // The index is recorded only while the pointer is over an icon cell, so the restore
            // step has a row to reset.
            m_nLastdgvFaultPapersRowIndex = e.RowIndex;
        }

        private void picAvantar_Click(object sender, EventArgs e)
        {
            // Statistics are loaded before the user centre panel is shown in place of the home
            // panel and both grids.
            ShowUserStatistics();
            pnlHome.Visible = false;
            dgvPapers.Visible = false;
            dgvFaultPapers.Visible = false;
            pnlUserCenter.Visible = true;
        }

        private void dgvPapers_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // While an exam runs, this grid gets no hover changes at all and its cursor is left
            // unchanged.
            if (Global.Subject.IsExaming)
                return;
            dgvPapers.Cursor = Cursors.Default;

            if ((e.RowIndex != m_nLastdgvPapersRowIndex) && (m_nLastdgvPapersRowIndex != -1))
            {
                CPaper oLastPaper = dgvPapers.Rows[m_nLastdgvPapersRowIndex].Tag as CPaper;
                (dgvPapers[5, m_nLastdgvPapersRowIndex] as DataGridViewImageCell).Value = (oLastPaper.NeedUnlock || Global.Subject.IsExaming) ? s_redoLocked : s_redo;
                m_nLastdgvPapersRowIndex = -1;
            }
            if ((e.ColumnIndex != 5) || (e.RowIndex == -1))
                return;

            dgvPapers.Cursor = Cursors.Hand;
            CPaper oPaper = dgvPapers.Rows[e.RowIndex].Tag as CPaper;
            (dgvPapers[e.ColumnIndex, e.RowIndex] as DataGridViewImageCell).Value = (oPaper.NeedUnlock || Global.Subject.IsExaming) ? s_redoLocked : s_redoHover;
            m_nLastdgvPapersRowIndex = e.RowIndex;
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string SqlEscape(object value)
        {
            string strValue = Convert.ToString(value);
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

    }
}
