using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// Occupancy detection page of the 360-degree camera (SettingPage_AI_Occupancy_Detection360Degree):
    /// the occupancy page's areas, settings and adam.cgi read and write, marked as a 360-degree
    /// page so the image-mode and menu checks treat it with the other 360-degree AI pages.
    /// </summary>
    public class AI_OccupancyDetection360DegreePageViewModel : AI_OccupancyDetectionPageViewModel, IAI360Degree
    {
        public AI_OccupancyDetection360DegreePageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }
    }
}
