using System;
using System.IO;
using System.Text;

namespace NetSpot.Core.Diagnostics
{
	/// <summary>
	/// The program's log. Records go to a file in the user's application-data folder; the log of the
	/// previous session is kept beside it. Thread safe: scanner threads log too.
	/// </summary>
	public sealed class Debugger
	{
		private const string FOLDER = "Wi-Fi Surveyor";
		private const string CURRENT_LOG = "session.log";
		private const string PREVIOUS_LOG = "previous-session.log";
		/// <summary>
		/// Present while a session runs; a clean CloseRepository removes it.
		/// </summary>
		private const string RUNNING_MARKER = "session.running";

		private readonly object m_SyncRoot = new object();
		private readonly string m_Folder;
		private StreamWriter m_Writer;

		public event LogEventHandler Logged;

		/// <summary>
		/// True when the previous session ended without CloseRepository(true), e.g. it crashed.
		/// </summary>
		public bool IsPreviousSessionCrashed { get; }

		/// <summary>
		/// The log of the current session.
		/// </summary>
		public string Content
		{
			get
			{
				lock (m_SyncRoot)
				{
					m_Writer?.Flush();
					return ReadLog(CURRENT_LOG);
				}
			}
		}

		public Debugger(string folder = null)
		{
			m_Folder = folder ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FOLDER);
			Directory.CreateDirectory(m_Folder);

			var current = Path.Combine(m_Folder, CURRENT_LOG);
			var previous = Path.Combine(m_Folder, PREVIOUS_LOG);
			if (File.Exists(current))
			{
				File.Delete(previous);
				File.Move(current, previous);
			}

			var marker = Path.Combine(m_Folder, RUNNING_MARKER);
			IsPreviousSessionCrashed = File.Exists(marker);
			File.WriteAllText(marker, DateTime.Now.ToString("o"));

			m_Writer = new StreamWriter(new FileStream(current, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8) { AutoFlush = true };
		}

		public void Log(ImportanceType importance, string message)
		{
			var record = String.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] [{1}] {2}{3}", DateTime.Now, importance, message, Environment.NewLine);
			lock (m_SyncRoot)
			{
				m_Writer?.Write(record);
			}

			// Raised outside the lock: a handler that waits for the UI thread must not block other loggers.
			Logged?.Invoke(this, new LogEventArgs(record));
		}

		public void Log(ImportanceType importance, Exception exception)
		{
			Log(importance, exception.ToString());
		}

		public void Log(ImportanceType importance, Exception exception, string message)
		{
			Log(importance, message + Environment.NewLine + exception);
		}

		public void Log(ImportanceType importance, Exception exception, string format, params object[] args)
		{
			Log(importance, exception, String.Format(format, args));
		}

		/// <summary>
		/// The previous session's log followed by the current one, for feedback and crash reports.
		/// </summary>
		public string CreateRepositorySummary()
		{
			lock (m_SyncRoot)
			{
				m_Writer?.Flush();
				return String.Format("==== Previous session ===={0}{1}{0}==== Current session ===={0}{2}",
					Environment.NewLine, ReadLog(PREVIOUS_LOG), ReadLog(CURRENT_LOG));
			}
		}

		/// <summary>
		/// Closes the log file. <paramref name="isCleanExit"/> marks the session as ended normally, so
		/// the next session does not count it as crashed.
		/// </summary>
		public void CloseRepository(bool isCleanExit)
		{
			lock (m_SyncRoot)
			{
				// Only the first call counts: after a restart the new session owns the marker.
				if (m_Writer == null)
					return;

				m_Writer.Dispose();
				m_Writer = null;
				if (isCleanExit)
					File.Delete(Path.Combine(m_Folder, RUNNING_MARKER));
			}
		}

		private string ReadLog(string name)
		{
			var path = Path.Combine(m_Folder, name);
			if (!File.Exists(path))
				return String.Empty;

			using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
				return reader.ReadToEnd();
		}
	}
}
