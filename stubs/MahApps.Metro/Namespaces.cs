// Stand-in for MahApps.Metro, which NuGet does not serve here. The callers name the namespaces
// MahApps.Metro and MahApps.Metro.Controls.Dialogs only in using lines and call none of their
// members, so each holds only a marker type that lets those lines compile.
namespace MahApps.Metro
{
    internal static class NamespaceMarker
    {
    }
}

namespace MahApps.Metro.Controls.Dialogs
{
    internal static class NamespaceMarker
    {
    }
}
