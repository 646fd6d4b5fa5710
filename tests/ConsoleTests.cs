/*
 * Check the console window's email sending, using a local SMTP script with its own certificate,
 * and its log file when the console text is very long. The email test's finally block undoes the
 * process-wide certificate callback and removes the script and its folder.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using RS11SetupUtility3_20;
using Xunit;

namespace RS11SetupUtility3_20.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void SendEmailGoesOverTlsAndReleasesTheAttachedFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rs11mail_" + System.Guid.NewGuid().ToString("N"));
            // The script is given its own temporary folder, into which it writes its certificate
            // and each received message as an .eml file.
            Process server = StandIn.StartStub("smtp_standin.py", "--folder " + folder);
            try
            {
                // Reading the first output line also waits until the script is ready and its
                // certificate exists.
                Assert.StartsWith("SMTP stand-in", server.StandardOutput.ReadLine());
                var certificate = new X509Certificate2(Path.Combine(folder, "standin.crt"));
                // The TLS check accepts only the script's own certificate, compared by hash.
                ServicePointManager.ServerCertificateValidationCallback = (s, c, chain, errors) => c.GetCertHashString() == certificate.GetCertHashString();
                new Form1();
                extConsole console = extConsole.globalRef;
                console.Show();
                string configFile = Path.Combine(folder, "sent.cfg");
                File.WriteAllText(configFile, "[Firmware]\r\n");
                console.Controls.Find("tbxEmailAddress", true)[0].Text = "user@example.com";
                console.Controls.Find("lblConfigFile", true)[0].Text = configFile;
                string shown = StandIn.AnswerMessageBox(() => ((Button)console.Controls.Find("btnSendEmail", true)[0]).PerformClick());

                Assert.Contains("Email Sent Successfully", shown);
                Assert.Contains("sent.cfg", File.ReadAllText(Directory.GetFiles(folder, "*.eml").Single()));
                // Lists the open handles of this process through /proc; the config file must not
                // appear once the mail has been sent.
                var openFiles = Process.Start(new ProcessStartInfo("ls", "-l /proc/" + Process.GetCurrentProcess().Id + "/fd") { UseShellExecute = false, RedirectStandardOutput = true });
                Assert.DoesNotContain(configFile, openFiles.StandardOutput.ReadToEnd());
            }
            finally
            {
                // The callback is static for the whole process, so it has to be cleared before the
                // tests that follow.
                ServicePointManager.ServerCertificateValidationCallback = null;
                server.Kill();
                server.WaitForExit();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void LogConsoleKeepsTheLogWhenTheConsoleIsFull()
        {
            new Form1();
            extConsole console = extConsole.globalRef;
            string log = Path.Combine(Path.GetTempPath(), "rs11log_" + System.Guid.NewGuid().ToString("N") + ".txt");
            // Checking cbxSaveConsole opens the "Save Console Log" dialog; the answer types the
            // log path over the default name and clicks Save.
            StandIn.AnswerDialog("Save Console Log", dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "ConsoleLog.txt").Text = log;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }, () => ((CheckBox)console.Controls.Find("cbxSaveConsole", true)[0]).Checked = true);
            // 100000 characters fill the console before logging, and the line must still reach the
            // log file after its header.
            console.rtfConsole.Text = new string('x', 100000);
            console.Info("after", ":Test:");

            string text = File.ReadAllText(log);
            Assert.StartsWith("Log Start Time", text);
            Assert.EndsWith(",info,:Test:,after", text);
        }
    }
}
