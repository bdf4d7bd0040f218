/*
 * Checks each naming convention and the friendly name for a set of types, including nested and
 * generic ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SingularityShift.Common.Extensions;
using Xunit;

using FalloutModStudio.ViewModels;

namespace FalloutModStudio.Tests {
  public class TypeExtensionsTests {
    [Theory]
    [InlineData(typeof(MainViewModel), "ViewModel", "MainViewModel")]
    [InlineData(typeof(ShellViewModel), "ViewModel Shell", "ShellViewModel")]
    [InlineData(typeof(ModPresenter), "Presenter", "ModPresenter")]
    [InlineData(typeof(ErrorDialog), "Dialog", "ErrorDialog")]
    [InlineData(typeof(MdiViewModel), "ViewModel Mdi", "MdiViewModel")]
    [InlineData(typeof(ShellView), "", "ShellView")]
    [InlineData(typeof(IEnumerable<MainViewModel>), "", "IEnumerable<MainViewModel>")]
    [InlineData(typeof(Dictionary<String, List<Int32>>), "", "Dictionary<String, List<Int32>>")]
    public void ConventionsAndFriendlyNames(Type type, string conventions, string friendlyName) {
      // Matches are listed in this fixed order, so ShellViewModel gives "ViewModel Shell": its
      // name ends in ViewModel, and "Shell" is what remains once that suffix is stripped.
      var matches = new[] {
        ("ViewModel", type.IsViewModel()),
        ("Presenter", type.IsPresenter()),
        ("Shell", type.IsShell()),
        ("Dialog", type.IsDialog()),
        ("Mdi", type.IsMdi()),
      }.Where(match => match.Item2).Select(match => match.Item1);

      Assert.Equal(conventions, String.Join(" ", matches));
      // Dictionary`2 loses its backtick suffix and each argument is named recursively, which gives
      // List<Int32> inside.
      Assert.Equal(friendlyName, type.GetFriendlyName());
    }

    public class ShellViewModel { }
    public class ModPresenter { }
    public class ErrorDialog { }
    public class MdiViewModel { }
    /// <summary>
    /// ShellView matches nothing: it lacks the ViewModel suffix, and "ShellView" doesn't end in
    /// Shell.
    /// </summary>
    public class ShellView { }
  }
}
