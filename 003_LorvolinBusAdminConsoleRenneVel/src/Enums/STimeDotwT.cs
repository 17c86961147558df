/*
 * Lists the seven string values "0" to "6" shared by CgiReqT.Start_dotw and CgiReqT.End_dotw. Each
 * member carries a tStrID from 61222 to 61228, rising with its string, and the same four
 * CameraTypeT flags. The members are declared in string order starting at zero, so each integer
 * value equals its string: STimeDotw_4 is 4 and carries "4".
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Inserting or reordering members would shift the integer values from that point on, so they
    /// would no longer equal the strings that the attributes carry.
    /// </summary>
    public enum STimeDotwT
    {
        [Enum("0",tStrID: 61222, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_dotw,CgiReqT.End_dotw })]
        STimeDotw_0,

        [Enum("1", tStrID: 61223, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_dotw, CgiReqT.End_dotw })]
        STimeDotw_1,

        [Enum("2", tStrID: 61224, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_dotw, CgiReqT.End_dotw })]
        STimeDotw_2,

        [Enum("3", tStrID: 61225, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_dotw, CgiReqT.End_dotw })]
        STimeDotw_3,

        [Enum("4", tStrID: 61226, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_dotw, CgiReqT.End_dotw })]
        STimeDotw_4,

        [Enum("5", tStrID: 61227, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_dotw, CgiReqT.End_dotw })]
        STimeDotw_5,

        /// <summary>
        /// STimeDotw_6 ends the range, and no member carries a string above "6".
        /// </summary>
        [Enum("6", tStrID: 61228, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_dotw, CgiReqT.End_dotw })]
        STimeDotw_6,
    }
}
