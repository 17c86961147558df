/*
 * Two choices, "0" and "1", each limited to four camera types joined with bitwise OR and both
 * bound to the single prvgrd_maskMethod key.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MaskingMethodT
    {
        [Enum("0", 81010, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.prvgrd_maskMethod })]
        MaskingMethod_0,
        [Enum("1", 81011, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.prvgrd_maskMethod })]
        MaskingMethod_1
    }
}
