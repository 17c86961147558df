using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //7483_25_12_人物／車両検知結果表示数
    //3921_25_11_人物／車両検知結果表示数

    /// <summary>
    /// 7483_25_12_人物／車両検知結果表示数
    /// </summary>
    /// <remarks>
    /// 条件
    ///     センサー仕様値：
    ///         アプリケーション中
    /// 内容
    ///     下部のラジオボタンのラベルを切替
    ///     
    ///     センサー仕様値を増やした際の作業
    ///         list_max_detect_num_setup、object_detection_view_limitに
    ///         新たにリソースIDを採番し、enumを増やす。
    ///         [データ取得仕様書.xlsx]→MaxDetectNumSetupT.cs(object_detection_view_limit)
    /// 起動タイミング
    ///     最初から
    /// </remarks>

    /// <summary>
    /// 3921_25_11_人物／車両検知結果表示数
    /// </summary>
    /// <remarks>
    /// 条件
    ///     全部
    /// 内容
    ///     下部のラジオボタンのラベルを切替
    ///     
    ///     センサー仕様値を増やした際の作業
    ///         list_max_detect_num_setup、object_detection_view_limitに
    ///         新たにリソースIDを採番し、enumを増やす。
    ///         [データ取得仕様書.xlsx]→MaxDetectNumSetupT.cs(object_detection_view_limit)
    /// 起動タイミング
    ///     最初から
    /// </remarks>
    public enum MaxDetectNumSetupT
    {
        /// <summary>
        /// The explicit zero pins the numbering; members follow in order, so the underlying numbers
        /// match the value strings "0" to "3". A new sensor value needs a new text id and a new
        /// member.
        /// </summary>
        [Enum("0", 81847, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.max_detect_num_human, CgiReqT.max_detect_num_vehicle })]
        MaxDetectNumSetup_0 = 0,
        [Enum("1", 81848, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.max_detect_num_human, CgiReqT.max_detect_num_vehicle })]
        MaxDetectNumSetup_1,
        [Enum("2", 81849, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.max_detect_num_human, CgiReqT.max_detect_num_vehicle })]
        MaxDetectNumSetup_2,
        [Enum("3", 81850, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.max_detect_num_human, CgiReqT.max_detect_num_vehicle })]
        MaxDetectNumSetup_3
    }
}
