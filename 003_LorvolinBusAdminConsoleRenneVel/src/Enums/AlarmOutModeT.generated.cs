namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;
    
    
    /// <summary>
    /// The alarmoutmode.
    /// </summary>
    public enum AlarmOutModeT
    {
        /// <summary>
        /// The alarmoutmodeopen.
        /// </summary>
        [Enum(value:"open", languagekey:62798, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alarm_OutMode })]
        open = 0, // 0x00000000

        /// <summary>
        /// The alarmoutmodeclose.
        /// </summary>
        [Enum(value:"close", languagekey:62799, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.Alarm_OutMode })]
        close = 1, // 0x00000001
    }
}
