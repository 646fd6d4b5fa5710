using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RS11SetupUtility3_20;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RS11SetupUtility3_20.Tests
{
    /// <summary>
    /// Runs stubs/rs11_standin.py on a pty linked at a path of the test's own, and collects the
    /// commands it logs.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public readonly string Link = Path.Combine(Path.GetTempPath(), "rs11test_" + Guid.NewGuid().ToString("N"));
        private readonly Process process;
        private readonly List<string> log = new List<string>();

        public StandIn()
        {
            process = StartStub("rs11_standin.py", "--link " + Link);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
            process.BeginOutputReadLine();
            Pump(() => File.Exists(Link));
        }

        /// <summary>
        /// Starts a script of the repository's stubs folder with python3, its output redirected,
        /// without the test run's LD_PRELOAD.
        /// </summary>
        public static Process StartStub(string script, string arguments)
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
                stubs = Path.GetDirectoryName(stubs);
            var start = new ProcessStartInfo("python3", "-u \"" + Path.Combine(stubs, "stubs", script) + "\" " + arguments)
            { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables.Remove("LD_PRELOAD");
            return Process.Start(start);
        }

        public string[] Commands { get { lock (log) return log.Skip(1).ToArray(); } }

        public void Dispose()
        {
            if (SerialRoutine.globalRef.comPort.IsOpen)
                SerialRoutine.globalRef.ClosePort();
            process.Kill();
            process.WaitForExit();
            File.Delete(Link);
        }

        /// <summary>
        /// Runs the action, closing the message box it shows; returns the box's caption and text.
        /// </summary>
        public static string AnswerMessageBox(Action action)
        {
            string shown = null;
            AnswerDialog(null, box =>
            {
                var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                shown = box.Text + ": " + text?.GetValue(box);
                box.Close();
            }, action);
            return shown;
        }

        /// <summary>
        /// Runs the action, answering the dialog it shows: the one with the given caption, or with
        /// no caption given, a message box.
        /// </summary>
        public static void AnswerDialog(string caption, Action<Form> answer, Action action)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (caption == null ? f.GetType().Name.Contains("MessageBox") : f.Text == caption));
                if (dialog != null)
                    answer(dialog);
            };
            timer.Start();
            action();
            timer.Stop();
        }

        /// <summary>
        /// Runs the form's messages until the condition holds (at most 10 s).
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            var watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(until());
        }
    }
}
