/*
 * One dialog serves both loading and saving a configuration. ConfigMODESet, and
 * SavingConfigFileName for saving, are set before SetMode, which shows either the file list or the
 * name box in the same spot and labels OK with the mode. OK, Enter and a double click on the list
 * all run one handler. Load reads the chosen file through ProcessOldConfigFile; Save runs Form1's
 * checks, writes the configuration, capacity and options files, and adds the name to the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// File > Load File and File > Save File. Load offers the .cfg files in myRS11config_files;
    /// Save takes a file name there.
    /// </summary>
    public class ConfigFileSet : Form
    {
        private ListBox lbxConfigFiles;
        private TextBox tbxFileName;
        private Button btnOK;
        private Button btnCancel;
        private Form1 _config;
        /// <summary>
        /// Compared with "Load" and "Save" exactly; with any other value OK does nothing, and
        /// SetMode shows the name box.
        /// </summary>
        private string configMode;
        private string savingConfigFileName;

        public ConfigFileSet()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbxConfigFiles = new ListBox();
            this.tbxFileName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lbxConfigFiles
            // 
            this.lbxConfigFiles.Location = new Point(12, 12);
            this.lbxConfigFiles.Size = new Size(236, 121);
            this.lbxConfigFiles.DoubleClick += new EventHandler(this.btnOK_Click);
            // 
            // tbxFileName
            // 
            this.tbxFileName.Location = new Point(12, 12);
            this.tbxFileName.Size = new Size(236, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(50, 142);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(135, 142);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ConfigFileSet
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(260, 175);
            this.Controls.Add(this.lbxConfigFiles);
            this.Controls.Add(this.tbxFileName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ResumeLayout(false);
        }

        public Form1 CONFIGset
        {
            get { return _config; }
            set { _config = value; }
        }

        public string ConfigMODESet
        {
            get { return configMode; }
            set { configMode = value; }
        }

        public string SavingConfigFileName
        {
            get { return savingConfigFileName; }
            set { savingConfigFileName = value; }
        }

        /// <summary>
        /// Shows the Load face (the list of config files) or the Save face (a file name, prefilled
        /// with the open file's name).
        /// </summary>
        public void SetMode()
        {
            bool loading = configMode == "Load";
            lbxConfigFiles.Visible = loading;
            tbxFileName.Visible = !loading;
            btnOK.Text = configMode;
            this.Text = configMode + " Config File";
            if (loading)
            {
                lbxConfigFiles.Items.Clear();
                lbxConfigFiles.Items.AddRange(GlobalClass.configFiles.ToArray());
            }
            else if (savingConfigFileName != "No File Selected!")
            {
                // When the name is the text No File Selected!, the box keeps its earlier text
                // rather than offering that as a file name.
                tbxFileName.Text = savingConfigFileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, or a blank name, OK leaves the dialog open.
            if (configMode == "Load" && lbxConfigFiles.SelectedItem != null)
            {
                LoadFile(lbxConfigFiles.SelectedItem.ToString());
                this.Close();
            }
            else if (configMode == "Save" && tbxFileName.Text.Trim().Length > 0)
            {
                SaveFile(tbxFileName.Text.Trim());
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadFile(string name)
        {
            // The path is plain concatenation, so SavedConfigPath must end with a separator.
            GlobalClass.configFilename = GlobalClass.SavedConfigPath + name;
            new ProcessOldConfigFile().ReadConfigFile(GlobalClass.configFilename);
        }

        private void SaveFile(string name)
        {
            // For example, boat1 becomes boat1.cfg; the check is case-sensitive, so boat1.CFG
            // becomes boat1.CFG.cfg.
            if (!name.EndsWith(".cfg"))
                name += ".cfg";
            // Form1's two checks run before any of the save calls below.
            Form1.globalRef.CheckPPRTextboxes();
            Form1.globalRef.CheckInstanceValues();
            RS11Config.SaveAllConfiguration(name);
            Form1.globalRef.toolStripStatusLabel2.Text = name;
            RS11Config.SaveCapacityConfiguration();
            RS11SettingsFileClass.SaveOptionsConfiguration();
            // A name already listed is not added twice, so saving over a file keeps one list
            // entry.
            if (!GlobalClass.configFiles.Contains(name))
                GlobalClass.configFiles.Add(name);
        }
    }
}
