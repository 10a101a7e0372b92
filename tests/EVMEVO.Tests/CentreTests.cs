/*
 * UI tests of the main window frmMain, driven by handler name, with user u1 logged in through a
 * token. They cover the user-centre chart, clearing statistics, feedback to a local server,
 * settings kept across two program starts, the warning ticker, Word export and closing.
 * TestDb.AnswerModals runs an action, answers the boxes and dialogs it opens, and returns the box
 * texts. Two tests rerun one test in a child xunit process under mono with an environment variable
 * set. This keeps a real close, which ends its process, and two full program starts out of this
 * process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.UsrCtrl;
using EVMEVO.View;
using Xunit;

namespace EVMEVO.Tests
{
    public class CentreTests : IDisposable
    {
        /// <summary>Set when a test runs in a child process to close the program for real (Global.ExitProgram ends the process).</summary>
        const string CloseDb = "EVMEVO_CLOSE_DB";
        /// <summary>Set when the two starts of the settings test run in a child process.</summary>
        const string Starts = "EVMEVO_STARTS";
        readonly frmMain main;

        public CentreTests()
        {
            // In a child started for the close test, the parent's database file is reused. The
            // parent can then read what the real close wrote.
            if (System.Environment.GetEnvironmentVariable(CloseDb) is string db)
                SQLite.connectionString = "data source=" + db;
            else
                TestDb.Create();
            // The token and user are set before frmMain is built, so the window opens logged in as
            // u1.
            TestDb.LoadSubject();
            Global.AccessToken = "token";
            Global.LoginUserID = "u1";
            main = new frmMain();
            main.Show();
        }

        /// <summary>
        /// Resets the static login so the next test starts without a user.
        /// </summary>
        public void Dispose()
        {
            main.Dispose();
            Global.AccessToken = "";
            Global.LoginUserID = null;
        }

        /// <summary>
        /// The rose chart on the user-centre panel.
        /// </summary>
        RosePie Chart => Priv.Get<RosePie>(main, "picChart");

        void Tags()
        {
            // These are the same rows as in the statistics test: two status-4 rows and one
            // status-5 row for Q1 under tag 数据表示.
            TestDb.Exec("insert into questionlink values('Q1','T1'); insert into answertag values('T1','数据表示');"
                + "insert into userstate(status,guid,userguid,val) values(4,'Q1','u1',10), (4,'Q1','u1',10), (5,'Q1','u1',10);");
        }

        [Fact]
        public void UserCentreChartsTheTagsAndToggles()
        {
            Tags();
            Priv.Click(main, "picAvantar_Click");
            Assert.True(Priv.Get<Panel>(main, "pnlUserCenter").Visible);
            // Only the one tag is charted, and its total counts the two status-4 rows. Unticking
            // cbChartStyle turns DrawMode off.
            Assert.Equal(new[] { "数据表示" }, Chart.Data.Keys);
            Assert.Equal(2, Chart.DataAll["数据表示"]);
            Priv.Get<CheckBox>(main, "cbChartStyle").Checked = false;
            Assert.False(Chart.DrawMode);
        }

        [Fact]
        public void ClearEmptiesTheStatistics()
        {
            Tags();
            Priv.Click(main, "picAvantar_Click");
            // Clearing goes through two boxes. It then deletes every u1 row and leaves the chart
            // empty.
            Assert.Equal(2, TestDb.AnswerModals(() => Priv.Click(main, "btnClearStatistics_Click")).Count);
            Assert.Equal("0", SQLite.QueryOne("select count(*) from userstate where userguid = 'u1'"));
            Assert.Empty(Chart.Data);
        }

        [Fact]
        public void FeedbackReachesTheServer()
        {
            // The server object records what is posted. Its Output must hold the user id and the
            // text, with & kept as typed.
            using (var server = new StandIn())
            {
                // Only frmReback is filled in and submitted here. Returning true marks it as
                // handled.
                var boxes = TestDb.AnswerModals(() => Priv.Click(main, "mnuReback_Click"), f =>
                {
                    if (!(f is frmReback))
                        return false;
                    Priv.Get<TextBox>(f, "tbReback").Text = "题目有误 & 答案不对";
                    Priv.Click(f, "btnBegin_Click");
                    return true;
                });
                Assert.Contains(boxes, b => b.Contains("提交成功"));
                Assert.Contains("Feedback from u1 on : 题目有误 & 答案不对", server.Output.ToString());
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            // Two starts of the program with its own config file: the first turns 选项按顺序 over, the second reads it back and turns it again.
            // They run in a test process of their own, where no other start holds the program's named mutex.
            if (System.Environment.GetEnvironmentVariable(Starts) == null)
            {
                // The parent run only checks the child's summary: one test, no errors, no
                // failures.
                Assert.Contains("Total: 1, Errors: 0, Failed: 0", RunChild(nameof(SettingsAreSavedAndReadBack), Starts, "1"));
                return;
            }
            // The second start must read what the first saved, whichever way the box began.
            bool inOrder = StartAndToggleItemOrder();
            Assert.Equal(!inOrder, StartAndToggleItemOrder());
        }

        /// <summary>Runs EVMEVO.Setup.exe in a domain of its own, with its config file; gives 选项按顺序 as 设置 showed it.</summary>
        static bool StartAndToggleItemOrder()
        {
            // A fresh AppDomain per start, with EVMEVO.Setup.exe.config as its config file, gives
            // the program its own statics and settings. Unloading the domain clears them before
            // the next start.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("EVMEVO.Setup.exe", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "EVMEVO.Setup.exe.config") });
            try
            {
                // On a thread that ends with the run, so that the program's named mutex goes with it.
                var run = new System.Threading.Thread(() => domain.DoCallBack(StartAndToggleItemOrderHere));
                // Windows Forms windows need a single-threaded apartment.
                run.SetApartmentState(System.Threading.ApartmentState.STA);
                run.Start();
                run.Join();
                // The box state stored under "read" inside the domain comes back through GetData.
                // It is the state before the box was turned.
                return (bool)domain.GetData("read");
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>Starts the program as its exe, answering its boxes (without a server the update check fails with one);
        /// once the main window is up, 设置 is opened, 选项按顺序 read and turned over, and the window closed.</summary>
        static void StartAndToggleItemOrderHere()
        {
            // Statics are new in this domain, so the test database is built again here.
            TestDb.Create();
            // A 300 ms timer polls for frmMain, because ExecuteAssembly returns only when the
            // program's Main returns.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                frmMain started = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
                if (started == null)
                    return;
                // The timer is disposed first so it cannot fire again while the settings dialog is
                // open. Disposing the window afterwards lets the program end.
                timer.Dispose();
                Priv.Click(started, "mnuSetting_Click");
                started.Dispose();
            };
            timer.Start();
            TestDb.AnswerModals(() => AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EVMEVO.Setup.exe")), f =>
            {
                if (!(f is frmSetting))
                    return false;
                // Controls are found by their shown text. The state is stored before it is turned,
                // so the next start can be compared with it.
                CheckBox box = f.Controls.OfType<CheckBox>().First(c => c.Text == "选项按顺序");
                AppDomain.CurrentDomain.SetData("read", box.Checked);
                box.Checked = !box.Checked;
                // 确定 saves the setting. Returning true marks the dialog as answered.
                f.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                return true;
            });
        }

        [Fact]
        public void FailingRuleScrollsInTheTickerAndOpensItsSolution()
        {
            // One rule whose check fails and one whose check passes. Only the failing rule's title
            // should scroll.
            Priv.Get<System.Collections.Generic.List<WarnRules>>(main, "lstRules").Add(new WarnRules("题库未更新", "请重新启动程序更新题库", "提示", () => false));
            Priv.Get<System.Collections.Generic.List<WarnRules>>(main, "lstRules").Add(new WarnRules("一切正常", "", "", () => true));
            // One tick of timer1 checks the rules.
            Priv.Click(main, "timer1_Tick");
            ScrollLabel ticker = Priv.Get<ScrollLabel>(main, "scrollLabel1");
            Assert.True(ticker.Visible);
            // Waits up to 100 × 100 ms = 10 s, pumping messages, until the ticker shows text.
            for (int i = 0; i < 100 && ticker.CurText == ""; i++)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            Assert.Equal("题库未更新", ticker.CurText);
            // Clicking opens the failing rule's solution as a single box. Its caption, text and
            // buttons are joined by |.
            var boxes = TestDb.AnswerModals(() => ticker.OnClick());
            Assert.Equal("提示|请重新启动程序更新题库|确定|取消", boxes.Single());
        }

        [Fact]
        public void ExportWritesThePapersAndQuestions()
        {
            // The .doc file holds HTML. It is checked for the paper heading, a question with its
            // points, an option, and an operation question.
            string file = Path.Combine(Path.GetTempPath(), "evmevo-" + Guid.NewGuid().ToString("N") + ".doc");
            Global.ExportWord(file);
            string html = File.ReadAllText(file);
            Assert.Contains("<h2>2024-09-01</h2>", html);
            Assert.Contains("<p>2. 一个字节由几个二进制位组成（1分）</p>", html);
            Assert.Contains("<p>&nbsp;&nbsp;打印机</p>", html);
            Assert.Contains("按要求编辑 Word 文档（30分）", html);
        }

        [Fact]
        public void CloseAsksFirst()
        {
            bool real = System.Environment.GetEnvironmentVariable(CloseDb) != null;
            // Here the box is answered Cancel, so the window stays and no status-2 row exists. In
            // the child the box is answered OK and the process ends before these asserts.
            var boxes = TestDb.AnswerModals(() => main.Close(), answer: real ? DialogResult.OK : DialogResult.Cancel);
            Assert.Contains("确定关闭练习器吗", boxes.Single());
            Assert.False(main.IsDisposed);
            Assert.Null(SQLite.QueryOne("select val from userstate where status = 2"));
        }

        [Fact]
        public void CloseRecordsTheQuitAndEnds()
        {
            // Strips the "data source=" prefix to get the database file handed to the child.
            string db = SQLite.connectionString.Substring("data source=".Length);
            // The real close ends the child before xunit prints its summary, so no "Total:"
            // appears. The status-2 row it wrote is read afterwards.
            Assert.DoesNotContain("Total:", RunChild(nameof(CloseAsksFirst), CloseDb, db));
            Assert.Equal("0", SQLite.QueryOne("select val from userstate where status = 2 and userguid = 'u1'"));
        }

        /// <summary>Runs one of these tests in a child test process with <paramref name="variable"/> set, and gives its output.</summary>
        static string RunChild(string test, string variable, string value)
        {
            // Runs only the named method. Output is read to the end before WaitForExit so a full
            // pipe cannot stall the child.
            var psi = new ProcessStartInfo("mono", "xunit.console.exe EVMEVO.Tests.dll -method EVMEVO.Tests.CentreTests." + test)
            { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, RedirectStandardOutput = true };
            psi.EnvironmentVariables[variable] = value;
            using (Process child = Process.Start(psi))
            {
                string output = child.StandardOutput.ReadToEnd();
                child.WaitForExit();
                // A nonzero exit code fails the test, with the child's output as the message.
                Assert.True(child.ExitCode == 0, output);
                return output;
            }
        }
    }
}
