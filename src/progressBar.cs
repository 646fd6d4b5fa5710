/*
 * A small top-most window placed over the main form's analog panel. The four position setters each
 * move it at once, and every UpdateStatusBar call advances the bar by one step. The call that
 * fills it closes the window, clears GlobalClass.UpdateAll and enables Form1 again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Progress of Config > Update All, shown over the analog panel. Each UpdateStatusBar call steps
    /// the bar; when it is full the window closes, Update All ends and the main form is usable again.
    /// </summary>
    public class progressBar : Form
    {
        public ProgressBar progressBar1;
        private Form1 _progress;
        private int panelX, panelY, formX, formY;

        public progressBar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 20);
            this.progressBar1.Size = new Size(260, 23);
            this.progressBar1.Maximum = 200;
            this.progressBar1.Step = 20;
            // 
            // progressBar
            // 
            this.ClientSize = new Size(284, 60);
            this.Controls.Add(this.progressBar1);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Updating RS11...";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        public Form1 Progressfrm
        {
            get { return _progress; }
            set { _progress = value; }
        }

        public int PanelX { get { return panelX; } set { panelX = value; PlaceOverPanel(); } }
        public int PanelY { get { return panelY; } set { panelY = value; PlaceOverPanel(); } }
        public int FormX { get { return formX; } set { formX = value; PlaceOverPanel(); } }
        public int FormY { get { return formY; } set { formY = value; PlaceOverPanel(); } }

        /// <summary>
        /// Adds the panel's offset to the form's position, 60 pixels lower; form at (100, 50) and
        /// panel at (10, 200) put the window at (110, 310).
        /// </summary>
        private void PlaceOverPanel()
        {
            this.Location = new Point(formX + panelX, formY + panelY + 60);
        }

        public void UpdateStatusBar()
        {
            progressBar1.PerformStep();
            progressBar1.Refresh();
            // With Maximum 200 and Step 20, the tenth call fills the bar; more calls do not move
            // it past 200.
            if (progressBar1.Value >= progressBar1.Maximum)
            {
                this.Close();
                GlobalClass.UpdateAll = false;
                Form1.globalRef.Enabled = true;
            }
        }
    }
}
