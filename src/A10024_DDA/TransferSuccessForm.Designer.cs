namespace A10024_DDA
{
    partial class TransferSuccessForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferSuccessForm));
            this.transfer_description_ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.upload_button_ = new System.Windows.Forms.Button();
            this.view_data_button_ = new System.Windows.Forms.Button();
            this.device_name_ = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.percent_label = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.progress_bar_ = new A10024_DDA.UploaderProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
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
            // upload_button_
            // 
            this.upload_button_.BackColor = System.Drawing.Color.FromArgb(0, 173, 242);
            this.upload_button_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 173, 242);
            resources.ApplyResources(this.upload_button_, "upload_button_");
            this.upload_button_.ForeColor = System.Drawing.Color.White;
            this.upload_button_.Name = "upload_button_";
            this.upload_button_.TabStop = false;
            this.upload_button_.UseVisualStyleBackColor = false;
            this.upload_button_.Click += new System.EventHandler(this.upload_button__Click);
            // 
            // view_data_button_
            // 
            this.view_data_button_.BackColor = System.Drawing.Color.FromArgb(0, 173, 242);
            this.view_data_button_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 173, 242);
            resources.ApplyResources(this.view_data_button_, "view_data_button_");
            this.view_data_button_.ForeColor = System.Drawing.Color.White;
            this.view_data_button_.Name = "view_data_button_";
            this.view_data_button_.TabStop = false;
            this.view_data_button_.UseVisualStyleBackColor = false;
            this.view_data_button_.Click += new System.EventHandler(this.goto_teldario_button__Click);
            // 
            // device_name_
            // 
            this.device_name_.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.device_name_, "device_name_");
            this.device_name_.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.device_name_.Name = "device_name_";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.label2.Name = "label2";
            // 
            // percent_label
            // 
            this.percent_label.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.percent_label, "percent_label");
            this.percent_label.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.percent_label.Name = "percent_label";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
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
            this.progress_bar_.Value = 100;
            // 
            // TransferSuccessForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.progress_bar_);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.device_name_);
            this.Controls.Add(this.view_data_button_);
            this.Controls.Add(this.upload_button_);
            this.Controls.Add(this.transfer_description_);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.percent_label);
            this.Controls.Add(this.pictureBox1);
            this.Name = "TransferSuccessForm";
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.percent_label, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.transfer_description_, 0);
            this.Controls.SetChildIndex(this.upload_button_, 0);
            this.Controls.SetChildIndex(this.view_data_button_, 0);
            this.Controls.SetChildIndex(this.device_name_, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.progress_bar_, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label transfer_description_;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button upload_button_;
        private System.Windows.Forms.Button view_data_button_;
        private System.Windows.Forms.Label device_name_;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label percent_label;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private UploaderProgressBar progress_bar_;
    }
}
