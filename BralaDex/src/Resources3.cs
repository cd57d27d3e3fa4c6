using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode()]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
internal sealed class Resources3
{

    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal Resources3()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        bool notCreated = resourceMan == null;
        ResourceManager manager;
        if (notCreated)
        {
            manager = new ResourceManager(Resources2.ox(828660821), typeof(Resources3).Assembly);
            resourceMan = manager;
        }
        ResourceManager result = resourceMan;
        return result;
    }

    internal static CultureInfo GetResourceCulture()
    {
        CultureInfo culture = resourceCulture;
        return culture;
    }

    internal static void SetResourceCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }
}
