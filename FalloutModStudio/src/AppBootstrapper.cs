using Gurock.SmartInspect.PostSharp;

using Autofac;
using Caliburn.Micro;
using SLF.SmartInspectFacade;

using FalloutModStudio.ViewModels;

namespace FalloutModStudio {
  [SiTrace]
  [SiException]
  public class AppBootstrapper: TypedAutofacBootstrapper<MainViewModel> {
    /// <summary>
    /// Runs before any instance exists, so LogManager.GetLog is replaced before the _logger
    /// initializer below calls it.
    /// </summary>
    static AppBootstrapper() {
      Slf.ILogger logger = new SmartInspectLogger();

      Slf.LoggerService.SetLogger(logger);

      LogManager.GetLog = type => new CaliburnMicroLogger(typeof(AppBootstrapper));
    }

    /// <summary>
    /// Override this to configure the container with all custom dependencies 
    /// before the container is built.
    /// </summary>
    /// <param name="builder">The builder being configured.</param>
    protected override void ConfigureContainer(ContainerBuilder builder) {
      _logger.Info("Configuring application container.");

      base.ConfigureContainer(builder);
    }

    /// <summary>
    /// Hides the base _logger; ConfigureContainer logs through this one.
    /// </summary>
    [SiField]
    protected new ILog _logger { private set; get; } = LogManager.GetLog(typeof(AppBootstrapper));
  }
}
