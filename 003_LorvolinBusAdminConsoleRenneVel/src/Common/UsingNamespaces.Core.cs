// Files of CgiParam/, Common/ and Data/ carry "using" lines for these namespaces, which hold no
// types in this program. Declaring them lets those using lines compile.
namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel.Utility
{
}

namespace Lorvolin.Bus.AdminConsole.Common.ExtensionMethods
{
}

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
}

namespace Lorvolin.Bus.AdminConsole.RenneVel.Message
{
}

namespace Lorvolin.Bus.AdminConsole.RenneVel.Views
{
}

namespace AcProtocol.Cgi
{
}

namespace AcWpfControl.Controls
{
}
