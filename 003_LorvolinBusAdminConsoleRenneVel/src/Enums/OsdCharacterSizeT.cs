/*
 * Five choices for the OSDSIZE key and four camera types, numbered 61015 to 61019 in member order.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum OsdCharacterSizeT
    {
        /// <summary>
        /// The strings mix "50" and "75" with "small", "middle" and "large", so the set cannot be
        /// read as one number range; underlying values are 0 to 4 by position, e.g. small is 2.
        /// </summary>
        [Enum("50", 61015, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.OSDSIZE })]
        OsdCharacterSize_50,
        [Enum("75", 61016, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.OSDSIZE })]
        OsdCharacterSize_75,
        [Enum("small", 61017, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.OSDSIZE })]
        small,
        [Enum("middle", 61018, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.OSDSIZE })]
        middle,
        [Enum("large", 61019, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.OSDSIZE })]
        large
    }
}
