/*
 * A small fixed window centred on its parent, whose labels take the product name and assembly
 * version once, when the form is built. OK and any close request end in the same Hide call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RS11SetupUtility3_20
{
    /// <summary>
    /// Help > About: the program's name and version. Closing only hides it, so Form1 can show the
    /// same instance again.
    /// </summary>
    public class AboutForm : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Button btnOK;
        private Form1 _about;

        public AboutForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new Point(12, 15);
            this.lblProduct.Size = new Size(236, 18);
            this.lblProduct.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.lblProduct.Text = Application.ProductName;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 40);
            this.lblVersion.Size = new Size(236, 18);
            this.lblVersion.Text = "Version " + typeof(AboutForm).Assembly.GetName().Version.ToString();
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(92, 70);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // AboutForm
            // 
            this.ClientSize = new Size(260, 105);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.FormClosing += new FormClosingEventHandler(this.AboutForm_FormClosing);
            this.ResumeLayout(false);
        }

        public Form1 Aboutfrm
        {
            get { return _about; }
            set { _about = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void AboutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            // Without Cancel the close would go ahead and dispose the form; with it, the Hide
            // above is the whole effect of a close.
            e.Cancel = true;
        }
    }
}
