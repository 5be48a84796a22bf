/*
 * Shows the failure screen for an update download that hit a network problem. The constructor sets
 * localized texts, styles the retry button and adapts the layout to the UI culture. The retry
 * button asks the main form, through TriggerEvent, to start downloading again.
 */
using A10024_DDA.LanguageSupport;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace A10024_DDA
{
    public partial class UpdateFailureForm : ParentForm
    {
        public UpdateFailureForm()
        {
            InitializeComponent();
            // Configure Buttons
            ConfigureFlatButton(ref retry_connection_button_, ButtonType.BUTTON_BLUE);
            uploaderLinkLabel2.Text = A10024Resource.ErrorTextNetworkConnectionProblem;
            label5.Text = A10024Resource.downloadingUpdate;
            retry_connection_button_.Text = A10024Resource.TryAgain;
            copyright.Text = Properties.Resources.Copyright;
            // These prefix checks give the listed cultures a wider retry button at a fixed
            // position. Because "fr-CA" is listed on its own here, other French cultures keep the
            // designer layout for this button.
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("es") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("el") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("fr-CA") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("de"))
            {
                retry_connection_button_.Location = new Point(50, 305);
                retry_connection_button_.Size = new Size(234, 36);
            }
            // Here "fr" also matches fr-CA. German appears in both lists, so it gets both the
            // wider button and the smaller heading font.
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("nl") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("it") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("fr") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("de"))
            {
                label5.Font = new Font("Arial", 12.0f);
            }
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("ar"))
            {
                // Arabic mirrors these two controls horizontally using their panel's width, keeping the
                // same margin from the opposite edge; e.g. Width 300, X 20, width 40 gives X 240.
                uploaderLinkLabel2.Location = new Point(uploaderPanel1.Width - uploaderLinkLabel2.Size.Width - uploaderLinkLabel2.Location.X, uploaderLinkLabel2.Location.Y);
                // pictureBox1 sits inside uploaderPanel1 next to the link label, so both mirror
                // against the same panel width.
                pictureBox1.Location = new Point(uploaderPanel1.Width - pictureBox1.Size.Width - pictureBox1.Location.X, pictureBox1.Location.Y);
            }
        }

        /// <summary>
        /// The designer wires this handler to retry_connection_button_'s Click.
        /// </summary>
        private void retry_download_button__Click(object sender, EventArgs e)
        {
            // Trigger a external event on the main form
            TriggerEvent((uint)A10024_DDA.ParentForm.ExternalDownloadEvents.EVENT_RETRY_DOWNLOADING);
        }
    }
}
