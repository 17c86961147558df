/*
 * Keeps the figures drawn over a camera thumbnail in step with the device's figure-drawing state,
 * keyed by the camera's MacAddress. Area coordinates are held as x,y pairs in CoordinateListInit,
 * or in CoordinateDepthList when IsDepthUse is set. ResetPosByInitData and ResetPosByLanCount
 * record a start offset and point count per area in CoordinateListAIVMDCount and a line type in
 * CoordinateLineType. ReDrawImagePosFigureDraw then converts that slice to live coordinates and
 * either writes it to the drawing helper or publishes it as two line dictionaries for the view.
 * ResetGetPSAPI can snapshot the positions of areas 1 to 16 into SaveDrawObjList, and ResetPSAPI
 * writes them back later; control events and commands are forwarded to whatever page view model
 * GetCurrentViewModel returns.
 */
using AxIPROPSAPIONVIFLib;
using Microsoft.DwayneNeed;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// ViewModel of enlarge thumbnail view.
    /// </summary>
    public partial class EnlargeThumbnailViewModel : WindowBaseViewModel
    {
        #region Methods

        /// <summary>
        /// Show calculate angle result.
        /// </summary>
        private void ShowCalculateAngleResult()
        {
            // The two result flags are raised only on the first call; later calls skip straight to
            // refreshing the labels.
            if (!this.aI_FaceBestShotPageViewModel.IsHaveCalculateResult)
            {
                aI_FaceBestShotPageViewModel.IsHaveCalculateResult = true;
                aI_FaceBestShotPageViewModel.BS_Face_CalculateAngleResultVisible = true;
            }

            AI_FaceBestShotGuidanceWindowViewModel guide = FaceBestShotGuidanceWindowViewModel;
            // Each label is a localized format string with two placeholders, filled with the min
            // and max of one guidance setting, so every call rebuilds all four labels from the
            // guidance view model's current values.
            aI_FaceBestShotPageViewModel.BestShot_Face_DescriptionLbl1 = string.Format(CommonFunc.GetLanguageStr(81893), guide.FocalLengthMin.ToString(), guide.FocalLengthMax.ToString());
            aI_FaceBestShotPageViewModel.BestShot_Face_DescriptionLbl2 = string.Format(CommonFunc.GetLanguageStr(81894), guide.StrokeMin.ToString(), guide.StrokeMax.ToString());
            aI_FaceBestShotPageViewModel.BestShot_Face_DescriptionLbl3 = string.Format(CommonFunc.GetLanguageStr(81895), guide.EndPositionFaceAngleMin.ToString(), guide.EndPositionFaceAngleMax.ToString());
            aI_FaceBestShotPageViewModel.BestShot_Face_DescriptionLbl4 = string.Format(CommonFunc.GetLanguageStr(81896), guide.MinFaceWidth.ToString(), guide.MaxFaceWidth.ToString());
        }

        /// <summary>
        /// Get next multi camera title info.
        /// </summary>
        /// <returns>Next multi camera title info.</returns>
        private string GetNextMultiCameraTitleInfo()
        {
            // The result stays empty for a camera that is not a next multi camera, so a caller can
            // append it to a title without checking.
            string multiCameraChannelLan = string.Empty;
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                // The suffix starts with a slash followed by exactly one mode text: panorama is
                // tested before quad, and any other mode falls back to the channel text. For
                // example, quad mode gives the slash followed by the quad string.
                multiCameraChannelLan = "/";
                if (ImageModeInfoMgrBase.Instance.IsPanoramaMode())
                {
                    multiCameraChannelLan += CommonFunc.GetLanguageStr(60588);
                }
                else if (ImageModeInfoMgrBase.Instance.IsQuadMode())
                {
                    multiCameraChannelLan += CommonFunc.GetLanguageStr(60589);
                }
                else
                {
                    multiCameraChannelLan += this.GetChannelLan();
                }
            }

            return multiCameraChannelLan;
        }

        /// <summary>
        /// Update camera memory data.
        /// </summary>
        private void UpdateCameraMemoryData()
        {
            CameraInfoModel cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            // Shared memory is touched only for a next multi camera in panorama or quad mode; in
            // every other case the method returns without refreshing app info or resetting the
            // menu.
            if (cameraInfoModel.IsNextMultiCamera() && ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode())
            {
                // The same MacAddress-based name is used for the global mutex and for the
                // memory-mapped file it guards, so access to the settings memory is tied to one
                // camera.
                string mutexName = MacAddress + @"garsaVikAdvancedSettingsMemory";
                Mutex mutex = CommonFunc.LockGlobalMutex(mutexName);
                try
                {
                    // OpenExisting throws when no map with this name exists. The finally block
                    // still releases the mutex, and the exception then skips UpdateExtAppInfo and
                    // the menu reset.
                    MemoryMappedFile memoryOutputMapped = MemoryMappedFile.OpenExisting(mutexName);
                    CameraMemoryData cameraMemoryData = new CameraMemoryData();

                    // Read-modify-write under the lock: the record is read, only
                    // IsSpecialImageMode is changed, and the record is saved back to the same map.
                    cameraMemoryData.ReadData(memoryOutputMapped);
                    cameraMemoryData.IsSpecialImageMode = true;
                    cameraMemoryData.SaveData(memoryOutputMapped);
                    // The model's channel is forced to channel 1 while the lock is still held.
                    cameraInfoModel.CameraChannelNo = CameraChannelNoT.CameraChannel1;
                }
                finally
                {
                    CommonFunc.ReleaseLockGlobalMutex(mutex);
                }

                this.UpdateExtAppInfo();
                // Setting -1 leaves no menu item selected once the external app info has been
                // refreshed.
                this.SelectedMenuIndex = -1;
            }
        }

        /// <summary>
        /// Snapshot of the device drawing state in five slots: area ids, position strings, line
        /// styles and line types (one entry per area, in the same order), then the max area id. It
        /// stays null until ResetGetPSAPI finds a PSAPI on the camera.
        /// </summary>
        private object[] SaveDrawObjList { get; set; }

        /// <summary>
        /// 恢复凸点面积开关及凸点线的绘制线
        /// </summary>
        public void ResetPSAPI()
        {
            // A null snapshot turns the restore into a no-op, so calling this before ResetGetPSAPI
            // changes nothing.
            if(SaveDrawObjList != null)
            {
                // Drawing is switched on first, and then all saved positions are written in one
                // call together with their area ids. ResetGetPSAPI stores the same draw type for
                // every area, so the first entry stands for all of them. Slot 4 restores the max
                // area id.
                DrawGraphicsHelper.SetFigureDrawEnable(MacAddress, DrawFigureEnableT.FigureDrawEnableOn);
                DrawGraphicsHelper.SetFigureDrawImagePos(MacAddress, (List<DrawAreaT>)SaveDrawObjList[0], (List<string>)SaveDrawObjList[1]);
                DrawGraphicsHelper.SetFigureDrawType(MacAddress, ((List<DrawLineTypeT>)SaveDrawObjList[3])[0]);
                DrawGraphicsHelper.SetFigureMaxAreaID(MacAddress, (DrawAreaT)SaveDrawObjList[4]);
            }
        }


        /// <summary>
        /// 赋值PSAPI保存数据
        /// </summary>
        private void SetCurrentPsAPIData(object areaId, string pos, object lineStyle, DrawLineTypeT lineType)
        {
            // The first call on a fresh snapshot creates one-element lists in slots 0 to 3, and
            // later calls append. After ResetGetPSAPI's loop, entry k of each list belongs to area
            // k+1.
            if (SaveDrawObjList != null && SaveDrawObjList[0] == null)
            {
                SaveDrawObjList[0] = new List<DrawAreaT> { (DrawAreaT)areaId };
                SaveDrawObjList[1] = new List<string> { pos };
                SaveDrawObjList[2] = new List<DrawLineStyleT> { (DrawLineStyleT)lineStyle };
                SaveDrawObjList[3] = new List<DrawLineTypeT> { lineType };
                // The max area id is re-read from the device on every call, so slot 4 ends up
                // holding the value read during the last call.
                SaveDrawObjList[4] = DrawGraphicsHelper.GetFigureMaxAreaID(GetMacAddress());
                return;
            }

            ((List<DrawAreaT>)SaveDrawObjList[0]).Add((DrawAreaT)areaId);
            ((List<string>)SaveDrawObjList[1]).Add(pos);
            ((List<DrawLineStyleT>)SaveDrawObjList[2]).Add((DrawLineStyleT)lineStyle);
            ((List<DrawLineTypeT>)SaveDrawObjList[3]).Add(lineType);
            SaveDrawObjList[4] = DrawGraphicsHelper.GetFigureMaxAreaID(GetMacAddress());
        }

        /// <summary>
        /// 获取当前摄像机PSAPI值并保存
        /// </summary>
        private void ResetGetPSAPI()
        {
            // Without a PSAPI on the camera, the previous snapshot, or null, is kept unchanged.
            if (DrawGraphicsHelper.IsExistPsAPI(MacAddress))
            {
                // A new five-slot array replaces any earlier snapshot, so each capture starts from
                // empty slots.
                SaveDrawObjList = new object[5];

                //需要保存16pos
                for (int index = 1; index <= 16; index++)
                {
                    // Areas 1 to 16 are captured in ascending order. Every area gets line style
                    // LineType_0 and the same device-wide draw type, so only the position string
                    // differs from one area to the next.
                    SetCurrentPsAPIData(
                        (DrawAreaT)index, 
                        DrawGraphicsHelper.GetFigureDrawImagePos(MacAddress, null, index), 
                        DrawLineStyleT.LineType_0, 
                        DrawGraphicsHelper.GetFigureDrawType(MacAddress));
                }
            }
        }

        /// <summary>
        /// 缩略图GraphicsEvent代理事件
        /// </summary>
        /// <param name="obj"></param>
        private void ThumbGraphicsEvent(object obj)
        {
            _IipropsapionvifCtrlEvents_OnFigureAreaIDEvent param = null;
            try
            {
                // Only an object array is handled; anything else, including null, is ignored.
                // Element 1 carries the event arguments.
                if (obj != null && obj is object[])
                {
                    object[] objs = (object[])obj;
                    if (objs.Length > 1 && objs[0] is AxipropsapionvifCtrl)
                    {
                        AxipropsapionvifCtrl ctrl = (AxipropsapionvifCtrl)objs[0];
                    }
                    if (objs.Length > 1 && objs[1] is _IipropsapionvifCtrlEvents_OnFigureAreaIDEvent)//一般都传这个
                    {
                        // param stays null when element 1 has another type, and that null is
                        // forwarded as it is.
                        param = (_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent)objs[1];
                    }
                    // Forwarding happens even when the array has fewer than two elements, in which
                    // case the current page view model receives null.
                    GetCurrentViewModel().DrawGraphicsEvent(param);
                }
            }
            catch (Exception exp)
            {
                // Exceptions from the page handler are logged and swallowed, so they do not
                // propagate back into the control's event dispatch.
                LogHelper.WriteLog(exp, "");
            }
        }

        /// <summary>
        /// 声音检测代理事件（暂时不用）
        /// </summary>
        /// <param name="obj"></param>
        private void AudioDetectEvent(object obj)
        {
            _IipropsapionvifCtrlEvents_OnAudioDetectEvent audioDetectEvent = null;
            try
            {
                if (obj != null && obj is object[])
                {
                    object[] objs = (object[])obj;
                    if (objs.Length > 1 && objs[0] is AxipropsapionvifCtrl)
                    {
                        AxipropsapionvifCtrl ctrl = (AxipropsapionvifCtrl)objs[0];
                    }
                    if (objs.Length > 1 && objs[1] is _IipropsapionvifCtrlEvents_OnAudioDetectEvent)//一般都传这个
                    {
                        audioDetectEvent = (_IipropsapionvifCtrlEvents_OnAudioDetectEvent)objs[1];
                    }
                    // Same dispatch as ThumbGraphicsEvent: the current page receives the audio
                    // event arguments, or null when element 1 has another type.
                    GetCurrentViewModel().AudioDetectEvent(audioDetectEvent);
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp, "");
            }
        }

        /// <summary>
        /// 图像刷新事件（暂时没用到了）
        /// </summary>
        /// <param name="obj"></param>
        private void ImageRefreshEvnet(object obj)
        {
            try
            {
                if (obj != null && obj is object[])
                {
                    object[] objs = (object[])obj;
                    if (objs.Length > 1 && objs[0] is AxipropsapionvifCtrl)
                    {
                        AxipropsapionvifCtrl ctrl = (AxipropsapionvifCtrl)objs[0];
                    }
                    if (objs.Length > 1 && objs[1] is EventHandler)//一般都传这个
                    {
                        EventHandler imageRefreshHandler = (EventHandler)objs[1];
                    }

                }
            }
            catch (Exception exp)
            {
                // Errors raised by the checks are logged and not rethrown.
                LogHelper.WriteLog(exp, "");
            }
        }

        #region 外部的Command
        public DelegateCommand DetectionAreaClearCommand { get; set; }

        public DelegateCommand DrawGraphicsCommand { get; set; }

        public DelegateCommand SelectDrawGraphicsCommand { get; set; }

        #endregion

        #region 外部调用Command的代理事件

        /// <summary>
        /// Each Call method passes the command parameter unchanged to the page view model that is
        /// current at the moment of the call, so the same command reaches a different page after
        /// navigation.
        /// </summary>
        public void CallDetectionAreaClear(object obj)
        {
            GetCurrentViewModel().DetectionAreaClear(obj);
        }

        public void CallDrawGraphics(object obj)
        {
            GetCurrentViewModel().DrawGraphics(obj);
        }

        public void CallSelectDrawGraphics(object obj)
        {
            GetCurrentViewModel().SelectDrawGraphics(obj);
        }


        #endregion

        #region 内部调用的代理事件

        /// <summary>
        /// 文件列表选中项改变事件
        /// </summary>
        public KeyValuePair<int, string>? DeleteListSelectedItem
        {
            get => deleteListSelectedItem;
            set
            {
                // The backing field is stored first, the delete button state is recomputed next,
                // and the change notification for the selection is raised last.
                deleteListSelectedItem = value;
                // A null value is handled like a key other than 1. Key 1 enables delete only
                // when the camera holds pictures for areas 1 to 16.
                if (value.HasValue && value.Value.Key == 1)
                {
                    if (DrawGraphicsHelper.IsPictures(MacAddress, DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                    {
                        DeleteBtnIsEnabled = true;
                    }
                    else
                    {
                        DeleteBtnIsEnabled = false;
                    }
                }
                else
                {
                    //删除列表删除时，首选需要判断是否选中了
                    if (IsSelected)
                    {
                        // IsSelected raises no change notification and is read only here, so it
                        // must already hold the right value when the selection changes for the
                        // button state to follow it.
                        DeleteBtnIsEnabled = true;
                    }
                    else
                    {
                        DeleteBtnIsEnabled = false;
                    }
                }

                OnPropertyChanged("DeleteListSelectedItem");
            }
        }

        /// <summary>
        /// 文件列表中是否有选中项
        /// </summary>
        public bool IsSelected { get => isSelected; set => isSelected = value; }

        /// <summary>
        /// 删除按钮状态
        /// </summary>
        public bool DeleteBtnIsEnabled { get => deleteBtnIsEnabled; set { deleteBtnIsEnabled = value; OnPropertyChanged("DeleteBtnIsEnabled"); } }

        /// <summary>
        /// The view receives line endpoints through these dictionaries, keyed Line1Start and
        /// Line1End for the first line and Line2Start and Line2End for the second.
        /// ReDrawImagePosFigureDraw assigns null before each new dictionary, so each redraw raises
        /// two notifications.
        /// </summary>
        public Dictionary<string, Point> DrawFristLines
        {
            get => drawFristLines;
            set
            {
                drawFristLines = value;
                OnPropertyChanged("DrawFristLines");
            }
        }

        public Dictionary<string, Point> DrawSecondLines
        {
            get => drawSecondLines;
            set
            {
                drawSecondLines = value;
                OnPropertyChanged("DrawSecondLines");
            }
        }

        /// <summary>
        /// LinesDic is checked for null in ReDrawImagePosFigureDrawAiVMD right after GetLinesDic
        /// has been pulsed; a null value skips the depth-line redraw.
        /// </summary>
        public Dictionary<string, Point> LinesDic
        {
            get => linesDic;
            set { linesDic = value; OnPropertyChanged(nameof(LinesDic)); }
        }
        /// <summary>
        /// ReDrawImagePosFigureDrawAiVMD sets this to false and then true, raising two
        /// notifications per call so a listener sees a change even when the value was already true.
        /// </summary>
        public bool GetLinesDic
        {
            get => getLinesDic;
            set { getLinesDic = value; OnPropertyChanged(nameof(GetLinesDic)); }
        }

        /// <summary>
        /// RemoveFirstLine and RemoveSecondLine are pulsed false then true before each new line is
        /// published, so a notification fires on every redraw and not only on the first.
        /// </summary>
        public bool RemoveFirstLine
        {
            get => removeFirstLine;
            set
            {
                removeFirstLine = value;
                OnPropertyChanged("RemoveFirstLine");
            }
        }
        public bool RemoveSecondLine
        {
            get => removeSecondLine;
            set
            {
                removeSecondLine = value;
                OnPropertyChanged("RemoveSecondLine");
            }
        }
        #endregion

        /// <summary>
        /// 通过main viewmodel获取界面的viewmodel
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public BaseViewModel GetAllViewMode(Type key)
        {
            // Returns null when the dictionary is missing or has no entry for the type, so callers
            // must check the result before using it.
            BaseViewModel mode = null;
            if (m_ViewModelDic != null && m_ViewModelDic.ContainsKey(key))
            {
                mode = m_ViewModelDic[key];
            }
            return mode;
        }


        public void DrawGraphicsResetByMaskArea()
        {
            // The draw type is read before any change and written back at the end of the try
            // block, so the redraw leaves it as it was. The early return below skips that write.
            DrawLineTypeT drawLineType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
            DrawGraphicsHelper.SetDetAreaView(GetMacAddress(), MaskAreaSettingShow);
            // Area 1's position is captured before ReCircleFrameDraw and written back immediately
            // after it.
            string firstPos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), DrawAreaT.AreaId1);
            GetCurrentViewModel().ReCircleFrameDraw();

            DrawGraphicsHelper.SetFigureDrawImagePos(GetMacAddress(), DrawAreaT.AreaId1, firstPos);  //changeArea方法中会修改，需要重新赋值
            ///有设置缩略图的情况才能绘制
            if (DrawGraphicsHelper.GetFigureDrawEnable(MacAddress) == DrawFigureAreaEnableT.OnFigureAreaIDEnableOff && !IsDepthUse)
            {
                // Nothing is redrawn when figure drawing is off on the device, unless depth lines
                // are in use.
                return;
            }

            ///避免PSAPI接口设置不生效
            try
            {
                // Mask settings 0, 1, 2 and 4 redraw areas 1 to 16 through the AI VMD path. Any
                // other setting draws areas 1 to 8 as two-point lines, with area k taken from
                // entries 2(k-1) and 2k-1 (for example, area 5 from entries 8 and 9), and then
                // sends areas 9 to 16 through the AI VMD path.
                if (MaskAreaSettingShow == MaskAreaSettingShowT.MaskAreaSettingShow_1
                    || MaskAreaSettingShow == MaskAreaSettingShowT.MaskAreaSettingShow_0
                    || MaskAreaSettingShow == MaskAreaSettingShowT.MaskAreaSettingShow_2
                    || MaskAreaSettingShow == MaskAreaSettingShowT.MaskAreaSettingShow_4)
                { //开启区域检测或者声音检测时
                    this.ReDrawImagePosFigureDrawAiVMD();
                }
                else
                {
                    this.ReDrawImagePosFigureDraw(0, 2, DrawAreaT.AreaId1, true);
                    this.ReDrawImagePosFigureDraw(2, 2, DrawAreaT.AreaId2, true);
                    this.ReDrawImagePosFigureDraw(4, 2, DrawAreaT.AreaId3, true);
                    this.ReDrawImagePosFigureDraw(6, 2, DrawAreaT.AreaId4, true);
                    this.ReDrawImagePosFigureDraw(8, 2, DrawAreaT.AreaId5, true);
                    this.ReDrawImagePosFigureDraw(10, 2, DrawAreaT.AreaId6, true);
                    this.ReDrawImagePosFigureDraw(12, 2, DrawAreaT.AreaId7, true);
                    this.ReDrawImagePosFigureDraw(14, 2, DrawAreaT.AreaId8, true);
                    this.ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId9);
                }
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), drawLineType);
            }
            catch (Exception exp)
            {
                // A failure in any redraw step is logged, and the saved draw type is then not
                // written back.
                LogHelper.WriteLog(exp, "");
            }
        }

        /// <summary>
        /// 缩略图大小发生改变时处理
        /// </summary>
        public void ThumbControlSizeChangedEvent()
        {
            // Depth mode is cleared, and then area 1 is redrawn from CoordinateListInit entries 0
            // and 1 as a rectangle, because isAllPos is false.
            this.IsDepthUse = false;
            this.ReDrawImagePosFigureDraw(0, 2, DrawAreaT.AreaId1, false);  //reset pos
        }

        /// <summary>
        /// 初始化缩略图
        /// </summary>
        public void ReDrawImagePosFigureDrawAiVMD(bool isDraw = true, DrawAreaT startDrawArea = DrawAreaT.AreaId1, DrawAreaT maxDrawArea = DrawAreaT.AreaId16)
        {
            this.GetLinesDic = false;
            this.GetLinesDic = true;

            if (LinesDic != null)
            {
                if (IsDepthUse)//区域检测
                {
                    // A missing or empty depth list is seeded with four zero points, which covers
                    // the two lines drawn below (entries 0-1 and 2-3). All-zero lines are not
                    // drawn, but they do reach EditSendPosFigureDraw.
                    if (CoordinateDepthList == null || CoordinateDepthList.Count <= 0)
                    {
                        CoordinateDepthList = new List<int[]>();
                        CoordinateDepthList.Add(new int[2]);
                        CoordinateDepthList.Add(new int[2]);
                        CoordinateDepthList.Add(new int[2]);
                        CoordinateDepthList.Add(new int[2]);
                    }
                    this.ReDrawImagePosFigureDraw(0, 2, DrawAreaT.AreaId1, true, isDraw);
                    this.ReDrawImagePosFigureDraw(2, 2, DrawAreaT.AreaId2, true, isDraw);
                }
            }

            // Depth mode is switched off for the area loop so that each area is read from
            // CoordinateListInit and sent to the drawing helper. It is switched back on afterwards
            // only if it was set on entry.
            bool flag = false;
            // 设置参照点，绘制AI VMD区域，透明区域检测区域时设置参照点为0坐标
            if (IsDepthUse)
            {
                flag = true;
                IsDepthUse = false;
            }

            // update VMD Area
            for (int i = (int)startDrawArea; i <= (int)maxDrawArea; i++)
            {
                // Each area in the range is rebuilt with 16 as the per-area point count; with the
                // default arguments this covers areas 1 to 16 in ascending order.
                this.ResetPosByInitData((DrawAreaT)i, true, 16);
            }
            if (flag)
            {
                IsDepthUse = true;
            }
        }

        /// <summary>
        /// 按线数初始化区域坐标并绘制
        /// </summary>
        /// <param name="area">绘制哪个area区</param>
        /// <param name="isDraw">是否绘制</param>
        /// <param name="count">每个区域的坐标数</param>
        private void ResetPosByLanCount(DrawAreaT area, bool isDraw, int count)
        {
            int m_temp_length = 0;
            int m_temp_index = 0;
            int index = (int)area;
            List<int[]> posTemp = DrawGraphicsHelper.GetFigureDrawImageEditPos(GetMacAddress(), index);

            // 初始化地址对应的区域
            CoordinateListAIVMDCount[index - 1] = new int[] { (index - 1) * count, count };
            // The line type comes from the first value of the last position entry the device
            // returns for this area.
            CoordinateLineType[index - 1] = DrawGraphicsHelper.PosTypeToDrawLineType(posTemp.Last()[0]); // 获取多边形类型

            // CoordinateListInit is pointed at CoordinateList before drawing, so the redraw reads
            // the current coordinates.
            CoordinateListInit = CoordinateList;
            m_temp_index = CoordinateListAIVMDCount[index - 1][0];
            m_temp_length = CoordinateListAIVMDCount[index - 1][1];
            ReDrawImagePosFigureDraw(m_temp_index, m_temp_length, area, true, isDraw);
        }


        /// <summary>
        /// 当缩略图区域发生改变时调用
        /// </summary>
        public void ResetPosByInitData(DrawAreaT area, bool isDraw, int count)
        {
            int m_temp_length = 0;
            int m_temp_index = 0;
            object[] areaNoList = null;
            int drawCount = 0;
            int index = (int)area;
            int accCount = 0;

            // Nothing is done until both per-area tables have been filled.
            if (CoordinateListAIVMDCount == null || CoordinateListAIVMDCount.Count <= 0 ||
                CoordinateLineType == null || CoordinateLineType.Count <= 0)
            {
                return;
            }

            // The line count page uses fixed slots per area instead of the point counts the device
            // reports.
            if (GetCurrentViewModel() is AI_LineCountPageViewModel)
            {
                ResetPosByLanCount(area, isDraw, count);
                return;
            }

            // Element 0 of the returned array holds the area's line type and element 1 its point
            // count, and both are used below.
            areaNoList = DrawGraphicsHelper.GetFigureDrawTypeAiVMDByPos(GetMacAddress(), area);
            drawCount = (int)areaNoList[1];
            List<int[]> areaPosList = (List<int[]>)areaNoList[2];
            // By default area k starts at entry (k-1)*count; for example, area 3 with count 16
            // starts at entry 32.
            accCount = (index - 1) * count;
            // With mask setting 3, area 9 starts two entries after area 8's start, and each later
            // area starts count entries after the area before it. For example, if area 8 starts at
            // 14, area 9 starts at 16 and area 10 at 32. Because this reads the previous area's
            // entry, areas must be processed in ascending order.
            if (MaskAreaSettingShow == MaskAreaSettingShowT.MaskAreaSettingShow_3)
            {
                if ((int)area > (int)DrawAreaT.AreaId9)// 9以後位line的座標ID
                {
                    accCount = CoordinateListAIVMDCount[index - 2][0] + count;
                }
                else if (area == DrawAreaT.AreaId9)// 9以後位line的座標ID
                {
                    accCount = CoordinateListAIVMDCount[index - 2][0] + 2;
                }
            }
            // 初始化地址对应的区域
            CoordinateListAIVMDCount[index - 1] = new int[] { accCount, drawCount };
            // The stored length is the device's point count rather than count. An area with no
            // points gets a default line type chosen by page: a plain line for the VMD area page,
            // detection for either occupancy page, and not-detection otherwise.
            if (drawCount == 0)
            {
                if (GetCurrentViewModel() is AI_VMDAreaPageViewModel)//vmd area
                {
                    CoordinateLineType[index - 1] = DrawLineTypeT.FigureDrawType_Line;
                }
                else if (GetCurrentViewModel() is AI_OccupancyDetectionPageViewModel || GetCurrentViewModel() is AI_OccupancyDetection360DegreePageViewModel)//occupancy detection
                {
                    CoordinateLineType[index - 1] = DrawLineTypeT.FigureDrawType_Detection;
                }
                else
                {
                    CoordinateLineType[index - 1] = DrawLineTypeT.FigureDrawType_NotDetection;
                }
            }
            else
            {
                CoordinateLineType[index - 1] = (DrawLineTypeT)areaNoList[0]; // 获取多边形类型
            }
            CoordinateListInit = CoordinateList;
            m_temp_index = CoordinateListAIVMDCount[index - 1][0];
            m_temp_length = CoordinateListAIVMDCount[index - 1][1];
            // With a length of 0, isZero over the empty range returns true, so
            // EditSendPosFigureDraw is still called, but the empty pos array then skips the
            // drawing step.
            ReDrawImagePosFigureDraw(m_temp_index, m_temp_length, area, true, isDraw);
        }

        /// <summary>
        /// 判断绘制当前区域缩略图的值是否都为0
        /// </summary>
        /// <param name="index">绘制区域开始的下标</param>
        /// <param name="length">绘制多少的索引</param>
        /// <param name="pos">默认为空</param>
        /// <returns>如果值都为0 返回true，反之返回false</returns>
        private bool isZero(int index, int length, int[] pos)
        {
            // When pos is given, index and length are ignored and only pos is scanned. Otherwise
            // entries index to index+length-1 of the list chosen by IsDepthUse are checked. An
            // empty pos or a zero length counts as all zero.
            bool result = true;
            if (pos != null)
            {
                foreach (int posValue in pos)
                {
                    if (posValue != 0)
                    {
                        return false;
                    }
                }
            }
            else
            {
                for (int i = index; i < index + length; i++)
                {
                    if ((!IsDepthUse && (CoordinateListInit[i][0] != 0 || CoordinateListInit[i][1] != 0)) || (IsDepthUse && (CoordinateDepthList[i][0] != 0 || CoordinateDepthList[i][1] != 0)))
                    {
                        return false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 缩略图绘制
        /// </summary>
        /// <param name="index">区域（line，区域等类型）的index</param>
        /// <param name="length">绘制长度，是线 length == 2，是区域 length == 8</param>
        /// <param name="area">绘制哪个area区</param>
        /// <param name="isAllPos">绘制区域时传入，绘制的区域 length == 4，但绘制pos（point坐标）需要8个point点</param>
        private void ReDrawImagePosFigureDraw(int index, int length, DrawAreaT area, bool isAllPos = false, bool isDraw = true)
        {
            // Returns early when CoordinateListInit is null, even in depth mode, or when index
            // lies past the end of the active list.
            if (CoordinateListInit == null)
            {
                return;
            }
            if ((!IsDepthUse && CoordinateListInit.Count <= index) || (IsDepthUse && CoordinateDepthList.Count <= index))
            {
                return;
            }

            // An all-zero slice is handed to EditSendPosFigureDraw before the conversion, with the
            // same index, area and isAllPos.
            if (isZero(index, length, null))
            {
                EditSendPosFigureDraw(index, area, isAllPos);
            }

            // Each point becomes an x,y pair converted from thumbnail to live coordinates, so a
            // length of 2 yields [x0,y0,x1,y1].
            int[] pos = new int[length * 2];
            int tempIndex = 0;
            for (int i = index; i < index + length; i++)
            {
                if (IsDepthUse)
                {
                    pos[tempIndex++] = VMDAreaThumbToLiveX(CoordinateDepthList[i][0]);
                    pos[tempIndex++] = VMDAreaThumbToLiveY(CoordinateDepthList[i][1]);
                }
                else
                {
                    //结果 缩略图转PSAPI	
                    pos[tempIndex++] = VMDAreaThumbToLiveX(CoordinateListInit[i][0]);
                    pos[tempIndex++] = VMDAreaThumbToLiveY(CoordinateListInit[i][1]);
                }
            }

            if (!isAllPos)
            {//传进来的是线时这些坐标类型时，需要转化为绘制的线所需的坐标类型
                // A two-point line is widened to the four corners of its bounding rectangle:
                // [x0,y0,x1,y1] becomes (x0,y0),(x1,y0),(x1,y1),(x0,y1). This reads pos[3], so it
                // needs a length of at least 2.
                pos = new int[] { pos[0], pos[1], pos[2], pos[1], pos[2], pos[3], pos[0], pos[3] };
            }

            ///全0的话跳过
            if (!isZero(index, length, pos) & isDraw)
            {
                // Drawing needs at least one non-zero converted value and isDraw set. In depth
                // mode area 1 feeds the first line and every other area the second, each built
                // from the first two points.
                if (IsDepthUse)
                {
                    Dictionary<string, Point> temp = new Dictionary<string, Point>();
                    if (area == DrawAreaT.AreaId1)
                    {
                        RemoveFirstLine = false;
                        RemoveFirstLine = true;
                        temp.Add("Line1Start", new Point(pos[0].ToDoubleValue(), pos[1].ToDoubleValue()));
                        temp.Add("Line1End", new Point(pos[2].ToDoubleValue(), pos[3].ToDoubleValue()));
                        DrawFristLines = null;
                        DrawFristLines = temp;
                    }
                    else
                    {
                        RemoveSecondLine = false;
                        RemoveSecondLine = true;
                        temp.Clear();
                        temp.Add("Line2Start", new Point(pos[0].ToDoubleValue(), pos[1].ToDoubleValue()));
                        temp.Add("Line2End", new Point(pos[2].ToDoubleValue(), pos[3].ToDoubleValue()));
                        DrawSecondLines = null;
                        DrawSecondLines = temp;
                    }
                }
                else
                {
                    DrawLineTypeT? drawLineType = null;
                    // The line type is passed only when CoordinateLineType has an entry for the
                    // area; otherwise EditPos receives null.
                    if (CoordinateLineType != null && CoordinateLineType.Count >= (int)area)
                    {
                        drawLineType = CoordinateLineType[(int)area - 1];
                    }
                    DrawGraphicsHelper.SetFigureDrawImagePos(MacAddress, new List<DrawAreaT> { area }, new List<string> { DrawGraphicsHelper.EditPos(pos, drawLineType) });
                    // The line style comes from LineStyleList at index area-1. When LineColor has
                    // values, the whole color list is applied to this single area.
                    DrawGraphicsHelper.SetLineStyle(MacAddress, new List<DrawAreaT> { area }, new List<DrawLineStyleT> { LineStyleList[(int)area - 1] });
                    RefreshLineTypeByBtn(null);
                    if (LineColor != null && LineColor.Length > 0)
                    {
                        DrawGraphicsHelper.SetAreaLineColor(MacAddress, new List<DrawAreaT> { area }, LineColor.ToList());
                    }
                }
            }
        }

        #endregion
    }
}
