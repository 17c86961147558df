/*
 * Two concrete human best-shot pages that differ only in IsShowCameraSet: the OnlyExpand page
 * clears it and the All page sets it, after the shared constructor has run.
 */
using System;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public class AI_HumanBestShot_OnlyExpand_PageViewModel : AI_HumanBestShotPageViewModel
    {
        public AI_HumanBestShot_OnlyExpand_PageViewModel(
            EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            // The constructor body runs after the base constructor, so this value overrides
            // whatever the base set.
            IsShowCameraSet = false;
        }
    }

    public class AI_HumanBestShot_All_PageViewModel : AI_HumanBestShotPageViewModel
    {
        public AI_HumanBestShot_All_PageViewModel(
            EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            IsShowCameraSet = true;
        }
    }
}
