/*
 * Runs the program's start-up and its own controls against a fresh example database, and checks
 * the update checks against the local server that StandIn starts. xUnit builds a new instance for
 * each test, so the constructor creates a new database and loads the subject before every test.
 * TestDb.AnswerModals answers modal boxes while the call under test runs on the test thread. A
 * WinForms timer, ticking while that call pumps messages, inspects the main window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EVMEVO.UsrCtrl;
using EVMEVO.View;
using Xunit;

namespace EVMEVO.Tests
{
    public class MainProgramTests
    {
        public MainProgramTests()
        {
            // Create also points SQLite.connectionString at the new file, so it must run before
            // LoadSubject, which reads the subject from that database.
            TestDb.Create();
            TestDb.LoadSubject();
        }

        [Fact]
        public void StartChecksThenOpensMainWindowOnHome()
        {
            // This points ServerUrl at the local server for the start-up checks, and disposing it
            // kills the server.
            using (new StandIn())
            {
                bool home = false;
                var timer = new Timer { Interval = 300 };
                // The timer polls every 300 ms until a frmMain is open, reads the Visible flags of
                // three private controls once, and disposes the window. The test then expects Main
                // to return.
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
                // Program is looked up by name, and its static Main is called through Priv with an
                // empty argument array. Assert.Empty then means start-up opened no modal box.
                var boxes = TestDb.AnswerModals(() => Priv.Call(typeof(frmMain).Assembly.GetType("EVMEVO.View.Program"), "Main", new object[] { new string[0] }));
                timer.Dispose();
                Assert.Empty(boxes);
                Assert.True(home);
            }
        }

        [Fact]
        public void OwnControlsLoadAndPaintWithWhatTheyAreGiven()
        {
            // A button with only its normal image, a ticker with scrolling off, and a chart whose totals list fewer keys.
            var button = new FlatButton { ImageNormal = new Bitmap(20, 10) };
            var ticker = new ScrollLabel { Interval = 0 };
            var chart = new RosePie { Data = new Dictionary<string, float> { { "a", 50 }, { "b", 50 } }, DataAll = new Dictionary<string, int> { { "b", 3 } } };
            Exception thrown = null;
            // Exceptions raised on the UI thread while the form loads go to
            // Application.ThreadException rather than to the test. They are recorded here and
            // asserted null once Show has returned.
            System.Threading.ThreadExceptionEventHandler record = (s, e) => thrown = e.Exception;
            Application.ThreadException += record;
            using (var form = new RadiusForm { Size = new Size(200, 100) })
            using (var bitmap = new Bitmap(300, 100))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                form.Controls.AddRange(new Control[] { button, ticker, chart });
                form.Show();
                Application.ThreadException -= record;
                Assert.Null(thrown);
                Priv.Call(button, "OnPaint", new PaintEventArgs(g, button.ClientRectangle));
                Priv.Set(chart, "CurOverIndex", 1);
                Priv.Call(chart, "OnPaint", new PaintEventArgs(g, chart.ClientRectangle));
                // The rounded window follows a resize.
                Priv.Call(form, "OnPaint", new PaintEventArgs(g, form.ClientRectangle));
                // The region's width is read after an explicit OnPaint and again after widening
                // the form by 100, so each paint is expected to size the region to the form. For
                // example, a bounds width W at 200 pixels must become W + 100 at 300.
                float before = form.Region.GetBounds(g).Width;
                form.Width += 100;
                Priv.Call(form, "OnPaint", new PaintEventArgs(g, form.ClientRectangle));
                Assert.Equal(before + 100, form.Region.GetBounds(g).Width);
            }
        }

        [Fact]
        public void UpdateFoundOnlyWhenTheServerReportsAnotherModuleVersion()
        {
            // The flags start opposite to the expected results, so a call that never ran fails the
            // asserts.
            bool module = true, papers = true, newer = false;
            using (new StandIn())
                Assert.Empty(TestDb.AnswerModals(() => { module = Update.CheckModuleUpdate(); papers = Update.CheckPapersUpdate(); }));
            // The first server is already killed here, leaving port 8766 free. This server reports
            // a module entry with another version for EVMEVO.BaseClass.dll.
            using (new StandIn("[{\"FileName\":\"EVMEVO.BaseClass.dll\",\"Version\":\"9.9.9.9\"}]"))
                Assert.Empty(TestDb.AnswerModals(() => newer = Update.CheckModuleUpdate()));
            Assert.False(module);
            Assert.False(papers);
            Assert.True(newer);
        }
    }
}
