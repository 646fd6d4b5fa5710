/*
 * A black text box with Pause and Clear buttons, filled through updateTerminal from any thread.
 * queryTimer's tick clears GlobalClass.querySent, ending the period in which replies count as a
 * query answer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Read-only terminal of what the unit sends. Pause stops the display and restarts it; Clear
    /// empties it. queryTimer ends a query a few seconds after QueryCommand starts it.
    /// </summary>
    public class TermWindowControl : UserControl
    {
        public static TermWindowControl globalRef;
        private TextBox tbxTerminal;
        public Button btnPause;
        public Button btnClear;
        public Timer queryTimer;
        private bool paused;

        private delegate void updateTerminalDelegate(string text);

        public TermWindowControl()
        {
            InitializeComponent();
            globalRef = this;
        }

        private void InitializeComponent()
        {
            this.tbxTerminal = new TextBox();
            this.btnPause = new Button();
            this.btnClear = new Button();
            this.queryTimer = new Timer();
            this.SuspendLayout();
            // 
            // tbxTerminal
            // 
            this.tbxTerminal.Location = new Point(3, 3);
            this.tbxTerminal.Size = new Size(482, 170);
            this.tbxTerminal.Multiline = true;
            this.tbxTerminal.ReadOnly = true;
            this.tbxTerminal.ScrollBars = ScrollBars.Vertical;
            this.tbxTerminal.BackColor = Color.Black;
            this.tbxTerminal.ForeColor = Color.Lime;
            this.tbxTerminal.Font = new Font("Courier New", 8.25F);
            // 
            // btnPause
            // 
            this.btnPause.Enabled = false;
            this.btnPause.Location = new Point(3, 179);
            this.btnPause.Size = new Size(75, 26);
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new EventHandler(this.btnPause_Click);
            // 
            // btnClear
            // 
            this.btnClear.Enabled = false;
            this.btnClear.Location = new Point(84, 179);
            this.btnClear.Size = new Size(75, 26);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // queryTimer
            // 
            this.queryTimer.Interval = 3000;
            this.queryTimer.Tick += new EventHandler(this.queryTimer_Tick);
            // 
            // TermWindowControl
            // 
            this.Controls.Add(this.tbxTerminal);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnClear);
            this.Size = new Size(488, 208);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Appends text to the terminal; from another thread it is handed to the UI thread.
        /// </summary>
        public void updateTerminal(string text)
        {
            // Called off the UI thread, the text is queued to the UI thread with BeginInvoke,
            // which calls this method again so the pause check runs there.
            if (tbxTerminal.InvokeRequired)
            {
                tbxTerminal.BeginInvoke(new updateTerminalDelegate(updateTerminal), new object[] { text });
            }
            else if (!paused)
            {
                // Text that arrives while paused is dropped, so Resume shows only what comes in
                // afterwards.
                tbxTerminal.AppendText(text);
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            paused = !paused;
            btnPause.Text = paused ? "Resume" : "Pause";
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            tbxTerminal.Clear();
        }

        private void queryTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer in its own tick makes each start good for one 3000 ms period.
            queryTimer.Stop();
            GlobalClass.querySent = false;
        }
    }
}
