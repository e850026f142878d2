using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [DebuggerNonUserCode]
  internal sealed class Resources
  {
    private static ResourceManager resourceManager = null;
    private static CultureInfo resourceCulture = null;

    internal Resources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
      if (resourceManager == null)
        resourceManager = new ResourceManager(StringLookup.cc(1510723172), typeof (Resources).Assembly);
      return resourceManager;
    }

    internal static CultureInfo GetResourceCulture() => resourceCulture;

    internal static void SetResourceCulture(CultureInfo value) => resourceCulture = value;
  }
