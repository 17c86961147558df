/*
 * Lists the four string values of CgiReqT.ScdSense, with tStrIDs 63004 to 63007 that continue on
 * from ScdAreaT's 63003.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Each string equals its member name, and the integers 0 to 3 follow declaration order from
    /// "superlow" to "high". The name middle also appears in ScdAreaT, but the two are distinct
    /// enum types with different integers: 1 there and 2 here.
    /// </summary>
    public enum ScdSenseT
    {
        [Enum("superlow", tStrID: 63004, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdSense })]
        superlow,

        [Enum("low", tStrID: 63005, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdSense })]
        low,

        [Enum("middle", tStrID: 63006, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdSense })]
        middle,

        [Enum("high", tStrID: 63007, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdSense })]
        high,
    }
}
