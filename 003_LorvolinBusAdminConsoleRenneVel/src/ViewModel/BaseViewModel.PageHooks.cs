using AxIPROPSAPIONVIFLib;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Microsoft.DwayneNeed.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public abstract partial class BaseViewModel : INotifyPropertyChanged
    {
        #region Inherit BaseViewModel

        /// <summary>
        /// [AiVmd Alarm] false=>not alarm, true=>alarm
        /// </summary>
        /// <param name="alarmData"></param>
        public virtual void ShowCameraAlarmLampForAiVmd(CameraAlarmData alarmData)
        {
            // Walks CH01 through CH04 inclusive by incrementing the enum, so those four values
            // must stay consecutive in CameraChannelNoT. A channel missing from a dictionary is
            // skipped for that alarm type.
            for (CameraChannelNoT i = CameraChannelNoT.CH01; i <= CameraChannelNoT.CH04; i++)
            {
                #region Camera
                // Every alarm type on every channel writes the same AiAlarmInfo. When several
                // alarms are raised at once, the last one checked wins: direction beats loitering,
                // intruder and crossline, and a higher channel beats a lower one.
                if (alarmData.CrosslineDic.ContainsKey(i) && alarmData.CrosslineDic[i])
                {
                    // The flag is cleared as it is consumed, so the same alarm lights the lamp
                    // only once until alarmData raises it again.
                    alarmData.CrosslineDic[i] = false;
                    GetEnlargeThumbnailViewMode().AlarmLampVisibility = Visibility.Visible;
                    GetEnlargeThumbnailViewMode().AiAlarmImageOnVisibility1 = Visibility.Visible;
                    GetEnlargeThumbnailViewMode().AiAlarmImageOffVisibility1 = Visibility.Collapsed;
                    // AlarmObjectDic is indexed without a ContainsKey check, so it must hold an
                    // entry for every channel whose alarm flag is set. Otherwise this throws
                    // KeyNotFoundException.
                    GetEnlargeThumbnailViewMode().AiAlarmInfo = alarmData.GetAlarmObject(alarmData.AlarmObjectDic[i]);
                }
                if (alarmData.IntruderDic.ContainsKey(i) && alarmData.IntruderDic[i])
                {
                    alarmData.IntruderDic[i] = false;
                    GetEnlargeThumbnailViewMode().AlarmLampVisibility = Visibility.Visible;
                    GetEnlargeThumbnailViewMode().AiAlarmImageOnVisibility2 = Visibility.Visible;
                    GetEnlargeThumbnailViewMode().AiAlarmImageOffVisibility2 = Visibility.Collapsed;
                    GetEnlargeThumbnailViewMode().AiAlarmInfo = alarmData.GetAlarmObject(alarmData.AlarmObjectDic[i]);
                }
                if (alarmData.LoiteringDic.ContainsKey(i) && alarmData.LoiteringDic[i])
                {
                    alarmData.LoiteringDic[i] = false;
                    GetEnlargeThumbnailViewMode().AlarmLampVisibility = Visibility.Visible;
                    GetEnlargeThumbnailViewMode().AiAlarmImageOnVisibility3 = Visibility.Visible;
                    GetEnlargeThumbnailViewMode().AiAlarmImageOffVisibility3 = Visibility.Collapsed;
                    GetEnlargeThumbnailViewMode().AiAlarmInfo = alarmData.GetAlarmObject(alarmData.AlarmObjectDic[i]);
                }
                if (alarmData.DirectionDic.ContainsKey(i) && alarmData.DirectionDic[i])
                {
                    alarmData.DirectionDic[i] = false;
                    EnlargeThumbnailViewModel.AlarmLampVisibility = Visibility.Visible;
                    EnlargeThumbnailViewModel.AiAlarmImageOnVisibility4 = Visibility.Visible;
                    EnlargeThumbnailViewModel.AiAlarmImageOffVisibility4 = Visibility.Collapsed;
                    EnlargeThumbnailViewModel.AiAlarmInfo = alarmData.GetAlarmObject(alarmData.AlarmObjectDic[i]);
                }
                #endregion
            }
        }

        /// <summary>
        /// set page item range for virtual window size changed event.
        /// </summary>
        /// <param name="pageWidth">page width</param>
        public virtual void SetPageItemRange(double pageWidth) { }

        /// <summary>
        /// unload page process: close thread conditions when window is before close
        /// </summary>
        /// <param name="obj"></param>
        public virtual void UnLoadedProcessCloseThread(object obj) { }

        /// <summary>
        /// unload page process: before
        /// </summary>
        /// <param name="obj"></param>
        public virtual void UnLoadedProcessByPageBefore(object obj)
        {
            // Resets the status to success before unloading, so an error left by the last request
            // does not carry over to the next page.
            HttpRes = "200";
        }

        /// <summary>
        /// unload page process
        /// </summary>
        /// <param name="obj"></param>
        public virtual void UnLoadedProcessByPage(object obj) 
        {
            //reset AI's configuration of window size(Window, SizeChanged)
            if (null != obj && obj is RoutedEventArgs)
            {
                // The concrete type of the element that raised the unload picks which view models
                // GetAllViewMode returns. The AI detection setting is reset for those view models
                // only.
                Type type = ((RoutedEventArgs)obj).OriginalSource.GetType();
                DrawGraphicsHelper.SetAiDetection(GetMacAddress(), null, GetEnlargeThumbnailViewMode().GetAllViewMode(type), true);
            }
        }

        /// <summary>
        /// Processing of drawing Detection/Masking Alert/Area event
        /// </summary>
        /// <param name="areaEvent">DrawGraphics Event Arguments</param>
        public virtual void DrawGraphicsEvent(_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent) 
        {
        }

        public virtual void AudioDetectEvent(_IipropsapionvifCtrlEvents_OnAudioDetectEvent audioEvent) 
        {
        }

        /// <summary>
        /// Free drawing event
        /// </summary>
        /// <param name="obj">DrawGraphics Event Object</param>
        public virtual void DrawGraphics(object obj) { }

        /// <summary>
        /// Choice of drawing event
        /// </summary>
        /// <param name="obj">DrawGraphics Event Object</param>
        public virtual void SelectDrawGraphics(object obj) { }

        /// <summary>
        /// loaded process: Camera data init database
        /// </summary>
        public virtual void LoadedProcessByPageGetCameraData() { }
       
        /// <summary>
        /// loaded process: window is after load page process
        /// </summary>
        /// <param name="obj"></param>
        public virtual void LoadedProcessByPage(object obj)
        {
            // Re-enables the window and reloads page values from the cached camera data for this
            // MAC before the lamp and grid state are applied.
            WindowIsEnabled = true;
            InitInfoByCameraData(GetMacAddress());
            if (null != EnlargeThumbnailViewModel)
                EnlargeThumbnailViewModel.SetAlarmLamp();
            // Drawing on the grid is allowed only while the grid toggle is off. The Delete button
            // always starts disabled until an area is selected.
            GridEnabled = !GetEnlargeThumbnailViewMode().IsGridToggleButtonChecked;
            GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = false;
            if(IsCamearAlarmPage())
                StartCameraAlarmProcess();
        }

        /// <summary>
        /// Setting complete
        /// </summary>
        public virtual void SettingCompletedPorcess()
        {
        }

        /// <summary>
        /// Live view start
        /// </summary>
        public virtual void StartPsAPI()
        {
            LogHelper.WriteLogFuncIn();
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Sets StartLivePlay to false and then to true so a change notification fires even
                // when it was already true, which forces live play to restart. Dispatcher.Invoke
                // runs this on the UI thread and waits for it before the detection overlay is set
                // below.
                GetEnlargeThumbnailViewMode().StartLivePlay = false;
                GetEnlargeThumbnailViewMode().StartLivePlay = true;
            }));
            GetEnlargeThumbnailViewMode().IsAutoRefresh = false;
            DrawGraphicsHelper.SetAiDetection(GetMacAddress(), null, GetEnlargeThumbnailViewMode().GetCurrentViewModel(), true);
            GetEnlargeThumbnailViewMode().SetShowVideoKbps();
            LogHelper.WriteLogFuncOut();
        }

        /// <summary>
        /// Page refresh
        /// </summary>
        public virtual void RefreshPageDataBefore()
        {
            object[] result = InitCameraInfo(EnlargeThumbnailViewModel.MacAddress);
            // Index 2 of the InitCameraInfo result is the HTTP status string, for example "200".
            HttpRes = Convert.ToString(result[2]);
        }

        /// <summary>
        /// Page refresh
        /// </summary>
        public virtual void RefreshPageDataAfter()
        {
            InitInfoByCameraData(EnlargeThumbnailViewModel.MacAddress);
        }

        /// <summary>
        /// Page close
        /// </summary>
        public virtual void ClosedProcessByPage()
        {
        }

        /// <summary>
        /// set button click process
        /// </summary>
        public virtual void SetBtnClick(object obj)
        {
            InitSetToCameraCgiParamModelList();//data control factory
            // IsSetButtonClick is set to false and then to true so listeners always see a change,
            // even after an earlier click left it true.
            IsSetButtonClick = false;
            IsSetButtonClick = true;
            SetValueModelToCamera(GetPageCameraSetDataForNotView());
        }

		/// <summary>
        /// change the tabItem index process when TabItem index changed.
        /// </summary>
        /// <param name="tabItemIndex">new tabItem</param>
        public virtual void ChangeTabIndex(TabItemT tabItemIndex)
        {
        }

        /// <summary>
        /// SetBtn controlling
        /// </summary>
        public virtual void SetBtnCtrl()
        {
            // Without the per-CGI limit table there is nothing to evaluate, and the button state
            // is left unchanged.
            if (null == m_SetBtnEnableByCgiTxt)
                return;
            if (null != InputLimitStatus && null != EnlargeThumbnailViewModel)
            {
                // Records the latest limit status for the CGI that just changed. Older entries
                // stay, so the table always holds the current state of every CGI seen so far.
                m_SetBtnEnableByCgiTxt[InputLimitStatus.Value.Key] = InputLimitStatus.Value.Value;
                // The Save button is enabled only when every recorded CGI is INPUT_LIMIT_OFF. One
                // entry in any other state disables it, including entries that belong to no tab.
                bool isEnable = true;
                foreach (KeyValuePair<CgiReqT, InputLimitT> item in m_SetBtnEnableByCgiTxt)
                {
                    if (InputLimitT.INPUT_LIMIT_OFF != item.Value)
                        isEnable = false;
                    int? tabItemIndex = CgiParam.ElementsMgr.GetTabItemByCgi(item.Key);
                    // CGIs with no tab still count toward isEnable above. They only skip the
                    // per-tab error message update.
                    if (null == tabItemIndex)
                        continue;
                    // hasIndex is 1 when the CGI belongs to the second tab control's list and 0
                    // otherwise.
                    int hasIndex = TabControl2CgiList.Contains(item.Key)?1:0;
                    UpdateTabControlErrorMsgGroup(item.Value, item.Key, hasIndex, (int)tabItemIndex);
                }
                EnlargeThumbnailViewModel.SettingButtonEnable = isEnable;
                SetTabControlErrorMsg();
            }
        }

        /// <summary>
        /// Process of editing CGI parameter - Masking area
        /// </summary>
        /// <param name="area">DrawAreaT</param>
        /// <param name="par">DrawAreaT's paramenters</param>
        public virtual void EditParameter(DrawAreaT area,
            ref Dictionary<CgiReqT, string> par) { }

        /// <summary>
        /// Free drawing	area setting delete PsAPI's property 
        /// </summary>
        /// <param name="index">PsAPI'index coordinates 1,3,5,7 //(shape start)</param>
        /// <param name="cgiReq">property array</param>
        /// <param name="par">parameter array</param>
        //Free drawing	area setting delete PsAPI's property 
        public virtual void PsAPIClear(int index, CgiReqT[] cgiReq,
            ref Dictionary<CgiReqT, string> par)
        {
            // index and index + 1 are the two points of one shape, its start and its end. Both x
            // and y of each are zeroed, so CoordinateListInit must hold at least index + 2
            // entries.
            EnlargeThumbnailViewModel.CoordinateListInit[index][0]=0;
            EnlargeThumbnailViewModel.CoordinateListInit[index][1]=0;
            EnlargeThumbnailViewModel.CoordinateListInit[index + 1][0]=0;
            EnlargeThumbnailViewModel.CoordinateListInit[index + 1][1]=0;
            #region delete
            // cgiReq needs at least five entries: four coordinate values followed by a status.
            // Dictionary.Add throws ArgumentException if par already holds any of these keys, so
            // each shape may be cleared only once per dictionary.
            par.Add(cgiReq[0], Convert.ToString(0));
            par.Add(cgiReq[1], Convert.ToString(0));
            par.Add(cgiReq[2], Convert.ToString(0));
            par.Add(cgiReq[3], Convert.ToString(0));
            // The ScdAreaStatus status takes its "off" value from EnableT. Every other area status
            // takes its "disable" value from StateEnableT.
            if (cgiReq[4] == CgiReqT.ScdAreaStatus)
            {
                par.Add(cgiReq[4], CommonResource.GetEnumAttributeByField(EnableT.Off).Value);
                return;
            }
            par.Add(cgiReq[4], CommonResource.GetEnumAttributeByField(StateEnableT.disable).Value);
            #endregion
        }

        /// <summary>
        /// Add the Parameters of cgiParamModel to the changedDic.
        /// </summary>
        /// <param name="cgiParamModel">Parameters of the changed view item.</param>
        /// <param name="changedDic">The Dictionary added to the Send command parameters of changed items .</param>
        public virtual void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            try
            {
                // When the page holds no value for this item, the value cached from the camera is
                // sent instead, so the key is always present with the camera's own setting.
                if (null == cgiParamModel.SetValue)
                {
                    changedDic[cgiParamModel.SetParam] = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiParamModel.CgiReq);
                    return;
                }
                changedDic[cgiParamModel.SetParam] = cgiParamModel.SetValue.ToString();
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so changedDic may end up without this key
                // and the caller is not told.
                LogHelper.WriteLog(ex);
            }
        }
        /// <summary>
        /// Add the Parameters of m_ChangedDic to the cgiParamModel.
        /// </summary>
        /// <param name="cgiParamModel">Parameters of the view item.</param>
        /// <param name="changedDic">The Dictionary of Send command parameters.</param>
        public virtual void UpdateSetValue(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            try
            {
                // A value is filled in only when the item has none yet. Values already present are
                // never overwritten.
                if (null == cgiParamModel.SetValue && m_ChangedDic.ContainsKey(cgiParamModel.SetParam))
                {
                    cgiParamModel.SetValue = m_ChangedDic[cgiParamModel.SetParam];
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// CameraModify return res information process before.
        /// </summary>
        public virtual void CameraModifyResultProcessBefore()
        {
            try
            {
                // Camera info, and optionally the capability file, is reloaded only after a
                // success code. A failed request keeps its own HttpRes for the error display.
                if (HttpHelper.IsResponseCode(HttpRes))
                {//200 ok
                    object[] result = InitCameraInfo(GetMacAddress(), IsNeedCapabilityRefresh());
                    HttpRes = Convert.ToString(result[2]);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }
            // Set outside the try block, so the progress completes even when the reload fails or
            // throws.
            ProgressCompletedExecute = true;
        }

        /// <summary>
        /// if the page is setting page,you can use virtual method ResetFigureDrawType
        /// it is very coding condition is every page is different,so use virtual method for flexibility.
        /// </summary>
        public virtual void ResetFigureDrawType()
        {

        }

        /// <summary>
        /// Enlarged window each control setting
        /// </summary>
        /// <param name="vm">Enlarged window vm</param>
        public virtual void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            vm.SettingPageVisibity = Visibility.Visible;
            vm.SettingBtnVisibility = Visibility.Visible;
            //each page
            vm.ThumbnailListViewVisible = Visibility.Collapsed;
            vm.VmdViewVisibity = Visibility.Collapsed;
            vm.InfoSetViewVisible = Visibility.Collapsed;
            vm.FaceVehicleHumanViewVisible = Visibility.Collapsed;
            vm.FaceViewVisible = Visibility.Collapsed;
            vm.OccupancyDetectionVisible = Visibility.Collapsed;
            vm.LineCountInfoSetViewVisible = Visibility.Collapsed;
            vm.HeatmapInformationVisible = Visibility.Collapsed;
            vm.InfoSet360DegreeViewVisible = Visibility.Collapsed;
            vm.MaskAreaSettingViewVisible = Visibility.Collapsed;
            vm.MaskAreaSettingInformationVisible = Visibility.Collapsed;
            vm.OccupancyDetection360DegreeVisible = Visibility.Collapsed;
        }

        /// <summary>
        /// Child class inherits and initializes the PsAPI component.
        /// </summary>
        public virtual void InitPsApiControlSource() { }

        /// <summary>
        /// The progress after schedule graph width changed.
        /// </summary>
        /// <param name="width">schedule graph width</param>
        public virtual void ScheduleGraphWidthChanged(double width) { }

        /// <summary>
        /// The progress after data grid width changed.
        /// </summary>
        /// <param name="width">data grid width</param>
        public virtual void DataGridWidthChanged(double width) { }

        /// <summary>
        /// Child class inherits and doing Initialize Data before the set button click and progress bar is about to start.
        /// </summary>
        public virtual void InitDataBeforeSetBtnClick() { }

        /// <summary>
        /// re-draw the circle and center frame's lines and orther lines
        /// </summary>
        public virtual void ReCircleFrameDraw() { }

        /// <summary>
        /// Add the hold-down parameters of doing initialize color button data to pramDic.
        /// </summary>
        /// <param name="pramDic"></param>
        public virtual void GetAI360DegreePramDic(Dictionary<string, string> pramDic)
        {
            if (null != pramDic)
            {
                // Per the note beside it, appName must be the first parameter, so it is added
                // before any other key.
                pramDic.Add("appName", "iVmdApp");//all first's after the f_ and vt_ should be s_, check the appname is must be first parameter.
                pramDic.Add("s_appDataType", "0");
            }
        }

        /// <summary>
        /// Initialize the input parameters before the progress will be start.
        /// </summary>
        /// <param name="param">backgroundWorker a argument's parameter.</param>
        public virtual void ProgressDoWorkerInputParams(object param)
        {
        }

       /// <summary>
       /// deleting some data, after refresh some status, full update the page once.
       /// </summary>
        public virtual void DeletedRefreshPageInfo()
        {
           
        }

        /// <summary>
        /// Get the index of the deletion start area
        /// </summary>
        /// <returns>0</returns>
        public virtual int GetDeletionStartAreaIndex()
        {
            return 0;
        }


        /// <summary>
        /// Child class Vmd Page inherits and add the different parameter 
        /// which is not normal parameters to the parameter Dictionary.
        /// for example:appName
        /// </summary>
        /// <param name="cgiParameterChannel"></param>
        public virtual void VmdAreaDelAddNextMultiParameter(Dictionary<string, string> cgiParameterChannel)
        {
        }

        /// <summary>
        /// Before detection area delete send cgi command progress.
        /// </summary>
        public virtual void DetectionAreaClearBefore()
        {
            // Layout of InputParams: 1 combo box, 2 area id, 3 clicked area, 4 selected zone, 5
            // log type, 6 CGI commands (0 is the command, 1 is the area parameter name), 7
            // two-colour flag, 8 count, 9 Set-click flag, 10 fixed argument dictionary.
            int areaDeleteId = (int)InputParams[2];

            DrawAreaT clickAreaItem = (DrawAreaT)InputParams[3];
            KeyValuePair<int, string>? selectZoneModel = (KeyValuePair<int, string>?)InputParams[4];
            //Logtype:UI ModlueData ViewData
            string logType = (string)InputParams[5];
            string[] cgiCommands = (string[])InputParams[6];
            bool isTwoColor = (bool)InputParams[7];
            int count = (int)InputParams[8];
            Dictionary<string, string> argument = (Dictionary<string, string>)InputParams[10];
            string httpRes = "200";
            string message = "";
            Dictionary<string, string> par = new Dictionary<string, string>();
            Dictionary<CgiReqT, string> cgiParameterChannel = new Dictionary<CgiReqT, string>();
            Dictionary<CgiReqT, bool> isSetParamOk = null;
            int coordinateCount = 0;
            // With no zone selected, or zone key 0, exactly one area is deleted. For example, id 3
            // gives the range 2 to 3, and the single pass deletes area 3. With a zone selected,
            // every area from the start index up to the clicked one is deleted. For example, start
            // 0 and clicked area 3 delete areas 1, 2 and 3.
            if (null == selectZoneModel || selectZoneModel.Value.Key == 0)
            {
                coordinateCount = areaDeleteId;
                areaDeleteId--;
            }
            else
            {
                areaDeleteId = GetDeletionStartAreaIndex();
                coordinateCount = (int)clickAreaItem;
            }
            DrawAreaT nextClickAreaItem = DrawAreaT.AreaId1;
            List<string> httpResStatus = new List<string>();
            Dictionary<DrawAreaT, Dictionary<CgiReqT, string>> totalCgi = new Dictionary<DrawAreaT, Dictionary<CgiReqT, string>>();
            Dictionary<CgiReqT, string> step2SucessCgi = new Dictionary<CgiReqT, string>();
            Dictionary<CgiReqT, string> deleteCgi = new Dictionary<CgiReqT, string>();
            Dictionary<string, string> vmdAreaDelAddNextMultiParameter = new Dictionary<string, string>();
            VmdAreaDelAddNextMultiParameter(vmdAreaDelAddNextMultiParameter);
            for (int index = areaDeleteId; index < coordinateCount; index++)
            {
                // DrawAreaT values are taken as 1-based area numbers, so index + 1 is the area
                // deleted in this pass.
                nextClickAreaItem = (DrawAreaT)(index + 1);
                if (null != cgiCommands)
                {
                   if (null == argument)
                    {
                        // A fresh copy of the page-specific extra parameters is made for each
                        // area, so the area number added below does not leak into the next
                        // request.
                        par = new Dictionary<string, string>(vmdAreaDelAddNextMultiParameter);//fixed the case of: there are VMD 2 area - delete1 procress - when vmd detection area have many area, the different area selected by the user is the normal phenomenon.
                        par.Add(cgiCommands[1], Convert.ToString((int)nextClickAreaItem));
                    }
                    else
                        par = argument;

                    // In command mode, one delete request is sent per area, and each status is
                    // kept so any single failure can be detected later.
                    isSetParamOk = SendDeleteCommandProcess(new List<Dictionary<CgiReqT, string>>() { cgiParameterChannel }, ref httpRes, cgiCommands[0], par);
                    httpResStatus.Add(httpRes);
                    message += SendDeleteCommandResInfoProcess(httpRes, cgiParameterChannel, nextClickAreaItem, logType, isSetParamOk, isTwoColor, count);
                }

                // cgiParameterChannel accumulates across passes. A snapshot is taken before
                // EditParameter so the difference afterwards is exactly the keys this area added.
                // Keys already present are not attributed again.
                step2SucessCgi = new Dictionary<CgiReqT, string>(cgiParameterChannel);
                EditParameter(nextClickAreaItem, ref cgiParameterChannel);
                deleteCgi.Clear();
                foreach (KeyValuePair<CgiReqT, string> item in cgiParameterChannel)
                {
                    if (!step2SucessCgi.ContainsKey(item.Key))
                        deleteCgi.Add(item.Key, item.Value);
                }
                // Each area appears only once, because index strictly increases, so this Add
                // cannot collide.
                totalCgi.Add(nextClickAreaItem, new Dictionary<CgiReqT, string>(deleteCgi));
            }
            // Without commands, all accumulated parameters are sent in one request after the loop.
            // That single status is then reported for every area below.
            if (null == cgiCommands)
            {
                isSetParamOk = SendDeleteCommandProcess(new List<Dictionary<CgiReqT, string>>() { cgiParameterChannel }, ref httpRes, null, argument);
                httpResStatus.Add(httpRes);
            }
            foreach (KeyValuePair<DrawAreaT, Dictionary<CgiReqT, string>> item in totalCgi)
            {
                if (null == cgiCommands)
                {
                    message += SendDeleteCommandResInfoProcess(httpRes, item.Value, item.Key, logType, isSetParamOk, isTwoColor, count);
                }
                foreach (KeyValuePair<CgiReqT, string> item2 in item.Value)
                {
                    // Clears the page value for each deleted CGI, so later sends fall back to the
                    // camera's refreshed value rather than the stale drawn one.
                    CgiParamMgr.GetCgiParamModelByIndex(item2.Key).SetValue = null;
                }
            }
            // The drawing type is reset whatever the outcome of the delete.
            ResetFigureDrawType();
            // deleting some data, after refresh some status, full update the page once.
            // only when response code is 200 do refresh page.
            if (HttpHelper.IsResponseCode(HttpHelper.GetHttpCode(httpResStatus)))
            {
                // The refresh status is appended so that a failed reload after a successful delete
                // still reaches the error handling.
                RefreshPageDataBefore();
                httpResStatus.Add(HttpRes);
            }


            //thread output paramenters
            OutputParams = new object[]
                    {
                        (ComboBoxElement)InputParams[1],
                        message,
                        httpResStatus,
                        (bool)InputParams[9],
                        (int)InputParams[2]
                    };
           
        }

        /// <summary>
        /// After detection area delete send cgi command progress.
        /// </summary>
        public virtual void DetectionAreaClearAfter()
        {
            ComboBoxElement combo= (ComboBoxElement)OutputParams[0];
            string message= (string)OutputParams[1];
            List<string> httpResStatus = (List<string>)OutputParams[2];
            bool isSetButtonClick = (bool)OutputParams[3];

            // Error display and message handling run here, on the Clear-after path, using the
            // statuses collected by the worker.
            SendDeleteCommandResErrorProcess(combo, message, httpResStatus, isSetButtonClick);
        }

        /// <summary>
        /// Add the Color button's changed children before Add the input parameters of calling psAPI to parameter Dictionary.
        /// </summary>
        public virtual void AddBefore()
        {
        }
        /// <summary>
        /// Add the Color button's changed children after Add the input parameters of calling psAPI to parameter Dictionary.
        /// </summary>
        public virtual void AddAfter()
        {
        }
        /// <summary>
        /// Add the Color button's changed children before initialize the color button.
        /// </summary>
        public virtual void InitializeBefore()
        {
        }
        /// <summary>
        /// Add the Color button's changed children after initialize the color button.
        /// </summary>
        public virtual void InitializeAfter()
        {
        }

        /// <summary>
        /// Add the Delete button's changed children before Add the input parameters of calling psAPI to parameter Dictionary.
        /// </summary>
        public virtual void DeleteBefore()
        {
        }
        /// <summary>
        /// Add the Delete button's changed children after Add the input parameters of calling psAPI to parameter Dictionary.
        /// </summary>
        public virtual void DeleteAfter()
        {
        }

        /// <summary>
        /// Change the set button's language type. same function with SetSettingBtnContent
        /// </summary>
        public virtual void ChangeSetBtnLanguage()
        {
            if (GetEnlargeThumbnailViewMode() != null)
                GetEnlargeThumbnailViewMode().SettingBtnLabel = (CommonFunc.GetLanguageStr(60904));
        }

        /// <summary>
        /// Add some specification parameter, which children class need.
        /// </summary>
        /// <e>{
        ///      if (argument == null)
        ///      {
        ///        argument = new Dictionary<string, string>();
        ///        argument.Add("apiName", "OAPI_Erase");
        ///      }
        ///}
        /// </e>
        public virtual void DeletePostProcess(
            List<Dictionary<CgiReqT, string>> cgiAndVal,
            ref string command,
            ref Dictionary<string, string> commandParameter)
        {
            // Builds the command only when the caller supplied none. An existing command and its
            // parameters are passed through untouched. A null cgiAndVal leaves everything
            // unchanged.
            if (string.IsNullOrEmpty(command))
            {
                if (null == cgiAndVal) return;
                if (null == commandParameter) commandParameter = new Dictionary<string, string>();
                bool isCommand = true;
                foreach (Dictionary<CgiReqT, string> itemList in cgiAndVal)
                {
                    foreach (KeyValuePair<CgiReqT, string> item in itemList)
                    {
                        if (isCommand)
                        {
                            // The first key found decides the command string for the whole
                            // request, so every key is assumed to share that command.
                            command = CgiParamMgr.GetCgiParamModelByIndex(item.Key).SetParamStr;
                            isCommand = false;
                        }
                        // Add throws if two CGIs map to the same SetParam, or if commandParameter
                        // already holds one of them.
                        commandParameter.Add(CgiParamMgr.GetCgiParamModelByIndex(item.Key).SetParam,
                            item.Value);
                    }
                }
                // Page-specific delete parameters are appended after the area values.
                foreach (KeyValuePair<string, string> item in AddDeleteStringParameter())
                {
                    commandParameter.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// This method handles the Enlarged window initialize progress after loaded the page.
        /// </summary>
        public virtual void InitCameraInfoProgressByPage()
        {
            //resize the enlarged AI configuration window size
            if (GetEnlargeThumbnailViewMode().EnlargeWindow.IsAppStart)
                GetEnlargeThumbnailViewMode().EnlargeWindow.IsAppStart = false;
                 
            //selected the first item in Combox after the page is loaded.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                // Queued at Background priority so it runs after pending layout and render work.
                // The flag is toggled rather than set so a change notification fires on every page
                // load.
                GetEnlargeThumbnailViewMode().ResetSize(false);
                GetEnlargeThumbnailViewMode().InitDefalutSelectedItemFlag = !GetEnlargeThumbnailViewMode().InitDefalutSelectedItemFlag;
            }));

            LogHelper.WriteLogInfo("Page Loaded Progress Completed Success => " + GetEnlargeThumbnailViewMode().GetCurrentViewModel());
          
        }

        /// <summary>
        /// Set the drawing type of pictures drawn in an image control, take the initiative to join in the image control drawing mouse click event
        /// </summary>
        /// <param name="btnDrawType"></param>
        public virtual void SetFigureDrawTypeByPage(DrawLineTypeT btnDrawType)
        {
            // Default means "no change", so the current drawing type is kept.
            if (btnDrawType != DrawLineTypeT.Default)
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), btnDrawType);
        }

        /// <summary>
        /// This method handles the Ai VMD background color select process.
        /// </summary>
        /// <example>
        /// <e>isTwoColor=true</e>
        /// </example>
        /// 
        /// <param name="isOn">switch on or off</param>
        /// <param name="detection">sucesss detectiontype and erroe detecioin type</param>
        /// <param name="command">command detection type</param>
        /// <param name="color">color japen</param>
        /// <param name="colorArry">sucesss color japen and erroe color japen</param>
        public virtual void GetAiDetectionCmdColor(bool isOn,
            ref DrawAttributeDetectionT[] detection,
            ref DrawAttributeDetectionT command,
            ref DrawColorT? color,
            ref DrawColorT?[] colorArry)
        {
        }

        /// <summary>
        /// indecate that the page where on Camera Alarm.
        /// </summary>
        /// <returns>false</returns>
        public virtual bool IsCamearAlarmPage()
        {
            return false;
        }

        /// <summary>
        /// indecate that the page where is detection page or not.
        /// </summary>
        /// <returns>false</returns>
        public virtual bool IsDetectionPage()
        {
            return false;
        }

        /// <summary>
        /// indecate that the page is using drawGraphic or not.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsGraphicsPage()
        {
            return false;
        }

        /// <summary>
        /// check the setting value is the of whether need to restart psAPI or not.
        /// </summary>
        /// <param name="postData">setting values</param>
        /// <param name="isRestore">restore factory default is true; otherwise is false</param>
        /// <returns></returns>
        public virtual bool IsRestartPsAPI(List<CgiParamModel> postData, bool isRestore)
        {
            return false;
        }

        /// <summary>
        /// Http alarm notification add ChangedDic.
        /// </summary>
        /// <param name="changedDic">The Dictionary of Send command parameters.</param>
        /// <returns>true: indecate that the page need to execute add changedDic; false: dosen't need</returns>
        public virtual bool IsHttpAlarmNotifyAddChangedDic(Dictionary<string, string> changedDic)
        {
            return false;
        }

        /// <summary>
        /// SNMP notification add ChangedDic.
        /// </summary>
        /// <returns>true: indecate that the page need to execute add changedDic; false: dosen't need</returns>
        public virtual bool IsSnmpNotifyAddChangedDic()
        {
            return false;
        }

        /// <summary>
        /// SMTP notification add ChangedDic.
        /// </summary>
        /// <returns>true: indecate that the page need to execute add changedDic; false: dosen't need</returns>
        public virtual bool IsSmtpNotifyAddChangedDic()
        {
            return false;
        }

        /// <summary>
        /// DDNS add ChangedDic.
        /// </summary>
        /// <returns>true: indecate that the page need to execute add changedDic; false: dosen't need</returns>
        public virtual bool IsDDNSAddChangeDic()
        {
            return false;
        }

        /// <summary>
        /// This method handles the Sd memory card CGI sending-related ChangedDic processing, 
        /// and judges that the Sd memory card CGI settings unrelated to confirm the parameters that should be sent.
        /// </summary>
        /// <param name="setToCameraCgiParamModelList">Cgi parameter model list</param>
        /// <param name="strOnOff">SdMemoryCard setting parameter string</param>
        /// <returns></returns>
        public virtual bool IsSdMemoryCardAddChangedDic(List<CgiParamModel> setToCameraCgiParamModelList, ref string strOnOff)
        {
            return false;
        }

        /// <summary>
        /// This method handles the Face best shot CGI sending-related ChangedDic processing, 
        /// and judges that the Face best shot CGI settings unrelated to confirm the parameters that should be sent.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsFaceBestShotAddChangedDic()
        {
            return false;
        }

        /// <summary>
        /// This method handles the CGI sending After the value has changed and
        /// then Determine whether CGI successfully sent.
        /// </summary>
        /// <param name="valueRet">CGIResponse value</param>
        /// <param name="item">CgiParamModel item</param>
        /// <returns></returns>
        public virtual bool IsSetValueChangedSuccess(string valueRet, CgiParamModel item)
        {
            bool isSuccess = true;
            // SetValue must be non-null here, or ToString throws. The camera reply must match it
            // exactly as a string, so "1" and "01" count as different.
            if (valueRet != item.SetValue.ToString())
            {
                isSuccess = false;
                ResetShowErrMessage(item, isSuccess);
            }
            return isSuccess;
        }

        /// <summary>
        /// indecate that the Stream 2 Page is can go to view page or not.
        /// </summary>
        /// <returns>true</returns>
        public virtual bool IsStream2CanGoToView()
        {
            return true;
        }

        /// <summary>
        /// indecate that the page where on Setting Page.
        /// </summary>
        /// <returns>true</returns>
        public virtual bool IsSettingPage()
        {
            return true;
        }

        /// <summary>
        /// Determine that the CGI parameter send for Action Schedule function after send the CGI.
        /// </summary>
        /// <param name="errorFlag">CGI Execute Flag</param>
        /// <param name="cgiReq">CGI</param>
        /// <returns>False: Don't need to execute the processing of CGI sent for the Action Schedule function.True: need to execute(Only the Independent page with Action Schedule function)</returns>
        public virtual bool IsActionScheduleCgi(bool errorFlag, CgiReqT cgiReq)
        {
            return false;
        }

        /// <summary>
        /// Determine that the setting page whether enlarge window render is completely over or not.
        /// </summary>
        /// <returns>is true:completed; is false:not completed</returns>
        public virtual bool IsAppStart()
        {
            return GetEnlargeThumbnailViewMode().EnlargeWindow.IsAppStart;
        }

        /// <summary>
        /// Determine that the parameter can send to camera or not.
        /// </summary>
        /// <param name="setToCameraCgiParamModelList">parameters what send to camera</param>
        /// <returns>is true :can send to camera; is false:can not send to camera</returns>
        public virtual bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            return true;
        }

        /// <summary>
        /// indecate that the page where is Ai Vmd Page not.
        /// </summary>
        /// <returns>false</returns>
        public virtual bool IsAiVmdPage()
        {
            return false;
        }

        /// <summary>
        /// Determine that the need to download camera Capability file.
        /// </summary>
        /// <returns>When false , is not need to reload the Capability file and refresh the parameter. When true,is need to reload the Capabili and then refresh the parameter of child class PostProcess  method.</returns>
        public virtual bool IsNeedCapabilityRefresh()
        {
            return false;
        }
        #endregion

        #region viewModels Method
        /// <summary>
        /// camera information init
        /// 
        /// [camera database's index]
        /// 0 flag flag only one parameter for clear doing the content in the set parameter method.
        /// 1 jpg image => byte[]
        /// 2 httpStatus 200 or error httpcode
        /// 3 the count of channels
        /// 4 SerialNumber
        /// 5 ModelNumber 
        /// 6 _psApi:1.9 Model:_WVS-ONVF
        /// 7 EOL_WebPage_Release_Version
        /// 8 SecureInternalStorage
        /// </summary>
        /// <param name="mac">mac address</param>
        /// <param name="isGetCapabilityInfo">isGetCapabilityInfo</param>
        /// <returns>(object[])results (0.bool/1.string/2.string/3.int/4.string/5.string/6.string/7.string/8.bool)</returns>
        public virtual object[] InitCameraInfo(string mac, bool isGetCapabilityInfo = false)
        {
            return HttpHelper.InitCameraInfo(mac, this, isGetCapabilityInfo);
        }

        /// <summary>
        /// send cgi command for the graphics page
        /// 
        /// [CGI]:CgiReqT(key)
        /// [CGI values]:string(value)
        /// </summary>
        /// <returns>if error 'dictionary's values and Camera's CGI' value different</returns>
        public virtual Dictionary<CgiReqT, bool> SendDrawGraphicsCgi()
        {
            // Keys are CgiReqT values stored as object.
            Dictionary<object, string> commandParameter = new Dictionary<object, string>();
            Dictionary<CgiReqT, bool> errorDicCameraCgiAndPageCgi = new Dictionary<CgiReqT, bool>();
            string httpRes = "200";
            //[Cgi's Filedname and be linked cgi]
            Dictionary<CgiReqT, object[]> linkedCgis = GetEnlargeThumbnailViewMode().GetCurrentViewModel().GetDrawGrapgicsLinkedCgi();
            string commandParam = "";
            if (null != linkedCgis)
            {
                foreach (KeyValuePair<CgiReqT, object[]> item in linkedCgis)
                {
                    // Element 1 of the returned pair is the value sent in the command. Element 0,
                    // used when checking below, is the value the camera should then report.
                    commandParam = CommonResource.GetEnumCgiCommandByCgiReq(
                      item.Key,
                      (Type)item.Value[0],
                      Convert.ToString(item.Value[1]))[1];
                    commandParameter.Add(item.Key, commandParam);
                    // The page value is cleared so the refreshed camera value becomes the source
                    // from now on.
                    CgiParamMgr.GetCgiParamModelByIndex(item.Key).SetValue = null;
                }
            }
            //[CGI's Filedname and send cgi's values] Masking area position
            List<CgiParamModel> list = GetEnlargeThumbnailViewMode().GetCurrentViewModel().GetSendPosCgi();
            if (null != list)
            {
                foreach (CgiParamModel item in list)
                {
                    // Add throws if a position CGI is also among the linked CGIs.
                    commandParameter.Add(item.CgiReq, Convert.ToString(item.SetValue));
                }
            }
            httpRes = HttpHelper.SendCgiCommand(GetMacAddress(), commandParameter);
            if (HttpHelper.IsResponseCode(httpRes))
            {//200 ok
                object[] result = InitCameraInfo(EnlargeThumbnailViewModel.MacAddress);
                string cameraValue = "";
                // Values are compared against the camera only when result[0] is false. Any linked
                // or position CGI whose camera value differs is recorded as false.
                if (!Convert.ToBoolean(result[0]))//caputer has error
                {
                    if (null != linkedCgis)
                    {
                        foreach (KeyValuePair<CgiReqT, object[]> item in linkedCgis)
                        {
                            string pageValue = CommonResource.GetEnumCgiCommandByCgiReq(
                            item.Key,
                          (Type)item.Value[0],
                          Convert.ToString(item.Value[1]))[0];
                            cameraValue = Convert.ToString(
                                CameraInfo.Instance
                                .GetCameraDataByCgiReq(GetMacAddress(), item.Key));
                            if (!pageValue.Equals(cameraValue))
                            {
                                errorDicCameraCgiAndPageCgi.Add(item.Key, false);
                            }
                        }
                    }
                    if (null != list)
                    {
                        foreach (CgiParamModel item in list)
                        {
                            cameraValue = Convert.ToString(
                                CameraInfo.Instance
                                .GetCameraDataByCgiReq(GetMacAddress(), item.CgiReq));
                            // Position items with no page value are not checked.
                            if (null != item.SetValue && !cameraValue.Equals(Convert.ToString(item.SetValue)))
                            {
                                errorDicCameraCgiAndPageCgi.Add(item.CgiReq, false);
                            }
                        }
                    }

                }
                // The status of the refresh replaces the send status, so a failed reload is
                // reported even after a successful send.
                httpRes = Convert.ToString(result[2]);
            }
            bool isNeedShowWindowMessageByCommand = true;
            // When mismatches were found, the window message is suppressed here. The caller
            // reports them from the returned dictionary instead.
            if (errorDicCameraCgiAndPageCgi.Count > 0)
                isNeedShowWindowMessageByCommand = false;
            string message = GetErrorMsg(httpRes, ref isNeedShowWindowMessageByCommand);
            UpdateInfoAction(message, isNeedShowWindowMessageByCommand);
            return errorDicCameraCgiAndPageCgi;
        }
        #endregion
    }
}
