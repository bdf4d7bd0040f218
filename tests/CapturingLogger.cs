using System.Collections.Generic;

namespace FalloutModStudio.Tests {
  /// <summary>
  /// Keeps each SLF entry as "Level message".
  /// </summary>
  public class CapturingLogger: Slf.ILogger {
    public List<string> Entries { get; } = new List<string>();

    public void Info(string message) => Entries.Add("Info " + message);

    public void Warn(string message) => Entries.Add("Warn " + message);

    public void Error(string message) => Entries.Add("Error " + message);
  }
}
