/*
 * Shows an information icon beside a link label whose notice text comes from resources and depends
 * on the product edition. The constructor first builds and lays out the controls through
 * InitializeComponent and then overrides the label text. It also sets a larger Arial font for
 * Greek and Dutch UI cultures and mirrors the label and icon horizontally for Arabic.
 */
using System.Windows.Forms;
using System.Drawing;
using A10024_DDA.Properties;
using System.Threading;
using A10024_DDA.LanguageSupport;

namespace A10024_DDA
{
    public class AuthenticateInformationTeldarioPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private UploaderPanel uploaderPanel1;
        private PictureBox pictureBox2;
        private UploaderLinkLabel uploaderLinkLabel1;

        public AuthenticateInformationTeldarioPanel()
        {
            InitializeComponent();
            // The notice text depends on the product edition; any edition not listed here gets the
            // plain Teldario text.
            if (UploaderForm.variant_ == Variant.TELDARIO_RESEARCH)
            {
                uploaderLinkLabel1.Text = A10024Resource.AuthenticateInformationTeldarioResearch;
            }
            else if (UploaderForm.variant_ == Variant.TELDARIO_XT)
            {
                uploaderLinkLabel1.Text = A10024Resource.AuthenticateInformationTeldarioXT;
            }
            else
            {
                uploaderLinkLabel1.Text = A10024Resource.AuthenticateInformationTeldario;
            }
            // StartsWith on the culture name matches both neutral and specific cultures, so "nl"
            // and "nl-BE" both get the larger font.
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("el") || Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("nl")) //Dutch & Greek
            {
                uploaderLinkLabel1.Font = new Font("Arial", 10);
            }
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("ar")) //Arabic
            {
                // Turns the left offset into a right offset: with Width 400, label width 300 and X
                // 20, the label moves to X 80, which leaves it 20 pixels from the right edge.
                uploaderLinkLabel1.Location = new Point(this.Width - uploaderLinkLabel1.Size.Width - uploaderLinkLabel1.Location.X, uploaderLinkLabel1.Location.Y);
                pictureBox2.Location = new Point(this.Width - pictureBox2.Size.Width - pictureBox2.Location.X, pictureBox2.Location.Y);
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticateInformationTeldarioPanel));
            this.uploaderPanel1 = new UploaderPanel();
            this.uploaderLinkLabel1 = new UploaderLinkLabel();
            this.pictureBox2 = new PictureBox();
            this.uploaderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // uploaderPanel1
            // 
            resources.ApplyResources(this.uploaderPanel1, "uploaderPanel1");
            this.uploaderPanel1.Controls.Add(this.uploaderLinkLabel1);
            this.uploaderPanel1.Controls.Add(this.pictureBox2);
            this.uploaderPanel1.Name = "uploaderPanel1";
            // 
            // uploaderLinkLabel1
            // 
            resources.ApplyResources(this.uploaderLinkLabel1, "uploaderLinkLabel1");
            this.uploaderLinkLabel1.BackColor = Color.Transparent;
            this.uploaderLinkLabel1.ForeColor = Color.FromArgb(84, 84, 84);
            this.uploaderLinkLabel1.LinkBehavior = LinkBehavior.NeverUnderline;
            this.uploaderLinkLabel1.LinkColor = Color.FromArgb(0, 173, 242);
            this.uploaderLinkLabel1.Name = "uploaderLinkLabel1";
            this.uploaderLinkLabel1.TabStop = true;
            this.uploaderLinkLabel1.UseCompatibleTextRendering = true;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = Resources.Information_icon;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // AuthenticateInformationTeldarioPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uploaderPanel1);
            this.Name = "AuthenticateInformationTeldarioPanel";
            this.uploaderPanel1.ResumeLayout(false);
            this.uploaderPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
