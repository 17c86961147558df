/*
 * Two object kinds open to every camera type, with empty request arrays and strings equal to their
 * numeric values, so Human is "0" and Vehicle is "1".
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// DetectionObjectT
    /// </summary>
    public enum DetectionObjectT
    {
        [Enum("0", 80001, CameraTypeT.All_Camera, new CgiReqT[] { })]
        DetectionObject_Human = 0,
        [Enum("1", 80003, CameraTypeT.All_Camera, new CgiReqT[] { })]
        DetectionObject_Vehicle = 1
    }
}
