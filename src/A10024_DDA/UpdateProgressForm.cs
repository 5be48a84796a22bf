/*
 * Shows update download progress. ViewWillOpen resets the bar to zero, and HandleEvent turns each
 * progress event into a percentage for the label and bar. Cancel raises LPF_DDA_OP_CANCELLED.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using A10024_DDA.LanguageSupport;
using A10024_DDA.Properties;

namespace A10024_DDA;

public class UpdateProgressForm : ParentForm
{
    private System.Windows.Forms.PictureBox pb_transparent;

    private Label percent_label_;

    private UploaderProgressBar progress_bar_;

    private Label label3;

    private Label label4;

    private System.Windows.Forms.Button cancel_button_;

    private Label copyright;

    private IContainer components;

    public UpdateProgressForm()
    {
        InitializeComponent();
        ConfigureFlatButton(ref cancel_button_, ButtonType.BUTTON_WHITE);
        cancel_button_.Text = A10024Resource.Cancel;
        label3.Text = A10024Resource.downloadingUpdate;
        label4.Text = A10024Resource.downloadingUpdate2;
        copyright.Text = Resources.Copyright;
    }

    /// <summary>
    /// The bar is reset on every open, so progress from a previous download is not shown.
    /// </summary>
    public override void ViewWillOpen(uint triggered_event)
    {
        base.ViewWillOpen(triggered_event);
        percent_label_.Text = "0%";
        progress_bar_.Value = 0;
    }

    public override bool HandleEvent(uint triggered_event)
    {
        var handled = false;
        // The top byte selects the event family. The low 24 bits carry progress in tenths of a
        // percent, capped at 1000: 537 shows 53% and 1500 shows 100%. Other events return false,
        // so they are not consumed here.
        if ((triggered_event & 0xFF000000) == (uint)BaseFormEvents.UPDATE_PROGRESS_EVENT_BASE)
        {
            handled = true;
            var percent = Math.Min((int)(triggered_event & 0xFFFFFF), 1000) / 10;
            percent_label_.Text = $"{percent}%";
            progress_bar_.Value = percent;
        }
        return handled;
    }

    private void cancel_button__Click(object sender, EventArgs e)
    {
        TriggerEvent(LPF_DDA_OP_CANCELLED);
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
        var resources = new ComponentResourceManager(typeof(UpdateProgressForm));
        pb_transparent = new System.Windows.Forms.PictureBox();
        percent_label_ = new Label();
        progress_bar_ = new UploaderProgressBar();
        label3 = new Label();
        label4 = new Label();
        cancel_button_ = new System.Windows.Forms.Button();
        copyright = new Label();
        ((ISupportInitialize)pb_transparent).BeginInit();
        SuspendLayout();
        pb_transparent.BackColor = Color.White;
        resources.ApplyResources(pb_transparent, "pb_transparent");
        pb_transparent.Name = "pb_transparent";
        pb_transparent.TabStop = false;
        percent_label_.BackColor = Color.Transparent;
        resources.ApplyResources(percent_label_, "percent_label_");
        percent_label_.ForeColor = Color.FromArgb(84, 84, 84);
        percent_label_.Name = "percent_label_";
        progress_bar_.BackColor = Color.Transparent;
        resources.ApplyResources(progress_bar_, "progress_bar_");
        progress_bar_.Maximum = 100;
        progress_bar_.Minimum = 0;
        progress_bar_.Name = "progress_bar_";
        progress_bar_.ProgressBarBackgroundColor = Color.FromArgb(235, 235, 235);
        progress_bar_.ProgressBarForegroundColor = Color.FromArgb(0, 218, 92);
        progress_bar_.Value = 0;
        label3.BackColor = Color.Transparent;
        resources.ApplyResources(label3, "label3");
        label3.ForeColor = Color.FromArgb(84, 84, 84);
        label3.Name = "label3";
        label4.BackColor = Color.Transparent;
        resources.ApplyResources(label4, "label4");
        label4.ForeColor = Color.FromArgb(84, 84, 84);
        label4.Name = "label4";
        cancel_button_.BackColor = Color.White;
        cancel_button_.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
        resources.ApplyResources(cancel_button_, "cancel_button_");
        cancel_button_.ForeColor = Color.FromArgb(149, 149, 149);
        cancel_button_.Name = "cancel_button_";
        cancel_button_.TabStop = false;
        cancel_button_.UseVisualStyleBackColor = false;
        cancel_button_.Click += cancel_button__Click;
        copyright.BackColor = Color.White;
        resources.ApplyResources(copyright, "copyright");
        copyright.ForeColor = Color.FromArgb(149, 149, 149);
        copyright.Name = "copyright";
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(copyright);
        Controls.Add(cancel_button_);
        Controls.Add(label4);
        Controls.Add(label3);
        Controls.Add(progress_bar_);
        Controls.Add(percent_label_);
        Controls.Add(pb_transparent);
        Name = "UpdateProgressForm";
        Controls.SetChildIndex(pb_transparent, 0);
        Controls.SetChildIndex(percent_label_, 0);
        Controls.SetChildIndex(progress_bar_, 0);
        Controls.SetChildIndex(label3, 0);
        Controls.SetChildIndex(label4, 0);
        Controls.SetChildIndex(cancel_button_, 0);
        Controls.SetChildIndex(copyright, 0);
        ((ISupportInitialize)pb_transparent).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
