/*
 * Builds a Form1, acts on its dialogs and menu as a user would, and then checks visibility and the
 * form's open flags. Message boxes are captured as returned text, so facts can assert on them
 * without anyone clicking.
 */
using System.Linq;
using System.Windows.Forms;
using RS11SetupUtility3_20;
using Xunit;

namespace RS11SetupUtility3_20.Tests
{
    public class WindowTests
    {
        [Fact]
        public void EscapeCancelsTheEngineHoursReset()
        {
            var form = new Form1();
            form.RS11OptionStatus();
            EngineHourReset dialog = form.ehrSet;
            ((CheckBox)dialog.Controls.Find("cbxPortEHR", true)[0]).Checked = true;
            // ProcessDialogKey is protected on Form, so reflection is needed to feed Escape to the
            // dialog as if typed, here with a box already checked.
            var processDialogKey = typeof(Form).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            string shown = StandIn.AnswerMessageBox(() => processDialogKey.Invoke(dialog, new object[] { Keys.Escape }));

            Assert.Null(shown);
            Assert.False(dialog.Visible);
            Assert.False(form.optionsOpened);
        }

        [Fact]
        public void SecondClickClosesTheCalibrationValueChecker()
        {
            var form = new Form1();
            // Menu entries are found by their visible text, so renaming one breaks this lookup.
            var utilities = (ToolStripMenuItem)form.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Utilities");
            ToolStripItem checker = utilities.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Calibration Value Checker");
            checker.PerformClick();
            Assert.True(form.custDisp.Visible);
            checker.PerformClick();

            Assert.DoesNotContain(Application.OpenForms.OfType<CustDetailDisplay>(), f => f.Visible);
            Assert.False(form.custDetailOpened);
        }

        [Fact]
        public void PPRAboveTheBoxRangeGetsTheRangeWarning()
        {
            var form = new Form1();
            // One input is too large and the other is not numeric, yet both are expected to end at
            // 250.
            form.SetupPPRtextbox("70000", "abc");
            string shown = StandIn.AnswerMessageBox(() => form.CheckPPRTextboxes());

            Assert.Contains("cannot be greater than 250", shown);
            Assert.Equal(new[] { "250", "250" }, new[] { GlobalClass.RPM1ppr, GlobalClass.RPM2ppr });
        }
    }
}
