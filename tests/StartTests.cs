/*
 * Start Form1 on a written settings file and check the COM port, tank sizes and analog columns it
 * shows, the decimal code looked up for several cultures, and the decimal mark used under a comma
 * culture.
 */
using System.Globalization;
using RS11SetupUtility3_20;
using Xunit;

namespace RS11SetupUtility3_20.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithSettingsAndFourColumns()
        {
            // The settings file has to be written before the form is built, since the form reads
            // it while starting.
            System.IO.File.WriteAllText(GlobalClass.rs11_Settings, "[COMport Settings]\r\nCOM7,4800,\r\n[Capacity]\r\nF,40,Liters,50,Gallons,\r\nW,1,G,2,G,\r\nO,3,G,4,G,\r\n");
            var form = new Form1();

            // The status label is expected to show the port name followed by a space.
            Assert.Equal("COM7 ", form.toolStripStatusLabel1.Text);
            Assert.Equal("No File Selected!", form.toolStripStatusLabel2.Text);
            Assert.Equal("40,Liters,50,Gallons,", GlobalClass.FluidCapacityLookup["F"]);
            Assert.Equal(new[] { "A1", "A2", "A3", "A4" }, System.Array.ConvertAll(form.analogs, a => a.AnalogName));
        }

        [Theory]
        [InlineData("\"en-US\"", "P")]
        [InlineData("\"de-DE\"", "C")]
        [InlineData("\"\"", "P")]
        [InlineData("\"de-LU\"", "C")]
        public void DecimalCodeOfACulture(string culture, string code)
        {
            // The quoted empty name becomes "", the invariant culture's entry; "de-LU" is answered
            // by its own line if listed, else by the line for "de".
            new ProcessCountryCodeDatabase().LoadDictionary();
            Assert.Equal(code, ProcessCountryCodeDatabase.globalRef.GetCountryDecimalCode(culture));
        }

        [Fact]
        public void CommaCultureGivesCommaMark()
        {
            var before = CultureInfo.CurrentCulture;
            // The culture is changed on the test thread before the form is built, and set back in
            // finally so the tests that follow see the old one.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                new Form1();
                Assert.Equal(",", GlobalClass.decimalMark);
                Assert.Equal("2,5", MiscellaneousCommandRoutines.globalRef.CheckCountryCode("2.5"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
