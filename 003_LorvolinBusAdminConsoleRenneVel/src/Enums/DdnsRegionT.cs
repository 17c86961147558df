/*
 * Three attributed region choices tie their strings to the Region request. The strings start at
 * "-1" while the values start at 0, so each numeric value is one more than its string:
 * DdnsRegion_1, for example, is 2.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// DdnsRegionT
    /// </summary>
    public enum DdnsRegionT
    {
        [Enum("-1", 63703, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Region })]
        DdnsRegion_Minus1 = 0,
        [Enum("0", 63704, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Region })]
        DdnsRegion_0 = 1,

        /// <summary>
        /// The member after this one has no Enum attribute, and so it has no string, camera set or
        /// request list attached.
        /// </summary>
        [Enum("1", 63705, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Region })]
        DdnsRegion_1 = 2,
        // Names the code uses besides the members above
        ddns4 = 3
    }
}
