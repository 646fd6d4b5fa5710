/*
 * Collects timestamped log lines from the rest of the program into the console text box and lets
 * the user mail that text to a support address. Error, Warning and Info format one line each and
 * pass it to UpdateTextBox in the designer half of the class. That method either writes to the log
 * file or calls updateConsole, which marshals onto the UI thread. The email panel is shown by
 * growing the window height, and the send step reads the file paths that the Browse and Screenshot
 * buttons leave in two labels. A user's close request only hides the window, so the instance keeps
 * receiving log lines.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.Drawing;
using System.Drawing.Imaging;

namespace RS11SetupUtility3_20
{
    public partial class extConsole : Form
    {
        Form1 _console;         // this is set to the main form in the Form1 class

        public Form1 SHOWconsole
        {
            get { return _console; }
            set { _console = value; }
        }

        private void extConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            // A user's close request is cancelled and the window only hides, so the single instance
            // held in globalRef stays usable for later log calls; an application exit or shutdown
            // is let through.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;    //this cancels the close event.
        }

        private void btnSendEmail_Click(object sender, EventArgs e)
        {
            try
            //send an eMail of the current configuration to the system server
            {
                // The server and its account come from the mail settings (system.net/mailSettings)
                // in the program's .config file; both are released when the send ends.
                using (SmtpClient smtp = new SmtpClient())
                using (MailMessage eMail = new MailMessage(tbxEmailAddress.Text, "rs11setup@setup-support.example"))
                using (eMail.Attachments)   // Mono's MailMessage leaves its attachments open
                {
                    eMail.Subject = tbxSubj.Text;

                    //attach the config file, if one exists.
                    if (string.IsNullOrEmpty(lblConfigFile.Text))
                    {
                        // The mail body is built from rtfConsole.Text further down, so this note
                        // is sent in the mail as well as shown in the window.
                        rtfConsole.AppendText("Config File:  No Config File Attached!" + "\r\n" + "\r\n");
                    }
                    else
                    {
                        // Attachment opens the named file here, so a path that no longer exists
                        // throws and the outer catch reports it before anything is sent.
                        Attachment configFile = new Attachment(lblConfigFile.Text);
                        eMail.Attachments.Add(configFile);                    
                    }

                    //attach the screenshot file, if one exists.
                    if (string.IsNullOrEmpty(lblScreenshot.Text))
                    {
                        rtfConsole.AppendText("Screenshot: No Screenshot File Attached!" + "\r\n" + "\r\n");
                    }
                    else
                    {
                        Attachment screenshotFile = new Attachment(lblScreenshot.Text);
                        eMail.Attachments.Add(screenshotFile);
                    }

                    // With comment "hi", the body reads "User's Comment: hi", a line of equals
                    // signs, then the whole console text.
                    eMail.Body = "User's Comment: " + rtfComment.Text + "\r\n" + " ==================================== " + "\r\n" + rtfConsole.Text;

                    // These two settings are set in code and replace whatever port and SSL values
                    // the mail settings give.
                    smtp.EnableSsl = true;
                    smtp.Port = 587;
                    smtp.Send(eMail);
                }
                MessageBox.Show("Email Sent Successfully!!");
                // This calls the handler that also disables the Clear button, not the one the
                // designer wires to that button.
                btnClearConsole_Click(this, new EventArgs());   //clear the old console info.
                // The button text is "Close Email Utility" at this point, so the toggle shrinks
                // the window and hides the panel again.
                btnEmail_Click(this, new EventArgs());           //close the email composition section
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot send message: " + ex.Message);
            }
        }

        /// <summary>
        /// The button's own text records whether the panel is open, so the text and the window
        /// height must change together. At 96 DPI, opening from 225 adds one pixel per pass until
        /// the height reaches 553. The do-while always moves at least one pixel.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            int desiredHeight;
            if (btnEmail.Text == "Open Email Utility")
            {
                if (currentDPI == 96)
                {
                    desiredHeight = 553;
                }
                else
                {
                    desiredHeight = 590;
                }
                
                    do
                    {
                        this.Height += 1;
                    } while (this.Height < desiredHeight);
                btnEmail.Text = "Close Email Utility";
            }
            else
            {
                if (currentDPI == 96)
                {
                    desiredHeight = 225;
                }
                else
                {
                    desiredHeight = 285;
                }
                    do
                    {
                        this.Height -= 1;
                    } while (this.Height > desiredHeight);
                btnEmail.Text = "Open Email Utility";
            }
        }

        /// <summary>
        /// Called from a worker thread, this re-enters itself through Invoke on the control's
        /// thread and waits there, so the else branch only runs on the UI thread.
        /// </summary>
        public void updateConsole(string newText)
        {
            // This is a "thread-safe" update to the text. 
            if (rtfConsole.InvokeRequired)
            {
                updateConsoleDisplay update = new updateConsoleDisplay(updateConsole);
                rtfConsole.Invoke(update, new object[] { newText });
            }
            else
            {
                // An empty box gets its text assigned rather than appended, so the first entry
                // starts with no leading blank.
                if (rtfConsole.Text.Length > 0)
                {
                    rtfConsole.AppendText(newText + "\n");
                }
                else
                {
                    rtfConsole.Text = newText + "\n";
                }
            }
        }

        /// <summary>
        /// Matches updateConsole's signature so that Invoke can call it back with the same string.
        /// </summary>
        private delegate void updateConsoleDisplay(string newText);

        private void btnClearConsole_Click(object sender, EventArgs e)
        {
            // Clear fires TextChanged, which enables the button, so disabling it afterwards is
            // what leaves it grey.
            rtfConsole.Clear();
            btnClearConsole.Enabled = false;
        }

        private void rtfConsole_TextChanged(object sender, EventArgs e)
        {
            btnClearConsole.Enabled = true;
        }

        /// <summary>
        /// All the level methods differ only in the type word they pass to WriteEntry.
        /// </summary>
        public void Error(string message, string module)
        {
            WriteEntry(message, "error", module);
        }

        public void Error(Exception ex, string module)
        {
            WriteEntry(ex.Message, "error", module);
        }

        public void Warning(string message, string module)
        {
            WriteEntry(message, "warning", module);
        }

        public void Info(string message, string module)
        {
            WriteEntry(message, "info", module);
        }

        /// <summary>
        /// Warning("Port busy", "Comm") gives the local time as yyyy-MM-dd HH:mm:ss, then
        /// ",warning,Comm,Port busy".
        /// </summary>
        private void WriteEntry(string message, string type, string module)
        {
            string formatErr = "{0},{1},{2},{3}";
            string logMsg;
            logMsg = string.Format(formatErr
                , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                , type
                , module
                , message
                );
            // UpdateTextBox decides between the file logging path and updateConsole, depending on
            // the Log Console box.
            UpdateTextBox(logMsg);    
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            // Hiding keeps the form and its text, unlike a real close.
            this.Hide();
        }

        #region Public Methods
        public void CloseConsole()
        {
            Close();
        }
        #endregion

        /// <summary>
        /// The chosen .cfg path is kept both in loggedFile and in the label, and sending attaches
        /// the label's text. Cancelling leaves any earlier choice in place.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = GlobalClass.SavedConfigPath;
            openFileDialog1.Filter = "Config Files (*.cfg)|*.cfg";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.Multiselect = false;
            openFileDialog1.RestoreDirectory = true;
            DialogResult result = openFileDialog1.ShowDialog();        // shows the dialog

            if (result == DialogResult.OK)
            {
                loggedFile = openFileDialog1.FileName;
                lblConfigFile.Text = loggedFile;
            }
        }

        private void extConsole_Load_1(object sender, EventArgs e)
        {

        }

        private void btnClearConsole_Click_1(object sender, EventArgs e)
        {
            rtfConsole.Clear();
        }

        private void btnGetShot_Click(object sender, EventArgs e)
        {
            // First call DateTime.Now once to avoid periods of inconsistency
            DateTime d = DateTime.Now;
            // Screen.GetBounds(Point.Empty) gives the bounds of the screen at the origin, so only
            // that monitor is captured.
            Rectangle bounds = Screen.GetBounds(Point.Empty);
            using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.CopyFromScreen(Point.Empty, Point.Empty, bounds.Size);
                }

                // At 9:05:07 the name is "09_05_07.jpg". Captures within the same second reuse the
                // name and replace the file.
                string defaultFilename = string.Format("{0:D2}_{1:D2}_{2:D2}", d.Hour, d.Minute, d.Second) +".jpg";
                // The name is joined straight onto SavedConfigPath, so that path must end with a
                // directory separator.
                string screenShotFilename = GlobalClass.SavedConfigPath + defaultFilename ;
                // The image is written before the overwrite question, so answering No keeps the
                // old attachment but leaves the new file on disk.
                bitmap.Save(screenShotFilename, ImageFormat.Jpeg);
                if (string.IsNullOrEmpty(lblScreenshot.Text))
                {
                    lblScreenshot.Text = screenShotFilename;                    
                }
                else
                {
                    DialogResult overwrite = MessageBox.Show("Continuing will overwrite the current attached screenshot.  Do you wish to continue?", "Confirm Overwrite Current Screenshot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (overwrite == DialogResult.Yes)
                    {
                        lblScreenshot.Text = screenShotFilename;
                    }
                }
            }
        }
    }
}
