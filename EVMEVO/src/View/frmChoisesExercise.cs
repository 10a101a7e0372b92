/*
 * Runs a Windows Forms exercise window for multiple-choice questions. The constructor loads the
 * questions from SQLite through GetDBQuestions, using the chosen mode and count, and FillQuestion
 * attaches each question's options. A WebBrowser shows the content and can call back into the
 * form's public members. A grid of numbered buttons, up to 50 per page, lets the user jump between
 * questions. PageUpDown rebuilds that grid on Load and sets the paging buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.UsrCtrl;

namespace EVMEVO.View
{
    [ComVisible(true)]
    public partial class frmChoisesExercise : Form
    {
        /// <summary>
        /// Fields are reset before InitializeComponent. Questions are loaded here, so the list is
        /// already filled when the Load handler builds the buttons.
        /// </summary>
        public frmChoisesExercise(frmMain frm, ChoiseMode choiseMode, string SelectedTags, int nCount, ExamMode examMode = ExamMode.Exercise)
        {
            m_nIndex = -1;
            m_frmParent = null;
            Questions = null;
            m_SelectedTags = null;
            m_lstBtn = new List<RoundButtonForExam>();
            m_nButtonStartIndex = 1;
            m_lstFaultQuestion = new List<string>();
            nAnswerCount = 0;
            m_bFromRBClick = true;
            nSecond = 0;
            components = null;
            InitializeComponent();
            // Setting ObjectForScripting to the form lets scripts in the page call its public
            // members; this needs the ComVisible attribute on the class.
            wbChoises.ObjectForScripting = this;
            m_frmParent = frm;
            m_examMode = examMode;
            m_SelectedTags = SelectedTags;
            lblCaption.Text = Global.Subject.Name;
            new SizeableCtrlControl(SizeableCtrl, this);
            DragableControlHelper.MakeDragable(pnlTitle, this);
            Questions = new List<CQuestion>();
            GetDBQuestions(choiseMode, nCount);
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }

        /// <summary>
        /// Builds the query text for the mode and appends nCount unless it is -1, which means no
        /// limit. A count of -1 also changes how the results are turned into questions below.
        /// </summary>
        protected void GetDBQuestions(ChoiseMode choiseMode, int nCount)
        {
            string source;
            if (choiseMode == ChoiseMode.All)
            {
                source = Global.AllChoiseSQL() + "" + (nCount == -1 ? "" : "" + nCount);
            }
            else if (choiseMode == ChoiseMode.Like)
            {
                source = Global.LikeChoiseSQL() + "" + (nCount == -1 ? "" : "" + nCount);
            }
            else if (choiseMode == ChoiseMode.Fault)
            {
                source = Global.FaultChoiseSQL() + "" + (nCount == -1 ? "" : "" + nCount);
            }
            else if (m_SelectedTags.Length > 0)
            {
                source = Global.TagsChoiseSQL(m_SelectedTags) + "" + (nCount == -1 ? "" : "" + nCount);
            }
            else
            {
                source = "";
            }

            DataTable item = SQLite.Query(source);
            // When the query yields no table, a message box counts down four and the form closes,
            // leaving Questions empty.
            if (item.IsNull())
            {
                new MsgBox("", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                Close();
                return;
            }
            // With no limit, each row becomes a question built from its UID alone, and the method
            // returns before FillQuestion and the HTML helper run.
            if (nCount == -1)
            {
                for (int i = 1; i <= item.Rows.Count; i++)
                {
                    Questions.Add(new CQuestion(item.Rows[i - 1]["UID"].ToString()));
                }
                return;
            }
            // Creates min(rows, nCount) numbered placeholder questions. For example, 120 rows with
            // nCount 100 give 100 questions, and 30 rows give 30.
            for (int i = 1; i <= item.Rows.Count && i <= nCount; i++)
            {
                Questions.Add(new CQuestion(i, QuestionType.Choises, 1));
            }
            int index = 0;
            // Rows fill the placeholders in order. The break at nCount keeps index inside the
            // list, whose size is min(rows, nCount).
            foreach (DataRow row in item.Rows)
            {
                if (index >= nCount)
                {
                    break;
                }
                CQuestion question = Questions[index++];
                FillQuestion(question, row);
            }
            // The list goes by ref; the flag is true only in Recite mode.
            HTMLQuestionHelper.HTMLQuestionForExercise(ref Questions, m_examMode == ExamMode.Recite);
        }

        /// <summary>
        /// Copies the ids and the Like flag from the question row, with the flag true only for the
        /// text "True". It then queries the options, and each option row becomes a QuestionItem
        /// holding its content and whether it is correct.
        /// </summary>
        private void FillQuestion(CQuestion ques, DataRow dr)
        {
            ques.ldqID = dr["ldqID"].ToString();
            ques.Questionlevel = dr["ldqID"].ToString();
            ques.GUID = dr["UID"].ToString();
            ques.IsLike = dr["Like"].ToString() == "True";
            DataTable item = SQLite.Query("" + ques.ldqID + "");
            if (item.IsNull())
            {
                return;
            }
            // The array is sized to the option row count, so index never runs past its end.
            ques.Items = new QuestionItem[item.Rows.Count];
            int index = 0;
            foreach (DataRow foundRow in item.Rows)
            {
                if (foundRow["Answer"].ToString() == "True")
                {
                    // The answer letter comes from the option's position, as the page letters the
                    // options: index 0 to 7 gives A to H. If several rows are marked True, the last
                    // one wins.
                    ques.Answer = "ABCDEFGH".Substring(index % 8, 1);
                }
                QuestionItem item2 = new QuestionItem("", foundRow["lqiContent"].ToString(), foundRow["Answer"].ToString() == "True");
                ques.Items[index++] = item2;
            }
        }

        /// <summary>
        /// Removes the previous page's buttons, then creates one for each number from nStart to
        /// nMax, at most 50.
        /// </summary>
        private void GenerateButtons(int nStart, int nMax)
        {
            m_lstBtn.ForEach(new Action<RoundButtonForExam>(RemoveButton));
            m_lstBtn.Clear();
            for (int index = nStart; index < nStart + 50 && index <= nMax; index++)
            {
                // Column is (index-1)%50%25 and row is (index-1)%50/25. For example, index 77
                // gives 26, so column 1 and row 1, placing the button at x=68, y=50.
                RoundButtonForExam btn = new RoundButtonForExam(38 + (index - 1) % 50 % 25 * 30, 16 + (index - 1) % 50 / 25 * 34, index.ToString(), splitContainer3.Panel1.BackColor);
                btn.Click += new EventHandler(Btn_Click);
                btn.CanSelect = true;
                // Button n reflects Questions[n-1]. It counts as correct only when answered and
                // the user's letter equals the answer letter.
                btn.IsAnswered = Questions[index - 1].IsAnswered;
                btn.IsCorrect = Questions[index - 1].IsAnswered && Questions[index - 1].UserAnswer == Questions[index - 1].Answer;
                splitContainer3.Panel1.Controls.Add(btn);
                m_lstBtn.Add(btn);
            }
        }

        private void frmExamChoises_Load(object sender, EventArgs e)
        {
            PageUpDown();
            // Shows the total question count and resets the right, error, speed and ratio displays
            // before recording the start statistic.
            lblProgress.Text = "共 " + Questions.Count;
            lblRight.Text = "0";
            lblError.Text = "0";
            lblSpeed.Text = "---";
            lblRatio.Text = "正确率 --";
            UserStatistics.Record(UserStatisticsType.ModuleExerciseStart, Global.LoginUserID, "", "");
        }

        private void PageUpDown()
        {
            // Page up is disabled only on the first page. Page down is enabled when another page
            // would start at or before the last question: with 120 questions, start 51 gives 101
            // and is enabled, while start 101 gives 151 and is disabled.
            btnPageUp.Enabled = m_nButtonStartIndex != 1;
            btnPageDown.Enabled = m_nButtonStartIndex + 50 <= Questions.Count;
            GenerateButtons(m_nButtonStartIndex, Questions.Count);
            m_lstBtn[0].Focus();
        }

        private int m_nIndex = -1;
        private frmMain m_frmParent;
        private ExamMode m_examMode;
        private List<CQuestion> Questions;
        private string m_SelectedTags;
        private List<RoundButtonForExam> m_lstBtn;
        /// <summary>
        /// 1-based number of the first button on the current page; it starts at 1.
        /// </summary>
        private int m_nButtonStartIndex;
        private List<string> m_lstFaultQuestion;
        private int nAnswerCount;
        private bool m_bFromRBClick;
        private int nSecond;
        private IContainer components;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer3;
        private RadiusGradientButton btnNext;
        private RadiusGradientButton btnPrev;
        private WebBrowser wbChoises;
        private CheckBox rbIsLike;
        private PictureBox SizeableCtrl;
        private CheckBox cbClearFault;
        private Label lblStatus;
        private Line line2;
        private Line line1;
        private Panel pnlTitle;
        private FlatButton lblClose;
        private PictureBox picLogo;
        private Label lblCaption;
        private Timer timer1;
        private Label lblTmr;
        private Label label1;
        private Button btnPageUp;
        private Button btnPageDown;
        private Label label4;
        private Label label3;
        private Label lblError;
        private Label lblRight;
        private Label lblProgress;
        private Label label6;
        private Label label5;
        private FlatButton lblMin;
        private Label lblRatio;
        private PictureBox picClock;
        private Line line3;
        private FlatButton lblMax;
        private Label label2;
        private Line line5;
        private Line line4;
        private Label lblSpeedText;
        private Label lblSpeed;
        private CheckBox cbHideSpeed;
        private Panel pnlTimer;
        private FlatButton btnErrQuestion;
    }
}
