/*
 * Builds a read-only report with two lines for each analog column of Form1: the column name with
 * its field label, then the results of Calculate, or a note when the two sense volts are equal.
 * The report is built only in SetupFormSet, so it shows the values as of that call. Close hands
 * closing to Form1's detailWindowStatus.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// In House Utilities > Check Calculations: for each analog column, the slope, intercept,
    /// multiplier and offset that its current points give.
    /// </summary>
    public class DetailDisplay : Form
    {
        private TextBox tbxDetails;
        private Button btnClose;
        private Form1 _detail;

        public DetailDisplay()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tbxDetails = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // tbxDetails
            // 
            this.tbxDetails.Location = new Point(8, 8);
            this.tbxDetails.Size = new Size(424, 150);
            this.tbxDetails.Multiline = true;
            this.tbxDetails.ReadOnly = true;
            this.tbxDetails.Font = new Font("Courier New", 8.25F);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(182, 166);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // DetailDisplay
            // 
            this.ClientSize = new Size(440, 198);
            this.Controls.Add(this.tbxDetails);
            this.Controls.Add(this.btnClose);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Text = "Check Calculations";
            this.ResumeLayout(false);
        }

        public Form1 Detailfrm
        {
            get { return _detail; }
            set { _detail = value; }
        }

        public void SetupFormSet()
        {
            StringBuilder details = new StringBuilder();
            foreach (AnalogDataEntry analog in Form1.globalRef.analogs)
            {
                details.AppendLine(string.Format("{0} {1}", analog.AnalogName, analog.FieldSelected));
                // This call also overwrites the column's Slope, Intercept, Multiplier and Offset,
                // but it stores nothing for the checker and sends nothing to the unit.
                if (analog.Calculate())
                    details.AppendLine(string.Format("  Slope {0}  Intercept {1}  Multiplier {2}  Offset {3}", analog.Slope, analog.Intercept, analog.Multiplier, analog.Offset));
                else
                    details.AppendLine("  Sense Volts 1 and 2 are equal");
            }
            tbxDetails.Text = details.ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Form1.globalRef.detailWindowStatus();
        }
    }
}
