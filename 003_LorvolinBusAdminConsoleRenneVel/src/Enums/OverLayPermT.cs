/*
 * Two choices, "0" and "1", for the Transparent key and its CH2 to CH4 keys, on a three-camera set
 * that leaves out AI_X_Camera.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum OverLayPermT
    {
        [Enum("0", 61614, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Transparent, CgiReqT.Transparent_CH2, CgiReqT.Transparent_CH3, CgiReqT.Transparent_CH4 })]
        OverLayPerm_0,
        /// <summary>
        /// Here "1" carries 61613, one below the 61614 of "0", so the numbers run opposite to
        /// member order.
        /// </summary>
        [Enum("1", 61613, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Transparent, CgiReqT.Transparent_CH2, CgiReqT.Transparent_CH3, CgiReqT.Transparent_CH4 })]
        OverLayPerm_1
    }
}
