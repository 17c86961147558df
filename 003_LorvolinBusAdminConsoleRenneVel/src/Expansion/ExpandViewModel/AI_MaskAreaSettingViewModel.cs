/*
 * Drives the mask-area settings page, where mask areas AreaId9 through AreaId16 are drawn on the
 * camera view. SelcetedMaskAreaSettingShow holds the display type the user last applied from the
 * combo, which is built from MaskAreaSettingShowT attributes. Apply, post-edit and delete redraws
 * use that value, and unload resets it to MaskAreaSettingShow_0. SetBtnClick refreshes the camera
 * JSON on a worker thread and then redraws. SetAnyTimePostGraphics writes one area's coordinates,
 * re-reads the camera and checks that the stored value matches. GetDeleteAppData restores default
 * values for one area or for all of them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AxIPROPSAPIONVIFLib;
using Microsoft.Win32;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;
using CameraInfo = Lorvolin.Bus.AdminConsole.RenneVel.Data.CameraInfo;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public class AI_MaskAreaSettingViewModel : ExpandModelBase, IAI360Degree
    {
        #region 属性

        // Delete Info设定按钮 Command
        public ExpandDelegateCommand DeleteInfoSetClickCommand { get; set; }

        // MaskAreaSettingTitleLabel
        private string maskAreaSettingTitleLabel;
        public string MaskAreaSettingTitleLabel
        {
            get => maskAreaSettingTitleLabel;
            set
            {
                maskAreaSettingTitleLabel = value;
                OnPropertyChanged("MaskAreaSettingTitleLabel");
            }
        }

        // InformationTitle
        private string informationTitle;
        public string InformationTitle
        {
            get => informationTitle;
            set
            {
                informationTitle = value;
                OnPropertyChanged("InformationTitle");
            }
        }

        // InformationLine1
        private string informationLine1;
        public string InformationLine1
        {
            get => informationLine1;
            set
            {
                informationLine1 = value;
                OnPropertyChanged("InformationLine1");
            }
        }
        /// <summary>
        /// AreaLineType Item List Selected
        /// </summary>
        public KeyValuePair<int, string> AreaLineTypeItemListSelected { get; set; }
        /// <summary>
        /// Display type last applied by SetBtnClick. Redraws after a write use it. Unload resets it
        /// to MaskAreaSettingShow_0 so the drawing control leaves this page in that view.
        /// </summary>
        private MaskAreaSettingShowT SelcetedMaskAreaSettingShow { get; set; }

        // AreaLineTypeIndex
        private int Default_AreaLine_Type_index;
        private int m_areaLineTypeIndex;
        /// <summary>
        /// AreaLineTypeIndex
        /// </summary>
        public int AreaLineTypeIndex
        {
            get { return m_areaLineTypeIndex; }
            set
            {
                m_areaLineTypeIndex = value;
                OnPropertyChanged("AreaLineTypeIndex");
            }
        }

        // AreaLineTypeItemSource
        private Dictionary<int, string> m_areaLineTypeItemSource;
        /// <summary>
        /// AreaLineTypeItemSource
        /// </summary>
        public Dictionary<int, string> AreaLineTypeItemSource
        {
            get { return m_areaLineTypeItemSource; }
            set
            {
                m_areaLineTypeItemSource = value;
                OnPropertyChanged("AreaLineTypeItemSource");
            }
        }

        // Display Area 的ToolTips
        private string areaLineTypeTip;
        public string AreaLineTypeTip
        {
            get => areaLineTypeTip;
            set
            {
                areaLineTypeTip = value;
                OnPropertyChanged("AreaLineTypeTip");
            }
        }
        #endregion

        #region 构造函数
        public AI_MaskAreaSettingViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }
        #endregion

        #region 方法
        public override bool IsGraphicsPage()
        {
            return true;
        }
        #region Loaded
        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);
            // Builds the combo source and switches to tab 1 before the selection is reset. The
            // combo then has items when its index changes.
            InitData();
            AreaLineTypeIndex = Default_AreaLine_Type_index;
        }
        #endregion
        public override void InitCommandByPage()
        {
            DeleteInfoSetClickCommand = new ExpandDelegateCommand(DeleteInfoSetClick);
        }
        public override void InitInfoByCameraData(string mac)
        {
            base.InitInfoByCameraData(mac);
            // After camera data is loaded, the areas are drawn in the MaskAreaSettingShow_0 view,
            // whatever display type was applied before.
            MaskAreaSettingDraw(MaskAreaSettingShowT.MaskAreaSettingShow_0);
        }
        /// <summary>
        /// No page-specific parameters are requested. Area values come through GetPointCgi lookups
        /// instead.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>();
        }
        public override void InitPsApiControlSource()
        {
            GetEnlargeThumbnailViewMode().BtnDrawType = DrawLineTypeT.FigureDrawType_NotDetection;
            // Setting -1 and then 0 makes the index actually change on every call, even when it
            // was already 0. The draw type is set first, so RefreshLineTypeByBtn sees
            // NotDetection.
            GetEnlargeThumbnailViewMode().PsApiMaskAreaControlIndex = -1;
            GetEnlargeThumbnailViewMode().PsApiMaskAreaControlIndex = 0;
            GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
        }
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            // Visibility is set only while the loaded flag is false. Calls made after loading
            // leave the panels as they are.
            if (!IsLoadedFlag()) 
            {
                base.SetEnlargeControlVisibility(vm);
                vm.MaskAreaSettingViewVisible = Visibility.Visible;
                vm.MaskAreaSettingInformationVisible = Visibility.Visible;
            }
        }
        public override void UnLoadedProcessByPage(object obj)
        {
            SelcetedMaskAreaSettingShow = MaskAreaSettingShowT.MaskAreaSettingShow_0;
            DrawGraphicsHelper.SetDetAreaView(GetMacAddress(), SelcetedMaskAreaSettingShow);
            base.UnLoadedProcessByPage(obj);
        }
        /// <summary>
        /// A "menu" argument does nothing. The current draw type is captured before the fetch so it
        /// can be put back after the redraw.
        /// </summary>
        public override async void SetBtnClick(object obj)
        {
            if (obj != null && "menu".Equals(obj.ToString())) return;
            var lineType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
            // The combo key is cast straight to MaskAreaSettingShowT, so the combo keys must be
            // that enum's values. SetAreaLineTypeSource builds them that way.
            SelcetedMaskAreaSettingShow = (MaskAreaSettingShowT)AreaLineTypeItemListSelected.Key;
            Application.Current.Dispatcher.Invoke(() =>
            {
                //显示等待窗口
                var win = GetEnlargeThumbnailViewMode().EnlargeWindow;
                //显示等待窗口
                ProgressWindowHelper.OpenProcessWindow(this, win, CommonFunc.GetLanguageStr(60560));
            });
            // Starts as 200 so only a failing result from GetAdamJsonData leads to the error path.
            // The finally closes the progress window even if the fetch throws.
            HttpStatusCodeT httpCode = HttpStatusCodeT.HTTP_200;
            try
            {
            await Task.Run(() =>
            {
                //获取摄像头重新编辑JsonData
                httpCode = GetAdamJsonData();
            });
            }
            finally
            {
                //关闭等待窗口
                ProgressWindowHelper.CloseProcessWindow();
            }

            // Option取得：成功 
            if (HttpCodeIsSuccess(httpCode))
            {
                // 切换dic
                MaskAreaSettingDraw(SelcetedMaskAreaSettingShow);
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), lineType);
            }
            else
            {
                // 更新最新状态
                UpdateInfoAction.Invoke(CommonFunc.GetErrorMsg<HttpStatusCodeT>(CommonResource.GetHttpStatusCode(httpCode)), false);
            }
        }

        public override void SetWindowRange(object obj = null)
        {
            SetViewWidth(304);
            SetViewHeight(830);
        }

        public override void InitLanguageByPage()
        {
            try
            {
                base.InitLanguageByPage();
                MaskAreaSettingTitleLabel = CommonFunc.GetLanguageStr(85350);
                AreaLineTypeTip = CommonFunc.GetLanguageStr(85352);
                InformationTitle = CommonFunc.GetLanguageStr(85358);
                InformationLine1 = CommonFunc.GetLanguageStr(85359);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        /// <summary>
        /// Each draw request enables figure drawing and puts it in NotDetection mode, the same mode
        /// InitPsApiControlSource starts from.
        /// </summary>
        public override void DrawGraphics(object obj)
        {
            try
            {
                base.DrawGraphics(obj);
                DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NotDetection);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        public override void ChangeSetBtnLanguage()
        {
            if (GetEnlargeThumbnailViewMode() != null)
                GetEnlargeThumbnailViewMode().SettingBtnLabel = CommonFunc.GetLanguageStr(60537);
        }
        public override void SelectDrawGraphics(object obj)
        {
            base.SelectDrawGraphics(obj);
            try
            {
                DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        public override ExpandAppMethodType GetCurrentPageAppMethodType()
        {
            return ExpandAppMethodType.AppMethodArea;
        }
        public override bool IsStream2CanGoToView()
        {
            return false;
        }

        /// <summary>
        /// A drawn figure whose id is between 1 and AreaId8's value is rejected. The
        /// error-selection state is applied, the mode returns to NotDetection, and the base handler
        /// is skipped. Other ids, including the mask areas, go to the base handler.
        /// </summary>
        public override void DrawGraphicsEvent(_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent)
        {
            if (areaEvent.type == (int)DrawLineTypeT.FigureDrawType_DrawGraphics
                && areaEvent.id > 0
                && areaEvent.id <= (int)DrawAreaT.AreaId8)
            {
                SelectedErrorGraphics();
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NotDetection);
                return;
            }
            base.DrawGraphicsEvent(areaEvent);
        }

        #endregion

        #region Bnt Click
        /// <summary>
        /// 删除info设定
        /// </summary>
        /// <param name="obj"></param>
        private void DeleteInfoSetClick(object obj)
        {
            // Delete covers the full mask range, AreaId9 through AreaId16.
            DeleteInfoDataProcess(DrawAreaT.AreaId9, DrawAreaT.AreaId16);
        }
        #endregion
        #region Private Functions
        private void InitData()
        {
            SetAreaLineTypeSource();
            TabSelectedIndex = 1;
        }
        private void SetAreaLineTypeSource()
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            // Each enum attribute becomes one combo item: its key maps to the text found by the
            // attribute's language id.
            foreach (KeyValuePair<int, EnumAttribute> kv in CommonResource.GetEnumAttributeByType(typeof(MaskAreaSettingShowT)))
            {
                dic.Add(kv.Key, CommonFunc.GetLanguageStr(kv.Value.LanId));
            }
            AreaLineTypeItemSource = dic;
        }
        #endregion
        #region 协议处理
        /// <summary>
        /// 多区域 CGI发送
        /// </summary>
        /// <param name="movePos">参数</param>
        /// <param name="areaEventId">区域id</param>
        public override async Task SetAnyTimePostGraphics(string movePos, DrawAreaT areaEventId)
        {
            try
            {
                string jsonData = string.Empty;

                Dictionary<string, string> changedDic = new Dictionary<string, string>();
                // The parameter is always looked up under display type MaskAreaSettingShow_0,
                // whatever display is selected. The same parameter is checked after the write.
                CgiReqT cgiReq = GetPointCgi(MaskAreaSettingShowT.MaskAreaSettingShow_0, (int)areaEventId);
                CgiParamModel cpm = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                // The dictionary sends a single change: the parameter's set name mapped to the new
                // coordinate string.
                changedDic.Add(cpm.SetParam, movePos);

                // The JSON is built with this page's AppMethodArea.
                GetSetInfo(changedDic, GetCurrentPageAppMethodType(), ref jsonData);

                string webContent = HttpHelper.IsToBase64(jsonData);
                GetCgiPram(webContent);

                Application.Current.Dispatcher.Invoke(() =>
                {
                    //显示等待窗口
                    var win = GetEnlargeThumbnailViewMode().EnlargeWindow;
                    //显示等待窗口
                    ProgressWindowHelper.OpenProcessWindow(this, win, CommonFunc.GetLanguageStr(60560));
                });

                string ret = string.Empty;
                // The camera JSON is re-read only when the write returns a success code. Any
                // exception empties ret, which then fails the check below, so a failure always
                // reaches the error message.
                await Task.Run(() =>
                {
                    try
                    {
                        ret = CameraModify(changedDic);
                        if (HttpHelper.IsResponseCode(ret))
                            ret = InitCameraJsonData(true);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex);
                        ret = string.Empty;
                    }
                });

                //关闭等待窗口
                ProgressWindowHelper.CloseProcessWindow();

                // On failure GetErrorMsg builds the text. It starts from isSuccess false and may
                // change it through the reference, and no redraw happens.
                if (!HttpHelper.IsResponseCode(ret))
                {
                    bool isSuccess = false;
                    if (UpdateInfoAction != null)
                    {
                        string msg = string.Empty;
                        msg = GetErrorMsg(ret, ref isSuccess);
                        UpdateInfoAction(msg, isSuccess);
                    }
                    return;
                }

                bool executeSuccessFlag = true;
                EnlargeThumbnailViewModel eviewmodel = GetEnlargeThumbnailViewMode();
                // Cached AI-VMD data is cleared before the redraw, so the areas are drawn from the
                // freshly read camera data.
                this.ClearInitDataForAiVMD(eviewmodel);
                MaskAreaSettingDraw(SelcetedMaskAreaSettingShow);
                // The write counts as done only if the re-read value equals the sent coordinates
                // exactly. If they differ, the message is reported as a failure.
                if (CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiReq) != movePos)
                {
                    executeSuccessFlag = false;
                }
                else if (DrawGraphicsHelper.GetFigureDrawType(GetMacAddress()) == DrawLineTypeT.FigureDrawType_SelectGraphics)
                {

                    DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
                }
                if (UpdateInfoAction != null)
                {
                    string msg = string.Empty;
                    msg = GetErrorMsg(ret, ref executeSuccessFlag);
                    UpdateInfoAction(msg, executeSuccessFlag);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        public override string GetDeleteAppData()
        {
            string jsonData = string.Empty;
            Dictionary<string, string> changeDic = new Dictionary<string, string>();
            // Key 1 means delete all. That gives one entry for each enum value from AreaId9 up to
            // AreaId16. Any other key resets only SelectedMaskArea, giving a single entry.
            if (DeleteInfoSelectedItem.Key == 1)
            {
                changeDic = GetDeleteCgiDic(DrawAreaT.AreaId9, DrawAreaT.AreaId16);
            }
            else
            {
                changeDic = GetDeleteCgiDic(SelectedMaskArea, SelectedMaskArea);
            }
            GetSetInfo(changeDic, GetCurrentPageAppMethodType(), ref jsonData);
            return jsonData;
        }
        /// <summary>
        /// Walks the enum values from start to end inclusive, so equal bounds give one entry and a
        /// start above the end gives an empty dictionary. Each value is the camera's default for
        /// that area. It is also written into the shared parameter model's SetValue as well as the
        /// returned dictionary.
        /// </summary>
        private Dictionary<string, string> GetDeleteCgiDic(DrawAreaT startDrawArea, DrawAreaT endDrawArea)
        {
            Dictionary<string, string> changedDic = new Dictionary<string, string>();
            string value = string.Empty;
            for (DrawAreaT areaEventId = startDrawArea; areaEventId <= endDrawArea; areaEventId++)
            {
                CgiReqT cgiReq = GetPointCgi(MaskAreaSettingShowT.MaskAreaSettingShow_0, (int)areaEventId);
                value = CameraInfo.Instance.GetCameraDefaultValueByIndex(GetMacAddress(), cgiReq);
                CgiParamMgr.GetCgiParamModelByIndex(cgiReq).SetValue = value;
                changedDic.Add(CgiParamMgr.GetCgiParamModelByIndex(cgiReq).SetParam, value);
            }
            return changedDic;
        }
        public override List<CgiParamModel> GetGraphicsCgiList(DrawAreaT? area, DrawAreaT? areaCount = null)
        {
            List<CgiParamModel> cgiParamModelList = new List<CgiParamModel>();
            // A null area with a count given returns the models for all of AreaId9 through
            // AreaId16. A given area returns one model. Both null returns an empty list.
            if (!area.HasValue && areaCount.HasValue)
            {
                for (int i = (int)DrawAreaT.AreaId9; i <= (int)DrawAreaT.AreaId16; i++)
                {
                    CgiReqT cgiReq = GetPointCgi(MaskAreaSettingShowT.MaskAreaSettingShow_0, i);
                    cgiParamModelList.Add(CgiParamMgr.GetCgiParamModelByIndex(cgiReq));
                }
            }
            else if (area.HasValue)
            {
                CgiReqT cgiReq = GetPointCgi(MaskAreaSettingShowT.MaskAreaSettingShow_0, (int)area);
                cgiParamModelList.Add(CgiParamMgr.GetCgiParamModelByIndex(cgiReq));
            }
            return cgiParamModelList;
        }
        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // Redraws only when the base reports success, using the display type applied last.
            bool execSuccess = base.CameraModifyResultProcess(httpRes, setToCameraCgiParamModelList);
            if (execSuccess)
            {
                MaskAreaSettingDraw(SelcetedMaskAreaSettingShow);
            }
            return execSuccess;
        }
        public override void SelectedErrorGraphics()
        {
            base.SelectedErrorGraphics();
            // Back to control index 0, the same value InitPsApiControlSource ends on.
            GetEnlargeThumbnailViewMode().PsApiMaskAreaControlIndex = 0; //Default
        }
        #endregion
    }
}
