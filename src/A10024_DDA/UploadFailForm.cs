/*
 * Shows the screen that reports a failed upload and offers retry or cancel. The constructor fills
 * the texts from resources and adjusts fonts, button geometry and mirroring by UI culture prefix.
 * ViewDidOpen shows the device name, records the triggering event in the shared static
 * ParentForm.analyzer_event_ and describes that stored event. The buttons answer by triggering the
 * cancel or try-again event.
 */
using A10024_DDA.LanguageSupport;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace A10024_DDA
{
	/// <summary>
	/// Form shown when uploading data from the instrument has failed.
	/// </summary>
	public class UploadFailForm : A10024_DDA.ParentForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label device_name_;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button retry_button_;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button cancel_button_;
		private System.Windows.Forms.PictureBox pictureBox2;
		private A10024_DDA.UploaderLinkLabel transfer_failure_description_;
		string original_failure_text = "";

		public UploadFailForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			label2.Text = A10024Resource.error;
			label1.Text = A10024Resource.UploadingData;
			retry_button_.Text = A10024Resource.TryAgain;
			cancel_button_.Text = A10024Resource.Cancel;
			
			ConfigureFlatButton( ref cancel_button_, ButtonType.BUTTON_WHITE );
			ConfigureFlatButton( ref retry_button_, ButtonType.BUTTON_BLUE );
			// Read after InitializeComponent, so it captures the text that the designer resources
			// applied.
			original_failure_text = transfer_failure_description_.Text;
			// The checks match by culture-name prefix, so one culture can hit several blocks;
			// German gets both the font change and the layout change below.
			if(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("de") ||
				System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("el") ||
				System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("nl"))
			{
				retry_button_.Font = new Font( "Arial", 9.75f, FontStyle.Bold );
				cancel_button_.Font = new Font( "Arial", 9.75f );
			}
			if(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("de") ||
				System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("es") || 
				System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("fr-CA"))
			{
				// Retry becomes the wider button, placed to the right of cancel, for languages
				// whose label needs more room.
				retry_button_.Location = new Point(120, 269);
				cancel_button_.Location = new Point(7,269);
				retry_button_.Size = new Size(205, 36);
				cancel_button_.Size = new Size(105, 36);
			}
			// "fr" also matches "fr-CA", so Canadian French gets this font as well as the layout
			// above.
			if(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("nl") || System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("fr"))
			{
				label1.Font = new Font("Arial", 12);
			}
			if(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("ar"))
			{
				// For Arabic the buttons swap places, and the description and icon are mirrored
				// with newX = Width - width - oldX; with a form 340 wide, a 200-wide control at
				// X=20 moves to X=120.
				Point retry_location = retry_button_.Location;
				retry_button_.Location = cancel_button_.Location;
				cancel_button_.Location = retry_location;
				transfer_failure_description_.Location = new Point(this.Width - transfer_failure_description_.Size.Width - transfer_failure_description_.Location.X, transfer_failure_description_.Location.Y);
				pictureBox2.Location = new Point(this.Width - pictureBox2.Size.Width - pictureBox2.Location.X, pictureBox2.Location.Y);
			}
		}

		public override void ViewDidOpen()
		{
			string device_name = Functions.GetDeviceName();
			this.device_name_.Text = String.Format( "{0}", device_name ); 
		
			// Any event whose top byte equals the upload-fail base is kept, whatever its low 24
			// bits; other events leave the previously stored value, which is then described.
			if((this.triggered_event_ & 0xFF000000) == (uint)A10024_DDA.ParentForm.BaseFormEvents.UPLOAD_FAIL_EVENT_BASE)
				A10024_DDA.ParentForm.analyzer_event_ = this.triggered_event_;
		    else if(this.triggered_event_ == (uint)A10024_DDA.AnalyzerEvent.AnalyzerEvent_CancelUpload)
				A10024_DDA.ParentForm.analyzer_event_ = this.triggered_event_;


			// The text comes from the shared static event, not from triggered_event_, so the last
			// recorded failure stays shown.
			this.transfer_failure_description_.SetLinkText( 
				GetErrorText( A10024_DDA.ParentForm.analyzer_event_ ) );
		}

		private void cancel_button__Click(object sender, System.EventArgs e)
		{
			TriggerEvent( (uint)AnalyzerEvent.AnalyzerEvent_CancelUpload );
		}

		private void retry_button__Click(object sender, System.EventArgs e)
		{
			TriggerEvent( (uint)AnalyzerEvent.AnalyzerEvent_TryAgain );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadFailForm));
			this.device_name_ = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.retry_button_ = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cancel_button_ = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.transfer_failure_description_ = new A10024_DDA.UploaderLinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// device_name_
			// 
			this.device_name_.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.device_name_, "device_name_");
			this.device_name_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.device_name_.Name = "device_name_";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.label1.Name = "label1";
			// 
			// retry_button_
			// 
			this.retry_button_.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(173)))), ((int)(((byte)(242)))));
			this.retry_button_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(173)))), ((int)(((byte)(242)))));
			resources.ApplyResources(this.retry_button_, "retry_button_");
			this.retry_button_.ForeColor = System.Drawing.Color.White;
			this.retry_button_.Name = "retry_button_";
			this.retry_button_.TabStop = false;
			this.retry_button_.UseVisualStyleBackColor = false;
			this.retry_button_.Click += new System.EventHandler(this.retry_button__Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.label2.Name = "label2";
			// 
			// cancel_button_
			// 
			this.cancel_button_.BackColor = System.Drawing.Color.White;
			this.cancel_button_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			resources.ApplyResources(this.cancel_button_, "cancel_button_");
			this.cancel_button_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
			this.cancel_button_.Name = "cancel_button_";
			this.cancel_button_.TabStop = false;
			this.cancel_button_.UseVisualStyleBackColor = false;
			this.cancel_button_.Click += new System.EventHandler(this.cancel_button__Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = global::A10024_DDA.Properties.Resources.error_icon;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// transfer_failure_description_
			// 
			this.transfer_failure_description_.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.transfer_failure_description_, "transfer_failure_description_");
			this.transfer_failure_description_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.transfer_failure_description_.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.transfer_failure_description_.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(173)))), ((int)(((byte)(242)))));
			this.transfer_failure_description_.Name = "transfer_failure_description_";
			// 
			// UploadFailForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.transfer_failure_description_);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.cancel_button_);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.retry_button_);
			this.Controls.Add(this.device_name_);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Name = "UploadFailForm";
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.device_name_, 0);
			this.Controls.SetChildIndex(this.retry_button_, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cancel_button_, 0);
			this.Controls.SetChildIndex(this.pictureBox2, 0);
			this.Controls.SetChildIndex(this.transfer_failure_description_, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
