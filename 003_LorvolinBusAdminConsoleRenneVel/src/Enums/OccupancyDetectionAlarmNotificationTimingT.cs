/*
 * Two choices, "0" and "1", valid for All_Camera and bound to two keys at once,
 * alarm_notification_timing and alarm_notification_timing_360Degree.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //5753_25_10_混雑状況検知機能_アラーム通知タイミング
    /// <summary>
    /// 5753_25_10_混雑状況検知機能_アラーム通知タイミング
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
    public enum OccupancyDetectionAlarmNotificationTimingT
    {
        /// <summary>
        /// Here the string matches the underlying value, 0 for the first member and 1 for the
        /// second, and both members name the same two keys, so one list covers both.
        /// </summary>
        [Enum("0", 84846, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.alarm_notification_timing, CgiReqT.alarm_notification_timing_360Degree })]
        OccupancyDetectionAlarmNotificationTiming_0,
        [Enum("1", 84847, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.alarm_notification_timing, CgiReqT.alarm_notification_timing_360Degree })]
        OccupancyDetectionAlarmNotificationTiming_1
    }
}
