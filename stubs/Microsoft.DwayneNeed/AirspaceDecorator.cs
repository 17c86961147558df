// Stand-in for Microsoft.DwayneNeed (WPF/Win32 interop library), which NuGet does not serve.
// Written from its callers in 003: the XAML hosts the WinForms camera view inside an
// AirspaceDecorator. Here it is a plain Decorator that shows its child; the airspace
// clipping of the real library is not reproduced.
using System.Windows.Controls;

namespace Microsoft.DwayneNeed.Interop
{
    /// <summary>Hosts one child (the camera view) and shows it.</summary>
    public class AirspaceDecorator : Decorator
    {
    }
}
