// CgiParam/CgiChannelMgr.cs carries a "using" line for this namespace, which holds no types in
// this program. Declaring it lets that using line compile.
namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel.Utility
{
}
