namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Result of a camera-view call (PlayLive ...): 0 is success, any other value an error code
    /// that PlayLiveStatusCodeT names. Written from the callers (LiveControl).
    /// </summary>
    public enum GarsaVikApiStatusT
    {
        API_SUCCESS = 0,
    }
}
