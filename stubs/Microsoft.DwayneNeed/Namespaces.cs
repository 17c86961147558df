// Stand-in for Microsoft.DwayneNeed, which NuGet does not serve. The callers in 003 name these
// namespaces only in using lines and call none of their members, so each holds only a marker
// type that lets those lines compile.
namespace Microsoft.DwayneNeed
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.DwayneNeed.ComponentModel
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.DwayneNeed.Controls
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.DwayneNeed.Win32
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.DwayneNeed.Win32.User32
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.DwayneNeed.Windows
{
    internal static class NamespaceMarker
    {
    }
}
