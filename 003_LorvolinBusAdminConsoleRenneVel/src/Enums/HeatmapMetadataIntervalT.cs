/*
 * Three heatmap map intervals, with codes "1", "5" and "15", each tagged for AI_360Degree_Camera
 * only and listed under the single request Heatmap_map_interval.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum HeatmapMetadataIntervalT
    {
        [Enum("1", R.HEATMAP_MAP_1_SECOND, CameraTypeT.AI_360Degree_Camera, CgiReqT.Heatmap_map_interval)] HeatmapMetadataInterval_1,
        [Enum("5", R.HEATMAP_MAP_5_SECOND, CameraTypeT.AI_360Degree_Camera, CgiReqT.Heatmap_map_interval)] HeatmapMetadataInterval_5,
        [Enum("15", R.HEATMAP_MAP_15_SECOND, CameraTypeT.AI_360Degree_Camera, CgiReqT.Heatmap_map_interval)] HeatmapMetadataInterval_15,
    }
}
