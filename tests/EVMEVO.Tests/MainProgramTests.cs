using System;
using System.Windows.Forms;
using EVMEVO.View;
using Xunit;

namespace EVMEVO.Tests
{
    public class MainProgramTests
    {
        public MainProgramTests()
        {
            TestDb.Create();
            TestDb.LoadSubject();
        }

        [Fact]
        public void StartChecksThenOpensMainWindowOnHome()
        {
            using (new StandIn())
            {
                bool home = false;
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is frmMain main)
                        {
                            timer.Stop();
                            home = Priv.Get<Panel>(main, "pnlHome").Visible && !Priv.Get<DataGridView>(main, "dgvPapers").Visible && Priv.Get<Panel>(main, "pnlLogin").Visible;
                            main.Dispose();
                            return;
                        }
                };
                timer.Start();
                var boxes = TestDb.AnswerModals(() => Priv.Call(typeof(frmMain).Assembly.GetType("EVMEVO.View.Program"), "Main", new object[] { new string[0] }));
                timer.Dispose();
                Assert.Empty(boxes);
                Assert.True(home);
            }
        }

        [Fact]
        public void UpdateFoundOnlyWhenTheServerReportsAnotherModuleVersion()
        {
            bool module = true, papers = true, newer = false;
            using (new StandIn())
                Assert.Empty(TestDb.AnswerModals(() => { module = Update.CheckModuleUpdate(); papers = Update.CheckPapersUpdate(); }));
            using (new StandIn("[{\"FileName\":\"EVMEVO.BaseClass.dll\",\"Version\":\"9.9.9.9\"}]"))
                Assert.Empty(TestDb.AnswerModals(() => newer = Update.CheckModuleUpdate()));
            Assert.False(module);
            Assert.False(papers);
            Assert.True(newer);
        }
    }
}
