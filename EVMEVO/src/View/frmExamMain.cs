/*
 * Runs one sitting of the current paper. Loading starts Global.Exam, unpacks the attachments into
 * a temp folder and splits the questions into a choice list and operation questions, one per tab.
 * The choice tab steps through m_lstChoise by m_nIndex; each question page is HTML shown in
 * wbOperation, and DocumentCompleted wires the choice options to UserAnswer. In Exam mode, leaving
 * begun choices for an operation tab ends the choice section. Closing scores the paper once,
 * records statistics and hands control to the confirmation or main form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View
{
    /// <summary>
    /// 考试主界面：选择题部分和 Word、Excel、PowerPoint 操作题
    /// </summary>
    public partial class frmExamMain : Form
    {
        private frmMain m_frmMain;
        private ExamMode m_mode;
        private List<CQuestion> m_lstChoise;
        private List<CQuestion> m_lstOper;
        /// <summary>
        /// -1 until the choice section is begun; afterwards the position in m_lstChoise.
        /// </summary>
        private int m_nIndex = -1;
        /// <summary>
        /// Question whose page is showing; null while the choice intro panel is up.
        /// </summary>
        private CQuestion m_current;
        /// <summary>
        /// Set by the first FormClosing so scoring and recording happen once.
        /// </summary>
        private bool m_bFinished;

        private System.ComponentModel.IContainer components;
        private Button btnBeginChoise, btnViewAnswer, btnStartApp, btnNext, btnPre, btnOpenRaw, btnKSWJJ, btnViewWeChatVideo, btnViewVideo, btnNext2, btnPre2;
        private Label label1, label2, label3, label4, label5;
        private WebBrowser wbOperation;
        private Panel pnlChoise, pnlWeChatCode;
        private SplitContainer splitContainer1, splitContainer2;
        private CheckBox cbTopMost;
        private FlatButton lblMax, lblMin, lblClose, btnErrQuestion;
        private RadioButton rbChoise, rbOper1, rbOper2, rbOper3;
        private ContextMenuStrip msTools;
        private ToolStripMenuItem mnuOper1, mnuOper2, mnuOper3;
        private PictureBox SizeableCtrl, picWeChatCode;

        public frmExamMain(frmMain frm, ExamMode mode)
        {
            InitializeComponent();
            m_frmMain = frm;
            m_mode = mode;
            // Dragging in splitContainer1.Panel1 moves the form and dragging SizeableCtrl resizes
            // it.
            DragableControlHelper.MakeDragable(splitContainer1.Panel1, this);
            new SizeableCtrlControl(SizeableCtrl, this);
        }

        private CPaper Paper
        {
            get { return Global.Exam.Paper; }
        }

        #region 设计器用到的文字、颜色和图片
        /// <summary>
        /// Passes the id to btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA and returns its string.
        /// </summary>
        private static string GetString(int id)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        private static Color ButtonForeColor() { return Color.White; }
        private static Color NavBackColor() { return SystemColors.Control; }
        private static Color NavForeColor() { return SystemColors.ControlText; }
        private static Color StartAppForeColor() { return SystemColors.ControlText; }
        private static Color ErrQuestionForeColor() { return Color.White; }
        private static Image TopMostImage() { return Resource1.nontop; }
        private static Image ChoiseImage() { return Resource1.Choises; }
        private static Image Oper1Image() { return Resource1.WordOper; }
        private static Image Oper2Image() { return Resource1.ExcelOper; }
        private static Image Oper3Image() { return Resource1.PPTOper; }
        private static Image StartAppImage() { return Resource1.tools; }
        private static Image NextImage() { return Resource1.next; }
        private static Image PreImage() { return Resource1.pre; }
        private static Image OpenRawImage() { return Resource1.raw; }
        private static Image KSWJJImage() { return Resource1.kswjj; }
        private static Image WeChatVideoImage() { return Resource1.wechat; }
        private static Image ErrQuestionNormalImage() { return Resource1.faultfind; }
        private static Image ErrQuestionHoverImage() { return Resource1.faultfind_hover; }
        private static Image ErrQuestionDownImage() { return Resource1.faultfind_down; }
        private static Image SizeableImage() { return Resource1.size; }
        private static Cursor SizeableCursor() { return Cursors.SizeNWSE; }
        #endregion

        private void frmExamMain_Load(object sender, EventArgs e)
        {
            // IsExaming stays true until FormClosing resets it.
            Global.Subject.IsExaming = true;
            // 考生文件夹：GetAttaches 会先删除它，所以用本程序专用的目录
            string folder = Path.Combine(Path.GetTempPath(), "EVMEVO", "KSWJJ");
            // Option and question order follow the two settings, and Recite mode is passed as the
            // last flag.
            Global.Exam.Start(folder, Settings.Default.QuesItemSeqInOrder, Settings.Default.QuestionSeqInOrder, m_mode == ExamMode.Recite);
            try
            {
                // An IOException while unpacking is ignored, so the exam proceeds even when
                // unpacking fails.
                Paper.GetAttaches(folder);
            }
            catch (IOException)
            {
            }
            UserStatistics.Record(UserStatisticsType.ModuleExamStart, Global.LoginUserID, "");
            // Choice questions go to one list and every other type to the operation list, each
            // keeping the paper's order.
            m_lstChoise = Paper.Questions.Where(q => q.Type == QuestionType.Choises).ToList();
            m_lstOper = Paper.Questions.Where(q => q.Type != QuestionType.Choises).ToList();
            List<QuestionType2Score> types = Paper.GetQuestionType();
            RadioButton[] rbOpers = { rbOper1, rbOper2, rbOper3 };
            ToolStripMenuItem[] mnuOpers = { mnuOper1, mnuOper2, mnuOper3 };
            // types[0] names the choice tab, while types[i + 1] names the i-th operation tab and
            // its menu entry. GetQuestionType is therefore expected to list the choice type first
            // and must not be empty.
            rbChoise.Text = types[0].TypeName;
            for (int i = 0; i < rbOpers.Length; i++)
            {
                // A tab and its menu entry show only when an operation question exists at that
                // position. With two operation questions, rbOper3 and mnuOper3 are hidden, which
                // keeps the tab handler and StartApp within m_lstOper.
                rbOpers[i].Visible = mnuOpers[i].Visible = i < m_lstOper.Count;
                if (i + 1 < types.Count)
                {
                    rbOpers[i].Text = types[i + 1].TypeName;
                    mnuOpers[i].Text = types[i + 1].AppName;
                }
            }
            // 只有练习模式能看答案
            btnViewAnswer.Visible = btnViewVideo.Visible = m_mode != ExamMode.Exam;
            // The handler is also called directly because setting Checked to true raises no event
            // when it was already true; running it twice is harmless while m_nIndex is -1.
            rbChoise.Checked = true;
            rbChoise_CheckedChanged(rbChoise, EventArgs.Empty);
        }

        private void rbChoise_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbChoise.Checked)
                return;
            // Returning to the tab resumes the question last shown, unless the choice section has
            // ended.
            if (m_nIndex >= 0 && !Global.Exam.IsChoisesEnd)
            {
                ShowChoise();
                return;
            }
            // Otherwise the intro panel returns, with Begin disabled once IsChoisesEnd is set.
            m_current = null;
            wbOperation.Hide();
            pnlChoise.Show();
            btnBeginChoise.Enabled = !Global.Exam.IsChoisesEnd;
            EnableNavigation(false);
        }

        /// <summary>
        /// 开始选择题
        /// </summary>
        private void btnBeginChoise_Click(object sender, EventArgs e)
        {
            if (m_lstChoise.Count == 0)
                return;
            // Begin always restarts from the first choice question.
            m_nIndex = 0;
            ShowChoise();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The index stays within 0..Count-1; at either end the same question is simply shown
            // again.
            if (m_nIndex < m_lstChoise.Count - 1)
                m_nIndex++;
            ShowChoise();
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            if (m_nIndex > 0)
                m_nIndex--;
            ShowChoise();
        }

        private void ShowChoise()
        {
            ShowQuestion(m_lstChoise[m_nIndex]);
            // Both button pairs keep the same state; with 5 questions at index 4, Next is disabled
            // and Pre enabled.
            btnPre.Enabled = btnPre2.Enabled = m_nIndex > 0;
            btnNext.Enabled = btnNext2.Enabled = m_nIndex < m_lstChoise.Count - 1;
        }

        private void ShowQuestion(CQuestion q)
        {
            // m_current is set before Navigate so DocumentCompleted sees the question the page
            // belongs to.
            m_current = q;
            pnlChoise.Hide();
            wbOperation.Show();
            // With no HTMLPath the browser is shown without loading a new page.
            if (q.HTMLPath != null)
                wbOperation.Navigate(q.HTMLPath);
        }

        private void EnableNavigation(bool enabled)
        {
            btnPre.Enabled = btnNext.Enabled = btnPre2.Enabled = btnNext2.Enabled = enabled;
        }

        /// <summary>
        /// 操作题选项卡（rbOper1~3 共用）
        /// </summary>
        private void rbOper1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
                return;
            // 考试模式下离开已开始的选择题，选择题部分即结束
            if (m_mode == ExamMode.Exam && m_nIndex >= 0)
                Global.Exam.IsChoisesEnd = true;
            // Maps the sender to 0, 1 or 2; any radio button other than rbOper1 or rbOper2 counts
            // as the third.
            int n = rb == rbOper1 ? 0 : rb == rbOper2 ? 1 : 2;
            ShowQuestion(m_lstOper[n]);
            // Each operation question is one page, so Pre and Next are switched off.
            EnableNavigation(false);
        }

        /// <summary>
        /// 选择题页面：点击选项即作答
        /// </summary>
        private void wbOperation_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The question is captured here so the click handlers keep updating it even after
            // m_current changes.
            CQuestion q = m_current;
            if (q == null || q.Type != QuestionType.Choises || wbOperation.Document == null)
                return;
            // Each TABLE element is treated as one option that carries its letter in a letter
            // attribute.
            HtmlElementCollection options = wbOperation.Document.GetElementsByTagName("TABLE");
            foreach (HtmlElement option in options)
            {
                string letter = option.GetAttribute("letter");
                // Marking the stored answer restores the highlight when a question is shown again.
                option.SetAttribute("className", letter == q.UserAnswer ? "selected" : "");
                // A click stores the option's letter and gives the selected class to that option
                // only; letter and option are new on each iteration, so each handler keeps its
                // own.
                option.Click += delegate
                {
                    q.UserAnswer = letter;
                    foreach (HtmlElement other in options)
                        other.SetAttribute("className", other == option ? "selected" : "");
                };
            }
        }

        /// <summary>
        /// 显示答案和解析
        /// </summary>
        private void btnViewAnswer3_Click(object sender, EventArgs e)
        {
            if (wbOperation.Document == null)
                return;
            foreach (HtmlElement div in wbOperation.Document.GetElementsByTagName("DIV"))
            {
                // Clearing the inline Style reveals each DIV with class correctanswer on the page
                // currently loaded.
                if (div.GetAttribute("className") == "correctanswer")
                    div.Style = "";
            }
        }

        private void btnStartApp_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens at the click point, given relative to the button.
            msTools.Show(btnStartApp, e.Location);
        }

        /// <summary>
        /// Numbering starts at 1 because entry 0 of GetQuestionType is the choice type.
        /// </summary>
        private void mnuOper1_Click(object sender, EventArgs e) { StartApp(1); }
        private void mnuOper2_Click(object sender, EventArgs e) { StartApp(2); }
        private void mnuOper3_Click(object sender, EventArgs e) { StartApp(3); }

        /// <summary>
        /// 用对应的 Office 程序打开考生文件夹中的答题文件
        /// </summary>
        private void StartApp(int n)
        {
            try
            {
                // n indexes GetQuestionType directly and m_lstOper as n - 1, so n 2 runs
                // types[2].Exepath on the second operation question's answer file. The path is
                // quoted so spaces in it survive.
                Process.Start(Paper.GetQuestionType()[n].Exepath, "\"" + BaseClass.Environment.BaseFolder + "\\" + m_lstOper[n - 1].AnswerFileName + "\"");
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing program, appears in a message box that closes
                // itself after four seconds.
                new MsgBox(ex.Message, "", MessageBoxButtons.OK, true).ShowCountDown(4);
            }
        }

        /// <summary>
        /// 打开考生文件夹
        /// </summary>
        private void btnKSWJJ_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder path is quoted so spaces in it survive.
                Process.Start("explorer.exe", "\"" + BaseClass.Environment.BaseFolder + "\"");
            }
            catch (Exception ex)
            {
                new MsgBox(ex.Message, "", MessageBoxButtons.OK, true).ShowCountDown(4);
            }
        }

        private void btnOpenRaw_Click(object sender, EventArgs e)
        {
            string path = BaseClass.Environment.BaseFolder;
            // Falls back to the folder itself when no question is showing or the question has no
            // answer file.
            if (m_current != null && !string.IsNullOrEmpty(m_current.AnswerFileName))
                path += "\\" + m_current.AnswerFileName;
            new frmExamRaw(path).Show();
        }

        private void btnViewVideo_Click(object sender, EventArgs e)
        {
            // Does nothing without a current question and video path; otherwise Process.Start
            // opens the path.
            if (m_current != null && !string.IsNullOrEmpty(m_current.VideoPath))
                Process.Start(m_current.VideoPath);
        }

        private void btnViewWeChatVideo_Click(object sender, EventArgs e)
        {
            // BringToFront keeps the panel above the browser each time it is toggled.
            pnlWeChatCode.Visible = !pnlWeChatCode.Visible;
            pnlWeChatCode.BringToFront();
        }

        private void picWeChatCode_Click(object sender, EventArgs e)
        {
            pnlWeChatCode.Hide();
        }

        private void pnlWeChatCode_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel solid border in RGB 52, 177, 190.
            ControlPaint.DrawBorder(e.Graphics, pnlWeChatCode.ClientRectangle, Color.FromArgb(52, 177, 190), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 选中的选项卡下加一条线
        /// </summary>
        private void rbChoise_Paint(object sender, PaintEventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // A 3-pixel white bar along the bottom edge marks whichever radio button raising this
            // event is checked.
            if (rb.Checked)
                e.Graphics.FillRectangle(Brushes.White, 0, rb.Height - 3, rb.Width, 3);
        }

        private void btnErrQuestion_Click(object sender, EventArgs e)
        {
            // With no question showing, the feedback form gets null as the GUID.
            new frmReback(m_current == null ? null : m_current.GUID).ShowDialog();
        }

        private void cbTopMost_CheckedChanged(object sender, EventArgs e)
        {
            TopMost = cbTopMost.Checked;
            cbTopMost.Image = cbTopMost.Checked ? Resource1.topmost : Resource1.nontop;
        }

        private void lblMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void lblMax_Click(object sender, EventArgs e)
        {
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            // The resize grip is hidden while maximized, and MakeDragable's handler ignores drags
            // then too.
            SizeableCtrl.Visible = WindowState != FormWindowState.Maximized;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 交卷：评分、记录统计，考试模式显示结束页，否则回到主界面
        /// </summary>
        private void frmExamMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bFinished)
                return;
            m_bFinished = true;
            // 读取 IsAnswered 会确定操作题的答案文件
            Paper.Questions.ForEach(q => { bool answered = q.IsAnswered; });
            // Score is read only after every question's IsAnswered has been touched.
            float score = Global.Exam.Score;
            // The invariant culture stores 87.5 as "87.5" whatever the locale, and the paper's
            // GUID goes with it.
            UserStatistics.Record(UserStatisticsType.Score, Global.LoginUserID, score.ToString(CultureInfo.InvariantCulture), Paper.GUID);
            UserStatistics.Record(UserStatisticsType.ModuleExamEnd, Global.LoginUserID, "");
            Global.Subject.IsExaming = false;
            // Exam mode hands over to frmExamConfirm, which receives the main form; other modes
            // show the main form directly.
            if (m_mode == ExamMode.Exam)
                new frmExamConfirm(m_frmMain, true).Show();
            else
                m_frmMain.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
