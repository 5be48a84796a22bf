using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using A10010_DLL;

namespace A10024_DDA
{
	public class ParentForm : A10024_DDA.UploaderForm
	{
		/// <summary>
		/// In hex these first five codes are 0x0300000A, 0x0300000C, 0x0300000D, 0x0300000E and
		/// 0x03000011, so they share the top byte of UPLOAD_FAIL_EVENT_BASE. The next three are
		/// 0x81000005, 0x81000006 and 0x81000009, which fall in the range of
		/// ExternalDownloadEvents.
		/// </summary>
		public const uint LPF_DDA_EXTRACT_FAILED = 50331658u;
		public const uint LPF_DDA_INVALID_TERMINAL_SWID = 50331660u;
		public const uint LPF_DDA_INVALID_TERMINAL_SERNO = 50331661u;
		public const uint LPF_DDA_SEND_MESSAGE_FAILED = 50331662u;
		public const uint LPF_DDA_INVALID_DEVICE = 50331665u;
		public const uint LPF_DDA_OP_CANCELLED = 2164260869u;
		public const uint LPF_DDA_RETRY_SEND_ANALYZER_DATA = 2164260870u;
		public const uint LPF_DDA_VIEW_DISPLAY_LOGIN_SCREEN = 2164260873u;
		/// <summary>
		/// Server error codes that GetErrorText compares with STLServerErrorCode.
		/// </summary>
		public const int UL_ERR_NONE = 0;
		public const int UL_ERR_NO_EMPTY_SLOTS = 25;
		public const int UL_ERR_SUBSCRIPTION_LEVEL = 27;
		public const int UL_ERR_MODEL_NOT_ALLOWED = 3003;
		/// <summary>
		/// Terminal error codes that GetErrorText checks only for LPF_DDA_EXTRACT_FAILED.
		/// </summary>
		public const int TERR_PUMP_SUSPENDED = 6;
		public const int TERR_DEVICE_NOT_OFF = 33;
		public const int TERR_FREESTYLE_RUNNING = 34;
		/// <summary>
		/// The class (top byte) of the events that open each view.
		/// </summary>
		public enum BaseFormEvents : uint
		{
			DETECT_EVENT_BASE = 0x01000000,
			UPDATE_PROGRESS_EVENT_BASE = 0x02000000,
			UPLOAD_FAIL_EVENT_BASE = 0x03000000,
			UPDATE_EVENT_BASE = 0x04000000,
			G6_EVENT_BASE = 0x05000000,
			TRANSFER_SUCCESS_EVENT_BASE = 0x06000000,
			NO_CONTACT_EVENT_BASE = 0x07000000,
			UPDATE_SUCCESS_EVENT_BASE = 0x08000000,
			UPDATE_FAILURE_EVENT_BASE = 0x09000000,
			ANIMAS_INSTRUCTION_EVENT_BASE = 0x0A000000
		}
		/// <summary>
		/// Commands that the views send to the transmitter.
		/// </summary>
		public enum ExternalDownloadEvents : uint
		{
			EVENT_EXIT = 0x81000002,
			EVENT_RETRY_DOWNLOADING = 0x81000003,
			/// <summary>
			/// This member shares its value, 0x81000005, with LPF_DDA_OP_CANCELLED, so the two
			/// codes compare equal.
			/// </summary>
			EVENT_CANCEL = LPF_DDA_OP_CANCELLED,
			EVENT_UPLOAD_ANOTHER = 0x81000007
		}
		/// <summary>
		/// Stays null until SetMainForm is called. about_pb__Click and GetMarketVersionNumber
		/// dereference it.
		/// </summary>
		protected A10024_DDA.MainForm main_form_;
		/// <summary>
		/// Holds the event last passed to ViewWillOpen.
		/// </summary>
		public uint triggered_event_;
		/// <summary>
		/// One value is shared by all views. Constructing any ParentForm resets it to 0, which also
		/// clears a cancel recorded earlier by ForceCancelledByUser.
		/// </summary>
		public static uint analyzer_event_ = 0;
		/// <summary>
		/// The hidden dialog is parked here, and dialog_panel_location_ is where it is shown.
		/// </summary>
		private Point top_left_location_;
		private Point dialog_panel_location_;
		protected bool logout_dialog_enabled_;
		/// <summary>
		/// Opening the dialog also requires logout_dialog_enabled_. The constructor sets this flag
		/// to false.
		/// </summary>
		private bool never_show_logout_dialog_;
		private IContainer components = null;
		private Label copyright;
		private Label name_top_label_;
		private Label name_bottom_label_;
		private Panel panel1;
		private Panel dialog_panel_;
		private Button logout_button_;
		private Label dialog_current_user_label_;
		private Label dialog_email_label_;
		private Label dialog_proconnect_label_;
		private Label dialog_name_label_;
		private Button ok_button_;
		private PictureBox about_pb_;
		private PictureBox user_icon_pb_;
		public ParentForm(bool logout_dialog_enabled)
			: base()
		{
			// Must come first, because every later line reads or moves controls that
			// InitializeComponent creates.
			this.InitializeComponent();
			this.top_left_location_ = new Point(335, 0);
			this.dialog_panel_location_ = new Point(42, 75);
			this.ConfigureFlatButton(ref this.ok_button_, ButtonType.BUTTON_GRAY);
			this.ConfigureFlatButton(ref this.logout_button_, ButtonType.BUTTON_GRAY);
			this.ok_button_.Text = A10024_DDA.LanguageSupport.A10024Resource.OK;
			this.logout_button_.Text = A10024_DDA.LanguageSupport.A10024Resource.LogOut;
			this.copyright.Text = Properties.Resources.Copyright;
			// For Arabic the OK and logout buttons swap places, and both icons are mirrored across
			// the form width. For example, on a 600-wide form, a 30-wide icon at x 10 moves to x
			// 560.
			if (Thread.CurrentThread.CurrentUICulture.ToString().StartsWith("ar"))
			{
				Point tempP = this.logout_button_.Location;
				this.logout_button_.Location = this.ok_button_.Location;
				this.ok_button_.Location = tempP;
				this.user_icon_pb_.Location = new Point(this.Width - this.user_icon_pb_.Size.Width - this.user_icon_pb_.Location.X, this.user_icon_pb_.Location.Y);
				this.about_pb_.Location = new Point(this.Width - this.about_pb_.Size.Width - this.about_pb_.Location.X, this.about_pb_.Location.Y);
			}
			this.logout_dialog_enabled_ = logout_dialog_enabled;
			this.BackgroundImage = Properties.Resources.teldario_bg_view;
			this.never_show_logout_dialog_ = false;
			// The view therefore starts with the dialog hidden and parked at top_left_location_.
			this.HideLogoutDialog();
			A10024_DDA.ParentForm.analyzer_event_ = 0;
		}
		public ParentForm()
			: this(true)
		{
		}
		/// <summary>
		/// Only records the cancel code in the shared static. It queues no event.
		/// </summary>
		public void ForceCancelledByUser()
		{
			A10024_DDA.ParentForm.analyzer_event_ = A10024_DDA.ParentForm.LPF_DDA_OP_CANCELLED;
		}
		protected void WhiteBackground()
		{
			this.BackColor = System.Drawing.Color.White;
			this.copyright.BringToFront();
		}
		protected void GrayBackground()
		{
			this.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.copyright.BringToFront();
		}
		/// <summary>
		/// Overrides should call this base method, or triggered_event_ stays stale and an open
		/// logout dialog stays visible.
		/// </summary>
		public virtual void ViewWillOpen(uint triggered_event)
		{
			this.triggered_event_ = triggered_event;
			this.HideLogoutDialog();
		}
		public virtual void ViewDidOpen()
		{
		}
		public virtual void ViewWillClose()
		{
		}
		public virtual void ViewDidClose()
		{
		}
		public virtual void RetainUserInput()
		{
		}
		public virtual void ReapplyUserInput()
		{
		}
		public virtual void Paste(string text)
		{
		}
		/// <summary>
		/// The base view handles no event. Returning false reports the event as unhandled.
		/// </summary>
		public virtual bool HandleEvent(uint triggered_event)
		{
			return false;
		}
		public void TriggerEvent(uint triggered_event)
		{
			SoftwareTransmitter.STLAddEvent(triggered_event);
		}
		/// <summary>
		/// The strings start empty, so any preference the helper leaves unset shows as blank. With
		/// first name "A" and last name "B", both name labels read "A B". Clinic_id fills both
		/// name_bottom_label_ and dialog_proconnect_label_.
		/// </summary>
		public void SetMainForm(A10024_DDA.MainForm main_form)
		{
			this.main_form_ = main_form;
			string first_name = "";
			string last_name = "";
			string email = "";
			string clinic_name = "";
			string clinic_id = "";
			A10010_DLL.SoftwareTransmitter.STLGetPreferenceStringHelper("MEMORY::FIRST_NAME", ref first_name);
			A10010_DLL.SoftwareTransmitter.STLGetPreferenceStringHelper("MEMORY::LAST_NAME", ref last_name);
			A10010_DLL.SoftwareTransmitter.STLGetPreferenceStringHelper("LOCAL_OR_MEMORY::USER_NAME", ref email);
			A10010_DLL.SoftwareTransmitter.STLGetPreferenceStringHelper("MEMORY::CLINIC_ID", ref clinic_id);
			A10010_DLL.SoftwareTransmitter.STLGetPreferenceStringHelper("MEMORY::CLINIC_NAME", ref clinic_name);
			this.name_top_label_.Text = first_name + " " + last_name;
			this.name_bottom_label_.Text = clinic_id;
			this.dialog_current_user_label_.Text = first_name + " " + last_name;
			this.dialog_name_label_.Text = clinic_name;
			this.dialog_proconnect_label_.Text = clinic_id;
			this.dialog_email_label_.Text = email;
		}
		private void about_pb__Click(object sender, System.EventArgs e)
		{
			main_form_.AboutShow();
		}
		/// <summary>
		/// Leaves only the top name label visible. The clickable name label can still call
		/// ShowLogoutDialog when both flags allow.
		/// </summary>
		public void HideUserInformation()
		{
			this.HideLogoutDialog();
			this.name_top_label_.Visible = true;
			this.name_top_label_.Enabled = true;
			this.name_bottom_label_.Visible = false;
			this.name_bottom_label_.Enabled = false;
			this.dialog_current_user_label_.Visible = false;
			this.dialog_current_user_label_.Enabled = false;
			this.dialog_name_label_.Visible = false;
			this.dialog_name_label_.Enabled = false;
			this.dialog_proconnect_label_.Visible = false;
			this.dialog_proconnect_label_.Enabled = false;
			this.dialog_email_label_.Visible = false;
			this.dialog_email_label_.Enabled = false;
			this.user_icon_pb_.Visible = false;
			this.user_icon_pb_.Enabled = false;
		}
		public void HideLogoutDialog()
		{
			// Disabled, hidden and sent behind the other controls so it cannot catch clicks.
			// ShowLogoutDialog reverses each of these steps.
			this.dialog_panel_.Location = this.top_left_location_;
			this.dialog_panel_.Enabled = false;
			this.dialog_panel_.Visible = false;
			this.dialog_panel_.SendToBack();
		}
		public void ShowLogoutDialog()
		{
			this.dialog_panel_.Location = this.dialog_panel_location_;
			this.dialog_panel_.Enabled = true;
			this.dialog_panel_.Visible = true;
			this.dialog_panel_.BringToFront();
		}
		private void ok_button__Click(object sender, System.EventArgs e)
		{
			this.HideLogoutDialog();
		}
		private void log_out_button__Click(object sender, System.EventArgs e)
		{
			// The labels are cleared before the preferences reset. The login-screen event is then
			// queued last, after the dialog is hidden.
			this.dialog_current_user_label_.Text = "";
			this.dialog_email_label_.Text = "";
			this.dialog_name_label_.Text = "";
			this.dialog_proconnect_label_.Text = "";
			this.name_bottom_label_.Text = "";
			this.name_top_label_.Text = "";
			SoftwareTransmitter.STLResetUserPreferences();
			this.HideLogoutDialog();
			this.TriggerEvent(LPF_DDA_VIEW_DISPLAY_LOGIN_SCREEN);
		}
		public int GetMarketVersionNumber()
		{
			return this.main_form_.GetMarketVersionNumber();
		}
		private void logout_dialog_open_Click(object sender, System.EventArgs e)
		{
			// Both conditions must hold. A view built with ParentForm(false) never opens the
			// dialog.
			if (this.logout_dialog_enabled_ == true)
			{
				if (this.never_show_logout_dialog_ == false)
				{
					this.ShowLogoutDialog();
				}
			}
		}
		/// <summary>
		/// Reads both transmitter codes up front, then picks the text by event first. The terminal
		/// code matters only for extraction failures, and the server code only for events matched
		/// by no branch, including 0. Codes shown in the text are followed by U+200E, a
		/// left-to-right mark, so the code keeps its order inside right-to-left text.
		/// </summary>
		protected string GetErrorText(uint triggered_event)
		{
			int server_error_code = A10010_DLL.SoftwareTransmitter.STLServerErrorCode();
			int terminal_error_code = A10010_DLL.SoftwareTransmitter.STLTerminalErrorCode();
			string error_text = "";
			if (triggered_event == A10024_DDA.ParentForm.LPF_DDA_INVALID_TERMINAL_SERNO)
			{
				error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextInvalidTerminalSERNO);
			}
			else if (triggered_event == A10024_DDA.ParentForm.LPF_DDA_INVALID_TERMINAL_SWID)
			{
				error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextInvalidTerminalSWID);
			}
			else if (triggered_event == A10024_DDA.ParentForm.LPF_DDA_SEND_MESSAGE_FAILED)
			{
				error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextNetworkConnectionFailed);
			}
			else if (triggered_event == A10024_DDA.ParentForm.LPF_DDA_EXTRACT_FAILED)
			{
				if (terminal_error_code == A10024_DDA.ParentForm.TERR_PUMP_SUSPENDED)
				{
					error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextPumpSuspended);
				}
				else if (terminal_error_code == A10024_DDA.ParentForm.TERR_DEVICE_NOT_OFF)
				{
					error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextDeviceNotTurnedOff);
				}
				else if (terminal_error_code == A10024_DDA.ParentForm.TERR_FREESTYLE_RUNNING)
				{
					error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextFreeStyleDataHubNotRunning);
				}
				else
				{
					// Any other terminal code, such as 12, gives "<ExtractionFailed text> (Code:
					// T12)".
					error_text = string.Format("{1} (Code: T{0})\u200E", terminal_error_code, A10024_DDA.LanguageSupport.A10024Resource.ErrorTextExtractionFailed);
				}
			}
			else if (triggered_event == A10024_DDA.ParentForm.LPF_DDA_INVALID_DEVICE)
			{
				// The research variant shows only the not-supported text. Other variants append
				// the compatibility-request text after a space.
				if (UploaderForm.variant_ == Variant.TELDARIO_RESEARCH)
				{
					error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextTeldarioDeviceNotSupported);
				}
				else
				{
					error_text = string.Format("{0} {1}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextTeldarioDeviceNotSupported, A10024_DDA.LanguageSupport.A10024Resource.ErrorTextTeldarioDeviceRequestCompability);
				}
			}
			else if (triggered_event == A10024_DDA.ParentForm.LPF_DDA_OP_CANCELLED)
			{
				error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextTransmissionCancelledByUser);
			}
			else
			{
				if (server_error_code == A10024_DDA.ParentForm.UL_ERR_SUBSCRIPTION_LEVEL)
				{
					error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextSubscriptionLevel);
				}
				else if (server_error_code == A10024_DDA.ParentForm.UL_ERR_NO_EMPTY_SLOTS)
				{
					error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextTooManyPumpsRegistered);
				}
				else if (server_error_code == A10024_DDA.ParentForm.UL_ERR_MODEL_NOT_ALLOWED)
				{
					error_text = string.Format("{1} (Code: B{0})\u200E", server_error_code, A10024_DDA.LanguageSupport.A10024Resource.ErrorTextDeviceNotAllowed);
				}
				else if (server_error_code != A10024_DDA.ParentForm.UL_ERR_NONE)
				{
					error_text = string.Format("{1} (Code: B{0})\u200E", server_error_code, A10024_DDA.LanguageSupport.A10024Resource.ErrorTextGenericFailure);
				}
				else
				{
					error_text = string.Format("{0}", A10024_DDA.LanguageSupport.A10024Resource.ErrorTextGenericFailure);
				}
			}
			return error_text;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(A10024_DDA.ParentForm));
			this.dialog_panel_ = new System.Windows.Forms.Panel();
			this.dialog_email_label_ = new System.Windows.Forms.Label();
			this.dialog_proconnect_label_ = new System.Windows.Forms.Label();
			this.dialog_name_label_ = new System.Windows.Forms.Label();
			this.dialog_current_user_label_ = new System.Windows.Forms.Label();
			this.ok_button_ = new System.Windows.Forms.Button();
			this.logout_button_ = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.name_bottom_label_ = new System.Windows.Forms.Label();
			this.name_top_label_ = new System.Windows.Forms.Label();
			this.copyright = new System.Windows.Forms.Label();
			this.about_pb_ = new System.Windows.Forms.PictureBox();
			this.user_icon_pb_ = new System.Windows.Forms.PictureBox();
			this.dialog_panel_.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.about_pb_)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.user_icon_pb_)).BeginInit();
			this.SuspendLayout();
			// 
			// dialog_panel_
			// 
			this.dialog_panel_.BackColor = System.Drawing.Color.Transparent;
			this.dialog_panel_.BackgroundImage = global::A10024_DDA.Properties.Resources.dialog_bg;
			resources.ApplyResources(this.dialog_panel_, "dialog_panel_");
			this.dialog_panel_.Controls.Add(this.dialog_email_label_);
			this.dialog_panel_.Controls.Add(this.dialog_proconnect_label_);
			this.dialog_panel_.Controls.Add(this.dialog_name_label_);
			this.dialog_panel_.Controls.Add(this.dialog_current_user_label_);
			this.dialog_panel_.Controls.Add(this.ok_button_);
			this.dialog_panel_.Controls.Add(this.logout_button_);
			this.dialog_panel_.Name = "dialog_panel_";
			// 
			// dialog_email_label_
			// 
			resources.ApplyResources(this.dialog_email_label_, "dialog_email_label_");
			this.dialog_email_label_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.dialog_email_label_.Name = "dialog_email_label_";
			// 
			// dialog_proconnect_label_
			// 
			resources.ApplyResources(this.dialog_proconnect_label_, "dialog_proconnect_label_");
			this.dialog_proconnect_label_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.dialog_proconnect_label_.Name = "dialog_proconnect_label_";
			// 
			// dialog_name_label_
			// 
			resources.ApplyResources(this.dialog_name_label_, "dialog_name_label_");
			this.dialog_name_label_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.dialog_name_label_.Name = "dialog_name_label_";
			// 
			// dialog_current_user_label_
			// 
			resources.ApplyResources(this.dialog_current_user_label_, "dialog_current_user_label_");
			this.dialog_current_user_label_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.dialog_current_user_label_.Name = "dialog_current_user_label_";
			// 
			// ok_button_
			// 
			this.ok_button_.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.ok_button_, "ok_button_");
			this.ok_button_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(173)))), ((int)(((byte)(242)))));
			this.ok_button_.Name = "ok_button_";
			this.ok_button_.TabStop = false;
			this.ok_button_.UseVisualStyleBackColor = true;
			this.ok_button_.Click += new System.EventHandler(this.ok_button__Click);
			// 
			// logout_button_
			// 
			this.logout_button_.BackColor = System.Drawing.Color.Transparent;
			this.logout_button_.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.logout_button_, "logout_button_");
			this.logout_button_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
			this.logout_button_.Name = "logout_button_";
			this.logout_button_.TabStop = false;
			this.logout_button_.UseVisualStyleBackColor = false;
			this.logout_button_.Click += new System.EventHandler(this.log_out_button__Click);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// name_bottom_label_
			// 
			this.name_bottom_label_.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.name_bottom_label_, "name_bottom_label_");
			this.name_bottom_label_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.name_bottom_label_.Name = "name_bottom_label_";
			this.name_bottom_label_.Click += new System.EventHandler(this.logout_dialog_open_Click);
			// 
			// name_top_label_
			// 
			this.name_top_label_.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.name_top_label_, "name_top_label_");
			this.name_top_label_.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
			this.name_top_label_.Name = "name_top_label_";
			this.name_top_label_.Click += new System.EventHandler(this.logout_dialog_open_Click);
			// 
			// copyright
			// 
			this.copyright.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.copyright, "copyright");
			this.copyright.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
			this.copyright.Name = "copyright";
			// 
			// about_pb_
			// 
			this.about_pb_.Image = global::A10024_DDA.Properties.Resources.About;
			resources.ApplyResources(this.about_pb_, "about_pb_");
			this.about_pb_.Name = "about_pb_";
			this.about_pb_.TabStop = false;
			this.about_pb_.Click += new System.EventHandler(this.about_pb__Click);
			// 
			// user_icon_pb_
			// 
			this.user_icon_pb_.Image = global::A10024_DDA.Properties.Resources.user_icon;
			resources.ApplyResources(this.user_icon_pb_, "user_icon_pb_");
			this.user_icon_pb_.Name = "user_icon_pb_";
			this.user_icon_pb_.TabStop = false;
			this.user_icon_pb_.Click += new System.EventHandler(this.logout_dialog_open_Click);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Controls.Add(this.user_icon_pb_);
			this.Controls.Add(this.about_pb_);
			this.Controls.Add(this.dialog_panel_);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.name_bottom_label_);
			this.Controls.Add(this.name_top_label_);
			this.Controls.Add(this.copyright);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ParentForm";
			this.dialog_panel_.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.about_pb_)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.user_icon_pb_)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
