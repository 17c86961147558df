using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Represents possible values for privacy masking state.
    /// </summary>
    public enum PriArbiStateEnableT
    {
        /// <summary>
        /// Inactive privacy masking state.
        /// </summary>
        [Enum("off",tStrID: 60501,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[]
            {
                CgiReqT.PrvAreaMode1, CgiReqT.PrvAreaMode2, CgiReqT.PrvAreaMode3, CgiReqT.PrvAreaMode4, CgiReqT.PrvAreaMode5, CgiReqT.PrvAreaMode6, CgiReqT.PrvAreaMode7, CgiReqT.PrvAreaMode8,
                CgiReqT.PrvAreaMode1_CH2,CgiReqT.PrvAreaMode2_CH2,CgiReqT.PrvAreaMode3_CH2,CgiReqT.PrvAreaMode4_CH2,CgiReqT.PrvAreaMode5_CH2,CgiReqT.PrvAreaMode6_CH2,CgiReqT.PrvAreaMode7_CH2,CgiReqT.PrvAreaMode8_CH2,
                CgiReqT.PrvAreaMode1_CH3,CgiReqT.PrvAreaMode2_CH3,CgiReqT.PrvAreaMode3_CH3,CgiReqT.PrvAreaMode4_CH3,CgiReqT.PrvAreaMode5_CH3,CgiReqT.PrvAreaMode6_CH3,CgiReqT.PrvAreaMode7_CH3,CgiReqT.PrvAreaMode8_CH3,
                CgiReqT.PrvAreaMode1_CH4,CgiReqT.PrvAreaMode2_CH4,CgiReqT.PrvAreaMode3_CH4,CgiReqT.PrvAreaMode4_CH4,CgiReqT.PrvAreaMode5_CH4,CgiReqT.PrvAreaMode6_CH4,CgiReqT.PrvAreaMode7_CH4,CgiReqT.PrvAreaMode8_CH4,
            })]
        off,
        /// <summary>
        /// Active privacy masking state.
        /// </summary>
        [Enum("mask", tStrID: 60502, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] 
            { 
                CgiReqT.PrvAreaMode1, CgiReqT.PrvAreaMode2, CgiReqT.PrvAreaMode3, CgiReqT.PrvAreaMode4, CgiReqT.PrvAreaMode5, CgiReqT.PrvAreaMode6, CgiReqT.PrvAreaMode7, CgiReqT.PrvAreaMode8,
                CgiReqT.PrvAreaMode1_CH2,CgiReqT.PrvAreaMode2_CH2,CgiReqT.PrvAreaMode3_CH2,CgiReqT.PrvAreaMode4_CH2,CgiReqT.PrvAreaMode5_CH2,CgiReqT.PrvAreaMode6_CH2,CgiReqT.PrvAreaMode7_CH2,CgiReqT.PrvAreaMode8_CH2,
                CgiReqT.PrvAreaMode1_CH3,CgiReqT.PrvAreaMode2_CH3,CgiReqT.PrvAreaMode3_CH3,CgiReqT.PrvAreaMode4_CH3,CgiReqT.PrvAreaMode5_CH3,CgiReqT.PrvAreaMode6_CH3,CgiReqT.PrvAreaMode7_CH3,CgiReqT.PrvAreaMode8_CH3,
                CgiReqT.PrvAreaMode1_CH4,CgiReqT.PrvAreaMode2_CH4,CgiReqT.PrvAreaMode3_CH4,CgiReqT.PrvAreaMode4_CH4,CgiReqT.PrvAreaMode5_CH4,CgiReqT.PrvAreaMode6_CH4,CgiReqT.PrvAreaMode7_CH4,CgiReqT.PrvAreaMode8_CH4,
            })]
        mask,
    }
}
