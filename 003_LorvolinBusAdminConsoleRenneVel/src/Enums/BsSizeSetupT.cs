using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// ベストショット 切り出しサイズのid列挙型
    /// </summary>
    public enum BsSizeSetupT
    {
        /// <summary>
        /// 顔サイズ
        /// </summary>
        [Common.Enum("0", StringResourceIds.eBsSizeSetup_0, CameraTypeT.All_Camera, new[] { CgiReqT.bs_size })]
        BsSizeSetup_0,
        /// <summary>
        /// ひとサイズ
        /// </summary>
        [Common.Enum("1", StringResourceIds.eBsSizeSetup_1, CameraTypeT.All_Camera, new[] { CgiReqT.bs_size })]
        BsSizeSetup_1,
    }
}
