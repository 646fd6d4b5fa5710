/*
 * Dialog for resetting engine hours on the port and/or starboard side. Each side has a checkbox
 * that enables a four-digit entry box, and typed text is normalised by CheckResetValue when a box
 * loses focus. OK sends one EHResetCommand per checked side through
 * CommandSendingRoutines.globalRef, then offers a device reset. The checkbox states are kept in
 * setPortEHR/setStbdEHR and written back to the boxes by SetupFormSet. A user close hides the form
 * instead of disposing it, and both OK and closing call Form1.globalRef.RS11OptionStatus.
 */
using System;
using System.Windows.Forms;

namespace RS11SetupUtility3_20 {
    public partial class EngineHourReset : Form {
        /// <summary>
        /// Other classes reach whichever instance was constructed most recently through this
        /// static.
        /// </summary>
        public EngineHourReset() {
            InitializeComponent();
            globalRef = this;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value changes, which also enables or
        /// disables the matching label and entry box.
        /// </summary>
        private void InitializeForm() {
            cbxPortEHR.Checked = setPortEHR;
            cbxStbdEHR.Checked = setStbdEHR;
        }
        public void SetupFormSet() {
            InitializeForm();
        }

        /// <summary>
        /// Port is sent first with the tag "P", then starboard with "S", using the box text as it
        /// stands. The confirmation prompt appears even when neither box is checked and nothing was
        /// sent.
        /// </summary>
        private void UpdateOptions() {
            string entry;

            if (cbxPortEHR.Checked) {
                entry = tbxEHRValue_port.Text;
                CommandSendingRoutines.globalRef.EHResetCommand(entry, "P");
            }

            if (cbxStbdEHR.Checked) {
                entry = tbxEHRValue_stbd.Text;
                CommandSendingRoutines.globalRef.EHResetCommand(entry, "S");
            }
            DialogResult result = MessageBox.Show("Your update is completed. You will need to reset device.\r\n Do you wish to continue?", "Confirm \"Reset\" device!",
               MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // ResetCommand is sent and SerialRoutine.globalRef.BTerminal is set only on a Yes
            // answer.
            if (result == DialogResult.Yes) {
                 CommandSendingRoutines.globalRef.ResetCommand();
                SerialRoutine.globalRef.BTerminal = true;
            }
        }
        /// <summary>
        /// Clicking OK moves focus to the button, which fires the entry box Leave handler first, so
        /// the text has already gone through CheckResetValue.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            UpdateOptions();
            // If the form is shown modally, setting DialogResult closes it and runs FormClosing,
            // which calls RS11OptionStatus too.
            this.DialogResult = DialogResult.Cancel;
            Form1.globalRef.RS11OptionStatus();
        }

        private void btnCancel_Click_1(object sender, EventArgs e) {
            this.Close();
        }

        #region private members
        /// <summary>
        /// These two mirror the checkboxes and are what InitializeForm restores, so a hidden and
        /// re-shown form keeps the last choices.
        /// </summary>
        bool setPortEHR = false;
        bool setStbdEHR = false;
        bool setFuelCap_port = false;
        bool setFuelCap_stbd = false;
        bool setWaterCap_port = false;
        bool setWaterCap_stbd = false;
        bool setOilCap_port = false;
        bool setOilCap_stbd = false;
        bool setErrRpt = false;
        bool setA1CurrSrcState = false;
        bool setA2CurrSrcState = false;
        bool setA3CurrSrcState = false;
        bool setA4CurrSrcState = false;

        char sideReset = 'P';

        #endregion

        #region public members
        bool selectedErrorReport;
        bool savedErrorReport;

        /// <summary>
        /// These hold the last values normalised by the Leave handlers. UpdateOptions reads the
        /// text boxes instead.
        /// </summary>
        string PortEHR_entry;
        string StbdEHR_entry;

        bool A1CurrentOn;
        bool A2CurrentOn;
        bool A3CurrentOn;
        bool A4CurrentOn;

        string fuelUnits_port;
        string tankSize_port;
        string fuelUnits_stbd;
        string tankSize_stbd;

        string waterUnits_port;
        string waterTankSize_port;
        string waterUnits_stbd;
        string waterTankSize_stbd;

        string oilUnits_port;
        string oilTankSize_port;
        string oilUnits_stbd;
        string oilTankSize_stbd;

        public string hexValueString_port;
        public string hexValueString_stbd;
        public string hexDigit1_port;
        public string hexDigit2_port;
        public string hexDigit3_port;
        public string hexDigit1_stbd;
        public string hexDigit2_stbd;
        public string hexDigit3_stbd;

        public float valueText_y;
        #endregion

        public static EngineHourReset globalRef;

        public bool CurrentErrReportState
        {
            get { return savedErrorReport; }
            set { savedErrorReport = value; }
        }

        private Form1 _rs11Options;

        /// <summary>
        /// Stores and returns a Form1 reference in _rs11Options. The other Form1 calls in this
        /// class go through Form1.globalRef.
        /// </summary>
        public Form1 EHRSet
        {
            set { _rs11Options = value; }
            get { return _rs11Options; }
        }
        /// <summary>
        /// Cancelling a user's close keeps globalRef pointing at a live form; an application exit or
        /// shutdown is let through. RS11OptionStatus runs on every close attempt, including Cancel.
        /// </summary>
        private void RS11OptionSet_FormClosing(object sender, FormClosingEventArgs e) {
            Form1.globalRef.RS11OptionStatus();
            this.Hide();
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
        }

        private void tbxEHRValue_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Backspace always passes. Enter moves focus to OK, which fires Leave and so
        /// CheckResetValue before the click, and Enter itself is then swallowed. Any other
        /// non-digit is swallowed too.
        /// </summary>
        private void tbxEHRValue_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Back)
                return;

            if ((e.KeyChar == '\r')) {
                this.btnOK.Focus();
            }

            // Setting Handled keeps the character out of the box. With MaxLength 4, typing alone
            // gives at most four digits. Pasted text does not go through KeyPress and is checked
            // only on Leave.
            if ((e.KeyChar < '0' || e.KeyChar > '9') | (e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }

        /// <summary>
        /// Writes the normalised text back into the port box, so "42" becomes "0042" and an empty
        /// box becomes "0000".
        /// </summary>
        private void tbxEHRValue_Leave(object sender, EventArgs e) {
            string tempString_port = tbxEHRValue_port.Text;

            PortEHR_entry = CheckResetValue(tempString_port);
            tbxEHRValue_port.Text = PortEHR_entry;
        }

        private void tbxEHRValue_stbd_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Applies the same key filtering as the port handler, for the starboard box.
        /// </summary>
        private void tbxEHRValue_stbd_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Back)
                return;

            if ((e.KeyChar == '\r')) {
                this.btnOK.Focus();
            }

            if ((e.KeyChar < '0' || e.KeyChar > '9') | (e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }

        private void tbxEHRValue_stbd_Leave(object sender, EventArgs e) {
            string tempString_stbd = tbxEHRValue_stbd.Text;

            StbdEHR_entry = CheckResetValue(tempString_stbd);
            tbxEHRValue_stbd.Text = StbdEHR_entry;
        }


        /// <summary>
        /// Returns a four-character string. A value that does not parse, or is negative, becomes
        /// "0000", and a value that parses is its number left-padded with zeros: " 7" gives "0007".
        /// Anything above 9999 shows a warning and becomes "9999".
        /// </summary>
        public string CheckResetValue(string resetText) {

            int value;
            // TryParse accepts a leading sign and surrounding spaces, so "-5" parses and is then
            // forced to 0 by the value < 0 test.
            if (!int.TryParse(resetText, out value) || value < 0) {
                value = 0;
            }

            // PadLeft only adds zeros, so 1234 stays "1234" and 0 becomes "0000".
            if (value <= 9999) {
                return value.ToString().PadLeft(4, '0');
            } else {
                MessageBox.Show("Reset Value cannot be greater than 9999. ", "Invalid Input", MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
                tbxEHRValue_port.Focus();
                return "9999";
            }
        }
        
        /// <summary>
        /// Enables the port label and entry box together with setting setPortEHR, so the box can be
        /// edited only while port is selected.
        /// </summary>
        private void cbxPortEHR_CheckedChanged(object sender, EventArgs e) {
            if (cbxPortEHR.Checked) {
                setPortEHR = true;
                this.label14.Enabled = true;
                tbxEHRValue_port.Enabled = true;
                return;
            } else {
                setPortEHR = false;
                this.label14.Enabled = false;
                tbxEHRValue_port.Enabled = false;
                return;
                }
            }

        private void cbxStbdEHR_CheckedChanged(object sender, EventArgs e) {
            if (cbxStbdEHR.Checked) {
                setStbdEHR = true;
                this.label13.Enabled = true;
                tbxEHRValue_stbd.Enabled = true;
                return;
            } else {
                setStbdEHR = false;
                this.label13.Enabled = false;
                tbxEHRValue_stbd.Enabled = false;
                return;
                }
            }

        /// <summary>
        /// Sends the port box text straight to EHResetCommand, skipping CheckResetValue, the
        /// starboard side and the device-reset prompt.
        /// </summary>
        private void btnResetEHR_Click(object sender, EventArgs e) {
            string hourString = tbxEHRValue_port.Text;

            CommandSendingRoutines.globalRef.EHResetCommand(hourString, "P");
        }
    }
}
