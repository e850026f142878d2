using System.CodeDom.Compiler;
using System.Diagnostics;
using RC = System.Resources.ResourceManager;
using CI = System.Globalization.CultureInfo;
using DB = System.Diagnostics.DebuggerNonUserCodeAttribute;

  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [DB]
  internal sealed class Resources2
  {
    private static RC resourceManager = null;
    private static CI resourceCulture = null;

    internal Resources2()
    {
    }

    internal static RC GetResourceManager()
    {
      if (resourceManager == null)
        resourceManager = new RC(StringLookup.cc(1510723172), typeof (Resources2).Assembly);
      return resourceManager;
    }

    internal static CI GetResourceCulture() => resourceCulture;

    internal static void SetResourceCulture(CI value) => resourceCulture = value;
  }
