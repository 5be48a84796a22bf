using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace A10024_DDA
{
	static class Program
	{
		/// <summary>
		/// The enty point for the application
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The "Global\" prefix makes the mutex visible across all sessions on the machine. Its
			// name comes from the assembly name, so renaming the assembly also changes the
			// single-instance key.
			string mutexId = "Global\\" + Assembly.GetExecutingAssembly().GetName().Name;
			using (Mutex mutex = new Mutex(false, mutexId))
			{
				// Waits up to one second so an instance that is closing can let go. If the mutex
				// is not obtained, a warning is shown and the program exits.
				if (!mutex.WaitOne(1000, false))
				{
					MessageBox.Show(A10024_DDA.LanguageSupport.A10024Resource.instanceRunning, A10024_DDA.LanguageSupport.A10024Resource.instanceError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				MainForm main_form = new MainForm();
				// Attached before Run so exceptions on the UI thread reach the main form.
				Application.ThreadException += new ThreadExceptionEventHandler(main_form.UnhandledThreadExceptionHandler);
				Application.Run(main_form);
				// Released on the way out, so an instance waiting for it gets it and not an abandoned mutex.
				mutex.ReleaseMutex();
			}
		}
	}
}
