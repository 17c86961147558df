namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;
    
    
    /// <summary>
    /// The shutter.
    /// </summary>
    public enum AlcElcT
    {
        /// <summary>
        /// The shutter.
        /// </summary>
        [Enum(value:"shutter", languagekey:62053, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alc_elc, CgiReqT.Alc_elc_CH2, CgiReqT.Alc_elc_CH3, CgiReqT.Alc_elc_CH4 })]
        shutter = 0, // 0x00000000

        /// <summary>
        /// The flickeress.
        /// </summary>
        [Enum(value:"flickeress", languagekey:62054, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alc_elc, CgiReqT.Alc_elc_CH2, CgiReqT.Alc_elc_CH3, CgiReqT.Alc_elc_CH4 })]
        flickeress = 1, // 0x00000001

        /// <summary>
        /// The flickeress_60.
        /// </summary>
        [Enum(value:"flickeress_60", languagekey:62055, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alc_elc, CgiReqT.Alc_elc_CH2, CgiReqT.Alc_elc_CH3, CgiReqT.Alc_elc_CH4 })]
        flickeress_60 = 2, // 0x00000002

        /// <summary>
        /// The elc.
        /// </summary>
        [Enum(value:"elc", languagekey:62056, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alc_elc, CgiReqT.Alc_elc_CH2, CgiReqT.Alc_elc_CH3, CgiReqT.Alc_elc_CH4 })]
        elc = 3, // 0x00000003

        /// <summary>
        /// The alc.
        /// </summary>
        [Enum(value:"alc", languagekey:62057, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alc_elc, CgiReqT.Alc_elc_CH2, CgiReqT.Alc_elc_CH3, CgiReqT.Alc_elc_CH4 })]
        alc = 4, // 0x00000004
    }
}
