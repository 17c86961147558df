/*
 * Gives BaseViewModel the overridable hooks that pages replace (CGI lists, MAC address, drawing
 * styles, the HTTP save and its result handling), the BackgroundWorker handlers for page
 * initialization, page and tab switching through the menu tree, and layout scaling helpers.
 * Several members read camera data through GetMacAddress, so overriding it changes where all of
 * them read from. UpdateInfoAction is set by the two command initializers and later used by
 * CameraModifyResultProcess. CheckPictureQualityAdjustmentData splits a set of pending CGI values
 * into priority groups and asks the user about image mode changes before returning the groups to
 * post.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.ComponentModel.Design;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Control.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.View;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public abstract partial class BaseViewModel : INotifyPropertyChanged
    {
        #region 虛擬函式
        /// <summary>
        /// (Virtual)取得CGI狀態用資料
        /// </summary>
        /// <returns>繪圖事件相連動的CGI及資料</returns>
        public virtual Dictionary<CgiReqT, object[]> GetDrawGrapgicsLinkedCgi()
        {
            // The base returns null rather than an empty dictionary, so a page that does not
            // override supplies no linked CGI data.
            return null;
        }

        /// <summary>
        /// (Virtual)取得送指令用之ip位置
        /// </summary>
        /// <returns></returns>
        public virtual List<CgiParamModel> GetSendPosCgi()
        {
            // Null by default; pages that send position commands override this.
            return null;
        }

        /// <summary>
        /// 取得頁面CgiParamModel資料List
        /// </summary>
        /// <returns>CgiParamModel資料List</returns>
        public virtual List<CgiParamModel> GetPageCameraSetDataForNotView()
        {
            // Null by default, like the other list hooks that pages may leave unimplemented.
            return null;
        }

        /// <summary>
        /// 取得該頁面一併讀取的CgiReqT
        /// </summary>
        /// <returns></returns>
        public virtual List<CgiReqT> GetShowPageCgiList()
        {
            // A new empty list is built on each call, so a caller that adds to it does not change
            // what later calls return.
            return new List<CgiReqT>();
        }


        /// <summary>
        /// 依據CgiReq取得DB暫存的值
        /// </summary> 
        /// <returns>DB暫存的值</returns>
        public virtual string GetValueByCgiReq(CgiReqT cgiReq)
        {
            // Reads the cached camera value under the address from GetMacAddress, so a page that
            // overrides GetMacAddress also changes where this value comes from.
            return CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiReq);
        }

        /// <summary>
        /// 取得Tablist的錯誤ID
        /// </summary>
        /// <returns>Tab索引編號</returns>
        public virtual int GetTabControlErrMsgId(int tabId)
        {
            // The base ignores tabId and returns 0 for every tab.
            return 0;
        }

        /// <summary>
        /// 取得CGI Demo用資料種類
        /// </summary>
        /// <returns>CGI Demo用資料種類</returns>
        public virtual string GetCgiDemoDataType()
        {
            // The base returns an empty string for every page.
            return string.Empty;
        }
        /// <summary>
        /// 取得點數
        /// </summary>
        /// <returns>若有自訂義點數，請覆寫回傳自訂義點數</returns>
        public virtual int GetPointCountNumber()
        {
            // Pages that do not override this use 16 points.
            return 16;
        }
        /// <summary>
        /// 增加(Virtual)取得區域線條繪製方向，由外面去控制區域方向
        /// </summary>
        /// <param name="area">區域類型</param>
        /// <returns>區域線條繪製方向</returns>
        public virtual DrawLineTypeT GetDrawLineType(DrawAreaT area)
        {
            // The base ignores the area argument and returns the same direction for every area
            // type.
            return DrawLineTypeT.FigureDrawType_DirectionArrowOutAToInB;
        }

        ///增加(Virtual)取得該頁面Bind所有的RenneVel.Enums.CgiReqT
        /// <returns></returns>
        public virtual List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>();
        }

        /// <summary>
        /// 增加(Virtual)取得Mac位置
        /// </summary>
        /// <returns></returns>
        public virtual string GetMacAddress()
        {
            // GetValueByCgiReq, CameraModifyHttpProcess, GetResolutionStr,
            // IsImageRotationHorizontalDirection and CheckPictureQualityAdjustmentData all call
            // this, so an override changes the camera each of them works with.
            return EnlargeThumbnailViewModel.MacAddress;
        }

        /// <summary>
        /// (Virtual)取得區域按鈕樣式
        /// </summary>
        /// <returns></returns>
        public virtual DrawLineTypeT GetBtnDrawType4VerticeByPage()
        {
            // Rectangle style unless a page overrides it.
            return DrawLineTypeT.FigureDrawType_Rectangle;
        }

        /// <summary>
        /// 修改時，送Http的資料
        /// </summary>
        /// <param name="changedDic">要送出去的資料</param>
        /// <returns>執行成功或失敗</returns>
        public virtual string CameraModifyHttpProcess(Dictionary<string, string> changedDic)
        {
            // An empty code is returned when the post throws, so a failed request is not reported
            // with the success code; only the first response element is used otherwise.
            string httpRes = "200";
            try
            {
                httpRes = HttpHelper.HttpPost(GetMacAddress(), "setdata", changedDic)[0];
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp);
                httpRes = string.Empty;
            }
            return httpRes;
        }

        /// <summary>
        /// 修改後的結果處理
        /// </summary>
        /// <param name="httpRes">是否成功</param>
        /// <param name="setToCameraCgiParamModelList">要送的資料</param>
        /// <returns>處理是否完全成功 </returns>
        public virtual bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool isAllSuccess = false;
            try
            {
                // Success is first judged from the list of changed parameters; GetErrorMsg can
                // then change it through ref based on the HTTP result, and that final value is
                // both passed to UpdateInfoAction and returned.
                isAllSuccess = IsAllChangedSuccess(setToCameraCgiParamModelList);

                // UpdateInfoAction is set only by InitCommand or InitCommandForEnlargeThumbnail;
                // before either runs, no message is shown, but the list check still decides the
                // return value.
                if (UpdateInfoAction != null)
                {
                    string strResult = GetErrorMsg(httpRes, ref isAllSuccess);
                    UpdateInfoAction(strResult, isAllSuccess);
                }
            }
            catch (Exception exp)
            {
                // The exception is logged and the value reached so far is returned, which is false
                // if IsAllChangedSuccess threw.
                LogHelper.WriteLog(exp);
            }

            return isAllSuccess;
        }

        /// <summary>
        /// 訂製化id要建立 stringparameter
        /// </summary>
        /// <returns>訂製化id要建立 stringparameter</returns>
        public virtual Dictionary<string, string> AddDeleteStringParameter(){
            // A new empty dictionary per call unless a page overrides it.
            return new Dictionary<string, string>();
        }
        #endregion

        #region 事件函式

        /// <summary>
        /// 儲存或全數儲存時，詢問使用者是否繼續
        /// </summary>
        public virtual bool NeedShowProgressWindow() {
            // Yes/No prompt owned by the enlarge window.
            var message = RenneVel.Common.CommonFunc.ShowMessageWindow(this.GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object> { CommonConst.LAN_ID_60602 }, MessageBoxButton.YesNo, MessageIconT.Info);
            // Any answer other than Yes, including closing the box, counts as declining.
            if (message != MessageBoxResult.Yes) {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Background 初始化完成後的處理事件
        /// </summary>
        /// <param name="sender">發送端</param>
        /// <param name="e">Arg</param>
        public void InitializeCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The progress window is closed before InitializeAfter runs; if Close throws,
                // InitializeAfter is skipped but the busy status is still cleared.
                ProgressWindowHelper.Close();
                InitializeAfter();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp);
            }
            finally
            {
                // In finally, so the busy status is cleared on every path, including a failure in
                // InitializeAfter.
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// Background 初始化工作內容
        /// </summary>
        /// <param name="sender">發送端</param>
        /// <param name="e">Arg</param>
        public void InitializeDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the BackgroundWorker thread; the exception is caught and logged here, so
                // it does not reach the worker and InitializeCompleted still runs with no error in
                // its arguments.
                InitializeBefore();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp);
            }
        }

        /// <summary>
        /// 切換Page
        /// </summary>
        /// <param name="obj">目標類別的名稱</param>
        public void ChangePage(object obj)
        {
            try
            {
                // The type is matched by simple Name only, taking the first match in
                // CommonResource.AssemblyGetTypes; a null obj throws and ends up in the log.
                Type type = CommonResource.AssemblyGetTypes.Find(t => t.Name == obj.ToString());
                SubItem item = GetSubItemByType(type, GetEnlargeThumbnailViewMode());
                // The found menu item is handed to the enlarge view model, which performs the
                // actual page switch.
                EnlargeThumbnailViewModel.ChangePageProcess(item, false);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp);
            }
        }

        /// <summary>
        /// 切換頁面
        /// </summary>
        /// <param name="type">目標型別</param>
        /// <param name="model">ViewModel</param>
        public void ChangePageByType(Type type, EnlargeThumbnailViewModel model)
        {
            // The menu tree is searched only when both the model and its MenuViewModel exist,
            // since GetSubItemByType reads MenuViewModel.MenuModel directly.
            SubItem subItem = (model != null && model.MenuViewModel != null) ? GetSubItemByType(type, model) : null;

            // The switch goes through the ChangePage delegate of the currently selected sub item;
            // if any link in the chain is missing or no page matched, nothing happens.
            if (subItem != null && model != null && model.MenuViewModel != null && model.MenuViewModel.MenuSelectSubItem != null && model.MenuViewModel.MenuSelectSubItem.ChangePage != null)
            {
                model.MenuViewModel.MenuSelectSubItem.ChangePage(subItem);
            }
        }

        /// <summary>
        /// 切換Tab
        /// 參數tabId不為Null時，依據參數之Tab Id切換該頁面之Tab
        /// </summary>
        /// <param name="tabId">Tab Id</param>
        public void ChangeTab(int? tabId)
        {
            if (tabId != null)
            {
                // tabId is a language id, converted to a tab index before ChangeTabIndex is
                // called.
                ChangeTabIndex(CommonFunc.GetTabIndexByLanId((int)tabId));
            }
        }

        /// <summary>
        /// 增加Command
        /// </summary>
        /// <param name="setUpdateInfo">Update檢視元件資料的Action</param>
        public void InitCommandForEnlargeThumbnail(Action<string, bool> setUpdateInfo)
        {
            // Stored for CameraModifyResultProcess, which reports results through it.
            UpdateInfoAction = setUpdateInfo;

            // Unlike InitCommand, no LoadedEventCommand is created here.
            ClosedEventCommand = new DelegateCommand(o => ClosedEvent(o));
            UnloadedEventCommand = new DelegateCommand(o => UnloadedEvent(o));

            // Called after the shared commands are assigned, so page-specific setup runs last.
            InitCommandByPage();
        }

        /// <summary>
        /// 增加Loaded/Unloaded事件的Command(用於Popup的Width高度設定)
        /// </summary>
        /// <param name="setUpdateInfo">Update檢視元件資料的Action</param>
        public void InitCommand(Action<string, bool> setUpdateInfo)
        {
            UpdateInfoAction = setUpdateInfo;

            // Loaded, Closed and Unloaded commands each forward their parameter to the matching
            // event method.
            LoadedEventCommand = new DelegateCommand(o => LoadedEvent(o));
            ClosedEventCommand = new DelegateCommand(o => ClosedEvent(o));
            UnloadedEventCommand = new DelegateCommand(o => UnloadedEvent(o));

            InitCommandByPage();
        }
        #endregion 事件函式

        /// <summary>
        /// 清除欲設定到Camera的參數數值
        /// </summary>
        public void InitSetToCameraCgiParamModelList()
        {
            // Clears the shared list in place, so the same list instance stays referenced.
            m_SetToCameraCgiParamModelList.Clear();
        }

        /// <summary>
        /// 取得頻道顯示文字
        /// </summary>
        /// <returns>頻道顯示文字，非多頻道Camera時為空字串</returns>
        public string GetChannelLan()
        {
            string channelLan = string.Empty;
            CameraInfoModel cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            // Channel text is built only for a multi-camera model whose channel number is between
            // 1 and 4; otherwise the empty string is returned.
            if (cameraInfoModel.IsNextMultiCamera() && 1 <= (int)cameraInfoModel.CameraChannelNo && (int)cameraInfoModel.CameraChannelNo <= 4)
            {
                // For channel 3, the result is the language string 60597 followed by "3".
                channelLan = CommonFunc.GetLanguageStr(60597) + ((int)cameraInfoModel.CameraChannelNo).ToString();
            }
            return channelLan;
        }

        /// <summary>
        /// 開啟子視窗
        /// </summary>
        /// <param name="ownerWin">父視窗</param>
        /// <param name="progressWindow">進度視窗</param>
        public void OpenWindow(Window ownerWin, ProgressWindowView progressWindow)
        {
            // Raised only when a handler is attached; the owner window is passed as the sender and
            // the progress window as the second argument.
            if (OpenSubWindowEvent != null)
            {
                EventArgs args = new EventArgs();
                OpenSubWindowEvent(ownerWin, progressWindow, args);
            }
        }

        /// <summary>
        /// 關閉子視窗
        /// </summary>
        public void CloseWindow()
        {
            if (CloseSubWindowEvent != null)
            {
                EventArgs args = new EventArgs();
                // Here the sender is this view model.
                CloseSubWindowEvent(this, args);
            }
        }

        /// <summary>
        /// 設定頁面寬度
        /// </summary>
        /// <param name="baseWidth">基準寬度</param>
        public void SetViewWidth(double baseWidth)
        {
            // ViewWidth is updated on every call, even when the page is not a setting page.
            ViewWidth = baseWidth * CommonFunc.CalculationWidthScalingRatio();
            // The border is resized only when the enlarge window exists and IsSettingPage returns
            // true.
            if (GetEnlargeThumbnailViewMode() != null && GetEnlargeThumbnailViewMode().EnlargeWindow != null && IsSettingPage())
            {
                EnlargeThumbnail enlargeWindow = GetEnlargeThumbnailViewMode().EnlargeWindow;
                if (baseWidth > 0)
                {
                    // With baseWidth 400 and a ratio of 1.5, ViewWidth is 600 and the border width
                    // is 636; if MainGrid is 1200 wide and the menu column 200, MaxWidth is 1000.
                    enlargeWindow.SettingPageBorder.Width = ViewWidth + 12 + 24;
                    enlargeWindow.SettingPageBorder.MaxWidth = enlargeWindow.MainGrid.ActualWidth - GetEnlargeThumbnailViewMode().MenuColumnWidth;
                    // The middle grid gets the space left between the maximum and actual border
                    // widths, 364 in the example above.
                    GetEnlargeThumbnailViewMode().SetMiddleGridWidth(enlargeWindow.SettingPageBorder.MaxWidth - enlargeWindow.SettingPageBorder.Width);
                }
                else
                {
                    // When baseWidth is zero or less, the border is pinned to ViewWidth and the
                    // middle grid takes the whole width right of the menu column; for 0 with the
                    // example sizes, the border is 0 and the middle grid 1000.
                    enlargeWindow.SettingPageBorder.Width = ViewWidth;
                    enlargeWindow.SettingPageBorder.MaxWidth = ViewWidth;
                    GetEnlargeThumbnailViewMode().SetMiddleGridWidth(enlargeWindow.MainGrid.ActualWidth - GetEnlargeThumbnailViewMode().MenuColumnWidth);
                }
            }
        }

        /// <summary>
        /// 設定頁面高度
        /// </summary>
        /// <param name="baseHeight">基準高度</param>
        public void SetViewHeight(double baseHeight)
        {
            // Same scaling approach as the width, using the height ratio.
            ViewHeight = baseHeight * CommonFunc.CalculationHeightScalingRatio();
        }

        /// <summary>
        /// 取得縮放後的寬度
        /// </summary>
        /// <param name="baseWidth">基準寬度</param>
        /// <returns>縮放後的寬度</returns>
        public double GetViewWidth(double baseWidth)
        {
            // Same scaling as SetViewWidth, without storing the result or touching the window.
            return baseWidth * CommonFunc.CalculationWidthScalingRatio();
        }

        /// <summary>
        /// 16進位色碼轉為RGB顏色
        /// </summary>
        /// <param name="strHxColor">16進位色碼(#RRGGBB)</param>
        /// <returns>RGB顏色</returns>
        public Color ColorHx16toRGB(string strHxColor)
        {
            Color color = default(Color);
            try
            {
                // The first character is skipped and each two-character pair is parsed as hex;
                // "#1A2B3C" gives red 26, green 43 and blue 60.
                color = Color.FromArgb(int.Parse(strHxColor.Substring(1, 2), NumberStyles.AllowHexSpecifier), int.Parse(strHxColor.Substring(3, 2), NumberStyles.AllowHexSpecifier), int.Parse(strHxColor.Substring(5, 2), NumberStyles.AllowHexSpecifier));
            }
            catch (Exception exp)
            {
                // A null, short or non-hex string is logged and default(Color) is returned.
                LogHelper.WriteLog(exp);
            }
            return color;
        }

        /// <summary>
        /// 取得縮放後的Margin
        /// </summary>
        /// <returns>縮放後的Margin</returns>
        public Thickness GetNewMargin(double tmpLeft, double tmpTop, double tmpRight, double tmpBottom)
        {
            // All four sides use the width ratio, including top and bottom.
            double left = tmpLeft * CommonFunc.CalculationWidthScalingRatio();
            double top = tmpTop * CommonFunc.CalculationWidthScalingRatio();
            double right = tmpRight * CommonFunc.CalculationWidthScalingRatio();
            double bottom = tmpBottom * CommonFunc.CalculationWidthScalingRatio();
            return new Thickness(left, top, right, bottom);
        }

        /// <summary>
        /// 選項存在於清單中時顯示
        /// </summary>
        /// <param name="value">選項</param>
        /// <param name="list">顯示用清單</param>
        /// <returns>Visibility</returns>
        public Visibility GetVisiable(KeyValuePair<int, string>? value, List<int> list)
        {
            Visibility visibility = Visibility.Collapsed;
            // A null option or null list gives Collapsed; for an option with key 3 and list {1,
            // 3}, the result is Visible.
            if (value != null && list != null && list.Exists(i => i == value.Value.Key))
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        /// <summary>
        /// 選項存在於清單中時可用
        /// </summary>
        /// <param name="value">選項</param>
        /// <param name="list">可用清單</param>
        /// <returns>是否可用</returns>
        public bool GetEnable(KeyValuePair<int, string>? value, List<int> list)
        {
            bool isEnable = false;
            // Same rule as GetVisiable, returning a bool: false for a null option, a null list or
            // a key not in the list.
            if (value != null && list != null && list.Exists(i => i == value.Value.Key))
            {
                isEnable = true;
            }
            return isEnable;
        }

        /// <summary>
        /// 取得解析度顯示文字
        /// </summary>
        /// <param name="cgiReq">CgiReq</param>
        /// <returns>解析度顯示文字</returns>
        public string GetResolutionStr(CgiReqT cgiReq)
        {
            string resolutionStr = string.Empty;
            try
            {
                // The resolution is read from the camera cache for the current MAC address; a null
                // result leaves the empty string.
                H264SizeT? resolution = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(GetMacAddress(), cgiReq);
                if (resolution != null)
                {
                    // The display text comes from the language id stored on the enum field's
                    // attribute.
                    resolutionStr = CommonFunc.GetLanguageStr(CommonResource.GetEnumAttributeByField(resolution).LanId);
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp);
            }
            return resolutionStr;
        }

        /// <summary>
        /// 依型別取得選單項目
        /// </summary>
        /// <param name="type">目標型別</param>
        /// <param name="model">ViewModel</param>
        /// <returns>選單項目</returns>
        public SubItem GetSubItemByType(Type type, EnlargeThumbnailViewModel model)
        {
            SubItem subItem = null;
            // Searches three levels (top trees, their children, then pages) and returns the first
            // page whose PageUrlType equals type, or null when none match.
            foreach (TreesModel tree in model.MenuViewModel.MenuModel)
            {
                foreach (MenuTreeModel menuTree in tree.Children)
                {
                    if (menuTree.Children.Any(item => item.PageUrlType == type))
                    {
                        subItem = menuTree.Children.FirstOrDefault(item => item.PageUrlType == type);
                        return subItem;
                    }
                }
            }
            return subItem;
        }

        /// <summary>
        /// 取得影像角度
        /// </summary>
        public bool IsImageRotationHorizontalDirection()
        {
            // AI 360-degree cameras count as horizontal regardless of rotation.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera())
            {
                return true;
            }

            // Other cameras are horizontal unless the image is rotated by 90 or 270 degrees.
            return !CameraInfo.Instance.IsImageRotate90And270(GetMacAddress());
        }

        /// <summary>
        /// SettingPage開啟中予關閉錯誤訊息
        /// </summary>
        public void SetLoadedFlag(bool isLoaded)
        {
            // m_IsLoaded is the shared flag read back by IsLoadedFlag.
            m_IsLoaded = isLoaded;
        }
        /// <summary>
        /// SettingPage開啟中予關閉錯誤訊息
        /// </summary>
        public bool IsLoadedFlag()
        {
            return m_IsLoaded;
        }


        #region 畫面影像優先度
        /// <summary>
        /// 畫面影像優先度 共通check(Isc)，有3種不同優先度判斷
        /// </summary>
        /// <param name="postData"></param>
        /// <returns></returns>
        public List<PictureQualityAdjustmentInfo> CheckPictureQualityAdjustmentData(Dictionary<CgiReqT, string> postData)
        {
            // Pending values are grouped by priority, each group is turned into set-parameter
            // pairs, and one PictureQualityAdjustmentInfo per surviving group is returned in
            // priority order.
            List<PictureQualityAdjustmentInfo> dics = new List<PictureQualityAdjustmentInfo>();
            Dictionary<ImageAdjustPriorityT, Dictionary<CgiReqT, string>> tmpPostData = new Dictionary<ImageAdjustPriorityT, Dictionary<CgiReqT, string>>();
            foreach (KeyValuePair<CgiReqT, string> cgiData in postData)
            {
                // Known parameters take their priority from m_ImageAdjustDic.
                if (m_ImageAdjustDic.ContainsKey(cgiData.Key))
                {
                    ImageAdjustPriorityT priorityType = m_ImageAdjustDic[cgiData.Key];
                    if (!tmpPostData.ContainsKey(priorityType))
                    {
                        tmpPostData.Add(priorityType, new Dictionary<CgiReqT, string>() { { cgiData.Key, cgiData.Value } });
                    }
                    else
                    {
                        tmpPostData[priorityType].Add(cgiData.Key, cgiData.Value);
                    }
                }
                else
                {
                    // Parameters with no mapping fall into the SECOND group.
                    if (!tmpPostData.ContainsKey(ImageAdjustPriorityT.SECOND))
                    {
                        tmpPostData.Add(ImageAdjustPriorityT.SECOND, new Dictionary<CgiReqT, string>() { { cgiData.Key, cgiData.Value } });
                    }
                    else
                    {
                        tmpPostData[ImageAdjustPriorityT.SECOND].Add(cgiData.Key, cgiData.Value);
                    }
                }
            }

            // The scene file value is read once before the loop, so every group that carries it
            // gets the same value.
            string beforeSceneFile = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Scene_File_Read);
            CameraInfoModel cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            // Groups are handled in ascending ImageAdjustPriorityT order, over a snapshot made by
            // ToList.
            foreach (KeyValuePair<ImageAdjustPriorityT, Dictionary<CgiReqT, string>> levelData in tmpPostData.ToList().OrderBy(i => i.Key))
            {
                Dictionary<string, string> tmpDic = new Dictionary<string, string>();
                List<CgiReqT> tmpList = new List<CgiReqT>();

                foreach (KeyValuePair<CgiReqT, string> cgiData in levelData.Value)
                {
                    // A parameter without a SetParam is dropped from both tmpDic and tmpList;
                    // tmpDic is keyed by set-parameter name, while tmpList keeps the CgiReqT.
                    if (!string.IsNullOrEmpty(CgiParamMgr.GetCgiParamModelByIndex(cgiData.Key).SetParam))
                    {
                        tmpDic.Add(CgiParamMgr.GetCgiParamModelByIndex(cgiData.Key).SetParam, cgiData.Value);
                        tmpList.Add(cgiData.Key);
                    }
                }

                #region 遮蔽區域設定
                // The FOURTH group also sends mask and mask_wb with the value "set", with names
                // resolved for the camera's channel.
                if (levelData.Key == ImageAdjustPriorityT.FOURTH)
                {
                    tmpDic.Add(CommonFunc.GetCgiParamByChannel("mask", cameraInfoModel), "set");
                    tmpDic.Add(CommonFunc.GetCgiParamByChannel("mask_wb", cameraInfoModel), "set");
                }
                #endregion 遮蔽區域設定

                #region FIRST啟，需要過濾出會更改到畫面的項目
                if (levelData.Key == ImageAdjustPriorityT.FIRST)
                {
                    var nowImageMode = ImageModeInfoMgrBase.Instance.GetCurrentImageMode();
                    EnumAttribute nowImageModeEAttribute = CommonResource.GetEnumAttributeByField(nowImageMode);
                    // The FIRST group is expected to contain the image mode change, read here by
                    // its IMG_MODE set-parameter name.
                    var strImgMode = tmpDic[CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.IMG_MODE).SetParam];
                    // If the string cannot be converted, the current mode is used instead, which
                    // then equals nowImageMode and causes the group to be skipped.
                    ImageModeT imageModeT = MyExtensions.StrToEnumByCgiReq<ImageModeT>(strImgMode, GetMacAddress(), CgiReqT.IMG_MODE) ?? ImageModeInfoMgrBase.Instance.GetCurrentImageMode();
                    var nowIsPanoramaOrQuadMode = ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode();
                    var TargetIsPanoramaOrQuadMode = ImageModeInfoMgrBase.Instance.GetTargetImageModeInfo(imageModeT).IsPanoramaOrQuadMode();
                    // 如果要切換的模式與目前影像模式一樣，略過此項目
                    if (nowImageMode == imageModeT)
                    {
                        // continue drops only the FIRST group; later groups are still processed.
                        continue;
                    }
                    #region 警告訊息
                    // 如果是單畫面到全景，顯示警告
                    if (nowIsPanoramaOrQuadMode == false && TargetIsPanoramaOrQuadMode == true)
                    {
                        CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object> { 62205 }, MessageIconT.Info);

                        // break ends the whole loop: this group and all later ones are left out,
                        // while groups added earlier are kept.
                        break;
                    }
                    // 如果是全景到單畫面，顯示警告
                    if (nowIsPanoramaOrQuadMode == true && TargetIsPanoramaOrQuadMode == false)
                    {
                        CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object> { 62204 }, MessageIconT.Info);

                        // Same effect as the break above, for a change from panorama or quad mode
                        // to a single view.
                        break;
                    }

                    string cur = CommonFunc.GetLanguageStr(nowImageModeEAttribute.LanId);
                    // The target mode's name is found by matching the raw IMG_MODE string against
                    // the Value of each ImageModeT attribute.
                    string targetModeName = CommonFunc.GetLanguageStr(CommonResource.GetEnumAttributeByType(typeof(ImageModeT)).FirstOrDefault(str => str.Value.Value == strImgMode).Value.LanId);

                    MessageParamModel messageParamModel1 = new MessageParamModel(cur);
                    MessageParamModel messageParamModel2 = new MessageParamModel(targetModeName);

                    MessageEachModel mess = new MessageEachModel(CommonConst.LAN_ID_62195, new List<MessageParamModel> { messageParamModel1, messageParamModel2 });

                    // The user confirms the switch with the current and target mode names shown;
                    // any answer but Yes stops the loop as above.
                    if (CommonFunc.ShowMessageWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object> { mess }, MessageBoxButton.YesNo, MessageIconT.Info) != MessageBoxResult.Yes)
                    {
                        break;
                    }
                    #endregion 警告訊息
                }
                #endregion

                #region 放上目前的場景檔案狀態
                // Every group except FIRST carries the scene file status read before the loop.
                if (levelData.Key != ImageAdjustPriorityT.FIRST)
                {
                    tmpDic.Add("scene_file_status", beforeSceneFile);
                }
                #endregion
                // Only groups that reach this point are returned, each with its parameter
                // dictionary and the matching CgiReqT list.
                PictureQualityAdjustmentInfo cgiInfo = new PictureQualityAdjustmentInfo() { Dic = tmpDic, ParamList = tmpList };
                dics.Add(cgiInfo);
            }

            return dics;
        }




        #endregion
    }
}
