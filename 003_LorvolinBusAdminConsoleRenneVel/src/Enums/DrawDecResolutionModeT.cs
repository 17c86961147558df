/*
 * Two-valued switch: 0 selects NoDecResolution and 1 selects DecResolution.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawDecResolutionModeT
    {
        NoDecResolution = 0 ,
        DecResolution = 1
    }
}
