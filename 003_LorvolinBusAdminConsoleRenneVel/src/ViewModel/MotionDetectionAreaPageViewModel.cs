/*
 * Backs a camera page with four rectangular motion-detection areas drawn over the enlarged live
 * view, and shows each area's live level in a progress bar. On load, coordinates saved for
 * "VMD_AREA" are drawn as rectangles, or left empty and ready to draw when both corner points are
 * zero. Drawing-control events, tab clicks and the all-areas command select an area's tab and
 * check its box; finishing a shape also sends every area's corners and checked statuses to the
 * camera. Deleting one or all areas goes through InputParams/OutputParams and ends in
 * DetectionAreaClearAfter, which resets the toggles. A background thread started after the page's
 * worker thread copies per-camera levels into the bars once the view has registered all four
 * through ProgressBarCommand.
 */
using AxIPROPSAPIONVIFLib;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using ViewFigureType = Lorvolin.Bus.AdminConsole.RenneVel.Enums.DrawLineTypeT;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class MotionDetectionAreaPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Parameterless delegate used to marshal ProgressBarModify from the listener thread onto
        /// the UI dispatcher.
        /// </summary>
        private delegate void invokeDelegate();

        private int vmdArea;

        /// <summary>
        /// Tri-state check states of areas 1 to 4; each setter also restyles that area's lines in
        /// the drawing control before raising the change.
        /// </summary>
        private bool? chkArea1State;
        private bool? chkArea2State;
        private bool? chkArea3State;
        private bool? chkArea4State;
        /// <summary>
        /// Display texts, filled from language resources in InitLanguageByPage.
        /// </summary>
        private string vmdAreaTitleLabel;
        private string areaCommonTitleLabel;
        private string whiteLabel;
        private string blueLabel;
        private string greenLabel;
        private string redLabel;
        private string allAreasLabel;
        /// <summary>
        /// Zero-based tab index: 0 to 3 selects the tabs of areas 1 to 4, set from tab changes and
        /// drawing-control events.
        /// </summary>
        private int tabSelectedIndex;
        /// <summary>
        /// 设置线条
        /// </summary>
        private ObservableCollection<BoxModel> areaLines;
        /// <summary>
        /// Keyed by the four threshold requests; each value stays null until the view passes the
        /// matching bar to ThreadProgressBar, and the listener loop makes no update while any value
        /// is still null.
        /// </summary>
        private Dictionary<CgiReqT, System.Windows.Controls.ProgressBar> progressBarDic = new Dictionary<CgiReqT, System.Windows.Controls.ProgressBar>()
        {
            { CgiReqT.Vmd1AreaTh, null },
            { CgiReqT.Vmd2AreaTh, null },
            { CgiReqT.Vmd3AreaTh, null },
            { CgiReqT.Vmd4AreaTh, null }
        };
        /// <summary>
        /// 高比例系数
        /// </summary>
        private int controlHeightRatio;
        /// <summary>
        /// 宽比例
        /// </summary>
        private int controlWidthRatio;
        /// <summary>
        /// CHK区域1
        /// </summary>
        private bool chkArea1StateRefresh;
        /// <summary>
        /// CHK区域2
        /// </summary>
        private bool chkArea2StateRefresh;
        /// <summary>
        /// CHK区域3
        /// </summary>
        private bool chkArea3StateRefresh;
        /// <summary>
        /// CHK区域4
        /// </summary>
        private bool chkArea4StateRefresh;
        /// <summary>
        /// Enable flags for the four status toggles: true once an area has a rectangle, false when
        /// it is empty or has been deleted.
        /// </summary>
        private bool isToggleBtnVmd1StatusEnabled;
        private bool isToggleBtnVmd2StatusEnabled;
        private bool isToggleBtnVmd3StatusEnabled;
        private bool isToggleBtnVmd4StatusEnabled;

        /// <summary>
        /// Last area tab chosen by a tab click or by selecting a figure; one plus its numeric value
        /// is sent as the area number for deletion.
        /// </summary>
        private TabItemT preTabItem;
        /// <summary>
        /// Polling thread created by VmdListener and cleared when its loop ends.
        /// </summary>
        private System.Threading.Thread thread = null;

        public int VmdArea
        {
            get
            {
                return vmdArea;
            }
            set
            {
                vmdArea = value;
                OnPropertyChanged("VmdArea");
            }
        }

        public bool? ChkArea1State
        {
            get { return chkArea1State; }
            set
            {
                chkArea1State = value;
                // The style comes from GetLineStyle of the new checked state, so any assignment,
                // even of the same value, restyles area 1 at once.
                RefreshLineStyle(DrawAreaT.AreaId1, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged("ChkArea1State");
            }
        }
        public bool? ChkArea2State
        {
            get { return chkArea2State; }
            set
            {
                chkArea2State = value;
                RefreshLineStyle(DrawAreaT.AreaId2, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged("ChkArea2State");
            }
        }
        public bool? ChkArea3State
        {
            get { return chkArea3State; }
            set
            {
                chkArea3State = value;
                RefreshLineStyle(DrawAreaT.AreaId3, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged("ChkArea3State");
            }
        }
        public bool? ChkArea4State
        {
            get { return chkArea4State; }
            set
            {
                chkArea4State = value;
                RefreshLineStyle(DrawAreaT.AreaId4, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged("ChkArea4State");
            }
        }

        public string VmdAreaTitleLabel
        {
            get { return vmdAreaTitleLabel; }
            set
            {
                vmdAreaTitleLabel = value;
                // Also writes the first entry of TabControlErrorTitleList, so that list must
                // already hold an element when the label is set.
                TabControlErrorTitleList[0] = vmdAreaTitleLabel;
                OnPropertyChanged("VmdAreaTitleLabel"); }
        }


        public string AreaCommonTitleLabel
        {
            get { return areaCommonTitleLabel; }
            set { areaCommonTitleLabel = value; OnPropertyChanged("AreaCommonTitleLabel"); }
        }

        public string WhiteLabel
        {
            get { return whiteLabel; }
            set { whiteLabel = value; OnPropertyChanged("WhiteLabel"); }
        }

        public string BlueLabel
        {
            get { return blueLabel; }
            set { blueLabel = value; OnPropertyChanged("BlueLabel"); }
        }

        public string GreenLabel
        {
            get { return greenLabel; }
            set { greenLabel = value; OnPropertyChanged("GreenLabel"); }
        }

        public string RedLabel
        {
            get { return redLabel; }
            set { redLabel = value; OnPropertyChanged("RedLabel"); }
        }

        public string AllAreasLabel
        {
            get { return allAreasLabel; }
            set { allAreasLabel = value; OnPropertyChanged("AllAreasLabel"); }
        }

        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set
            {
                tabSelectedIndex = value;
                OnPropertyChanged("TabSelectedIndex");
            }
        }

        public ObservableCollection<BoxModel> AreaLines
        {
            get { return areaLines; }
            set { areaLines = value; OnPropertyChanged("AreaLines"); }
        }

        public int ControlHeightRatio
        {
            get { return controlHeightRatio; }
            set { controlHeightRatio = value; OnPropertyChanged("ControlHeightRatio"); }
        }

        public int ControlWidthRatio
        {
            get { return controlWidthRatio; }
            set { controlWidthRatio = value; OnPropertyChanged("ControlWidthRatio"); }
        }

        /// <summary>
        /// Bound flags that ResetStatusToggle sets to false and then true, so a binding sees a
        /// change even when the value was already true.
        /// </summary>
        public bool ChkArea1StateRefresh
        {
            get { return chkArea1StateRefresh; }
            set { chkArea1StateRefresh = value; OnPropertyChanged("ChkArea1StateRefresh"); }
        }
        public bool ChkArea2StateRefresh
        {
            get { return chkArea2StateRefresh; }
            set { chkArea2StateRefresh = value; OnPropertyChanged("ChkArea2StateRefresh"); }
        }
        public bool ChkArea3StateRefresh
        {
            get { return chkArea3StateRefresh; }
            set { chkArea3StateRefresh = value; OnPropertyChanged("ChkArea3StateRefresh"); }
        }
        public bool ChkArea4StateRefresh
        {
            get { return chkArea4StateRefresh; }
            set { chkArea4StateRefresh = value; OnPropertyChanged("ChkArea4StateRefresh"); }
        }

        public bool IsToggleBtnVmd1StatusEnabled
        {
            get { return isToggleBtnVmd1StatusEnabled; }
            set { isToggleBtnVmd1StatusEnabled = value; OnPropertyChanged("IsToggleBtnVmd1StatusEnabled"); }
        }

        public bool IsToggleBtnVmd2StatusEnabled
        {
            get { return isToggleBtnVmd2StatusEnabled; }
            set { isToggleBtnVmd2StatusEnabled = value; OnPropertyChanged("IsToggleBtnVmd2StatusEnabled"); }
        }

        public bool IsToggleBtnVmd3StatusEnabled
        {
            get { return isToggleBtnVmd3StatusEnabled; }
            set { isToggleBtnVmd3StatusEnabled = value; OnPropertyChanged("IsToggleBtnVmd3StatusEnabled"); }
        }

        public bool IsToggleBtnVmd4StatusEnabled
        {
            get { return isToggleBtnVmd4StatusEnabled; }
            set { isToggleBtnVmd4StatusEnabled = value; OnPropertyChanged("IsToggleBtnVmd4StatusEnabled"); }
        }

        /// <summary>
        /// Three of these commands are created in InitCommandByPage; TabItemMousseDownCmd and
        /// ProgressBarCommand receive the clicked tab item or the progress bar as their parameter.
        /// </summary>
        public DelegateCommand TabItemMousseDownCmd { get; set; }
        public DelegateCommand SelectAllAreaCmd { get; set; }
        public DelegateCommand VMDAreaSetCommand { get; set; }
        public DelegateCommand ProgressBarCommand { get; set; }

        public MotionDetectionAreaPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        public override void InitPsApiControlSource()
        {
            // Rectangle is the only shape these areas use, so the draw button type is set before
            // the base initialisation runs.
            this.EnlargeThumbnailViewModel.BtnDrawType = DrawLineTypeT.FigureDrawType_Rectangle;
            // Assigning -1 first means the following assignment of 0 always changes the value,
            // even if it was already 0.
            this.EnlargeThumbnailViewModel.PsApiVmdControlIndex = -1;
            this.EnlargeThumbnailViewModel.PsApiVmdControlIndex = 0;
            this.EnlargeThumbnailViewModel.RefreshLineTypeByBtn(null);
            base.InitPsApiControlSource();
        }
        /// <summary>
        /// 判断是当前界面是否可以使用绘图功能
        /// </summary>
        public override bool IsGraphicsPage()
        {
            return true;
        }

        /// <summary>
        /// 判断是否检测界面(TRUE：比如VMD_AREA、PRIVACY_AREA、ALARM_INPUT；FALSE：比如DIGITALPTZ_PRESETPOS)
        /// </summary>
        public override bool IsDetectionPage()
        {
            return true;
        }

        /// <summary>
        /// 判断是否可以获得摄像机实时检测信息
        /// </summary>
        public override bool IsCamearAlarmPage()
        {
            return true;
        }
        /// <summary>
        /// 摄像机发生实时检测信息变化时显示摄像机灯
        /// </summary>
        /// <param name="alarmData"></param>
        public override void ShowCameraAlarmLamp(CameraAlarmData alarmData)
        {
            // Only the motion-detection entries of the alarm data are passed on to the lamp
            // display.
            ShowCameraAlarmLamp(alarmData.MotiondetectDic);
        }
        /// <summary>
        /// 刷新该界面上的放大图绘图控件的显示模式
        /// </summary>
        /// <param name="vm"></param>
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
            // The base call sets the shared visibilities first; the VMD view is then shown on top
            // of them.
            vm.VmdViewVisibity = Visibility.Visible;
        }
        /// <summary>
        /// 获取该界面显示后台需要请求的数据顺序
        /// 按照界面上从上到下，同一个区域外接先外部后内部的规则排序；另外每个区域先设置参数，后设置状态
        /// </summary>
        /// <returns></returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Grouped as status, threshold and sensitivity for areas 1 to 4, then the shared info
            // and light requests, then the four corner values of each area in area order.
            return new List<CgiReqT>()
            {
                CgiReqT.Vmd1Status,
                CgiReqT.Vmd1AreaTh,
                CgiReqT.Vmd1AreaSens,
                CgiReqT.Vmd2Status,
                CgiReqT.Vmd2AreaTh,
                CgiReqT.Vmd2AreaSens,
                CgiReqT.Vmd3Status,
                CgiReqT.Vmd3AreaTh,
                CgiReqT.Vmd3AreaSens,
                CgiReqT.Vmd4Status,
                CgiReqT.Vmd4AreaTh,
                CgiReqT.Vmd4AreaSens,
                CgiReqT.VmdInfo,
                CgiReqT.VmdLight,
                CgiReqT.Vmd1UpLeftX,
                CgiReqT.Vmd1UpLeftY,
                CgiReqT.Vmd1BottomRightX,
                CgiReqT.Vmd1BottomRightY,
                CgiReqT.Vmd2UpLeftX,
                CgiReqT.Vmd2UpLeftY,
                CgiReqT.Vmd2BottomRightX,
                CgiReqT.Vmd2BottomRightY,
                CgiReqT.Vmd3UpLeftX,
                CgiReqT.Vmd3UpLeftY,
                CgiReqT.Vmd3BottomRightX,
                CgiReqT.Vmd3BottomRightY,
                CgiReqT.Vmd4UpLeftX,
                CgiReqT.Vmd4UpLeftY,
                CgiReqT.Vmd4BottomRightX,
                CgiReqT.Vmd4BottomRightY,
            };

        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Returns a new list, so callers can change it without touching m_CgiReqCheckList.
            return new List<CgiReqT>(m_CgiReqCheckList);
        }
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            // Goes through the property setter, which also updates the first error tab title.
            this.VmdAreaTitleLabel = CommonFunc.GetLanguageStr(62900);
            this.WhiteLabel = CommonFunc.GetLanguageStr(60201);
            this.BlueLabel = CommonFunc.GetLanguageStr(60202);
            this.GreenLabel = CommonFunc.GetLanguageStr(60203);
            this.RedLabel = CommonFunc.GetLanguageStr(60204);
            this.AllAreasLabel = CommonFunc.GetLanguageStr(60509);
            this.AreaCommonTitleLabel = CommonFunc.GetLanguageStr(62902);
        }

        public override void InitInfoByCameraData(string mac)
        {
            // Loads the saved corner points for the "VMD_AREA" page into the enlarged view's
            // coordinate list, then draws all four areas from those points.
            InitAreaXY(EnlargeThumbnailViewModel, "VMD_AREA", DrawAreaT.DeleteFigureDrawTypeAll);
            DrawAllArea();
            // Setting false and then true guarantees a real change to true whatever the earlier
            // value was.
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void InitCommandByPage()
        {
            try
            {
                // Construction errors are logged and the page carries on; a command that was not
                // created stays null.
                TabItemMousseDownCmd = new DelegateCommand(TabItemMousseDown);
                SelectAllAreaCmd = new DelegateCommand(SelectAllArea);
                ProgressBarCommand = new DelegateCommand(ThreadProgressBar);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 设置窗体的宽和高
        /// </summary>
        /// <param name="obj">元素</param>
        public override void SetWindowRange(object obj)
        {
            // Fixed view size for this page, whatever the argument.
            SetViewWidth(304);
            SetViewHeight(665);
        }

        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);
            // The worker for "VMD_AREA" is started before VmdListener, whose loop checks
            // ThreadFlag under the key of this camera's MAC plus the same page name.
            ThreadHelper.SetLongLink("VMD_AREA");
            ThreadHelper.RunThread("VMD_AREA");
            this.VmdListener();
        }
        public override void UnLoadedProcessCloseThread(object obj)
        {
            // Closes the worker started on load; the listener loop ends once ThreadFlag for the
            // same key reads false.
            ThreadHelper.ClearLongLink();
            ThreadHelper.CloseThread(GetMacAddress(), "VMD_AREA");
        }
        public override void UnLoadedProcessByPageBefore(object obj)
        {
            // Sends the close request before the page unloads and keeps the HTTP result for
            // UnLoadedProcessByPage.
            HttpRes = HttpHelper.CloseMotionDetectionArea(EnlargeThumbnailViewModel, true);
        }

        public override void UnLoadedProcessByPage(object obj)
        {
            base.UnLoadedProcessByPage(obj);
            try
            {
                // On a failed close the page switches by the type of the event's original source,
                // the view is told to exit its threads, and the app either shuts down or shows the
                // error text.
                if (!HttpHelper.IsResponseCode(HttpRes))
                {
                    if (obj is RoutedEventArgs)
                    {
                        RoutedEventArgs routedEventArgs = (RoutedEventArgs)obj;
                        EnlargeThumbnailViewModel.ChangePageByType(routedEventArgs.OriginalSource.GetType(), EnlargeThumbnailViewModel);
                    }

                    this.EnlargeThumbnailViewModel.m_IsExitThread = true;
                    if (this.EnlargeThumbnailViewModel.IsCallExitProcess)
                    {
                        App.Current.Shutdown();
                    }
                    else
                    {
                        CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object>() { CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes) }, MessageIconT.Info);
                    }
                }
                else
                {
                    //初始化只为不推动服务器，下次如果打开画面将重新推动2个服务器
                    EnlargeThumbnailViewModel.VmdGiUID = "";
                    if (this.EnlargeThumbnailViewModel.IsCallExitProcess)
                    {
                        App.Current.Shutdown();
                    }
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // A missing file while unloading is logged and ends the app; other exceptions are
                // not caught here.
                LogHelper.WriteLog(ex);
                App.Current.Shutdown();
            }
        }

        /// <summary>
        /// Clears every drawn figure, then redraws areas 1 to 4 from coordinate slots 0, 2, 4 and
        /// 6, each area using that slot and the next, and finally sets the highest figure area ID
        /// to area 4.
        /// </summary>
        private void DrawAllArea()
        {
            DrawGraphicsHelper.CloseDrawGraphics(this.EnlargeThumbnailViewModel);
            InitLiveControlByArea(0, (DrawLineStyleT)GetLineStyle(ChkArea1State), DrawAreaT.AreaId1);
            InitLiveControlByArea(2, (DrawLineStyleT)GetLineStyle(ChkArea2State), DrawAreaT.AreaId2);
            InitLiveControlByArea(4, (DrawLineStyleT)GetLineStyle(ChkArea3State), DrawAreaT.AreaId3);
            InitLiveControlByArea(6, (DrawLineStyleT)GetLineStyle(ChkArea4State), DrawAreaT.AreaId4);
            DrawGraphicsHelper.SetFigureMaxAreaID(GetMacAddress(), DrawAreaT.AreaId4);
        }

        //初始化画框
        private bool InitLiveControlByArea(int index, DrawLineStyleT lineStyle, DrawAreaT area)
        {
            bool isSuccess = true;
            try
            {
                this.EnlargeThumbnailViewModel.LineStyleList[((int)area - 1)] = lineStyle;

                // Both corner points at (0,0) mean the area has no rectangle yet.
                if (this.EnlargeThumbnailViewModel.CoordinateListInit[index][0] == 0
                    && this.EnlargeThumbnailViewModel.CoordinateListInit[index][1] == 0
                    && this.EnlargeThumbnailViewModel.CoordinateListInit[index + 1][0] == 0
                    && this.EnlargeThumbnailViewModel.CoordinateListInit[index + 1][1] == 0)
                {
                    // With no saved rectangle, drawing is switched on with the area's style in
                    // rectangle mode, so the user can draw it, and its status toggle is disabled.
                    DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
                    DrawGraphicsHelper.SetLineStyle(GetMacAddress(), new List<DrawAreaT> { area }, new List<DrawLineStyleT> { lineStyle });
                    DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Rectangle);
                    SetToggleBtnVmdStatusEnabled((int)area, false);
                }
                else
                {
                    // The two corner points become the rectangle drawn for this area, and its
                    // status toggle is enabled.
                    List<int[]> coordinates = new List<int[]>
                    {
                        this.EnlargeThumbnailViewModel.CoordinateListInit[index],
                        this.EnlargeThumbnailViewModel.CoordinateListInit[index + 1]
                    };
                    DrawGraphicsHelper.DrawGrapics(GetMacAddress(), EditBoxModelFigureDraw(coordinates, 16711680, (int)lineStyle, area, this.EnlargeThumbnailViewModel, DrawLineTypeT.FigureDrawType_Rectangle));
                    SetToggleBtnVmdStatusEnabled((int)area, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return isSuccess;
        }

        /// <summary>
        /// 根据点的变化，设定参数
        /// </summary>
        /// <param name="area"></param>
        public override void EditParameter(DrawAreaT area, ref Dictionary<CgiReqT, string> par)
        {
            // Each area gives PsAPIClear its first coordinate slot (0, 2, 4 or 6) and its four
            // corner requests plus its status request; any other area value leaves par as it was.
            if (area == DrawAreaT.AreaId1)
            {
                PsAPIClear(0, new CgiReqT[] {
                    CgiReqT.Vmd1UpLeftX, CgiReqT.Vmd1UpLeftY,
                    CgiReqT.Vmd1BottomRightX, CgiReqT.Vmd1BottomRightY,
                    CgiReqT.Vmd1Status }, ref par);
            }
            else if (area == DrawAreaT.AreaId2)
            {
                PsAPIClear(2, new CgiReqT[] {
                    CgiReqT.Vmd2UpLeftX, CgiReqT.Vmd2UpLeftY,
                    CgiReqT.Vmd2BottomRightX, CgiReqT.Vmd2BottomRightY,
                    CgiReqT.Vmd2Status }, ref par);
            }
            else if (area == DrawAreaT.AreaId3)
            {
                PsAPIClear(4, new CgiReqT[] {
                    CgiReqT.Vmd3UpLeftX, CgiReqT.Vmd3UpLeftY,
                    CgiReqT.Vmd3BottomRightX, CgiReqT.Vmd3BottomRightY,
                    CgiReqT.Vmd3Status }, ref par);
            }
            else if (area == DrawAreaT.AreaId4)
            {
                PsAPIClear(6, new CgiReqT[] {
                    CgiReqT.Vmd4UpLeftX, CgiReqT.Vmd4UpLeftY,
                    CgiReqT.Vmd4BottomRightX, CgiReqT.Vmd4BottomRightY,
                    CgiReqT.Vmd4Status }, ref par);
            }
        }

        public override void ChangeTabIndex(TabItemT tabItemIndex)
        {
            base.ChangeTabIndex(tabItemIndex);
            // Selecting a tab also checks that area's box, and through the ChkArea setter the
            // area's line style is refreshed.
            if ((int)tabItemIndex == (int)TabItemT.TabIndex1)
            {
                TabSelectedIndex = 0;
                ChkArea1State = true;
            }
            else if (tabItemIndex == TabItemT.TabIndex2)
            {
                TabSelectedIndex = 1;
                ChkArea2State = true;
            }
            else if (tabItemIndex == TabItemT.TabIndex3)
            {
                TabSelectedIndex = 2;
                ChkArea3State = true;
            }
            else if (tabItemIndex == TabItemT.TabIndex4)
            {
                TabSelectedIndex = 3;
                ChkArea4State = true;
            }
        }

        /// <summary>
        /// async void, so callers go on without waiting. The progress window is opened on the UI
        /// thread; the corner values are collected and sent on a pool thread; after the await the
        /// window is closed and the result is reported through UpdateInfoAction.
        /// </summary>
        private async void SendPreviewPos()
        {
            string httpCode = string.Empty;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                Window window = this.GetEnlargeThumbnailViewMode().EnlargeWindow;
                ProgressWindowHelper.OpenProcessWindow(this, window, CommonFunc.GetLanguageStr(60560));
            }));
            await Task.Run(() =>
            {
                Dictionary<object, string> cgis = new Dictionary<object, string>();
                // Only parameters whose SetValue is set are sent, as strings keyed by their
                // request.
                foreach (CgiParamModel cgiParamModel in this.GetPageCameraSetDataForNotView())
                {
                    if (cgiParamModel.SetValue != null)
                    {
                        cgis.Add(cgiParamModel.CgiReq, Convert.ToString(cgiParamModel.SetValue));
                    }
                }
                // The enum attribute table of Vmd1Status supplies the status value for all four
                // areas.
                Dictionary<int, EnumAttribute> dict = CommonResource.GetEnumAttributesByCgiReq(CgiReqT.Vmd1Status);
                // A checked area converts to key 1, for example true gives 1 and Vmd1Status is
                // sent with the table's value for 1; unchecked areas add no status.
                int keyInt = Convert.ToInt32(ChkArea1State);
                if (dict.ContainsKey(keyInt))
                {
                    if (ChkArea1State.Value)
                    {
                        cgis.Add(CgiReqT.Vmd1Status, dict[Convert.ToInt32(keyInt)].Value);
                    }
                }
                keyInt = Convert.ToInt32(ChkArea2State);
                if (dict.ContainsKey(keyInt))
                {
                    if (ChkArea2State.Value)
                    {
                        cgis.Add(CgiReqT.Vmd2Status, dict[Convert.ToInt32(keyInt)].Value);
                    }
                }
                keyInt = Convert.ToInt32(ChkArea3State);
                if (dict.ContainsKey(keyInt))
                {
                    if (ChkArea3State.Value)
                    {
                        cgis.Add(CgiReqT.Vmd3Status, dict[Convert.ToInt32(keyInt)].Value);
                    }
                }
                keyInt = Convert.ToInt32(ChkArea4State);
                if (dict.ContainsKey(keyInt))
                {
                    if (ChkArea4State.Value)
                    {
                        cgis.Add(CgiReqT.Vmd4Status, dict[Convert.ToInt32(keyInt)].Value);
                    }
                }
                // All collected values go to the camera in one "setdata" command.
                httpCode = HttpHelper.SendCgiCommand(GetMacAddress(), cgis, "setdata");
            });
            ProgressWindowHelper.CloseProcessWindow();
            bool result = false;
            // Success is first judged from the response code; GetErrorMsg then builds the text and
            // may change result through its ref argument.
            if (HttpHelper.IsResponseCode(httpCode))
            {
                result = true;
            }
            string errMsg = GetErrorMsg(httpCode, ref result);
            UpdateInfoAction(errMsg, result);
        }

        public override void DrawGraphicsEvent(_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent)
        {
            base.DrawGraphicsEvent(areaEvent);
            // Every event first clears the selected state; only an event that selects a figure
            // sets it again further down.
            this.GetEnlargeThumbnailViewMode().IsSelected = false;
            // A type 2 event for areas 1 to 4 selects that tab, checks the area and enables its
            // toggle, then sends all positions; ids outside 1 to 4 skip those steps and still
            // send.
            if (areaEvent.type == 2)
            {
                if (areaEvent.id == 1)
                {
                    TabSelectedIndex = 0;
                    ChkArea1State = true;
                    IsToggleBtnVmd1StatusEnabled = true;
                }
                else if (areaEvent.id == 2)
                {
                    TabSelectedIndex = 1;
                    ChkArea2State = true;
                    IsToggleBtnVmd2StatusEnabled = true;
                }
                else if (areaEvent.id == 3)
                {
                    TabSelectedIndex = 2;
                    ChkArea3State = true;
                    IsToggleBtnVmd3StatusEnabled = true;
                }
                else if (areaEvent.id == 4)
                {
                    TabSelectedIndex = 3;
                    ChkArea4State = true;
                    IsToggleBtnVmd4StatusEnabled = true;
                }

              
                // Not awaited, so the delete-button check below runs while the send is still in
                // progress.
                SendPreviewPos();


                // 被删除模块处于可视状态
                if (this.EnlargeThumbnailViewModel.DeleteListSelectedItem != null &&
                  this.EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 1 &&
                  DrawGraphicsHelper.IsPictures(GetMacAddress(),
                       DrawAreaT.AreaId16,
                       DrawAreaT.AreaId1))
                {
                    this.EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                }
            }
            else if (areaEvent.type == 1)
            {
                // A type 1 event with id 0 carries no area, so only the delete button is updated:
                // on under the key-1 and IsPictures condition, otherwise off.
                if (areaEvent.id == 0)
                {

                    // 被删除模块处于可视状态
                    if (this.EnlargeThumbnailViewModel.DeleteListSelectedItem != null
                        &&
                        this.EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 1 &&
                        DrawGraphicsHelper.IsPictures(GetMacAddress(),
                       DrawAreaT.AreaId16,
                       DrawAreaT.AreaId1))
                    {
                        this.EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                    }
                    else
                    {

                        this.EnlargeThumbnailViewModel.DeleteBtnIsEnabled = false;
                    }
                    return;
                }
                // A type 1 event for an area marks a figure as selected, enables deletion, and
                // records the area in preTabItem for the delete request.
                this.GetEnlargeThumbnailViewMode().IsSelected = true;
                this.EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                if (areaEvent.id == 1)
                {
                    TabSelectedIndex = 0;
                    preTabItem = TabItemT.TabIndex1;
                }
                else if (areaEvent.id == 2)
                {
                    TabSelectedIndex = 1;
                    preTabItem = TabItemT.TabIndex2;
                }
                else if (areaEvent.id == 3)
                {
                    TabSelectedIndex = 2;
                    preTabItem = TabItemT.TabIndex3;
                }
                else if (areaEvent.id == 4)
                {
                    TabSelectedIndex = 3;
                    preTabItem = TabItemT.TabIndex4;
                }
            }
        }

        private void TabItemMousseDown(object obj)
        {
            TabItem item = (TabItem)obj;
            // Tags 0 to 3 map to the tabs of areas 1 to 4; a null tag, the tab already recorded,
            // or any other tag leaves preTabItem unchanged.
            if (item.Tag != null && !(item.Tag.Equals((int)preTabItem)))
            {
                if (item.Tag.Equals(0))
                {
                    preTabItem = TabItemT.TabIndex1;
                }
                else if (item.Tag.Equals(1))
                {
                    preTabItem = TabItemT.TabIndex2;
                }
                else if (item.Tag.Equals(2))
                {
                    preTabItem = TabItemT.TabIndex3;
                }
                else if (item.Tag.Equals(3))
                {
                    preTabItem = TabItemT.TabIndex4;
                }
            }
        }

        public override bool NeedShowProgressWindow()
        {
            // #19639 不使用图形时不发请求
            if (!this.GetEnlargeThumbnailViewMode().IsSelected
                && (this.EnlargeThumbnailViewModel.DeleteListSelectedItem == null
                    || this.EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key != 1))
            {
                return false;
            }
            return base.NeedShowProgressWindow();
        }

        public override void ProgressDoWorkerInputParams(object param)
        {
            ComboBoxElement sendDataComboBoxElement = (ComboBoxElement)param;
            // Slot 2 holds the area number, which is preTabItem plus one; DetectionAreaClearAfter
            // reads it back by that position.
            this.InputParams = new object[] {
                GetMacAddress(),
                sendDataComboBoxElement,
                (int)preTabItem + 1,
                DrawAreaT.AreaId4, // 最大区域号
                this.EnlargeThumbnailViewModel.DeleteListSelectedItem, // 左下删除框选择
                "PRIVACY_AREA", // 返回error的页面
                new string[] { "del_vmdarea", "area" }, // 错误时判定的相应
                true, // 显示区域有变化时的警告提示
                62906,// 区域有变化时的警告提示
                false, // 表视图需要设定的相同的值
                null}; // 表视图需要设定的相同的值
        }

        public override void VmdAreaDelAddNextMultiParameter(Dictionary<string, string> cgiParameterChannel)
        {
            // Adds the current camera model's multi-camera parameters to the channel parameters of
            // the next request.
            CameraInfoModel cameraModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            CommonFunc.AddMultiCameraParameter(cameraModel, cgiParameterChannel);
        }
        /// <summary>
        /// The need reset area status
        /// </summary>
        public override void DetectionAreaClearAfter()
        {
            // OutputParams are read by position: combo element, error key, HTTP codes, alert flag.
            ComboBoxElement sendDataComboBoxElement = (ComboBoxElement)this.OutputParams[0];
            string errorKey = (string)this.OutputParams[1];
            List<string> httpCode = (List<string>)this.OutputParams[2];
            bool alertFlg = (bool)this.OutputParams[3];

            int currentTabIndex = (int)this.InputParams[2];


            // Toggles are reset only when the error handling of the delete response returns true.
            if (SendDeleteCommandResErrorProcess(sendDataComboBoxElement, errorKey, httpCode, alertFlg))
            {
                GetEnlargeThumbnailViewMode().IsSelected = false;
                // With no delete-list choice or key 0, only the area in preTabItem is reset and
                // its toggle disabled; otherwise all four areas are reset and all four toggles
                // disabled.
                if (this.EnlargeThumbnailViewModel.DeleteListSelectedItem == null ||
                    this.EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 0)
                {
                    this.ResetStatusToggle((DrawAreaT)((int)preTabItem + 1));
                    this.SetToggleBtnVmdStatusEnabled(currentTabIndex, false);
                }
                else
                {
                    this.ResetStatusToggle(DrawAreaT.DeleteFigureDrawTypeAll);
                    this.SetToggleBtnVmdStatusEnabled((int)DrawAreaT.AreaId1, false);
                    this.SetToggleBtnVmdStatusEnabled((int)DrawAreaT.AreaId2, false);
                    this.SetToggleBtnVmdStatusEnabled((int)DrawAreaT.AreaId3, false);
                    this.SetToggleBtnVmdStatusEnabled((int)DrawAreaT.AreaId4, false);
                }

                this.EnlargeThumbnailViewModel.DeleteBtnIsEnabled = false;
            }
        }

        public override int GetTabControlErrMsgId(int tabId)
        {
            // The same message ID is returned for every tab.
            return 62906;
        }

        private void ResetStatusToggle(DrawAreaT area)
        {
            // A value whose number is 0 resets all four areas; DetectionAreaClearAfter passes
            // DeleteFigureDrawTypeAll for that case. Each reset sets the Refresh flag false and
            // then true.
            if (area == DrawAreaT.AreaId1 || (int)area == 0)
            {
                this.ChkArea1StateRefresh = (false);
                this.ChkArea1StateRefresh = (true);
            }

            if (area == DrawAreaT.AreaId2 || (int)area == 0)
            {
                this.ChkArea2StateRefresh = (false);
                this.ChkArea2StateRefresh = (true);
            }

            if (area == DrawAreaT.AreaId3 || (int)area == 0)
            {
                this.ChkArea3StateRefresh = (false);
                this.ChkArea3StateRefresh = (true);
            }

            if (area == DrawAreaT.AreaId4 || (int)area == 0)
            {
                this.ChkArea4StateRefresh = (false);
                this.ChkArea4StateRefresh = (true);
            }
        }

        public override void DrawGraphics(object obj)
        {
            base.DrawGraphics(obj);
            // Starting a new drawing clears the selected state and puts the control back into
            // rectangle mode.
            this.GetEnlargeThumbnailViewMode().IsSelected = false;
            DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Rectangle);
        }

        public override void SelectDrawGraphics(object obj)
        {
            base.SelectDrawGraphics(obj);
            // Lets the base handle the selection first, then puts the drawing control for this
            // camera into selection.
            DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
        }

        /// <summary>
        /// Select全てエリア Or チェック行
        /// </summary>
        /// <param name="obj"></param>
        private void SelectAllArea(object obj)
        {
            try
            {
                // Area 1 is checked first, so its line style is the one used for the all-areas
                // rectangle.
                ChkArea1State = true;
                AllAreaExecute("VMD_AREA", this.EnlargeThumbnailViewModel, (DrawLineStyleT)GetLineStyle(ChkArea1State), true);
                // 发送协议，设置图形监视的TH
                SendPreviewPos();

                // 被删除模块处于可视状态
                if (this.EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 1 &&
                    DrawGraphicsHelper.IsPictures(GetMacAddress(),
                        DrawAreaT.AreaId16,
                        DrawAreaT.AreaId1))
                {
                    this.EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        private void SetToggleBtnVmdStatusEnabled(int areaId, bool isEnabled)
        {
            // Ids 1 to 4 set the matching toggle; any other id changes nothing.
            if (areaId == 1)
            {
                IsToggleBtnVmd1StatusEnabled = isEnabled;
            }
            if (areaId == 2)
            {
                IsToggleBtnVmd2StatusEnabled = isEnabled;
            }
            if (areaId == 3)
            {
                IsToggleBtnVmd3StatusEnabled = isEnabled;
            }
            if (areaId == 4)
            {
                IsToggleBtnVmd4StatusEnabled = isEnabled;
            }
        }
        /// <summary>
        ///      VMD Area情報の読込み
        /// </summary>
        public override List<CgiParamModel> GetPageCameraSetDataForNotView()
        {
            List<CgiParamModel> lstCameraSet = new List<CgiParamModel>();
            try
            {
                Dictionary<DrawAreaT, CgiReqT[]> areaCoordinates = new Dictionary<DrawAreaT, CgiReqT[]>()
                {
                    {
                        DrawAreaT.AreaId1,
                         new CgiReqT[] {
                            CgiReqT.Vmd1UpLeftX,
                            CgiReqT.Vmd1UpLeftY,
                            CgiReqT.Vmd1BottomRightX,
                            CgiReqT.Vmd1BottomRightY
                        }
                     },
                    {
                        DrawAreaT.AreaId2,
                        new CgiReqT[] {
                            CgiReqT.Vmd2UpLeftX,
                            CgiReqT.Vmd2UpLeftY,
                            CgiReqT.Vmd2BottomRightX,
                            CgiReqT.Vmd2BottomRightY
                        }
                    },
                    {
                        DrawAreaT.AreaId3,
                        new CgiReqT[] {
                            CgiReqT.Vmd3UpLeftX,
                            CgiReqT.Vmd3UpLeftY,
                            CgiReqT.Vmd3BottomRightX,
                            CgiReqT.Vmd3BottomRightY
                        }
                    },
                    {
                        DrawAreaT.AreaId4,
                        new CgiReqT[] {
                            CgiReqT.Vmd4UpLeftX,
                            CgiReqT.Vmd4UpLeftY,
                            CgiReqT.Vmd4BottomRightX,
                            CgiReqT.Vmd4BottomRightY
                        }
                    }
                };
                ViewFigureType figureType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), ViewFigureType.FigureDrawType_Rectangle);
                // All sixteen corner SetValues are cleared first, so a value left from an earlier
                // call cannot be sent with the new ones.
                foreach (var item in areaCoordinates)
                {
                    CgiParamMgr.GetCgiParamModelByIndex(item.Value[0]).SetValue = null;
                    CgiParamMgr.GetCgiParamModelByIndex(item.Value[1]).SetValue = null;
                    CgiParamMgr.GetCgiParamModelByIndex(item.Value[2]).SetValue = null;
                    CgiParamMgr.GetCgiParamModelByIndex(item.Value[3]).SetValue = null;
                }

                // Areas 1 to 4 read coordinate slots 0, 2, 4 and 6, the same slots used when
                // drawing, and add their parameters to lstCameraSet in area order.
                this.SetCgiListFigureDraw(0, areaCoordinates[DrawAreaT.AreaId1], DrawAreaT.AreaId1, false, ref lstCameraSet);
                this.SetCgiListFigureDraw(2, areaCoordinates[DrawAreaT.AreaId2], DrawAreaT.AreaId2, false, ref lstCameraSet);
                this.SetCgiListFigureDraw(4, areaCoordinates[DrawAreaT.AreaId3], DrawAreaT.AreaId3, false, ref lstCameraSet);
                this.SetCgiListFigureDraw(6, areaCoordinates[DrawAreaT.AreaId4], DrawAreaT.AreaId4, false, ref lstCameraSet);
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), figureType);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return lstCameraSet;
        }

        /// <summary>
        /// Runs on the UI thread. Nothing happens until the camera's MAC has an entry; the array
        /// must hold at least 8 values, and its first four feed areas 1 to 4, for example {12, 0,
        /// 5, 30, ...} sets the bars to 12, 0, 5 and 30.
        /// </summary>
        private void ProgressBarModify()
        {
            if (!ThreadHelper.VmdArea.ContainsKey(GetMacAddress()))
            {
                return;
            }

            int[] vmdAreaData = ThreadHelper.VmdArea[GetMacAddress()];
            if (vmdAreaData != null && vmdAreaData.Length > 7)
            {
                this.progressBarDic[CgiReqT.Vmd1AreaTh].Value = vmdAreaData[0];
                this.progressBarDic[CgiReqT.Vmd2AreaTh].Value = vmdAreaData[1];
                this.progressBarDic[CgiReqT.Vmd3AreaTh].Value = vmdAreaData[2];
                this.progressBarDic[CgiReqT.Vmd4AreaTh].Value = vmdAreaData[3];
            }
        }

        /// <summary>
        /// Background thread that loops while this camera's "VMD_AREA" flag is true.
        /// </summary>
        private void VmdListener()
        {
            thread = new Thread(() =>
            {
                try
                {
                    string key = GetMacAddress() + "VMD_AREA";
                    while (ThreadHelper.ThreadFlag[key])
                    {
                        // While the first work item's ContinueFlag is true, the loop starts over
                        // without touching the bars.
                        if (ThreadHelper.Works[0].ContinueFlag == true)
                        {
                            continue;
                        }
                        // Once all four bars are registered, their values are refreshed on the UI
                        // dispatcher about once every 1000 ms.
                        if (!this.progressBarDic.Any(v => v.Value == null))
                        {
                            App.Current.Dispatcher.Invoke(new invokeDelegate(ProgressBarModify), new object[] { });
                            Thread.Sleep(1000);
                        }
                    }
                    if (!ThreadHelper.ThreadFlag[key] && thread != null)
                    {
                        thread.Abort();
                        thread = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                }
            });
            // As a background thread it does not keep the app alive on shutdown.
            thread.IsBackground = true;
            thread.Start();
        }

        private void ThreadProgressBar(object obj)
        {
            // Called once for each bar in the view; the bar's Tag must name one of the four
            // threshold requests, otherwise the bar is ignored.
            if (obj is ProgressBar)
            {
                ProgressBar progressBar = (ProgressBar)obj;
                CgiReqT tag;
                if (progressBar.Tag != null &&
                    Enum.TryParse(progressBar.Tag.ToString(), out tag) &&
                    this.progressBarDic.ContainsKey(tag))
                {
                    // Registering the bar is what lets the listener start updating it once all
                    // four are present.
                    this.progressBarDic[tag] = progressBar;
                    CgiParamModel cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(tag);
                    if (cgiParamModel != null)
                    {
                        progressBar.Minimum = cgiParamModel.Min.ToDoubleValue(true);
                        progressBar.Maximum = (cgiParamModel.Max * 2).ToDoubleValue(true);
                    }
                }
            }
        }
    }
}
