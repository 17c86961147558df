namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;

    /// <summary>
    /// ViqsLevelT
    /// </summary>
    public enum ViqsLevelT
    {
        /// <summary>
        /// ViqsLevel_0
        /// </summary>
        [Enum("0", 62455, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_0 = 0,
        /// <summary>
        /// ViqsLevel_1
        /// </summary>
        [Enum("1", 62456, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_1 = 1,
        /// <summary>
        /// ViqsLevel_2
        /// </summary>
        [Enum("2", 62457, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_2 = 2,
        /// <summary>
        /// ViqsLevel_3
        /// </summary>
        [Enum("3", 62458, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_3 = 3,
        /// <summary>
        /// ViqsLevel_4
        /// </summary>
        [Enum("4", 62459, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_4 = 4,
        /// <summary>
        /// ViqsLevel_5
        /// </summary>
        [Enum("5", 62460, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_5 = 5,
        /// <summary>
        /// ViqsLevel_6
        /// </summary>
        [Enum("6", 62461, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_6 = 6,
        /// <summary>
        /// ViqsLevel_7
        /// </summary>
        [Enum("7", 62462, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_7 = 7,
        /// <summary>
        /// ViqsLevel_8
        /// </summary>
        [Enum("8", 62463, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_8 = 8,
        /// <summary>
        /// ViqsLevel_9
        /// </summary>
        [Enum("9", 62464, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.ViqsLevel, CgiReqT.ViqsLevel_CH2, CgiReqT.ViqsLevel_CH3, CgiReqT.ViqsLevel_CH4)]
        ViqsLevel_9 = 9,
    }
}
