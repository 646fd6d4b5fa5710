/*
 * Lists the serial port names present on the machine and preselects the one kept under the COMport
 * key. The list is filled only in SetupFormSet, so the dropdown stays empty until that runs. OK
 * with a selection writes the name back, saves the settings file and updates the status label. OK
 * without a selection, and Cancel, just close.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Config > Set COMport: picks one of the machine's serial ports. OK keeps the choice in the
    /// settings file and shows it in the status bar.
    /// </summary>
    public class ComportSetup : Form
    {
        private Label label1;
        private ComboBox cbxPorts;
        private Button btnOK;
        private Button btnCancel;
        private Form1 _comPort;

        public ComportSetup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cbxPorts = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(60, 18);
            this.label1.Text = "COM Port:";
            // 
            // cbxPorts
            // 
            this.cbxPorts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxPorts.Location = new Point(78, 12);
            this.cbxPorts.Size = new Size(140, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(42, 48);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(128, 48);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ComportSetup
            // 
            this.ClientSize = new Size(240, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxPorts);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Text = "Set COMport";
            this.ResumeLayout(false);
        }

        public Form1 COMPORTSetup
        {
            get { return _comPort; }
            set { _comPort = value; }
        }

        public void SetupFormSet()
        {
            cbxPorts.Items.Clear();
            cbxPorts.Items.AddRange(SerialPort.GetPortNames());
            // When the stored port is not among the current names, no item ends up selected, and
            // OK then changes nothing.
            cbxPorts.SelectedItem = GlobalClass.COMPortSettingsDetails["COMport"];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbxPorts.SelectedItem != null)
            {
                GlobalClass.COMPortSettingsDetails["COMport"] = cbxPorts.SelectedItem.ToString();
                RS11SettingsFileClass.SaveCOMportInfo();
                Form1.globalRef.toolStripStatusLabel1.Text = GlobalClass.COMPortSettingsDetails["COMport"] + " ";
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
