// Several files carry "using" lines for these two namespaces, which hold no types in this
// program. Declaring them lets those using lines compile.
namespace Lorvolin.Bus.AdminConsole.RenneVel.Models
{
}

namespace Lorvolin.Bus.AdminConsole.RenneVel.Services
{
}
