namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;
    
    
    /// <summary>
    /// The access level.
    /// </summary>
    public enum AccessLevelT
    {
        /// <summary>
        /// The access level1.
        /// </summary>
        [Enum(value:"1", languagekey:63305, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.AccessLevel, CgiReqT.setdata_Access_level })]
        AccessLevel_1 = 0, // 0x00000000

        /// <summary>
        /// The access level2.
        /// </summary>
        [Enum(value:"2", languagekey:63306, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.AccessLevel, CgiReqT.setdata_Access_level })]
        AccessLevel_2 = 1, // 0x00000001

        /// <summary>
        /// The access level3.
        /// </summary>
        [Enum(value:"3", languagekey:63307, cameratype:CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgireq:new CgiReqT[] { CgiReqT.AccessLevel, CgiReqT.setdata_Access_level })]
        AccessLevel_3 = 2, // 0x00000002
    }
}
