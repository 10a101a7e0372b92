/*
 * Starts a Python HTTP server script on a fixed local port, with an update.json written to a new
 * temporary folder, and collects its standard output so tests can read codes it prints. A StandIn
 * is used in a using block: the constructor returns only once the port accepts connections, and
 * Dispose kills the process. Priv reaches the program's private fields and methods by reflection,
 * so tests can drive handlers and paint methods directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

namespace EVMEVO.Tests
{
    /// <summary>The stand-in server of stubs/ on a port of the tests' own, which the ServerUrl setting is pointed at, run in a folder of its own.</summary>
    public sealed class StandIn : IDisposable
    {
        public const int Port = 8766;
        readonly Process server;
        public readonly StringWriter Output = new StringWriter();

        public StandIn(string modulesJson = "[]")
        {
            // ServerUrl is set before the server starts, so any program code that reads it during
            // the test goes to this port.
            TestDb.Settings["ServerUrl"] = "http://127.0.0.1:" + Port;
            string folder = Path.Combine(Path.GetTempPath(), "evmevo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string update = Path.Combine(folder, "update.json");
            File.WriteAllText(update, "{\"modules\": " + modulesJson + ", \"papers\": \"1\"}");
            // The -u flag keeps Python's output unbuffered, so printed lines reach
            // OutputDataReceived as they are written.
            var psi = new ProcessStartInfo("python3", "-u \"" + Path.Combine(TestDb.Data, "..", "stubs", "server.py") + "\" " + Port + " \"" + update + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = folder };
            server = Process.Start(psi);

            // This handler runs on a thread-pool thread, so its writes and LastCode's reads share
            // the lock on Output.
            server.OutputDataReceived += (s, e) => { lock (Output) Output.WriteLine(e.Data); };
            server.BeginOutputReadLine();
            // Up to 100 connect attempts are made 100 ms apart, about ten seconds in all, before
            // the constructor gives up.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("stand-in server did not start");
        }

        /// <summary>The last SMS code the server printed.</summary>
        public string LastCode()
        {
            // The pause gives the server time to print the line.
            Thread.Sleep(200);
            lock (Output)
            {
                string text = Output.ToString();
                int i = text.LastIndexOf("SMS code for ");
                // For example, a last line "SMS code for x: 123456" gives the six characters after
                // ": ", which are "123456".
                return text.Substring(text.IndexOf(": ", i) + 2, 6);
            }
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();

        }
    }

    /// <summary>Reads and calls the program's private members, as its own handlers do.</summary>
    public static class Priv
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            // GetType().GetField searches the runtime type, so a private field declared only on a
            // base class is not found.
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // A Type argument means a static method on that type, invoked with a null target.
            Type t = o as Type ?? o.GetType();
            // TargetInvocationException is unwrapped so that callers and Assert.Throws see the
            // exception the method itself threw. GetMethod needs the name to match a single
            // method, with no overloads.
            try { return t.GetMethod(name, All).Invoke(o is Type ? null : o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object form, string handler)
        {
            // The handler gets a null sender and EventArgs.Empty.
            Call(form, handler, null, EventArgs.Empty);
        }
    }
}
