/*
 * Tests of the choice drill frmChoisesExercise, opened over questions inserted into T_CQuestion.
 * They cover its question and button list, right and wrong counts, paging at 50 buttons, the 已会
 * toggle and the finish record. Show sets the current question and its answer before each
 * OnChoose. Settle waits for the advance that a right answer starts on its own thread. Dispose
 * settles first so that advance cannot reach a disposed form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.Subject;
using EVMEVO.UsrCtrl;
using EVMEVO.View;
using Xunit;

namespace EVMEVO.Tests
{
    public class DrillTests : IDisposable
    {
        readonly frmMain main;
        frmChoisesExercise drill;

        public DrillTests()
        {
            // The subject is set directly, and frmMain is built but never shown.
            TestDb.Create(false);
            Global.Subject = new R2Office();
            Global.LoginUserID = "u1";
            main = new frmMain();
        }

        public void Dispose()
        {
            Settle();
            drill?.Dispose();
            main.Dispose();
            Global.LoginUserID = null;
        }

        /// <summary>Drill questions as the drill's table holds them, then the drill as frmMain opens it (count "all").</summary>
        frmChoisesExercise Open(int questions)
        {
            // Question i gets name and UID Qi, ldqID Li and an empty UserID.
            for (int i = 1; i <= questions; i++)
                TestDb.Exec("INSERT INTO T_CQuestion(Name, UID, ldqID, UserID) VALUES ('Q" + i + "', 'Q" + i + "', 'L" + i + "', '')");
            // ChoiseMode.All with -1 as the count opens every inserted question.
            drill = new frmChoisesExercise(main, ChoiseMode.All, "", -1, ExamMode.Exercise);
            drill.Show();
            return drill;
        }

        List<CQuestion> Questions => Priv.Get<List<CQuestion>>(drill, "Questions");
        List<RoundButtonForExam> Buttons => Priv.Get<List<RoundButtonForExam>>(drill, "m_lstBtn");
        string Label(string name) => Priv.Get<Label>(drill, name).Text;

        /// <summary>Lets the advance that a right answer starts on its own thread reach the form.</summary>
        static void Settle()
        {
            System.Threading.Thread.Sleep(300);
            Application.DoEvents();
        }

        /// <summary>Question n as the drill shows it: current, with the answer its options give.</summary>
        void Show(int n, string answer)
        {
            // n is 1-based: Show(1, …) makes the first question current and sets
            // Questions[0].Answer.
            Priv.Set(drill, "m_nIndex", n);
            Questions[n - 1].Answer = answer;
        }

        [Fact]
        public void DrillOpensWithItsQuestionsAndButtons()
        {
            Open(3);
            Assert.Equal(new[] { "Q1", "Q2", "Q3" }, Questions.Select(q => q.GUID));
            Assert.Equal(new[] { "1", "2", "3" }, Buttons.Select(b => b.Text));
            Assert.Equal("共 3", Label("lblProgress"));
            // Opening the drill writes one status-8 row for u1.
            Assert.Equal("1", SQLite.QueryOne("select count(*) from userstate where status = 8 and userguid = 'u1'"));
        }

        [Fact]
        public void AnsweringCountsRightAndWrongAndRecordsTheFault()
        {
            Open(3);
            Show(1, "B");
            // b against B counts right, so case is ignored. a against C counts wrong. That gives 2
            // of 3 answered, 1 right, 1 wrong and 1 / 2 = 50.00%, and Q2 is stored as a status-5
            // fault.
            drill.OnChoose("b");
            Show(2, "C");
            drill.OnChoose("a");
            Assert.Equal("2/3", Label("lblProgress"));
            Assert.Equal("1", Label("lblRight"));
            Assert.Equal("1", Label("lblError"));
            Assert.Equal("50.00%", Label("lblRatio"));
            Assert.True(Buttons[0].IsCorrect);
            Assert.False(Buttons[1].IsCorrect);
            Assert.Equal("Q2", SQLite.QueryOne("select guid from userstate where status = 5 and userguid = 'u1'"));
            Assert.Single(SQLite.Query(Global.FaultChoiseSQL()).Rows);
        }

        [Fact]
        public void PagingReachesTheLastOfFiftyOneQuestions()
        {
            Open(51);
            // 51 questions give 50 buttons on page one. Page two holds only 51, after which only
            // PageUp is enabled.
            Assert.Equal(50, Buttons.Count);
            Assert.True(Priv.Get<Button>(drill, "btnPageDown").Enabled);
            Priv.Click(drill, "btnPageDown_Click");
            Assert.Equal("51", Buttons.Single().Text);
            Assert.False(Priv.Get<Button>(drill, "btnPageDown").Enabled);
            Assert.True(Priv.Get<Button>(drill, "btnPageUp").Enabled);
        }

        [Fact]
        public void KnownToggleKeepsItsRecord()
        {
            Open(2);
            Show(2, "A");
            CheckBox known = Priv.Get<CheckBox>(drill, "rbIsLike");
            // Ticking marks question 2 as known: its AllChoiseSQL row shows Like True and
            // LikeChoiseSQL lists one row. Unticking removes it again.
            known.Checked = true;
            Assert.True(Questions[1].IsLike);
            Assert.Equal("已会", known.Text);
            Assert.Equal("True", SQLite.Query(Global.AllChoiseSQL()).Rows[1]["Like"]);
            Assert.Single(SQLite.Query(Global.LikeChoiseSQL()).Rows);
            known.Checked = false;
            Assert.Equal("未会", known.Text);
            Assert.Empty(SQLite.Query(Global.LikeChoiseSQL()).Rows);
        }

        [Fact]
        public void FinishRecordsTheExercise()
        {
            Open(2);
            Show(1, "A");
            // The right answer's advance runs on another thread, so Settle lets it finish before
            // the close.
            drill.OnChoose("A");
            Settle();
            // Closing shows one summary box, disposes the drill and writes a status-10 row. Q1's
            // SelfAnswer is -1 afterwards.
            var boxes = TestDb.AnswerModals(() => Priv.Click(drill, "lblClose_Click"));
            Assert.Contains("对1题", boxes.Single());
            Assert.True(drill.IsDisposed);
            Assert.Equal("1", SQLite.QueryOne("select count(*) from userstate where status = 10 and userguid = 'u1'"));
            Assert.Equal(-1, Questions[0].SelfAnswer);
        }
    }
}
