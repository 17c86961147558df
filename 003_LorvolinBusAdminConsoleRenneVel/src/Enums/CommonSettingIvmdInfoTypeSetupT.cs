/*
 * Three settings limited to CameraTypeT.AI_360Degree_Camera and the single request
 * CommonSet_ivmd_info_type. Each attribute string is the member's numeric value written as text,
 * so "0" goes with 0 and "2" with 2.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// CommonSettingIvmdInfoTypeSetupT
    /// </summary>
    public enum CommonSettingIvmdInfoTypeSetupT
    {
        [Enum("0", 85125, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.CommonSet_ivmd_info_type })]
        CommonSettingIvmdInfoTypeSetup_0 = 0,
        [Enum("1", 85126, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.CommonSet_ivmd_info_type })]
        CommonSettingIvmdInfoTypeSetup_1 = 1,
        [Enum("2", 85127, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.CommonSet_ivmd_info_type })]
        CommonSettingIvmdInfoTypeSetup_2 = 2
    }
}
