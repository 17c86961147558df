/*
 * Six interval choices, "1", "5", "10", "15", "30" and "60", each for All_Camera and tied to eight
 * keys: interval1 to interval4 and CommonSet_interval1 to CommonSet_interval4.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //5539_25_10_混雑状況検知設定_判定周期
    //5553_25_10_混雑状況検知設定_滞留検知（判定周期）
    /// <summary>
    /// 5539_25_10_混雑状況検知設定_判定周期
    /// 5553_25_10_混雑状況検知設定_滞留検知（判定周期）
    /// 5592_25_10_混雑状況検知設定_滞留検知（共通設定（判定周期））
    /// </summary>
    /// <remarks>
    /// 条件
    ///     全部
    /// 内容
    ///     通常通り
    /// 取得元
    ///     なし
    /// アプリケーション固有の役割
    ///     配布特定
    /// 起動タイミング
    ///     最初から
    /// </remarks>
    public enum OccupancyDetectionIntervalT
    {
        /// <summary>
        /// Every member carries the same eight-key array, so one member list serves all eight keys,
        /// and adding a key means adding it to each of the six arrays.
        /// </summary>
        [Enum("1", 84820, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.interval1, CgiReqT.interval2, CgiReqT.interval3, CgiReqT.interval4, CgiReqT.CommonSet_interval1, CgiReqT.CommonSet_interval2, CgiReqT.CommonSet_interval3, CgiReqT.CommonSet_interval4 })]
        OccupancyDetectionInterval_1,
        [Enum("5", 84821, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.interval1, CgiReqT.interval2, CgiReqT.interval3, CgiReqT.interval4, CgiReqT.CommonSet_interval1, CgiReqT.CommonSet_interval2, CgiReqT.CommonSet_interval3, CgiReqT.CommonSet_interval4 })]
        OccupancyDetectionInterval_5,
        /// <summary>
        /// The strings are unevenly spaced, so the underlying value is only the list position:
        /// OccupancyDetectionInterval_10 is 2 with "10" and OccupancyDetectionInterval_60 is 5 with
        /// "60", with no formula linking the two.
        /// </summary>
        [Enum("10", 84822, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.interval1, CgiReqT.interval2, CgiReqT.interval3, CgiReqT.interval4, CgiReqT.CommonSet_interval1, CgiReqT.CommonSet_interval2, CgiReqT.CommonSet_interval3, CgiReqT.CommonSet_interval4 })]
        OccupancyDetectionInterval_10,
        [Enum("15", 84823, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.interval1, CgiReqT.interval2, CgiReqT.interval3, CgiReqT.interval4, CgiReqT.CommonSet_interval1, CgiReqT.CommonSet_interval2, CgiReqT.CommonSet_interval3, CgiReqT.CommonSet_interval4 })]
        OccupancyDetectionInterval_15,
        [Enum("30", 84824, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.interval1, CgiReqT.interval2, CgiReqT.interval3, CgiReqT.interval4, CgiReqT.CommonSet_interval1, CgiReqT.CommonSet_interval2, CgiReqT.CommonSet_interval3, CgiReqT.CommonSet_interval4 })]
        OccupancyDetectionInterval_30,
        /// <summary>
        /// Numbers run 84820 to 84825 in list order, and a choice inserted mid-list would shift
        /// every later underlying value by one.
        /// </summary>
        [Enum("60", 84825, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.interval1, CgiReqT.interval2, CgiReqT.interval3, CgiReqT.interval4, CgiReqT.CommonSet_interval1, CgiReqT.CommonSet_interval2, CgiReqT.CommonSet_interval3, CgiReqT.CommonSet_interval4 })]
        OccupancyDetectionInterval_60
    }
}
