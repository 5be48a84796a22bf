/*
 * Tests check the program's rules with xUnit: which failure text is chosen from the failure event,
 * terminal code, server code and edition; how the detect, transfer and update views map raw
 * progress into percent bands; how the shared ProgressInfo value behaves; how UploaderProgressBar
 * keeps Minimum, Maximum and Value consistent and paints; and how the link label finds web
 * addresses. Most tests build an unshown MainForm with Routed, feed it event codes through
 * RouteEvent, and read private controls by reflection. The failure-text theory instead runs a full
 * Session from a host file and waits for the failure view.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static A10024_DDA.Tests.TestSupport;

namespace A10024_DDA.Tests;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
	/// <summary>
	/// Routed first so the detect view is open; the other event codes carry their value OR-ed into
	/// the low bits of a base code.
	/// </summary>
	const uint Detect = (uint)ParentForm.BaseFormEvents.DETECT_EVENT_BASE;

	[Theory]
	[InlineData("device.failure_event=0x0300000D", Variant.TELDARIO, "ErrorTextInvalidTerminalSERNO")]
	[InlineData("device.failure_event=0x0300000C", Variant.TELDARIO, "ErrorTextInvalidTerminalSWID")]
	[InlineData("device.failure_event=0x0300000E", Variant.TELDARIO, "ErrorTextNetworkConnectionFailed")]
	[InlineData("device.failure_event=0x0300000A;device.terminal_code=6", Variant.TELDARIO, "ErrorTextPumpSuspended")]
	[InlineData("device.failure_event=0x0300000A;device.terminal_code=33", Variant.TELDARIO, "ErrorTextDeviceNotTurnedOff")]
	[InlineData("device.failure_event=0x0300000A;device.terminal_code=34", Variant.TELDARIO, "ErrorTextFreeStyleDataHubNotRunning")]
	[InlineData("device.failure_event=0x0300000A;device.terminal_code=12", Variant.TELDARIO, "ErrorTextExtractionFailed (Code: T12)\u200E")]
	[InlineData("device.failure_event=0x03000011", Variant.TELDARIO, "ErrorTextTeldarioDeviceNotSupported ErrorTextTeldarioDeviceRequestCompability")]
	[InlineData("device.failure_event=0x03000011", Variant.TELDARIO_RESEARCH, "ErrorTextTeldarioDeviceNotSupported")]
	[InlineData("server.error_code=27", Variant.TELDARIO, "ErrorTextSubscriptionLevel")]
	[InlineData("server.error_code=25", Variant.TELDARIO, "ErrorTextTooManyPumpsRegistered")]
	[InlineData("server.error_code=3003", Variant.TELDARIO, "ErrorTextDeviceNotAllowed (Code: B3003)\u200E")]
	[InlineData("server.error_code=500", Variant.TELDARIO, "ErrorTextGenericFailure (Code: B500)\u200E")]
	[InlineData("device.failure_event=0x03000001", Variant.TELDARIO, "ErrorTextGenericFailure")]
	public void FailureTextFollowsTheEventTheTerminalCodeTheServerCodeAndTheEdition(string failure, Variant edition, string text)
	{
		// variant_ is a static shared by every test, so it is saved here and restored in the
		// finally block even when the assertion fails.
		Variant kept = UploaderForm.variant_;
		try
		{
			UploaderForm.variant_ = edition;
			// The failure keys follow the meter's keys in the same ';'-separated host text.
			using var session = new Session(Session.Meter + ";" + failure);
			Assert.Equal(Texts(text), Text(session.WaitFor<UploadFailForm>(), "transfer_failure_description_"));
		}
		finally { UploaderForm.variant_ = kept; }
	}

	[Fact]
	public void FailureViewKeepsTheEarlierFailureWhenOpenedByAnotherEvent()
	{
		using var main = Routed(ParentForm.LPF_DDA_INVALID_TERMINAL_SWID);
		var failure = View<UploadFailForm>(main);
		// Detect is passed as the opening event, yet the text must still be the one set by the
		// earlier SWID failure.
		failure.ViewWillOpen(Detect);
		failure.ViewDidOpen();
		Assert.Equal(LanguageSupport.A10024Resource.ErrorTextInvalidTerminalSWID, Text(failure, "transfer_failure_description_"));
	}

	/// <summary>
	/// Clearing maps thousandths onto 0–75 and transferring onto 75–100, truncated and capped: 500
	/// gives 37 (from 37.5) or 87 (from 87.5); 2000 stops at 75 or 100.
	/// </summary>
	[Theory]
	[InlineData(false, 500u, 37u)]
	[InlineData(false, 2000u, 75u)]
	[InlineData(true, 500u, 87u)]
	[InlineData(true, 2000u, 100u)]
	public void DetectViewPutsProgressIntoTheClearingOrTheTransferringBand(bool transferring, uint thousandths, uint percent)
	{
		// DATA_UPLOADING is routed before the progress so the view is already in the transferring
		// band.
		using var main = transferring ? Routed(Detect, (uint)Event.DATA_UPLOADING, (uint)Event.PROGRESS_INFO | thousandths)
			: Routed(Detect, (uint)Event.PROGRESS_INFO | thousandths);
		var detect = View<DetectForm>(main);
		Assert.Equal(percent, Progress("Get"));
		Assert.Equal($"{percent}%", Text(detect, "percent_label"));
		Assert.Equal((int)percent, Field<UploaderProgressBar>(detect, "progress_bar_").Value);
	}

	/// <summary>
	/// Each timer tick steps the percent with no progress events, and 50 ticks of 40 end at the cap
	/// of 75.
	/// </summary>
	[Theory]
	[InlineData(40u, 1, 2u)]
	[InlineData(250u, 1, 0u)]
	[InlineData(250u, 2, 1u)]
	[InlineData(40u, 50, 75u)]
	public void DetectViewTimerBasedProgressStepsByTicksIgnoresProgressEventsAndStopsAt75(uint ticks_value, int ticks, uint percent)
	{
		using var main = Routed(Detect, (uint)Event.PROGRESS_TIMER_BASED_START | ticks_value);
		var detect = View<DetectForm>(main);
		// The private tick handler is called directly, so no real timer interval is awaited.
		for (int tick = 0; tick < ticks; tick++) { Call(detect, "progress_timer_tick", detect, EventArgs.Empty); }
		// A full 1000 is routed after the ticks; the expected percent shows it is ignored once
		// timer-based progress runs.
		main.RouteEvent((uint)Event.PROGRESS_INFO | 1000);
		Assert.Equal(percent, Progress("Get"));
		Assert.Equal($"{percent}%", Text(detect, "percent_label"));
	}

	/// <summary>
	/// The G6 value is a percent of the 75–100 band: 40 gives 75 + 40 × 25 / 100 = 85, and 200 is
	/// capped at 100.
	/// </summary>
	[Theory]
	[InlineData(0u, 75u)]
	[InlineData(40u, 85u)]
	[InlineData(200u, 100u)]
	public void TransferViewScalesG6ProgressInto75To100(uint value, uint percent)
	{
		using var main = Routed(Detect, (uint)ParentForm.BaseFormEvents.G6_EVENT_BASE | value);
		Assert.Equal(percent, Progress("Get"));
		Assert.Equal($"{percent}%", Text(View<TransferForm>(main), "percent_label"));
	}

	/// <summary>
	/// 509 thousandths gives 50 (50.9 truncated), and 1500 is capped at 100.
	/// </summary>
	[Theory]
	[InlineData(509u, 50)]
	[InlineData(1500u, 100)]
	public void UpdateProgressViewShowsThousandthsAsPercentUpTo100(uint thousandths, int percent)
	{
		using var main = Routed((uint)ParentForm.BaseFormEvents.UPDATE_PROGRESS_EVENT_BASE | thousandths);
		var view = View<UpdateProgressForm>(main);
		Assert.Equal($"{percent}%", Text(view, "percent_label_"));
		Assert.Equal(percent, Field<UploaderProgressBar>(view, "progress_bar_").Value);
	}

	[Theory]
	[InlineData(30u, 40u)]
	[InlineData(60u, 60u)]
	[InlineData(100u, 100u)]
	[InlineData(120u, 40u)]
	public void ProgressOnlyRisesAndStaysWithin100(uint update, uint percent)
	{
		// ProgressInfo is static, so it is reset first to clear values left by earlier tests.
		Progress("Reset");
		Progress("Update", 40u);
		// Lower updates keep 40, and 120 also leaves 40: an update above 100 is dropped, not
		// capped.
		Assert.Equal(percent, Progress("Update", update));
	}

	/// <summary>
	/// With Maximum 50 and Value 20, Minimum -5 becomes 0, 30 pulls Value up to 30, and 80 is
	/// capped at 50.
	/// </summary>
	[Theory]
	[InlineData(-5, 0, 20)]
	[InlineData(30, 30, 30)]
	[InlineData(80, 50, 50)]
	public void ProgressBarMinimumStaysWithin0AndMaximumAndPullsTheValueUp(int minimum, int kept_minimum, int value)
	{
		using var bar = new UploaderProgressBar { Maximum = 50, Value = 20 };
		bar.Minimum = minimum;
		Assert.Equal((kept_minimum, 50, value), (bar.Minimum, bar.Maximum, bar.Value));
	}

	/// <summary>
	/// With Minimum 10 and Value 40, Maximum 5 lowers both to 5, and 30 pulls Value down to 30.
	/// </summary>
	[Theory]
	[InlineData(5, 5, 5)]
	[InlineData(30, 10, 30)]
	[InlineData(60, 10, 40)]
	public void ProgressBarMaximumLowersTheMinimumAndPullsTheValueDown(int maximum, int minimum, int value)
	{
		using var bar = new UploaderProgressBar { Minimum = 10, Value = 40 };
		bar.Maximum = maximum;
		Assert.Equal((minimum, maximum, value), (bar.Minimum, bar.Maximum, bar.Value));
	}

	[Theory]
	[InlineData(5, 10)]
	[InlineData(30, 30)]
	[InlineData(60, 50)]
	public void ProgressBarValueStaysWithinMinimumAndMaximum(int value, int kept)
	{
		using var bar = new UploaderProgressBar { Minimum = 10, Maximum = 50 };
		bar.Value = value;
		Assert.Equal(kept, bar.Value);
	}

	[Theory]
	[InlineData(50, 33)]
	[InlineData(33, 50)]
	public void ProgressBarValueRepaintsBothLeadingCirclesAsOnPaintDrawsThem(int from, int to)
	{
		using var form = new Form();
		using var bar = new UploaderProgressBar { Size = new Size(202, 22), Value = from };
		form.Controls.Add(bar);
		form.Show();
		// Only the last invalidated rectangle is kept, so one invalidation must span both the old
		// and the new circle.
		Rectangle repainted = Rectangle.Empty;
		bar.Invalidated += (sender, e) => repainted = e.InvalidRect;
		bar.Value = to;
		// On the 180-wide straight part the 20-wide circle stands at x 59 for 33 and ends at x 110 for 50.
		Assert.True(repainted.Left <= 59 && repainted.Right >= 110, "repainted " + repainted);
	}

	[Fact]
	public void ProgressBarPaintLeavesTheGraphicsOfThePaintEventUsable()
	{
		using var bar = new UploaderProgressBar { Size = new Size(202, 22), Value = 50 };
		using var bitmap = new Bitmap(202, 22);
		using var graphics = Graphics.FromImage(bitmap);
		// OnPaint is protected and is called through reflection with a bitmap's Graphics, so no
		// window is needed.
		Call(bar, "OnPaint", new PaintEventArgs(graphics, bar.ClientRectangle));
		// If OnPaint disposed, clipped or shifted this Graphics, drawing at (0,0) would throw or
		// miss the pixel.
		graphics.FillRectangle(Brushes.Red, 0, 0, 1, 1);
		Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
	}

	[Theory]
	[InlineData("Visit www.teldario.example.", "6:20:https://www.teldario.example")]
	[InlineData("Help: https://support.teldario.example/hc, or www.x.example!", "6:35:https://support.teldario.example/hc 46:13:https://www.x.example")]
	[InlineData("No address here", "")]
	public void LinkLabelMakesEachWebAddressALink(string text, string links)
	{
		using var label = new UploaderLinkLabel();
		label.SetLinkText(text);
		Assert.Equal(text, label.Text);
		// With no address the Links collection is empty, so the join gives "".
		Assert.Equal(links, string.Join(" ", label.Links.Cast<LinkLabel.Link>().Select(link => $"{link.Start}:{link.Length}:{link.LinkData}")));
	}
}
