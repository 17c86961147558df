/*
 * Two choices for the Resolution key, whose strings match the member names, numbered 60518 and
 * 60519.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MlPictSizeT
    {
        [Enum("jpeg", 60518, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Resolution })]
        jpeg,
        /// <summary>
        /// Unlike jpeg, jpeg_2 leaves Next_Multi_Camera out of its camera set.
        /// </summary>
        [Enum("jpeg_2", 60519, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Resolution })]
        jpeg_2
    }
}
