/*
 * Runs the separate updater's entry point and its HTTP helper in-process, with the extern alias
 * keeping that assembly's types apart from the main program's. The local Main helper invokes the
 * updater's private Main and rethrows the real exception. One test counts the updater's boxes with
 * and without the "Setup" argument. Another serves alternating error and success responses and
 * checks that each call still returns the body.
 */
extern alias Upd;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Xunit;

namespace EVMEVO.Tests
{
    public class UpdaterTests
    {
        static void Main(params string[] args)
        {
            try
            {
                // Main is private and static, so it is found with NonPublic | Static and invoked
                // with all the arguments as one string[].
                typeof(Upd::EVMEVO.Update.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void UpdaterRunsOnlyFromTheMainProgramThenRestartsIt()
        {
            // Without arguments, the test expects exactly one box.
            Assert.Single(TestDb.AnswerModals(() => Main()));

            string cwd = System.Environment.CurrentDirectory;
            string empty = Path.Combine(Path.GetTempPath(), "evmevo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            // The current directory is process-wide, so it is restored in finally for the tests
            // that follow.
            System.Environment.CurrentDirectory = empty;
            try
            {
                // No server answers: no update, its closing box, then EVMEVO.Setup.exe is started from the current folder (absent here).
                var boxes = TestDb.AnswerModals(() => Assert.Throws<Win32Exception>(() => Main("Setup")));
                Assert.Single(boxes);
            }
            finally
            {
                System.Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void ARequestThatFailsOnceGivesTheRetrysAnswer()
        {
            using (var listener = new System.Net.HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:8767/");
                listener.Start();
                // Every other request fails with a server error.
                int requests = 0;
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        // The loop ends when disposing the listener makes GetContext throw, and
                        // the catch swallows that exception.
                        while (true)
                        {
                            var context = listener.GetContext();
                            // Requests 0 and 2 get 500 and requests 1 and 3 get 200, so each of
                            // the two calls needs a second try and the count ends at 4.
                            context.Response.StatusCode = requests++ % 2 == 0 ? 500 : 200;
                            context.Response.OutputStream.Write(new byte[] { (byte)'o', (byte)'k' }, 0, 2);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                Assert.Equal("ok", Upd::EVMEVO.Update.ServerHelper.GetHtml("http://127.0.0.1:8767/", null));
                Assert.Equal("ok", Upd::EVMEVO.Update.ServerHelper.GetHtml("http://127.0.0.1:8767/", "a=1", true, null));
                Assert.Equal(4, requests);
            }
        }
    }
}
