/*
 * Drives the heatmap page of the enlarged camera view. On load it reads the camera's stored
 * heatmap area percent and draws it as a circle frame, with figure drawing switched to
 * no-graphics. ReCircleFrameDraw repeats the frame from the same stored value. The page asks the
 * camera only for the heatmap map interval and fills its labels from language ids. Its one button
 * fills the shared heatmap confirm-window model from the camera's record. It then loads CSV and
 * JPG data on a worker thread behind a progress window, and finally shows the confirm dialog.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using AxIPROPSAPIONVIFLib;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using CameraInfo = Lorvolin.Bus.AdminConsole.RenneVel.Data.CameraInfo;


namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public class AI_HeatmapPageViewModel : AIViewModelBase, IAI360Degree
    {
        #region 属性
        // 显示在结果出力的按钮
        private string showBntContent;
        public string ShowBntContent
        {
            get => showBntContent;
            set
            {
                showBntContent = value;
                OnPropertyChanged("ShowBntContent");
            }
        }

        // TitleLable 
        private string heatmapSettingTitleLabel;
        public string HeatmapSettingTitleLabel
        {
            get => heatmapSettingTitleLabel;
            set
            {
                heatmapSettingTitleLabel = value;
                OnPropertyChanged("HeatmapSettingTitleLabel");
            }
        }

        // 显示结果出力BTNText
        private string showBntText;
        public string ShowBntText
        {
            get => showBntText;
            set
            {
                showBntText = value;
                OnPropertyChanged("ShowBntText");
            }
        }

        // 显示结果出力BTNTip
        private string showBntTip;
        public string ShowBntTip
        {
            get => showBntTip;
            set
            {
                showBntTip = value;
                OnPropertyChanged("ShowBntTip");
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

        // InformationLine2
        private string informationLine2;
        public string InformationLine2
        {
            get => informationLine2;
            set
            {
                informationLine2 = value;
                OnPropertyChanged("InformationLine2");
            }
        }

        // InfoIntervalPrompts
        private string infoIntervalPrompts;
        public string InfoIntervalPrompts
        {
            get => infoIntervalPrompts;
            set
            {
                infoIntervalPrompts = value;
                OnPropertyChanged("InfoIntervalPrompts");
            }
        }
        #endregion

        #region Command
        public ExpandDelegateCommand ShowBnt1ClickCommand { get; set; }
        #endregion

        #region 构造函数
        public AI_HeatmapPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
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
            // Convert.ToInt32 on a double rounds to the nearest integer, with ties going to the
            // even one. A stored 37.6 draws a 38 percent circle, and 42.5 draws 42.
            var areaCircleSetting = Convert.ToInt32(CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Set_area_percent_heatmap).ToDoubleValue(true));
            // The draw type is changed before the frame is drawn, so this page starts with no
            // figure drawing active. The frame itself uses the percent read just above.
            DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NoGraphics);
            DrawGraphicsHelper.CircleFrameDraw(GetMacAddress(), 0, areaCircleSetting, DrawLineDirectionT.LineDirection_CircleFrameOnly);
            GetEnlargeThumbnailViewMode().ResetSize(false);
        }
        #endregion
        /// <summary>
        /// Only the map interval is requested for this page. The area percent used by the load and
        /// redraw steps is read from CameraInfo's stored data.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>
            {
                CgiReqT.Heatmap_map_interval,
            };
        }

        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
            vm.HeatmapInformationVisible = Visibility.Visible;
        }

        public override void InitCommandByPage()
        {
            ShowBnt1ClickCommand = new ExpandDelegateCommand(ShowBnt1Click);
        }

        /// <summary>
        /// Sets false before true, so on every call the property passes through a change to true,
        /// even when it was already true.
        /// </summary>
        public override void InitInfoByCameraData(string mac)
        {
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void SetWindowRange(object obj = null)
        {
            // Fixed panel width. The mask-area page uses the same 304 by 830 size.
            SetViewWidth(304);
            // heatmap 区域+信息区
            SetViewHeight(830);
        }

        public override void InitLanguageByPage()
        {
            try
            {
                base.InitLanguageByPage();

                // If any lookup throws, the exception is logged. Labels assigned before it keep
                // their new text and the rest keep their old text. The button text and tooltip
                // share id 85307.
                HeatmapSettingTitleLabel = CommonFunc.GetLanguageStr(85301);
                ShowBntText = CommonFunc.GetLanguageStr(85307);
                ShowBntTip = CommonFunc.GetLanguageStr(85307);
                ShowBntContent = CommonFunc.GetLanguageStr(85308);
                InformationTitle = CommonFunc.GetLanguageStr(85309);
                InformationLine1 = CommonFunc.GetLanguageStr(85310);
                InformationLine2 = CommonFunc.GetLanguageStr(85311);
                InfoIntervalPrompts = CommonFunc.GetLanguageStr(85360);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        public override ExpandAppMethodType GetCurrentPageAppMethodType()
        {
            return ExpandAppMethodType.AppMethodMap;
        }
        public override bool IsStream2CanGoToView()
        {
            return false;
        }

        /// <summary>
        /// Redraws the circle frame from whatever percent is stored now. Unlike the load step, it
        /// leaves the figure draw type unchanged. Failures are only logged.
        /// </summary>
        public override void ReCircleFrameDraw()
        {
            try
            {
                var areaCircleSetting = Convert.ToInt32(CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Set_area_percent_heatmap).ToDoubleValue(true));
                DrawGraphicsHelper.CircleFrameDraw(GetMacAddress(), 0, areaCircleSetting, DrawLineDirectionT.LineDirection_CircleFrameOnly);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        #endregion

        #region BTNClick
        /// <summary>
        /// Runs as async void from the command, so every failure is caught and logged here rather
        /// than reaching the caller.
        /// </summary>
        private async void ShowBnt1Click(object obj)
        {
            try
            {
                // The confirm-window model belongs to EnlargeThumbnailViewModel and is reused
                // across clicks. If the camera is not found by MAC, its No, IpAddress and
                // FontSizeType keep the values from the previous use.
                AI_HeatmapConfirmWindowViewModel confirmWindowViewModel = EnlargeThumbnailViewModel.AI_HeatmapConfirmWindowViewModel;
                var selectedCamera = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(GetMacAddress());
                if (selectedCamera != null)
                {
                    confirmWindowViewModel.No = selectedCamera.No;
                    confirmWindowViewModel.IpAddress = selectedCamera.IpAddress;
                    if (selectedCamera.OptionDataClass != null)
                    {
                        confirmWindowViewModel.FontSizeType = selectedCamera.OptionDataClass.FontSizeType;
                    }
                }

                // The window is built on the model before InitModel runs, and both come before the
                // data fetch fills the model.
                var window = new AI_Heatmap_ConfirmWindow(confirmWindowViewModel);
                confirmWindowViewModel.InitModel();

                // Opening the progress window is marshalled to the UI thread, because the window
                // is a WPF element.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    //显示等待窗口
                    ProgressWindowHelper.OpenProcessWindow(this, EnlargeThumbnailViewModel.EnlargeWindow, CommonFunc.GetLanguageStr(60560));
                });
                try
                {
                    // The CSV and JPG fetch runs on the thread pool so the UI thread stays free to
                    // show the progress window. The await then resumes here before the dialog
                    // opens.
                    await Task.Run(() =>
                    {
                        confirmWindowViewModel.GetCSVAndJPGInfo(true);
                    });
                }
                finally
                {
                    //关闭等待窗口
                    ProgressWindowHelper.CloseProcessWindow();
                }

                // Shown only after the progress window is closed, so the modal dialog is not
                // stacked behind it. If the fetch throws, the progress window is still closed and
                // the catch below skips the dialog.
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        #endregion
    }
}
