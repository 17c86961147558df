/*
 * Lists the two string values "0" and "1" of CgiReqT.CommonSet_rec_heatmap_jpeg_switch, for
 * CameraTypeT.AI_360Degree_Camera only. Each member's integer value equals its string.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum Rec_Heatmap_Jpeg_SwithT
    {
        [Enum("0",tStrID: 85136, 
            arrCameraTypes: CameraTypeT.AI_360Degree_Camera, 
            arrCgiReqEnums: new[] { CgiReqT.CommonSet_rec_heatmap_jpeg_switch })]
        Rec_Heatmap_Jpeg_Swith_0,

        [Enum("1", tStrID: 85137, 
            arrCameraTypes: CameraTypeT.AI_360Degree_Camera, 
            arrCgiReqEnums: new[] { CgiReqT.CommonSet_rec_heatmap_jpeg_switch }
            )]
        Rec_Heatmap_Jpeg_Swith_1,
    }
}
