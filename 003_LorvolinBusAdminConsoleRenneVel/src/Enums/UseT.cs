/*
 * Off/on choice with codes "0" and "1", for all camera types; both members list the same six
 * request types in their cgi array.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum UseT
    {
        [Enum("0", 60587, CameraTypeT.All_Camera, cgi:new[] { CgiReqT.Sdcard, CgiReqT.Cmd_alarm, CgiReqT.CommonSetting_info_switch,
            CgiReqT.CommonSetting_area_switch, CgiReqT.CommonSetting_map_switch, CgiReqT.CommonSetting_alm_switch })]
        Use_0,//不使用

        /// <summary>
        /// Numbers run downward here: Use_1 carries 60586, one below the 60587 of Use_0.
        /// </summary>
        [Enum("1",60586, CameraTypeT.All_Camera, cgi:new[] { CgiReqT.Sdcard, CgiReqT.Cmd_alarm, CgiReqT.CommonSetting_info_switch,
            CgiReqT.CommonSetting_area_switch, CgiReqT.CommonSetting_map_switch, CgiReqT.CommonSetting_alm_switch })]
        Use_1, //使用
    }
}
