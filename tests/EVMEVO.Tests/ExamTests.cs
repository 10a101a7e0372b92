/*
 * Tests of the mock exam flow from frmMain: the paper list, the option and confirm dialogs, the
 * exam window, scoring on close, the answer view, and a locked paper. MockExam answers frmOption
 * by picking the 2024-09-01 paper and hands frmExamConfirm to the caller. OpenExam agrees and
 * starts the exam, and TakeExam answers two choice questions and closes. Dispose disposes every
 * open form, because one exam leaves several behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.View;
using Xunit;

namespace EVMEVO.Tests
{
    public class ExamTests : IDisposable
    {
        readonly frmMain main;

        public ExamTests()
        {
            TestDb.Create();
            // Inserted before LoadSubject, so the loaded papers include 2023-09-01 (P2). The list
            // shows it first and marks it as needing unlock.
            TestDb.Exec("INSERT INTO paper VALUES('2023-09-01', '2023年9月真题', 6, 5, 5, '2023-09-01', 'P2', 0, '', 0, 'N', '', 'N')");
            TestDb.LoadSubject();
            Global.AccessToken = "token";
            main = new frmMain();
            main.Show();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Global.AccessToken = "";
        }

        static T Open<T>() where T : Form
        {
            // Gives null when no form of that type is open, and throws if there are two.
            return Application.OpenForms.OfType<T>().SingleOrDefault();
        }

        /// <summary>"模拟考试": picks the 2024-09-01 paper, then passes the confirm page to the given handler.</summary>
        void MockExam(Func<Form, bool> confirm)
        {
            TestDb.AnswerModals(() => Priv.Click(main, "btnExam_Click"), f =>
            {
                if (f is frmOption)
                {
                    // Index 1 selects the 2024-09-01 paper, as the confirm-page test asserts.
                    Priv.Get<ComboBox>(f, "cboPaper").SelectedIndex = 1;
                    Priv.Click(f, "btnBegin_Click");
                    return false;
                }
                return f is frmExamConfirm && confirm(f);
            });
        }

        frmExamMain OpenExam()
        {
            MockExam(f =>
            {
                Priv.Get<CheckBox>(f, "cbAgree").Checked = true;
                Priv.Click(f, "btnBegin_Click");
                return true;
            });
            return Open<frmExamMain>();
        }

        /// <summary>Answers the first choice question right and the second wrong, then closes the exam.</summary>
        void TakeExam()
        {
            frmExamMain exam = OpenExam();
            Priv.Click(exam, "btnBeginChoise_Click");
            var choices = Priv.Get<List<CQuestion>>(exam, "m_lstChoise");
            // Choice 1's answer is A and choice 2's is D, so this scores 1 right and 1 wrong, for
            // a total of 1.
            choices[0].UserAnswer = "A";
            choices[1].UserAnswer = "A";
            exam.Close();
        }

        [Fact]
        public void PapersListFillsFromTheDatabase()
        {
            Priv.Click(main, "btnPapers_Click");
            var rows = Priv.Get<DataGridView>(main, "dgvPapers").Rows.Cast<DataGridViewRow>().ToList();
            // Three rows: the locked 2023 paper, then two 2024-09-01 rows, neither of them locked.
            Assert.Equal(new[] { "2023-09-01", "2024-09-01", "2024-09-01" }, rows.Select(r => r.Cells[1].Value));
            Assert.Equal(new[] { true, false, false }, rows.Select(r => ((CPaper)r.Tag).NeedUnlock));
        }

        [Fact]
        public void ConfirmPageShowsThePapersQuestionTypesAndDuration()
        {
            string types = null, time = null;
            MockExam(f =>
            {
                types = Priv.Get<TextBox>(f, "lblQuestionType").Text;
                time = Priv.Get<Label>(f, "lblTime2").Text;
                // Returning false reads the confirm page without starting the exam. Global.Exam
                // already holds the chosen paper.
                return false;
            });
            Assert.Equal("2024-09-01", Global.Exam.Paper.Name);
            foreach (string type in new[] { "一单选题", "二Word操作题", "三Excel操作题", "四PPT操作题" })
                Assert.Contains(type, types.Replace(" ", ""));
            // The subject's Duration of 7200 seconds is 7200 / 60 = 120 minutes.
            Assert.Equal("120分钟", time);
        }

        [Fact]
        public void ExamOpensOnTheChoicePartAndMovesBetweenQuestions()
        {
            frmExamMain exam = OpenExam();
            Assert.True(Priv.Get<Panel>(exam, "pnlChoise").Visible);
            Assert.True(Global.Subject.IsExaming);
            // After the choice part starts, next and previous move m_current through m_lstChoise.
            Priv.Click(exam, "btnBeginChoise_Click");
            Priv.Click(exam, "btnNext_Click");
            var choices = Priv.Get<List<CQuestion>>(exam, "m_lstChoise");
            Assert.Same(choices[1], Priv.Get<CQuestion>(exam, "m_current"));
            Assert.True(Priv.Get<Button>(exam, "btnPre").Enabled);
            Priv.Click(exam, "btnPre_Click");
            Assert.Same(choices[0], Priv.Get<CQuestion>(exam, "m_current"));
            // Selecting the second operation switches to the Excel question and marks the choice
            // part ended.
            Priv.Get<RadioButton>(exam, "rbOper2").Checked = true;
            Assert.Equal(QuestionType.ExcelOper, Priv.Get<CQuestion>(exam, "m_current").Type);
            Assert.True(Global.Exam.IsChoisesEnd);
        }

        [Fact]
        public void ClosingTheExamScoresItAndShowsTheEndPage()
        {
            TakeExam();
            // Closing stores the score 1 as a status-6 row for P1, ends the exam state, and shows
            // the confirm form's exit panel.
            Assert.Equal("1", SQLite.QueryOne("select val from userstate where status = 6 and guid = 'P1'"));
            Assert.False(Global.Subject.IsExaming);
            Assert.True(Priv.Get<Panel>(Open<frmExamConfirm>(), "pnlExit").Visible);
        }

        [Fact]
        public void AnswersListTheQuestionsThenReturnToTheMainWindow()
        {
            TakeExam();
            Priv.Click(Open<frmExamConfirm>(), "btnViewAnswer_Click");
            frmAnswers answers = Open<frmAnswers>();
            string text = answers.Controls.OfType<TextBox>().Single().Text;
            // Total 1 of 83 is shown, and question 2 shows A against D. The main window stays
            // hidden until the answer view closes.
            Assert.Contains("总分 1 / 83", text);
            Assert.Contains("2. 单选题  得分 0 / 1  您的答案：A  标准答案：D\r\n", text);
            Assert.False(main.Visible);
            answers.Close();
            Assert.True(main.Visible);
        }

        [Fact]
        public void LockedPaperDoesNotOpenWithoutUnlock()
        {
            CPaper locked = Global.Subject.Papers.First(p => p.NeedUnlock);
            // ShowPaper returns true for a locked paper. It shows one box, whose only button is
            // clicked, opens no exam, and leaves the exam on its previous paper.
            var boxes = TestDb.AnswerModals(() => Assert.True((bool)Priv.Call(main, "ShowPaper", locked)), f =>
            {
                f.Controls.OfType<Button>().Single().PerformClick();
                return true;
            });
            Assert.Single(boxes);
            Assert.NotSame(locked, Global.Exam.Paper);
            Assert.Null(Open<frmExamMain>());
            Assert.True(main.Visible);
        }
    }
}
