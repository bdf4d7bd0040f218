/*
 * Checks that constructing AppBootstrapper points the static IoC delegates at a working container.
 * Services resolve, shared ones are singletons, unknown contracts fail with named errors and
 * BuildUp injects properties. xUnit creates the class anew for each test, so each test gets a
 * fresh bootstrapper and log.
 */
using System;
using System.Runtime.CompilerServices;

using Caliburn.Micro;
using Slf;
using Xunit;

using FalloutModStudio.ViewModels;

namespace FalloutModStudio.Tests {
  /// <summary>
  /// IoC, LogManager, LoggerService and AssemblySource are static: these run one at a time.
  /// </summary>
  [Collection("Static")]
  public class BootstrapperTests {
    private readonly CapturingLogger _log = new CapturingLogger();

    public BootstrapperTests() {
      // Runs the static constructor before the capturing logger is installed, so anything it sets
      // up is done first.
      RuntimeHelpers.RunClassConstructor(typeof(AppBootstrapper).TypeHandle);
      LoggerService.SetLogger(_log);
      new AppBootstrapper();
    }

    [Fact]
    public void StartBuildsTheContainerAndLogs() {
      Assert.IsType<MainViewModel>(IoC.Get<MainViewModel>());
      Assert.Same(IoC.Get<IWindowManager>(), IoC.Get<IWindowManager>());
      Assert.Same(IoC.Get<IEventAggregator>(), IoC.Get<IEventAggregator>());
      Assert.Single(IoC.GetAllInstances(typeof(MainViewModel)));
      // The build logs exactly one Info entry, with the time in brackets before the text.
      Assert.Matches(@"^Info \[.+\] Configuring application container\.$", Assert.Single(_log.Entries));
    }

    [Fact]
    public void UnknownServicesAreNamedInTheError() {
      var byType = Assert.Throws<Exception>(() => IoC.GetInstance(typeof(WeakReference<MainViewModel>), null));
      // The message names the type in its C#-style friendly form.
      Assert.Equal("Could not locate any instances of contract WeakReference<MainViewModel>.", byType.Message);

      var byKey = Assert.Throws<Exception>(() => IoC.GetInstance(typeof(MainViewModel), "missing"));
      Assert.Equal("Could not locate any instances of contract missing.", byKey.Message);

      Assert.Empty(IoC.GetAllInstances(typeof(IDisposable)));
    }

    [Fact]
    public void BuildUpInjectsTheSharedSingleton() {
      var target = new Target();

      IoC.BuildUp(target);

      Assert.Same(IoC.Get<IEventAggregator>(), target.Events);
    }

    public class Target {
      public IEventAggregator Events { get; set; }
    }
  }
}
