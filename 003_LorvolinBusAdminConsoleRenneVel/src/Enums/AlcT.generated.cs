namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;
    
    
    /// <summary>
    /// The shutter speed for fixed shutter (for SC parameter use).
    /// </summary>
    public enum AlcT
    {
        /// <summary>
        /// The alc1_25.
        /// </summary>
        [Enum(value:"1_25", languagekey:62060, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_25 = 0, // 0x00000000

        /// <summary>
        /// The alc1_30.
        /// </summary>
        [Enum(value:"1_30", languagekey:62061, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_30 = 1, // 0x00000001

        /// <summary>
        /// The alc3_100.
        /// </summary>
        [Enum(value:"3_100", languagekey:62062, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_3_100 = 2, // 0x00000002

        /// <summary>
        /// The alc3_120.
        /// </summary>
        [Enum(value:"3_120", languagekey:62063, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_3_120 = 3, // 0x00000003

        /// <summary>
        /// The alc2_100.
        /// </summary>
        [Enum(value:"2_100", languagekey:62064, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_2_100 = 4, // 0x00000004

        /// <summary>
        /// The alc2_120.
        /// </summary>
        [Enum(value:"2_120", languagekey:62065, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_2_120 = 5, // 0x00000005

        /// <summary>
        /// The alc1_100.
        /// </summary>
        [Enum(value:"1_100", languagekey:62066, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_100 = 6, // 0x00000006

        /// <summary>
        /// The alc1_120.
        /// </summary>
        [Enum(value:"1_120", languagekey:62067, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_120 = 7, // 0x00000007

        /// <summary>
        /// The alc1_250.
        /// </summary>
        [Enum(value:"1_250", languagekey:62068, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_250 = 8, // 0x00000008

        /// <summary>
        /// The alc1_500.
        /// </summary>
        [Enum(value:"1_500", languagekey:62069, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_500 = 9, // 0x00000009

        /// <summary>
        /// The alc1_1000.
        /// </summary>
        [Enum(value:"1_1000", languagekey:62070, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_1000 = 10, // 0x0000000A

        /// <summary>
        /// The alc1_2000.
        /// </summary>
        [Enum(value:"1_2000", languagekey:62071, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_2000 = 11, // 0x0000000B

        /// <summary>
        /// The alc1_4000.
        /// </summary>
        [Enum(value:"1_4000", languagekey:62072, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_4000 = 12, // 0x0000000C

        /// <summary>
        /// The alc1_10000.
        /// </summary>
        [Enum(value:"1_10000", languagekey:62073, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_10000 = 13, // 0x0000000D

        /// <summary>
        /// The alc1_50.
        /// </summary>
        [Enum(value:"2_100", languagekey:62074, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_50 = 14, // 0x0000000E

        /// <summary>
        /// The alc1_60.
        /// </summary>
        [Enum(value:"2_120", languagekey:62075, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Shutter, CgiReqT.Shutter_CH2, CgiReqT.Shutter_CH3, CgiReqT.Shutter_CH4 })]
        Alc_1_60 = 15, // 0x0000000F
    }
}
