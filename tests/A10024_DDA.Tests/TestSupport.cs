using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using A10024_DDA.LanguageSupport;
using Xunit;

// WinForms and the transmitter stand-in are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace A10024_DDA.Tests;

static class TestSupport
{
	public const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	static TestSupport()
	{
		Environment.SetEnvironmentVariable("A10010_STEP_MS", "1");
		Environment.SetEnvironmentVariable("A10010_PREFERENCES_FILE", Path.Combine(NewFolder(), "preferences.txt"));
	}

	public static string NewFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "A10024_DDA.Tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	public static T Field<T>(object target, string name)
	{
		for (Type type = target.GetType(); type != null; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
			if (field != null) { return (T)field.GetValue(target); }
		}
		throw new MissingFieldException(target.GetType().Name, name);
	}

	public static object Call(object target, string name, params object[] arguments)
	{
		for (Type type = target.GetType(); type != null; type = type.BaseType)
		{
			MethodInfo method = type.GetMethod(name, Members | BindingFlags.DeclaredOnly);
			if (method != null)
			{
				try { return method.Invoke(target, arguments); }
				catch (TargetInvocationException e) { throw e.InnerException; }
			}
		}
		throw new MissingMethodException(target.GetType().Name, name);
	}

	/// <summary>Runs a private click handler of the form.</summary>
	public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

	/// <summary>Calls a static method of the program's internal ProgressInfo.</summary>
	public static uint Progress(string method, params object[] arguments)
	{
		Type type = typeof(MainForm).Assembly.GetType("A10024_DDA.ProgressInfo");
		type.GetMethod(method).Invoke(null, arguments);
		return (uint)type.GetMethod("Get").Invoke(null, null);
	}

	/// <summary>Replaces each resource name (a word) in the text by its English string.</summary>
	public static string Texts(string names) => Regex.Replace(names, @"\b[A-Za-z]+\b", m =>
		typeof(A10024Resource).GetProperty(m.Value)?.GetValue(null) as string ?? m.Value);

	public static T View<T>(MainForm main) => main.Controls.OfType<T>().Single();

	/// <summary>A MainForm, not shown (so the stand-in does not start), given these events as from the transmitter.</summary>
	public static MainForm Routed(params uint[] events)
	{
		var main = new MainForm();
		foreach (uint triggered_event in events) { main.RouteEvent(triggered_event); }
		return main;
	}

	/// <summary>The text of a private control of the form.</summary>
	public static string Text(object form, string control) => Field<Control>(form, control).Text;

	/// <summary>
	/// Starts a timer whose tick, inside the modal loop that follows, hands the first modal form
	/// to inspect and then closes it. Dispose the result after the blocking call to rethrow what
	/// the inspection threw.
	/// </summary>
	public static ModalCloser OnModal(Action<Form> inspect) => new ModalCloser(inspect);

	public sealed class ModalCloser : IDisposable
	{
		private readonly System.Windows.Forms.Timer timer_ = new System.Windows.Forms.Timer { Interval = 50 };
		private Exception failure_;
		public bool Seen;

		public ModalCloser(Action<Form> inspect)
		{
			timer_.Tick += (sender, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
				if (dialog == null) { return; }
				timer_.Stop();
				Seen = true;
				try { inspect(dialog); }
				catch (Exception failure) { failure_ = failure; }
				dialog.Close();
			};
			timer_.Start();
		}

		public void Dispose()
		{
			timer_.Dispose();
			if (failure_ != null) { throw new Xunit.Sdk.XunitException("In the dialog: " + failure_); }
			Assert.True(Seen, "no modal dialog was shown");
		}
	}

	/// <summary>Runs the action on a thread of its own (STA) and rethrows what it threw.</summary>
	public static void OnThread(Action action)
	{
		Exception failure = null;
		var thread = new Thread(() => { try { action(); } catch (Exception e) { failure = e; } }) { IsBackground = true };
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		Assert.True(thread.Join(30000), "the thread did not end");
		if (failure != null) { throw new Xunit.Sdk.XunitException("On the thread: " + failure); }
	}
}

/// <summary>
/// A MainForm started, as the program starts it, on a host file of its own; it records the views
/// in the order they open.
/// </summary>
sealed class Session : IDisposable
{
	public const string Meter = "device.kind=meter;device.vendor=Example Meters;device.model=GlucoCheck 100;device.data=meter.csv";
	public const string MeterData = "date,mg/dl\n2026-01-01 08:00,104\n";
	public readonly string Folder = TestSupport.NewFolder();
	public readonly string ServerFolder;
	public readonly MainForm Main;
	public readonly List<ParentForm> Opened = new List<ParentForm>();

	public Session(string host)
	{
		ServerFolder = Path.Combine(Folder, "server");
		File.WriteAllText(Path.Combine(Folder, "meter.csv"), MeterData);
		Host(host);
		Environment.SetEnvironmentVariable("A10010_HOST_FILE", Path.Combine(Folder, "host.txt"));
		Main = new MainForm();
		foreach (ParentForm view in Main.Controls.OfType<ParentForm>())
		{
			view.VisibleChanged += (sender, e) => { if (view.Visible) { Opened.Add(view); } };
		}
		Main.Show();
	}

	/// <summary>Writes the host file: the account and the server, then the given key=value pairs (split by ';').</summary>
	public void Host(string host)
	{
		string account = "account.first_name=Jane;account.last_name=Doe;account.user_name=jane@example.com;" +
			"account.clinic_id=CL-0042;account.clinic_name=Example Clinic;server.state=online;server.folder=server;";
		string path = Path.Combine(Folder, "host.txt"), next = path + ".next";
		File.WriteAllText(next, (account + host).Replace(';', '\n') + "\n");
		// The stand-in reads the file while it waits for a device: replace it whole, never half-written.
		if (File.Exists(path)) { File.Replace(next, path, null); } else { File.Move(next, path); }
	}

	public ParentForm Visible => Main.Controls.OfType<ParentForm>().SingleOrDefault(view => view.Visible);

	/// <summary>Pumps the UI thread's messages until the condition holds; false after the time.</summary>
	public static bool Pump(Func<bool> condition, int milliseconds = 15000)
	{
		DateTime until = DateTime.UtcNow.AddMilliseconds(milliseconds);
		while (!condition())
		{
			if (DateTime.UtcNow > until) { return false; }
			Application.DoEvents();
			Thread.Sleep(1);
		}
		return true;
	}

	/// <summary>Pumps until a T has opened <paramref name="times"/> times and is the visible view.</summary>
	public T WaitFor<T>(int times = 1) where T : ParentForm
	{
		Assert.True(Pump(() => Opened.Count(view => view is T) >= times && Visible is T),
			$"no {typeof(T).Name} (#{times}); opened: {string.Join(", ", Opened.Select(view => view.GetType().Name))}");
		return (T)Visible;
	}

	/// <summary>Writes an executable installer.sh that runs the given shell command.</summary>
	public void Installer(string command = "true")
	{
		string path = Path.Combine(Folder, "installer.sh");
		File.WriteAllText(path, "#!/bin/sh\n" + command + "\n");
		System.Diagnostics.Process.Start("chmod", "+x " + path).WaitForExit();
	}

	public void Dispose()
	{
		if (!Main.IsDisposed) { Main.Close(); Main.Dispose(); }
		try { Directory.Delete(Folder, true); } catch (Exception) { }
	}
}
