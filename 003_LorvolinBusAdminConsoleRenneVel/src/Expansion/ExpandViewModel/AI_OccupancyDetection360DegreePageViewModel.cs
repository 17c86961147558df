using System;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// Occupancy detection page of the 360-degree camera (SettingPage_AI_Occupancy_Detection360Degree,
    /// built by EnlargeThumbnailViewModel when the AI 360-degree app is installed): the occupancy
    /// detection page's areas and settings, marked as a 360-degree page (IAI360Degree).
    /// </summary>
    public class AI_OccupancyDetection360DegreePageViewModel : AI_OccupancyDetectionPageViewModel, IAI360Degree
    {
        public AI_OccupancyDetection360DegreePageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }
    }
}
