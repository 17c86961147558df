namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;

    /// <summary>
    /// VIEWIT有効無効テーブル
    /// </summary>
    public enum ViewEnableT
    {
        /// <summary>
        /// 無効
        /// </summary>
        [Enum("0", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.OSDNAMEDISP, CgiReqT.OSDNAMEDISP_CH2, CgiReqT.OSDNAMEDISP_CH3, CgiReqT.OSDNAMEDISP_CH4)]
        ViewEnable_0 = 0,
        /// <summary>
        /// 有効
        /// </summary>
        [Enum("1", 61006, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.OSDNAMEDISP, CgiReqT.OSDNAMEDISP_CH2, CgiReqT.OSDNAMEDISP_CH3, CgiReqT.OSDNAMEDISP_CH4)]
        ViewEnable_1 = 1,
    }
}
