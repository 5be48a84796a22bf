/*
 * Shows the update-available screen. ViewDidOpen asks SoftwareTransmitter for the update details,
 * then uses the inherited triggered_event_ value to choose between two cases: loading the release
 * notes into the embedded browser with the buttons enabled, or showing a no-contact title with
 * everything disabled. When the browser finishes loading a page, it replaces any page showing an
 * HTTP 404 text with a built-in placeholder. The buttons only raise events through TriggerEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using A10010_DLL;
using A10024_DDA.LanguageSupport;
using A10024_DDA.Properties;
using MSHTML;

namespace A10024_DDA;

public class UpdateForm : ParentForm
{
    private Label update_title_label_;

    private System.Windows.Forms.Button skip_button_;

    private WebBrowser web_browser_;

    private System.Windows.Forms.Button install_button_;

    private PictureBox pictureBox1;

    private PictureBox pictureBox2;

    private Panel panel2;

    private Label copyright;

    private IContainer components;

    public UpdateForm()
    {
        InitializeComponent();
        base.ConfigureFlatButton(ref skip_button_, ButtonType.BUTTON_WHITE);
        base.ConfigureFlatButton(ref install_button_, ButtonType.BUTTON_BLUE);
        install_button_.Text = A10024Resource.update;
        skip_button_.Text = A10024Resource.notNow;
        update_title_label_.Text = A10024Resource.updateAvailable;
        copyright.Text = Resources.Copyright;
        // For Arabic UI cultures the layout is mirrored. The buttons swap places, the browser
        // takes the icon's old spot, and the icon moves 7 pixels past the browser's width. For
        // example, an icon at (10, 20) with a 300-wide browser ends up at (317, 20).
        if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("ar"))
        {
            Point location = skip_button_.Location;
            skip_button_.Location = install_button_.Location;
            install_button_.Location = location;
            Point icon_location = new(pictureBox2.Location.X + web_browser_.Size.Width + 7, pictureBox2.Location.Y);
            web_browser_.Location = pictureBox2.Location;
            pictureBox2.Location = icon_location;
        }
    }

    public override void ViewDidOpen()
    {
        var stl_url = "";
        var release_notes_url = "";
        var update_text = "";
        var download_url = "";

        // The helper fills the four strings by reference. release_notes_url must then be a valid
        // absolute URI, because new Uri throws otherwise.
        SoftwareTransmitter.STLGetUpdateInformationHelper(ref stl_url, ref release_notes_url, ref update_text, ref download_url);
        switch (triggered_event_)
        {
            // In this case the update cannot be skipped: skip is disabled and drawn in the
            // deactivated style, while install stays available.
            case 67108865:
                skip_button_.Enabled = false;
                install_button_.Enabled = true;
                ConfigureFlatButton(ref skip_button_, ButtonType.BUTTON_WHITE_DEACTIVATED);
                web_browser_.Url = new Uri(release_notes_url);
                web_browser_.Visible = true;
                break;
            case 67108866:
                skip_button_.Enabled = true;
                install_button_.Enabled = true;
                ConfigureFlatButton(ref skip_button_, ButtonType.BUTTON_WHITE);
                web_browser_.Url = new Uri(release_notes_url);
                web_browser_.Visible = true;
                break;
            // Any other event means no update information is available: both buttons are disabled,
            // the browser is hidden and the title shows the no-contact message.
            default:
                skip_button_.Enabled = false;
                install_button_.Enabled = false;
                web_browser_.Visible = false;
                update_title_label_.Text = string.Format(A10024Resource.UpdateNoContactWithServerTitle);
                break;
        }
    }

    private void install_button__Click(object sender, EventArgs e)
    {
        TriggerEvent((uint)ExternalDownloadEvents.EVENT_RETRY_DOWNLOADING);
    }

    private void skip_button__Click(object sender, EventArgs e)
    {
        TriggerEvent(2164260868u);
    }

    /// <summary>
    /// Returns false only when a document is loaded and its text contains "HTTP 404". With no
    /// document, or no match, it returns true.
    /// </summary>
    private bool ValidateResponseFromServer()
    {
        if (web_browser_.Document != null)
        {
            var html_document = web_browser_.Document.DomDocument as IHTMLDocument2;
            if (html_document != null && html_document.selection.createRange() is IHTMLTxtRange text_range && text_range.findText("HTTP 404", "HTTP 404".Length, 2))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Assigning DocumentText raises DocumentCompleted again. The placeholder lacks the 404 text,
    /// so the second check passes and no loop follows.
    /// </summary>
    private void web_browser__DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        if (!ValidateResponseFromServer())
        {
            web_browser_.DocumentText = "<html><head><meta http-equiv='content-type' content='text/html;charset=utf-8'><title>Test</title><meta name='robots' content='anchors'><link href='rnotes.css' type='text/css' rel='stylesheet' media='all'></head><body><br /><table class='dots' width='100%' border='0' cellspacing='0' cellpadding='0' summary='New Features'><tr><td class='blue' colspan='2'><h3>A new version of Jalrivik Uploader is available!</h3></td></tr><tr><td valign='top'><p>No release notes are available at this time.</p></td></tr></table></body></html>";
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
        var resources = new ComponentResourceManager(typeof(UpdateForm));
        update_title_label_ = new Label();
        web_browser_ = new WebBrowser();
        skip_button_ = new System.Windows.Forms.Button();
        install_button_ = new System.Windows.Forms.Button();
        pictureBox1 = new PictureBox();
        pictureBox2 = new PictureBox();
        panel2 = new Panel();
        copyright = new Label();
        ((ISupportInitialize)pictureBox1).BeginInit();
        ((ISupportInitialize)pictureBox2).BeginInit();
        panel2.SuspendLayout();
        SuspendLayout();
        update_title_label_.BackColor = Color.Transparent;
        resources.ApplyResources(update_title_label_, "update_title_label_");
        update_title_label_.ForeColor = Color.FromArgb(84, 84, 84);
        update_title_label_.Name = "update_title_label_";
        web_browser_.AllowWebBrowserDrop = false;
        web_browser_.IsWebBrowserContextMenuEnabled = false;
        resources.ApplyResources(web_browser_, "web_browser_");
        web_browser_.Name = "web_browser_";
        web_browser_.ScriptErrorsSuppressed = true;
        web_browser_.TabStop = false;
        web_browser_.WebBrowserShortcutsEnabled = false;
        web_browser_.DocumentCompleted += web_browser__DocumentCompleted;
        skip_button_.BackColor = Color.White;
        skip_button_.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
        resources.ApplyResources(skip_button_, "skip_button_");
        skip_button_.ForeColor = Color.FromArgb(149, 149, 149);
        skip_button_.Name = "skip_button_";
        skip_button_.UseVisualStyleBackColor = false;
        skip_button_.Click += skip_button__Click;
        install_button_.BackColor = Color.FromArgb(0, 173, 242);
        install_button_.FlatAppearance.BorderColor = Color.FromArgb(0, 173, 242);
        resources.ApplyResources(install_button_, "install_button_");
        install_button_.ForeColor = Color.White;
        install_button_.Name = "install_button_";
        install_button_.UseVisualStyleBackColor = false;
        install_button_.Click += install_button__Click;
        pictureBox1.BackColor = Color.White;
        resources.ApplyResources(pictureBox1, "pictureBox1");
        pictureBox1.Name = "pictureBox1";
        pictureBox1.TabStop = false;
        pictureBox2.BackColor = Color.Transparent;
        pictureBox2.Image = Resources.exclamation_icon;
        resources.ApplyResources(pictureBox2, "pictureBox2");
        pictureBox2.Name = "pictureBox2";
        pictureBox2.TabStop = false;
        panel2.BackColor = Color.FromArgb(249, 249, 249);
        panel2.Controls.Add(pictureBox2);
        panel2.Controls.Add(web_browser_);
        panel2.ForeColor = Color.FromArgb(221, 221, 221);
        resources.ApplyResources(panel2, "panel2");
        panel2.Name = "panel2";
        copyright.BackColor = Color.White;
        resources.ApplyResources(copyright, "copyright");
        copyright.ForeColor = Color.FromArgb(149, 149, 149);
        copyright.Name = "copyright";
        resources.ApplyResources(this, "$this");
        BackColor = Color.FromArgb(235, 235, 235);
        Controls.Add(copyright);
        Controls.Add(skip_button_);
        Controls.Add(install_button_);
        Controls.Add(update_title_label_);
        Controls.Add(panel2);
        Controls.Add(pictureBox1);
        Name = "UpdateForm";
        Controls.SetChildIndex(pictureBox1, 0);
        Controls.SetChildIndex(panel2, 0);
        Controls.SetChildIndex(update_title_label_, 0);
        Controls.SetChildIndex(install_button_, 0);
        Controls.SetChildIndex(skip_button_, 0);
        Controls.SetChildIndex(copyright, 0);
        ((ISupportInitialize)pictureBox1).EndInit();
        ((ISupportInitialize)pictureBox2).EndInit();
        panel2.ResumeLayout(false);
        panel2.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
