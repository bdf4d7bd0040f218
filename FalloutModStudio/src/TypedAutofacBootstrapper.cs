using System;
using System.Collections.Generic;
using System.Linq;

using SingularityShift.Common.Extensions;

using Gurock.SmartInspect.PostSharp;

using Autofac;
using Caliburn.Micro;

namespace FalloutModStudio {
  ///<summary>
  /// Configurable, composable bootstrapper using Autofac.
  ///</summary>
  [SiTrace]
  [SiException]
  public class TypedAutofacBootstrapper<TRootViewModel>: Bootstrapper<TRootViewModel> {
    #region Properties

    /// <summary>
    /// Used for logging during bootstrapping.
    /// </summary>
    [SiField]
    protected ILog _logger { private set; get; }

    /// <summary>
    /// A common <see cref="IContainer"/> for use throughout the bootstrapper.
    /// </summary>
    [SiField]
    protected IContainer _container { private set; get; }

    #endregion Properties

    /// <summary>
    /// Override to configure the framework and setup your IoC container.
    /// </summary>
    protected override void Configure() {
      // Runs once at startup, before any lookup; every GetInstance, GetAllInstances and BuildUp
      // call depends on the container built here.
      var builder = new ContainerBuilder();
      var assemblies = AssemblySource.Instance.ToArray();

      // Each convention registers types AsSelf, so they resolve only by concrete type, never
      // through interfaces. A type matching several predicates gets several registrations, and
      // Autofac uses the last one.
      builder.RegisterAssemblyTypes(assemblies)
             .Where(type => type.IsViewModel())
             .AsSelf();

      builder.RegisterAssemblyTypes(assemblies)
             .Where(type => type.IsPresenter())
             .AsSelf();

      builder.RegisterAssemblyTypes(assemblies)
             .Where(type => type.IsShell())
             .AsSelf();

      builder.RegisterAssemblyTypes(assemblies)
             .Where(type => type.IsDialog())
             .AsSelf();

      builder.RegisterAssemblyTypes(assemblies)
             .Where(type => type.IsMdi())
             .AsSelf();

      // Singletons, so every screen shares one window manager and one event aggregator, and
      // published messages reach all subscribers.
      builder.Register<IWindowManager>(context => new WindowManager()).SingleInstance();
      builder.Register<IEventAggregator>(context => new EventAggregator()).SingleInstance();

      // Subclass registrations come after the defaults, so they can override them, and must be
      // added before Build.
      ConfigureContainer(builder);

      _container = builder.Build();
    }

    /// <summary>
    /// Locates services for the specified key from the container.
    /// </summary>
    /// <param name="serviceType">The type of the service to locate.</param>
    /// <param name="key">The key of the service to locate.</param>
    /// <returns>
    /// The located service instance.
    /// </returns>
    protected override object GetInstance(Type serviceType, string key) {
      object instance;

      // Empty or whitespace keys resolve by type; any other key resolves a named registration of
      // that type.
      if (String.IsNullOrWhiteSpace(key)) {
        if (_container.TryResolve(serviceType, out instance)) {
          return instance;
        }

      } else {
        if (_container.TryResolveNamed(key, serviceType, out instance)) {
          return instance;
        }
      }

      var contract = String.IsNullOrEmpty(key) ? serviceType.GetFriendlyName() : key;

      var msg = String.Format("Could not locate any instances of contract {0}.", contract);

      throw new Exception(msg);
    }

    /// <summary>
    /// Locates all instances of the specified service from the container.
    /// </summary>
    /// <param name="serviceType">The type of the service to locate.</param>
    /// <returns>All located service instances.</returns>
    protected override IEnumerable<object> GetAllInstances(Type serviceType) {
      // Autofac resolves IEnumerable<T> to every registration of T, so this returns all matching
      // instances.
      return _container.TryResolve(
        typeof(IEnumerable<>).MakeGenericType(serviceType), 
        out object instance
      ) ? ((IEnumerable<object>) instance) : Enumerable.Empty<object>();
    }

    /// <summary>
    /// Injects the dependencies of the supplied instance.
    /// </summary>
    /// <param name="instance">The instance to inject.</param>
    protected override void BuildUp(object instance) {
      // Sets resolvable properties on an instance the container did not create.
      _container.InjectProperties(instance);
    }

    /// <summary>
    /// Override this to configure the container with all custom dependencies 
    /// before the container is built.
    /// </summary>
    /// <param name="builder">The builder being configured.</param>
    protected virtual void ConfigureContainer(ContainerBuilder builder) {
    }
  }
}
