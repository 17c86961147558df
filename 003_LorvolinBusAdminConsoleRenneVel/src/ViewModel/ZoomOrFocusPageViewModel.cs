/*
 * Drives a camera zoom settings page. It reads the camera's reported zoom value and capability
 * data, maps that zoom onto a slider whose positions index a fixed list of zoom steps, and sends
 * the chosen step back through the base class's notify path. InitInfoByCameraData is the main
 * entry: it builds the step list once, sizes the two column widths, sets the slider and PtzValue,
 * then switches row heights and visibilities. A slider move goes through the SliderValue setter
 * into SetSliderValue, which turns the index into PtzValue; ZoomExecuteEventCommand then sends
 * that value. The read command reloads camera data on a background worker and reruns the
 * initialisation on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;


using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Specialises ExZoomAndZoomBase for a zoom-only page: pan and tilt report zero, the long-press
    /// and close-graphics hooks do nothing, and IsGraphicsPage answers true.
    /// </summary>
    public class ZoomOrFocusPageViewModel : ExZoomAndZoomBase
    {

        #region DataAction
        /// <summary>
        /// Both arguments go straight to the base; the constructor only adds this page's refresh
        /// handlers.
        /// </summary>
        public ZoomOrFocusPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            // Maps the base's slider-enabled refresh type to SliderEnabledChangedAction, so a
            // refresh of that type reaches the IsSliderEnable setter and its button swap.
            ZoomFocusRefreshActionDic.Add(ZoomFocusRefreshTypeT.SliderEnabledChanged, SliderEnabledChangedAction);
            // Maps the toggle refresh type to ToggleCheckedChangedAction, which writes IsAreaShow.
            ZoomFocusRefreshActionDic.Add(ZoomFocusRefreshTypeT.ToggleCheckedChanged, ToggleCheckedChangedAction);
        }

        /// <summary>
        /// is Slider Enable
        /// </summary>
        private bool isSliderEnable = true;

        #region Command Action
        /// <summary>
        /// Slider change Event
        /// </summary>
        /// <param name="param">null</param>
        private void ZoomExecuteEvent(object param)
        {
            // Sends the current PtzValue, not SliderValue, so it sends whatever step
            // SetSliderValue last resolved.
            NotifyExecute(ZoomFocusProcessTypeT.ZoomFocusExecute, PtzValue);
        }

        /// <summary>
        /// Read Zoom event
        /// </summary>
        /// <param name="param">null</param>
        private void ReadZoomEvent(object param)
        {
            // Passes ReadZoomDoWork and ReadZoomCompleted, which have the BackgroundWorker DoWork
            // and RunWorkerCompleted signatures; the request runs off the UI thread and the result
            // is handled afterwards.
            ProgressWindowHelper.ShowProgressWindowOpened(ReadZoomDoWork, ReadZoomCompleted, GetEnlargeThumbnailViewMode(), CommonFunc.GetLanguageStr(60560), true, null);
        }

        /// <summary>
        /// Read zoom process
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        private void ReadZoomCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The progress window is closed first, so the status message below is not shown
                // behind it.
                ProgressWindowHelper.Close();
                // HttpRes was stored by ReadZoomDoWork; a failing status code ends the read here
                // with an error message.
                if (!HttpHelper.IsResponseCode(HttpRes))
                {
                    UpdateInfoAction(CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes), false);
                    // Returning from inside try still runs the finally block, so the busy status
                    // is cleared on the error path too.
                    return;
                }
                UpdateInfoAction(CommonFunc.GetLanguageStr(60905), true);
                // On success the page is rebuilt from the refreshed camera data, which resets the
                // slider, PtzValue and visibilities.
                InitInfoByCameraData(GetMacAddress());
            }
            catch (Exception ex)
            {
                // Any exception from closing, reporting or reinitialising is only logged; the user
                // gets no message for it.
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                // Runs on every path, success, error status or exception, so the page never stays
                // marked busy.
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// Read zoom request
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        private void ReadZoomDoWork(object sender, DoWorkEventArgs e)
        {
            // Element 2 of the array returned by InitCameraInfo is kept as text for
            // ReadZoomCompleted to check; the worker thread touches nothing else here.
            HttpRes = Convert.ToString(InitCameraInfo(GetMacAddress(), false)[2]);
        }
        #endregion
        #region Cmd Refresh Action
        /// <summary>
        /// Refresh Slider Enable
        /// </summary>
        /// <param name="value">value</param>
        private void SliderEnabledChangedAction(bool value)
        {
            // Goes through the property setter, not the field, so the absolute-zoom and read
            // buttons swap visibility as well.
            IsSliderEnable = value;
        }
        #endregion
        #endregion
        #region ViewModel Property

        /// <summary>
        /// Notice information
        /// </summary>
        private string zoomFocusAdjust_NotificationLabel;
        public string ZoomFocusAdjust_NotificationLabel
        {
            get { return zoomFocusAdjust_NotificationLabel; }
            set
            {
                zoomFocusAdjust_NotificationLabel = value;
                OnPropertyChanged("ZoomFocusAdjust_NotificationLabel");
            }
        }

        /// <summary>
        /// Read button content
        /// </summary>
        private string readZoomButtonContent;
        public string ReadZoomButtonContent
        {
            get { return readZoomButtonContent; }
            set
            {
                readZoomButtonContent = value;
                OnPropertyChanged("ReadZoomButtonContent");
            }
        }

        /// <summary>
        /// Optical Zoom Label
        /// </summary>
        private string opticalZoomLabel;
        public string OpticalZoomLabel
        {
            get { return opticalZoomLabel; }
            set
            {
                opticalZoomLabel = value;
                OnPropertyChanged("OpticalZoomLabel");
            }
        }

        /// <summary>
        /// ExOptical Zoom Label
        /// </summary>
        private string exOpticalZoomLabel;
        public string ExOpticalZoomLabel
        {
            get { return exOpticalZoomLabel; }
            set
            {
                exOpticalZoomLabel = value;
                OnPropertyChanged("ExOpticalZoomLabel");
            }
        }

        /// <summary>
        /// Optical Zoom Tip
        /// </summary>
        private string opticalZoomTip;
        public string OpticalZoomTip
        {
            get { return opticalZoomTip; }
            set
            {
                opticalZoomTip = value;
                OnPropertyChanged("OpticalZoomTip");
            }
        }

        /// <summary>
        /// ExOptical Zoom Tip
        /// </summary>
        private string exOpticalZoomTip;
        public string ExOpticalZoomTip
        {
            get { return exOpticalZoomTip; }
            set
            {
                exOpticalZoomTip = value;
                OnPropertyChanged("ExOpticalZoomTip");
            }
        }

        /// <summary>
        /// Manual Zoom Adjust Label
        /// </summary>
        private string manualZoomAdjustLabel;
        public string ManualZoomAdjustLabel
        {
            get { return manualZoomAdjustLabel; }
            set
            {
                manualZoomAdjustLabel = value;
                OnPropertyChanged("ManualZoomAdjustLabel");
            }
        }

        /// <summary>
        /// Manual Zoom Adjust Tip
        /// </summary>
        private string manualZoomAdjustTip;
        public string ManualZoomAdjustTip
        {
            get { return manualZoomAdjustTip; }
            set
            {
                manualZoomAdjustTip = value;
                OnPropertyChanged("ManualZoomAdjustTip");
            }
        }

        /// <summary>
        /// Init Manual Zoom Adjust value
        /// </summary>
        private double initValue;
        public double InitValue
        {
            get { return initValue; }
            set
            {
                initValue = value;
                OnPropertyChanged("InitValue");
            }
        }

        /// <summary>
        /// Row1 height
        /// </summary>
        private double row1Height;
        public double Row1Height
        {
            get { return row1Height; }
            set
            {
                row1Height = value;
                OnPropertyChanged("Row1Height");
            }
        }

        /// <summary>
        /// Row3 height
        /// </summary>
        private double row3Height;
        public double Row3Height
        {
            get { return row3Height; }
            set
            {
                row3Height = value;
                OnPropertyChanged("Row3Height");
            }
        }

        /// <summary>
        /// Row5 height
        /// </summary>
        private double row5Height;
        public double Row5Height
        {
            get { return row5Height; }
            set
            {
                row5Height = value;
                OnPropertyChanged("Row5Height");
            }
        }

        /// <summary>
        /// Row7 height
        /// </summary>
        private double row7Height;
        public double Row7Height
        {
            get { return row7Height; }
            set
            {
                row7Height = value;
                OnPropertyChanged("Row7Height");
            }
        }

        /// <summary>
        /// Row9 height
        /// </summary>
        private double row9Height;
        public double Row9Height
        {
            get { return row9Height; }
            set
            {
                row9Height = value;
                OnPropertyChanged("Row9Height");
            }
        }

        /// <summary>
        /// Slider Visibility
        /// </summary>
        private Visibility sliderVisibility = Visibility.Collapsed;
        public Visibility SliderVisibility
        {
            get { return sliderVisibility; }
            set
            {
                sliderVisibility = value;
                OnPropertyChanged("SliderVisibility");
            }
        }

        /// <summary>
        /// Notification Visibility
        /// </summary>
        private Visibility notificationVisibility = Visibility.Visible;
        public Visibility NotificationVisibility
        {
            get { return notificationVisibility; }
            set
            {
                notificationVisibility = value;
                OnPropertyChanged("NotificationVisibility");
            }
        }

        /// <summary>
        /// Zoom Rect Visibility
        /// </summary>
        private Visibility zoomRectVisibility = Visibility.Collapsed;
        public Visibility ZoomRectVisibility
        {
            get { return zoomRectVisibility; }
            set
            {
                zoomRectVisibility = value;
                OnPropertyChanged("ZoomRectVisibility");
            }
        }

        /// <summary>
        /// Abs Zoom Button Visibility
        /// </summary>
        private Visibility absZoomButtonVisibility = Visibility.Collapsed;
        public Visibility AbsZoomButtonVisibility
        {
            get { return absZoomButtonVisibility; }
            set
            {
                absZoomButtonVisibility = value;
                OnPropertyChanged("AbsZoomButtonVisibility");
            }
        }

        /// <summary>
        /// Read Zoom Button Visibility
        /// </summary>
        private Visibility readZoomButtonVisibility = Visibility.Collapsed;
        public Visibility ReadZoomButtonVisibility
        {
            get { return readZoomButtonVisibility; }
            set
            {
                readZoomButtonVisibility = value;
                OnPropertyChanged("ReadZoomButtonVisibility");
            }
        }

        /// <summary>
        /// is Slider Enable
        /// </summary>
        public bool IsSliderEnable
        {
            get { return isSliderEnable; }
            set
            {
                isSliderEnable = value;
                // The two buttons are kept mutually exclusive: enabled shows the absolute-zoom
                // button and hides the read button, disabled does the reverse.
                if (value == true)
                {
                    AbsZoomButtonVisibility = Visibility.Visible;
                    ReadZoomButtonVisibility = Visibility.Collapsed;
                }
                else
                {
                    AbsZoomButtonVisibility = Visibility.Collapsed;
                    ReadZoomButtonVisibility = Visibility.Visible;
                }
                // Raised after both visibility properties have changed, so listeners see a
                // consistent button state.
                OnPropertyChanged("IsSliderEnable");
            }
        }

        /// <summary>
        /// Slider Control MinValue
        /// </summary>
        private double sliderControlMinValue;
        public double SliderControlMinValue
        {
            get { return sliderControlMinValue; }
            set
            {
                sliderControlMinValue = value;
                OnPropertyChanged("SliderControlMinValue");
            }
        }

        /// <summary>
        /// Slider Control MaxValue
        /// </summary>
        private double sliderControlMaxValue;
        public double SliderControlMaxValue
        {
            get { return sliderControlMaxValue; }
            set
            {
                sliderControlMaxValue = value;
                OnPropertyChanged("SliderControlMaxValue");
            }
        }

        /// <summary>
        /// Slider Control MiddleValue
        /// </summary>
        private double sliderControlMiddleValue;
        public double SliderControlMiddleValue
        {
            get { return sliderControlMiddleValue; }
            set
            {
                sliderControlMiddleValue = value;
                OnPropertyChanged("SliderControlMiddleValue");
            }
        }

        /// <summary>
        /// Zoom Width
        /// </summary>
        private GridLength zoomWidth;
        public GridLength ZoomWidth
        {
            get { return zoomWidth; }
            set
            {
                zoomWidth = value;
                OnPropertyChanged("ZoomWidth");
            }
        }

        /// <summary>
        /// ExZoom Width
        /// </summary>
        private GridLength exZoomWidth;
        public GridLength ExZoomWidth
        {
            get { return exZoomWidth; }
            set
            {
                exZoomWidth = value;
                OnPropertyChanged("ExZoomWidth");
            }
        }     

        /// <summary>
        /// PtzValue
        /// </summary>
        private double ptzValue;
        public double PtzValue
        {
            get { return ptzValue; }
            set
            {
                ptzValue = value;
                OnPropertyChanged("PtzValue");
            }
        }

        /// <summary>
        /// SliderValue
        /// </summary>
        private double sliderValue;
        public double SliderValue
        {
            get
            {
                return sliderValue;
            }
            set
            {
                sliderValue = value;
                // Runs before the notification and may reassign SliderValue itself. When that
                // happens, the outer OnPropertyChanged reports the snapped index already stored in
                // the field.
                SetSliderValue();
                OnPropertyChanged("SliderValue");
            }
        }

        /// <summary>
        /// zoom slider list
        /// </summary>
        private List<double> m_SliderValueList;

        #endregion

        #region Command Property

        /// <summary>
        /// Slider ValueChanged
        /// </summary>
        public DelegateCommand ZoomExecuteEventCommand
        {
            set;
            get;
        }

        /// <summary>
        /// Read current zoom value
        /// </summary>
        public DelegateCommand ReadZoomEventCommand
        {
            set;
            get;
        }

        #endregion

        #region Base Action Function
        /// <summary>
        /// Set slider value to ptz value
        /// </summary>
        private void SetSliderValue()
        {
            // Any slider change first sets IsAreaShow to false, turning the area display off
            // before the zoom step is resolved.
            ToggleCheckedChangedAction(false);

            try
            {
                // The cast truncates, so a slider at 2.7 reads entry 2. An index of -1, as IndexOf
                // returns for a value not in the list, or one past the end, falls to the else
                // branch.
                if ((int)SliderValue >= 0 && (int)SliderValue < m_SliderValueList.Count)
                {
                    PtzValue = m_SliderValueList[(int)SliderValue];
                }
                else
                {
                    // Out-of-range case: PtzValue snaps to the closest entry in the step list,
                    // measured from its current value, not from the slider position.
                    PtzValue = CommonFunc.GetClosestValue<double>(m_SliderValueList, PtzValue);
                    // Each index whose entry equals the snapped PtzValue is assigned back to
                    // SliderValue, which reenters this method on the in-range path. With duplicate
                    // entries the last match wins. For example, PtzValue 2.4 snapped to 2.5 at
                    // index 3 leaves SliderValue at 3.
                    for (int index = 0; index < m_SliderValueList.Count; index++)
                    {
                        if (m_SliderValueList[index] == PtzValue)
                        {
                            SliderValue = index;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // If the step list has not been built yet, reading Count throws and the failure is
                // only logged, leaving PtzValue unchanged.
                LogHelper.WriteLog(ex, string.Empty);                
            }
        }

        /// <summary>
        /// Refresh zoom focus slider
        /// </summary>
        /// <param name="isSliderShow">is slider show</param>

        private void CtrlZoomFocusSliderVisibility(bool isSliderShow)
        {

            // Showing the slider hides the notification label and shows the absolute-zoom button;
            // the read button stays hidden until IsSliderEnable turns false.
            if (isSliderShow)
            {
                NotificationVisibility = Visibility.Collapsed;
                SliderVisibility = Visibility.Visible;
                AbsZoomButtonVisibility = Visibility.Visible;
                ReadZoomButtonVisibility = Visibility.Collapsed;

                // These five heights space the slider rows; the hide branch sets all of them to 0
                // so the rows take no room.
                Row1Height = 10;
                Row3Height = 10;
                Row5Height = 10;
                Row7Height = 20;
                Row9Height = 10;
            }
            else
            {
                NotificationVisibility = Visibility.Visible;
                SliderVisibility = Visibility.Collapsed;
                AbsZoomButtonVisibility = Visibility.Collapsed;
                ReadZoomButtonVisibility = Visibility.Collapsed;

                // In the hidden state both buttons are collapsed as well, so the read button
                // cannot be reached without the slider.
                Row1Height = 0;
                Row3Height = 0;
                Row5Height = 0;
                Row7Height = 0;
                Row9Height = 0;
            }
        }
        #endregion

        #region Base Function

        /// <summary>
        /// toggle command checked change action
        /// </summary>
        /// <param name="value">toggle checked</param>
        private void ToggleCheckedChangedAction(bool value)
        {
            // IsAreaShow lives in the base class; this page only writes it from the toggle refresh
            // handler and from SetSliderValue.
            IsAreaShow = value;
        }
        #endregion

        #region Parent Class Function
        /// <summary>
        /// is graphics page
        /// </summary>
        /// <returns>true:is graphics page</returns>
        public override bool IsGraphicsPage()
        {
            // Reports the page as a graphics page to the base class.
            return true;
        }

        /// <summary>
        /// close draw graphics wgen close area show
        /// </summary>
        public override void CloseDrawGraphicsByCloseArearShow()
        {
        }

        /// <summary>
        /// init info by camera data
        /// </summary>
        /// <param name="mac">mac</param>
        public override void InitInfoByCameraData(string mac)
        {
            //Zoom information initialization
            string datalist = string.Empty;
            // Reads the camera's stored zoom value from the VZOOM request result; an empty string
            // means no zoom value is known.
            string zoomDataSource = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.VZOOM);
            // Two gates: the capability check must pass and fill datalist, and a zoom value must
            // exist. Failing either hides the slider and shows only the notification.
            if (!CameraCapabilityInfo.Instance.IsVZoomOpticalValue(GetMacAddress(), ref datalist) || string.IsNullOrEmpty(zoomDataSource))
            {
                CtrlZoomFocusSliderVisibility(false);
                //if camera does not support optical zoom, Hide the slider
                if (IsAreaShow == false)
                {
                    // Even without a slider, the zoom rectangle is shown whenever the area display
                    // is off, matching SetZoomRectVisibility.
                    ZoomRectVisibility = Visibility.Visible;
                }
                // IsAllModify ends as true; assigning false first makes the property pass through
                // a change even if it already held true.
                IsAllModify = false;
                IsAllModify = true;
                return;
            }

            // The step list and the column widths are built only on the first successful call and
            // reused on later reloads, including those from the read command.
            if (m_SliderValueList == null)
            {
                SliderControlMinValue = 0;
                SliderControlMiddleValue = 0;
                // The capability string is turned into the boundary value between the two zoom
                // ranges; the exact matches below pick which step table applies.
                SliderControlMiddleValue = MyExtensions.ToPercent100Value(MyExtensions.ToDoubleValue(datalist, true), true);
                //NEW/EL_930 
                if (SliderControlMiddleValue == 3.1)
                {
                    // Each recognised boundary value copies its own constant step array into a
                    // list; the slider positions 0 through Count - 1 index into it.
                    m_SliderValueList = Consts.CONST_EL_930_ZOOM_VALUE_ARRAY.ToList<double>();
                }
                //NEW/EL_690
                else if (SliderControlMiddleValue == 2.3)
                {
                    m_SliderValueList = Consts.CONST_EL_690_ZOOM_VALUE_ARRAY.ToList<double>();
                }
                //NEW/EL_600
                else if (SliderControlMiddleValue == 2)
                {
                    m_SliderValueList = Consts.CONST_EL_600_ZOOM_VALUE_ARRAY.ToList<double>();
                }
                //new1050
                else if (SliderControlMiddleValue == 2.5)
                {
                    m_SliderValueList = Consts.CONST_1050_ZOOM_VALUE_ARRAY.ToList<double>();
                }
                //Other Zoom range
                if (m_SliderValueList == null)
                {
                    // No step table matches this boundary, so the slider is hidden and the list
                    // stays null; the next call will try to build it again.
                    CtrlZoomFocusSliderVisibility(false);
                    return;
                }
                // The slider runs over indexes, not zoom values, so its maximum is the last index.
                SliderControlMaxValue = m_SliderValueList.Count - 1;

                // The division is done in double because SliderControlMaxValue is double. A
                // 9-entry list with the boundary at index 4 gives 4 / 8 = 0.5.
                double tempWidth = m_SliderValueList.IndexOf(SliderControlMiddleValue) / SliderControlMaxValue;
                // The two star widths split the track at the boundary: with 0.5, each column takes
                // half.
                ZoomWidth = new GridLength(tempWidth, GridUnitType.Star);
                ExZoomWidth = new GridLength(1.0 - tempWidth, GridUnitType.Star);
            }

            // The camera's current zoom is converted with the same helpers as the boundary, so it
            // can match list entries exactly.
            double value = MyExtensions.ToPercent100Value(MyExtensions.ToDoubleValue(zoomDataSource, true), true);

            InitValue = value;
            // PtzValue is set to 0 and then to the real value, so change notification for PtzValue
            // is raised twice.
            PtzValue = 0;
            PtzValue = value;
            // A reported value that is not in the step list gives -1, which SetSliderValue snaps
            // to the nearest step and its index.
            SliderValue = m_SliderValueList.IndexOf(PtzValue);
            // Shown only after the slider and PtzValue are settled, so the slider appears at the
            // right position.
            CtrlZoomFocusSliderVisibility(true);

            // Enabling shows the absolute-zoom button and hides the read button through the
            // IsSliderEnable setter.
            SliderEnabledChangedAction(true);
            if (IsAreaShow == false)
            {
                // Same rule as the failure path: the zoom rectangle is visible whenever the area
                // display is off.
                ZoomRectVisibility = Visibility.Visible;
            }

            // Same false-then-true sequence as the failure path, so IsAllModify ends true on both
            // paths.
            IsAllModify = false;
            IsAllModify = true;
        }

        /// <summary>
        /// init command by page
        /// </summary>
        public override void InitCommandByPage()
        {
            base.InitCommandByPage();
            // Until this runs, both command properties are null, so the view's command bindings
            // have nothing to invoke before page initialisation.
            ZoomExecuteEventCommand = new DelegateCommand(ZoomExecuteEvent);
            ReadZoomEventCommand = new DelegateCommand(ReadZoomEvent);
        }

        /// <summary>
        /// Get cgi request list
        /// </summary>
        /// <returns>cgi list</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Only the Cl_bw request is listed for this page's full request list.
            return new List<CgiReqT>() { CgiReqT.Cl_bw };
        }

        /// <summary>
        /// Get Show Page CgiList
        /// </summary>
        /// <returns>cgi list</returns>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            // The check list is copied so that adding items does not change m_CgiReqCheckList;
            // duplicates across the three sources are kept.
            List<CgiReqT> result = new List<CgiReqT>(m_CgiReqCheckList);
            //add private cgi list
            result.AddRange(base.GetShowPageCgiList());
            // VZOOM is added last; InitInfoByCameraData reads its result through CameraInfo.
            result.Add(CgiReqT.VZOOM);
            return result;
        }

        /// <summary>
        /// Set window range
        /// </summary>
        /// <param name="obj">null</param>
        public override void SetWindowRange(object obj)
        {
            // The page uses a fixed view size of 304 by 830 and ignores the argument.
            SetViewWidth(304);
            SetViewHeight(830);
        }

        /// <summary>
        /// init language by page
        /// </summary>
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            // The base labels are loaded first and then these page-specific texts are set; each
            // value comes from the language table by numeric id.
            CardFstHeaderTitle = CommonFunc.GetLanguageStr(60114);
            SettingItemFstLabel = CommonFunc.GetLanguageStr(62300);
            SettingItemFstTip = CommonFunc.GetLanguageStr(62301);
            //Reload button & slider value
            ReadZoomButtonContent = CommonFunc.GetLanguageStr(62328);
            OpticalZoomLabel = CommonFunc.GetLanguageStr(62318);
            OpticalZoomTip = CommonFunc.GetLanguageStr(62329);
            ExOpticalZoomLabel = CommonFunc.GetLanguageStr(62319);
            ExOpticalZoomTip = CommonFunc.GetLanguageStr(62330);
            ManualZoomAdjustLabel = CommonFunc.GetLanguageStr(62302);
            ManualZoomAdjustTip = CommonFunc.GetLanguageStr(62324);
            ZoomFocusAdjust_NotificationLabel = CommonFunc.GetLanguageStr(60580);
        }

        /// <summary>
        /// Uninit page process
        /// </summary>
        /// <param name="obj">null</param>
        public override void UnLoadedProcessByPage(object obj)
        {
            // After the base unload work runs, the zoom rectangle is hidden so it does not stay on
            // screen once the page is gone.
            base.UnLoadedProcessByPage(obj);
            ZoomRectVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Set Zoom rect visibility
        /// </summary>
        /// <param name="isAreaShow">is area show</param>
        public override void SetZoomRectVisibility(bool isAreaShow)
        {
            // The rectangle and the area display are exclusive: the rectangle shows only while the
            // area is hidden.
            ZoomRectVisibility = isAreaShow ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Notify execute by process type
        /// </summary>
        /// <param name="param">zoom focus type</param>
        public override void NotifyExecuteByProcessType(ZoomFocusProcessTypeT param)
        {
            // Forwards the process type without a value, unlike ZoomExecuteEvent, which also
            // passes PtzValue.
            NotifyExecute(param);
        }

        /// <summary>
        /// Set pan tilt long press status
        /// </summary>
        /// <param name="isLongPressStatus">is long press</param>
        public override void SetPanTiltLongPressStatus(bool isLongPressStatus)
        {
        }

        /// <summary>
        /// Get tilt value
        /// </summary>
        /// <returns>default value</returns>
        public override int GetTiltValue()
        {
            // This page has no tilt control, so it reports 0.
            return 0;
        }

        /// <summary>
        /// Get pan value
        /// </summary>
        /// <returns>default value</returns>
        public override int GetPanValue()
        {
            // This page has no pan control, so it reports 0.
            return 0;
        }
        #endregion
    }
}
