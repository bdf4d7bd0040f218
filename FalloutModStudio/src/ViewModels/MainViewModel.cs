/*
 * Root view model the bootstrapper starts the application with; it declares no members of its own.
 */
using Caliburn.Micro;

using Gurock.SmartInspect.PostSharp;
using SingularityShift.Common.Aspects.Caliburn.Micro;

namespace FalloutModStudio.ViewModels {
  [NotifyOfPropertyChange]
  [SiTrace]
  [SiException]
  public class MainViewModel: PropertyChangedBase {
    public MainViewModel() { }
  }
}
