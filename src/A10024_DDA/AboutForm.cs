/*
 * Shows a modal about dialog with the uploader revision, contact details rendered from an RTF
 * resource, and a button that copies a build log to the clipboard. The constructor builds the
 * layout, swaps in a different logo for one product variant and mirrors the two buttons for Arabic
 * UI cultures. ShowMe then fills the revision label, loads the contact text, turns each known
 * address into a clickable link and blocks in ShowDialog. Clicking a link opens the matching web
 * address, and OK hides the form, which ends the modal wait so the same instance can be shown
 * again.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System;
using System.Threading;
using A10024_DDA.LanguageSupport;
using A10024_DDA.Properties;

namespace A10024_DDA
{
    public class AboutForm : UploaderForm
    {
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent and placed inside panel1
        /// at (10,27) with size 225x178; its LinkClicked handler is what acts on the links in the
        /// contact text.
        /// </summary>
        RichTextBoxLinks.RichTextBoxEx rich_text_box_;
        /// <summary>
        /// Set only by ShowMe and read by the copy button handler, so the copy handler relies on
        /// ShowMe having run first.
        /// </summary>
        string test_build_log_;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label revision_label_;
        private System.Windows.Forms.Button ok_button_;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        private System.Windows.Forms.Button copy_to_clipboard_button_;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox logo;

        public AboutForm()
        {
            InitializeComponent();
            
            // Only this variant replaces the default logo assigned in InitializeComponent; every
            // other variant keeps it.
            if (variant_ == Variant.TELDARIO_XT)
            {
                logo.Image = Resources.TeldarioXT_Logotype_NoTagline_White;
            }
            
            rich_text_box_ = new RichTextBoxLinks.RichTextBoxEx();
            rich_text_box_.Location = new System.Drawing.Point(10, 27);
            rich_text_box_.Size = new System.Drawing.Size(225, 178);
            rich_text_box_.LinkClicked += new LinkClickedEventHandler(rich_text_box__LinkClicked);
            panel1.Controls.Add(rich_text_box_);

            ConfigureFlatButton(ref ok_button_, ButtonType.BUTTON_BLUE);
            ConfigureFlatButton(ref copy_to_clipboard_button_, ButtonType.BUTTON_WHITE);
            
            copy_to_clipboard_button_.Text = A10024Resource.CopyLog;

            ok_button_.Text = A10024Resource.OK;
            this.Text = A10024Resource.AboutWindowTitle;
            
            // Any culture whose name begins with "ar", such as "ar-SA", swaps the two button
            // positions; all other cultures keep the designer layout.
            if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("ar")) // RTL languages
            { 
                var tmp = copy_to_clipboard_button_.Location;
                copy_to_clipboard_button_.Location = ok_button_.Location;
                ok_button_.Location = tmp;
            }
        }

        private void ok_button__Click(object sender, System.EventArgs e)
        {
            // Hiding a form shown with ShowDialog ends its modal loop, so ShowMe returns while the
            // form stays undisposed for reuse.
            this.Hide();
        }

        public void ShowMe(string revision_str, string build_revision_str, string test_build_log)
        {

            // For example, revision "2.1" and build "345" give "Uploader 2.1 (345)".
            revision_label_.Text = $"Uploader {revision_str} ({build_revision_str})";

            test_build_log_ = test_build_log;
            copy_to_clipboard_button_.Visible = true;

            // The search is case-sensitive, which is why two spellings differing only in capitals
            // are both listed; the click handler maps both to the same address.
            string[] keywords_to_link = new[] {"www.teldario.example", "support.teldario.example", "www.Teldario.example"};
            // The box stays writable only while its text is replaced and links are inserted, and
            // is locked again before the dialog appears.
            rich_text_box_.ReadOnly = false;
            if (variant_ == Variant.TELDARIO_XT)
            {
                rich_text_box_.Rtf = Resources.ContactInformationTeldarioXT;
                
            }
            else
            {
                rich_text_box_.Rtf = Resources.ContactInformationTeldario;

            }
            foreach (var link in keywords_to_link)
            {
                // Starting at -1 makes the first search begin at 0. After a hit the index moves
                // past the keyword and the next search starts at index + 1: a 20-character keyword
                // found at 10 sets index to 30, so searching resumes at 31. The loop ends when no
                // match remains or the start position reaches the text length.
                int index = -1;
                while (rich_text_box_.Text.Length > (index + 1))
                {
                    index = rich_text_box_.Text.IndexOf(link, (index + 1));
                    if (index < 0) { break; }
                    rich_text_box_.InsertLink(link, index);
                    index += link.Length;
                }
            }

            rich_text_box_.ReadOnly = true;
            ShowDialog();
        }

        /// <summary>
        /// Opens the address matching the exact link text, and ignores any text not listed.
        /// InvalidOperationException and Win32Exception from Process.Start, such as when nothing
        /// can open the address, are swallowed so a failed click leaves the dialog open without an
        /// error.
        /// </summary>
        void rich_text_box__LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            try
            {
                if (e.LinkText == "support.teldario.example")
                {
                    System.Diagnostics.Process.Start("https://support.teldario.example/");
                }
                else if (e.LinkText == "www.teldario.example")
                {
                    System.Diagnostics.Process.Start("https://www.teldario.example");
                }
                else if (e.LinkText == "www.Teldario.example")
                {
                    System.Diagnostics.Process.Start("https://www.teldario.example");
                }
                else if (e.LinkText == "www.teldario.example/compatibility")
                {
                    System.Diagnostics.Process.Start("https://www.teldario.example/compatibility");
                }
                else if (e.LinkText == "https://support.glookoxt.example/hc/fr-fr")
                {
                    System.Diagnostics.Process.Start("https://support.glookoxt.example/hc/fr-fr");
                }
                else if (e.LinkText == "https://glookoxt.example")
                {
                    System.Diagnostics.Process.Start("https://glookoxt.example");
                }
            }
            catch (System.InvalidOperationException) { }
            catch (System.ComponentModel.Win32Exception) { }
        }

        private void copy_to_clipboard_button__Click(object sender, EventArgs e)
        {
            // An empty log copies nothing and leaves the clipboard unchanged.
            if (test_build_log_.Length > 0)
            {
                Clipboard.SetText(test_build_log_);
            }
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
        /// Designer-generated layout: positions, sizes and texts come from the form's resource file
        /// through ApplyResources, while colors, images, handlers and window style are set
        /// directly.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.revision_label_ = new System.Windows.Forms.Label();
            this.ok_button_ = new System.Windows.Forms.Button();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.copy_to_clipboard_button_ = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.logo = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.SuspendLayout();
            // 
            // revision_label_
            // 
            resources.ApplyResources(this.revision_label_, "revision_label_");
            this.revision_label_.BackColor = System.Drawing.Color.Transparent;
            this.revision_label_.ForeColor = System.Drawing.Color.FromArgb(149, 149, 149);
            this.revision_label_.Name = "revision_label_";
            // 
            // ok_button_
            // 
            this.ok_button_.BackColor = System.Drawing.Color.FromArgb(0, 174, 242);
            this.ok_button_.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ok_button_, "ok_button_");
            this.ok_button_.ForeColor = System.Drawing.Color.White;
            this.ok_button_.Name = "ok_button_";
            this.ok_button_.UseVisualStyleBackColor = false;
            this.ok_button_.Click += new System.EventHandler(this.ok_button__Click);
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // copy_to_clipboard_button_
            // 
            this.copy_to_clipboard_button_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            resources.ApplyResources(this.copy_to_clipboard_button_, "copy_to_clipboard_button_");
            this.copy_to_clipboard_button_.ForeColor = System.Drawing.Color.FromArgb(149, 149, 149);
            this.copy_to_clipboard_button_.Name = "copy_to_clipboard_button_";
            this.copy_to_clipboard_button_.UseVisualStyleBackColor = false;
            this.copy_to_clipboard_button_.Click += new System.EventHandler(this.copy_to_clipboard_button__Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.copy_to_clipboard_button_);
            this.panel1.Controls.Add(this.revision_label_);
            this.panel1.Controls.Add(this.ok_button_);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // logo
            // 
            this.logo.BackColor = System.Drawing.Color.Transparent;
            this.logo.Image = Resources.Teldario_Logotype_NoTagline_White;
            resources.ApplyResources(this.logo, "logo");
            this.logo.Name = "logo";
            this.logo.TabStop = false;
            // 
            // AboutForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Resources.teldario_bg;
            this.ControlBox = false;
            this.Controls.Add(this.logo);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
