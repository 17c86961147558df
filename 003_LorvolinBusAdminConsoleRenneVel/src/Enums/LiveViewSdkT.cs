namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    // Settings and codes LiveControl passes to the camera view (AxipropsapionvifCtrl) and to the
    // wording table. Written from the callers; the camera SDK's numbering is not in
    // the first commit.

    /// <summary>Device family of the camera view's connection.</summary>
    public enum DeviceTypeT
    {
        T_SERIAL_NEBULA = 1,
    }

    /// <summary>Internet (NAT traversal) mode of the camera view's connection.</summary>
    public enum EInternetMode
    {
        INTERNET_MODE_NO_USE = 0,
    }

    /// <summary>PlayControl operations.</summary>
    public enum EpControl
    {
        pcontrolOpStop = 0,
    }

    /// <summary>Wording ids of the live view's messages (unknown: -1, shown as no text).</summary>
    public enum EcMessageCode
    {
        CpErrMsgStreamInfoFail = -1,
    }
}
