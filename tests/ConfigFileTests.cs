/*
 * Save a configuration through ConfigFileSet and load it back in the current section layout, in an
 * older key = value layout and with short analog lines, and check that a file in neither layout is
 * refused. Run drives the dialog just as a user would.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RS11SetupUtility3_20;
using Xunit;

namespace RS11SetupUtility3_20.Tests
{
    public class ConfigFileTests
    {
        /// <summary>
        /// Sets the mode, builds the controls for it and shows the dialog, then enters the name and
        /// clicks the button whose text equals the mode.
        /// </summary>
        private static void Run(string mode, string fileName)
        {
            var dialog = new ConfigFileSet { ConfigMODESet = mode, SavingConfigFileName = "No File Selected!" };
            dialog.SetMode();
            dialog.Show();
            if (mode == "Save")
                dialog.Controls.OfType<TextBox>().Single().Text = fileName;
            else
                dialog.Controls.OfType<ListBox>().Single().SelectedItem = fileName;
            dialog.Controls.OfType<Button>().Single(b => b.Text == mode).PerformClick();
        }

        [Fact]
        public void SavedFileLoadsBack()
        {
            var form = new Form1();
            form.SetupPPRtextbox("004", "120");
            form.SetupInstanceValues(2, 3);
            GlobalClass.AnalogConfigLookup["A1"] = "True,Stbd,1,3,1,0.5,10,4.5,90,000,G";
            form.analogs[0].SetupAnalogColumn(0);
            GlobalClass.FluidCapacityLookup["W"] = "30,Liters,40,Liters,";
            Run("Save", "roundtrip");

            string saved = File.ReadAllText(GlobalClass.SavedConfigPath + "roundtrip.cfg");
            // The saved file is expected to hold these four sections in this order.
            Assert.Equal(new[] { "[Firmware]", "[Analog Data]", "[Misc]", "[Capacity]" }, saved.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("[")));
            // Saving also writes the tank sizes into rs11_settings.txt and adds the file to the
            // list the Load dialog shows.
            Assert.Contains("W,30,Liters,40,Liters,", File.ReadAllText(GlobalClass.rs11_Settings));
            Assert.Contains("roundtrip.cfg", GlobalClass.configFiles);

            // A fresh form and a different water tank value make sure the load below has to
            // restore every value from the file.
            form = new Form1();
            GlobalClass.FluidCapacityLookup["W"] = "1,Gallons,1,Gallons,";
            Run("Load", "roundtrip.cfg");

            Assert.Equal("roundtrip.cfg", form.toolStripStatusLabel2.Text);
            Assert.Equal("True,Stbd,1,3,1,0.5,10,4.5,90,000,G", GlobalClass.AnalogConfigLookup["A1"]);
            Assert.Equal(3, form.analogs[0].FieldIndex);
            Assert.Equal(new object[] { "004", "120", (byte)2, (byte)3 }, new object[] { GlobalClass.RPM1ppr, GlobalClass.RPM2ppr, GlobalClass.PortInst, GlobalClass.StbdInst });
            Assert.Equal("30,Liters,40,Liters,", GlobalClass.FluidCapacityLookup["W"]);
        }

        [Fact]
        public void OldLayoutLoadsIntoTheColumns()
        {
            // The older layout uses one section per analog and "name = value" lines; keys not
            // given keep their values.
            File.WriteAllText(GlobalClass.SavedConfigPath + "old.cfg", "[Analog 1 Settings]\nA1 On = True\nInstance = Stbd\nFull Scale = 10\nField = 4\nUnits = 1\n" +
                "Gauge Volts 1 = 0.5\nDisplay Volts 1 = 0\nGauge Volts 2 = 4.5\nDisplay Volts 2 = 120\n[Miscellaneous Settings]\nRPM1 PPR = 007\nPort Instance = 4\n");
            var form = new Form1();
            Run("Load", "old.cfg");

            Assert.Equal("old.cfg", form.toolStripStatusLabel2.Text);
            // "Full Scale = 10" is expected to become full-scale index 1 and "Display Volts 2 =
            // 120" GaugeDisplay2 120.
            Assert.Equal(new object[] { true, "Stbd", 1, 4, 1, 120f }, new object[] { form.analogs[0].AnalogOn, form.analogs[0].PortStbd,
                form.analogs[0].FullScaleIndex, form.analogs[0].FieldIndex, form.analogs[0].UnitsIndex, form.analogs[0].GaugeDisplay2 });
            Assert.Equal(new object[] { "007", (byte)4 }, new object[] { GlobalClass.RPM1ppr, GlobalClass.PortInst });
        }

        [Fact]
        public void ShortAnalogLinesGetTheDefaultTank()
        {
            // Each analog line stops after Display2, so ten fields; loading is expected to add the
            // default "000,G" tank fields.
            File.WriteAllText(GlobalClass.SavedConfigPath + "short.cfg", "[Firmware]\r\n1.8\r\n[Analog Data]\r\n" + string.Concat(new[] { 1, 2, 3, 4 }.Select(n => "A" + n + ",True,Stbd,1,3,1,0.5,10,4.5,90\r\n")));
            new Form1();
            Run("Load", "short.cfg");

            Assert.Equal("True,Stbd,1,3,1,0.5,10,4.5,90,000,G", GlobalClass.AnalogConfigLookup["A1"]);
        }

        [Fact]
        public void OtherTextFileIsRefused()
        {
            File.WriteAllText(GlobalClass.SavedConfigPath + "notes.cfg", "just some notes\n");
            var form = new Form1();
            string entry = GlobalClass.AnalogConfigLookup["A1"];
            // Text without any known section must raise the warning and leave the status label and
            // the analog entries as they were.
            string message = StandIn.AnswerMessageBox(() => Run("Load", "notes.cfg"));

            Assert.Contains("Not a RS11 Config File", message);
            Assert.Equal("No File Selected!", form.toolStripStatusLabel2.Text);
            Assert.Equal(entry, GlobalClass.AnalogConfigLookup["A1"]);
        }
    }
}
