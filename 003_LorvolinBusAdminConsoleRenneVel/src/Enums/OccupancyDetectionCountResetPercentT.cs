/*
 * Six values from "50" to "100" in steps of ten, each for All_Camera and the
 * count_stop_num_percent key, numbered 84836 to 84841 in member order.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //5552_25_10_混雑状況検知設定_リセット割合
    /// <summary>
    /// 5552_25_10_混雑状況検知設定_リセット割合
    /// </summary>
    /// <remarks>
    /// 条件
    ///     全部
    /// 内容
    ///     通常通り
    /// アプリケーション固有の役割
    ///     該当なし
    /// センサー仕様値の取得元
    ///     なし
    /// 起動タイミング
    ///     最初から
    /// </remarks>
    public enum OccupancyDetectionCountResetPercentT
    {
        /// <summary>
        /// Underlying values run 0 to 5 while the strings run 50 to 100, so value = (percent − 50)
        /// / 10; OccupancyDetectionCountResetPercent_80 is 3 with "80", and casting a percent
        /// straight to the enum does not reach the matching member.
        /// </summary>
        [Enum("50", 84836, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.count_stop_num_percent })]
        OccupancyDetectionCountResetPercent_50,
        [Enum("60", 84837, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.count_stop_num_percent })]
        OccupancyDetectionCountResetPercent_60,
        [Enum("70", 84838, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.count_stop_num_percent })]
        OccupancyDetectionCountResetPercent_70,
        [Enum("80", 84839, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.count_stop_num_percent })]
        OccupancyDetectionCountResetPercent_80,
        [Enum("90", 84840, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.count_stop_num_percent })]
        OccupancyDetectionCountResetPercent_90,
        [Enum("100", 84841, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.count_stop_num_percent })]
        OccupancyDetectionCountResetPercent_100
    }
}
