namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;
    
    
    /// <summary>
    /// The almrectime.
    /// </summary>
    public enum AlmRecTimeT
    {
        /// <summary>
        /// The almrectime10.
        /// </summary>
        [Enum(value:"10", languagekey:61511, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_10 = 0, // 0x00000000

        /// <summary>
        /// The almrectime20.
        /// </summary>
        [Enum(value:"20", languagekey:61512, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_20 = 1, // 0x00000001

        /// <summary>
        /// The almrectime30.
        /// </summary>
        [Enum(value:"30", languagekey:61513, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_30 = 2, // 0x00000002

        /// <summary>
        /// The almrectime40.
        /// </summary>
        [Enum(value:"40", languagekey:61514, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_40 = 3, // 0x00000003

        /// <summary>
        /// The almrectime50.
        /// </summary>
        [Enum(value:"50", languagekey:61515, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_50 = 4, // 0x00000004

        /// <summary>
        /// The almrectime60.
        /// </summary>
        [Enum(value:"60", languagekey:61516, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_60 = 5, // 0x00000005

        /// <summary>
        /// The almrectime120.
        /// </summary>
        [Enum(value:"120", languagekey:61517, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_120 = 6, // 0x00000006

        /// <summary>
        /// The almrectime180.
        /// </summary>
        [Enum(value:"180", languagekey:61518, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_180 = 7, // 0x00000007

        /// <summary>
        /// The almrectime240.
        /// </summary>
        [Enum(value:"240", languagekey:61519, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_240 = 8, // 0x00000008

        /// <summary>
        /// The almrectime300.
        /// </summary>
        [Enum(value:"300", languagekey:61520, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alm_rec_time })]
        AlmRecTime_300 = 9, // 0x00000009
    }
}
