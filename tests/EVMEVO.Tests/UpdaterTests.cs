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
            Assert.Single(TestDb.AnswerModals(() => Main()));

            string cwd = System.Environment.CurrentDirectory;
            string empty = Path.Combine(Path.GetTempPath(), "evmevo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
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
    }
}
