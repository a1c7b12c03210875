// Stand-in: namespaces of the product library that the samples import and use nothing from.
// Each holds one internal placeholder so that the using directives compile.
namespace GarteTo.Framework.ORM
{
    internal static class NamespacePlaceholder { }
}

namespace GarteTo.Framework.Licensing
{
    internal static class NamespacePlaceholder { }
}

namespace GarteTo.Framework.Chart.ColorScheme
{
    internal static class NamespacePlaceholder { }
}

namespace GarteTo.Reporting.Rendering
{
    internal static class NamespacePlaceholder { }
}
