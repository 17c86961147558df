/*
 * Five members, each tagged with an Enum attribute that holds a string from "0" to "4", a number
 * from 85353 to 85357 in member order, the AI_360Degree_Camera type and an empty CgiReqT array.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 8456_26_08_プライバシーゾーン設定ポップアップ：項目対応情報
    /// [データ取得仕様書.xlsx] MaskAreaSettingClass.cs(composite_privacy_mask2)
    /// </summary>
    public enum MaskAreaSettingShowT
    {
        /// <summary>
        /// Each member has an empty CgiReqT array, so none of them is tied to a CgiReqT key, unlike
        /// the other attributed enums here.
        /// </summary>
        [Enum("0", 85353, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { })]
        MaskAreaSettingShow_0,
        [Enum("1", 85354, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { })]
        MaskAreaSettingShow_1,
        [Enum("2", 85355, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { })]
        MaskAreaSettingShow_2,
        [Enum("3", 85356, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { })]
        MaskAreaSettingShow_3,
        [Enum("4", 85357, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { })]
        MaskAreaSettingShow_4,
    }
}
