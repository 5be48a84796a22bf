/*
 * Shows the completion screen after an upload. The constructor fills in localized texts and
 * adjusts button fonts, sizes and positions for the UI culture. ViewDidOpen runs each time the
 * form is displayed: it shows the device name, styles both buttons and hides the view-data button
 * for the research variant. The buttons report back through TriggerEvent or open a browser, so the
 * main form decides what screen follows.
 */
using A10024_DDA.LanguageSupport;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace A10024_DDA
{
    public partial class TransferSuccessForm : ParentForm
    {
        public TransferSuccessForm()
        {
            InitializeComponent();
            label1.Text = A10024Resource.UploadingData;
            label2.Text = A10024Resource.disconnectDevice;
            transfer_description_.Text = A10024Resource.success;
            upload_button_.Text = A10024Resource.uploadAnother;
            view_data_button_.Text = A10024Resource.viewData;
            // Culture checks compare prefixes of the culture name, so "fr" also covers regional
            // forms such as fr-CA. These cultures get smaller bold button fonts and two wider
            // buttons placed side by side at fixed pixel positions.
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("el") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("fr") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("nl"))
            {
                upload_button_.Font = new Font("Arial", 9.75f, FontStyle.Bold);
                view_data_button_.Font = new Font("Arial", 9.75f, FontStyle.Bold);
                upload_button_.Location = new Point(7, 269);
                view_data_button_.Location = new Point(170, 269);
                upload_button_.Size = new Size(155, 36);
                view_data_button_.Size= new Size(155, 36);
            }
            // Dutch and French, including every "fr" regional form, also get a smaller heading
            // font on label1.
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("nl") ||
                Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("fr"))
            {
                label1.Font = new Font("Arial", 12.0f);
            }
            // This runs after the block above, so for Arabic it swaps whatever positions the
            // buttons hold at this point, mirroring their order for right-to-left reading.
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("ar"))
            {
                Point tmp_location = view_data_button_.Location;
                view_data_button_.Location = upload_button_.Location;
                upload_button_.Location = tmp_location;
            }
        }

        // It is called when the form is displayed
        public override void ViewDidOpen()
        {
            string device_name = Functions.GetDeviceName();

            // Formatting with "{0}" turns a null name into an empty string instead of throwing.
            device_name_.Text = string.Format("{0}", device_name);

            #region Configure the main buttons
            // The buttons are styled on every display rather than once in the constructor.
            ConfigureFlatButton(ref view_data_button_, ButtonType.BUTTON_BLUE);
            ConfigureFlatButton(ref upload_button_, ButtonType.BUTTON_BLUE);
            #endregion

            // Teldario Research Tool doesn't redirect to Teldario, so sit back and relax
            if (UploaderForm.variant_ == Variant.TELDARIO_RESEARCH)
            {
                view_data_button_.Enabled = false;
                view_data_button_.Visible = false;
                // This runs after the constructor's culture layout, so the fixed X of 96 replaces
                // any culture or Arabic placement for the one button that remains.
                upload_button_.Left = 96;
            }

            // Make the label appear in front of the pictureBox
            percent_label.Parent = pictureBox1;
        }

        // Actions fired depending from the clicked button
        private void quit_button__Click(object sender, EventArgs e)
        {
            // Trigger a external event on the main form
            TriggerEvent((uint)A10024_DDA.ParentForm.ExternalDownloadEvents.EVENT_EXIT);
        }
        /// <summary>
        /// The designer wires this handler to upload_button_'s Click.
        /// </summary>
        private void upload_button__Click(object sender, EventArgs e)
        {
            // Trigger a external event on the main form
            TriggerEvent((uint)A10024_DDA.ParentForm.ExternalDownloadEvents.EVENT_UPLOAD_ANOTHER);
        }
        /// <summary>
        /// The designer wires this handler to view_data_button_'s Click, despite its name. The
        /// helper fills base_url by reference. Any exception from the helper or from starting the
        /// browser is swallowed, so a failed click does nothing visible.
        /// </summary>
        private void goto_teldario_button__Click(object sender, EventArgs e)
        {
            try
            {
                string base_url = "";

                // Obtain the Teldario URL
                A10010_DLL.SoftwareTransmitter.STLGetTeldarioBaseURLHelper(ref base_url);

                // Launch default browser

                System.Diagnostics.Process.Start(base_url);
            }
            catch (Exception)
            {
                // Silently fail
            }
        }
    }
}
