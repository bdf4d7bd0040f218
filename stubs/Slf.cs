// Stand-in for SLF (Simple Logging Façade) and its SmartInspect façade, which NuGet does not
// serve: SmartInspect and its viewer can't be had, so entries go to System.Diagnostics.Trace.
using System.Diagnostics;

namespace Slf {
  /// <summary>
  /// A logger that takes one message a level.
  /// </summary>
  public interface ILogger {
    /// <summary>Logs at level Info.</summary>
    void Info(string message);

    /// <summary>Logs at level Warn.</summary>
    void Warn(string message);

    /// <summary>Logs at level Error.</summary>
    void Error(string message);
  }

  /// <summary>
  /// Keeps the application's default logger.
  /// </summary>
  public static class LoggerService {
    private static ILogger _logger;

    /// <summary>Sets the default logger.</summary>
    public static void SetLogger(ILogger logger) {
      _logger = logger;
    }

    /// <summary>Gets the default logger.</summary>
    public static ILogger GetLogger() {
      return _logger;
    }
  }
}

namespace SLF.SmartInspectFacade {
  /// <summary>
  /// Writes each entry with its level to Trace.
  /// </summary>
  public class SmartInspectLogger: Slf.ILogger {
    /// <inheritdoc />
    public void Info(string message) => Trace.WriteLine(message, "Info");

    /// <inheritdoc />
    public void Warn(string message) => Trace.WriteLine(message, "Warn");

    /// <inheritdoc />
    public void Error(string message) => Trace.WriteLine(message, "Error");
  }
}
