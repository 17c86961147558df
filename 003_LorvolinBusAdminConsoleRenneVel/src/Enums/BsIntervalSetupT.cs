using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// ベストショット 保存取得ギャップのid列挙型
    /// </summary>
    public enum BsIntervalSetupT
    {
        /// <summary>
        /// 1秒
        /// </summary>
        [Common.Enum("0", StringResourceIds.eBsIntervalSetup_0, CameraTypeT.All_Camera, new[] { CgiReqT.bs_interval_human, CgiReqT.bs_interval_face })]
        BsIntervalSetup_0,
        /// <summary>
        /// 1.5秒
        /// </summary>
        [Common.Enum("1", StringResourceIds.eBsIntervalSetup_1, CameraTypeT.All_Camera, new[] { CgiReqT.bs_interval_human, CgiReqT.bs_interval_face })]
        BsIntervalSetup_1,
        /// <summary>
        /// 2秒
        /// </summary>
        [Common.Enum("2", StringResourceIds.eBsIntervalSetup_2, CameraTypeT.All_Camera, new[] { CgiReqT.bs_interval_human, CgiReqT.bs_interval_face })]
        BsIntervalSetup_2,
    }
}
