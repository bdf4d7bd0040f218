// Stand-in for Syncfusion's WPF controls, a paid suite that NuGet does not serve: a plain window
// and an empty control under Syncfusion's XAML namespace.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Tools.Controls")]

namespace Syncfusion.Windows.Tools.Controls {
  /// <summary>
  /// A ribbon window; here a plain window.
  /// </summary>
  public class RibbonWindow: Window {
  }

  /// <summary>
  /// A ribbon; here an empty control.
  /// </summary>
  public class Ribbon: Control {
  }
}
