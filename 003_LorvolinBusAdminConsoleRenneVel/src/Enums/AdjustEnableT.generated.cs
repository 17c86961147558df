namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;
    
    
    /// <summary>
    /// The adjustenable.
    /// </summary>
    public enum AdjustEnableT
    {
        /// <summary>
        /// The adjustenable0.
        /// </summary>
        [Enum(value:"0", languagekey:62156, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Contrast_auto, CgiReqT.Contrast_auto_CH2, CgiReqT.Contrast_auto_CH3, CgiReqT.Contrast_auto_CH4 })]
        AdjustEnable_0 = 0, // 0x00000000

        /// <summary>
        /// The adjustenable1.
        /// </summary>
        [Enum(value:"1", languagekey:60504, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Contrast_auto, CgiReqT.Contrast_auto_CH2, CgiReqT.Contrast_auto_CH3, CgiReqT.Contrast_auto_CH4 })]
        AdjustEnable_1 = 1, // 0x00000001
    }
}
