/*
 * Configures the shared best-shot page for vehicle detection: it names the app, the detection
 * source and the app data type, swaps in vehicle-attribute drawing types and lists the vehicle CGI
 * requests the page handles. The minimum move distance field is shown only when the camera's
 * stored data holds a value for that request, computed on each read with no change notification in
 * this class. Unlike the human page there is no deactivation time request, and detection level is
 * split into car and bike requests.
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
    /// class AI_VehicleBestShotPageViewModel.
    /// </summary>
    public abstract class AI_VehicleBestShotPageViewModel : BestShotPageViewModelBase
    {
        #region Property

        /// <summary>
        /// Gets a value indicating whether IsMinMoveDistVisible.
        /// </summary>
        public bool IsMinMoveDistVisible
        {
            get
            {
                // Looked up afresh on every read of the property.
                var minMoveDistVehicle = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.bs_min_move_dist_Vehicle);
                // A null or empty stored value hides the field.
                if (!string.IsNullOrEmpty(minMoveDistVehicle))
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AI_VehicleBestShotPageViewModel"/> class.        
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">enlargeThumbnailViewModel .</param>
        /// <param name="setUpdateInfo">setUpdateInfo callback</param>
        public AI_VehicleBestShotPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            BestShotAppName = "VehicleBestshotApp";
            BestshotAplSource = ExpandAplSourceEnum.AIVehicleDetection;
            // Same data type value as the human page.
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
                // show button text and tooltip, with the same word IDs as the human page.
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
            base.GetAiDetectionCmdColor(isOn, ref detection, ref command, ref color, ref colorArry);
            // Only the detection types are replaced, not-recognised first and recognised second;
            // command and colours keep what the base set.
            detection = new DrawAttributeDetectionT[] { DrawAttributeDetectionT.CommonType_VehicleAttributesNotRec, DrawAttributeDetectionT.CommonType_VehicleAttributes };
        }
        #endregion
        #region GetCgiReqAllList
        /// <summary>
        /// This method get CgiReqAllList
        /// </summary>
        /// <returns>The list of cgi request.</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Car and bike detection levels are separate requests, and the minimum move distance
            // request is the one IsMinMoveDistVisible checks.
            return new List<CgiReqT>()
            {
                CgiReqT.max_detect_num_vehicle,
                CgiReqT.max_detect_size_vehicle,
                CgiReqT.min_detect_size_vehicle,
                CgiReqT.car_detect_level,
                CgiReqT.bike_detect_level,
                CgiReqT.attr_enable_vehicle,
                CgiReqT.attr_threshold1_vehicle,
                CgiReqT.attr_threshold2_vehicle,
                CgiReqT.bs_min_move_dist_Vehicle
            };
        }
        #endregion
    }
}
