/*
 * Shows a small always-on-top tool window holding a grid of read-only values: one column for each
 * channel A1 to A4, and rows X, Y and Z for offset, multiplier and control. The values come from
 * GlobalClass.CustDetailWindowLookup, where each channel's entry is a comma-separated string whose
 * first three fields fill its column. SetupFormSet must run first: it binds the designer labels
 * into the Offset, Multiplier and Control arrays and does the first fill. UpdateValues then
 * refreshes the same labels. Closing the window only hides it, so the instance and its labels
 * remain for later reuse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    public class CustDetailDisplay : Form
    {
        private System.Windows.Forms.Panel pnlDetails;
        /// <summary>
        /// The three label arrays are indexed 0 to 3 for columns A1 to A4. Every element is null
        /// until SetupFormSet fills it, so InitializeForm or UpdateValues called earlier throws
        /// NullReferenceException.
        /// </summary>
        public System.Windows.Forms.Label[] Multiplier = new System.Windows.Forms.Label[4];
        public System.Windows.Forms.Label[] Offset = new System.Windows.Forms.Label[4];
        public System.Windows.Forms.Label[] Control = new System.Windows.Forms.Label[4];
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label lblControlA1;
        public System.Windows.Forms.Label lblMultiplierA1;
        public System.Windows.Forms.Label lblMultiplierA2;
        public System.Windows.Forms.Label lblMultiplierA3;
        public System.Windows.Forms.Label lblMultiplierA4;
        public System.Windows.Forms.Label lblOffsetA1;
        public System.Windows.Forms.Label lblOffsetA2;
        public System.Windows.Forms.Label lblOffsetA3;
        public System.Windows.Forms.Label lblOffsetA4;
        public System.Windows.Forms.Label lblControlA2;
        public System.Windows.Forms.Label lblControlA3;
        public System.Windows.Forms.Label lblControlA4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnClose;

        private Form1 _custDetail;
        /// <summary>
        /// The constructor sets this to the newest instance, which lets other code reach the window
        /// without holding a reference.
        /// </summary>
        public static CustDetailDisplay globalRef;

        /// <summary>
        /// Holds the horizontal DPI, read once in the constructor; only the value 96 changes the
        /// window size.
        /// </summary>
        int currentDPI;

        public float valueText_y;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblControlA1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblMultiplierA1 = new System.Windows.Forms.Label();
            this.lblMultiplierA2 = new System.Windows.Forms.Label();
            this.lblMultiplierA3 = new System.Windows.Forms.Label();
            this.lblMultiplierA4 = new System.Windows.Forms.Label();
            this.lblOffsetA1 = new System.Windows.Forms.Label();
            this.lblOffsetA2 = new System.Windows.Forms.Label();
            this.lblOffsetA3 = new System.Windows.Forms.Label();
            this.lblOffsetA4 = new System.Windows.Forms.Label();
            this.lblControlA2 = new System.Windows.Forms.Label();
            this.lblControlA3 = new System.Windows.Forms.Label();
            this.lblControlA4 = new System.Windows.Forms.Label();
            this.pnlDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDetails
            // 
            this.pnlDetails.BackColor = System.Drawing.Color.Silver;
            this.pnlDetails.Controls.Add(this.btnClose);
            this.pnlDetails.Controls.Add(this.label16);
            this.pnlDetails.Controls.Add(this.label15);
            this.pnlDetails.Controls.Add(this.label14);
            this.pnlDetails.Controls.Add(this.label13);
            this.pnlDetails.Controls.Add(this.lblControlA1);
            this.pnlDetails.Controls.Add(this.label18);
            this.pnlDetails.Controls.Add(this.label17);
            this.pnlDetails.Controls.Add(this.label21);
            this.pnlDetails.Controls.Add(this.lblMultiplierA1);
            this.pnlDetails.Controls.Add(this.lblMultiplierA2);
            this.pnlDetails.Controls.Add(this.lblMultiplierA3);
            this.pnlDetails.Controls.Add(this.lblMultiplierA4);
            this.pnlDetails.Controls.Add(this.lblOffsetA1);
            this.pnlDetails.Controls.Add(this.lblOffsetA2);
            this.pnlDetails.Controls.Add(this.lblOffsetA3);
            this.pnlDetails.Controls.Add(this.lblOffsetA4);
            this.pnlDetails.Controls.Add(this.lblControlA2);
            this.pnlDetails.Controls.Add(this.lblControlA3);
            this.pnlDetails.Controls.Add(this.lblControlA4);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetails.Location = new System.Drawing.Point(0, 0);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(384, 123);
            this.pnlDetails.TabIndex = 105;

            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(148, 97);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 90;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Location = new System.Drawing.Point(296, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(67, 20);
            this.label16.TabIndex = 80;
            this.label16.Text = "A4";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Location = new System.Drawing.Point(211, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 20);
            this.label15.TabIndex = 79;
            this.label15.Text = "A3";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(126, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 20);
            this.label14.TabIndex = 78;
            this.label14.Text = "A2";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Location = new System.Drawing.Point(39, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 20);
            this.label13.TabIndex = 77;
            this.label13.Text = "A1";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblControlA1
            // 
            this.lblControlA1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblControlA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblControlA1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblControlA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlA1.Location = new System.Drawing.Point(33, 73);
            this.lblControlA1.Name = "lblControlA1";
            this.lblControlA1.Size = new System.Drawing.Size(81, 20);
            this.lblControlA1.TabIndex = 72;
            this.lblControlA1.Text = "0";
            this.lblControlA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Location = new System.Drawing.Point(6, 36);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(23, 20);
            this.label18.TabIndex = 40;
            this.label18.Text = "X";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Location = new System.Drawing.Point(6, 55);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(23, 20);
            this.label17.TabIndex = 41;
            this.label17.Text = "Y";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Location = new System.Drawing.Point(6, 74);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(23, 20);
            this.label21.TabIndex = 42;
            this.label21.Text = "Z";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMultiplierA1
            // 
            this.lblMultiplierA1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMultiplierA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMultiplierA1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblMultiplierA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiplierA1.Location = new System.Drawing.Point(33, 53);
            this.lblMultiplierA1.Name = "lblMultiplierA1";
            this.lblMultiplierA1.Size = new System.Drawing.Size(81, 20);
            this.lblMultiplierA1.TabIndex = 64;
            this.lblMultiplierA1.Text = "0";
            this.lblMultiplierA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMultiplierA2
            // 
            this.lblMultiplierA2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMultiplierA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMultiplierA2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblMultiplierA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiplierA2.Location = new System.Drawing.Point(118, 53);
            this.lblMultiplierA2.Name = "lblMultiplierA2";
            this.lblMultiplierA2.Size = new System.Drawing.Size(81, 20);
            this.lblMultiplierA2.TabIndex = 65;
            this.lblMultiplierA2.Text = "0";
            this.lblMultiplierA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMultiplierA3
            // 
            this.lblMultiplierA3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMultiplierA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMultiplierA3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblMultiplierA3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiplierA3.Location = new System.Drawing.Point(203, 53);
            this.lblMultiplierA3.Name = "lblMultiplierA3";
            this.lblMultiplierA3.Size = new System.Drawing.Size(81, 20);
            this.lblMultiplierA3.TabIndex = 66;
            this.lblMultiplierA3.Text = "0";
            this.lblMultiplierA3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMultiplierA4
            // 
            this.lblMultiplierA4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMultiplierA4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMultiplierA4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblMultiplierA4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiplierA4.Location = new System.Drawing.Point(288, 53);
            this.lblMultiplierA4.Name = "lblMultiplierA4";
            this.lblMultiplierA4.Size = new System.Drawing.Size(81, 20);
            this.lblMultiplierA4.TabIndex = 67;
            this.lblMultiplierA4.Text = "0";
            this.lblMultiplierA4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOffsetA1
            // 
            this.lblOffsetA1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblOffsetA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOffsetA1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblOffsetA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffsetA1.Location = new System.Drawing.Point(33, 33);
            this.lblOffsetA1.Name = "lblOffsetA1";
            this.lblOffsetA1.Size = new System.Drawing.Size(81, 20);
            this.lblOffsetA1.TabIndex = 68;
            this.lblOffsetA1.Text = "0";
            this.lblOffsetA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOffsetA2
            // 
            this.lblOffsetA2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblOffsetA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOffsetA2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblOffsetA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffsetA2.Location = new System.Drawing.Point(118, 33);
            this.lblOffsetA2.Name = "lblOffsetA2";
            this.lblOffsetA2.Size = new System.Drawing.Size(81, 20);
            this.lblOffsetA2.TabIndex = 69;
            this.lblOffsetA2.Text = "0";
            this.lblOffsetA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOffsetA3
            // 
            this.lblOffsetA3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblOffsetA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOffsetA3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblOffsetA3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffsetA3.Location = new System.Drawing.Point(203, 33);
            this.lblOffsetA3.Name = "lblOffsetA3";
            this.lblOffsetA3.Size = new System.Drawing.Size(81, 20);
            this.lblOffsetA3.TabIndex = 70;
            this.lblOffsetA3.Text = "0";
            this.lblOffsetA3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOffsetA4
            // 
            this.lblOffsetA4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblOffsetA4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOffsetA4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblOffsetA4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffsetA4.Location = new System.Drawing.Point(288, 33);
            this.lblOffsetA4.Name = "lblOffsetA4";
            this.lblOffsetA4.Size = new System.Drawing.Size(81, 20);
            this.lblOffsetA4.TabIndex = 71;
            this.lblOffsetA4.Text = "0";
            this.lblOffsetA4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblControlA2
            // 
            this.lblControlA2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblControlA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblControlA2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblControlA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlA2.Location = new System.Drawing.Point(118, 73);
            this.lblControlA2.Name = "lblControlA2";
            this.lblControlA2.Size = new System.Drawing.Size(81, 20);
            this.lblControlA2.TabIndex = 73;
            this.lblControlA2.Text = "0";
            this.lblControlA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblControlA3
            // 
            this.lblControlA3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblControlA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblControlA3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblControlA3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlA3.Location = new System.Drawing.Point(203, 73);
            this.lblControlA3.Name = "lblControlA3";
            this.lblControlA3.Size = new System.Drawing.Size(81, 20);
            this.lblControlA3.TabIndex = 74;
            this.lblControlA3.Text = "0";
            this.lblControlA3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblControlA4
            // 
            this.lblControlA4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblControlA4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblControlA4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblControlA4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlA4.Location = new System.Drawing.Point(288, 73);
            this.lblControlA4.Name = "lblControlA4";
            this.lblControlA4.Size = new System.Drawing.Size(81, 20);
            this.lblControlA4.TabIndex = 75;
            this.lblControlA4.Text = "0";
            this.lblControlA4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(384, 123);
            this.ControlBox = false;
            this.Controls.Add(this.pnlDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(400, 157);
            this.Name = "CustDetailDisplay";
            this.Text = "Calibration Value Checker";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Maroon;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustDetailDisplay_FormClosing);
            this.Load += new System.EventHandler(this.CustDetailDisplay_Load);
            this.pnlDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public CustDetailDisplay()
        {
            InitializeComponent();
            globalRef = this;

            // The temporary Graphics exists only to read the screen DPI, and the using block
            // releases it straight away.
            using(Graphics graphics = this.CreateGraphics())
            {
                currentDPI = (int)graphics.DpiX;
            }

            // Form.Size includes the border and caption, so at 96 DPI it is set larger than the
            // 384 by 123 client area.
            if(currentDPI == 96)
            {
                this.Size = new Size(390, 147);
            }
        }

        private void InitializeForm()
        {
            // Each entry splits on commas into offset, multiplier and control. For example,
            // "1.0,2.5,7" shows 1.0 in row X, 2.5 in row Y and 7 in row Z. Fields after the third
            // are ignored, and an entry with fewer than three fields throws
            // IndexOutOfRangeException.
            for(int i = 0; i < 4; i++)
            {
                string rtnvalues = GetCustDetailValues(i);
                String[] values = System.Text.RegularExpressions.Regex.Split(rtnvalues, ",");

                Offset[i].Text = values[0];
                Multiplier[i].Text = values[1];
                Control[i].Text = values[2];
            }

            if(currentDPI == 96)
            {
                // At 96 DPI the window narrows to 381 wide after the fill, and the Close button
                // goes back to its designer position.
                this.Size = new Size(381, 147);
                btnClose.Location = new Point(148, 97);
            }
            
        }

        /// <summary>
        /// Call this before UpdateValues, because it is the only place the label arrays get their
        /// elements.
        /// </summary>
        public void SetupFormSet()
        {
            Multiplier[0] = lblMultiplierA1;
            Multiplier[1] = lblMultiplierA2;
            Multiplier[2] = lblMultiplierA3;
            Multiplier[3] = lblMultiplierA4;

            Offset[0] = lblOffsetA1;
            Offset[1] = lblOffsetA2;
            Offset[2] = lblOffsetA3;
            Offset[3] = lblOffsetA4;

            Control[0] = lblControlA1;
            Control[1] = lblControlA2;
            Control[2] = lblControlA3;
            Control[3] = lblControlA4;

            InitializeForm();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            // The main form is notified before this window hides itself.
            Form1.globalRef.custDetailWindowStatus();
            this.Hide();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {

        }

        public Form1 CustomerDetail
        {
            get
            {
                return _custDetail;
            }

            set
            {
                _custDetail = value;
            }
        }

        private void CustDetailDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form from being disposed. It can then be shown again
            // with its bound arrays intact, and globalRef stays valid.
            this.Hide();
            e.Cancel = true;
        }

        public void lbl_update(Label lbl, string text)
        {
            lbl.Text = text;
        }



        private void CustDetailDisplay_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Takes channels 0 to 3. A channel missing from the lookup gives a placeholder for each of
        /// the three fields.
        /// </summary>
        private string GetCustDetailValues(int analog)
        {
            string returnString;

            if (GlobalClass.CustDetailWindowLookup.ContainsKey(analog))
            {
                returnString = GlobalClass.CustDetailWindowLookup[analog];
            }
            else
            {
                // The placeholder has exactly three comma-separated fields, so callers indexing
                // values[0] to values[2] still succeed for a missing channel.
                returnString = "    ---      ,    ---      ,    ---      ";
            }

            return returnString;
        }

        public void UpdateValues()
        {
            // All four channels are re-read on each call, so a channel removed from the lookup
            // falls back to the placeholder.
            for(int i = 0; i < 4; i++)
            {
                string rtnvalues = GetCustDetailValues(i);
                String[] values = System.Text.RegularExpressions.Regex.Split(rtnvalues, ",");

                Offset[i].Text = values[0];
                Multiplier[i].Text = values[1];
                Control[i].Text = values[2];
            }
        }
    }
}
