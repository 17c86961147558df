using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 白黒切り換え のid列挙型
    /// </summary>
    public enum BlackWhiteT
    {
        /// <summary>
        /// 手動（カラー）
        /// </summary>
        [Common.Enum("off", StringResourceIds.eOff, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        Off = 0,
        /// <summary>
        /// 手動（白黒）
        /// </summary>
        [Common.Enum("on", StringResourceIds.eBlackWhiteOn, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        On = 1,
        /// <summary>
        /// 手動（白黒＋赤外線消灯）
        /// </summary>
        [Common.Enum("on", StringResourceIds.eBlackWhiteOnIRLightOff, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        OnIRLightOff = 2,
        /// <summary>
        /// 手動（白黒＋赤外線）
        /// </summary>
        [Common.Enum("on_ir", StringResourceIds.eBlackWhiteOnIRLightOn, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        OnIRLightOn = 3,
        /// <summary>
        /// 自動（自動判定）
        /// </summary>
        [Common.Enum("auto1", StringResourceIds.eBlackWhiteAuto, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        Auto = 4,
        /// <summary>
        /// 自動（通常）
        /// </summary>
        [Common.Enum("auto1", StringResourceIds.eBlackWhiteAuto1, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        Auto1Normal = 5,
        /// <summary>
        /// 自動（白黒＋赤外線消灯）
        /// </summary>
        [Common.Enum("auto1", StringResourceIds.eBlackWhiteAuto1IRLightOff, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        Auto1IRLightOff = 6,
        /// <summary>
        /// 自動（白黒＋赤外線）（自動判定）
        /// </summary>
        [Common.Enum("auto2", StringResourceIds.eBlackWhiteAuto2IRLight, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        Auto2IRLight = 7,
        /// <summary>
        /// 自動（白黒＋赤外線）（通常）
        /// </summary>
        [Common.Enum("auto2", StringResourceIds.eBlackWhiteAuto2, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        Auto2IRLightOn = 8,
        /// <summary>
        /// 自動（通常２）（自動判定）
        /// </summary>
        [Common.Enum("auto3", StringResourceIds.eBlackWhiteAuto3, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white, CgiReqT.Black_white_CH2, CgiReqT.Black_white_CH3, CgiReqT.Black_white_CH4 })]
        Auto3 = 9,
    }
}
