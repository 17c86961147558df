namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Items of the RTSP transmission-type list (video, metadata) as JpegStreamChangedBehavior
    /// compares the selected key with them. Written from its callers.
    /// </summary>
    public enum EventMsgT
    {
        映像 = 0,
        メタデータ = 1,
    }
}
