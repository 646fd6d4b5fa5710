namespace RS11SetupUtility3_20 {
    partial class EngineHourReset {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.btnOK = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxEHRValue_port = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxEHRValue_stbd = new System.Windows.Forms.TextBox();
            this.cbxPortEHR = new System.Windows.Forms.CheckBox();
            this.cbxStbdEHR = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(73, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Engine Hours Reset:";
            // 
            // tbxEHRValue_port
            // 
            this.tbxEHRValue_port.Enabled = false;
            this.tbxEHRValue_port.Location = new System.Drawing.Point(195, 12);
            this.tbxEHRValue_port.MaxLength = 4;
            this.tbxEHRValue_port.Name = "tbxEHRValue_port";
            this.tbxEHRValue_port.Size = new System.Drawing.Size(44, 20);
            this.tbxEHRValue_port.TabIndex = 24;
            this.tbxEHRValue_port.Text = "0000";
            this.tbxEHRValue_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxEHRValue_port.TextChanged += new System.EventHandler(this.tbxEHRValue_TextChanged);
            this.tbxEHRValue_port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEHRValue_KeyPress);
            this.tbxEHRValue_port.Leave += new System.EventHandler(this.tbxEHRValue_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Enabled = false;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(150, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 15);
            this.label13.TabIndex = 56;
            this.label13.Text = "Stbd:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Enabled = false;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(150, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 15);
            this.label14.TabIndex = 55;
            this.label14.Text = "Port:";
            // 
            // tbxEHRValue_stbd
            // 
            this.tbxEHRValue_stbd.Enabled = false;
            this.tbxEHRValue_stbd.Location = new System.Drawing.Point(195, 33);
            this.tbxEHRValue_stbd.MaxLength = 4;
            this.tbxEHRValue_stbd.Name = "tbxEHRValue_stbd";
            this.tbxEHRValue_stbd.Size = new System.Drawing.Size(44, 20);
            this.tbxEHRValue_stbd.TabIndex = 57;
            this.tbxEHRValue_stbd.Text = "0000";
            this.tbxEHRValue_stbd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxEHRValue_stbd.TextChanged += new System.EventHandler(this.tbxEHRValue_stbd_TextChanged);
            this.tbxEHRValue_stbd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEHRValue_stbd_KeyPress);
            this.tbxEHRValue_stbd.Leave += new System.EventHandler(this.tbxEHRValue_stbd_Leave);
            // 
            // cbxPortEHR
            // 
            this.cbxPortEHR.AutoSize = true;
            this.cbxPortEHR.Location = new System.Drawing.Point(129, 15);
            this.cbxPortEHR.Name = "cbxPortEHR";
            this.cbxPortEHR.Size = new System.Drawing.Size(15, 14);
            this.cbxPortEHR.TabIndex = 58;
            this.cbxPortEHR.UseVisualStyleBackColor = true;
            this.cbxPortEHR.CheckedChanged += new System.EventHandler(this.cbxPortEHR_CheckedChanged);
            // 
            // cbxStbdEHR
            // 
            this.cbxStbdEHR.AutoSize = true;
            this.cbxStbdEHR.Location = new System.Drawing.Point(129, 36);
            this.cbxStbdEHR.Name = "cbxStbdEHR";
            this.cbxStbdEHR.Size = new System.Drawing.Size(15, 14);
            this.cbxStbdEHR.TabIndex = 59;
            this.cbxStbdEHR.UseVisualStyleBackColor = true;
            this.cbxStbdEHR.CheckedChanged += new System.EventHandler(this.cbxStbdEHR_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(184, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 23);
            this.btnCancel.TabIndex = 67;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // EngineHourReset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(318, 110);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbxStbdEHR);
            this.Controls.Add(this.cbxPortEHR);
            this.Controls.Add(this.tbxEHRValue_stbd);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbxEHRValue_port);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(334, 144);
            this.Name = "EngineHourReset";
            this.Text = "Engine Hours Reset";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RS11OptionSet_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxEHRValue_port;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbxEHRValue_stbd;
        private System.Windows.Forms.CheckBox cbxPortEHR;
        private System.Windows.Forms.CheckBox cbxStbdEHR;
        private System.Windows.Forms.Button btnCancel;
    }
}
