/*
 * Lists the three string values of CgiReqT.ScdArea, "small", "middle" and "large", with tStrIDs
 * 63001 to 63003 in the same order.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The integer values run from 0 to 2 in declaration order. Each string is a word equal to its
    /// member name, not a number.
    /// </summary>
    public enum ScdAreaT
    {
        [Enum("small", tStrID: 63001, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdArea })]
        small,

        [Enum("middle", tStrID: 63002, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdArea })]
        middle,

        [Enum("large", tStrID: 63003, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdArea })]
        large,
    }
}
