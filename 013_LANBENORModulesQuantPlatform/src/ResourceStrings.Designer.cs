[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceStrings
{
    static System.Resources.ResourceManager resourceMan;

    static System.Globalization.CultureInfo resourceCulture;

    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance",
         "CA1811:AvoidUncalledPrivateCode")]
    internal ResourceStrings()
    {
    }

    internal static System.Resources.ResourceManager GetResourceManager()
    {
        if ((resourceMan == null))
        {
            resourceMan = new System.Resources.ResourceManager("LANBENOR.Modules.QuantPlatform.o", typeof (ResourceStrings).Assembly);
        }
        return resourceMan;
    }

    internal static System.Globalization.CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }
}
