using A10024_DDA.LanguageSupport;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace A10024_DDA
{
    public partial class TransferForm : ParentForm
    {
        /// <summary>
        /// Progress screen for the last stage of an upload, showing the 75% to 100% band with a
        /// cancel button.
        /// </summary>
        public TransferForm()
            : base(false)
        {
            InitializeComponent();
            ConfigureFlatButton(ref cancel_button_, ButtonType.BUTTON_WHITE);
            cancel_button_.Text = A10024Resource.Cancel;
            label1.Text = A10024Resource.UploadingData;
            transfer_description_.Text = A10024Resource.TransmittingData;
            // Dutch and French get a smaller title font, matched on the culture name prefix.
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("nl") || Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("fr"))
            {
                label1.Font = new Font("Arial", 12.0f);
            }
            // Cover 75%-100%
            ProgressInfo.Update(75);
            set_progress();
        }

        // It is called when the form is displayed
        public override void ViewDidOpen()
        {
            string device_name = Functions.GetDeviceName();

            device_name_.Text = string.Format("{0}", device_name);
        }

        // It is called when an external event is triggered
        public override bool HandleEvent(uint triggered_event)
        {
            bool result = false;

            // Only events whose top byte matches the G6 base are taken; anything else returns
            // false and leaves the progress alone.
            if ((triggered_event & 0xFF000000) == (uint)A10024_DDA.ParentForm.BaseFormEvents.G6_EVENT_BASE)
            {
                result = true;
                // Event low 24 bits carry the stage percent, clamped to 100, then scaled into
                // 75..100; e.g. 40 gives 40*25/100+75 = 85, and 200 clamps to 100.
                ProgressInfo.Update((uint)(Math.Min(triggered_event & 0x00FFFFFF, 100) * (100 - 75) / 100 + 75));
                set_progress();
            }

            return result;
        }

        // Set the progress bar
        private void set_progress()
        {
            // Still update the progress bar until we are finished
            if (cancel_button_.Enabled)
            {
                percent_label.Text = String.Format("{0}%", ProgressInfo.Get());
                percent_label.Refresh();
                pb_transparent.Refresh();
                progress_bar_.Value = Convert.ToInt32(ProgressInfo.Get());
            }
        }

        // Actions fired depending from the clicked button
        private void cancel_button__Click(object sender, EventArgs e)
        {
            // Trigger a external event on the main form
            TriggerEvent((uint)A10024_DDA.ParentForm.ExternalDownloadEvents.EVENT_CANCEL);
        }
    }
}
