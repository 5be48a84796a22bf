namespace A10024_DDA
{
    partial class TransferForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferForm));
            this.transfer_description_ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cancel_button_ = new System.Windows.Forms.Button();
            this.device_name_ = new System.Windows.Forms.Label();
            this.pb_transparent = new System.Windows.Forms.PictureBox();
            this.percent_label = new System.Windows.Forms.Label();
            this.progress_bar_ = new A10024_DDA.UploaderProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pb_transparent)).BeginInit();
            this.SuspendLayout();
            // 
            // transfer_description_
            // 
            this.transfer_description_.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.transfer_description_, "transfer_description_");
            this.transfer_description_.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.transfer_description_.Name = "transfer_description_";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.label1.Name = "label1";
            // 
            // cancel_button_
            // 
            this.cancel_button_.BackColor = System.Drawing.Color.White;
            this.cancel_button_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            resources.ApplyResources(this.cancel_button_, "cancel_button_");
            this.cancel_button_.ForeColor = System.Drawing.Color.FromArgb(149, 149, 149);
            this.cancel_button_.Name = "cancel_button_";
            this.cancel_button_.TabStop = false;
            this.cancel_button_.UseVisualStyleBackColor = false;
            this.cancel_button_.Click += new System.EventHandler(this.cancel_button__Click);
            // 
            // device_name_
            // 
            this.device_name_.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.device_name_, "device_name_");
            this.device_name_.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.device_name_.Name = "device_name_";
            // 
            // pb_transparent
            // 
            this.pb_transparent.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pb_transparent, "pb_transparent");
            this.pb_transparent.Name = "pb_transparent";
            this.pb_transparent.TabStop = false;
            // 
            // percent_label
            // 
            this.percent_label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.percent_label, "percent_label");
            this.percent_label.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.percent_label.Name = "percent_label";
            // 
            // progress_bar_
            // 
            this.progress_bar_.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.progress_bar_, "progress_bar_");
            this.progress_bar_.Maximum = 100;
            this.progress_bar_.Minimum = 0;
            this.progress_bar_.Name = "progress_bar_";
            this.progress_bar_.ProgressBarBackgroundColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.progress_bar_.ProgressBarForegroundColor = System.Drawing.Color.FromArgb(0, 218, 92);
            this.progress_bar_.Value = 0;
            // 
            // TransferForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.progress_bar_);
            this.Controls.Add(this.percent_label);
            this.Controls.Add(this.device_name_);
            this.Controls.Add(this.cancel_button_);
            this.Controls.Add(this.transfer_description_);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pb_transparent);
            this.Name = "TransferForm";
            this.Controls.SetChildIndex(this.pb_transparent, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.transfer_description_, 0);
            this.Controls.SetChildIndex(this.cancel_button_, 0);
            this.Controls.SetChildIndex(this.device_name_, 0);
            this.Controls.SetChildIndex(this.percent_label, 0);
            this.Controls.SetChildIndex(this.progress_bar_, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_transparent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label transfer_description_;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cancel_button_;
        private System.Windows.Forms.Label device_name_;
        private System.Windows.Forms.PictureBox pb_transparent;
        private System.Windows.Forms.Label percent_label;
        private UploaderProgressBar progress_bar_;
    }
}
