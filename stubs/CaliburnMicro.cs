// Stand-in for Caliburn.Micro's WPF part, which NuGet does not serve: only the members that the
// bootstrapper calls. The served Caliburn.Micro.Core package gives IoC, ILog and the rest.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;

namespace Caliburn.Micro {
  /// <summary>
  /// The assemblies that the bootstrapper's conventions scan.
  /// </summary>
  public static class AssemblySource {
    /// <summary>
    /// The assemblies to scan.
    /// </summary>
    public static readonly List<Assembly> Instance = new List<Assembly>();
  }

  /// <summary>
  /// Shows view models in windows.
  /// </summary>
  public interface IWindowManager {
    /// <summary>
    /// Opens the view of <paramref name="rootModel"/> as a window.
    /// </summary>
    void ShowWindow(object rootModel);
  }

  /// <summary>
  /// Finds a model's view by name in the model's assembly: …ViewModels.XViewModel → …Views.XView.
  /// </summary>
  public class WindowManager: IWindowManager {
    /// <summary>
    /// Creates the view, sets its DataContext to the model and shows it.
    /// </summary>
    public void ShowWindow(object rootModel) {
      var type = rootModel.GetType();
      var name = type.FullName.Replace(".ViewModels.", ".Views.");
      var view = (Window) Activator.CreateInstance(type.Assembly.GetType(name[..^"Model".Length], true));
      view.DataContext = rootModel;
      view.Show();
    }
  }

  /// <summary>
  /// Builds the container on construction and shows <typeparamref name="TRootViewModel"/> at
  /// application start.
  /// </summary>
  public abstract class Bootstrapper<TRootViewModel> {
    /// <summary>
    /// Adds this assembly to the scan, configures, then points IoC at this bootstrapper.
    /// </summary>
    protected Bootstrapper() {
      if (!AssemblySource.Instance.Contains(GetType().Assembly)) {
        AssemblySource.Instance.Add(GetType().Assembly);
      }

      Configure();

      IoC.GetInstance = GetInstance;
      IoC.GetAllInstances = GetAllInstances;
      IoC.BuildUp = BuildUp;

      // WPF loads only on Windows; elsewhere (the tests) the container is all there is.
      if (OperatingSystem.IsWindows()) {
        ShowRootAtStartup();
      }
    }

    private static void ShowRootAtStartup() {
      if (Application.Current != null) {
        Application.Current.Startup += (sender, e) =>
          IoC.Get<IWindowManager>().ShowWindow(IoC.Get<TRootViewModel>());
      }
    }

    /// <summary>
    /// Sets up the container.
    /// </summary>
    protected virtual void Configure() {
    }

    /// <summary>
    /// Locates the service of a type, by key where one is given.
    /// </summary>
    protected abstract object GetInstance(Type serviceType, string key);

    /// <summary>
    /// Locates every service of a type.
    /// </summary>
    protected abstract IEnumerable<object> GetAllInstances(Type serviceType);

    /// <summary>
    /// Injects the dependencies of an instance made elsewhere.
    /// </summary>
    protected abstract void BuildUp(object instance);
  }
}
