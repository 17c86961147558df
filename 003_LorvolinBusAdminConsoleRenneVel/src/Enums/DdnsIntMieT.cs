/*
 * Eight interval choices whose attribute strings run from 10 to 60 in steps of ten, then 360 and
 * 1440, while the numeric values run from 0 to 7. The string and the value therefore differ for
 * every member: DdnsIntMie_360, for example, is 6. Each attribute names the same four camera flags
 * and the same two requests, DDINT and MIE_ACCESS.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

/// <summary>
/// DdnsIntMieT
/// </summary>
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DdnsIntMieT
    {
        /// <summary>
        /// The suffix in each member name copies the attribute string and not the numeric value, so
        /// a cast of this member to int gives 0, not 10.
        /// </summary>
        [Enum("10", 63717, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.DDINT, CgiReqT.MIE_ACCESS })]
        DdnsIntMie_10 = 0,
        /// <summary>
        /// 20Minutes
        /// </summary>
        [Enum("20", 63718, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.DDINT, CgiReqT.MIE_ACCESS })]
        DdnsIntMie_20 = 1,

        [Enum("30", 63719, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.DDINT, CgiReqT.MIE_ACCESS })]
        DdnsIntMie_30 = 2,

        [Enum("40", 63720, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.DDINT, CgiReqT.MIE_ACCESS })]
        DdnsIntMie_40 = 3,

        [Enum("50", 63721, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.DDINT, CgiReqT.MIE_ACCESS })]
        DdnsIntMie_50 = 4,

        [Enum("60", 63722, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.DDINT, CgiReqT.MIE_ACCESS })]
        DdnsIntMie_60 = 5,

        /// <summary>
        /// After "60" the strings jump to "360" and then "1440", so the choices are not evenly
        /// spaced past this point.
        /// </summary>
        [Enum("360", 63723, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.DDINT, CgiReqT.MIE_ACCESS })]
        DdnsIntMie_360 = 6,

        [Enum("1440", 63724, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.DDINT, CgiReqT.MIE_ACCESS })]
        DdnsIntMie_1440 = 7
    }
}
