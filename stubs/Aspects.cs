// Stand-in for PostSharp aspects: SmartInspect's tracing aspects and the maker's property-change
// aspect. No PostSharp weaver is served, so they are plain attributes that do nothing.
using System;

namespace Gurock.SmartInspect.PostSharp {
  /// <summary>Logs a class (woven by PostSharp; inert here).</summary>
  public class SiClass: Attribute { }

  /// <summary>Logs field changes (woven by PostSharp; inert here).</summary>
  public class SiField: Attribute { }

  /// <summary>Logs method entry and exit (woven by PostSharp; inert here).</summary>
  public class SiTrace: Attribute { }

  /// <summary>Logs exceptions (woven by PostSharp; inert here).</summary>
  public class SiException: Attribute { }
}

namespace SingularityShift.Common.Aspects.Caliburn.Micro {
  /// <summary>Raises NotifyOfPropertyChange from setters (woven by PostSharp; inert here).</summary>
  public class NotifyOfPropertyChange: Attribute { }
}
