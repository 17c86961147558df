/*
 * Two choices, "0" and "1", for AI_360Degree_Camera only, and both members carry the same pair of
 * keys, Info_interval_LineCount and Info_interval_360Degree.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 5716_25_09_360度対応：更新間隔
    /// </summary>
    /// <remarks>
    /// 条件
    ///     対象カメラ：360度
    /// 内容
    ///     下部ラジオボタンのテキスト変更
    /// </remarks>
    public enum MetadataTransmissionIntervalT
    {
        /// <summary>
        /// Both members share one key array, so a key added to one member's array and left off the
        /// other would split the pair.
        /// </summary>
        [Enum("0", 85020, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Info_interval_LineCount, CgiReqT.Info_interval_360Degree })]
        MetadataTransmissionInterval_0,
        [Enum("1", 85021, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Info_interval_LineCount, CgiReqT.Info_interval_360Degree })]
        MetadataTransmissionInterval_1
    }
}
