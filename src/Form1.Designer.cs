using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace RS11SetupUtility3_20
{
    public class Form1 : Form
    {
        #region Initialize Global Variables

        public static Form1 globalRef;

        private System.ComponentModel.IContainer components = null;

        public int currentDPI = 0;

        public string SelectedConnectLogoFilename;
        public string SelectedDisconnectLogoFilename;

        public bool UtilityMode = false;
        public bool detailOpened;
        public bool custDetailOpened;
        public bool importOpened;
        public bool optionsOpened;
        public bool capSetupOpened;

        public string VersionMode = "3.0";
        public AnalogDataEntry[] analogs = new AnalogDataEntry[4];

        private CommandSendingRoutines cmdSend = new CommandSendingRoutines();
        private MiscellaneousCommandRoutines mcr = new MiscellaneousCommandRoutines();
        private ProcessQueryCommand pqc = new ProcessQueryCommand();
        private ProcessIncomingData pid = new ProcessIncomingData();
        private ProcessCountryCodeDatabase pccd = new ProcessCountryCodeDatabase();
        private SerialRoutine serial = new SerialRoutine();
        private GlobalClass gc = new GlobalClass();

        public ComportSetup comPort = new ComportSetup();
        public extConsole console = new extConsole();
        public AboutForm about = new AboutForm();
        public CustDetailDisplay custDisp = new CustDetailDisplay();
        public DetailDisplay detailed = new DetailDisplay();
        public ConfigFileSet configure = new ConfigFileSet();
        public EngineHourReset ehrSet = new EngineHourReset();
        public progressBar progress = new progressBar();

        public bool PPR1Send;
        public bool PPR2Send;
        public bool _portInstSend;
        public bool _stbdInstSend;

        string ccFind;

        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.gbxPPR = new System.Windows.Forms.GroupBox();
            this.btnPPR_stbd = new System.Windows.Forms.Button();
            this.btnPPR_port = new System.Windows.Forms.Button();
            this.tbxPPR2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxPPR1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxInstance = new System.Windows.Forms.GroupBox();
            this.btnInstUpdate_stbd = new System.Windows.Forms.Button();
            this.btnInstUpdate_port = new System.Windows.Forms.Button();
            this.cbxStbdInst = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxPortInst = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCOMportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rS11OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.updateAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inHouseUtilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkCalculationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serializeUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aDCCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.troubleshootingConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbnv2 = new System.Windows.Forms.RadioButton();
            this.rbnv3 = new System.Windows.Forms.RadioButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.analogDataEntry4 = new AnalogDataEntry();
            this.analogDataEntry3 = new AnalogDataEntry();
            this.analogDataEntry2 = new AnalogDataEntry();
            this.analogDataEntry1 = new AnalogDataEntry();
            this.termWindowControl1 = new TermWindowControl();
            this.gbxPPR.SuspendLayout();
            this.gbxInstance.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.LightCyan;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label6.Location = new System.Drawing.Point(23, 299);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 20);
            this.label6.TabIndex = 131;
            this.label6.Text = "Full Scale";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.LightCyan;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label12.Location = new System.Drawing.Point(23, 430);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 20);
            this.label12.TabIndex = 130;
            this.label12.Text = "field Value 2";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.LightCyan;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label11.Location = new System.Drawing.Point(23, 411);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 20);
            this.label11.TabIndex = 129;
            this.label11.Text = "Sense Volts 2";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.LightCyan;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label10.Location = new System.Drawing.Point(23, 384);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 20);
            this.label10.TabIndex = 128;
            this.label10.Text = "field Value 1";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.LightCyan;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label9.Location = new System.Drawing.Point(23, 365);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 20);
            this.label9.TabIndex = 127;
            this.label9.Text = "Sense Volts 1";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.LightCyan;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label8.Location = new System.Drawing.Point(23, 337);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 20);
            this.label8.TabIndex = 126;
            this.label8.Text = "Display units";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.LightCyan;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label7.Location = new System.Drawing.Point(23, 318);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 20);
            this.label7.TabIndex = 125;
            this.label7.Text = "Field";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btnStop.Enabled = false;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.Aquamarine;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(189, 40);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(99, 26);
            this.btnStop.TabIndex = 136;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btnReset.Enabled = false;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.Aquamarine;
            this.btnReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(189, 118);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(99, 26);
            this.btnReset.TabIndex = 135;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btnQuery.Enabled = false;
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Aquamarine;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuery.Location = new System.Drawing.Point(189, 78);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(99, 26);
            this.btnQuery.TabIndex = 134;
            this.btnQuery.Text = "Query";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // gbxPPR
            // 
            this.gbxPPR.Controls.Add(this.btnPPR_stbd);
            this.gbxPPR.Controls.Add(this.btnPPR_port);
            this.gbxPPR.Controls.Add(this.tbxPPR2);
            this.gbxPPR.Controls.Add(this.label2);
            this.gbxPPR.Controls.Add(this.tbxPPR1);
            this.gbxPPR.Controls.Add(this.label1);
            this.gbxPPR.Location = new System.Drawing.Point(153, 186);
            this.gbxPPR.Name = "gbxPPR";
            this.gbxPPR.Size = new System.Drawing.Size(141, 59);
            this.gbxPPR.TabIndex = 132;
            this.gbxPPR.TabStop = false;
            this.gbxPPR.Text = "RPM PPR";
            // 
            // btnPPR_stbd
            // 
            this.btnPPR_stbd.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPPR_stbd.Location = new System.Drawing.Point(86, 34);
            this.btnPPR_stbd.Name = "btnPPR_stbd";
            this.btnPPR_stbd.Size = new System.Drawing.Size(49, 19);
            this.btnPPR_stbd.TabIndex = 186;
            this.btnPPR_stbd.Text = "Send";
            this.btnPPR_stbd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPPR_stbd.UseVisualStyleBackColor = true;
            this.btnPPR_stbd.Click += new System.EventHandler(this.btnPPR_stbd_Click);
            // 
            // btnPPR_port
            // 
            this.btnPPR_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPPR_port.Location = new System.Drawing.Point(86, 12);
            this.btnPPR_port.Name = "btnPPR_port";
            this.btnPPR_port.Size = new System.Drawing.Size(49, 19);
            this.btnPPR_port.TabIndex = 185;
            this.btnPPR_port.Text = "Send";
            this.btnPPR_port.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPPR_port.UseVisualStyleBackColor = true;
            this.btnPPR_port.Click += new System.EventHandler(this.btnPPR_port_Click);
            // 
            // tbxPPR2
            // 
            this.tbxPPR2.Location = new System.Drawing.Point(49, 33);
            this.tbxPPR2.Name = "tbxPPR2";
            this.tbxPPR2.Size = new System.Drawing.Size(33, 20);
            this.tbxPPR2.TabIndex = 3;
            this.tbxPPR2.Text = "000";
            this.tbxPPR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPPR2.TextChanged += new System.EventHandler(this.tbxPPR2_TextChanged);
            this.tbxPPR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxPPR2_KeyPress);
            this.tbxPPR2.Leave += new System.EventHandler(this.tbxPPR2_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Stbd:";
            // 
            // tbxPPR1
            // 
            this.tbxPPR1.Location = new System.Drawing.Point(49, 12);
            this.tbxPPR1.Name = "tbxPPR1";
            this.tbxPPR1.Size = new System.Drawing.Size(33, 20);
            this.tbxPPR1.TabIndex = 1;
            this.tbxPPR1.Text = "000";
            this.tbxPPR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPPR1.TextChanged += new System.EventHandler(this.tbxPPR1_TextChanged);
            this.tbxPPR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxPPR1_KeyPress);
            this.tbxPPR1.Leave += new System.EventHandler(this.tbxPPR1_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port:";
            // 
            // gbxInstance
            // 
            this.gbxInstance.Controls.Add(this.btnInstUpdate_stbd);
            this.gbxInstance.Controls.Add(this.btnInstUpdate_port);
            this.gbxInstance.Controls.Add(this.cbxStbdInst);
            this.gbxInstance.Controls.Add(this.label4);
            this.gbxInstance.Controls.Add(this.cbxPortInst);
            this.gbxInstance.Controls.Add(this.label3);
            this.gbxInstance.Location = new System.Drawing.Point(12, 186);
            this.gbxInstance.Name = "gbxInstance";
            this.gbxInstance.Size = new System.Drawing.Size(139, 59);
            this.gbxInstance.TabIndex = 133;
            this.gbxInstance.TabStop = false;
            this.gbxInstance.Text = "Instance";
            // 
            // btnInstUpdate_stbd
            // 
            this.btnInstUpdate_stbd.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstUpdate_stbd.Location = new System.Drawing.Point(86, 36);
            this.btnInstUpdate_stbd.Name = "btnInstUpdate_stbd";
            this.btnInstUpdate_stbd.Size = new System.Drawing.Size(49, 21);
            this.btnInstUpdate_stbd.TabIndex = 184;
            this.btnInstUpdate_stbd.Text = "Update";
            this.btnInstUpdate_stbd.UseVisualStyleBackColor = true;
            this.btnInstUpdate_stbd.Click += new System.EventHandler(this.btnInstUpdate_stbd_Click);
            // 
            // btnInstUpdate_port
            // 
            this.btnInstUpdate_port.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstUpdate_port.Location = new System.Drawing.Point(86, 14);
            this.btnInstUpdate_port.Name = "btnInstUpdate_port";
            this.btnInstUpdate_port.Size = new System.Drawing.Size(49, 21);
            this.btnInstUpdate_port.TabIndex = 183;
            this.btnInstUpdate_port.Text = "Update";
            this.btnInstUpdate_port.UseVisualStyleBackColor = true;
            this.btnInstUpdate_port.Click += new System.EventHandler(this.btnInstUpdate_port_Click);
            // 
            // cbxStbdInst
            // 
            this.cbxStbdInst.FormattingEnabled = true;
            this.cbxStbdInst.Items.AddRange(new object[] {
            "1",
            "3",
            "5",
            "7",
            "9"});
            this.cbxStbdInst.Location = new System.Drawing.Point(48, 34);
            this.cbxStbdInst.Name = "cbxStbdInst";
            this.cbxStbdInst.Size = new System.Drawing.Size(34, 21);
            this.cbxStbdInst.TabIndex = 3;
            this.cbxStbdInst.Text = "1";
            this.cbxStbdInst.SelectedIndexChanged += new System.EventHandler(this.cbxStbdInst_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Stbd:";
            // 
            // cbxPortInst
            // 
            this.cbxPortInst.FormattingEnabled = true;
            this.cbxPortInst.Items.AddRange(new object[] {
            "0",
            "2",
            "4",
            "6",
            "8"});
            this.cbxPortInst.Location = new System.Drawing.Point(48, 14);
            this.cbxPortInst.Name = "cbxPortInst";
            this.cbxPortInst.Size = new System.Drawing.Size(34, 21);
            this.cbxPortInst.TabIndex = 2;
            this.cbxPortInst.Text = "0";
            this.cbxPortInst.SelectedIndexChanged += new System.EventHandler(this.cbxPortInst_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Port:";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.configToolStripMenuItem,
            this.utilitiesToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(803, 24);
            this.menuStrip1.TabIndex = 137;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToolStripMenuItem,
            this.saveFileToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadFileToolStripMenuItem
            // 
            this.loadFileToolStripMenuItem.Name = "loadFileToolStripMenuItem";
            this.loadFileToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.loadFileToolStripMenuItem.Text = "Load File";
            this.loadFileToolStripMenuItem.Click += new System.EventHandler(this.loadFileToolStripMenuItem_Click);
            // 
            // saveFileToolStripMenuItem
            // 
            this.saveFileToolStripMenuItem.Name = "saveFileToolStripMenuItem";
            this.saveFileToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.saveFileToolStripMenuItem.Text = "Save File";
            this.saveFileToolStripMenuItem.Click += new System.EventHandler(this.saveFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(118, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            this.connectToolStripMenuItem.TextChanged += new System.EventHandler(this.connectToolStripMenuItem_TextChanged);
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setCOMportToolStripMenuItem,
            this.rS11OptionsToolStripMenuItem,
            this.toolStripSeparator1,
            this.updateAllToolStripMenuItem});
            this.configToolStripMenuItem.Name = "configToolStripMenuItem";
            this.configToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.configToolStripMenuItem.Text = "Config";
            // 
            // setCOMportToolStripMenuItem
            // 
            this.setCOMportToolStripMenuItem.Enabled = false;
            this.setCOMportToolStripMenuItem.Name = "setCOMportToolStripMenuItem";
            this.setCOMportToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.setCOMportToolStripMenuItem.Text = "Set COMport";
            this.setCOMportToolStripMenuItem.Click += new System.EventHandler(this.setCOMportToolStripMenuItem_Click);
            // 
            // rS11OptionsToolStripMenuItem
            // 
            this.rS11OptionsToolStripMenuItem.Enabled = false;
            this.rS11OptionsToolStripMenuItem.Name = "rS11OptionsToolStripMenuItem";
            this.rS11OptionsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.rS11OptionsToolStripMenuItem.Text = "Engine Hours Reset";
            this.rS11OptionsToolStripMenuItem.Visible = false;
            this.rS11OptionsToolStripMenuItem.Click += new System.EventHandler(this.rS11OptionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(173, 6);
            // 
            // updateAllToolStripMenuItem
            // 
            this.updateAllToolStripMenuItem.Name = "updateAllToolStripMenuItem";
            this.updateAllToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.updateAllToolStripMenuItem.Text = "Update All";
            this.updateAllToolStripMenuItem.Click += new System.EventHandler(this.updateAllToolStripMenuItem_Click);
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDetailsToolStripMenuItem,
            this.inHouseUtilitiesToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            // 
            // showDetailsToolStripMenuItem
            // 
            this.showDetailsToolStripMenuItem.Name = "showDetailsToolStripMenuItem";
            this.showDetailsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showDetailsToolStripMenuItem.Text = "Calibration Value Checker";
            this.showDetailsToolStripMenuItem.Click += new System.EventHandler(this.showDetailsToolStripMenuItem_Click);
            // 
            // inHouseUtilitiesToolStripMenuItem
            // 
            this.inHouseUtilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkCalculationsToolStripMenuItem,
            this.serializeUnitsToolStripMenuItem,
            this.aDCCorrectionToolStripMenuItem});
            this.inHouseUtilitiesToolStripMenuItem.Name = "inHouseUtilitiesToolStripMenuItem";
            this.inHouseUtilitiesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.inHouseUtilitiesToolStripMenuItem.Text = "In House Utilities";
            // 
            // checkCalculationsToolStripMenuItem
            // 
            this.checkCalculationsToolStripMenuItem.Name = "checkCalculationsToolStripMenuItem";
            this.checkCalculationsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.checkCalculationsToolStripMenuItem.Text = "Check Calculations";
            this.checkCalculationsToolStripMenuItem.Click += new System.EventHandler(this.checkCalculationsToolStripMenuItem_Click);
            // 
            // serializeUnitsToolStripMenuItem
            // 
            this.serializeUnitsToolStripMenuItem.Name = "serializeUnitsToolStripMenuItem";
            this.serializeUnitsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.serializeUnitsToolStripMenuItem.Text = "Serialize Units";
            // 
            // aDCCorrectionToolStripMenuItem
            // 
            this.aDCCorrectionToolStripMenuItem.Name = "aDCCorrectionToolStripMenuItem";
            this.aDCCorrectionToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.aDCCorrectionToolStripMenuItem.Text = "ADC Correction";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.troubleshootingConsoleToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(272, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // troubleshootingConsoleToolStripMenuItem
            // 
            this.troubleshootingConsoleToolStripMenuItem.Name = "troubleshootingConsoleToolStripMenuItem";
            this.troubleshootingConsoleToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T;
            this.troubleshootingConsoleToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.troubleshootingConsoleToolStripMenuItem.Text = "Troubleshooting Console";
            this.troubleshootingConsoleToolStripMenuItem.Click += new System.EventHandler(this.troubleshootingConsoleToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(269, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(148, 113);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 139;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(12, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 13);
            this.label5.TabIndex = 140;
            this.label5.Text = "Choose Your RS11  Version:";
            // 
            // rbnv2
            // 
            this.rbnv2.AutoSize = true;
            this.rbnv2.Location = new System.Drawing.Point(186, 156);
            this.rbnv2.Name = "rbnv2";
            this.rbnv2.Size = new System.Drawing.Size(31, 17);
            this.rbnv2.TabIndex = 141;
            this.rbnv2.Text = "2";
            this.rbnv2.UseVisualStyleBackColor = true;
            this.rbnv2.CheckedChanged += new System.EventHandler(this.rbnv2_CheckedChanged);
            // 
            // rbnv3
            // 
            this.rbnv3.AutoSize = true;
            this.rbnv3.Checked = true;
            this.rbnv3.Location = new System.Drawing.Point(239, 156);
            this.rbnv3.Name = "rbnv3";
            this.rbnv3.Size = new System.Drawing.Size(31, 17);
            this.rbnv3.TabIndex = 142;
            this.rbnv3.TabStop = true;
            this.rbnv3.Text = "3";
            this.rbnv3.UseVisualStyleBackColor = true;
            this.rbnv3.CheckedChanged += new System.EventHandler(this.rbnv3_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 489);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(803, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 143;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(97, 17);
            this.toolStripStatusLabel1.Text = "COM1 ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(200, 17);
            this.toolStripStatusLabel2.Text = "No File Selected!";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(180, 17);
            this.toolStripStatusLabel3.Text = "---";
            // 
            // analogDataEntry4
            // 
            this.analogDataEntry4.AnalogName = null;
            this.analogDataEntry4.AnalogNo = ((byte)(0));
            this.analogDataEntry4.AnalogOn = false;
            this.analogDataEntry4.CountryCode = null;
            this.analogDataEntry4.DecimalMark = null;
            this.analogDataEntry4.FieldIndex = 0;
            this.analogDataEntry4.FieldSelected = null;
            this.analogDataEntry4.FullScaleIndex = 0;
            this.analogDataEntry4.GaugeDisplay1 = 0F;
            this.analogDataEntry4.GaugeDisplay2 = 20F;
            this.analogDataEntry4.GaugeVolt1 = 0F;
            this.analogDataEntry4.GaugeVolt2 = 20F;
            this.analogDataEntry4.Location = new System.Drawing.Point(641, 252);
            this.analogDataEntry4.MaximumSize = new System.Drawing.Size(133, 258);
            this.analogDataEntry4.Name = "analogDataEntry4";
            this.analogDataEntry4.NFI = null;
            this.analogDataEntry4.PortStbd = null;
            this.analogDataEntry4.Size = new System.Drawing.Size(119, 234);
            this.analogDataEntry4.SmoothingOn = false;
            this.analogDataEntry4.TabIndex = 147;
            this.analogDataEntry4.UnitsIndex = 0;
            this.analogDataEntry4.UpdateAll = false;
            // 
            // analogDataEntry3
            // 
            this.analogDataEntry3.AnalogName = null;
            this.analogDataEntry3.AnalogNo = ((byte)(0));
            this.analogDataEntry3.AnalogOn = false;
            this.analogDataEntry3.CountryCode = null;
            this.analogDataEntry3.DecimalMark = null;
            this.analogDataEntry3.FieldIndex = 0;
            this.analogDataEntry3.FieldSelected = null;
            this.analogDataEntry3.FullScaleIndex = 0;
            this.analogDataEntry3.GaugeDisplay1 = 0F;
            this.analogDataEntry3.GaugeDisplay2 = 20F;
            this.analogDataEntry3.GaugeVolt1 = 0F;
            this.analogDataEntry3.GaugeVolt2 = 20F;
            this.analogDataEntry3.Location = new System.Drawing.Point(475, 252);
            this.analogDataEntry3.MaximumSize = new System.Drawing.Size(133, 258);
            this.analogDataEntry3.Name = "analogDataEntry3";
            this.analogDataEntry3.NFI = null;
            this.analogDataEntry3.PortStbd = null;
            this.analogDataEntry3.Size = new System.Drawing.Size(120, 234);
            this.analogDataEntry3.SmoothingOn = false;
            this.analogDataEntry3.TabIndex = 146;
            this.analogDataEntry3.UnitsIndex = 0;
            this.analogDataEntry3.UpdateAll = false;
            // 
            // analogDataEntry2
            // 
            this.analogDataEntry2.AnalogName = null;
            this.analogDataEntry2.AnalogNo = ((byte)(0));
            this.analogDataEntry2.AnalogOn = false;
            this.analogDataEntry2.CountryCode = null;
            this.analogDataEntry2.DecimalMark = null;
            this.analogDataEntry2.FieldIndex = 0;
            this.analogDataEntry2.FieldSelected = null;
            this.analogDataEntry2.FullScaleIndex = 0;
            this.analogDataEntry2.GaugeDisplay1 = 0F;
            this.analogDataEntry2.GaugeDisplay2 = 20F;
            this.analogDataEntry2.GaugeVolt1 = 0F;
            this.analogDataEntry2.GaugeVolt2 = 20F;
            this.analogDataEntry2.Location = new System.Drawing.Point(310, 252);
            this.analogDataEntry2.MaximumSize = new System.Drawing.Size(133, 258);
            this.analogDataEntry2.Name = "analogDataEntry2";
            this.analogDataEntry2.NFI = null;
            this.analogDataEntry2.PortStbd = null;
            this.analogDataEntry2.Size = new System.Drawing.Size(117, 234);
            this.analogDataEntry2.SmoothingOn = false;
            this.analogDataEntry2.TabIndex = 145;
            this.analogDataEntry2.UnitsIndex = 0;
            this.analogDataEntry2.UpdateAll = false;
            // 
            // analogDataEntry1
            // 
            this.analogDataEntry1.AnalogName = null;
            this.analogDataEntry1.AnalogNo = ((byte)(0));
            this.analogDataEntry1.AnalogOn = false;
            this.analogDataEntry1.CountryCode = null;
            this.analogDataEntry1.DecimalMark = null;
            this.analogDataEntry1.FieldIndex = 0;
            this.analogDataEntry1.FieldSelected = null;
            this.analogDataEntry1.FullScaleIndex = 0;
            this.analogDataEntry1.GaugeDisplay1 = 0F;
            this.analogDataEntry1.GaugeDisplay2 = 20F;
            this.analogDataEntry1.GaugeVolt1 = 0F;
            this.analogDataEntry1.GaugeVolt2 = 20F;
            this.analogDataEntry1.Location = new System.Drawing.Point(140, 252);
            this.analogDataEntry1.MaximumSize = new System.Drawing.Size(133, 258);
            this.analogDataEntry1.Name = "analogDataEntry1";
            this.analogDataEntry1.NFI = null;
            this.analogDataEntry1.PortStbd = null;
            this.analogDataEntry1.Size = new System.Drawing.Size(118, 234);
            this.analogDataEntry1.SmoothingOn = false;
            this.analogDataEntry1.TabIndex = 144;
            this.analogDataEntry1.UnitsIndex = 0;
            this.analogDataEntry1.UpdateAll = false;
            // 
            // termWindowControl1
            // 
            this.termWindowControl1.BackColor = System.Drawing.Color.Gainsboro;
            this.termWindowControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.termWindowControl1.Location = new System.Drawing.Point(302, 31);
            this.termWindowControl1.MaximumSize = new System.Drawing.Size(496, 220);
            this.termWindowControl1.Name = "termWindowControl1";
            this.termWindowControl1.Size = new System.Drawing.Size(488, 208);
            this.termWindowControl1.TabIndex = 138;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 511);
            this.Controls.Add(this.analogDataEntry4);
            this.Controls.Add(this.analogDataEntry3);
            this.Controls.Add(this.analogDataEntry2);
            this.Controls.Add(this.analogDataEntry1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.rbnv3);
            this.Controls.Add(this.rbnv2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.termWindowControl1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.gbxPPR);
            this.Controls.Add(this.gbxInstance);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(819, 545);
            this.Name = "Form1";
            this.Text = "RS11 Setup Utility v3.21";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.gbxPPR.ResumeLayout(false);
            this.gbxPPR.PerformLayout();
            this.gbxInstance.ResumeLayout(false);
            this.gbxInstance.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Button btnStop;
        public System.Windows.Forms.Button btnReset;
        public System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox gbxPPR;
        public System.Windows.Forms.Button btnPPR_stbd;
        public System.Windows.Forms.Button btnPPR_port;
        private System.Windows.Forms.TextBox tbxPPR2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxPPR1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbxInstance;
        public System.Windows.Forms.Button btnInstUpdate_stbd;
        public System.Windows.Forms.Button btnInstUpdate_port;
        private System.Windows.Forms.ComboBox cbxStbdInst;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxPortInst;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private TermWindowControl termWindowControl1;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbnv2;
        private System.Windows.Forms.RadioButton rbnv3;
        private System.Windows.Forms.ToolStripMenuItem setCOMportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rS11OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem updateAllToolStripMenuItem;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private AnalogDataEntry analogDataEntry1;
        private AnalogDataEntry analogDataEntry2;
        private AnalogDataEntry analogDataEntry3;
        private AnalogDataEntry analogDataEntry4;
        private System.Windows.Forms.ToolStripMenuItem loadFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inHouseUtilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkCalculationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serializeUnitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aDCCorrectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem troubleshootingConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        #endregion

        #region Initialize variables and controls
        public Form1()
        {
            InitializeComponent();

            using (Graphics g = this.CreateGraphics())
            {
                currentDPI = (int)g.DpiX;
            }

            globalRef = this;

            comPort.COMPORTSetup = this;
            console.SHOWconsole = this;
            about.Aboutfrm = this;
            custDisp.CustomerDetail = this;
            detailed.Detailfrm = this;
            configure.CONFIGset = this;
            ehrSet.EHRSet = this;
            progress.Progressfrm = this;

            ProcessCountryCodeDatabase.globalRef.LoadDictionary();

            InitializeAnalogColumns();
            InitializeControlValues();
            EnableControls(false);
            RS11SettingsFileClass.LoadSettings();
            console.Show();
            console.Hide();
        }
        #endregion

        #region User Interface Calls
        public void EnableControls(bool portOpened)
        {
            if (portOpened)
            {
                btnStop.Enabled = true;
                btnReset.Enabled = true;
                btnQuery.Enabled = true;

                if (GlobalClass.firmVers == "1.8")
                {
                    rS11OptionsToolStripMenuItem.Visible = true;
                    rS11OptionsToolStripMenuItem.Enabled = true;
                }
                else
                {
                    rS11OptionsToolStripMenuItem.Visible = false;
                    rS11OptionsToolStripMenuItem.Enabled = false;
                }

                updateAllToolStripMenuItem.Enabled = true;
                TermWindowControl.globalRef.btnPause.Enabled = true;
                TermWindowControl.globalRef.btnClear.Enabled = true;
                setCOMportToolStripMenuItem.Enabled = false;
                connectToolStripMenuItem.Text = "Disconnect";
            }
            else
            {
                btnStop.Enabled = false;
                btnReset.Enabled = false;
                btnQuery.Enabled = false;

                if (GlobalClass.firmVers == "1.8")
                {
                    rS11OptionsToolStripMenuItem.Visible = true;
                    rS11OptionsToolStripMenuItem.Enabled = false;
                }
                else
                {
                    rS11OptionsToolStripMenuItem.Visible = false;
                    rS11OptionsToolStripMenuItem.Enabled = false;
                }

                updateAllToolStripMenuItem.Enabled = false;
                TermWindowControl.globalRef.btnPause.Enabled = false;
                TermWindowControl.globalRef.btnClear.Enabled = false;
                setCOMportToolStripMenuItem.Enabled = true;
                connectToolStripMenuItem.Text = "Connect";
            }

        }

        private void InitializeAnalogColumns()
        {
            analogs[0] = analogDataEntry1;
            analogs[0].AnalogName = "A1";
            analogs[0].lblAnalog.Text = "A1"; 
            analogs[0].lblAnalogName.Text = "A1(0)"; 
            analogs[0].AnalogOn = true;
            analogs[0].FieldSelected = "Turbo Boost (P)";           
            analogs[0].SetupAnalogColumn(0);                    

            analogs[1] = analogDataEntry2;
            analogs[1].AnalogName = "A2";
            analogs[1].lblAnalog.Text = "A2";
            analogs[1].lblAnalogName.Text = "A2(1)"; 
            analogs[1].AnalogOn = true;
            analogs[1].FieldSelected = "Tilt/Trim (P)";            
            analogs[1].SetupAnalogColumn(1);

            analogs[2] = analogDataEntry3;
            analogs[2].AnalogName = "A3";
            analogs[2].lblAnalog.Text = "A3";
            analogs[2].lblAnalogName.Text = "A3(2)";  
            analogs[2].AnalogOn = true;
            analogs[2].FieldSelected = "Turbo Boost (S)";            
            analogs[2].SetupAnalogColumn(2);

            analogs[3] = analogDataEntry4;
            analogs[3].AnalogName = "A4";
            analogs[3].lblAnalog.Text = "A4";
            analogs[3].lblAnalogName.Text = "A4(3)";
            analogs[3].AnalogOn = true;
            analogs[3].FieldSelected = "Tilt/Trim (S)";            
            analogs[3].SetupAnalogColumn(3);
        }

        public void ConfigureComponents()
        {
            if (GlobalClass.RPM1ppr != null) { tbxPPR1.Text = GlobalClass.RPM1ppr; } else { tbxPPR1.Text = "000"; }
            if (GlobalClass.RPM2ppr != null) { tbxPPR2.Text = GlobalClass.RPM2ppr; } else { tbxPPR2.Text = "000"; }
            
            GetPortInst(GlobalClass.PortInst);
            GetStbdInst(GlobalClass.StbdInst);

            for (int i = 0; i < 4; i++)
            {
                analogs[i].AnalogNo = Convert.ToByte(i);
                analogs[i].SetupAnalogColumn(i);
            }
        }

        private void InitializeControlValues()
        {
            int cnt;

            if (UtilityMode)
            {
                for (cnt = 0; cnt < 4; cnt++)
                {
                    analogs[cnt].btnCalc.Visible = true;
                    analogs[cnt].ChangeSendButtonLocation(true);
                }                
                inHouseUtilitiesToolStripMenuItem.Visible = true;
            }
            else
            {
                for (cnt = 0; cnt < 4; cnt++)
                {
                    analogs[cnt].btnCalc.Visible = false;
                    analogs[cnt].ChangeSendButtonLocation(false);
                }                
                inHouseUtilitiesToolStripMenuItem.Visible = false;
            }

            string SearchDir = (GlobalClass.commonFolder + "\\myRS11config_files\\");
            string[] Configs = Directory.GetFiles(SearchDir);
            foreach (string Config in Configs)
            {
                string Name = Path.GetFileName(Config);
                int dotLoc = Name.LastIndexOf(".");
                string Ext = Name.Remove(0, dotLoc + 1);
                if (Ext == "cfg")
                {
                    GlobalClass.configFiles.Add(Name);
                }
            }

            tbxPPR1.Text = "000";
            tbxPPR2.Text = "000";

            string languageName = "\"" + System.Globalization.CultureInfo.CurrentCulture.Name + "\"";

            string decimalMark = MiscellaneousCommandRoutines.RemoveQuotes(ProcessCountryCodeDatabase.globalRef.GetCountryDecimalCode(languageName));
            if (decimalMark == "P") ccFind = "."; else ccFind = ",";

            GlobalClass.countryCode = languageName;
            GlobalClass.decimalMark = ccFind;

            string output = string.Format("Country Code:  {0}  Decimal Mark: {1}", GlobalClass.countryCode, GlobalClass.decimalMark);

            Console.WriteLine(output);

            GlobalClass.PortInst = 0;
            GetPortInst(GlobalClass.PortInst);

            GlobalClass.StbdInst = 1;
            GetStbdInst(GlobalClass.StbdInst);
        }
        #endregion

        #region Connection Command
        public void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SerialRoutine.globalRef.comPort.IsOpen)
            {
                connectToolStripMenuItem.Text = "Connect";
                SerialRoutine.globalRef.BTerminal = false;
                SerialRoutine.globalRef.ClosePort();
            }
            else
            {
                SerialRoutine.globalRef.comPort.PortName = GlobalClass.COMPortSettingsDetails["COMport"];
                SerialRoutine.globalRef.comPort.BaudRate = 4800;
                connectToolStripMenuItem.Text = "Disconnect";
                GlobalClass.querySent = false;
                SerialRoutine.globalRef.BTerminal = true;
                SerialRoutine.globalRef.OpenPort();
            }
        }

        private void connectToolStripMenuItem_TextChanged(object sender, EventArgs e)
        {
            SetPicFiles();
            Image oldImage = pictureBox1.Image;

            if (connectToolStripMenuItem.Text == "Connect")
            {
                pictureBox1.Image = Image.FromFile(SelectedDisconnectLogoFilename);
            }
            else
            {
                pictureBox1.Image = Image.FromFile(SelectedConnectLogoFilename);
            }
            if (oldImage != null) oldImage.Dispose();
        }
        #endregion

        #region Version Option Controls
        private void rbnv3_CheckedChanged(object sender, System.EventArgs e)
        {
            VersionMode = "3.0";
        }

        private void rbnv2_CheckedChanged(object sender, System.EventArgs e)
        {
            VersionMode = "2.0";
        }
        #endregion

        #region Command Button(s) Calls
        private void btnStop_Click(object sender, EventArgs e)
        {
            CommandSendingRoutines.globalRef.StopCommand();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            CommandSendingRoutines.globalRef.QueryCommand();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            CommandSendingRoutines.globalRef.ResetCommand();
        }
        #endregion

        #region RPM PPR Methods
        private void tbxPPR1_TextChanged(object sender, EventArgs e)
        {
        }
        private void tbxPPR1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
                return;

            if (e.KeyChar == (char)Keys.Enter)
            {
                btnPPR_port.Focus();
            }

            if ((e.KeyChar < '0') || (e.KeyChar > '9') || (e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }
        private void tbxPPR1_Leave(object sender, EventArgs e)
        {
            string ppr = CheckPPRFormat(tbxPPR1, 1);
            GlobalClass.RPM1ppr = ppr;
            tbxPPR1.Text = ppr;
        }

        private void tbxPPR2_TextChanged(object sender, EventArgs e)
        {
            
        }
        private void tbxPPR2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
                return;

            if (e.KeyChar == (char)Keys.Enter)
            {
                btnPPR_stbd.Focus();
            }

            if ((e.KeyChar < '0') || (e.KeyChar > '9') || (e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }
        private void tbxPPR2_Leave(object sender, EventArgs e)
        {
            string ppr = CheckPPRFormat(tbxPPR2, 2);
            GlobalClass.RPM2ppr = ppr;
            tbxPPR2.Text = ppr;
        }

        public string CheckPPRFormat(TextBox txtbx, int pprNo)
        {
            string retVal;
            string validVal = txtbx.Text.Trim().PadLeft(3, '0');

            ushort test;
            if (!ushort.TryParse(validVal, out test) || test > 250)
            {
                MessageBox.Show(string.Format("RPM PPR {0} cannot be greater than 250. ", pprNo.ToString()), "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                retVal = "250";
            }
            else
            {
                retVal = validVal;
            }

            return retVal;
        }

        public void CheckPPRTextboxes()
        {
            GlobalClass.RPM1ppr = CheckPPRFormat(tbxPPR1, 1);
            GlobalClass.RPM2ppr = CheckPPRFormat(tbxPPR2, 2);
        }

        public void SetupPPRtextbox(string _ppr1, string _ppr2)
        {
            tbxPPR1.Text = _ppr1;
            tbxPPR2.Text = _ppr2;
        }

        private void btnPPR_port_Click(object sender, EventArgs e)
        {
            string tempPort = tbxPPR1.Text;
            CommandSendingRoutines.globalRef.PPRCommand("Port", tempPort);
            DialogResult rs = MessageBox.Show("Your update is completed. You will need to reset device.\r\n Do you wish to continue?", "Confirm \"Reset\" device!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rs == System.Windows.Forms.DialogResult.Yes)
            {
                CommandSendingRoutines.globalRef.ResetCommand();
                SerialRoutine.globalRef.BTerminal = true;
            }
        }

        private void btnPPR_stbd_Click(object sender, EventArgs e)
        {
            string tempStbd = tbxPPR2.Text;
            CommandSendingRoutines.globalRef.PPRCommand("Stbd", tempStbd);
            DialogResult rs = MessageBox.Show("Your update is completed. You will need to reset device.\r\n Do you wish to continue?", "Confirm \"Reset\" device!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rs == System.Windows.Forms.DialogResult.Yes)
            {
                CommandSendingRoutines.globalRef.ResetCommand();
                SerialRoutine.globalRef.BTerminal = true;
            }
        }
        #endregion

        #region Instance
        private void cbxPortInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte n = GetPortInstfromIndex(cbxPortInst.SelectedIndex);
            GlobalClass.PortInst = n;
        }

        private void cbxStbdInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte n = GetStbdInstfromIndex(cbxStbdInst.SelectedIndex);
            GlobalClass.StbdInst = n;
        }

        public void CheckInstanceValues()
        {
            GlobalClass.PortInst = GetPortInstfromIndex(cbxPortInst.SelectedIndex);
            GlobalClass.StbdInst = GetStbdInstfromIndex(cbxStbdInst.SelectedIndex);
        }

        public void SetupInstanceValues(byte _port, byte _stbd)
        {
            GetPortInst(_port);
            GetStbdInst(_stbd);
        }

        private void btnInstUpdate_port_Click(object sender, EventArgs e)
        {
            byte battInst = GetPortInstfromIndex(cbxPortInst.SelectedIndex);
            CommandSendingRoutines.globalRef.InstSetCommand(battInst);
            DialogResult rs = MessageBox.Show("Your update is completed. You will need to reset device.\r\n Do you wish to continue?", "Confirm \"Reset\" device!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rs == System.Windows.Forms.DialogResult.Yes)
            {
                CommandSendingRoutines.globalRef.ResetCommand();
                SerialRoutine.globalRef.BTerminal = true;
            }
        }
        private void btnInstUpdate_stbd_Click(object sender, EventArgs e)
        {
            byte battInst = GetStbdInstfromIndex(cbxStbdInst.SelectedIndex);
            CommandSendingRoutines.globalRef.InstSetCommand(battInst);
            DialogResult rs = MessageBox.Show("Your update is completed. You will need to reset device.\r\n Do you wish to continue?", "Confirm \"Reset\" device!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rs == System.Windows.Forms.DialogResult.Yes)
            {
                CommandSendingRoutines.globalRef.ResetCommand();
                SerialRoutine.globalRef.BTerminal = true;
            }
        }
        private void GetPortInst(byte search)
        {
            switch (search)
            {
                case 0:
                    cbxPortInst.SelectedIndex = 0;
                    break;
                case 2:
                    cbxPortInst.SelectedIndex = 1;
                    break;
                case 4:
                    cbxPortInst.SelectedIndex = 2;
                    break;
                case 6:
                    cbxPortInst.SelectedIndex = 3;
                    break;
                case 8:
                    cbxPortInst.SelectedIndex = 4;
                    break;
            }
        }
        private void GetStbdInst(byte search)
        {
            switch (search)
            {
                case 1:
                    cbxStbdInst.SelectedIndex = 0;
                    break;
                case 3:
                    cbxStbdInst.SelectedIndex = 1;
                    break;
                case 5:
                    cbxStbdInst.SelectedIndex = 2;
                    break;
                case 7:
                    cbxStbdInst.SelectedIndex = 3;
                    break;
                case 9:
                    cbxStbdInst.SelectedIndex = 4;
                    break;
            }
        }
        public byte GetPortInstfromIndex(int search)
        {
            switch (search)
            {
                case 0:
                    return 0;

                case 1:
                    return 2;

                case 2:
                    return 4;

                case 3:
                    return 6;

                case 4:
                    return 8;

                default:
                    return 0;
            }
        }
        public byte GetStbdInstfromIndex(int search)
        {
            switch (search)
            {
                case 0:
                    return 1;

                case 1:
                    return 3;

                case 2:
                    return 5;

                case 3:
                    return 7;

                case 4:
                    return 9;

                default:
                    return 1;
            }
        }
        #endregion

        #region Picture Box Setting
        public void SetPicFiles()
        {
            SelectedConnectLogoFilename = Path.Combine(GlobalClass.commonFolder, "myRS11config_files", "logo", "RS11_logo_conn_20312.gif");
            SelectedDisconnectLogoFilename = Path.Combine(GlobalClass.commonFolder, "myRS11config_files", "logo", "RS11_logo_conn_20312.jpg");
        }
        #endregion

        #region Main Menu
        private delegate void updateMenuItemStatusDelegate(bool state);
        public void UpdateAnalogsBasedOnFirmware()
        {
            for (int i = 0; i < 4; i++)
            {
                analogs[i].AnalogNo = Convert.ToByte(i);
                analogs[i].SetupAnalogColumn(i);
            }

            if (GlobalClass.firmVers == "1.8")
            {
                UpdateEHRMenuStatus(true);
            }
            else
            {
                UpdateEHRMenuStatus(false);
            }
        }
        private void UpdateEHRMenuStatus(bool state)
        {
            if (menuStrip1.InvokeRequired)
            {
                updateMenuItemStatusDelegate del = new updateMenuItemStatusDelegate(UpdateEHRMenuStatus);
                menuStrip1.Invoke(del, new object[] { state });
            }
            else
            {
                rS11OptionsToolStripMenuItem.Visible = state;
                rS11OptionsToolStripMenuItem.Enabled = state;
            }

        }

        //-------------------------------FILE------------------------------
        private void loadFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configure = new ConfigFileSet();
            configure.ConfigMODESet = "Load";
            configure.SetMode();
            configure.Show();
        }

        private void saveFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configure = new ConfigFileSet();
            configure.ConfigMODESet = "Save";
            configure.SavingConfigFileName = this.toolStripStatusLabel2.Text;
            configure.SetMode();
            configure.Show();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SerialRoutine.globalRef.ClosingApp = true;
            Close();
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult rs = MessageBox.Show("The RS11 Setup Utility will shutdown.  Are you sure?", "Closing RS11 Setup Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rs == System.Windows.Forms.DialogResult.Yes)
            {
                SerialRoutine.globalRef.ClosingApp = true;
                if (SerialRoutine.globalRef.comPort.IsOpen) connectToolStripMenuItem_Click(this, new EventArgs());
                e.Cancel = false; 
            }
            if(rs == System.Windows.Forms.DialogResult.No)
            {
                SerialRoutine.globalRef.ClosingApp = false;
                e.Cancel = true;
            }
        }

        //-------------------------------HELP------------------------------
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string folder = Directory.GetCurrentDirectory() + @"\help files";
            string CHMpath = folder + @"\RS11SetupUtilityHelp.chm";
            Help.ShowHelp(this, CHMpath);
        }

        private void troubleshootingConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            console.Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (about.Visible == false)
            {
                about.Show();
            }
        }

        //-------------------------------UTILITIES------------------------------
        private void showDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!custDetailOpened) custDisp = new CustDetailDisplay();
            this.custDetailWindowStatus();
        }
        public void custDetailDisplayOpen()
        {
            custDisp.SetupFormSet();
            custDisp.Show();
        }
        public void custDetailWindowStatus()
        {
            int cnt;

            if (custDetailOpened)
            {
                showDetailsToolStripMenuItem.Checked = false;
                custDetailOpened = false;
                custDisp.Hide();
                if(UtilityMode == false)
                {
                    for (cnt = 0; cnt < 4; cnt++)
                    {
                        analogs[cnt].btnCalc.Visible = false;
                        analogs[cnt].ChangeSendButtonLocation(false);
                    }                
                }
            }
            else
            {
                showDetailsToolStripMenuItem.Checked = true;
                custDetailOpened = true;
                custDetailDisplayOpen();
                if (UtilityMode == false)
                {
                    for (cnt = 0; cnt < 4; cnt++)
                    {
                        analogs[cnt].btnCalc.Visible = true;
                        analogs[cnt].ChangeSendButtonLocation(true);
                    }
                }
            }

        }

        private void checkCalculationsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!detailOpened) detailed = new DetailDisplay();
            this.detailWindowStatus();
        }

        public void detailDisplayOpen()
        {
            detailed.SetupFormSet();
            detailed.Show();
        }

        public void detailWindowStatus()
        {
            if (detailOpened)
            {
                checkCalculationsToolStripMenuItem.Checked = false;
                detailOpened = false;
                detailed.Hide();
            }
            else
            {
                checkCalculationsToolStripMenuItem.Checked = true;
                detailOpened = true;
                detailDisplayOpen();
            }

        }

        //-------------------------------CONFIG------------------------------
        private void setCOMportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ComPortSetupOpen();
        }
        public void ComPortSetupOpen()
        {
            comPort = new ComportSetup();
            comPort.SetupFormSet();
            comPort.Show();
        }
        public void RS11OptionStatus()
        {
            if (optionsOpened)
            {
                this.rS11OptionsToolStripMenuItem.Checked = false;
                optionsOpened = false;
                ehrSet.Hide();
            }
            else
            {
                this.rS11OptionsToolStripMenuItem.Checked = true;
                optionsOpened = true;
                openRS11Options();
            }
        }
        public void openRS11Options()
        {
            ehrSet = new EngineHourReset();
            ehrSet.SetupFormSet();
            ehrSet.Show();
        }
        private void rS11OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RS11OptionStatus();
        }

        private void updateAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GlobalClass.UpdateAll = true;
            UpdateAllRoutine();
        }
        private void UpdateAllRoutine()
        {
            // Stop ()
            CommandSendingRoutines.globalRef.StopCommand();
            Thread.Sleep(30);
            progressBarShow();
            this.Enabled = false; 

            // Clear All Messages ()
            CommandSendingRoutines.globalRef.ClearAllMessageCommand();
            progress.UpdateStatusBar();
            Thread.Sleep(50);

            // Set Port Inst ()
            byte portInst = GetPortInstfromIndex(cbxPortInst.SelectedIndex);

            CommandSendingRoutines.globalRef.InstSetCommand(portInst);
            progress.UpdateStatusBar();
            Thread.Sleep(50);
            
            // Set Stbd Inst ()
            byte stbdInst = GetStbdInstfromIndex(cbxStbdInst.SelectedIndex);
            CommandSendingRoutines.globalRef.InstSetCommand(stbdInst);
            progress.UpdateStatusBar();
            Thread.Sleep(50);

            // Set Port PPR ()
            string tempPortPPR = CheckPPRFormat(tbxPPR1, 1);
            CommandSendingRoutines.globalRef.PPRCommand("Port", tempPortPPR);
            progress.UpdateStatusBar();
            Thread.Sleep(50);

            // Set Stbd PPR ()
            string tempStbdPPR = CheckPPRFormat(tbxPPR2, 2);
            CommandSendingRoutines.globalRef.PPRCommand("Stbd", tempStbdPPR);
            progress.UpdateStatusBar();
            Thread.Sleep(50);

            // Setup All Analog Data Entry Columns ()
            for (int cnt = 0; cnt < 4; cnt++)
            {
                analogs[cnt].AnalogNo =  Convert.ToByte(cnt);
                analogs[cnt].UpdateAll = true;
                analogs[cnt].UpdateAnalogData();
            }

            progress.progressBar1.Value = progress.progressBar1.Maximum;
            progress.UpdateStatusBar();
        }
        public void progressBarShow()
        {
            if (progress.Visible == false)
            {
                progress = new progressBar();
                
                if (currentDPI == 96)
                {
                    progress.Size = new Size(290, 92);
                    progress.progressBar1.Size = new Size(260, 23);                    
                }
                else
                {
                    progress.Size = new Size(290, 110);
                    progress.progressBar1.Size = new Size(260, 23);
                }
               
                progress.Show();
                progress.PanelX = this.analogDataEntry1.Location.X;
                progress.PanelY = this.analogDataEntry1.Location.Y;
                progress.FormX = this.Location.X;
                progress.FormY = this.Location.Y;
            }            
        }
        #endregion
    }
}
