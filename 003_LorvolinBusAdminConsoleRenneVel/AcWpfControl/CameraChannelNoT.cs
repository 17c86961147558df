namespace Lorvolin.Bus.AdminConsole.AcWpfControl
{
    /// <summary>
    /// Camera channel of a (multi-sensor) camera. The single channels carry their channel number
    /// (Ch1 = 1 ... Ch4 = 4): the code parses the sensor count and the model's last digit into this
    /// enum, casts it to the channel number and counts Ch1..Ch4 with ++, so they stay 1..4 in a row.
    /// The files name the same channel in several spellings; those are aliases of one value.
    /// </summary>
    public enum CameraChannelNoT
    {
        UNKNOWN = -1,
        Undefined = 0,

        Ch1 = 1,
        Ch2 = 2,
        Ch3 = 3,
        Ch4 = 4,

        // Stream-only channels of the multi-sensor camera: multi view, panorama (stitch), quad view
        Multi = 5,
        Stitch = 8,
        Quad = 7,

        // Channel counts that are not a playable channel
        SIX = 6,
        TWELVE = 12,
        DEVICE_INFO = 100,

        // Channels of a multi-lens camera (handled as Ch1)
        LensCamCh1 = 21,
        LensCamCh2 = 22,

        // Other spellings of the same channels
        Default = Ch1,
        ONE = Ch1,
        CH1 = Ch1,
        CH01 = Ch1,
        Ch01 = Ch1,
        CM_CH1 = Ch1,
        CAMERA1 = Ch1,
        Channel1 = Ch1,
        ChannelNo1 = Ch1,
        CameraChannel1 = Ch1,
        CameraChannelCh1 = Ch1,
        CameraChannelCh2 = Ch2,
        CameraChannelCh3 = Ch3,
        CameraNo3 = Ch3,
        CameraChannelCh4 = Ch4,
        CH04 = Ch4,
        Channel4 = Ch4,
        ChPanorama1 = Stitch,
        ChQuad1 = Quad
    }
}
