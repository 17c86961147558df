using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 白黒切り換え コントラスト感度のid列挙型
    /// </summary>
    public enum BWLevelT
    {
        /// <summary>
        /// 高
        /// </summary>
        [Common.Enum("high", StringResourceIds.eBlackWhiteLevelHigh, CameraTypeT.AI_X_Camera, new[] { CgiReqT.AI_Black_white_level })]
        high,
        /// <summary>
        /// 低
        /// </summary>
        [Common.Enum("low", StringResourceIds.eBlackWhiteLevelLow, CameraTypeT.AI_X_Camera, new[] { CgiReqT.AI_Black_white_level })]
        low,
    }
}
