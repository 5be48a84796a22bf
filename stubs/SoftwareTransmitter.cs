// Stand-in for the transmitter library A10010_DLL, outside code that is not to be had.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace A10010_DLL
{
	public delegate void STLEventCallback(uint triggered_event);

	/// <summary>
	/// The transmitter: a queue of commands from the views, one worker thread that runs the
	/// update download and the upload and answers with events, and the preferences. The device,
	/// the upload and update servers and the sign-in service are stood in for by the host file
	/// that A10010_HOST_FILE names; it is read again at each attempt.
	/// </summary>
	public static class SoftwareTransmitter
	{
		// The classes (top byte) of the events that open the views
		private const uint DETECT = 0x01000000, UPDATE_PROGRESS = 0x02000000, UPLOAD_FAIL = 0x03000000,
			UPDATE_OFFER = 0x04000000, G6 = 0x05000000, TRANSFER_SUCCESS = 0x06000000, NO_CONTACT = 0x07000000,
			UPDATE_SUCCESS = 0x08000000, UPDATE_FAILURE = 0x09000000, ANIMAS_INSTRUCTION = 0x0A000000;
		// Detect events; a timer-based spread of 40 moves the progress 2 % per 100 ms tick
		private const uint DEVICE_DETECTED = 0x01010000, PROGRESS_INFO = 0x01020000,
			PROGRESS_TIMER_BASED_START = 0x01030000, TIMER_BASED_SPREAD = 40, DATA_UPLOADING = 0x01040000;
		// Upload failures and update offers
		private const uint LPF_DDA_UPLOAD_REJECTED = UPLOAD_FAIL | 0x01, LPF_DDA_EXTRACT_FAILED = UPLOAD_FAIL | 0x0A,
			LPF_DDA_SEND_MESSAGE_FAILED = UPLOAD_FAIL | 0x0E;
		private const uint UPDATE_NO_CONTACT = UPDATE_OFFER, UPDATE_MANDATORY = UPDATE_OFFER | 0x01, UPDATE_OPTIONAL = UPDATE_OFFER | 0x02;
		// Commands from the views, and START, which no view sends: STLStart queues it
		private const uint EXIT = 0x81000002, INSTALL = 0x81000003, NOT_NOW = 0x81000004,
			LPF_DDA_OP_CANCELLED = 0x81000005, LPF_DDA_RETRY_SEND_ANALYZER_DATA = 0x81000006,
			UPLOAD_ANOTHER = 0x81000007, LPF_DDA_VIEW_DISPLAY_LOGIN_SCREEN = 0x81000009,
			PUMP_INSTRUCTION_READ = 0x82000001, START = 0x80000000;

		private static readonly string[] account_keys_ = { "FIRST_NAME", "LAST_NAME", "USER_NAME", "CLINIC_ID", "CLINIC_NAME" };

		private static readonly object lock_ = new object();
		private static readonly List<uint> queue_ = new List<uint>(); // commands not yet taken
		private static STLEventCallback callback_;
		private static Thread worker_;
		private static int generation_; // bumped by STLStart; older work stops and stays silent

		private static volatile int server_error_code_, terminal_error_code_;
		private static volatile string[] device_ = { "", "" }; // vendor, model
		private static volatile string installer_copy_ = "";
		private static volatile Host host_;

		private static readonly object preferences_lock_ = new object();
		private static readonly Dictionary<string, string> memory_preferences_ = new Dictionary<string, string>();
		private static Dictionary<string, string> local_preferences_; // loaded on first use

		/// <summary>
		/// Puts the host file's account into the preferences and starts the flow anew (the update
		/// offer or the upload); queued work is dropped and running work stops.
		/// </summary>
		public static void STLStart(STLEventCallback callback)
		{
			Host host = read_host();
			lock (preferences_lock_)
			{
				foreach (string key in account_keys_)
				{
					string value = host.Get("account." + key.ToLowerInvariant());
					if (value == "") { memory_preferences_.Remove(key); }
					else { memory_preferences_[key] = value; }
				}
			}
			lock (lock_)
			{
				callback_ = callback;
				generation_++;
				queue_.Clear();
				queue_.Add(START);
				Monitor.PulseAll(lock_);
				if (worker_ == null)
				{
					worker_ = new Thread(run) { IsBackground = true, Name = "SoftwareTransmitter" };
					worker_.Start();
				}
			}
		}

		/// <summary>
		/// Queues a command from a view. Running work takes a cancel or the pump instruction's
		/// confirmation from the queue between its steps; the worker takes the rest afterwards.
		/// </summary>
		public static void STLAddEvent(uint triggered_event)
		{
			if (triggered_event == START) { return; }
			lock (lock_)
			{
				queue_.Add(triggered_event);
				Monitor.PulseAll(lock_);
			}
		}

		public static int STLServerErrorCode() => server_error_code_;

		public static int STLTerminalErrorCode() => terminal_error_code_;

		// The current device's vendor and model as UTF-8, each ended by a NUL, into 1024-byte buffers
		public static void STLGetDeviceInformation(IntPtr vendor_info, IntPtr model_info)
		{
			string[] device = device_;
			write_utf8(vendor_info, device[0]);
			write_utf8(model_info, device[1]);
		}

		public static void STLGetTeldarioBaseURLHelper(ref string base_url) => base_url = current_host().Get("server.base_url");

		public static void STLGetUpdateInformationHelper(ref string stl_url, ref string release_notes_url, ref string update_text, ref string download_url)
		{
			Host host = current_host();
			stl_url = host.Get("server.base_url");
			release_notes_url = file_uri(host.Path("update.release_notes"), "about:blank");
			update_text = host.Get("update.mode");
			download_url = file_uri(host.Path("update.installer"), "");
		}

		public static void STLGetNameOfUpdateHelper(ref string installation_package) => installation_package = installer_copy_;

		// Preferences: "MEMORY::X" in memory, "LOCAL::X" in the preferences file,
		// "LOCAL_OR_MEMORY::X" memory first, then the file. Values are kept as strings.

		public static bool STLGetPreferenceStringHelper(string name, ref string value)
		{
			string found = get_preference(name);
			if (found != null) { value = found; }
			return found != null;
		}

		public static bool STLGetPreferenceInteger(string name, ref int value)
		{
			if (!int.TryParse(get_preference(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int found)) { return false; }
			value = found;
			return true;
		}

		public static void STLSetPreferenceInteger(string name, int value) => set_preference(name, value.ToString(CultureInfo.InvariantCulture));

		/// <summary>
		/// Drops the signed-in account's values from memory and from the file; keeps the others.
		/// </summary>
		public static void STLResetUserPreferences()
		{
			lock (preferences_lock_)
			{
				bool changed = false;
				foreach (string key in account_keys_)
				{
					memory_preferences_.Remove(key);
					changed |= local_preferences().Remove(key);
				}
				if (changed) { save_local_preferences(); }
			}
		}

		// The worker

		private static void run()
		{
			while (true)
			{
				uint command;
				int generation;
				lock (lock_)
				{
					while (queue_.Count == 0) { Monitor.Wait(lock_); }
					command = queue_[0];
					queue_.RemoveAt(0);
					generation = generation_;
				}
				try
				{
					switch (command)
					{
						case START: offer_or_upload(generation); break;
						case INSTALL: download(generation); break;
						case NOT_NOW:
						case LPF_DDA_OP_CANCELLED: // the failure view's Cancel: nothing runs, so start again
						case LPF_DDA_RETRY_SEND_ANALYZER_DATA:
						case UPLOAD_ANOTHER: upload(generation); break;
						case EXIT: send(EXIT, generation); break;
						case LPF_DDA_VIEW_DISPLAY_LOGIN_SCREEN: break; // the sign-in service shows nothing here
					}
				}
				catch (Exception) { } // a fault ends that piece of work, not the worker
			}
		}

		private static void offer_or_upload(int generation)
		{
			switch (read_host().Get("update.mode"))
			{
				case "optional": send(UPDATE_OPTIONAL, generation); break;
				case "mandatory": send(UPDATE_MANDATORY, generation); break;
				case "nocontact": send(UPDATE_NO_CONTACT, generation); break;
				default: upload(generation); break;
			}
		}

		private static void download(int generation)
		{
			string installer = read_host().Path("update.installer");
			string copy = Path.Combine(Path.GetTempPath(), "A10010_DLL", Path.GetFileName(installer));
			bool done;
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				// File.Copy gives the copy the installer's mode (under Mono its exec bit too); the
				// steps then write its content again, as a download would.
				File.Copy(installer, copy, true);
				using (var source = File.OpenRead(installer))
				using (var target = new FileStream(copy, FileMode.Truncate))
				{
					done = copy_in_steps(source, target, generation, step => send(UPDATE_PROGRESS | (uint)(step * 100), generation));
				}
			}
			catch (Exception)
			{
				delete(copy);
				send(UPDATE_FAILURE, generation);
				return;
			}
			if (!done) { delete(copy); offer_or_upload(generation); return; }
			installer_copy_ = copy;
			send(UPDATE_SUCCESS, generation);
		}

		/// <summary>
		/// Waits for a device, reads its data file and writes it into the server folder. Every
		/// ending sends one event: a failure, no contact, success, or the cancel back.
		/// </summary>
		private static void upload(int generation)
		{
			server_error_code_ = terminal_error_code_ = 0;
			device_ = new[] { "", "" };
			send(DETECT, generation);
			Host host = read_host();
			while (host.Get("device.kind") == "")
			{
				if (!pause(5 * step_ms(), generation)) { send(LPF_DDA_OP_CANCELLED, generation); return; }
				host = read_host();
			}
			string kind = host.Get("device.kind");
			device_ = new[] { host.Get("device.vendor"), host.Get("device.model") };
			if (kind == "pump")
			{
				send(ANIMAS_INSTRUCTION, generation);
				if (!wait_for_pump_instruction(generation)) { send(LPF_DDA_OP_CANCELLED, generation); return; }
			}
			send(DEVICE_DETECTED, generation);
			if (kind == "pump") { send(PROGRESS_TIMER_BASED_START | TIMER_BASED_SPREAD, generation); }

			var data = new MemoryStream();
			bool going;
			try
			{
				using (var device = File.OpenRead(host.Path("device.data")))
				{
					going = copy_in_steps(device, data, generation, step =>
					{
						if (kind == "meter") { send(PROGRESS_INFO | (uint)(step * 100), generation); }
					});
				}
			}
			catch (Exception)
			{
				terminal_error_code_ = host.Int("device.terminal_code");
				send(LPF_DDA_EXTRACT_FAILED, generation);
				return;
			}
			if (!going) { send(LPF_DDA_OP_CANCELLED, generation); return; }
			uint failure = (uint)host.Int("device.failure_event");
			if (failure != 0)
			{
				terminal_error_code_ = host.Int("device.terminal_code");
				send(failure, generation);
				return;
			}
			if (host.Get("server.state") == "offline") { send(NO_CONTACT, generation); return; }
			if (kind != "g6") { send(DATA_UPLOADING, generation); }
			server_error_code_ = host.Int("server.error_code");
			if (server_error_code_ != 0) { send(LPF_DDA_UPLOAD_REJECTED, generation); return; }

			string target = null;
			try
			{
				string folder = host.Path("server.folder");
				Directory.CreateDirectory(folder);
				target = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff_", CultureInfo.InvariantCulture) + Path.GetFileName(host.Path("device.data")));
				data.Position = 0;
				using (var server = new FileStream(target, FileMode.CreateNew))
				{
					going = copy_in_steps(data, server, generation, step =>
						send(kind == "g6" ? G6 | (uint)(step * 10) : PROGRESS_INFO | (uint)(step * 100), generation));
				}
			}
			catch (Exception)
			{
				delete(target);
				send(LPF_DDA_SEND_MESSAGE_FAILED, generation);
				return;
			}
			if (!going) { delete(target); }
			send(going ? TRANSFER_SUCCESS : LPF_DDA_OP_CANCELLED, generation);
		}

		/// <summary>
		/// Copies source to target in 10 steps a step's time apart, calling progress with the step
		/// number after each. False when a cancel or a new start stopped it.
		/// </summary>
		private static bool copy_in_steps(Stream source, Stream target, int generation, Action<int> progress)
		{
			var buffer = new byte[81920];
			for (int step = 1; step <= 10; step++)
			{
				if (!pause(step_ms(), generation)) { return false; }
				long end = source.Length * step / 10;
				while (source.Position < end)
				{
					int read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, end - source.Position));
					if (read <= 0) { throw new EndOfStreamException(); }
					target.Write(buffer, 0, read);
				}
				progress(step);
			}
			return true;
		}

		/// <summary>
		/// Waits for the pump instruction's confirmation; false when a cancel or a new start comes.
		/// </summary>
		private static bool wait_for_pump_instruction(int generation)
		{
			lock (lock_)
			{
				while (!stopped(generation))
				{
					if (queue_.Remove(PUMP_INSTRUCTION_READ)) { return true; }
					Monitor.Wait(lock_);
				}
				return false;
			}
		}

		/// <summary>
		/// Waits ms milliseconds; false at once when a cancel or a new start comes.
		/// </summary>
		private static bool pause(int ms, int generation)
		{
			DateTime until = DateTime.UtcNow.AddMilliseconds(ms);
			lock (lock_)
			{
				while (!stopped(generation))
				{
					TimeSpan left = until - DateTime.UtcNow;
					if (left <= TimeSpan.Zero) { return true; }
					Monitor.Wait(lock_, left);
				}
				return false;
			}
		}

		// Under lock_: a new start came, or a queued cancel, which this takes.
		private static bool stopped(int generation) => generation != generation_ || queue_.Remove(LPF_DDA_OP_CANCELLED);

		/// <summary>
		/// Calls the callback on the worker thread, unless a newer start has replaced the flow.
		/// </summary>
		private static void send(uint triggered_event, int generation)
		{
			STLEventCallback callback;
			lock (lock_)
			{
				if (generation != generation_) { return; }
				callback = callback_;
			}
			try { callback?.Invoke(triggered_event); }
			catch (Exception) { } // the receiver's fault must not stop the worker
		}

		private static int step_ms() => int.TryParse(Environment.GetEnvironmentVariable("A10010_STEP_MS"), out int ms) && ms >= 1 ? ms : 100;

		private static void delete(string path)
		{
			try { if (File.Exists(path)) { File.Delete(path); } }
			catch (Exception) { }
		}

		private static void write_utf8(IntPtr buffer, string text)
		{
			if (buffer == IntPtr.Zero) { return; }
			byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
			int count = Math.Min(bytes.Length, 1023);
			while (count > 0 && count < bytes.Length && (bytes[count] & 0xC0) == 0x80) { count--; } // whole characters only
			Marshal.Copy(bytes, 0, buffer, count);
			Marshal.WriteByte(buffer, count, 0);
		}

		private static string file_uri(string path, string none) => path == "" ? none : new Uri(path).AbsoluteUri;

		// The host file: key=value lines, # starts a comment

		private static Host current_host() => host_ ?? read_host();

		private static Host read_host()
		{
			var host = new Host();
			try
			{
				string path = Path.GetFullPath(Environment.GetEnvironmentVariable("A10010_HOST_FILE"));
				host.folder_ = Path.GetDirectoryName(path);
				foreach (string line in File.ReadAllLines(path))
				{
					string text = line.Trim();
					int equals = text.IndexOf('=');
					if (!text.StartsWith("#") && equals > 0) { host.values_[text.Substring(0, equals).Trim()] = text.Substring(equals + 1).Trim(); }
				}
			}
			catch (Exception) { } // no host file: no device, no update
			return host_ = host;
		}

		private class Host
		{
			public readonly Dictionary<string, string> values_ = new Dictionary<string, string>();
			public string folder_ = "";

			public string Get(string key) => values_.TryGetValue(key, out string value) ? value : "";

			/// <summary>The value as a full path; a relative one starts at the host file's folder.</summary>
			public string Path(string key) => Get(key) == "" ? "" : System.IO.Path.GetFullPath(System.IO.Path.Combine(folder_, Get(key)));

			/// <summary>The value as a decimal or 0x hexadecimal number; 0 when unset or not a number.</summary>
			public int Int(string key)
			{
				string value = Get(key);
				if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				{
					return uint.TryParse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint hex) ? (int)hex : 0;
				}
				return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) ? number : 0;
			}
		}

		// The preferences; a name without "SCOPE::" is MEMORY's

		private static string get_preference(string name)
		{
			split(name, out string scope, out string key);
			lock (preferences_lock_)
			{
				if (scope != "LOCAL" && memory_preferences_.TryGetValue(key, out string value)) { return value; }
				if (scope != "MEMORY" && local_preferences().TryGetValue(key, out value)) { return value; }
				return null;
			}
		}

		private static void set_preference(string name, string value)
		{
			split(name, out string scope, out string key);
			lock (preferences_lock_)
			{
				if (scope != "LOCAL") { memory_preferences_[key] = value; return; }
				local_preferences()[key] = value;
				save_local_preferences();
			}
		}

		private static void split(string name, out string scope, out string key)
		{
			int colons = name.IndexOf("::", StringComparison.Ordinal);
			scope = colons < 0 ? "MEMORY" : name.Substring(0, colons);
			key = name.Substring(colons < 0 ? 0 : colons + 2);
		}

		private static string preferences_file()
		{
			string path = Environment.GetEnvironmentVariable("A10010_PREFERENCES_FILE");
			return !string.IsNullOrEmpty(path) ? path
				: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "A10010_DLL", "preferences.txt");
		}

		private static Dictionary<string, string> local_preferences()
		{
			if (local_preferences_ != null) { return local_preferences_; }
			local_preferences_ = new Dictionary<string, string>();
			try
			{
				foreach (string line in File.ReadAllLines(preferences_file()))
				{
					int equals = line.IndexOf('=');
					if (equals > 0) { local_preferences_[line.Substring(0, equals)] = line.Substring(equals + 1); }
				}
			}
			catch (Exception) { } // no file yet
			return local_preferences_;
		}

		private static void save_local_preferences()
		{
			try
			{
				string path = Path.GetFullPath(preferences_file());
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				var lines = new List<string>();
				foreach (var pair in local_preferences_) { lines.Add(pair.Key + "=" + pair.Value); }
				File.WriteAllLines(path, lines);
			}
			catch (Exception) { } // the values stay in memory for this run
		}
	}
}
