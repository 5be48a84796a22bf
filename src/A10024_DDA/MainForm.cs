/*
 * Hosts every view as a borderless child form inside one fixed window and switches between them as
 * transmitter events arrive. Events come in on the transmitter's thread and are queued onto the UI
 * thread. There RouteEvent picks a view by the event's top byte, closes the open view, opens the
 * new one through its hook calls, then hands the event to whichever view is open. The pump
 * instruction view is skipped once its stored version matches this build's market version. Routed
 * events and UI-thread exceptions go into a timestamped log that the About window shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using A10010_DLL;

namespace A10024_DDA
{
	/// <summary>
	/// The main window. It keeps one instance of each view, starts the transmitter and routes its
	/// events: an event of another view's class opens that view, then the open view handles it.
	/// </summary>
	public class MainForm : UploaderForm
	{
		/// <summary>
		/// The confirmation the transmitter's pump upload waits for; RouteEvent queues it itself
		/// when it skips the instruction view, so the upload goes on without that view.
		/// </summary>
		public const uint ANIMAS_INSTRUCTION_READ = 0x82000001u;
		/// <summary>
		/// Keyed by an event class; RouteEvent looks up the event's top byte, so a key matches only
		/// if its lower three bytes are zero.
		/// </summary>
		private Dictionary<uint, ParentForm> views_ = new Dictionary<uint, ParentForm>();
		private ParentForm current_view_;
		private AboutForm about_form_;
		private StringBuilder log_ = new StringBuilder();
		private Version version_ = Assembly.GetExecutingAssembly().GetName().Version;

		public MainForm()
		{
			this.Text = "Teldario Uploader";
			this.ClientSize = new Size(335, 400);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			if (variant_ == Variant.TELDARIO_XT)
			{
				this.Icon = Properties.Resources.TeldarioUploaderforTeldarioXT;
			}
			else if (variant_ == Variant.TELDARIO_RESEARCH)
			{
				this.Icon = Properties.Resources.glookoresearchuploader;
			}
			else
			{
				this.Icon = Properties.Resources.teldario;
			}
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.DETECT_EVENT_BASE, new DetectForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.UPDATE_PROGRESS_EVENT_BASE, new UpdateProgressForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.UPLOAD_FAIL_EVENT_BASE, new UploadFailForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.UPDATE_EVENT_BASE, new UpdateForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.G6_EVENT_BASE, new TransferForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.TRANSFER_SUCCESS_EVENT_BASE, new TransferSuccessForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.NO_CONTACT_EVENT_BASE, new NoContactWithUpdateServerForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.UPDATE_SUCCESS_EVENT_BASE, new UpdateSuccessForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.UPDATE_FAILURE_EVENT_BASE, new UpdateFailureForm());
			this.AddView(A10024_DDA.ParentForm.BaseFormEvents.ANIMAS_INSTRUCTION_EVENT_BASE, new AnimasInstructionForm());
			this.about_form_ = new AboutForm();
		}

		private void AddView(A10024_DDA.ParentForm.BaseFormEvents event_class, ParentForm view)
		{
			// A Form must stop being top-level before it can be added to another control's
			// Controls.
			view.TopLevel = false;
			view.FormBorderStyle = FormBorderStyle.None;
			view.Location = new Point(0, 0);
			view.Visible = false;
			this.Controls.Add(view);
			this.views_[(uint)event_class] = view;
		}

		/// <summary>
		/// The window exists now, so the transmitter's events can be brought onto the UI thread.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			SoftwareTransmitter.STLStart(new STLEventCallback(this.transmitter_event_callback));
		}

		private void transmitter_event_callback(uint triggered_event)
		{
			try
			{
				// BeginInvoke returns at once, so the transmitter's thread never waits on a view;
				// it throws InvalidOperationException when the window has no handle.
				this.BeginInvoke(new Action<uint>(this.RouteEvent), triggered_event);
			}
			catch (InvalidOperationException)
			{
				// The window is gone
			}
		}

		public void RouteEvent(uint triggered_event)
		{
			this.Log(string.Format("event 0x{0:X8}", triggered_event));
			if (triggered_event == (uint)A10024_DDA.ParentForm.ExternalDownloadEvents.EVENT_EXIT)
			{
				this.Close();
				return;
			}
			ParentForm view;
			// A cancelled upload comes back as the cancel itself and is shown by the failure view.
			if (triggered_event == A10024_DDA.ParentForm.LPF_DDA_OP_CANCELLED)
			{
				// The cancel's top byte names no view, so without this case it would reach only
				// the open view.
				view = this.views_[(uint)A10024_DDA.ParentForm.BaseFormEvents.UPLOAD_FAIL_EVENT_BASE];
			}
			else
			{
				// An unknown class leaves view null; the event then goes only to the open view, if
				// there is one.
				this.views_.TryGetValue(triggered_event & 0xFF000000, out view);
			}
			if (view is AnimasInstructionForm)
			{
				int shown_version = 0;
				// The stored value is a market version, so after a change of major or minor
				// version the instruction shows again; on a match no view opens and no view sees
				// this event.
				if (SoftwareTransmitter.STLGetPreferenceInteger("LOCAL::ANIMAS_SHOW_INSTRUCTION", ref shown_version) && shown_version == this.GetMarketVersionNumber())
				{
					SoftwareTransmitter.STLAddEvent(ANIMAS_INSTRUCTION_READ);
					return;
				}
			}
			// Events of the open view's own class skip the close and open hooks and go straight to
			// HandleEvent.
			if (view != null && view != this.current_view_)
			{
				this.OpenView(view, triggered_event);
			}
			if (this.current_view_ != null)
			{
				this.current_view_.HandleEvent(triggered_event);
			}
		}

		private void OpenView(ParentForm view, uint triggered_event)
		{
			if (this.current_view_ != null)
			{
				this.current_view_.ViewWillClose();
				this.current_view_.Hide();
				this.current_view_.ViewDidClose();
			}
			// Every upload starts on the detect view, so its progress starts from zero there.
			if (view is DetectForm)
			{
				ProgressInfo.Reset();
			}
			// The view gets the main form before its open hooks run, and it is already
			// current_view_ by the time ViewDidOpen runs.
			view.SetMainForm(this);
			view.ViewWillOpen(triggered_event);
			view.Show();
			view.BringToFront();
			this.current_view_ = view;
			view.ViewDidOpen();
		}

		public int GetMarketVersionNumber()
		{
			// For example, version 2.15 gives 215; build and revision play no part.
			return (this.version_.Major * 100) + this.version_.Minor;
		}

		public void AboutShow()
		{
			this.about_form_.ShowMe(this.version_.ToString(3), this.version_.Revision.ToString(), this.log_.ToString());
		}

		private void Log(string text)
		{
			this.log_.AppendLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, text));
		}

		/// <summary>
		/// An exception on the UI thread is logged and shown; the program goes on.
		/// </summary>
		public void UnhandledThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
		{
			// The log gets the full exception text with its stack trace, the box only the message.
			this.Log("exception: " + e.Exception.ToString());
			MessageBox.Show(e.Exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
