using System;
using System.Linq;

namespace SingularityShift.Common.Extensions {
  /// <summary>
  /// Name-based conventions on types; one type can match several.
  /// </summary>
  public static class TypeExtensions {
    /// <summary>Whether the type's name ends in ViewModel.</summary>
    public static bool IsViewModel(this Type type) => type.Name.EndsWith("ViewModel");

    /// <summary>Whether the name, less a trailing ViewModel, ends in Presenter.</summary>
    public static bool IsPresenter(this Type type) => type.RoleEndsWith("Presenter");

    /// <summary>Whether the name, less a trailing ViewModel, ends in Shell.</summary>
    public static bool IsShell(this Type type) => type.RoleEndsWith("Shell");

    /// <summary>Whether the name, less a trailing ViewModel, ends in Dialog.</summary>
    public static bool IsDialog(this Type type) => type.RoleEndsWith("Dialog");

    /// <summary>Whether the name, less a trailing ViewModel, ends in Mdi.</summary>
    public static bool IsMdi(this Type type) => type.RoleEndsWith("Mdi");

    /// <summary>
    /// The name as C# writes it: Dictionary&lt;String, List&lt;Int32&gt;&gt;.
    /// </summary>
    public static string GetFriendlyName(this Type type) {
      if (!type.IsGenericType) {
        return type.Name;
      }

      var arguments = type.GetGenericArguments().Select(GetFriendlyName);

      return String.Format("{0}<{1}>", type.Name.Split('`')[0], String.Join(", ", arguments));
    }

    private static bool RoleEndsWith(this Type type, string role) {
      var name = type.IsViewModel() ? type.Name[..^"ViewModel".Length] : type.Name;

      return name.EndsWith(role);
    }
  }
}
