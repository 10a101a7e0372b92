/*
 * Shows a read-only text report on the current exam paper and shows the given main form again once
 * closed. The report is built once, in the constructor, from Global.Exam.Paper. That paper must be
 * set before the form is created, and later answer changes do not appear.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EVMEVO.BaseClass;

namespace EVMEVO.View
{
    /// <summary>
    /// 查看答案：每道题的得分、用户答案、标准答案和错误提示；关闭后回到主界面
    /// </summary>
    public class frmAnswers : Form
    {
        private frmMain m_frmMain;
        private TextBox tbAnswers;

        public frmAnswers(frmMain frm)
        {
            m_frmMain = frm;
            Text = "查看答案";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 480);
            tbAnswers = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = AnswersText() };
            Button btnBack = new Button { Text = "返回", Dock = DockStyle.Bottom, Height = 32 };
            btnBack.Click += delegate { Close(); };
            // tbAnswers is added before the docked button, so it is laid out last and fills
            // whatever space the bottom button leaves.
            Controls.Add(tbAnswers);
            Controls.Add(btnBack);
            CancelButton = btnBack;
            FormClosed += delegate { m_frmMain.Show(); };
        }

        private static string AnswersText()
        {
            CPaper paper = Global.Exam.Paper;
            StringBuilder sb = new StringBuilder();
            // total is the sum of UserScore over all questions; scores of 2 and 0.5 give 2.5,
            // shown in the header against paper.TotalScore.
            float total = 0;
            foreach (CQuestion q in paper.Questions)
            {
                float score = q.UserScore;
                total += score;
                sb.Append(q.Index + ". " + BaseClass.Utility.GetTypeName(q.Type) + "  得分 " + score + " / " + q.Score);
                sb.Append("  您的答案：" + q.UserAnswer + "  标准答案：" + q.Answer + "\r\n");
                // Each ErrDesc entry gets its own indented line; ErrDesc must not be null.
                foreach (object tip in q.ErrDesc)
                {
                    sb.Append("    " + tip + "\r\n");
                }
            }
            return paper.Name + "    总分 " + total + " / " + paper.TotalScore + "\r\n" + "\r\n" + sb;
        }
    }
}
