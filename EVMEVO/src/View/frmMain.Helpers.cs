/*
 * Supplies the main window's constructor and the helpers its event handlers share: opening a paper
 * for practice, restarting the paper chosen in the fault-paper grid, refreshing the user-centre
 * chart, and running SQL on the user database. Both paper paths store the paper in
 * Global.Exam.Paper, hide this window, load the paper, then open frmExamMain with this form as
 * owner.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EVMEVO.BaseClass;

namespace EVMEVO.View
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 警告规则（滚动提示）
        /// </summary>
        List<WarnRules> lstRules = new List<WarnRules>();
        /// <summary>
        /// Both start at -1, which no DataGridView row index can equal, since rows count from 0.
        /// </summary>
        int m_nLastdgvPapersRowIndex = -1;
        int m_nLastdgvFaultPapersRowIndex = -1;
        /// <summary>
        /// 试卷列表的图标：重做（悬停、平时、锁定）和删除（悬停、平时）。图片资源名未给出，为空。
        /// </summary>
        static Image s_redoHover, s_redo, s_redoLocked, s_deleteHover, s_delete;

        public frmMain()
        {
            InitializeComponent();
            UserStatistics.Record(UserStatisticsType.Startup, Global.LoginUserID, "");
        }

        /// <summary>
        /// 切换到导航按钮对应的界面
        /// </summary>
        void ClickNavButton(Button b)
        {
            b.PerformClick();
        }

        /// <summary>
        /// 打开试卷练习；未登录或没有试卷时返回 false
        /// </summary>
        bool ShowPaper(CPaper paper)
        {
            if (paper == null || !Global.IsLogin(out _))
                return false;
            // A locked paper shows the unlock dialog first; any result other than OK returns true
            // without opening the paper.
            if (paper.NeedUnlock && DialogResult.OK != new frmUnlockTips().ShowDialog())
                return true;
            Global.Exam.Paper = paper;
            Hide();
            paper.Load();
            // ShowDialog returns only after the exam window closes; an unlocked subject gets
            // exercise mode, otherwise exam mode.
            new frmExamMain(this, Global.Subject.IsUnlocked ? ExamMode.Exercise : ExamMode.Exam).ShowDialog();
            return true;
        }

        /// <summary>
        /// 重做错题列表中选中的试卷
        /// </summary>
        bool StartFaultExam()
        {
            CPaper paper = dgvFaultPapers.CurrentRow == null ? null : dgvFaultPapers.CurrentRow.Tag as CPaper;
            if (paper == null)
                return false;
            Global.Exam.Paper = paper;
            Hide();
            paper.Load();
            // Always exercise mode. Show rather than ShowDialog means this returns as soon as the
            // window opens.
            new frmExamMain(this, ExamMode.Exercise).Show();
            return true;
        }

        /// <summary>
        /// 用户中心：各考点的正确率和练习次数
        /// </summary>
        void ShowUserStatistics()
        {
            picChart.Data = UserStatistics.GetTagsAccuracy(Global.LoginUserID);
            picChart.DataAll = UserStatistics.GetTagsPractiseCount(Global.LoginUserID);
            picChart.Invalidate();
        }

        void scrollLabel1_Click()
        {
            ShowWarnRule();
        }

        /// <summary>
        /// 执行SQL，失败时返回 0
        /// </summary>
        int ExecuteNonQuery(string sql)
        {
            try
            {
                return SQLiteUser.ExecuteSql(sql);
            }
            catch
            {
                // Any exception becomes 0, the same value a statement that changes no rows
                // returns.
                return 0;
            }
        }

        string ExecuteScalar(string sql)
        {
            // There is no catch here, so query errors reach the caller.
            return SQLiteUser.QueryOne(sql);
        }
    }
}
