/*
 * Drives the main window's navigation: a login gate, two grids of papers, the home panel, and
 * opening a paper for an exam or review. Handlers share state through Global, chiefly
 * Global.Subject for the paper lists and Global.Exam.Paper for the paper about to be loaded.
 * CheckLogin runs before the exam flows and, on success, fills the user panel. Each grid row keeps
 * its CPaper in Tag, which the double-click handler reads back before loading the paper and
 * opening the exam window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.Properties;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View {
    public partial class frmMain : Form {
        /// <summary>
        /// Returns true at once if already logged in. Otherwise it opens the login dialog with a
        /// message, returns false only when that dialog isn't OK, and copies the avatar path and
        /// user name into Global.
        /// </summary>
        bool CheckLogin() {
            if (Global.IsLogin(out var error))
                return true;
            error = "登录数据更新失败。\n请登录后查看您的成绩及错题。";
            var loginReg = new frmLoginReg(true, error);
            if (DialogResult.OK != loginReg.ShowDialog())
                return false;
            Global.AvatarPath = loginReg.Avatar;
            Global.LoginUserName = loginReg.LoginUserName;
            if (!Global.IsLogin(out error))
                return true;
            // Rebuilds the paper list so the progress and score columns show the now logged-in
            // user's values instead of zeros.
            if (Global.Subject.IsDrivingTest)
                btnPapers.PerformClick();
            var s = Global.AvatarPath.GetStream();
            // A failed avatar decode is ignored and the old images stay, but the name labels and
            // panels are still updated.
            try {
                var avatar = Image.FromStream(s);
                picAvantar.Image = avatar;
                picAvantar2.Image = avatar;
            }
            catch { }
            lblUsername2.Text = Global.LoginUserName;
            lblUserName.Text = Global.LoginUserName;
            pnlUser.Show();
            pnlLogin.Hide();
            return true;
        }

        #region 导航按钮
        /// <summary>
        /// The login gate comes first, then the paper name chosen in frmOption is resolved, loaded
        /// and passed to the confirm dialog with this form as owner.
        /// </summary>
        private void btnExam_Click(object sender, EventArgs e) {
            if (!CheckLogin())
                return;
            var frm = new frmOption();
            if (DialogResult.Cancel == frm.ShowDialog())
                return;
            Hide();
            // First throws InvalidOperationException when no new paper has that name, so the
            // search falls back to the regular papers.
            try { Global.Exam.Paper = Global.Subject.NewPapers.First(p => p.Name == frm.SelectedValue); }
            catch (InvalidOperationException) { Global.Exam.Paper = Global.Subject.Papers.First(p => p.Name == frm.SelectedValue); }
            Global.Exam.Paper.Load();
            new frmExamConfirm(this, false).ShowDialog();
        }

        /// <summary>
        /// Any error opening the website is ignored.
        /// </summary>
        private void btnWebsite_Click(object sender, EventArgs e) { try { WebSite.Goto(Global.Website); } catch { } }

        private void btnPapers_Click(object sender, EventArgs e) {
            pnlUserCenter.Hide();
            pnlHome.Hide();
            dgvFaultPapers.Hide();
            dgvPapers.Show();
            dgvPapers.Rows.Clear();
            // The counter i runs across both loops, so with 3 regular papers the first new paper
            // is numbered 4.
            var i = 1;
            // Without a login, progress and score show 0 rather than stored values.
            var isLogin = Global.IsLogin(out var _);
            var j = 0;
            while (j < Global.Subject.PaperCount) {
                var row = new DataGridViewRow();
                var cPaper = Global.Subject.Papers[j];
                row.Tag = cPaper;
                row.Height = 38;
                // Cell order must match the grid's column order: number, name, price, progress,
                // score, redo icon (locked or examining, or open).
                row.CreateCells(dgvPapers, i++.ToString(), cPaper.Name, cPaper.Price,
                    isLogin ? cPaper.PrectiseCount : 0f,
                    isLogin ? cPaper.HighestScore : 0,
                    cPaper.NeedUnlock || Global.Subject.IsExaming ? s_redoLocked : s_redo);
                dgvPapers.Rows.Add(row);
                ++j;
            }
            var k = 0;
            // New papers follow the regular ones in the same grid and use the same cell layout.
            while (k < Global.Subject.NewPaperCount) {
                var row = new DataGridViewRow();
                var cPaper = Global.Subject.NewPapers[k];
                row.Tag = cPaper;
                row.Height = 38;
                row.CreateCells(dgvPapers, i++.ToString(), cPaper.Name, cPaper.Price,
                    isLogin ? cPaper.PrectiseCount : 0f,
                    isLogin ? cPaper.HighestScore : 0,
                    cPaper.NeedUnlock || Global.Subject.IsExaming ? s_redoLocked : s_redo);
                dgvPapers.Rows.Add(row);
                ++k;
            }
            dgvPapers.Refresh();
        }

        private void btnFiles_Click(object sender, EventArgs e) { Global.ExportWord(); }

        private void btnFaultPapers_Click(object sender, EventArgs e) {
            pnlHome.Hide();
            pnlUserCenter.Hide();
            dgvPapers.Hide();
            dgvFaultPapers.Show();
            dgvFaultPapers.Rows.Clear();
            var n = 1;
            // Single quotes in the user ID are doubled so the value stays inside an SQL string
            // literal.
            var dt = SQLiteUser.Query(string.Concat("", (int)Global.Subject.Type, "", (Global.LoginUserID ?? "").Replace("'", "''"), ""));
            // Rows are built only when the query returned a table and the subject has at least one
            // paper.
            if (!dt.IsNull() && (Global.Subject.NewPapers.Length != 0 || Global.Subject.Papers.Length != 0)) {
                for (var i = 0; i < dt.Rows.Count; i++) {
                    var row = new DataGridViewRow();
                    CPaper cPaper = null;
                    // New papers are searched first, then regular ones; a record matching neither
                    // is skipped, and n rises only for added rows, so numbering has no gaps.
                    try { cPaper = Global.Subject.NewPapers.First(p => p.Name == dt.Rows[i][""].ToString()); }
                    catch { }
                    if (cPaper == null && Global.Subject.Papers.Length != 0) {
                        try { cPaper = Global.Subject.Papers.First(p => p.Name == dt.Rows[i][""].ToString()); }
                        catch { }
                    }
                    if (cPaper == null)
                        continue;
                    row.Tag = cPaper;
                    row.Height = 38;
                    var dataRow = dt.Rows[i];
                    row.CreateCells(dgvFaultPapers, n++.ToString(),
                        dataRow[""].ToString(),
                        dataRow[""].ToString(),
                        dataRow[""].ToString(),
                        cPaper.NeedUnlock || Global.Subject.IsExaming ? s_redoLocked : s_redo,
                        Resources.ReviewText);
                    dgvFaultPapers.Rows.Add(row);
                }
            }
            dgvFaultPapers.Refresh();
        }

        private void btnHome_Click(object sender, EventArgs e) {
            pnlHome.Show();
            dgvFaultPapers.Hide();
            pnlUserCenter.Hide();
            dgvPapers.Hide();
        }
        #endregion

        #region 成绩与错题
        /// <summary>
        /// The login check runs before the index checks, so even a header double-click can prompt a
        /// login; only column 1 of a data row goes on.
        /// </summary>
        private void dgvFaultPapers_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (!CheckLogin())
                return;
            if (e.RowIndex == -1 || e.ColumnIndex == 5)
                return;
            if (e.ColumnIndex != 1)
                return;
            // The CPaper was placed in Tag by btnFaultPapers_Click.
            Global.Exam.Paper = dgvFaultPapers.Rows[e.RowIndex].Tag as CPaper;
            if (!Global.Subject.IsDrivingTest) {
                // A locked paper needs an OK from the unlock tips dialog. Otherwise statistics
                // must upload, and then the list is reloaded.
                if (Global.Exam.Paper.NeedUnlock) {
                    var q = new frmUnlockTips();
                    if (DialogResult.OK != q.ShowDialog())
                        return;
                }
                else {
                    if (!UserStatistics.Upload())
                        return;
                    btnFaultPapers.PerformClick();
                }
            }
            else
                new MsgBox("为确保您的成绩及时准确的上传，仅考模拟考试。", "", MessageBoxButtons.OK, true).ShowCountDown(4);
            if (Global.NeedUnlockCode())
                new MsgBox("该试卷需补充解锁码。解锁成功后所有用户可获得永久学习和考核权限。", "提示", MessageBoxButtons.OK, true).ShowCountDown();
            Hide();
            Global.Exam.Paper.Load();
            // An unlocked subject opens in exercise mode, otherwise in exam mode.
            var unlocked = Global.Subject.IsUnlocked;
            new frmExamMain(this, unlocked ? ExamMode.Exercise : ExamMode.Exam).ShowDialog();
        }
        #endregion
    }
}
