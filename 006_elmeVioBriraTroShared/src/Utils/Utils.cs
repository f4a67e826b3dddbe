using elmeVio.BriraTro.Shared.Enums;
using System;
using System.IO;

namespace elmeVio.BriraTro.Shared.Utils
{
	/// <summary>
	/// The client's log: one line per entry (time, level, message, exception), appended to a file named
	/// after the program (elmeVio.CarRental.log) in the working folder.
	/// </summary>
	public sealed class Utils
	{
		public static Utils Default { get; } = new Utils();

		public string FileName { get; set; } = Path.ChangeExtension(AppDomain.CurrentDomain.FriendlyName, ".log");

		public void Log(LogLevel level, string message, Exception exception = null)
		{
			try
			{
				lock (this)
					File.AppendAllText(FileName, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {level} {message}{(exception == null ? "" : " " + exception)}{Environment.NewLine}");
			}
			catch (IOException) { } // the log is called from error handlers, which must go on
		}
	}
}
