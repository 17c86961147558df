/*
 * Two types numbered from 1, not 0, with matching strings and empty request arrays. As a result,
 * default(DetectionTypeT) is 0 and names neither member.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DetectionTypeT
    {
        [Enum("1", 80206, CameraTypeT.All_Camera, new CgiReqT[] { })]
        DetectionType1 = 1,

        [Enum("2", 80207, CameraTypeT.All_Camera, new CgiReqT[] { })]
        DetectionType2 = 2
    }
}
