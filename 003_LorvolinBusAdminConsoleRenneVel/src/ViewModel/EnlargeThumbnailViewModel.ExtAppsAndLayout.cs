/*
 * Keeps the enlarged-view window's feature setting pages in step with the apps installed on the
 * camera, and supplies the layout heights, splitter handling and stream parameters the window
 * uses. UpdateExtAppModel creates or drops page view models in m_ViewModelDic, keyed by page type,
 * and rebuilds ElementsMgr.ValidModulePageList from the pages whose app is absent. Every page view
 * model it creates gets SetUpdateInfo as its callback, which unpacks a tuple and forwards it to
 * the two-argument overload. The height getters return fixed pixel heights chosen by panel
 * visibility and expander flags. The splitter drag and the live-resolution choice call
 * ResetSize(false) after changing widths or the stream, so the layout is recomputed.
 */
#region Using Directives

using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

#endregion Using Directives

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public partial class EnlargeThumbnailViewModel : WindowBaseViewModel
    {
        /// <summary>
        /// 拡張アプリ利用可能時、拡張アプリ設定用ダイアログViewModelを作成する
        /// 拡張アプリ利用不可時、ViewModelを削除する。
        /// </summary>
        private void UpdateExtAppModel()
        {
            // アクションスケジュール
            ElementsMgr.ValidModulePageList.Clear();

            // The list was just cleared, so afterwards it holds only the page types whose app is
            // not installed; the action schedule page is never added to it. Each feature follows
            // one pattern: when installed, a page view model is created and registered under its
            // page type only if none is registered yet, so repeated calls keep existing instances
            // and their state; when not installed, the property is nulled and the registration
            // removed.
            var actionScheduleType = typeof(SettingPage_Action_Schedule);
            if (CameraInfoModel.IsExtAppExists())
            {
                if (!m_ViewModelDic.ContainsKey(actionScheduleType))
                {
                    ActionSchedulePageViewModel = new ActionSchedulePageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(actionScheduleType, ActionSchedulePageViewModel);
                }
            }
            else
            {
                ActionSchedulePageViewModel = null;
                if (m_ViewModelDic.ContainsKey(actionScheduleType))
                {

                    m_ViewModelDic.Remove(actionScheduleType);
                }
            }
            // AIエリア
            var aiVMDAreaType = typeof(SettingPage_AI_VMDArea);
            if (CameraInfoModel.IsInstallByFuncId(FunctionIDT.AiVmdApp))
            {
                if (!m_ViewModelDic.ContainsKey(aiVMDAreaType))
                {
                    AI_VMDAreaPageViewModel = new AI_VMDAreaPageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(aiVMDAreaType, AI_VMDAreaPageViewModel);
                    // The detail expander is opened only when the page is first created; on later
                    // calls with the page already registered, the flag keeps whatever value it
                    // has.
                    AIVMDDetailExpanderOpened = true;
                }
            }
            else
            {
                AI_VMDAreaPageViewModel = null;
                if (m_ViewModelDic.ContainsKey(aiVMDAreaType))
                {

                    m_ViewModelDic.Remove(aiVMDAreaType);
                }
                AIVMDDetailExpanderOpened = false;

                // The uninstalled feature's page type is recorded; each AI feature below does the
                // same in its not-installed branch.
                ElementsMgr.ValidModulePageList.Add(aiVMDAreaType);
            }
            // ベストショット被写体
            var aiFaceBestShotType = typeof(SettingPage_AI_FaceBestShot);
            // Either of two app IDs enables the face best-shot page.
            if (CameraInfoModel.IsInstallByFuncId(FunctionIDT.FaceBestshotApp) || CameraInfoModel.IsInstallByFuncId(FunctionIDT.FaceBestShotOptionApp))
            {
                if (!m_ViewModelDic.ContainsKey(aiFaceBestShotType))
                {
                    // Either of the two camera kinds gets the OnlyExpand variant of the page, and
                    // every other camera gets the All variant; the human and vehicle pages below
                    // use the same choice.
                    if (CameraInfoModel.IsIPROminiAICamera() || CameraInfoModel.IsAI360DegreeCamera())
                    {
                        AI_FaceBestShotPageViewModel = new AI_FaceBestShot_OnlyExpand_PageViewModel(this, SetUpdateInfo);
                    }
                    else
                    {
                        AI_FaceBestShotPageViewModel = new AI_FaceBestShot_All_PageViewModel(this, SetUpdateInfo);
                    }
                    m_ViewModelDic.Add(aiFaceBestShotType, AI_FaceBestShotPageViewModel);

                    // The guidance window is created only with a new face page, so
                    // ShowCalculateAngleResult is subscribed once per creation; the subscription
                    // lives on this instance, which the else branch discards by nulling the
                    // property.
                    FaceBestShotGuidanceWindowViewModel = new AI_FaceBestShotGuidanceWindowViewModel(this, SetUpdateInfo);
                    FaceBestShotGuidanceWindowViewModel.OnStep1Continue += ShowCalculateAngleResult;
                }
            }
            else
            {
                AI_FaceBestShotPageViewModel = null;
                FaceBestShotGuidanceWindowViewModel = null;
                if (m_ViewModelDic.ContainsKey(aiFaceBestShotType))
                {

                    m_ViewModelDic.Remove(aiFaceBestShotType);
                }

                ElementsMgr.ValidModulePageList.Add(aiFaceBestShotType);
            }

            // ベストショット人
            var aiHumanBestShotType = typeof(SettingPage_AI_HumanBestShot);
            if (CameraInfoModel.IsInstallByFuncId(FunctionIDT.HumanBestshotApp))
            {
                if (!m_ViewModelDic.ContainsKey(aiHumanBestShotType))
                {
                    if (CameraInfoModel.IsIPROminiAICamera() || CameraInfoModel.IsAI360DegreeCamera())
                    {
                        AI_HumanBestShotPageViewModel = new AI_HumanBestShot_OnlyExpand_PageViewModel(this, SetUpdateInfo);
                    }
                    else
                    {
                        AI_HumanBestShotPageViewModel = new AI_HumanBestShot_All_PageViewModel(this, SetUpdateInfo);
                    }
                    m_ViewModelDic.Add(aiHumanBestShotType, AI_HumanBestShotPageViewModel);
                }
            }
            else
            {
                AI_HumanBestShotPageViewModel = null;
                if (m_ViewModelDic.ContainsKey(aiHumanBestShotType))
                {

                    m_ViewModelDic.Remove(aiHumanBestShotType);
                }

                ElementsMgr.ValidModulePageList.Add(aiHumanBestShotType);
            }

            // ベストショット車 
            var aiVehicleBestShotType = typeof(SettingPage_AI_VehicleBestShot);
            if (CameraInfoModel.IsInstallByFuncId(FunctionIDT.VehicleBestshotApp))
            {
                if (!m_ViewModelDic.ContainsKey(aiVehicleBestShotType))
                {
                    if (CameraInfoModel.IsIPROminiAICamera() || CameraInfoModel.IsAI360DegreeCamera())
                    {
                        AI_VehicleBestShotPageViewModel = new AI_VehicleBestShot_OnlyExpand_PageViewModel(this, SetUpdateInfo);
                    }
                    else
                    {
                        AI_VehicleBestShotPageViewModel = new AI_VehicleBestShot_All_PageViewModel(this, SetUpdateInfo);
                    }
                    m_ViewModelDic.Add(aiVehicleBestShotType, AI_VehicleBestShotPageViewModel);
                }
            }
            else
            {
                AI_VehicleBestShotPageViewModel = null;
                if (m_ViewModelDic.ContainsKey(aiVehicleBestShotType))
                {

                    m_ViewModelDic.Remove(aiVehicleBestShotType);
                }

                ElementsMgr.ValidModulePageList.Add(aiVehicleBestShotType);
            }


            // プライバシーガード
            var privacyGuardType = typeof(SettingPage_PrivacyGuard);
            if (CameraInfoModel.IsInstallByFuncId(FunctionIDT.AiPrivacyGuard))
            {
                if (!m_ViewModelDic.ContainsKey(privacyGuardType))
                {
                    PrivacyGuardPageViewModel = new PrivacyGuardPageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(privacyGuardType, PrivacyGuardPageViewModel);
                }
            }
            else
            {
                PrivacyGuardPageViewModel = null;
                if (m_ViewModelDic.ContainsKey(privacyGuardType))
                {

                    m_ViewModelDic.Remove(privacyGuardType);
                }

                ElementsMgr.ValidModulePageList.Add(privacyGuardType);
            }

            // 駐車場満車率検知
            var occupancyDetectionType = typeof(SettingPage_AI_Occupancy_Detection);
            if (CameraInfoModel.IsInstallByFuncId(FunctionIDT.CongestionDetection))
            {
                if (!m_ViewModelDic.ContainsKey(occupancyDetectionType))
                {
                    AI_OccupancyDetectionPageViewModel = new AI_OccupancyDetectionPageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(occupancyDetectionType, AI_OccupancyDetectionPageViewModel);
                    AIOccupancyDetailExpanderOpened = true;
                }
            }
            else
            {
                AI_OccupancyDetectionPageViewModel = null;
                if (m_ViewModelDic.ContainsKey(occupancyDetectionType))
                {

                    m_ViewModelDic.Remove(occupancyDetectionType);
                }
                AIOccupancyDetailExpanderOpened = false;

                ElementsMgr.ValidModulePageList.Add(occupancyDetectionType);
            }

            // マスク非着用チェック
            var maskNonWearDetectionType = typeof(SettingPage_AI_MaskNonWearDetection);
            if (CameraInfoModel.IsInstallByFuncId(FunctionIDT.MaskNotWornDetection))
            {
                if (!m_ViewModelDic.ContainsKey(maskNonWearDetectionType))
                {
                    aI_MaskNonWearDetectionPageViewModel = new AI_MaskNonWearDetectionPageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(maskNonWearDetectionType, aI_MaskNonWearDetectionPageViewModel);
                }
            }
            else
            {
                aI_MaskNonWearDetectionPageViewModel = null;
                if (m_ViewModelDic.ContainsKey(maskNonWearDetectionType))
                {

                    m_ViewModelDic.Remove(maskNonWearDetectionType);
                }

                ElementsMgr.ValidModulePageList.Add(maskNonWearDetectionType);
            }

            // 360vアプリ
            var aiCommonSetType = typeof(SettingPage_AI_CommonSet);
            var aiLineCountType = typeof(SettingPage_AI_LineCount);
            var aiHeatmapType = typeof(SettingPage_AI_Heatmap);
            var ai360VMDType = typeof(SettingPage_AI_VMD360Degree);
            var maskAreaSettingSTType = typeof(SettingPage_AI_MaskAreaSetting);
            var aiOccupancyDetection360Type = typeof(SettingPage_AI_Occupancy_Detection360Degree);

            // One app ID controls six pages, each checked on its own, so pages already registered
            // are kept while any missing ones are added.
            if (CameraInfoModel.IsInstallByFuncId(FunctionIDT.AI360DegreeApp))
            {
                if (!m_ViewModelDic.ContainsKey(aiCommonSetType))
                {
                    aI_CommonSetPageViewModel = new AI_CommonSetPageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(aiCommonSetType, aI_CommonSetPageViewModel);
                }
                if (!m_ViewModelDic.ContainsKey(aiLineCountType))
                {
                    aI_LineCountPageViewModel = new AI_LineCountPageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(aiLineCountType, aI_LineCountPageViewModel);
                    AILineCountDetailExpanderOpened = true;
                }
                if (!m_ViewModelDic.ContainsKey(aiHeatmapType))
                {
                    AI_HeatmapPageViewModel = new AI_HeatmapPageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(aiHeatmapType, AI_HeatmapPageViewModel);

                    // The heatmap confirm window view model is created only together with a new
                    // heatmap page, and it is nulled together with that page in the else branch.
                    AI_HeatmapConfirmWindowViewModel = new AI_HeatmapConfirmWindowViewModel(this, SetUpdateInfo);
                    AIHeatMapExpanderOpened = true;
                }
                if (!m_ViewModelDic.ContainsKey(ai360VMDType))
                {
                    aI_VMD360DegreeViewModel = new AI_VMD360DegreeViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(ai360VMDType, aI_VMD360DegreeViewModel);
                    // This flag is shared with the AI VMD page above. An uninstalled 360 app
                    // clears it only when AI VMD is not installed either.
                    AIVMDDetailExpanderOpened = true;
                }

                if (!m_ViewModelDic.ContainsKey(maskAreaSettingSTType))
                {
                    AI_MaskAreaSettingViewModel = new AI_MaskAreaSettingViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(maskAreaSettingSTType, AI_MaskAreaSettingViewModel);
                    AIMaskAreaSettingExpanderOpened = true;
                }
                if (!m_ViewModelDic.ContainsKey(aiOccupancyDetection360Type))
                {
                    AI_OccupancyDetection360DegreePageViewModel = new AI_OccupancyDetection360DegreePageViewModel(this, SetUpdateInfo);
                    m_ViewModelDic.Add(aiOccupancyDetection360Type, AI_OccupancyDetection360DegreePageViewModel);
                    AIOccupancyDetail360DegreeExpanderOpened = true;
                }
            }
            else
            {
                AI_CommonSetPageViewModel = null;
                if (m_ViewModelDic.ContainsKey(aiCommonSetType))
                {
                    m_ViewModelDic.Remove(aiCommonSetType);
                }
                AI_LineCountPageViewModel = null;
                if (m_ViewModelDic.ContainsKey(aiLineCountType))
                {
                    m_ViewModelDic.Remove(aiLineCountType);
                }
                AI_HeatmapPageViewModel = null;
                AI_HeatmapConfirmWindowViewModel = null;
                if (m_ViewModelDic.ContainsKey(aiHeatmapType))
                {
                    m_ViewModelDic.Remove(aiHeatmapType);
                }
                AIHeatMapExpanderOpened = false;

                AI_VMD360DegreeViewModel = null;
                if (m_ViewModelDic.ContainsKey(ai360VMDType))
                {
                    m_ViewModelDic.Remove(ai360VMDType);
                }
                // The VMD expander flag is shared with the AI VMD page, so it is reset only when
                // that page is absent too.
                if (!CameraInfoModel.IsInstallByFuncId(FunctionIDT.AiVmdApp))
                {
                    AIVMDDetailExpanderOpened = false;
                }

                AI_MaskAreaSettingViewModel = null;
                if (m_ViewModelDic.ContainsKey(maskAreaSettingSTType))
                {
                    m_ViewModelDic.Remove(maskAreaSettingSTType);
                }
                AIMaskAreaSettingExpanderOpened = false;
                AI_OccupancyDetection360DegreePageViewModel = null;
                if (m_ViewModelDic.ContainsKey(aiOccupancyDetection360Type))
                {
                    m_ViewModelDic.Remove(aiOccupancyDetection360Type);
                }
                AIOccupancyDetail360DegreeExpanderOpened = false;

                // All six page types are recorded together because they depend on the same app.
                ElementsMgr.ValidModulePageList.Add(aiCommonSetType);
                ElementsMgr.ValidModulePageList.Add(aiLineCountType);
                ElementsMgr.ValidModulePageList.Add(aiHeatmapType);
                ElementsMgr.ValidModulePageList.Add(ai360VMDType);
                ElementsMgr.ValidModulePageList.Add(maskAreaSettingSTType);
                ElementsMgr.ValidModulePageList.Add(aiOccupancyDetection360Type);
            }
        }

        /// <summary>
        /// 解像度ItemSourceロードとSelectdIndex設定
        /// </summary>
        private void ResolutionProcess()
        {
            ImageRatioT ratio = GetRatioByViewSelect();
            ratio = ImageRatioT.Ratio16_9;

            int size = (int)ImageModeInfoMgrBase.Instance.GetStandardH264Size(ImageModeInfoMgrBase.Instance.GetCurrentImageModeInfo().GetImageModeKey());
            size = 18;
            // A stored JPEG live resolution takes precedence; without one, size is used.
            int resolution = m_JpegLiveResolution.HasValue ? m_JpegLiveResolution.Value : size;
            // The item source is rebuilt before the lookup, so the index below is computed against
            // the current list.
            this.ResolutionItemSource = GetResolutionItemSource();
            KeyValuePair<int, string>? selectedPair = GetLiveResolution(resolution, ratio);
            // Resetting to -1 first means the next assignment differs from the current value even
            // when the same index is selected again.
            LiveResolutionIndex = -1;
            // IndexOf compares both key and value and yields -1 when the pair is not in the list;
            // index 0 is used only when GetLiveResolution returns null.
            LiveResolutionIndex = selectedPair.HasValue ? ResolutionItemSource.ToList().IndexOf(selectedPair.Value) : 0; // Selected pair is not exist in ItemSource, use default index 0.
        }

        /// <summary>
        /// ViewSelect(プルダウン、画像クリック）によってアスペクト比を取得する。
        /// </summary>
        /// <returns></returns>
        private ImageRatioT GetRatioByViewSelect()
        {
            ImageRatioT ratio;

            // The live stream's Key is cast to StreamFlagT to ask for that stream's ratio; with no
            // live stream, null is passed instead.
            if (LiveStream.HasValue)
                ratio = ImageModeInfoMgrBase.Instance.GetCurrentImageModeRatio((StreamFlagT)LiveStream.Value.Key);
            else
                ratio = ImageModeInfoMgrBase.Instance.GetCurrentImageModeRatio(null);
            return ratio;
        }


        private void AlarmLampImageMouseDown(object sender)
        {
            // Runs AlarmLampImageMouseDownDoWork behind a progress window, then
            // AlarmLampImageMouseDownRunWorkerCompleted when it ends; the progress message is
            // looked up by its language string ID.
            ProgressWindowHelper.ShowProgressWindowOpened(AlarmLampImageMouseDownDoWork
                , AlarmLampImageMouseDownRunWorkerCompleted
                , GetEnlargeThumbnailViewMode()
                , CommonFunc.GetLanguageStr(60560)
                , true
                , null);
        }

        private void ReSetSettingPageBorderWidth()
        {
            // Pulls the setting page width back to a positive MaxWidth when it exceeds it, e.g.
            // Width 500 with MaxWidth 400 becomes 400; a MaxWidth of 0 or less leaves the width as
            // it is.
            if (EnlargeWindow.SettingPageBorder.MaxWidth > 0 && EnlargeWindow.SettingPageBorder.MaxWidth < EnlargeWindow.SettingPageBorder.Width)
            {
                EnlargeWindow.SettingPageBorder.Width = EnlargeWindow.SettingPageBorder.MaxWidth;
            }
        }

        /// <summary>
        /// メニュー押下後自動復元実行
        /// </summary>
        private void SettingMenuResetSize(object obj)
        {
            // The size is restored only when both this window and the currently shown page view
            // model are loaded; otherwise nothing happens.
            if (IsLoadedFlag() && GetCurrentViewModel().IsLoadedFlag())
            {
                //ライブ受信時のみサイズを復元する
                if (LiveStream.HasValue)
                {
                    ResetSize(false);
                }
            }
        }

        private int GetAiAlarmLampPanelOffset()
        {
            var offset = 0;
            // A fixed 41 applies only while the AI alarm area is Visible; Hidden and Collapsed
            // both give 0.
            if (AiAlarmVisibility == Visibility.Visible)
            {
                offset = 41;
            }
            return offset;
        }

        private double GetMiddleGridHeight()
        {
            // Subtracts a fixed 15 from the grid's rendered height; before the first layout pass
            // ActualHeight is 0, so the result is then -15.
            return EnlargeWindow.MiddleGrid.ActualHeight - 10 - 5;
        }

        private double GetAIVMDPageBorderActualHeight()
        {
            // A panel that is not Visible reports 0, so it contributes no height.
            if (InfoSetViewVisible == Visibility.Visible)
            {
                // This expander flag is shared with the 360-degree VMD getter below, so while both
                // panels are visible they always report the same height.
                if (AIVMDDetailExpanderOpened)
                {
                    return 216;
                }
                else
                {
                    return 80;
                }
            }
            return 0;
        }

        private double GetAIVMD360DegreePageBorderActualHeight()
        {
            if (InfoSet360DegreeViewVisible == Visibility.Visible)
            {
                if (AIVMDDetailExpanderOpened)
                {
                    return 216;
                }
                else
                {
                    return 80;
                }
            }
            return 0;
        }

        private double GetAiMaskArea360DegreePageBorderActualHeight()
        {
            if (MaskAreaSettingInformationVisible == Visibility.Visible)
            {
                if (AIMaskAreaSettingExpanderOpened)
                {
                    // Only the second term scales: ratio 1 gives 137 expanded and 97 collapsed;
                    // ratio 1.5 gives 99 + 57 = 156 and 59 + 57 = 116.
                    return 99 + 38 * CommonFunc.CalculationHeightScalingRatio();
                }
                else
                {
                    return 59 + 38 * CommonFunc.CalculationHeightScalingRatio();
                }
            }
            return 0;
        }

        private double GetLineCountPageBorderActualHeight()
        {
            if (LineCountInfoSetViewVisible == Visibility.Visible)
            {
                // With the line-count toggle checked, fixed heights of 216 or 80 apply; unchecked,
                // smaller heights are used that scale with the height ratio unless the size is
                // middle.
                if (AI_LineCountPageViewModel.ToggleButtonChecked)
                {
                    if (AILineCountDetailExpanderOpened)
                    {
                        return 216;
                    }
                    else
                    {
                        return 80;
                    }
                }
                else
                {
                    var cameraModelInfo = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(GetMacAddress());
                    if (AILineCountDetailExpanderOpened)
                    {
                        double iphone4x = 194;
                        if (!CommonFunc.IsMiddleSize())
                        {
                            // Only the last 25 scales: ratio 1.2 gives 194 - 25 + 30 = 199, and at
                            // middle size the height stays 194.
                            iphone4x = iphone4x - 25 + 25 * CommonFunc.CalculationHeightScalingRatio();
                        }
                        return iphone4x;
                    }
                    else
                    {
                        double half = 90;
                        if (!CommonFunc.IsMiddleSize())
                        {
                            // Only the last 35 scales: ratio 1.2 gives 90 - 35 + 42 = 97, and at
                            // middle size the height stays 90.
                            half = half - 35 + 35 * CommonFunc.CalculationHeightScalingRatio();
                        }
                        return half;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Heatmap高さ(画像の下)
        /// </summary>
        /// <returns></returns>
        private double GetHeatMapPageBorderActualHeight()
        {
            if (HeatmapInformationVisible == Visibility.Visible)
            {
                // 137 with the expander open, 50 when closed, and 0 when the heatmap information
                // is not visible.
                return (AIHeatMapExpanderOpened) ? 137 : 50;
            }
            return 0;
        }

        private double GetAIOccupancyPageBorderActualHeight()
        {
            if (OccupancyDetectionVisible == Visibility.Visible)
            {
                if (AIOccupancyDetailExpanderOpened)
                {
                    return 216;
                }
                else
                {
                    return 80;
                }
            }
            return 0;
        }

        private double GetAIOccupancy360DegreePageBorderActualHeight()
        {
            if (OccupancyDetection360DegreeVisible == Visibility.Visible)
            {
                // The 360-degree occupancy panel has its own expander flag, unlike the VMD pair,
                // which share one.
                if (AIOccupancyDetail360DegreeExpanderOpened)
                {
                    return 216;
                }
                else
                {
                    return 80;
                }
            }
            return 0;
        }
        /// <summary>
        /// マスクエリア設定(画像下)高さを取得
        /// </summary>
        /// <returns></returns>
        private double GetMaskAreaSettingInformationBorderActualHeight()
        {
            if (MaskAreaSettingInformationVisible == Visibility.Visible)
            {
                // While visible the height is 65 whichever way the expander is set; otherwise 0.
                return (AIMaskAreaSettingExpanderOpened) ? 65 : 65;
            }
            return 0;
        }

        private void GridSplitterDragDelta(object param)
        {
            DragDeltaEventArgs e = param as DragDeltaEventArgs;
            // Missing event args or zero horizontal movement end the drag step without resizing;
            // the event is marked handled only when args exist.
            if (e == null || e.HorizontalChange == 0)
            {
                if (e != null)
                {
                    e.Handled = true;
                }
                return;
            }

            // The change is subtracted, so dragging right shrinks the setting page and dragging
            // left widens it; e.g. width 300 with a change of +40 gives 260.
            double newSettingPageWidth = EnlargeWindow.SettingPageBorder.Width - e.HorizontalChange;
            // Widths below 180 are raised to 180; e.g. 300 with a change of +150 gives 150, which
            // becomes 180.
            if (newSettingPageWidth < 180)
            {
                // Already at the limit, the step is handled and returns before ResetSize, so
                // further drags past the limit change nothing.
                if (EnlargeWindow.SettingPageBorder.Width.Equals(180))
                {
                    e.Handled = true;
                    return;
                }
                EnlargeWindow.SettingPageBorder.Width = 180;
                // The middle grid gets the remaining width, e.g. main grid 1200 with a 200 menu
                // column leaves 1200 - 200 - 180 = 820.
                SetMiddleGridWidth(EnlargeWindow.MainGrid.ActualWidth - MenuColumnWidth - 180);

            }
            else if (newSettingPageWidth > EnlargeWindow.SettingPageBorder.MaxWidth)
            {
                if (EnlargeWindow.SettingPageBorder.Width.Equals(EnlargeWindow.SettingPageBorder.MaxWidth))
                {
                    e.Handled = true;
                    return;
                }
                // At the maximum the middle grid is set straight to 0 rather than computed from
                // the remainder.
                EnlargeWindow.SettingPageBorder.Width = EnlargeWindow.SettingPageBorder.MaxWidth;
                EnlargeWindow.MiddleGrid.Width = 0;
            }
            else
            {
                EnlargeWindow.SettingPageBorder.Width = newSettingPageWidth;
                // The middle grid takes what is left, e.g. 1200 - 200 - 260 = 740.
                double newMiddleGridWidth = EnlargeWindow.MainGrid.ActualWidth - MenuColumnWidth - newSettingPageWidth;
                SetMiddleGridWidth(newMiddleGridWidth);
            }
            // Layout is recomputed after every width change that got this far.
            ResetSize(false);
        }

        private int GetMulticastAutoConf(CgiReqT? h264MtdCgi)
        {
            // Without a CGI request, unicast is assumed and 0 is returned; only a multi value read
            // from camera data gives 1, so a null lookup result also gives 0.
            H264MtdT? h264Mtd = H264MtdT.uni;
            if (h264MtdCgi != null)
            {
                h264Mtd = Data.CameraInfo.Instance.GetCameraDataByCgiReq<H264MtdT>(MacAddress, h264MtdCgi.Value);
            }
            return h264Mtd == H264MtdT.multi ? 1 : 0;
        }

        private int GetInternetMode(CgiReqT? h264RtspCgi)
        {
            EnableT? h264Rtsp = EnableT.Off;
            // For cameras where IsNextCamera is true, the lookup is skipped and the Off default
            // stands.
            if (!CameraInfoModel.IsNextCamera())
            {
                if (h264RtspCgi != null)
                {
                    h264Rtsp = Data.CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(MacAddress, h264RtspCgi.Value);
                }
            }
            // 1 is returned only when the lookup yields null; otherwise the result is the enum's
            // integer value.
            return h264Rtsp.HasValue ? (int)h264Rtsp.Value : 1;
        }

        private int GetStreamFormat(CgiReqT? encodeTypeCgi)
        {
            // With no request the default EncodeType_1 gives 3; only EncodeType_2 gives 6, and any
            // other value, including a null lookup result, gives 3.
            EncodeTypeT? encodeType = EncodeTypeT.EncodeType_1;
            if (encodeTypeCgi != null)
            {
                encodeType = Data.CameraInfo.Instance.GetCameraDataByCgiReq<EncodeTypeT>(MacAddress, encodeTypeCgi.Value);
            }

            return encodeType != EncodeTypeT.EncodeType_2 ? 3 : 6;
        }

        private void SetSelectedLiveResolution()
        {
            // Stream parameters are set before any restart, so StartPsAPI uses the new selection.
            SetPsApiParam();
            // After the window has loaded, a choice restarts the live view with the new stream as
            // the settings' restart does; at load the window's own start plays it, and the
            // window's own reread (IsAutoRefresh) reselects without a restart.
            if (IsLoadedFlag() && !IsAutoRefresh)
            {
                StopPsAPI();
                StartPsAPI();
            }
            // The size is recomputed in every case, including at load and during automatic
            // refresh.
            ResetSize(false);
        }

        private void SetUpdateInfo(object obj)
        {
            // Page view models receive this overload as their callback; only a Tuple<string, bool>
            // is forwarded, and any other object is ignored.
            if (obj is Tuple<string, bool>)
            {
                Tuple<string, bool> param = obj as Tuple<string, bool>;
                SetUpdateInfo(param.Item1, param.Item2);
            }
        }

        private void Title_Show_Timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped on its first tick, so the update indicator is hidden once and
            // not toggled again until the timer is restarted.
            UpdateVisible = Visibility.Hidden;
            m_timer.Stop();
        }

        private void MouseDownEvent(object obj)
        {
            // Any mouse down routed here marks the view as focused.
            IsFoucsed = true;
        }
    }
}
