namespace A10024_DDA
{
    partial class UpdateFailureForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateFailureForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.copyright = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.uploaderPanel1 = new A10024_DDA.UploaderPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.uploaderLinkLabel2 = new A10024_DDA.UploaderLinkLabel();
            this.retry_connection_button_ = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.uploaderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.copyright);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.uploaderPanel1);
            this.panel2.Controls.Add(this.retry_connection_button_);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // copyright
            // 
            this.copyright.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.copyright, "copyright");
            this.copyright.ForeColor = System.Drawing.Color.FromArgb(149, 149, 149);
            this.copyright.Name = "copyright";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.label5.Name = "label5";
            // 
            // uploaderPanel1
            // 
            this.uploaderPanel1.Controls.Add(this.pictureBox1);
            this.uploaderPanel1.Controls.Add(this.uploaderLinkLabel2);
            resources.ApplyResources(this.uploaderPanel1, "uploaderPanel1");
            this.uploaderPanel1.Name = "uploaderPanel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::A10024_DDA.Properties.Resources.error_icon;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // uploaderLinkLabel2
            // 
            this.uploaderLinkLabel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uploaderLinkLabel2, "uploaderLinkLabel2");
            this.uploaderLinkLabel2.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.uploaderLinkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.uploaderLinkLabel2.LinkColor = System.Drawing.Color.FromArgb(0, 173, 242);
            this.uploaderLinkLabel2.Name = "uploaderLinkLabel2";
            this.uploaderLinkLabel2.TabStop = true;
            this.uploaderLinkLabel2.UseCompatibleTextRendering = true;
            // 
            // retry_connection_button_
            // 
            this.retry_connection_button_.BackColor = System.Drawing.Color.FromArgb(0, 173, 242);
            this.retry_connection_button_.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.retry_connection_button_, "retry_connection_button_");
            this.retry_connection_button_.ForeColor = System.Drawing.Color.White;
            this.retry_connection_button_.Name = "retry_connection_button_";
            this.retry_connection_button_.UseVisualStyleBackColor = false;
            this.retry_connection_button_.Click += new System.EventHandler(this.retry_download_button__Click);
            // 
            // UpdateFailureForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel2);
            this.Name = "UpdateFailureForm";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            this.uploaderPanel1.ResumeLayout(false);
            this.uploaderPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private UploaderPanel uploaderPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UploaderLinkLabel uploaderLinkLabel2;
        private System.Windows.Forms.Button retry_connection_button_;
        private System.Windows.Forms.Label copyright;
    }
}
