/*
 * Connect to a unit run by StandIn, send settings and a query, and check the commands the unit
 * logs, the console entry and the firmware value taken from the reply. A second test feeds
 * SerialDataQueue by hand with a line split over three reads.
 */
using System.Linq;
using RS11SetupUtility3_20;
using Xunit;

namespace RS11SetupUtility3_20.Tests
{
    public class SerialTests
    {
        [Fact]
        public void SendsAndQueryReachTheUnit()
        {
            using (var unit = new StandIn())
            {
                var form = new Form1();
                GlobalClass.COMPortSettingsDetails["COMport"] = unit.Link;
                form.connectToolStripMenuItem_Click(form, System.EventArgs.Empty);
                Assert.True(SerialRoutine.globalRef.comPort.IsOpen);
                Assert.Equal("Disconnect", form.connectToolStripMenuItem.Text);

                // Port PPR gives "@P004" and instance 2 gives "@I2"; both the reset and the query
                // send "@<" before their own command.
                CommandSendingRoutines.globalRef.PPRCommand("Port", "004");
                CommandSendingRoutines.globalRef.InstSetCommand(2);
                CommandSendingRoutines.globalRef.EHResetCommand("0123", "P");
                SerialRoutine.globalRef.BTerminal = true;
                // firmVers is cleared so the Pump below waits for the value that comes from this
                // query's reply.
                GlobalClass.firmVers = null;
                CommandSendingRoutines.globalRef.QueryCommand();
                StandIn.Pump(() => GlobalClass.firmVers == "1.8");

                Assert.Equal(new[] { "@P004", "@I2", "@<", "@HP0123", "@<", "@?" }, unit.Commands);
                Assert.Contains("PPR Port: 004", GlobalClass.query.ToString());
                Assert.Matches(@"(?m)^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,info,:Command Sends:,@P004$", extConsole.globalRef.rtfConsole.Text);
                // querySent is cleared by TermWindowControl's 3000 ms query timer, well within
                // Pump's 10 s.
                StandIn.Pump(() => !GlobalClass.querySent);

                form.connectToolStripMenuItem_Click(form, System.EventArgs.Empty);
                Assert.False(SerialRoutine.globalRef.comPort.IsOpen);
                Assert.Equal("Connect", form.connectToolStripMenuItem.Text);
            }
        }

        [Fact]
        public void LineSplitAcrossReadsIsJoined()
        {
            new Form1();
            // A new builder drops query text left by earlier tests, so the whole content can be
            // compared.
            GlobalClass.query = new System.Text.StringBuilder();
            GlobalClass.querySent = true;
            var queue = new SerialDataQueue();
            // The chunks split one line across several reads; only after the second read is the
            // line complete and handed on to ProcessQuery.
            foreach (string chunk in new[] { "4669726D", "776172653A20322E300D", "0A41" })
            {
                queue.QueueInData(chunk);
                queue.DequeueInData();
            }
            GlobalClass.querySent = false;

            Assert.Equal("Firmware: 2.0\r\n", GlobalClass.query.ToString());
            Assert.Equal("2.0", GlobalClass.firmVers);
        }
    }
}
