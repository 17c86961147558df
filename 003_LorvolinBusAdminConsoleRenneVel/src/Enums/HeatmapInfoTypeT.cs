/*
 * Two heatmap info types, with codes "0" and "1", each tagged for AI_360Degree_Camera only and
 * listing no CgiReqT request.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum HeatmapInfoTypeT
    {
        [Enum("0", R.Str_Heatmap_FD_People_Counter, CameraTypeT.AI_360Degree_Camera)] HeatmapInfoType_0,
        [Enum("1", R.Str_Heatmap_FD_Object, CameraTypeT.AI_360Degree_Camera)] HeatmapInfoType_1,
    }
}
