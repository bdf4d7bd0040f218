using System;
using Slf;

namespace FalloutModStudio
{
	/// <summary>
	/// SLF Logging for Caliburn framework's CM Logs
	/// </summary>
	[global::Gurock.SmartInspect.PostSharp.SiClass, global::Gurock.SmartInspect.PostSharp.SiField, global::Gurock.SmartInspect.PostSharp.SiTrace, global::Gurock.SmartInspect.PostSharp.SiException]
	public class CaliburnMicroLogger : Caliburn.Micro.ILog
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type">Type of class we're logging for</param>
		/// <param name="logger">Custom logger</param>
		public CaliburnMicroLogger(Type type, ILogger logger = null)
		{
			_type = type;
			// Without a supplied logger, this falls back to the default SLF logger from
			// LoggerService.
			_logger = logger ?? LoggerService.GetLogger();
		}
		#region Interface implementations (ILog)

		/// <summary>
		/// Error
		/// </summary>
		/// <param name="exception">Exception</param>
		public void Error(Exception exception)
		{
			// The exception text is passed as an argument, not as the format, so braces inside it
			// cannot break string.Format.
			_logger.Error(CreateLogMessage("{0}", exception.ToString()));
		}

		/// <summary>
		/// Info
		/// </summary>
		/// <param name="format">Format</param>
		/// <param name="args">Arguments</param>
		public void Info(string format, params object[] args)
		{
			_logger.Info(CreateLogMessage(format, args));
		}

		/// <summary>
		/// Warn
		/// </summary>
		/// <param name="format">Format</param>
		/// <param name="args">Arguments</param>
		public void Warn(string format, params object[] args)
		{
			_logger.Warn(CreateLogMessage(format, args));
		}
		#endregion

		/// <summary>
		/// Creates a log message
		/// </summary>
		/// <param name="format">Format</param>
		/// <param name="args">Arguments</param>
		/// <returns>Log message</returns>
		protected static string CreateLogMessage(string format, params object[] args)
		{
			// The result is the local time in round-trip ("o") form in brackets, a space, then the
			// text. A format naming more arguments than given throws FormatException.
			return string.Format("[{0}] {1}", DateTime.Now.ToString("o"), string.Format(format, args));
		}

		#region Properties

		/// <summary>
		/// SLF Logger
		/// </summary>
		protected ILogger _logger { get; private set; }

		/// <summary>
		/// Type logging for
		/// </summary>
		protected Type _type { get; private set; }
		#endregion
	}
}
