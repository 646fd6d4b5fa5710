/*
 * Holds one analog input's settings as properties, mirrored in its comma-separated lookup entry
 * and in the controls. SetupAnalogColumn parses the entry into properties and controls with
 * loading set, so the events it raises do not rewrite the entry. After that, each control event
 * updates one property and SaveEntry rewrites the whole entry. Calculate turns the two points into
 * slope and intercept, then into multiplier and offset; StoreCalculation adds the control byte and
 * UpdateAnalogData sends the results.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// One analog input column (A1 to A4) on Form1, laid out against Form1's row labels. Its state
    /// is the 11-field entry of GlobalClass.AnalogConfigLookup: SetupAnalogColumn shows the entry
    /// and every change is written back. Calc and Send compute the calibration through
    /// ProcessAnalogData; Send then sends the field's commands to the unit.
    /// </summary>
    public class AnalogDataEntry : UserControl
    {
        /// <summary>
        /// Field names in the send routines' own numbering: up to 13 is a real field, 14 clears.
        /// </summary>
        private static readonly string[] FieldNames = { "Turbo Boost", "Tilt/Trim", "Oil Pressure", "Oil Temp", "Engine Temp",
            "Alternator Volts", "Coolant Pressure", "Fuel Pressure", "Trans Oil Pressure", "Trans Oil Temp",
            "Battery Volts", "Battery Temp", "Fuel Level", "Water Level", "Not Used" };
        /// <summary>
        /// FullScaleIndex indexes this list, and Calculate parses the chosen text as the full-scale
        /// voltage, so index 1 gives 10 V.
        /// </summary>
        private static readonly string[] FullScaleVolts = { "5", "10", "15", "20", "30" };
        /// <summary>
        /// UnitsIndex picks a name here and, for pressure fields, the factor at the same position
        /// in PressureFactors: 0 is PSI at 68.9476 hPa each, 2 is Bar at 1000.
        /// </summary>
        private static readonly string[] PressureUnits = { "PSI", "kPa", "Bar" };
        /// <summary>
        /// Pressures go to the unit in hPa.
        /// </summary>
        private static readonly float[] PressureFactors = { 68.9476f, 10f, 1000f };

        public Label lblAnalog;
        public Label lblAnalogName;
        public Button btnCalc;
        private Button btnSend;
        private CheckBox chkOn;
        private CheckBox chkSmooth;
        private RadioButton rbnPort;
        private RadioButton rbnStbd;
        private ComboBox cbxFullScale;
        private ComboBox cbxField;
        private ComboBox cbxUnits;
        private TextBox tbxVolts1;
        private TextBox tbxDisplay1;
        private TextBox tbxVolts2;
        private TextBox tbxDisplay2;

        private ProcessAnalogData pad = new ProcessAnalogData();
        /// <summary>
        /// True while SetupAnalogColumn sets the controls. SaveEntry returns at once, and the side
        /// and field handlers stop early, so the events raised by filling the controls do not
        /// rewrite the entry from half-set properties.
        /// </summary>
        private bool loading;
        private byte control;
        /// <summary>
        /// Parts 9 and 10 of the entry: read in SetupAnalogColumn and written back unchanged, since
        /// nothing here edits them.
        /// </summary>
        private string tankSize = "000";
        private string tankUnits = "G";

        public AnalogDataEntry()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblAnalog = new Label();
            this.lblAnalogName = new Label();
            this.btnCalc = new Button();
            this.btnSend = new Button();
            this.chkOn = new CheckBox();
            this.chkSmooth = new CheckBox();
            this.rbnPort = new RadioButton();
            this.rbnStbd = new RadioButton();
            this.cbxFullScale = new ComboBox();
            this.cbxField = new ComboBox();
            this.cbxUnits = new ComboBox();
            this.tbxVolts1 = new TextBox();
            this.tbxDisplay1 = new TextBox();
            this.tbxVolts2 = new TextBox();
            this.tbxDisplay2 = new TextBox();
            this.SuspendLayout();

            this.lblAnalog.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.lblAnalog.Location = new Point(2, 4);
            this.lblAnalog.Size = new Size(28, 16);
            this.lblAnalogName.Visible = false;
            this.chkOn.Location = new Point(32, 2);
            this.chkOn.Size = new Size(40, 20);
            this.chkOn.Text = "On";
            this.chkOn.CheckedChanged += new EventHandler(this.chkOn_CheckedChanged);
            this.chkSmooth.Location = new Point(70, 2);
            this.chkSmooth.Size = new Size(48, 20);
            this.chkSmooth.Text = "Sm.";
            this.chkSmooth.CheckedChanged += new EventHandler(this.chkSmooth_CheckedChanged);
            this.rbnPort.Location = new Point(2, 22);
            this.rbnPort.Size = new Size(50, 20);
            this.rbnPort.Text = "Port";
            this.rbnPort.CheckedChanged += new EventHandler(this.rbnSide_CheckedChanged);
            this.rbnStbd.Location = new Point(56, 22);
            this.rbnStbd.Size = new Size(55, 20);
            this.rbnStbd.Text = "Stbd";
            this.rbnStbd.CheckedChanged += new EventHandler(this.rbnSide_CheckedChanged);

            this.cbxFullScale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxFullScale.Location = new Point(2, 45);
            this.cbxFullScale.Size = new Size(110, 21);
            this.cbxFullScale.Items.AddRange(FullScaleVolts);
            this.cbxFullScale.SelectedIndexChanged += new EventHandler(this.cbxFullScale_SelectedIndexChanged);
            this.cbxField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxField.Location = new Point(2, 64);
            this.cbxField.Size = new Size(110, 21);
            this.cbxField.Items.AddRange(FieldNames);
            this.cbxField.SelectedIndexChanged += new EventHandler(this.cbxField_SelectedIndexChanged);
            this.cbxUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxUnits.Location = new Point(2, 83);
            this.cbxUnits.Size = new Size(110, 21);
            this.cbxUnits.SelectedIndexChanged += new EventHandler(this.cbxUnits_SelectedIndexChanged);

            this.tbxVolts1.Location = new Point(2, 111);
            this.tbxVolts1.Size = new Size(110, 20);
            this.tbxVolts1.Leave += new EventHandler(this.tbxValue_Leave);
            this.tbxDisplay1.Location = new Point(2, 130);
            this.tbxDisplay1.Size = new Size(110, 20);
            this.tbxDisplay1.Leave += new EventHandler(this.tbxValue_Leave);
            this.tbxVolts2.Location = new Point(2, 157);
            this.tbxVolts2.Size = new Size(110, 20);
            this.tbxVolts2.Leave += new EventHandler(this.tbxValue_Leave);
            this.tbxDisplay2.Location = new Point(2, 176);
            this.tbxDisplay2.Size = new Size(110, 20);
            this.tbxDisplay2.Leave += new EventHandler(this.tbxValue_Leave);

            this.btnSend.Location = new Point(30, 204);
            this.btnSend.Size = new Size(52, 23);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnCalc.Location = new Point(60, 204);
            this.btnCalc.Size = new Size(52, 23);
            this.btnCalc.Text = "Calc";
            this.btnCalc.Click += new EventHandler(this.btnCalc_Click);

            this.Controls.AddRange(new Control[] { this.lblAnalog, this.lblAnalogName, this.chkOn, this.chkSmooth, this.rbnPort, this.rbnStbd,
                this.cbxFullScale, this.cbxField, this.cbxUnits, this.tbxVolts1, this.tbxDisplay1, this.tbxVolts2, this.tbxDisplay2,
                this.btnSend, this.btnCalc });
            this.Size = new Size(118, 234);
            this.ResumeLayout(false);
        }

        #region Properties
        public string AnalogName { get; set; }
        public byte AnalogNo { get; set; }
        public bool AnalogOn { get; set; }
        public string CountryCode { get; set; }
        public string DecimalMark { get; set; }
        public int FieldIndex { get; set; }
        public string FieldSelected { get; set; }
        public int FullScaleIndex { get; set; }
        public float GaugeVolt1 { get; set; }
        public float GaugeVolt2 { get; set; }
        public float GaugeDisplay1 { get; set; }
        public float GaugeDisplay2 { get; set; }
        public NumberFormatInfo NFI { get; set; }
        public string PortStbd { get; set; }
        public bool SmoothingOn { get; set; }
        public int UnitsIndex { get; set; }
        public bool UpdateAll { get; set; }

        /// <summary>
        /// Results of the last Calculate().
        /// </summary>
        public float Slope { get; private set; }
        public float Intercept { get; private set; }
        public float Multiplier { get; private set; }
        public float Offset { get; private set; }
        #endregion

        /// <summary>
        /// Shows entry A(n+1) of GlobalClass.AnalogConfigLookup.
        /// </summary>
        public void SetupAnalogColumn(int n)
        {
            loading = true;
            AnalogName = "A" + (n + 1).ToString();
            pad.AnalogName = AnalogName;
            CountryCode = GlobalClass.countryCode;
            DecimalMark = GlobalClass.decimalMark;
            NFI = CultureInfo.CurrentCulture.NumberFormat;

            // Eleven comma parts: on, side, full-scale index, field index, units index, volts 1,
            // display 1, volts 2, display 2, tank size, tank units. For example,
            // True,Port,1,2,0,0.5,0,4.5,100,000,G is on, port, 10 V, Oil Pressure in PSI, with 0.5
            // V showing 0 and 4.5 V showing 100. Fewer parts or a bad number throws here.
            string[] ss = Regex.Split(GlobalClass.AnalogConfigLookup[AnalogName], ",");
            AnalogOn = ss[0].Trim().Equals("True", StringComparison.OrdinalIgnoreCase);
            // Any side text other than Stbd, after trimming, is taken as Port.
            PortStbd = ss[1].Trim() == "Stbd" ? "Stbd" : "Port";
            FullScaleIndex = int.Parse(ss[2]);
            FieldIndex = int.Parse(ss[3]);
            UnitsIndex = int.Parse(ss[4]);
            GaugeVolt1 = float.Parse(ss[5], CultureInfo.InvariantCulture);
            GaugeDisplay1 = float.Parse(ss[6], CultureInfo.InvariantCulture);
            GaugeVolt2 = float.Parse(ss[7], CultureInfo.InvariantCulture);
            GaugeDisplay2 = float.Parse(ss[8], CultureInfo.InvariantCulture);
            tankSize = ss[9];
            tankUnits = ss[10];

            chkOn.Checked = AnalogOn;
            // Smoothing is not in the entry, so the box shows whatever SmoothingOn already holds,
            // which is false on a new control.
            chkSmooth.Checked = SmoothingOn;
            rbnPort.Checked = PortStbd == "Port";
            rbnStbd.Checked = PortStbd == "Stbd";
            cbxFullScale.SelectedIndex = FullScaleIndex;
            // Its handler stores FieldIndex but, while loading, neither refills units nor saves;
            // FillUnits below does the refill once, with the parsed units index.
            cbxField.SelectedIndex = FieldIndex;
            FillUnits();
            ShowValues();
            loading = false;
            // Runs after loading is cleared, so the entry is rewritten in normal form and
            // FieldSelected is set, including any units index that FillUnits reset to 0.
            SaveEntry();
        }

        public void ChangeSendButtonLocation(bool calcShown)
        {
            // Send is 52 wide, so at x 30 it would reach 82 and cover Calc at 60; with Calc shown
            // it moves to 4.
            btnSend.Location = new Point(calcShown ? 4 : 30, btnSend.Location.Y);
        }

        /// <summary>
        /// Sends this column to the unit. Outside Update All it ends with the reset question.
        /// </summary>
        public void UpdateAnalogData()
        {
            // The number comes from the hidden name label's text, not from AnalogNo.
            byte aNo = Convert.ToByte(MiscellaneousCommandRoutines.GetAnalogNoFromHiddenLabel(lblAnalogName.Text));
            // An off column or the Not Used field gets only the clearing command, field 14, with
            // no calculation or calibration values.
            if (!AnalogOn || FieldIndex == 14)
            {
                CommandSendingRoutines.globalRef.SendDynamicCommand(aNo, PortStbd, 14);
            }
            else
            {
                // A failed calculation returns before any command, status bar step or reset
                // question, and leaves UpdateAll as it was.
                if (!StoreCalculation(aNo))
                    return;
                SendFieldCommand(aNo);
                CommandSendingRoutines.globalRef.OffsetCommand(aNo, Offset);
                // Convert.ToInt16 throws instead of wrapping when the rounded multiplier is
                // outside the 16-bit range.
                CommandSendingRoutines.globalRef.MultCommand(aNo, Convert.ToInt16(pad.GetMultRnd()));
                CommandSendingRoutines.globalRef.ControlByteCommand(aNo, control);
                if (Form1.globalRef.VersionMode == "3.0")
                    CommandSendingRoutines.globalRef.SmoothCommand(aNo, SmoothingOn);
            }

            // UpdateAll lasts for one call: it is cleared here, and an Update All pass steps the
            // progress bar instead of asking about a reset.
            if (UpdateAll)
            {
                Form1.globalRef.progress.UpdateStatusBar();
                UpdateAll = false;
            }
            else
            {
                DialogResult rs = MessageBox.Show("Your update is completed. You will need to reset device.\r\n Do you wish to continue?", "Confirm \"Reset\" device!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (rs == DialogResult.Yes)
                {
                    CommandSendingRoutines.globalRef.ResetCommand();
                    SerialRoutine.globalRef.BTerminal = true;
                }
            }
        }

        /// <summary>
        /// Slope, intercept, multiplier, offset and control bit of the column's two points, in what
        /// the unit receives. False, with nothing computed, when the sense volts are equal.
        /// </summary>
        public bool Calculate()
        {
            // Only exactly equal volts are refused, and the check comes before any result is set,
            // so Slope, Intercept, Multiplier and Offset keep their last values.
            if (GaugeVolt1 == GaugeVolt2)
                return false;

            float factor = GetFactor();
            // Temperatures are converted to kelvin before the slope is taken; for example, a
            // display of 212 °F is used as 373.15.
            float display1 = ToBaseUnits(GaugeDisplay1);
            float display2 = ToBaseUnits(GaugeDisplay2);
            float fullScale = float.Parse(FullScaleVolts[FullScaleIndex]);

            Slope = pad.CalculateSlope(display1, display2, GaugeVolt1, GaugeVolt2);
            Intercept = pad.CalculateIntercept(display1, GaugeVolt1, Slope);
            if (FieldIndex == 1)
                Multiplier = pad.Calculate_TT_Multiplier_v2(Slope, fullScale, factor);
            else
                Multiplier = pad.CalculateMultiplier_v2(Slope, fullScale, factor);
            Offset = pad.CalculateOffset(Intercept, factor);
            return true;
        }

        /// <summary>
        /// Calculates and keeps "offset,multiplier,control" for the Calibration Value Checker, the
        /// offset rounded to a whole number. Equal sense volts get a warning instead.
        /// </summary>
        private bool StoreCalculation(byte aNo)
        {
            if (!Calculate())
            {
                MessageBox.Show(string.Format("{0}: Sense Volts 1 and Sense Volts 2 must differ.", AnalogName), "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            control = pad.CalculateControlBit(Multiplier);
            // Kept as offset, rounded multiplier and control byte, comma-separated.
            // Convert.ToInt32 rounds the offset to the nearest whole number with halves to even,
            // so 2.5 is stored as 2 and 3.5 as 4.
            GlobalClass.CustDetailWindowLookup[aNo] = string.Format("{0},{1},{2}", Convert.ToInt32(Offset), pad.GetMultRnd(), control);
            if (Form1.globalRef.custDetailOpened)
                Form1.globalRef.custDisp.UpdateValues();
            return true;
        }

        private void SendFieldCommand(byte aNo)
        {
            // Pairs 0-1, 8-9, 10-11 and 12-13 share a routine, and the middle two pairs pass the
            // index on to tell their fields apart; every other field uses the dynamic command.
            switch (FieldIndex)
            {
                case 0:
                case 1:
                    CommandSendingRoutines.globalRef.SendTurboTrimCommand(aNo, PortStbd);
                    break;
                case 8:
                case 9:
                    CommandSendingRoutines.globalRef.SendTransOilCommand(aNo, PortStbd, FieldIndex);
                    break;
                case 10:
                case 11:
                    CommandSendingRoutines.globalRef.SendBatteryCommand(aNo, PortStbd, FieldIndex);
                    break;
                case 12:
                case 13:
                    // Only firmware 1.8 gets the tank-letter command plus a capacity; other
                    // versions get the plain level command.
                    if (GlobalClass.firmVers == "1.8")
                    {
                        string tank = FieldIndex == 12 ? "F" : "W";
                        CommandSendingRoutines.globalRef.SendFuelLevelCommand_new(aNo, PortStbd, tank);
                        // The tank's capacity entry holds two parts per side, 0-1 for Port and 2-3
                        // for Stbd, which SetupCapValue combines; an entry with fewer parts than
                        // the side needs throws.
                        string[] cap = Regex.Split(GlobalClass.FluidCapacityLookup[tank], ",");
                        int side = PortStbd == "Port" ? 0 : 2;
                        CommandSendingRoutines.globalRef.SendFuelCapacityCommand_updated(AnalogName, pad.SetupCapValue(cap[side], cap[side + 1]));
                    }
                    else
                    {
                        CommandSendingRoutines.globalRef.SendFuelLevelCommand(aNo, PortStbd);
                    }
                    break;
                default:
                    CommandSendingRoutines.globalRef.SendDynamicCommand(aNo, PortStbd, FieldIndex);
                    break;
            }
        }

        /// <summary>
        /// Groups by FieldNames index: pressures are 0, 2, 6, 7 and 8, and temperatures are 3, 4, 9
        /// and 11. The groups choose the units list, the factor and the kelvin step.
        /// </summary>
        private bool IsPressure { get { return FieldIndex == 0 || FieldIndex == 2 || FieldIndex == 6 || FieldIndex == 7 || FieldIndex == 8; } }
        private bool IsTemperature { get { return FieldIndex == 3 || FieldIndex == 4 || FieldIndex == 9 || FieldIndex == 11; } }

        /// <summary>
        /// Factor from the display units to what the unit is sent: hPa, 0.01 K, 0.01 V, 0.004 %.
        /// </summary>
        private float GetFactor()
        {
            // For pressures the factor is the number of hPa per chosen unit, for example 68.9476
            // for PSI; every other field ignores UnitsIndex.
            if (IsPressure)
                return PressureFactors[UnitsIndex];
            if (FieldIndex == 1)
                return 1f;
            if (FieldIndex == 12 || FieldIndex == 13)
                return 250f;
            return 100f;
        }

        /// <summary>
        /// Temperatures are taken to kelvin; other values stay as they are.
        /// </summary>
        private float ToBaseUnits(float display)
        {
            if (!IsTemperature)
                return display;
            // Index 0 is °F in FillUnits' temperature list: 212 °F gives (212 - 32) × 5 / 9 +
            // 273.15 = 373.15 K, the same as 100 °C.
            if (UnitsIndex == 0)
                return (display - 32f) * 5f / 9f + 273.15f;
            return display + 273.15f;
        }

        private void FillUnits()
        {
            string[] units;
            if (IsPressure)
                units = PressureUnits;
            else if (IsTemperature)
                units = new string[] { "°F", "°C" };
            else if (FieldIndex == 5 || FieldIndex == 10)
                units = new string[] { "Volts" };
            else if (FieldIndex == 14)
                units = new string[] { "-" };
            else
                units = new string[] { "%" };

            cbxUnits.Items.Clear();
            cbxUnits.Items.AddRange(units);
            // The units index is kept while it fits the new list; Bar (2) on a field switched to a
            // temperature fails the check and falls back to °F.
            if (UnitsIndex >= units.Length)
                UnitsIndex = 0;
            cbxUnits.SelectedIndex = UnitsIndex;
        }

        private void ShowValues()
        {
            tbxVolts1.Text = GaugeVolt1.ToString(NFI);
            tbxDisplay1.Text = GaugeDisplay1.ToString(NFI);
            tbxVolts2.Text = GaugeVolt2.ToString(NFI);
            tbxDisplay2.Text = GaugeDisplay2.ToString(NFI);
        }

        /// <summary>
        /// Writes the column's state back to its AnalogConfigLookup entry, numbers with a period so
        /// that the comma stays the field separator.
        /// </summary>
        private void SaveEntry()
        {
            if (loading)
                return;
            // Sets the label DetailDisplay prints, for example Oil Pressure (P) for field 2 on the
            // port side.
            FieldSelected = FieldNames[FieldIndex] + (PortStbd == "Port" ? " (P)" : " (S)");
            GlobalClass.AnalogConfigLookup[AnalogName] = string.Join(",", new string[] { AnalogOn.ToString(), PortStbd,
                FullScaleIndex.ToString(), FieldIndex.ToString(), UnitsIndex.ToString(),
                GaugeVolt1.ToString(CultureInfo.InvariantCulture), GaugeDisplay1.ToString(CultureInfo.InvariantCulture),
                GaugeVolt2.ToString(CultureInfo.InvariantCulture), GaugeDisplay2.ToString(CultureInfo.InvariantCulture),
                tankSize, tankUnits });
        }

        #region Control events
        private void chkOn_CheckedChanged(object sender, EventArgs e)
        {
            AnalogOn = chkOn.Checked;
            SaveEntry();
        }

        private void chkSmooth_CheckedChanged(object sender, EventArgs e)
        {
            // Smoothing is neither saved to the entry nor sent here; it reaches the unit only
            // through UpdateAnalogData in 3.0 mode.
            SmoothingOn = chkSmooth.Checked;
        }

        private void rbnSide_CheckedChanged(object sender, EventArgs e)
        {
            // A click raises this for both radio buttons; each call reads rbnStbd, so both save
            // the same side.
            if (loading)
                return;
            PortStbd = rbnStbd.Checked ? "Stbd" : "Port";
            SaveEntry();
        }

        private void cbxFullScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            FullScaleIndex = cbxFullScale.SelectedIndex;
            SaveEntry();
        }

        private void cbxField_SelectedIndexChanged(object sender, EventArgs e)
        {
            FieldIndex = cbxField.SelectedIndex;
            if (loading)
                return;
            FillUnits();
            SaveEntry();
        }

        private void cbxUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnitsIndex = cbxUnits.SelectedIndex;
            SaveEntry();
        }

        /// <summary>
        /// A value typed with either decimal mark is read in the current culture; text that is no
        /// number puts the old value back.
        /// </summary>
        private void tbxValue_Leave(object sender, EventArgs e)
        {
            float value;
            string text = MiscellaneousCommandRoutines.globalRef.CheckCountryCode(((TextBox)sender).Text);
            if (float.TryParse(text, NumberStyles.Float, NFI, out value))
            {
                // Any sender other than the first three boxes counts as display 2, so only the
                // four value boxes may use this handler.
                if (sender == tbxVolts1) GaugeVolt1 = value;
                else if (sender == tbxDisplay1) GaugeDisplay1 = value;
                else if (sender == tbxVolts2) GaugeVolt2 = value;
                else GaugeDisplay2 = value;
            }
            ShowValues();
            // The entry is saved even when the text did not parse; it is then rewritten with
            // unchanged values.
            SaveEntry();
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            StoreCalculation(Convert.ToByte(MiscellaneousCommandRoutines.GetAnalogNoFromHiddenLabel(lblAnalogName.Text)));
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // A Send click always takes the single-column path, which ends with the reset
            // question.
            UpdateAll = false;
            UpdateAnalogData();
        }
        #endregion
    }
}
