/*
 * Shows a view with a localized network-connection error, a retry button and an about icon, built
 * on ParentForm. The constructor lays out the controls from resources, sets the localized texts,
 * and then adjusts the layout for some UI cultures. Clicking retry queues a retry event with the
 * transmitter through ParentForm.TriggerEvent. Clicking the icon opens the main form's about view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace A10024_DDA
{
	public class NoContactWithUpdateServerForm : A10024_DDA.ParentForm
	{
		private IContainer components = null;
		private Button retry_connection_button_;
		private Panel panel2;
		private UploaderPanel uploaderPanel1;
		private PictureBox pictureBox1;
		private UploaderLinkLabel uploaderLinkLabel2;
		private Label title;
		private Label label3;
		private PictureBox pictureBox2;
		public NoContactWithUpdateServerForm()
			: base()
		{
			this.InitializeComponent();
			this.title.Text = A10024_DDA.LanguageSupport.A10024Resource.NoContactTitle;
			this.uploaderLinkLabel2.Text = A10024_DDA.LanguageSupport.A10024Resource.ErrorTextNetworkConnectionProblem;
			this.retry_connection_button_.Text = A10024_DDA.LanguageSupport.A10024Resource.TryAgain;
			this.label3.Text = Properties.Resources.Copyright;
			this.ConfigureFlatButton(ref this.retry_connection_button_, ButtonType.BUTTON_BLUE);
			// The check uses culture-name prefixes, so "es-MX" and "de-AT" match as well as "es"
			// and "de", while "fr-FR" does not. For these cultures the retry button gets a fixed
			// location and size, replacing those set from resources.
			if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("es") ||
				Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("el") ||
				Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("fr-CA") ||
				Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("de"))
			{
				this.retry_connection_button_.Location = new Point(56, 305);
				this.retry_connection_button_.Size = new Size(223, 46);
			}
			if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("ar"))
			{
				// Arabic mirrors each control across its panel, x' = panel Width - controlWidth - x. For
				// example, a 400-wide panel with a 50-wide control at x 20 puts it at x 330. This
				// must run after InitializeComponent so the resource sizes are already applied.
				this.uploaderLinkLabel2.Location = new Point(this.uploaderPanel1.Width - this.uploaderLinkLabel2.Size.Width - this.uploaderLinkLabel2.Location.X, this.uploaderLinkLabel2.Location.Y);
				this.pictureBox1.Location = new Point(this.uploaderPanel1.Width - this.pictureBox1.Size.Width - this.pictureBox1.Location.X, this.pictureBox1.Location.Y);
			}
		}
		private void retry_connection_button__Click(object sender, EventArgs e)
		{
			// Only queues the retry event through the transmitter. This class does not override
			// HandleEvent, so any reaction to the event happens elsewhere.
			this.TriggerEvent(A10024_DDA.ParentForm.LPF_DDA_RETRY_SEND_ANALYZER_DATA);
		}
		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			// ParentForm.SetMainForm is the only code shown that sets main_form_, so it must have
			// run before this icon is clicked.
			this.main_form_.AboutShow();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(A10024_DDA.NoContactWithUpdateServerForm));
			this.retry_connection_button_ = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.title = new System.Windows.Forms.Label();
			this.uploaderPanel1 = new A10024_DDA.UploaderPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.uploaderLinkLabel2 = new A10024_DDA.UploaderLinkLabel();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.uploaderPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// retry_connection_button_
			// 
			this.retry_connection_button_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(173)))), ((int)(((byte)(242)))));
			this.retry_connection_button_.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.retry_connection_button_, "retry_connection_button_");
			this.retry_connection_button_.ForeColor = System.Drawing.Color.White;
			this.retry_connection_button_.Name = "retry_connection_button_";
			this.retry_connection_button_.UseVisualStyleBackColor = false;
			this.retry_connection_button_.Click += new System.EventHandler(this.retry_connection_button__Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.pictureBox2);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.title);
			this.panel2.Controls.Add(this.uploaderPanel1);
			this.panel2.Controls.Add(this.retry_connection_button_);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::A10024_DDA.Properties.Resources.About;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
			this.label3.Name = "label3";
			// 
			// title
			// 
			resources.ApplyResources(this.title, "title");
			this.title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.title.Name = "title";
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
			this.uploaderLinkLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.uploaderLinkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.uploaderLinkLabel2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(173)))), ((int)(((byte)(242)))));
			this.uploaderLinkLabel2.Name = "uploaderLinkLabel2";
			this.uploaderLinkLabel2.TabStop = true;
			this.uploaderLinkLabel2.UseCompatibleTextRendering = true;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel2);
			this.Name = "NoContactWithUpdateServerForm";
			this.Controls.SetChildIndex(this.panel2, 0);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.uploaderPanel1.ResumeLayout(false);
			this.uploaderPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
