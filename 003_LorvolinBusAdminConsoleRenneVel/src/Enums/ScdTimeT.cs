/*
 * Lists the five string values of CgiReqT.ScdTime, "3", "5", "10", "30" and "60", with tStrIDs
 * 63010 to 63014 in the same order.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The integer values are the declaration positions 0 to 4 and do not equal the strings. For
    /// example, ScdTime_30 carries "30" but casting it to int gives 3.
    /// </summary>
    public enum ScdTimeT
    {
        /// <summary>
        /// ScdTime_3 has integer 0, so default(ScdTimeT) and an unset field of this type both mean
        /// ScdTime_3.
        /// </summary>
        [Enum("3",tStrID: 63010, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdTime })]
        ScdTime_3,

        [Enum("5",tStrID: 63011, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdTime })]
        ScdTime_5,

        [Enum("10",tStrID: 63012, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdTime })]
        ScdTime_10,

        [Enum("30",tStrID: 63013, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdTime })]
        ScdTime_30,

        [Enum("60",tStrID: 63014,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.ScdTime })]
        ScdTime_60,
    }
}
