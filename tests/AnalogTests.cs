/*
 * Drive the analog columns through Form1 and check the calibration values and the commands that
 * reach a unit run by StandIn. An analog entry uses GlobalClass.AnalogConfigLookup's 11 fields.
 * The tests share GlobalClass's static state, so each sets the entries it depends on.
 */
using System.Linq;
using System.Windows.Forms;
using RS11SetupUtility3_20;
using Xunit;

namespace RS11SetupUtility3_20.Tests
{
    public class AnalogTests
    {
        /// <summary>
        /// Points the COM port setting at the StandIn's link and connects through the menu handler,
        /// just as a user click would.
        /// </summary>
        private static Form1 Connected(StandIn unit)
        {
            var form = new Form1();
            GlobalClass.COMPortSettingsDetails["COMport"] = unit.Link;
            form.connectToolStripMenuItem_Click(form, System.EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// The lookup entry has to be written before SetupAnalogColumn, which builds the column
        /// from it.
        /// </summary>
        private static void SetColumn(Form1 form, int n, string entry)
        {
            GlobalClass.AnalogConfigLookup["A" + (n + 1)] = entry;
            form.analogs[n].SetupAnalogColumn(n);
        }

        [Fact]
        public void SendOfAColumnSendsFieldThenCalibration()
        {
            using (var unit = new StandIn())
            {
                var form = Connected(unit);
                SetColumn(form, 0, "True,Port,0,2,0,0.5,0,4.5,100,000,G");
                form.analogs[0].UpdateAll = true;
                form.analogs[0].UpdateAnalogData();
                // Waits until the six expected commands have been logged; Pump fails the test
                // after 10 s.
                StandIn.Pump(() => unit.Commands.Length == 6);

                // Field index 2 with 0.5 V showing 0 and 4.5 V showing 100 is expected to give
                // offset -862, multiplier 17 and control 1.
                Assert.Equal("-862,17,1", GlobalClass.CustDetailWindowLookup[0]);
                Assert.Equal(new[] { "@N3+", "@D1P2", "@X1-0862", "@Y1+017", "@Z11-", "@W1-" }, unit.Commands);
                Assert.Contains(":Command Sends:,@D1P2", extConsole.globalRef.rtfConsole.Text);
            }
        }

        [Fact]
        public void UpdateAllSendsEverythingAndGivesTheWindowBack()
        {
            using (var unit = new StandIn())
            {
                var form = Connected(unit);
                // Firmware 1.8 with VersionMode 2.0; the sequence expected below follows from this
                // pair.
                GlobalClass.firmVers = "1.8";
                form.VersionMode = "2.0";
                GlobalClass.FluidCapacityLookup["F"] = "500,Gallons,500,Gallons,";
                SetColumn(form, 0, "False,Port,0,2,0,0.5,0,4.5,100,000,G");
                SetColumn(form, 1, "True,Stbd,0,4,1,0.5,0,4.5,120,000,G");
                SetColumn(form, 2, "True,Stbd,0,12,0,0.5,0,4.5,100,000,G");
                SetColumn(form, 3, "True,Port,0,14,0,0.5,0,4.5,100,000,G");
                var configMenu = (ToolStripMenuItem)form.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Config");
                configMenu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Update All").PerformClick();
                // "@D4-" is the last command sent, so the run is finished only once it is the
                // newest entry in the log.
                StandIn.Pump(() => unit.Commands.Contains("@D4-") && unit.Commands.Last() == "@D4-");

                string[] sent = unit.Commands;
                Assert.Equal(new[] { "@<", "@P000", "@S000", "@N1-" }, sent.Take(4));
                Assert.Contains("@^1FFFFFF", sent);
                // Column 1 is off and is sent as "@D1-" only; every column that is on gets its
                // calibration commands.
                Assert.Equal(new[] { "@I0", "@I1", "@P000", "@S000", "@D1-",
                    "@N4+", "@D2S4", "@X2+2581", "@Y2+029", "@Z21+",
                    "@N9+", "@L3S1", "@^30049ED", "@X3-3125", "@Y3+031", "@Z30-", "@D4-" }, sent.SkipWhile(c => c != "@I0"));
                // UpdateAll's end is shown by the form being enabled again and the flag being
                // cleared, as progressBar does when its bar fills.
                Assert.True(form.Enabled);
                Assert.False(GlobalClass.UpdateAll);
            }
        }

        [Fact]
        public void ControlBitDoublesUntilWithinTwoPercent()
        {
            new Form1();
            var pad = new ProcessAnalogData();
            Assert.Equal(8, pad.CalculateControlBit(0.09765625f));
            Assert.Equal(25f, pad.GetMultRnd());
            Assert.Equal(0, pad.CalculateControlBit(3f));
        }

        [Fact]
        public void EqualSenseVoltsAreRefusedAndNothingIsSent()
        {
            var form = new Form1();
            // Sense volts 2 and 2 give no span to calibrate over, so a warning is expected and the
            // stored values must stay "0,0,0".
            SetColumn(form, 0, "True,Port,0,2,0,2,0,2,100,000,G");
            GlobalClass.CustDetailWindowLookup[0] = "0,0,0";
            string warning = StandIn.AnswerMessageBox(() => form.analogs[0].UpdateAnalogData());

            Assert.Contains("Sense Volts", warning);
            Assert.Equal("0,0,0", GlobalClass.CustDetailWindowLookup[0]);
        }
    }
}
