/*
 * Checks how CaliburnMicroLogger turns Caliburn.Micro log calls into SLF entries of the form
 * "Level [time] text".
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Xunit;

namespace FalloutModStudio.Tests {
  public class CaliburnMicroLoggerTests {
    private readonly CapturingLogger _log = new CapturingLogger();

    [Fact]
    public void LevelsCarryTheTimeAndFormattedText() {
      var logger = new CaliburnMicroLogger(GetType(), _log);
      var before = DateTime.Now;

      logger.Info("{0} mods", 3);
      logger.Warn("{0} missing", "esm");

      var info = Regex.Match(_log.Entries[0], @"^Info \[(.+)\] 3 mods$");
      Assert.True(info.Success, _log.Entries[0]);
      // The "o" round-trip format parsed with RoundtripKind keeps the time's kind, so the time
      // must be local and fall between the calls.
      var time = DateTime.ParseExact(info.Groups[1].Value, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
      Assert.Equal(DateTimeKind.Local, time.Kind);
      Assert.InRange(time, before, DateTime.Now);
      Assert.Matches(@"^Warn \[.+\] esm missing$", _log.Entries[1]);
    }

    [Fact]
    public void ErrorsLogBracesAndBadFormatsThrow() {
      var logger = new CaliburnMicroLogger(GetType(), _log);
      var exception = new InvalidOperationException("bad {record}");

      logger.Error(exception);

      // The exception text is logged as it stands; its braces are not read as format items.
      Assert.EndsWith("] " + exception, Assert.Single(_log.Entries));
      Assert.StartsWith("Error [", _log.Entries[0]);
      // A missing argument for {1} throws rather than being logged.
      Assert.Throws<FormatException>(() => logger.Info("{0} of {1}", 1));
    }
  }
}
