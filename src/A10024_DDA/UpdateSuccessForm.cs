/*
 * Shows the finished-download screen, with the bar preset to 100 in the designer. The install
 * button asks SoftwareTransmitter for the installer path, starts it and then raises EVENT_EXIT.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using A10010_DLL;
using A10024_DDA.LanguageSupport;
using A10024_DDA.Properties;

namespace A10024_DDA;

public class UpdateSuccessForm : ParentForm
{
    private Label label1;

    private System.Windows.Forms.Button install_button_;

    private PictureBox pictureBox1;

    private Label label4;

    private UploaderProgressBar progress_bar_;

    private Label percent_label_;

    private PictureBox pictureBox2;

    private Label copyright;

    private IContainer components;

    public UpdateSuccessForm()
    {
        InitializeComponent();
        install_button_.Text = A10024Resource.install;
        label1.Text = A10024Resource.downloadingUpdate;
        label4.Text = A10024Resource.downloadComplete;
        copyright.Text = Resources.Copyright;
        base.ConfigureFlatButton(ref install_button_, ButtonType.BUTTON_BLUE);
    }

    private void install_button__Click(object sender, EventArgs e)
    {
        var installation_package = "";
        SoftwareTransmitter.STLGetNameOfUpdateHelper(ref installation_package);
        try
        {
            var process = new Process();
            // With shell execution off, the file is started directly, so the path must name an
            // executable rather than a file opened by association.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.FileName = installation_package;
            process.Start();
            // Exit is raised only after Start succeeds. On any failure the exception message is
            // shown under the main form's title, and the screen stays open for another try.
            TriggerEvent((uint)ExternalDownloadEvents.EVENT_EXIT);
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message, main_form_.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(UpdateSuccessForm));
        label1 = new Label();
        pictureBox1 = new PictureBox();
        install_button_ = new System.Windows.Forms.Button();
        label4 = new Label();
        progress_bar_ = new UploaderProgressBar();
        percent_label_ = new Label();
        pictureBox2 = new PictureBox();
        copyright = new Label();
        ((ISupportInitialize)pictureBox1).BeginInit();
        ((ISupportInitialize)pictureBox2).BeginInit();
        SuspendLayout();
        label1.BackColor = Color.Transparent;
        resources.ApplyResources(label1, "label1");
        label1.ForeColor = Color.FromArgb(84, 84, 84);
        label1.Name = "label1";
        pictureBox1.BackColor = Color.White;
        resources.ApplyResources(pictureBox1, "pictureBox1");
        pictureBox1.Name = "pictureBox1";
        pictureBox1.TabStop = false;
        install_button_.BackColor = Color.FromArgb(0, 173, 242);
        install_button_.FlatAppearance.BorderSize = 0;
        resources.ApplyResources(install_button_, "install_button_");
        install_button_.ForeColor = Color.White;
        install_button_.Name = "install_button_";
        install_button_.UseVisualStyleBackColor = false;
        install_button_.Click += install_button__Click;
        label4.BackColor = Color.Transparent;
        resources.ApplyResources(label4, "label4");
        label4.ForeColor = Color.FromArgb(84, 84, 84);
        label4.Name = "label4";
        progress_bar_.BackColor = Color.Transparent;
        resources.ApplyResources(progress_bar_, "progress_bar_");
        progress_bar_.Maximum = 100;
        progress_bar_.Minimum = 0;
        progress_bar_.Name = "progress_bar_";
        progress_bar_.ProgressBarBackgroundColor = Color.FromArgb(235, 235, 235);
        progress_bar_.ProgressBarForegroundColor = Color.FromArgb(0, 218, 92);
        progress_bar_.Value = 100;
        percent_label_.BackColor = Color.Transparent;
        resources.ApplyResources(percent_label_, "percent_label_");
        percent_label_.ForeColor = Color.FromArgb(84, 84, 84);
        percent_label_.Name = "percent_label_";
        pictureBox2.BackColor = Color.Transparent;
        pictureBox2.Image = Resources.confirmation_icon;
        resources.ApplyResources(pictureBox2, "pictureBox2");
        pictureBox2.Name = "pictureBox2";
        pictureBox2.TabStop = false;
        copyright.BackColor = Color.White;
        resources.ApplyResources(copyright, "copyright");
        copyright.ForeColor = Color.FromArgb(149, 149, 149);
        copyright.Name = "copyright";
        resources.ApplyResources(this, "$this");
        Controls.Add(copyright);
        Controls.Add(pictureBox2);
        Controls.Add(label4);
        Controls.Add(progress_bar_);
        Controls.Add(percent_label_);
        Controls.Add(install_button_);
        Controls.Add(label1);
        Controls.Add(pictureBox1);
        Name = "UpdateSuccessForm";
        Controls.SetChildIndex(pictureBox1, 0);
        Controls.SetChildIndex(label1, 0);
        Controls.SetChildIndex(install_button_, 0);
        Controls.SetChildIndex(percent_label_, 0);
        Controls.SetChildIndex(progress_bar_, 0);
        Controls.SetChildIndex(label4, 0);
        Controls.SetChildIndex(pictureBox2, 0);
        Controls.SetChildIndex(copyright, 0);
        ((ISupportInitialize)pictureBox1).EndInit();
        ((ISupportInitialize)pictureBox2).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
