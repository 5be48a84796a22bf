/*
 * Shows a progress screen for a detected device, with its name, a title that changes after a
 * delay, a Cancel button and a percentage bar fed from the shared value in ProgressInfo.
 * HandleEvent decodes numeric events: the bits under Event.MASK pick the kind of event and the
 * bits under Event.MASK_VALUE carry a value. Reported progress maps onto 0–75 before an upload and
 * onto 75–100 during one. A timer-based mode instead advances progress by itself, capped at 75.
 * Cancel stops both timers and raises an abort event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using A10024_DDA.Properties;
using A10024_DDA.LanguageSupport;

namespace A10024_DDA
{
    public class DetectForm : ParentForm
    {
        /// <summary>
        /// While true, PROGRESS_INFO values are ignored and progress_timer_ moves the bar instead;
        /// DATA_UPLOADING and ViewDidOpen clear it.
        /// </summary>
        private bool progress_timer_based_;
        /// <summary>
        /// Timer ticks per advance and points added per advance; both are derived in HandleEvent
        /// from the PROGRESS_TIMER_BASED_START value.
        /// </summary>
        private uint progress_timer_tick_per_percent_;
        private uint progress_timer_tick_;
        private uint progress_percent_inc_;
        private bool transferring_;         //used to identify if we are transferring data or clearing data

        private System.ComponentModel.IContainer components;
        private Label detect_description_;
        private Label title_label_;
        private Button cancel_button_;
        private Label device_name_;
        private System.Windows.Forms.Timer progress_timer_;
        private PictureBox pb_transparent;
        private Label percent_label;
        private System.Windows.Forms.Timer delay_title_timer_;
        private UploaderProgressBar progress_bar_;

        public DetectForm()
            : base(false)
        {            
            InitializeComponent();
            ConfigureFlatButton(ref cancel_button_, ButtonType.BUTTON_WHITE);

            progress_bar_.Value = 0;
            progress_timer_.Enabled = false;
            delay_title_timer_.Enabled = false;
            set_progress();
        }

        private void set_progress()
        {
            // The display refreshes only while Cancel is enabled, so after a click the bar and
            // label stay frozen at their last value.
            if (cancel_button_.Enabled)
            {
                percent_label.Text = string.Format("{0}%", ProgressInfo.Get());
                percent_label.Refresh();
                pb_transparent.Refresh();
                progress_bar_.Value = Convert.ToInt32(ProgressInfo.Get());
            }
        }
        
        public override void ViewDidOpen()
        {
            progress_timer_based_ = false;
            progress_timer_.Enabled = false;
            progress_bar_.Value = 0;
            string device_name = Functions.GetDeviceName();
            device_name_.Text = string.Format("{0}", device_name);
            // Starts the delayed title swap; Cancel, ViewWillOpen and ViewDidClose each disable
            // it.
            delay_title_timer_.Enabled = true;
            cancel_button_.Text = A10024Resource.Cancel;
            title_label_.Text = A10024Resource.searching;
            detect_description_.Text = A10024Resource.DeviceDetectedInitialDescription;
        }

        public override void ViewWillOpen(uint triggered_event)
        {
            base.ViewWillOpen(triggered_event);
            cancel_button_.Enabled = true;
            ConfigureFlatButton(ref cancel_button_, ButtonType.BUTTON_WHITE);
            set_progress();
            this.Update();
            delay_title_timer_.Enabled = false;
            // Clearing this puts the next progress reports in the 0–75 band.
            transferring_ = false;
        }

        public override void ViewDidClose()
        {
            base.ViewDidClose();
            set_progress();
            progress_timer_.Enabled = false;
            delay_title_timer_.Enabled = false;
        }

        public override bool HandleEvent(uint triggered_event)
        {
            // Compared without masking, so this event only matches when its value bits are zero.
            if (triggered_event == (uint)Event.DATA_UPLOADING)
            {
                transferring_ = true;
                progress_timer_based_ = false;
            }
            else if ((triggered_event & (uint)Event.MASK) == (uint)Event.DEVICE_DETECTED)
            {
                string device_name = Functions.GetDeviceName();
                device_name_.Text = string.Format("{0}", device_name);
            }
            else if ((triggered_event & (uint)Event.MASK) == (uint)Event.PROGRESS_INFO)
            {
                // Example: a value of 500 gives 500*25/1000+75 = 87 during an upload, and
                // 500*75/1000 = 37 before one, because integer division truncates.
                uint percentage = (uint)Math.Min(triggered_event & (uint)Event.MASK_VALUE, 1000);

                if (progress_timer_based_ == false)
                {
                    if (transferring_)
                    {
                        ProgressInfo.Update(((percentage * 25) / 1000) + 75);
                    }
                    else
                    {
                        ProgressInfo.Update(((percentage * 75) / 1000));
                    }
                }
            }
            else if ((triggered_event & (uint)Event.MASK) == (uint)Event.PROGRESS_TIMER_BASED_START)
            {
                progress_timer_based_ = true;
                progress_timer_tick_ = 0;
                progress_timer_tick_per_percent_ = (triggered_event & (uint)Event.MASK_VALUE);
                // Example: a value of 20 gives 5 points on every tick. A value of 250 gives 1
                // point every 2 ticks. A value of 150 gives 1 point on every tick, because 150/100
                // truncates to 1.
                if (progress_timer_tick_per_percent_ < 100)
                {
                    progress_percent_inc_ = 100 / progress_timer_tick_per_percent_;
                    progress_timer_tick_per_percent_ = 1;
                }
                else
                {
                    progress_percent_inc_ = 1;
                    progress_timer_tick_per_percent_ = progress_timer_tick_per_percent_ / 100;
                }
                progress_timer_.Enabled = true;
            }

            set_progress();

            // Every event is reported as handled, whatever its kind.
            return (true);

        }

        private void progress_timer_tick(object sender, EventArgs e)
        {
            uint current_progress = ProgressInfo.Get();
            // Pre-increment, then reset to zero on a match, so progress advances once every
            // progress_timer_tick_per_percent_ ticks. The cap of 75 keeps the timer from running
            // into the upload band.
            if (++progress_timer_tick_ == progress_timer_tick_per_percent_)
            {
                progress_timer_tick_ = 0;
                current_progress += progress_percent_inc_;
                if (current_progress > 75)
                {
                    current_progress = 75;
                }
                ProgressInfo.Update(current_progress);

                set_progress();
            }
        }

        private void cancel_button__Click(object sender, EventArgs e)
        {
            // The timers are stopped before ABORT_TRANSFER is raised, so no tick changes progress
            // afterwards.
            cancel_button_.Enabled = false;
            delay_title_timer_.Enabled = false;
            progress_timer_.Enabled = false;
            ConfigureFlatButton(ref cancel_button_, ButtonType.BUTTON_WHITE_DEACTIVATED);
            TriggerEvent((uint)Event.ABORT_TRANSFER);
        }

        private void delay_title_timer__Tick(object sender, EventArgs e)
        {
            // Fires once, 1500 ms after ViewDidOpen enables it, because it disables itself here.
            title_label_.Text = A10024Resource.UploadingData;
            detect_description_.Text = A10024Resource.DeviceDetectedDelayedDescription;
            delay_title_timer_.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves a control to the front in turn, which leaves progress_bar_
        /// frontmost and pb_transparent at the back.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetectForm));
            this.detect_description_ = new Label();
            this.title_label_ = new Label();
            this.cancel_button_ = new Button();
            this.device_name_ = new Label();
            this.progress_timer_ = new System.Windows.Forms.Timer(this.components);
            this.pb_transparent = new PictureBox();
            this.percent_label = new Label();
            this.delay_title_timer_ = new System.Windows.Forms.Timer(this.components);
            this.progress_bar_ = new UploaderProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pb_transparent)).BeginInit();
            this.SuspendLayout();
            // 
            // detect_description_
            // 
            this.detect_description_.BackColor = Color.Transparent;
            resources.ApplyResources(this.detect_description_, "detect_description_");
            this.detect_description_.ForeColor = Color.FromArgb(84, 84, 84);
            this.detect_description_.Name = "detect_description_";
            // 
            // title_label_
            // 
            this.title_label_.BackColor = Color.Transparent;
            resources.ApplyResources(this.title_label_, "title_label_");
            this.title_label_.ForeColor = Color.FromArgb(84, 84, 84);
            this.title_label_.Name = "title_label_";
            // 
            // cancel_button_
            // 
            this.cancel_button_.BackColor = Color.White;
            this.cancel_button_.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            resources.ApplyResources(this.cancel_button_, "cancel_button_");
            this.cancel_button_.ForeColor = Color.FromArgb(149, 149, 149);
            this.cancel_button_.Name = "cancel_button_";
            this.cancel_button_.TabStop = false;
            this.cancel_button_.UseVisualStyleBackColor = false;
            this.cancel_button_.Click += new EventHandler(this.cancel_button__Click);
            // 
            // device_name_
            // 
            this.device_name_.BackColor = Color.Transparent;
            resources.ApplyResources(this.device_name_, "device_name_");
            this.device_name_.ForeColor = Color.FromArgb(84, 84, 84);
            this.device_name_.Name = "device_name_";
            // 
            // progress_timer_
            // 
            this.progress_timer_.Tick += new EventHandler(this.progress_timer_tick);
            // 
            // pb_transparent
            // 
            this.pb_transparent.BackColor = Color.Transparent;
            resources.ApplyResources(this.pb_transparent, "pb_transparent");
            this.pb_transparent.Name = "pb_transparent";
            this.pb_transparent.TabStop = false;
            // 
            // percent_label
            // 
            this.percent_label.BackColor = Color.Transparent;
            resources.ApplyResources(this.percent_label, "percent_label");
            this.percent_label.ForeColor = Color.FromArgb(84, 84, 84);
            this.percent_label.Name = "percent_label";
            // 
            // delay_title_timer_
            // 
            this.delay_title_timer_.Interval = 1500;
            this.delay_title_timer_.Tick += new EventHandler(this.delay_title_timer__Tick);
            // 
            // progress_bar_
            // 
            this.progress_bar_.BackColor = Color.Transparent;
            resources.ApplyResources(this.progress_bar_, "progress_bar_");
            this.progress_bar_.Maximum = 100;
            this.progress_bar_.Minimum = 0;
            this.progress_bar_.Name = "progress_bar_";
            this.progress_bar_.ProgressBarBackgroundColor = Color.FromArgb(235, 235, 235);
            this.progress_bar_.ProgressBarForegroundColor = Color.FromArgb(0, 218, 92);
            this.progress_bar_.Value = 0;
            // 
            // DetectForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.progress_bar_);
            this.Controls.Add(this.percent_label);
            this.Controls.Add(this.device_name_);
            this.Controls.Add(this.cancel_button_);
            this.Controls.Add(this.detect_description_);
            this.Controls.Add(this.title_label_);
            this.Controls.Add(this.pb_transparent);
            this.DoubleBuffered = true;
            this.Name = "DetectForm";
            this.Controls.SetChildIndex(this.pb_transparent, 0);
            this.Controls.SetChildIndex(this.title_label_, 0);
            this.Controls.SetChildIndex(this.detect_description_, 0);
            this.Controls.SetChildIndex(this.cancel_button_, 0);
            this.Controls.SetChildIndex(this.device_name_, 0);
            this.Controls.SetChildIndex(this.percent_label, 0);
            this.Controls.SetChildIndex(this.progress_bar_, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_transparent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
