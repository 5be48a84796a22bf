/*
 * Shows instruction text from an RTF resource with a checkbox and a continue button. Continuing
 * saves a preference if the box is checked and then raises the event that tells the main form the
 * instructions were read.
 */
using System;
using System.Windows.Forms;
using A10024_DDA.Properties;


namespace A10024_DDA
{
    public class AnimasInstructionForm : ParentForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox do_not_show_cb_;
        private System.Windows.Forms.RichTextBox animas_instruction_rtb_;
        private UploaderPanel uploaderPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button continue_button_;

        public AnimasInstructionForm()
        {
            InitializeComponent();
            
            ConfigureFlatButton(ref continue_button_, ButtonType.BUTTON_BLUE);
            
            animas_instruction_rtb_.Rtf = Resources.AnimasInstructionText;
            animas_instruction_rtb_.SelectionProtected = true;
        }

        private void confirm_button__Click(object sender, EventArgs e)
        {
            if (do_not_show_cb_.Checked)
            {
                // When checked, stores the market version number under this preference key;
                // otherwise the stored preference is left as it was.
                A10010_DLL.SoftwareTransmitter.STLSetPreferenceInteger(
                    "LOCAL::ANIMAS_SHOW_INSTRUCTION",
                    GetMarketVersionNumber()
                );
            }

            // Raised whether or not the checkbox is checked.
            TriggerEvent(MainForm.ANIMAS_INSTRUCTION_READ);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimasInstructionForm));
            this.label1 = new System.Windows.Forms.Label();
            this.do_not_show_cb_ = new System.Windows.Forms.CheckBox();
            this.animas_instruction_rtb_ = new System.Windows.Forms.RichTextBox();
            this.uploaderPanel1 = new UploaderPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.continue_button_ = new System.Windows.Forms.Button();
            this.uploaderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.label1.Name = "label1";
            // 
            // do_not_show_cb_
            // 
            this.do_not_show_cb_.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.do_not_show_cb_, "do_not_show_cb_");
            this.do_not_show_cb_.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            this.do_not_show_cb_.Name = "do_not_show_cb_";
            this.do_not_show_cb_.UseVisualStyleBackColor = false;
            // 
            // animas_instruction_rtb_
            // 
            this.animas_instruction_rtb_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.animas_instruction_rtb_, "animas_instruction_rtb_");
            this.animas_instruction_rtb_.Name = "animas_instruction_rtb_";
            this.animas_instruction_rtb_.ReadOnly = true;
            this.animas_instruction_rtb_.TabStop = false;
            // 
            // uploaderPanel1
            // 
            this.uploaderPanel1.Controls.Add(this.pictureBox1);
            this.uploaderPanel1.Controls.Add(this.animas_instruction_rtb_);
            resources.ApplyResources(this.uploaderPanel1, "uploaderPanel1");
            this.uploaderPanel1.Name = "uploaderPanel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Resources.exclamation_icon;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // continue_button_
            // 
            this.continue_button_.BackColor = System.Drawing.Color.FromArgb(0, 173, 242);
            this.continue_button_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 173, 242);
            resources.ApplyResources(this.continue_button_, "continue_button_");
            this.continue_button_.ForeColor = System.Drawing.Color.White;
            this.continue_button_.Name = "continue_button_";
            this.continue_button_.TabStop = false;
            this.continue_button_.UseVisualStyleBackColor = false;
            this.continue_button_.Click += new System.EventHandler(this.confirm_button__Click);
            // 
            // AnimasInstructionForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.continue_button_);
            this.Controls.Add(this.uploaderPanel1);
            this.Controls.Add(this.do_not_show_cb_);
            this.Controls.Add(this.label1);
            this.Name = "AnimasInstructionForm";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.do_not_show_cb_, 0);
            this.Controls.SetChildIndex(this.uploaderPanel1, 0);
            this.Controls.SetChildIndex(this.continue_button_, 0);
            this.uploaderPanel1.ResumeLayout(false);
            this.uploaderPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
