using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class LocalizedText
{
	private static ResourceManager resourceMan;
	private static CultureInfo resourceCulture;
	internal LocalizedText()
	{
	}
	internal static ResourceManager GetResourceManager()
	{
		if (ReferenceEquals(resourceMan, null))
		{
			ResourceManager temp = new ResourceManager("Flight.Split.into.Sections.For.Faster.Lo" +
					"ading.In.Memory.AiEfis.Resources", typeof(LocalizedText).Assembly);
			resourceMan = temp;
		}
		return resourceMan;
	}
	internal static CultureInfo GetCulture()
	{
		return resourceCulture;
	}
	internal static void SetCulture(CultureInfo value)
	{
		resourceCulture = value;
	}
}
