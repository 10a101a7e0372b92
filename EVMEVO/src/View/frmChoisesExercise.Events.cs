/*
 * Event handlers for a quiz form that shows one question at a time in a web browser control and
 * keeps answer statistics. Clicking a numbered button loads the question on its first view and
 * navigates to its HTML. OnChoose records the choice and refreshes the counters. Question numbers
 * in m_nIndex are 1-based, and the 50 buttons show one page of questions, so question n uses
 * button slot (n-1)%50 and m_nButtonStartIndex tracks the page. m_bFromRBClick tells the like
 * checkbox handler whether a change came from the user or from code.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EVMEVO.UsrCtrl;
using EVMEVO.Subject;
using EVMEVO.BaseClass;

namespace EVMEVO.View
{
    public partial class frmChoisesExercise : Form 
    {
        private void Btn_Click(object sender, EventArgs e)
        {
            // The button text is the 1-based question number, so "7" selects Questions[6].
            m_nIndex = Convert.ToInt32((sender as Button).Text);
            CQuestion q = Questions[m_nIndex - 1];
            // The database is read only the first time a question is shown, using the first row
            // that matches its GUID; answers are shown at once only in Recite mode.
            if (!q.IsLoaded)
            {
                DataTable dt = SQLite.Query("SELECT * FROM T_CQuestion WHERE Name='" + SqlText(q.GUID) + "';");
                DataRow dr = dt.Rows[0];
                q.Index = m_nIndex;
                FillQuestion(q, dr);
                q.ShowAnswer = m_examMode == ExamMode.Recite;
            }
            wbChoises.Navigate(q.HTMLPath);
            // Prev is hidden on the first question and Next on the last.
            btnPrev.Visible = m_nIndex != 1;
            btnNext.Visible = m_nIndex != Questions.Count;
            m_lstBtn.ForEach(b => b.IsCurrent = false);
            if (rbIsLike.Visible)
            {
                // While the flag is false, rbIsLike_CheckedChanged returns early, so showing the
                // stored like state never calls ToggleLike.
                m_bFromRBClick = false;
                rbIsLike.Checked = q.IsLike;
                m_bFromRBClick = true;
                SetLikeControl(rbIsLike, q.IsLike);
            }
            wbChoises.Focus();
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a '...' SQL literal; null comes
            // back as null and concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        private void SetLikeControl(CheckBox cb, bool IsLike)
        {
            cb.Image = IsLike ? Resource1.like : Resource1.notlike;
            cb.Text = IsLike ? "已会" : "未会";
            cb.ForeColor = IsLike ? Color.FromArgb(254, 158, 20) : Color.Gray;
        }

        public void OnChoose(string option)
        {
            // The choice is upper-cased before it is stored and compared, so "b" matches an answer
            // of "B".
            Questions[m_nIndex - 1].UserAnswer = option.ToUpper();
            m_lstBtn[((m_nIndex - 1) % 50)].IsAnswered = true;

            if (Questions[m_nIndex - 1].Answer == option.ToUpper())
            {
                // Finish starts on a new thread only when a later question exists.
                if (m_nIndex < Questions.Count)
                    new System.Threading.Thread(new System.Threading.ThreadStart(Finish)).Start();
                m_lstBtn[((m_nIndex - 1) % 50)].IsCorrect = true;
                // With cbClearFault checked, a correct answer sets SelfAnswer=1 on this user's row
                // for the question.
                if (cbClearFault.Checked)
                {
                    SQLite.ExecuteSql("UPDATE T_CQuestion SET SelfAnswer=1 WHERE Name='" + SqlText(Questions[m_nIndex - 1].GUID) +
                        "' AND UserID = '" + SqlText(Global.LoginUserID) + "';");
                }
            }
            else
            {
                m_lstBtn[((m_nIndex - 1) % 50)].IsCorrect = false;
                // Every wrong attempt is recorded in the statistics, but the fault list keeps each
                // GUID only once.
                UserStatistics.Record(UserStatisticsType.FaultQuestion, Global.LoginUserID, "", Questions[m_nIndex - 1].GUID);
                if (!m_lstFaultQuestion.Contains(Questions[m_nIndex - 1].GUID))
                    m_lstFaultQuestion.Add(Questions[m_nIndex - 1].GUID);
            }

            // The counts use in-memory SelfAnswer values: 1 is right, 0 is wrong, and anything
            // from 0 up counts as answered. nAnswerCount is also read by timer1_Tick. For example,
            // 3 right out of 4 answered gives a ratio of 0.75, shown as "75.00%".
            int nRight = Questions.Count(q => q.SelfAnswer == 1);
            int nError = Questions.Count(q => q.SelfAnswer == 0);
            nAnswerCount = Questions.Count(q => q.SelfAnswer >= 0);

            float ratio = 0.0f;
            if (nAnswerCount > 0)
            {
                ratio = ((float)nRight) / (float)nAnswerCount;
            }
            lblProgress.Text = nAnswerCount + "/" + Questions.Count;
            lblRight.Text = nRight.ToString();
            lblError.Text = nError.ToString();
            if (nRight > 0)
                lblRatio.Text = ratio.ToString("0.00%");
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            m_nIndex--;
            int nIndex = m_nIndex;
            // When moving back from 51 with the page starting at 51, m_nIndex becomes 50, and
            // 50%50==0 triggers a page up. The saved index is then restored, and slot 49 is
            // clicked, which is question 50.
            if (m_nIndex % 50 == 0 && m_nButtonStartIndex > 50)
                btnPageUp.PerformClick();
            m_nIndex = nIndex;

            m_lstBtn[(m_nIndex - 1) % 50].PerformClick();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            m_nIndex++;
            // When moving forward from 50 with the page starting at 1, m_nIndex becomes 51, which
            // is at least 1+50, so the form pages down and clicks slot 0.
            if (m_nIndex >= m_nButtonStartIndex + 50)
                btnPageDown.PerformClick();

            m_lstBtn[(m_nIndex - 1) % 50].PerformClick();
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            string info = string.Format("您已训练完此部分，正确率 {0}, 坚持{1}, 对{2}题, 错{3}题, 正确率{4}, 速度{5}。", lblProgress.Text, lblTmr.Text,
                    lblRight.Text, lblError.Text, lblRatio.Text, lblSpeed.Text);
            // The timer is paused while the dialog is open and resumes if the user cancels.
            timer1.Stop();
            if (DialogResult.OK != new MsgBox("早停恭喜！" + info, "早停确认", MessageBoxButtons.OKCancel, true).ShowDialog())
            {
                timer1.Start();
                return;
            }
            // After confirmation, the form deletes this user's rows for the wrong-answer GUIDs,
            // resets SelfAnswer to -1 and closes.
            Questions.ForEach(q => q.NotMarked = false);
            m_lstFaultQuestion.ForEach(s => SQLite.Query("DELETE FROM T_CQuestion WHERE Name='" + SqlText(s) + "' AND UserID = '" + SqlText(Global.LoginUserID) + "';"));
            UserStatistics.Record(UserStatisticsType.ModuleExerciseEnd, Global.LoginUserID, "", "");
            Questions.ForEach(q => q.SelfAnswer = -1);
            Close();
        }

        private void wbChoises_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The script only defines test(); it sets oncopy to preventEvent on the user-correct
            // and user-comment elements.
            string test = "function test() { " +
                    "document.getElementsByClassName('user-correct')[0].oncopy = preventEvent; " +
                    "document.getElementsByClassName('user-comment')[0].oncopy = preventEvent; ";
            CQuestion q = Questions[m_nIndex - 1];
            // For questions where marking is disabled, the answer block and every element with the
            // question's TaskClassName also block copying, and showTask runs on mousedown.
            if (q.IsMarkDisabled())
            {
                test += "document.getElementsByClassName('answer')[0].oncopy = preventEvent; " +
                        "var tags = document.getElementsByClassName('" + q.TaskClassName + "'); " +
                        "for (i=0; i<tags.length; i=i+1) " +
                        "{   tags[i].oncopy = preventEvent; tags[i].onmousedown=showTask;} "; //设置复制响应事件
            }
            test += "}";
            // Runs the script text in the loaded page, which defines test() there. The
            // getElementsByClassName lookups assume elements with those classes exist in the page.
            wbChoises.Document.InvokeScript("eval", new object[] { test });
            wbChoises.Focus();
        }

        bool ToggleLike(string guid)
        {
            // Passes a lookup, an insert with fixed default values, and a delete for this question
            // and user. Its bool result decides whether the local like state flips.
            return SQLite.UpdateOrInsert(
                "SELECT * FROM T_CQuestion WHERE Name='" + SqlText(guid) + "' AND UserID = '" + SqlText(Global.LoginUserID) + "';",
                "INSERT INTO T_CQuestion VALUES ('" + SqlText(guid) + "', 'Self', 'Self', '', '', '', '', '', '',0,0, '','" + SqlText(Global.LoginUserID) +
                    "','',1,-1,0,0,'2000-1-1 00:01:01','2000-1-1 00:01:01');",
                "DELETE FROM T_CQuestion WHERE Name='" + SqlText(guid) + "' AND UserID = '" + SqlText(Global.LoginUserID) + "';");
        }

        private void rbIsLike_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes made by the user reach the database.
            if (m_bFromRBClick)
            {
                if (!ToggleLike(Questions[m_nIndex - 1].GUID))
                {
                    return;
                }
            }
            else
                return;
            // The local star state and the checkbox look change only after ToggleLike reports
            // success.
            Questions[m_nIndex - 1].IsLike = !Questions[m_nIndex - 1].IsLike;
            SetLikeControl(rbIsLike, Questions[m_nIndex - 1].IsLike);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick adds one to nSecond. Speed is seconds per answered question, so 90 ticks
            // over 30 answers shows "3.0 秒/题".
            nSecond += 1;
            lblTmr.Text = new TimeSpan(0, 0, nSecond).ToString();
            if (nAnswerCount > 0)
            {
                lblSpeed.Text = ((float)nSecond / (float)nAnswerCount).ToString("0.0 秒/题");
            }
        }

        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // The page start moves by one block of 50, then PageUpDown refreshes the buttons.
            m_nButtonStartIndex -= 50;
            PageUpDown();
        }

        private void btnPageDown_Click(object sender, EventArgs e)
        {
            m_nButtonStartIndex += 50;
            PageUpDown();
        }

        private void btnErrQuestion_Click(object sender, EventArgs e)
        {
            new frmReback(Questions[m_nIndex - 1].GUID).ShowDialog();
        }

        private void lblMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else
                this.WindowState = FormWindowState.Maximized;
            // The resize grip is hidden while the form is maximized.
            SizeableCtrl.Visible = !(this.WindowState == FormWindowState.Maximized);
        }

        private void lblMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void cbHideSpeed_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the timer panel is hidden and the checkbox text switches to offer
            // showing it again.
            pnlTimer.Visible = !cbHideSpeed.Checked;
            cbHideSpeed.Text = cbHideSpeed.Checked ? "显示速度" : "隐藏速度";
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base Form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
