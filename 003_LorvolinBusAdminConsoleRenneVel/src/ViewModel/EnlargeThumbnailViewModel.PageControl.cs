/*
 * Drives the enlarged single-camera window: it sizes the window on load, tears down helpers on
 * close, shows error popups from the live control, and fits the live image into the space left by
 * the menu and settings panels. Button clicks, camera writes and restart requests go to the page
 * view model that GetCurrentViewModel resolves from the menu selection in m_ViewModelDic. A
 * memory-mapped flag named from MacAddress plus "garsaVikAdvancedSettingsMemoryClose" marks a
 * closing window whenever it holds a non-empty value other than "0". LiveControlSizeChanged sets
 * the grid and border widths and then calls ResetSize, which computes the image size and queues
 * the redraw at idle priority. ChangePageProcess saves the current page first, waits on a
 * background thread until ThreadHelper.IsSetting is false, then checks and switches pages on the
 * UI thread.
 */
using AxIPROPSAPIONVIFLib;
using Microsoft.DwayneNeed.Win32;
using Microsoft.DwayneNeed.Win32.User32;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// EnlargeThumbnailViewModel.
    /// </summary>
    public partial class EnlargeThumbnailViewModel : WindowBaseViewModel
    {
        /// <summary>
        /// Handles an error event from the live control. obj must be an object array whose element
        /// at index 1 carries the error code. A popup appears only when none from this method is
        /// already open, IsErrorCode accepts the code and the shared close flag is unset. Each
        /// rejected case is logged with the code and the reason, then the method returns without
        /// showing anything.
        /// </summary>
        private void OnErrorEvent(object obj)
        {
            try
            {
                if (obj != null && obj is object[])
                {
                    object[] list = (object[])obj;
                    // At least two elements are required because the event arguments sit at index
                    // 1; shorter arrays or other payloads are ignored without logging.
                    if (list.Length > 1 && list[1] is _IipropsapionvifCtrlEvents_OnErrorEvent)
                    {
                        string errorCode = ((_IipropsapionvifCtrlEvents_OnErrorEvent)list[1]).errorCode.ToString();
                        // IsOnErrorMsgOpened guards against re-entry: while a popup from this
                        // method is open, later errors are only logged, so a burst of errors
                        // produces one window rather than a stack of them.
                        if (this.IsOnErrorMsgOpened)
                        {
                            LogHelper.WriteLogInfo(string.Format("IsOnErrorMsgOpened errorCode={0}", errorCode));
                            return;
                        }

                        if (!this.IsErrorCode(errorCode))
                        {
                            LogHelper.WriteLogInfo(string.Format("IsErrorCode errorCode={0}", errorCode));
                            return;
                        }

                        // This is the same flag WindowsClosed reads. A value such as "1" means the
                        // window is closing, so no popup is raised; an empty value or "0" lets the
                        // popup through.
                        string value = CommonFunc.ReadMemoryData(CommonFunc.GetMemoryMappedFile(MacAddress + "garsaVikAdvancedSettingsMemoryClose"));
                        if (!string.IsNullOrEmpty(value) && !value.Equals("0"))
                        {
                            LogHelper.WriteLogInfo(string.Format("Memory Close errorCode={0}", errorCode));
                            return;
                        }

                        LogHelper.WriteLogInfo(string.Format("errorCode={0}", errorCode));
                        // The guard is raised before the message window is shown and lowered after
                        // the call returns, so it covers the whole time that call is running.
                        this.IsOnErrorMsgOpened = true;
                        MessageEachModel messageEachModel = null;
                        // One specific code gets message 60921 with no parameters. Every other
                        // accepted code gets message 60918 with the code string passed as its
                        // single parameter.
                        if ("-22111188".Equals(errorCode))
                        {
                            messageEachModel = new MessageEachModel(60921, new List<MessageParamModel>());
                        }
                        else
                        {
                            messageEachModel = new MessageEachModel(60918, new List<MessageParamModel>() { new MessageParamModel(errorCode) });
                        }

                        CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeWindow, new List<object> { messageEachModel });
                        this.IsOnErrorMsgOpened = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the event handler always returns
                // normally.
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// When obj is a Tuple&lt;string, bool&gt; whose second item is true, the current page
        /// reloads its data first. In every case, including other payloads and a false flag, the
        /// object overload of SetUpdateInfo is called afterwards.
        /// </summary>
        private async void RealTimeExecute(object obj)
        {
            if (obj is Tuple<string, bool> && ((Tuple<string, bool>)obj).Item2)
            {
                // The flag stays true across the await, so IsRealCommandExecute reports true while
                // RefreshPageData is running.
                m_IsRealCommandExecute = true;
                await this.GetCurrentViewModel().RefreshPageData();
                m_IsRealCommandExecute = false;
            }

            this.SetUpdateInfo(obj);
            return;
        }

        /// <summary>
        /// SetWindowRange.
        /// </summary>
        /// <param name="obj">obj.</param>
        public override void SetWindowRange(object obj)
        {
            // obj is cast to RoutedEventArgs without a check, so callers must pass routed event
            // args. Only events whose original source is the EnlargeThumbnail window itself are
            // handled; events from child elements are ignored.
            if (((RoutedEventArgs)obj).OriginalSource.GetType() == typeof(EnlargeThumbnail))
            {
                this.EnlargeWindow = ((RoutedEventArgs)obj).OriginalSource as EnlargeThumbnail;
                // The window starts at a 1280 x 800 design size scaled by the screen ratios. With
                // both ratios at 1.5, for example, it opens at 1920 x 1200.
                this.EnlargeWindow.Height = CommonFunc.CalculationHeightScalingRatio() * 800;
                this.EnlargeWindow.Width = CommonFunc.CalculationWidthScalingRatio() * 1280;

                CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(this.GetMacAddress());
                EnlargeWindow.SetWindowStartPosition();

                // The download button's rendered width is recorded here; LiveControlSizeChanged
                // shrinks the button from this value and restores it to this value.
                this.DownLoadButtonWidth = this.EnlargeWindow.btnDownloadPluginSoftware.ActualWidth;
            }
        }

        /// <summary>
        /// PageLoadedProcess.
        /// </summary>
        /// <param name="obj">object.</param>
        public override void LoadedProcessByPage(object obj)
        {
            // Both toggle buttons are reset before the base load runs, so every reload of the page
            // starts with them unchecked.
            this.IsGridToggleButtonChecked = false;
            this.IsKbsToggleButtonChecked = false;
            base.LoadedProcessByPage(obj);
            this.SettingPage_ShowStatus = true;
            // Unlike SetWindowRange, this checks the type before casting, so non-routed payloads
            // skip the layout block but still update camera data and the title.
            if (obj is RoutedEventArgs && ((RoutedEventArgs)obj).OriginalSource.GetType() == typeof(EnlargeThumbnail))
            {
                // Every size here, heights included, is scaled by the width ratio only. At ratio
                // 1.0 the values are 40, 180, 82, 320, 42 and 62.
                this.SettingButtonHeight = CommonFunc.CalculationWidthScalingRatio() * 40;
                this.SettingButtonWidth = CommonFunc.CalculationWidthScalingRatio() * 180;
                this.EnlargeThumbnailTitleRowHeight = CommonFunc.CalculationWidthScalingRatio() * 82;
                this.MenuColumnWidth = CommonFunc.CalculationWidthScalingRatio() * 320;
                // The menu tree is the menu column minus 27 pixels of padding and border; at ratio
                // 1.0 that is 320 - 27 = 293.
                this.MenuTreeWidth = (CommonFunc.CalculationWidthScalingRatio() * 320) - 12 - 12 - 3;
                this.TitleCardHeight1 = CommonFunc.CalculationWidthScalingRatio() * 42;
                this.TitleCardHeight2 = CommonFunc.CalculationWidthScalingRatio() * 62;
                this.SetPageMargin();

                // If the window has no element named "LiveControl", FindName returns null and
                // LiveControlModel keeps its previous value.
                object liveControl = this.EnlargeWindow.FindName("LiveControl");
                if (liveControl != null)
                {
                    this.LiveControlModel = (LiveControl)liveControl;
                }
            }

            this.UpdateCameraMemoryData();
            this.SetDispCameraInfo();
            return;
        }

        /// <summary>
        /// ClosedProcessByPage.
        /// </summary>
        public override void ClosedProcessByPage()
        {
            // Tear-down runs in this order: the guidance window is flagged and disposed, any
            // running bestshot matching processes for face, human and vehicle are killed, the
            // settings page is marked hidden, the owner callback is told to remove this instance,
            // and finally the PsAPI for this camera's MAC address is closed.
            if (this.FaceBestShotGuidanceWindowViewModel != null)
            {
                this.FaceBestShotGuidanceWindowViewModel.IsEnlargeThumbnailExist = false;
                this.FaceBestShotGuidanceWindowViewModel.DisposeWindow();
            }

            if (this.AI_FaceBestShotPageViewModel != null && this.AI_FaceBestShotPageViewModel.BestshotMatchingProcess != null)
            {
                this.AI_FaceBestShotPageViewModel.BestshotMatchingProcess.Kill();
            }

            if (this.AI_HumanBestShotPageViewModel != null && this.AI_HumanBestShotPageViewModel.BestshotMatchingProcess != null)
            {
                this.AI_HumanBestShotPageViewModel.BestshotMatchingProcess.Kill();
            }

            if (this.AI_VehicleBestShotPageViewModel != null && this.AI_VehicleBestShotPageViewModel.BestshotMatchingProcess != null)
            {
                this.AI_VehicleBestShotPageViewModel.BestshotMatchingProcess.Kill();
            }

            this.SettingPage_ShowStatus = false;
            if (this.m_EnlargeThumbnailViewModelAction != null)
            {
                // The owner's callback is passed Remove together with this instance; when no
                // callback is set, the step is skipped.
                this.m_EnlargeThumbnailViewModelAction(EnlargeViewModelDicTypeT.Remove, this);
            }

            DrawGraphicsHelper.ClosePsAPI(this.GetMacAddress());
            return;
        }

        /// <summary>
        /// IsAppStart.
        /// </summary>
        /// <returns>bool.</returns>
        public override bool IsAppStart()
        {
            // This window always reports itself as started, whatever the base class would decide.
            return true;
        }

        /// <summary>
        /// InitCameraInfoProgressByPage.
        /// </summary>
        public override void InitCameraInfoProgressByPage()
        {
            LogHelper.WriteLogInfo("Page Loaded Progress Completed Success => EnlargeThumbnailViewModel");
            return;
        }

        /// <summary>
        /// PsAPIControlRestart.
        /// </summary>
        /// <param name="isStartOrStop">bool.</param>
        /// <param name="postData"> postData</param>
        /// <param name="isRestore"> isRestore</param>
        /// <returns>bool.</returns>
        public bool PsAPIRestart(bool isStartOrStop, List<CgiParamModel> postData, bool isRestore = false)
        {
            // When isStartOrStop is true, PsAPI is started on the current page, IsAutoRefresh ends
            // true and the method returns false. When it is false, the page decides from postData
            // and isRestore whether a restart is needed. That answer is stored in IsAutoRefresh,
            // and PsAPI is stopped only when the answer is yes. The method returns StopPsAPI's
            // result in that case and false otherwise. A current page view model must exist.
            bool IsStopPsAPI = false;
            this.IsAutoRefresh = true;
            if (isStartOrStop)
            {
                this.GetCurrentViewModel().StartPsAPI();
            }
            else
            {
                this.IsAutoRefresh = this.GetCurrentViewModel().IsRestartPsAPI(postData, isRestore);
                if (this.IsAutoRefresh)
                {
                    IsStopPsAPI = this.GetCurrentViewModel().StopPsAPI();
                }
            }

            return IsStopPsAPI;
        }

        /// <summary>
        /// SetDispCameraInfo.
        /// </summary>
        /// <param name="cameraTitleByBasic">string.</param>
        public void SetDispCameraInfo(string cameraTitleByBasic = null)
        {
            // A null argument falls back to the camera's stored title. The text has the form
            // "No.<No>/<ip>/<model>/<mac>/<title>/<version>" with the multi-camera info appended
            // directly after the version, with no separator.
            if (cameraTitleByBasic == null)
            {
                cameraTitleByBasic = this.CameraInfoModel.CameraTitle;
            }

            string multipleCamrerInfo = GetNextMultiCameraTitleInfo();

            this.DispCameraInfo = string.Format("{0}{1}/{2}/{3}/{4}/{5}/{6}{7}",
                            "No.",
                            this.CameraInfoModel.No,
                            this.CameraInfoModel.IpAddress,
                            this.CameraInfoModel.CameraModel.GetWholeModel(),
                            this.CameraInfoModel.MacAddress,
                            cameraTitleByBasic,
                            this.CameraInfoModel.Version,
                            multipleCamrerInfo);
        }

        /// <summary>
        /// Get IP Address.
        /// </summary>
        /// <returns> Return string type ip.</returns>
        public string GetIpAddress()
        {
            // The camera record is looked up by MAC address on each call, so the result follows
            // the current record rather than a cached copy.
            return CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(MacAddress).IpAddress;
        }

        /// <summary>
        /// IsRealCommandExecute.
        /// </summary>
        /// <returns> Return bool.</returns>
        public bool IsRealCommandExecute()
        {
            return m_IsRealCommandExecute;
        }

        /// <summary>
        /// RefreshViewModel.
        /// </summary>
        /// <param name="type">type.</param>
        public void RefreshViewModel(Type type)
        {
            BaseViewModel viewModel = null;
            // Only a type registered in m_ViewModelDic that is also
            // SettingPage_PictureQualityAdjustment triggers anything; that case reloads the
            // thumbnails and clears their selection. Every other type is a no-op.
            if (m_ViewModelDic != null && m_ViewModelDic.TryGetValue(type, out viewModel))
            {
                if (type == typeof(SettingPage_PictureQualityAdjustment))
                {
                    RefreshThumbnailViewModel(isClearSelectedCheckBox: true);
                }
            }
        }

        /// <summary>
        /// RefreshThumbnailViewModel.
        /// </summary>
        /// <param name="isClearSelectedCheckBox">Whether to clear Selected.</param>
        public void RefreshThumbnailViewModel(bool isClearSelectedCheckBox)
        {
            try
            {
                if (isClearSelectedCheckBox)
                {
                    // The flag is toggled rather than set, so its value changes on each call that
                    // clears the selection.
                    this.ThumbnailCtrlViewModel.ClearSelectedCheckBox = !this.ThumbnailCtrlViewModel.ClearSelectedCheckBox;
                }

                // The dictionary is cleared before the re-read, so if ReadJpegFile throws,
                // ThumbmailDictionary stays null and the catch below only logs the error.
                this.ThumbmailDictionary = null;

                this.ThumbmailDictionary = this.ThumbnailCtrlViewModel.ReadJpegFile();
                this.ThumbnailCtrlViewModel.SetItemData(this.ThumbmailDictionary);

                //Have to refresh list. because sequence has changed.
                ObservableCollection<ThumbnailModel> listThumbnailInfo = new ObservableCollection<ThumbnailModel>();
                // Values are copied in the dictionary's enumeration order into a new collection
                // instance, which is then handed to the control in place of the dictionary-based
                // data set just above.
                foreach (KeyValuePair<int, ThumbnailModel> pair in this.ThumbmailDictionary)
                {
                    listThumbnailInfo.Add(pair.Value);
                }
                this.ThumbnailCtrlViewModel.SetItemData(listThumbnailInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// SetButtonClick.
        /// </summary>
        /// <param name="obj">obj.</param>
        public void SetButtonClick(object obj)
        {
            // IsGotoPage becomes true only when obj is the string "menu"; any other value,
            // including null, leaves it false. The flag is set even when the page is disabled, but
            // the click is forwarded only while WindowIsEnabled is true.
            BaseViewModel baseViewModel = this.GetCurrentViewModel();
            if (baseViewModel != null)
            {
                baseViewModel.IsGotoPage = false;
                if (obj != null && obj is string && obj.Equals("menu"))
                {
                    baseViewModel.IsGotoPage = true;
                }

                if (baseViewModel.WindowIsEnabled)
                {
                    baseViewModel.SetBtnClick(obj);
                }
            }
        }

        /// <summary>
        /// SetValueToCamera.
        /// </summary>
        /// <param name="obj">obj.</param>
        public void SetValueToCamera(object obj)
        {
            BaseViewModel baseViewModel = this.GetCurrentViewModel();
            if (baseViewModel != null)
            {
                // Writes go through the current page view model; when no page resolves, the call
                // does nothing.
                baseViewModel.SetValueModelToCamera(obj);
            }
        }

        /// <summary>
        /// Get current page viewmodel from menu click.
        /// </summary>
        /// <returns>BaseViewModel.</returns>
        public BaseViewModel GetCurrentViewModel()
        {
            // Returns null when there is no menu view model or no selected page. If the selected
            // page has no entry in the dictionary, the first entry is used instead; on an empty
            // dictionary, FirstOrDefault yields a default pair whose Value is null, so the result
            // is null.
            BaseViewModel viewModel = null;
            if (this.MenuViewModel != null && this.MenuViewModel.MenuSelectPage != null)
            {
                if (!this.m_ViewModelDic.TryGetValue(this.MenuViewModel.MenuSelectPage, out viewModel))
                {
                    viewModel = this.m_ViewModelDic.FirstOrDefault().Value;
                }
            }

            return viewModel;
        }

        /// <summary>
        /// Whether the window is closed.
        /// </summary>
        /// <returns>Returns bool. True: closed.</returns>
        public bool WindowsClosed()
        {
            // Returns true, allowing the close, when the mapped file is missing, when its flag
            // holds a non-empty value other than "0", or when the user confirms message 60917 with
            // OK. It returns false when the user cancels, and also when IsCallExitProcess is true
            // with the flag clear, since no dialog is shown in that case.
            MemoryMappedFile file = CommonFunc.GetMemoryMappedFile(MacAddress + "garsaVikAdvancedSettingsMemoryClose");
            if (file == null)
            {
                return true;
            }

            string value = CommonFunc.ReadMemoryData(file);
            if (!string.IsNullOrEmpty(value) && !value.Equals("0"))
            {
                return true;
            }

            if (!IsCallExitProcess)
            {
                if (CommonFunc.ShowMessageWindow(this.EnlargeWindow, new List<object> { 60917 }, MessageBoxButton.OKCancel, MessageIconT.Info) == MessageBoxResult.OK)
                {
                    // CLOSE
                    return true;
                }
            }

            // DO NOT CLOSE
            return false;
        }

        /// <summary>
        /// Live Control sizeChanged action.
        /// </summary>
        /// <param name="obj">obj.</param>
        public void LiveControlSizeChanged(object obj)
        {
            // Nothing is resized before the window has loaded or while no live stream is selected.
            if (!this.IsLoadedFlag())
            {
                return;
            }

            if (!this.LiveStream.HasValue)
            {
                return;
            }

            if (this.LiveStream.HasValue)
            {
                // With the settings page collapsed, the middle grid takes the main grid width
                // minus the menu column, then ResetSize fits the image into it.
                if (this.SettingPageVisibity == Visibility.Collapsed)
                {
                    this.SetMiddleGridWidth(this.EnlargeWindow.MainGrid.ActualWidth - MenuColumnWidth);
                }
                else
                {
                    if (this.EnlargeWindow.WindowState == WindowState.Normal)
                    {
                        // In the Normal state, the settings border may grow to the window width
                        // minus the menu column and 2 pixels, with a floor of 180. For example, a
                        // 1280-wide window with a 320 menu gives 958, and a 400-wide window gives
                        // 80, which is raised to 180.
                        double maxWidth = this.EnlargeWindow.ActualWidth - MenuColumnWidth;
                        if (maxWidth < 180)
                        {
                            this.EnlargeWindow.SettingPageBorder.MaxWidth = 180;
                        }
                        else
                        {
                            this.EnlargeWindow.SettingPageBorder.MaxWidth = maxWidth - 1 - 1;
                        }

                        this.ReSetSettingPageBorderWidth();
                        // At window widths of 320 or less, the download button shrinks by the
                        // shortfall. With a stored width of 100, a 300-wide window gives 80 and a
                        // 200-wide window gives -20, which is clamped to 0. Above 320 the stored
                        // width is restored.
                        if (this.EnlargeWindow.ActualWidth <= 320)
                        {
                            double downLoadButtonWidth = this.DownLoadButtonWidth - (320 - this.EnlargeWindow.ActualWidth);
                            if (downLoadButtonWidth > 0)
                            {
                                this.EnlargeWindow.btnDownloadPluginSoftware.Width = downLoadButtonWidth;
                            }
                            else
                            {
                                this.EnlargeWindow.btnDownloadPluginSoftware.Width = 0;
                            }
                        }
                        else
                        {
                            this.EnlargeWindow.btnDownloadPluginSoftware.Width = this.DownLoadButtonWidth;
                        }
                    }
                    else if (this.EnlargeWindow.WindowState == WindowState.Maximized)
                    {
                        // When maximized, the border limit is the main grid width minus the menu
                        // column, with no 2-pixel reduction. A minimized window matches neither
                        // branch and keeps its previous limit.
                        this.EnlargeWindow.SettingPageBorder.MaxWidth = this.EnlargeWindow.MainGrid.ActualWidth - MenuColumnWidth;
                    }

                    // The middle grid receives the space between the border's limit and its
                    // current width; SetMiddleGridWidth ignores a result that is zero or below.
                    this.SetMiddleGridWidth(this.EnlargeWindow.SettingPageBorder.MaxWidth - this.EnlargeWindow.SettingPageBorder.Width);
                }

                this.ResetSize();
            }

            return;
        }

        /// <summary>
        /// ResetSize for image/control.
        /// </summary>
        /// <param name="isDrag">Whether drag.</param>
        public void ResetSize(bool isDrag = false)
        {
            // Any of these guards ends the call with no change: a progress window is open, the
            // window is missing, there is no live resolution, the window has not loaded, or the
            // window state differs from the stored WindowState.
            if (ProgressWindowHelper.IsProgressing || this.EnlargeWindow == null)
            {
                return;
            }

            if (!this.LiveResolution.HasValue)
            {
                return;
            }

            if (!this.IsLoadedFlag())
            {
                return;
            }

            if (this.EnlargeWindow.WindowState != this.WindowState)
            {
                return;
            }

            try
            {
                if (this.GetCurrentViewModel() != null)
                {
                    // The page is flagged while the resize runs; the finally block clears the flag
                    // even after an early return or an exception.
                    this.GetCurrentViewModel().IsResetSize = true;
                }

                // image.
                if (this.IsInit)
                {
                    // Only on the first pass after initialisation are the stream's pixel
                    // dimensions read into _width and _height through the live control's callback.
                    // Stream number 0 queries index 0, and any other stream queries index 3. Later
                    // calls reuse the stored dimensions.
                    this.InitImageVisibility();
                    this.IsInit = false;

                    bool isNumberZero = this.streamNumber == 0;
                    if (liveControlModel.pGetStreamURI != null)
                    {
                        bool isLossTmp;
                        if (isNumberZero)
                        {
                            liveControlModel.pGetStreamURI(0, ref this._width, ref this._height, out isLossTmp);
                        }
                        else
                        {
                            liveControlModel.pGetStreamURI(3, ref this._width, ref this._height, out isLossTmp);
                        }
                    }
                }

                this.WidthRatio = 1.0d;
                // The aspect ratio is kept as height over width with WidthRatio fixed at 1; for
                // example, a 1920 x 1080 stream gives 0.5625.
                this.HeightRatio = (double)this._height / (double)this._width;

                double mpeg4LargerCurGridWidth = this._width;

                double maxImageWidth = 0.0d;
                double maxImageHeight = 0.0d;
                bool isImageRotationHorizontalDirection = this.IsImageRotationHorizontalDirection();

                // This adds up the heights of every panel stacked with the image. The remainder of
                // the middle grid height is the vertical space the image may use.
                double specifiedHeight =
                    this.EnlargeWindow.ThumbnailViewControlGrid.ActualHeight +
                    this.GetAIVMDPageBorderActualHeight() +
                    this.EnlargeWindow.FaceVehicleHumanPageBorder.ActualHeight +
                    this.EnlargeWindow.VmdPageGrid.ActualHeight +
                    this.EnlargeWindow.BSFacePageBorder.ActualHeight +
                    this.GetAIOccupancyPageBorderActualHeight() +
                    this.GetAIOccupancy360DegreePageBorderActualHeight() +
                    this.GetAiAlarmLampPanelOffset() +
                    this.GetLineCountPageBorderActualHeight() +
                    this.GetHeatMapPageBorderActualHeight() +
                    this.GetAIVMD360DegreePageBorderActualHeight() +
                    this.GetAiMaskArea360DegreePageBorderActualHeight();

                double specifiedHeightActualValue = this.GetMiddleGridHeight() - specifiedHeight;
                double specifiedWidthActualValue = this.EnlargeWindow.MainGrid.ActualWidth;

                int scrollBarWidth = 0;

                // With settings collapsed, the available width is the main grid minus the menu
                // column. Otherwise the menu column and 20 more pixels are removed, and the result
                // is floored at 0.
                if (this.SettingPageVisibity == Visibility.Collapsed)
                {
                    specifiedWidthActualValue = specifiedWidthActualValue - MenuColumnWidth;
                }
                else
                {
                    double specifiedWidthActualValueTmp = specifiedWidthActualValue - scrollBarWidth - MenuColumnWidth - 10 - 10;
                    if (specifiedWidthActualValueTmp <= 0)
                    {
                        specifiedWidthActualValue = 0;
                    }
                    else
                    {
                        specifiedWidthActualValue = specifiedWidthActualValueTmp;
                    }
                }

                // A negative available height aborts before any size property changes; zero is
                // allowed through.
                if (specifiedWidthActualValue < 0 || specifiedHeightActualValue < 0)
                {
                    return;
                }

                var responseCode = CameraInfo.Instance.GetCameraDataForResponseCode(this.GetMacAddress());
                HttpHelper.IsResponseCode(responseCode);
                // In the horizontal orientation, the image is never widened past the stream's
                // native width. If the height then exceeds the space, the height is capped and the
                // width is recomputed. For example, a 1920 x 1080 stream in 1600 x 800 of space
                // first gets width 1600 and height 900. That height is capped to 800, which gives
                // a width of 800 / 0.5625, about 1422.
                if (isImageRotationHorizontalDirection)
                {
                    if (specifiedWidthActualValue > mpeg4LargerCurGridWidth)
                    {
                        maxImageHeight = (mpeg4LargerCurGridWidth / this.WidthRatio) * this.HeightRatio;
                        maxImageWidth = mpeg4LargerCurGridWidth;
                        if (maxImageHeight > specifiedHeightActualValue)
                        {
                            maxImageHeight = specifiedHeightActualValue;
                            if (maxImageHeight < 0)
                            {
                                maxImageHeight = specifiedHeightActualValue;
                            }

                            maxImageWidth = (maxImageHeight / this.HeightRatio) * this.WidthRatio;
                            if (maxImageWidth > specifiedWidthActualValue)
                            {
                                maxImageWidth = specifiedWidthActualValue;
                            }
                        }
                    }
                    else
                    {
                        maxImageWidth = specifiedWidthActualValue;
                        if (maxImageWidth < 0)
                        {
                            maxImageWidth = specifiedWidthActualValue;
                        }

                        maxImageHeight = (maxImageWidth / this.WidthRatio) * this.HeightRatio;
                        if (maxImageHeight > specifiedHeightActualValue)
                        {
                            maxImageHeight = specifiedHeightActualValue;
                            if (maxImageHeight < 0)
                            {
                                maxImageHeight = specifiedHeightActualValue;
                            }

                            maxImageWidth = (maxImageHeight / this.HeightRatio) * this.WidthRatio;
                            if (maxImageWidth > specifiedWidthActualValue)
                            {
                                maxImageWidth = specifiedWidthActualValue;
                            }
                        }
                    }

                    if (maxImageWidth < 0 || maxImageHeight < 0)
                    {
                        return;
                    }

                    CurGridWidth = maxImageWidth.ToInt();
                    LiveControlWidth = maxImageWidth.ToInt();

                    CurGridHeight = maxImageHeight.ToInt();
                    LiveControlHeight = maxImageHeight.ToInt();
                }
                else
                {
                    // In the rotated orientation, the stream's width lies along the vertical axis,
                    // so it is compared with the available height and the fitted height is limited
                    // by the available width. For example, a 1920 x 1080 stream in 800 wide by
                    // 1200 high of space gives a height side of 800 and a width side of about
                    // 1422. The width side is capped to 1200, which brings the other side to 675.
                    if (specifiedHeightActualValue > mpeg4LargerCurGridWidth)
                    {
                        maxImageWidth = mpeg4LargerCurGridWidth;
                        maxImageHeight = (maxImageWidth / this.WidthRatio) * this.HeightRatio;
                        if (maxImageHeight > specifiedWidthActualValue)
                        {
                            maxImageHeight = specifiedWidthActualValue;
                            maxImageWidth = (maxImageHeight / this.HeightRatio) * this.WidthRatio;
                        }
                    }
                    else
                    {
                        maxImageHeight = specifiedWidthActualValue;
                        maxImageWidth = (maxImageHeight / this.HeightRatio) * this.WidthRatio;
                        if (maxImageWidth > specifiedHeightActualValue)
                        {
                            maxImageWidth = specifiedHeightActualValue;
                            maxImageHeight = (maxImageWidth / this.WidthRatio) * this.HeightRatio;
                            if (maxImageHeight > specifiedWidthActualValue)
                            {
                                maxImageHeight = specifiedWidthActualValue;
                                maxImageWidth = (maxImageHeight / this.HeightRatio) * this.WidthRatio;
                            }
                        }
                    }

                    if (maxImageWidth < 0 || maxImageHeight < 0)
                    {
                        return;
                    }

                    // The fitted values are swapped on assignment: in the example above the grid
                    // becomes 1200 high and 675 wide.
                    CurGridHeight = maxImageWidth.ToInt();
                    LiveControlHeight = maxImageWidth.ToInt();

                    CurGridWidth = maxImageHeight.ToInt();
                    LiveControlWidth = maxImageHeight.ToInt();
                }

                // The redraw is queued at SystemIdle priority rather than run inline, so it runs
                // after higher-priority work already waiting in the dispatcher.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(
                DispatcherPriority.SystemIdle,
                new Action(() =>
                {
                    if (this.GetCurrentViewModel() != null)
                    {
                        // The mask-area page redraws its own graphics. Every other page, and the
                        // case with no page, gets the thumbnail size-changed handling instead.
                        if (this.GetCurrentViewModel() is AI_MaskAreaSettingViewModel)
                        {
                            this.DrawGraphicsResetByMaskArea();
                        }
                        else
                        {
                            this.ThumbControlSizeChangedEvent();
                        }
                    }
                    else
                    {
                        this.ThumbControlSizeChangedEvent();
                    }

                    // The scale is the window's horizontal DPI over 96; 144 DPI gives 1.5. Above
                    // 1.0, if the PsAPI control's width differs from CurGridWidth, its bounds are
                    // reset to the grid size. The live control is then shifted by the width
                    // difference divided by the scale: a grid width of 1422 against a PsAPI width
                    // of 1200 at 1.5 gives a left margin of about 148.
                    double scrrenScale = System.Drawing.Graphics.FromHwnd(new WindowInteropHelper(this.EnlargeWindow).Handle).DpiX / 96f;
                    if (scrrenScale > 1.0 && DrawGraphicsHelper.PsAPI(MacAddress) != null && this.CurGridWidth != DrawGraphicsHelper.PsAPI(MacAddress).Width)
                    {
                        int margin = ((this.CurGridWidth - DrawGraphicsHelper.PsAPI(MacAddress).Width) / scrrenScale).ToInt();
                        DrawGraphicsHelper.PsAPI(MacAddress).SetBounds(0, 0, this.CurGridWidth, this.CurGridHeight);
                        this.EnlargeWindow.LiveControl.Margin = new Thickness(margin, 0, 0, 0);
                    }
                }));

                this.SetToolTipValue();

                if (this.GetCurrentViewModel() != null)
                {
                    if (this.GetCurrentViewModel().IsLoadedFlag())
                    {
                        // A loaded page lays out its items within the settings border width minus
                        // 36 pixels.
                        this.GetCurrentViewModel().SetPageItemRange(this.EnlargeWindow.SettingPageBorder.Width - 36);
                    }

                    // The picture quality page reloads its thumbnails after every resize but keeps
                    // their selection.
                    if (this.GetCurrentViewModel() is PictureQualityAdjustmentPageViewModel)
                    {
                        this.RefreshThumbnailViewModel(isClearSelectedCheckBox: false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                if (this.GetCurrentViewModel() != null)
                {
                    this.GetCurrentViewModel().IsResetSize = false;
                }
            }
        }

        /// <summary>
        /// Set the Width of the middleGrid.
        /// </summary>
        /// <param name="middleGridWidth">middleGridWidth.</param>
        public void SetMiddleGridWidth(double middleGridWidth)
        {
            // A width of zero or less is ignored and the grid keeps its current width. Otherwise
            // 20 pixels of margin are removed with a floor of 0: 500 becomes 480, and 15 becomes
            // 0.
            if (middleGridWidth > 0)
            {
                double middleGridWidthTmp = middleGridWidth - 10 - 10;
                if (middleGridWidthTmp < 0)
                {
                    this.EnlargeWindow.MiddleGrid.Width = 0;
                }
                else
                {
                    this.EnlargeWindow.MiddleGrid.Width = middleGridWidthTmp;
                }
            }
        }

        /// <summary>
        /// Set the CodecType and CgiReqT for camera data.
        /// </summary>
        public new void SetPsApiParam()
        {
            // Nothing is set unless both the stream and the resolution are known. Each stream key
            // selects a camera-data index and its matching CGI request triple, while JPEG uses
            // index 0 with no requests. A key outside these five cases skips SetCameraData.
            if (!this.LiveStream.HasValue || !this.LiveResolution.HasValue)
            {
                return;
            }

            switch (this.LiveStream.Value.Key)
            {
                case (int)StreamEnum.StreamJpeg:
                    {
                        this.SetCameraData(0, null, null, null);
                        break;
                    }

                case (int)StreamEnum.StreamH264_1:
                    {
                        this.SetCameraData(1, CgiReqT.ENCODE_TYPE, CgiReqT.H264RTSPMODE, CgiReqT.H264MTD);
                        break;
                    }

                case (int)StreamEnum.StreamH264_2:
                    {
                        this.SetCameraData(2, CgiReqT.ENCODE_TYPE_2, CgiReqT.H264RTSPMODE_2, CgiReqT.H264MTD_2);
                        break;
                    }

                case (int)StreamEnum.StreamH264_3:
                    {
                        this.SetCameraData(3, CgiReqT.ENCODE_TYPE_3, CgiReqT.H264RTSPMODE_3, CgiReqT.H264MTD_3);
                        break;
                    }

                case (int)StreamEnum.StreamH264_4:
                    {
                        this.SetCameraData(4, CgiReqT.ENCODE_TYPE_4, CgiReqT.H264RTSPMODE_4, CgiReqT.H264MTD_4);
                        break;
                    }
            }

            // MPEG4Resolution is set to 640 whenever both values are present, whichever stream is
            // selected and even when no case matched.
            this.MPEG4Resolution = 640;
        }

        /// <summary>
        /// Set upload information.
        /// </summary>
        /// <param name="updateInfo">Update information.</param>
        /// <param name="updateRet">Update result.</param>
        public void SetUpdateInfo(string updateInfo, bool updateRet)
        {
            // Makes the banner visible with the text and shows exactly one of the success and
            // failure indicators.
            this.UpdateVisible = Visibility.Visible;
            this.UpdateInfo = updateInfo;
            this.UpdateRetTrue = updateRet ? Visibility.Visible : Visibility.Collapsed;
            this.UpdateRetFalse = updateRet ? Visibility.Collapsed : Visibility.Visible;
            // A timer that is still running is stopped and dropped before its replacement is
            // created, so only the newest message's timer stays active.
            if (this.m_timer != null && this.m_timer.IsEnabled)
            {
                this.m_timer.Stop();
                this.m_timer = null;
            }

            this.m_timer = new DispatcherTimer(DispatcherPriority.Normal);
            // The show time is the seconds field of the TimeSpan, so a value of 5 keeps the banner
            // for 5 seconds before Title_Show_Timer_Tick fires.
            this.m_timer.Interval = new TimeSpan(0, 0, 0, this.ProSettingDataXml.GetShowTime());
            this.m_timer.Tick += this.Title_Show_Timer_Tick;
            this.m_timer.Start();
            return;
        }

        /// <summary>
        /// cbTreeView_OnClick.
        /// </summary>
        /// <param name="source">source.</param>
        /// <param name="isChangeFocus">If isChangeFocus is true, change focus.</param>
        public void ChangePageProcess(SubItem source, bool isChangeFocus = false)
        {
            // Note: The following statement is to save parameters.
            this.SetButtonClick("menu");

            // The wait runs on a background thread, polling every 100 ms until
            // ThreadHelper.IsSetting is false, so the UI thread is not blocked while the current
            // page saves. Being a background thread, it does not keep the process alive.
            new Thread(() =>
            {
                try
                {
                    while (ThreadHelper.IsSetting)
                    {
                        Thread.Sleep(100);
                    }

                    // The rest runs synchronously on the UI thread at Send priority, the highest
                    // dispatcher priority.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        // The switch proceeds only for a menu click or one of the two editing
                        // outcomes; for any other MoveMenuResult, nothing happens and no message
                        // is shown.
                        if (this.MoveMenuResult == MessageMoveMenuT.MenuClick ||
                        this.MoveMenuResult == MessageMoveMenuT.EditingSaveAndMove ||
                        this.MoveMenuResult == MessageMoveMenuT.EditingNoSaveButMove)
                        {
                            var enlargeThumbnailViewModel = this.GetEnlargeThumbnailViewMode();
                            System.Windows.Window window = enlargeThumbnailViewModel.EnlargeWindow;
                            string resourceText = CommonFunc.GetLanguageStr(60560);
                            // The switch checks run with a progress window open and worker threads
                            // stopped; both are restored before the result is acted on, whether or
                            // not the switch is allowed.
                            ProgressWindowHelper.OpenProcessWindow(enlargeThumbnailViewModel, window, resourceText);

                            ThreadHelper.StopThread();

                            PageSwitch.InitPageSwitchParam();
                            // Both checks must pass. Because of short-circuit evaluation,
                            // CheckIsCanGoTo is not called when IsCanPageSwitch returns false.
                            bool isCanPageSwitch = PageSwitch.IsCanPageSwitch(this, source) && PageSwitch.CheckIsCanGoTo(source, this.MenuViewModel.MenuSelectSubItem, this);

                            ThreadHelper.RestartThread();

                            ProgressWindowHelper.CloseProcessWindow();

                            if (isCanPageSwitch)
                            {
                                // After the switch, GetCurrentViewModel returns the new page. When
                                // isChangeFocus is true, that page is moved to the tab of
                                // selectedMenuItem, and the focus step ChangeFocusByCompleted is
                                // queued at Loaded priority through the progress window helper.
                                this.ChangePageByType(source.PageUrlType, this);

                                if (isChangeFocus)
                                {
                                    var viewModel = this.GetCurrentViewModel();
                                    if (viewModel != null)
                                    {
                                        viewModel.ChangeTab(this.selectedMenuItem.ViewTabTxtId);
                                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
                                        {
                                            ProgressWindowHelper.ShowProgressWindowOpened(null, ChangeFocusByCompleted, this, string.Empty, false);
                                        }));
                                    }
                                }
                            }
                            else
                            {
                                // A refused switch leaves the current page in place and shows the
                                // reason gathered by PageSwitch.
                                PageSwitch.ShowCheckMessage();
                            }
                        }
                    }), DispatcherPriority.Send);
                }
                catch (Exception ex)
                {
                    // Exceptions that reach this catch are logged rather than escaping the
                    // background thread.
                    LogHelper.WriteLog(ex);
                }
            })
            { IsBackground = true }.Start();
        }
    }
}
