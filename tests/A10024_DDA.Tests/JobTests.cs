/*
 * Drives each job of the program end to end: a real MainForm runs against the transmitter, whose
 * device, servers and update come from a host file that each Session writes into a fresh folder.
 * Views are reached by reflection, reading private fields and calling private click handlers by
 * name, so renaming a field or handler in a view breaks these tests. Modal windows such as About
 * and message boxes block their caller, so OnModal watches for one and acts on it while the click
 * that opens it runs. Tests that change UploaderForm.variant_ or A10010_STEP_MS set them back in
 * finally, because later tests share both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using A10010_DLL;
using A10024_DDA.LanguageSupport;
using Encrypt;
using Xunit;
using static A10024_DDA.Tests.TestSupport;

namespace A10024_DDA.Tests;

/// <summary>One test for each job of the program, through MainForm and the transmitter stand-in.</summary>
public class JobTests
{
	[Fact]
	public void StartWarnsWhenAnInstanceRunsAndOtherwiseOpensTheMainWindow()
	{
		// The host file is never written, so the transmitter finds no device and no update, and
		// the started window just waits for a device.
		Environment.SetEnvironmentVariable("A10010_HOST_FILE", Path.Combine(NewFolder(), "host.txt"));
		using (var held = new ManualResetEvent(false))
		using (var release = new ManualResetEvent(false))
		{
			// A mutex is owned by the thread that takes it and must be released there, so a thread
			// of its own holds it until the program's refusal has been seen.
			var holder = new Thread(() =>
			{
				using var mutex = new Mutex(true, "Global\\A10024_DDA");
				held.Set();
				release.WaitOne();
				mutex.ReleaseMutex();
			});
			holder.Start();
			held.WaitOne();
			var refused = RunProgram();
			release.Set();
			holder.Join();
			// A refused start shows the instance message and never opens the main window.
			Assert.Equal((A10024Resource.instanceError, A10024Resource.instanceRunning, null), (refused.caption, refused.message, refused.window));
		}
		// A second instance, opened while the first runs, gets the mutex once the first has closed.
		using var second = new Mutex(false, "Global\\A10024_DDA");
		var started = RunProgram();
		// Taking the mutex at once shows that the program released it when its window closed.
		Assert.True(second.WaitOne(0));
		second.ReleaseMutex();
		Assert.Null(started.caption);
		Assert.True(started.window.IsDisposed);
		// Program.Main registered the window's exception handler.
		Assert.Contains(started.handlers.GetInvocationList(), handler => handler.Target == started.window);
	}

	/// <summary>
	/// Runs Program.Main on a thread of its own, where a timer notes and closes the message box
	/// or the main window that it shows, and the handlers of Application.ThreadException (Mono's
	/// field) meanwhile; they are then dropped, as their window is gone.
	/// </summary>
	static (string caption, string message, MainForm window, Delegate handlers) RunProgram()
	{
		string caption = null, message = null;
		MainForm window = null;
		Delegate handlers = null;
		var field = typeof(Application).GetField("ThreadException", Members);
		OnThread(() =>
		{
			// The timer belongs to this thread, so it ticks only while Main's message loop or a
			// modal box runs here.
			using var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				var box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
				// msgbox_text is the text field of Mono's message box form.
				if (box != null) { (caption, message) = (box.Text, Field<string>(box, "msgbox_text")); box.Close(); }
				var shown = Application.OpenForms.OfType<MainForm>().FirstOrDefault(form => form.Visible);
				if (shown != null) { (window, handlers) = (shown, (Delegate)field.GetValue(null)); shown.Close(); }
			};
			timer.Start();
			// Invoking with no arguments fits a Main that takes none; the call returns once the
			// window is closed.
			typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
		});
		// Clearing the handlers keeps the closed window's handler from catching exceptions in
		// later tests.
		field.SetValue(null, null);
		return (caption, message, window, handlers);
	}

	[Fact]
	public void HeaderShowsTheAccountAndLogOutClearsItAndTheAccountPreferences()
	{
		using var session = new Session(Session.Meter);
		var view = session.WaitFor<TransferSuccessForm>();
		Assert.Equal("Jane Doe", Text(view, "name_top_label_"));
		Assert.Equal("CL-0042", Text(view, "name_bottom_label_"));
		var dialog = Field<Panel>(view, "dialog_panel_");
		string[] dialog_labels = { "dialog_current_user_label_", "dialog_name_label_", "dialog_proconnect_label_", "dialog_email_label_" };

		// Click calls the named private handler, as a press of that control would.
		Click(view, "logout_dialog_open_Click");
		Assert.True(dialog.Visible);
		Assert.Equal(new[] { "Jane Doe", "Example Clinic", "CL-0042", "jane@example.com" }, dialog_labels.Select(label => Text(view, label)));
		Click(view, "ok_button__Click");
		Assert.False(dialog.Visible);

		Click(view, "logout_dialog_open_Click");
		Click(view, "log_out_button__Click");
		Assert.All(dialog_labels.Append("name_top_label_").Append("name_bottom_label_"), label => Assert.Equal("", Text(view, label)));
		Assert.False(dialog.Visible);
		string first_name = "";
		// Log out drops the account values from the preferences, so the lookup finds nothing and
		// returns false.
		Assert.False(SoftwareTransmitter.STLGetPreferenceStringHelper("MEMORY::FIRST_NAME", ref first_name));
	}

	[Fact]
	public void AboutShowsTheRevisionTheContactLinksAndCopiesTheLog()
	{
		using var session = new Session(Session.Meter);
		var view = session.WaitFor<TransferSuccessForm>();
		string revision = null, contact = null, copied = null;
		var links = new List<KeyValuePair<int, string>>();
		// The watcher must exist before the click, because about_pb__Click shows About modally and
		// returns only once it is closed.
		using (OnModal(about =>
		{
			revision = Text(about, "revision_label_");
			var box = Field<RichTextBox>(about, "rich_text_box_");
			contact = box.Text;
			// Under Mono the box drops its formatting when its window is made, so the links are
			// read from the stand-in's list rather than from the underline.
			links.AddRange(Field<List<KeyValuePair<int, string>>>(box, "links_"));
			Click(about, "copy_to_clipboard_button__Click");
			copied = Clipboard.GetText();
			Click(about, "ok_button__Click");
		}))
		{
			Click(view, "about_pb__Click");
		}
		// This assembly's version_.Revision is 0, and it is shown in parentheses after
		// major.minor.build.
		Assert.Equal($"Uploader {typeof(MainForm).Assembly.GetName().Version.ToString(3)} (0)", revision);
		Assert.Equal(new[] { "www.teldario.example", "support.teldario.example" }.Select(link => new KeyValuePair<int, string>(contact.IndexOf(link), link)), links);
		// RouteEvent logged TRANSFER_SUCCESS as "event 0x06000000" in the X8 format, so the copied
		// log holds the run's events.
		Assert.Contains("event 0x06000000", copied);
	}

	[Fact]
	public void MeterUploadSearchesThenUploadsAndEndsOnSuccessWithTheDataInTheServerFolder()
	{
		// An empty device.kind keeps the transmitter searching, pausing five step times between
		// reads of the host file.
		using var session = new Session("device.kind=");
		var detect = session.WaitFor<DetectForm>();
		Assert.Equal(A10024Resource.searching, Text(detect, "title_label_"));
		var searching = System.Diagnostics.Stopwatch.StartNew();
		// The transmitter still finds no device here, so the change to the uploading title comes
		// from the detect view itself; the range bounds when it happens.
		Assert.True(Session.Pump(() => Text(detect, "title_label_") == A10024Resource.UploadingData, 5000));
		Assert.InRange(searching.ElapsedMilliseconds, 1400, 5000);

		// The search loop reads the host file again after each pause, so writing a meter now lets
		// the same upload go on.
		session.Host(Session.Meter);
		var success = session.WaitFor<TransferSuccessForm>();
		Assert.Equal("Example Meters", Text(success, "device_name_"));
		// The server folder holds one file, named by a time stamp and the data file's name, and it
		// contains the device data unchanged.
		Assert.Equal(Session.MeterData, File.ReadAllText(Directory.GetFiles(session.ServerFolder).Single()));
	}

	[Fact]
	public void CancelOnTheDetectViewEndsOnTheFailureViewCancelledByUser()
	{
		using var session = new Session("device.kind=");
		// The transmitter's search pause takes the cancel and sends LPF_DDA_OP_CANCELLED back,
		// which RouteEvent routes to the failure view.
		Click(session.WaitFor<DetectForm>(), "cancel_button__Click");
		var failure = session.WaitFor<UploadFailForm>();
		Assert.Equal(A10024Resource.ErrorTextTransmissionCancelledByUser, Text(failure, "transfer_failure_description_"));
	}

	[Fact]
	public void PumpInstructionDoNotShowAgainStoresTheMarketVersionAndIsThenSkipped()
	{
		using var session = new Session("device.kind=pump;device.vendor=Example Pumps;device.data=meter.csv");
		// 0 matches no market version above 0.0, so the instruction shows this time.
		SoftwareTransmitter.STLSetPreferenceInteger("LOCAL::ANIMAS_SHOW_INSTRUCTION", 0); // before the events are pumped
		var instruction = session.WaitFor<AnimasInstructionForm>();
		Field<CheckBox>(instruction, "do_not_show_cb_").Checked = true;
		Click(instruction, "confirm_button__Click");
		var success = session.WaitFor<TransferSuccessForm>();
		int stored = 0;
		Assert.True(SoftwareTransmitter.STLGetPreferenceInteger("LOCAL::ANIMAS_SHOW_INSTRUCTION", ref stored));
		Assert.Equal(session.Main.GetMarketVersionNumber(), stored);

		Click(success, "upload_button__Click");
		session.WaitFor<TransferSuccessForm>(2);
		// On the second upload RouteEvent found the stored version and queued the confirmation
		// itself, so the instruction view opened only once.
		Assert.Single(session.Opened.OfType<AnimasInstructionForm>());
	}

	[Fact]
	public void G6TransferPassesTheTransferViewAndEndsOnSuccess()
	{
		// For g6 the server copy reports G6 | step*10, so the transfer view opens and the tenth
		// step gives 100.
		using var session = new Session("device.kind=g6;device.vendor=Example Sensors;device.data=meter.csv");
		session.WaitFor<TransferSuccessForm>();
		var transfer = session.Opened.OfType<TransferForm>().Single();
		Assert.Equal("100%", Text(transfer, "percent_label"));
	}

	[Fact]
	public void SuccessUploadAnotherStartsAgainAndTheResearchEditionHidesViewData()
	{
		using var session = new Session(Session.Meter);
		var success = session.WaitFor<TransferSuccessForm>();
		Assert.True(Field<Button>(success, "view_data_button_").Visible);
		Variant edition = UploaderForm.variant_;
		try
		{
			UploaderForm.variant_ = Variant.TELDARIO_RESEARCH;
			Click(success, "upload_button__Click");
			session.WaitFor<TransferSuccessForm>(2);
		}
		finally { UploaderForm.variant_ = edition; }
		// Each upload opens the detect view, so Upload another makes two.
		Assert.Equal(2, session.Opened.OfType<DetectForm>().Count());
		Assert.False(Field<Button>(success, "view_data_button_").Visible);
		Assert.Equal(96, Field<Button>(success, "upload_button_").Left);
	}

	[Fact]
	public void FailureViewShowsTheErrorTextAndTryAgainStartsAgain()
	{
		// 0x0300000A is the transmitter's LPF_DDA_EXTRACT_FAILED, sent after the data is read, and
		// 33 becomes its terminal error code.
		using var session = new Session(Session.Meter + ";device.failure_event=0x0300000A;device.terminal_code=33");
		var failure = session.WaitFor<UploadFailForm>();
		Assert.Equal(A10024Resource.ErrorTextDeviceNotTurnedOff, Text(failure, "transfer_failure_description_"));
		// A clean host file is written before Try again, so the retried upload succeeds.
		session.Host(Session.Meter);
		Click(failure, "retry_button__Click");
		session.WaitFor<TransferSuccessForm>();
	}

	[Fact]
	public void OfflineServerShowsNoContactWithAboutAndTryAgainStartsAgain()
	{
		// An offline server ends the upload with NO_CONTACT after the data is read.
		using var session = new Session(Session.Meter + ";server.state=offline");
		var no_contact = session.WaitFor<NoContactWithUpdateServerForm>();
		using (OnModal(about => Assert.IsType<AboutForm>(about)))
		{
			Click(no_contact, "pictureBox2_Click");
		}
		session.Host(Session.Meter);
		Click(no_contact, "retry_connection_button__Click");
		session.WaitFor<TransferSuccessForm>();
	}

	[Theory]
	[InlineData("mandatory", "updateAvailable", true, false)]
	[InlineData("optional", "updateAvailable", true, true)]
	[InlineData("nocontact", "UpdateNoContactWithServerTitle", false, false)]
	public void UpdateOfferEnablesInstallAndNotNowByItsKind(string mode, string title, bool install, bool not_now)
	{
		// The transmitter maps optional, mandatory and nocontact to the three update offer events,
		// which all open UpdateForm.
		using var session = new Session("update.mode=" + mode);
		var offer = session.WaitFor<UpdateForm>();
		Assert.Equal(Texts(title), Text(offer, "update_title_label_"));
		Assert.Equal(install, Field<Button>(offer, "install_button_").Enabled);
		Assert.Equal(not_now, Field<Button>(offer, "skip_button_").Enabled);
	}

	[Fact]
	public void InstallDownloadsWithProgressAndCancelGoesBackToTheOffer()
	{
		using var session = new Session("update.mode=optional;update.installer=installer.sh");
		session.Installer();
		var offer = session.WaitFor<UpdateForm>();
		try
		{
			// Steps of 200 ms stretch the ten-step download to about two seconds, leaving time to
			// click cancel; the finally goes back to 1 ms steps.
			Environment.SetEnvironmentVariable("A10010_STEP_MS", "200");
			Click(offer, "install_button__Click");
			Click(session.WaitFor<UpdateProgressForm>(), "cancel_button__Click");
			// A stopped download deletes its copy and sends the offer again, so UpdateForm opens a
			// second time.
			session.WaitFor<UpdateForm>(2);
		}
		finally { Environment.SetEnvironmentVariable("A10010_STEP_MS", "1"); }
		Click(offer, "install_button__Click");
		session.WaitFor<UpdateSuccessForm>();
		Assert.Equal(2, session.Opened.OfType<UpdateProgressForm>().Count());
	}

	[Fact]
	public void InstallOfTheDownloadedUpdateStartsTheInstallerAndClosesTheProgram()
	{
		using var session = new Session("update.mode=mandatory;update.installer=installer.sh");
		string marker = Path.Combine(session.Folder, "installed");
		// The installer writes a marker file, so the test can see that it ran.
		session.Installer("echo installed > " + marker);
		Click(session.WaitFor<UpdateForm>(), "install_button__Click");
		Click(session.WaitFor<UpdateSuccessForm>(), "install_button__Click");
		Assert.True(Session.Pump(() => session.Main.IsDisposed && File.Exists(marker)), "the program did not close or the installer did not run");
	}

	[Fact]
	public void MissingInstallerShowsDownloadFailedAndTryAgainDownloadsAgain()
	{
		// installer.sh is not written yet, so copying it fails and the transmitter sends
		// UPDATE_FAILURE.
		using var session = new Session("update.mode=optional;update.installer=installer.sh");
		Click(session.WaitFor<UpdateForm>(), "install_button__Click");
		var failure = session.WaitFor<UpdateFailureForm>();
		session.Installer();
		Click(failure, "retry_download_button__Click");
		session.WaitFor<UpdateSuccessForm>();
	}

	[Theory]
	[InlineData(Variant.TELDARIO, "AuthenticateInformationTeldario")]
	[InlineData(Variant.TELDARIO_XT, "AuthenticateInformationTeldarioXT")]
	[InlineData(Variant.TELDARIO_RESEARCH, "AuthenticateInformationTeldarioResearch")]
	public void SignInNoticeShowsTheTextOfTheEdition(Variant edition, string text)
	{
		Variant kept = UploaderForm.variant_;
		try
		{
			UploaderForm.variant_ = edition;
			using var notice = new AuthenticateInformationTeldarioPanel();
			Assert.Equal(Texts(text), Text(notice, "uploaderLinkLabel1"));
		}
		finally { UploaderForm.variant_ = kept; }
	}

	[Fact]
	public void StringCipherDecryptsWhatItEncryptedWithTheSamePassPhraseOnly()
	{
		const string text = "Jane Doe, CL-0042, jane@example.com";
		string cipher = StringCipher.Encrypt(text, "pass phrase");
		Assert.DoesNotContain("Jane", cipher);
		Assert.Equal(text, StringCipher.Decrypt(cipher, "pass phrase"));
		string wrong;
		// A wrong pass phrase may fail with CryptographicException or yield other text; the test
		// passes either way.
		try { wrong = StringCipher.Decrypt(cipher, "other phrase"); }
		catch (CryptographicException) { wrong = null; }
		Assert.NotEqual(text, wrong);
	}

	[Fact]
	public void UnhandledExceptionOnTheUiThreadIsShownAndLogged()
	{
		using var session = new Session(Session.Meter);
		var view = session.WaitFor<TransferSuccessForm>();
		ThreadExceptionEventHandler handler = session.Main.UnhandledThreadExceptionHandler;
		string shown = null, log = null;
		Application.ThreadException += handler; // as Program.Main does
		try
		{
			using var closer = OnModal(box => shown = Field<string>(box, "msgbox_text"));
			bool thrown = false;
			// The exception is thrown once, from Paint on the UI thread, where Application raises
			// ThreadException instead of ending the program.
			view.Paint += (sender, e) => { if (!thrown) { thrown = true; throw new InvalidOperationException("fault sixteen"); } };
			view.Invalidate();
			Session.Pump(() => closer.Seen);
		}
		finally { Application.ThreadException -= handler; }
		using (OnModal(about => log = Field<string>(about, "test_build_log_")))
		{
			Click(view, "about_pb__Click");
		}
		Assert.Equal("fault sixteen", shown);
		// Log stores Exception.ToString(), which starts with the type's full name and the message.
		Assert.Contains("InvalidOperationException: fault sixteen", log);
	}
}
