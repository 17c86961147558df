/*
 * Configures the shared best-shot page for human detection: it names the app, the detection source
 * and the app data type, swaps in person-attribute drawing types and lists the human CGI requests
 * the page handles. Two properties decide whether the deactivation time and minimum move distance
 * fields are shown, and they do so by checking whether the camera's stored data holds any value
 * for those requests. Both are computed on each read and raise no change notification in this
 * class, so a view sees new camera data only when it reads them again.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// class AI_HumanBestShotPageViewModel.
    /// </summary>
    public abstract class AI_HumanBestShotPageViewModel : BestShotPageViewModelBase
    {
        #region Property
        /// <summary>
        /// Gets a value indicating whether IsDeactivationTimeVisible
        /// </summary>
        public bool IsDeactivationTimeVisible
        {
            get
            {
                // Looked up afresh on every read of the property.
                var IsDeactivationTime = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.bs_deactivation_time);
                // A camera that returns no value for this request, null or empty, hides the field.
                if(!string.IsNullOrEmpty(IsDeactivationTime))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsMinMoveDistVisible.
        /// </summary>
        public bool IsMinMoveDistVisible
        {
            get
            {
                // Same rule as deactivation time: shown only when the stored value is non-empty.
                var minMoveDistHuman = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.bs_min_move_dist_Human);
                if (!string.IsNullOrEmpty(minMoveDistHuman))
                {
                    return true;
                }

                return false;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AI_HumanBestShotPageViewModel"/> class.        
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">enlargeThumbnailViewModel .</param>
        /// <param name="setUpdateInfo">setUpdateInfo callback</param>
        public AI_HumanBestShotPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            BestShotAppName = "HumanBestshotApp";
            BestshotAplSource = ExpandAplSourceEnum.AIPeopleDetection;
            // Human and vehicle pages share this data type value.
            AppDataTypeSetValue = "2";
        }

        /// <summary>
        /// InitLanguageByPage
        /// </summary>
        public override void InitLanguageByPage()
        {
            try
            {
                // The base sets its own texts first; the two assignments below then replace the
                // show button text and tooltip.
                base.InitLanguageByPage();
                ShowBntText = CommonFunc.GetLanguageStr(81908);

                ShowBntTip = CommonFunc.GetLanguageStr(81909);
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the texts already set stay as they are.
                LogHelper.WriteLog(ex, string.Empty);
            }
        }
        #endregion

        #region GetAiDetectionCmdColor
        /// <summary>
        /// GetAiDetectionCmdColor
        /// </summary>
        /// <param name="isOn">if the AI enable button is on</param>
        /// <param name="detection">detection</param>
        /// <param name="command">command</param>
        /// <param name="color">DrawColor</param>
        /// <param name="colorArry">colorArry</param>
        public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection, ref DrawAttributeDetectionT command, ref DrawColorT? color, ref DrawColorT?[] colorArry)
        {
            // The base fills command and colours; only the detection types are replaced, with the
            // not-recognised type first and the recognised type second.
            base.GetAiDetectionCmdColor(isOn, ref detection, ref command, ref color, ref colorArry);
            detection = new DrawAttributeDetectionT[] { DrawAttributeDetectionT.CommonType_PersonAttributeNotRec, DrawAttributeDetectionT.CommonType_PersonAttribute };
        }
        #endregion
        #region GetCgiReqAllList
        /// <summary>
        /// This method get CgiReqAllList
        /// </summary>
        /// <returns>The list of cgi request.</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Includes the deactivation time and minimum move distance requests, which the
            // visibility properties above check for values.
            return new List<CgiReqT>()
            {
                CgiReqT.max_detect_num_human,
                CgiReqT.max_detect_size_human,
                CgiReqT.min_detect_size_human,
                CgiReqT.detect_level_human,
                CgiReqT.attr_enable_human,
                CgiReqT.attr_threshold1_human,
                CgiReqT.attr_threshold2_human,
                CgiReqT.bs_deactivation_time,
                CgiReqT.bs_min_move_dist_Human
            };
        }
        #endregion
    }
}
