/*
 * Sets up a mask non-wear AI detection page on top of BaseViewModel. It hides the settings button
 * and settings page in the enlarged thumbnail view, sets the view size to zero, and supplies the
 * three mask detection types used for drawing. The constructor only passes its arguments to the
 * base.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public class AI_MaskNonWearDetectionPageViewModel : BaseViewModel
    {
        public AI_MaskNonWearDetectionPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            // The base setup runs first, so the two collapses below override whatever it set.
            base.SetEnlargeControlVisibility(vm);
            vm.SettingBtnVisibility = Visibility.Collapsed;
            vm.SettingPageVisibity = Visibility.Collapsed;
        }

        public override void InitCommandByPage()
        {
        }

        public override void InitInfoByCameraData(string mac)
        {
            IsAllModify = false;
            // IsAllModify always ends true here.
            IsAllModify = true;
        }

        public override void SetWindowRange(object obj = null)
        {
            SetViewWidth(0);
            SetViewHeight(0);
        }

        public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection, ref DrawAttributeDetectionT command, ref DrawColorT? color, ref DrawColorT?[] colorArry)
        {
            // Only detection is replaced, with the same three types whether isOn is true or false;
            // command, color and colorArry keep their incoming values.
            detection = new DrawAttributeDetectionT[] { DrawAttributeDetectionT.CommonType_Mask_NotWearing
                , DrawAttributeDetectionT.CommonType_Mask_Wearing, DrawAttributeDetectionT.CommonType_Mask_Unknown };
        }
    }
}
