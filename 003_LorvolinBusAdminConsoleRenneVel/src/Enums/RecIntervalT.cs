/*
 * Lists the four string values of CgiReqT.CommonSet_rec_interval. The attribute on each one limits
 * it to CameraTypeT.AI_360Degree_Camera.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Each member's integer value is its place in declaration order (0 to 3), not the number in
    /// its string. For example, RecInterval_720 is 2 and carries "720".
    /// </summary>
    public enum RecIntervalT
    {
        [Enum("15",tStrID: 85130, 
            arrCameraTypes: CameraTypeT.AI_360Degree_Camera, 
            arrCgiReqEnums: new []{ CgiReqT.CommonSet_rec_interval }
            )]
        RecInterval_15,

        [Enum("60", tStrID: 85131, 
            arrCameraTypes: CameraTypeT.AI_360Degree_Camera, 
            arrCgiReqEnums: new[] { CgiReqT.CommonSet_rec_interval }
            )]
        RecInterval_60,

        [Enum("720", tStrID: 85132, 
            arrCameraTypes: CameraTypeT.AI_360Degree_Camera, 
            arrCgiReqEnums: new[] { CgiReqT.CommonSet_rec_interval }
            )]
        RecInterval_720,

        [Enum("1440", tStrID: 85133, 
            arrCameraTypes: CameraTypeT.AI_360Degree_Camera, 
            arrCgiReqEnums: new[] { CgiReqT.CommonSet_rec_interval }
            )]
        RecInterval_1440,
    }
}
