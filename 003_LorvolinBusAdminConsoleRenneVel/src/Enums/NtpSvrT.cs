/*
 * Two choices, "0" and "1", for the Ntp_addr_dhcp key, numbered 61240 and 61241 and limited to the
 * same four camera types as the other enums here.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum NtpSvrT
    {
        [Enum("0", 61240, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_addr_dhcp })]
        NtpSvr_0,
        [Enum("1", 61241, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_addr_dhcp })]
        NtpSvr_1
    }
}
