/*
 * Base view model for the best shot page. It lets the user draw up to eight mask polygons (figure
 * areas 9 to 16) on the enlarged camera view, sends each edited or cleared area to a camera
 * application through adam.cgi, and launches a separate BestShotMatching.exe process. Drawing
 * events go through DrawGraphicsEvent, which spots a moved figure by comparing savePos with newPos
 * and hands the encoded polygon to SetAnyTimePostGraphicsDoWork and
 * SetAnyTimePostGraphicsCompleted on a progress window. After a successful send the camera
 * preference is read back with SetBaseData, and mask_area_info is reloaded so later comparisons
 * use the camera's values. Clearing is split across ProgressDoWorkerInputParams,
 * DetectionAreaClearBefore and DetectionAreaClearAfter, which must run in that order because the
 * first fills InputParams and the others read it and share HttpRes.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Converts;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Windows;
using static Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums.ExpandAppMethodType;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// Onvif 画面 ViewModel 基类
    /// </summary>
    public abstract class BestShotPageViewModelBase : BaseViewModel
    {
        #region AI BestShot
        /// <summary>
        /// webapする時にsetValueの元データ（64encode）
        /// </summary>
        protected string AppDataTypeSetValue { get; set; }
        /// <summary>
        /// Backing field for the button caption. Like the other string properties in this region,
        /// its setter stores the value and raises PropertyChanged with the property name so bound
        /// views refresh.
        /// </summary>
        private string showBntText;
        /// <summary>
        /// Show Best Shot button
        /// </summary>
        public string ShowBntText
        {
            get { return showBntText; }
            set
            {
                this.showBntText = value;
                OnPropertyChanged("ShowBntText");
            }
        }

        private string showBntTip;
        /// <summary>
        /// Show Best Shot button
        /// </summary>
        public string ShowBntTip
        {
            get { return showBntTip; }
            set
            {
                this.showBntTip = value;
                OnPropertyChanged("ShowBntTip");
            }
        }

        private string showBntContent;
        /// <summary>
        /// Show Best Shot button
        /// </summary>
        public string ShowBntContent
        {
            get { return showBntContent; }
            set
            {
                this.showBntContent = value;
                OnPropertyChanged("ShowBntContent");
            }
        }

        private string cameraSetLabel;

        /// <summary>
        /// カメラ設置場所のデフォルト値
        /// </summary>
        public string CameraSetLabel
        {
            get { return cameraSetLabel; }
            set
            {
                cameraSetLabel = value;
                OnPropertyChanged("CameraSetLabel");
            }
        }

        /// <summary>
        /// Starts true so the settings panel is usable; SetControlEnabledByFaceBestShot(false)
        /// turns it off while the matching process runs.
        /// </summary>
        private bool isSettingPanelEnabled = true;

        /// <summary>
        /// Property to enable or disable the User Controls based on the flag
        /// </summary>
        public bool IsSettingPanelEnabled
        {
            get { return isSettingPanelEnabled; }
            set
            {
                isSettingPanelEnabled = value;
                OnPropertyChanged("IsSettingPanelEnabled");
            }
        }

        private string bsPictureQualityLabel;
        /// <summary>
        /// 画質
        /// </summary>
        public string BsPictureQualityLabel
        {
            get { return bsPictureQualityLabel; }
            set
            {
                this.bsPictureQualityLabel = value;
                OnPropertyChanged("BsPictureQualityLabel");
            }
        }

        private string bsPictureQualityTip;
        /// <summary>
        /// 画質ツールチップ
        /// </summary>
        public string BsPictureQualityTip
        {
            get { return bsPictureQualityTip; }
            set
            {
                this.bsPictureQualityTip = value;
                OnPropertyChanged("BsPictureQualityTip");
            }
        }

        private string bsFocusLabel;
        /// <summary>
        /// フォーカスラベル
        /// </summary>
        public string BsFocusLabel
        {
            get { return bsFocusLabel; }
            set
            {
                this.bsFocusLabel = value;
                OnPropertyChanged("BsFocusLabel");
            }
        }

        private string bsFocusTip;
        /// <summary>
        /// フォーカスツールチップ
        /// </summary>
        public string BsFocusTip
        {
            get { return bsFocusTip; }
            set
            {
                this.bsFocusTip = value;
                OnPropertyChanged("BsFocusTip");
            }
        }

        private string bsChangeMenuName;
        /// <summary>
        /// 遷移先メニュー名
        /// </summary>
        public string BsChangeMenuName
        {
            get { return bsChangeMenuName; }
            set
            {
                this.bsChangeMenuName = value;
                OnPropertyChanged("BsChangeMenuName");
            }
        }

        private string offFlg;
        /// <summary>
        /// 無効表示文字列
        /// </summary>
        public string OffFlg
        {
            get { return offFlg; }
            set
            {
                this.offFlg = value;
                OnPropertyChanged("OffFlg");
            }
        }

        private string onFlg;
        /// <summary>
        /// 有効表示文字列
        /// </summary>
        public string OnFlg
        {
            get { return onFlg; }
            set
            {
                this.onFlg = value;
                OnPropertyChanged("OnFlg");
            }
        }

        /// <summary>
        /// Checked state of the best shot toggle. Its setter also drives the setting button
        /// visibility, the info panel visibility and DisplayFlag, so assigning it has effects
        /// beyond this field.
        /// </summary>
        private bool toggleButtonChecked;

        /// <summary>
        /// ボタン表示状態
        /// </summary>
        public bool ToggleButtonChecked
        {
            get { return toggleButtonChecked; }
            set
            {
                // The field is stored before SetEnlargeControlVisibility because that method reads
                // ToggleButtonChecked to choose SettingBtnVisibility.
                toggleButtonChecked = value;
                SetEnlargeControlVisibility(this.EnlargeThumbnailViewModel);
                // The camera location info is shown only when the toggle is on and IsShowCameraSet
                // is true; in every other case it is collapsed.
                if (toggleButtonChecked && IsShowCameraSet)
                {
                    InfoVisibility = Visibility.Visible;
                }
                else
                {
                    InfoVisibility = Visibility.Collapsed;
                }
                //JPEG表示された場合はJPEGを更新する
                DisplayFlag = value;
                OnPropertyChanged("ToggleButtonChecked");
            }
        }

        /// <summary>
        /// Starts true, but LoadedProcessByPage sets it false through ToggleButtonChecked when the
        /// page loads.
        /// </summary>
        private bool displayFlag = true;

        /// <summary>
        /// JPEG表示フラグ
        /// </summary>
        public bool DisplayFlag
        {
            get { return displayFlag; }
            set
            {
                displayFlag = value;
                OnPropertyChanged("DisplayFlag");
            }
        }

        private string aI_BestShotTitleLabel;

        /// <summary>
        /// ベストショットタイトルラベル
        /// </summary>
        public string AI_BestShotTitleLabel
        {
            get { return aI_BestShotTitleLabel; }
            set
            {
                this.aI_BestShotTitleLabel = value;
                OnPropertyChanged("AI_BestShotTitleLabel");
            }
        }

        /// <summary>
        /// In this class it changes only through the ToggleButtonChecked setter.
        /// </summary>
        private Visibility infoVisibility;

        /// <summary>
        /// 情報可視性
        /// </summary>
        public Visibility InfoVisibility
        {
            get { return infoVisibility; }
            set
            {
                infoVisibility = value;
                OnPropertyChanged("InfoVisibility");
            }
        }

        private string aI_InfoTitleLabel;

        /// <summary>
        /// カメラ設置場所
        /// </summary>
        public string AI_InfoTitleLabel
        {
            get { return aI_InfoTitleLabel; }
            set
            {
                this.aI_InfoTitleLabel = value;
                OnPropertyChanged("AI_InfoTitleLabel");
            }
        }

        private string aI_InfoTitleTip;

        /// <summary>
        /// カメラ設置場所ツールチップ
        /// </summary>
        public string AI_InfoTitleTip
        {
            get { return aI_InfoTitleTip; }
            set
            {
                this.aI_InfoTitleTip = value;
                OnPropertyChanged("AI_InfoTitleTip");
            }
        }

        /// <summary>
        /// Both commands stay null until InitCommandByPage runs; ChangePage is bound to
        /// ChangePageCmd and ShowBestshotBtnClick to ShowBestshotBtnClickCommand.
        /// </summary>
        public DelegateCommand ChangePageCmd { get; set; }
        /// <summary>
        /// BestShotBtnClickCommand
        /// </summary>
        public ExpandDelegateCommand ShowBestshotBtnClickCommand { get; set; }

        /// <summary>
        /// ベストショットプロセス
        /// </summary>
        public Process BestshotMatchingProcess;
        /// <summary>
        /// 検出領域
        /// </summary>
        public DrawAreaT det_mask_area = DrawAreaT.DeleteFigureDrawTypeAll;

        /// <summary>
        /// ベストショットアプリケーション名
        /// </summary>
        public string BestShotAppName { get; set; }

        /// <summary>
        /// ベストショットのアプリケーションからの返り値
        /// </summary>
        public ExpandAplSourceEnum BestshotAplSource { get; set; }

        /// <summary>
        /// webappのCGIリクエストヘッダ
        /// </summary>
        public List<CgiReqT> cgiReqCheckList { get; set; }


        /// <summary>
        /// カメラ設置場所の表示非表示
        /// </summary>
        public bool IsShowCameraSet { get; set; }

        /// <summary>
        /// 前回の座標
        /// </summary>
        protected DrawAreaT SelectedArea = DrawAreaT.DeleteFigureDrawTypeAll;

        /// <summary>
        /// マウススクロールダウン時の座標
        /// </summary>
        protected DrawAreaT SecondSelected = DrawAreaT.DeleteFigureDrawTypeAll;

        /// <summary>
        /// 前回の座標
        /// </summary>
        protected string savePos = string.Empty;

        /// <summary>
        /// スクロールアップ時の座標
        /// </summary>
        protected string newPos = string.Empty;

        /// <summary>
        /// マスク面積範囲保存値
        /// </summary>
        public List<string> mask_area_info = new List<string> { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };

        /// <summary>
        /// MASKのCGIのリスト
        /// </summary>
        private static readonly CgiReqT[] MaskAreaCgi =
            { CgiReqT.mask_area1,
                CgiReqT.mask_area2,
                CgiReqT.mask_area3,
                CgiReqT.mask_area4,
                CgiReqT.mask_area5,
                CgiReqT.mask_area6,
                CgiReqT.mask_area7,
                CgiReqT.mask_area8 };

        /// <summary>
        /// Win32 call used by ShowBestshotBtnClick to bring the main window of an already running
        /// matching process to the front instead of starting a second one.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// 削除用のフラグ
        /// </summary>
        public bool m_IsJsonSuccess = false;
        /// <summary>
        /// True only while DetectionAreaClearAfter calls CameraModifyResultProcess, so that the
        /// result message comes from GetDelErrorMsg instead of GetErrorMsg.
        /// </summary>
        public bool m_IsDelFlg = false;
        #endregion

        /// <summary>
        /// Passes both arguments to BaseViewModel and sets nothing itself, so the field
        /// initializers above are the page's starting state.
        /// </summary>
        public BestShotPageViewModelBase(EnlargeThumbnailViewModel enlargeThumbnailViewModel, System.Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {

        } 
        #region 初期化
        /// <summary>
        /// 初期化設定
        /// </summary>
        public override void InitInfoByCameraData(string mac)
        {
            //このフラグを初期化
            this.IsAllModify = false;
            // IsAllModify passes through false and ends true on every call.
            this.IsAllModify = true;
        }

        /// <summary>
        /// 各画面ごとCommand初期化設定
        /// </summary>
        public override void InitCommandByPage()
        {
            // The commands are created here, not in the constructor, so they are null until
            // InitCommandByPage is called.
            ShowBestshotBtnClickCommand = new ExpandDelegateCommand(ShowBestshotBtnClick);
            ChangePageCmd = new DelegateCommand(ChangePage);
        }

        /// <summary>
        /// 各画面ごとの言語設定
        /// </summary>
        public override void InitLanguageByPage()
        {
            try
            {
                // Base strings are set first. If any lookup throws, the labels after it keep their
                // earlier values and the exception is only logged.
                base.InitLanguageByPage();

                ShowBntContent = CommonFunc.GetLanguageStr(82322);
                this.AI_BestShotTitleLabel = CommonFunc.GetLanguageStr(81867);
                this.AI_InfoTitleLabel = CommonFunc.GetLanguageStr(81855);
                this.AI_InfoTitleTip = CommonFunc.GetLanguageStr(81856);
                this.CameraSetLabel = CommonFunc.GetLanguageStr(81857);
                //画質に表示
                this.BsPictureQualityLabel = CommonFunc.GetLanguageStr(81861);
                this.BsPictureQualityTip = CommonFunc.GetLanguageStr(81862);
                //ズーム、フォーカスコントロールの場合「ズーム」と「フォーカス」のメニュー/ラベルを表示する
                //EXズームの場合「EXズーム/フォーカス」
                //EX.オプティカルの場合「EX.オプティカル/フォーカス」
                ShowZoomLink();
                // ShowZoomLink has already run; if it took its default case, the focus label, tip
                // and menu name were left as they were.
                OffFlg = CommonFunc.GetLanguageStr(60505);
                OnFlg = CommonFunc.GetLanguageStr(60506);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        #endregion
        /// <summary>
        /// 画面のサイズを設置する
        /// </summary>
        public override void SetWindowRange(object obj)
        {
            // Fixed page size of 304 by 830 in whatever units SetViewWidth and SetViewHeight use.
            SetViewWidth(304);
            SetViewHeight(830);
        }

        /// <summary>
        /// ページを離れる際、ベストショットのプロセスを終了する
        /// </summary>
        /// <param name="obj">The object.</param>
        public override void UnLoadedProcessByPage(object obj)
        {
            try
            {
                // The reference is non-null only between a successful start in
                // ShowBestshotBtnClick and BestShotMatchingProcess_Exited, which sets it back to
                // null.
                if (BestshotMatchingProcess != null)
                {
                    BestshotMatchingProcess.Kill();
                }
                base.UnLoadedProcessByPage(obj);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 描画をコントローラーから得たきを戻す
        /// </summary>
        /// <param name="areaEvent">エリアEvent</param>
        public override void DrawGraphicsEvent(AxIPROPSAPIONVIFLib._IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent)
        {
            try
            {
                base.DrawGraphicsEvent(areaEvent);
                // The draw type is read before any change so it can be restored later, either
                // right away when no mask area is involved or after the send through inParam[2].
                var drawType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                // Selection is cleared first and set again only when the event names a figure with
                // a non-zero id.
                GetEnlargeThumbnailViewMode().IsSelected = false;
                // For type 1 events, id 0 resets the current mask area and only decides whether
                // the delete button stays enabled; a non-zero id selects that figure.
                if (areaEvent.type == 1)
                {
                    if (areaEvent.id == 0)
                    {
                        // With id 0 the delete button stays enabled only when the delete list item
                        // has key 1, the all-delete choice handled in ProgressDoWorkerInputParams,
                        // and IsPictures reports a figure between AreaId16 and AreaId1.
                        if (EnlargeThumbnailViewModel.DeleteListSelectedItem != null
                            && EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 1
                            && DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                        {
                            EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                        }
                        else
                        {
                            EnlargeThumbnailViewModel.DeleteBtnIsEnabled = false;
                        }
                        det_mask_area = DrawAreaT.DeleteFigureDrawTypeAll;
                        return;
                    }
                    EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                    GetEnlargeThumbnailViewMode().IsSelected = true;

                    // Ids 9 to 16 map one-to-one onto AreaId9 to AreaId16. Any other non-zero id
                    // leaves det_mask_area at its previous value, and SecondSelected copies
                    // whatever value results.
                    if (areaEvent.id == 9)
                    {
                        det_mask_area = DrawAreaT.AreaId9;
                    }
                    else if (areaEvent.id == 10)
                    {
                        det_mask_area = DrawAreaT.AreaId10;
                    }
                    else if (areaEvent.id == 11)
                    {
                        det_mask_area = DrawAreaT.AreaId11;
                    }
                    else if (areaEvent.id == 12)
                    {
                        det_mask_area = DrawAreaT.AreaId12;
                    }
                    else if (areaEvent.id == 13)
                    {
                        det_mask_area = DrawAreaT.AreaId13;
                    }
                    else if (areaEvent.id == 14)
                    {
                        det_mask_area = DrawAreaT.AreaId14;
                    }
                    else if (areaEvent.id == 15)
                    {
                        det_mask_area = DrawAreaT.AreaId15;
                    }
                    else if (areaEvent.id == 16)
                    {
                        det_mask_area = DrawAreaT.AreaId16;
                    }
                    // SecondSelected is the candidate area. It becomes SelectedArea once an event
                    // arrives without movement, in the final else branch, or after a send
                    // completes.
                    SecondSelected = det_mask_area;
                }
                // Current position string of the previously selected figure. Comparing it with
                // savePos, which was captured when that figure was selected, shows whether the
                // figure was moved or reshaped.
                newPos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea, 0);
                //活線状態がmouse UPまたは図形が移動しているのでRECT情報が変わる場合、そうではなくても図形の中を押す可能性があり、位置が変わるため、カメラと位置の判断が必要
                if (areaEvent.type == 2 || !savePos.Equals(newPos))
                {
                    // SaveMovePos gets the raw event id before the id may be replaced below.
                    SaveMovePos((DrawAreaT)areaEvent.id);
                    // When the stored figure has moved, the send targets SelectedArea rather than
                    // the id in this event. For example, if area 12 was selected and dragged and
                    // the event carries id 0, the id becomes 12.
                    if (!savePos.Equals(newPos) && SelectedArea != DrawAreaT.DeleteFigureDrawTypeAll)
                    {
                        //座標が変わった場合、SelectedAreaの値をareaEvent.idに代入
                        areaEvent.id = (int)SelectedArea;
                    }
                    // Same id-to-area mapping as above. Ids outside 9 to 16 leave
                    // DeleteFigureDrawTypeAll, which skips the send.
                    DrawAreaT drawArea = DrawAreaT.DeleteFigureDrawTypeAll;
                    if (areaEvent.id == 9)
                    {
                        drawArea = DrawAreaT.AreaId9;
                    }
                    else if (areaEvent.id == 10)
                    {
                        drawArea = DrawAreaT.AreaId10;
                    }
                    else if (areaEvent.id == 11)
                    {
                        drawArea = DrawAreaT.AreaId11;
                    }
                    else if (areaEvent.id == 12)
                    {
                        drawArea = DrawAreaT.AreaId12;
                    }
                    else if (areaEvent.id == 13)
                    {
                        drawArea = DrawAreaT.AreaId13;
                    }
                    else if (areaEvent.id == 14)
                    {
                        drawArea = DrawAreaT.AreaId14;
                    }
                    else if (areaEvent.id == 15)
                    {
                        drawArea = DrawAreaT.AreaId15;
                    }
                    else if (areaEvent.id == 16)
                    {
                        drawArea = DrawAreaT.AreaId16;
                    }
                    if (drawArea != DrawAreaT.DeleteFigureDrawTypeAll)
                    {
                        // GetPosByAiVMD returns the figure as a list. Element 0 is skipped,
                        // element 1 holds a leading value in its first slot, and each element from
                        // 2 on is an x,y point.
                        List<int[]> list = new List<int[]>();
                        list = GetPosByAiVMD(drawArea);
                        string pos = string.Empty;
                        // Encoding mirrors the parsing in GetMaskDetFlgXYInfo: the hex form of
                        // list[1][0], then each point as two zero-padded three-digit numbers. For
                        // [_, [3,0], [12,340], [5,6]] this gives the hex of 3 followed by "012340"
                        // and "005006". With fewer than three entries there are no points, and "0"
                        // is sent, which GetMaskDetFlgXYInfo reads as empty.
                        if (list != null && list.Count > 2)
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (i != 0)
                                {
                                    if (i == 1)
                                    {
                                        pos = list[i][0].ToHexStr();
                                    }
                                    else
                                    {
                                        pos += Convert.ToString(list[i][0]).PadLeft(3, '0');
                                        pos += Convert.ToString(list[i][1]).PadLeft(3, '0');
                                    }
                                }
                            }
                        }
                        else
                        {
                            pos = "0";
                        }

                        // The area, the encoded position and the draw type to restore reach
                        // SetAnyTimePostGraphicsDoWork and SetAnyTimePostGraphicsCompleted as the
                        // progress window's input parameters, which both read back with
                        // ProgressWindowHelper.GetInParams.
                        object[] inParam = { drawArea, pos, drawType };
                        ProgressWindowHelper.ShowProgressWindowOpened(SetAnyTimePostGraphicsDoWork, SetAnyTimePostGraphicsCompleted, EnlargeThumbnailViewModel, CommonFunc.GetLanguageStr(60560), true, inParam);
                    }
                    else
                    {
                        // DeleteListSelectedItem is checked for null here, as earlier in this method.
                        if (EnlargeThumbnailViewModel.DeleteListSelectedItem != null && EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 1)
                        {
                            EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                        }
                        // Nothing is sent for non-mask areas, so the draw type read at the start
                        // is restored immediately.
                        DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), drawType);
                    }
                }
                else
                {
                    // No movement: the area chosen by this event becomes the selected one, and its
                    // current position becomes the baseline for the next comparison.
                    SelectedArea = SecondSelected;
                    savePos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea, 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// [ベストショット]描画情報設定(オーバーライド)
        /// </summary>
        public override void DrawGraphics(object obj)
        {
            // Only the two calls below are inside the try; the base drawing call is not.
            base.DrawGraphics(obj);
            try
            {
                //活線状態を戻します
                DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
                // NotDetection is the idle draw type this page returns to; ResetFigureDrawType and
                // InitLiveControlByArea use the same value.
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NotDetection);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// [特徴検知]描画情報設定(オーバーライド)
        /// </summary>
        public override void SelectDrawGraphics(object obj)
        {
            // The base selection drawing runs first, then the current figure is marked selected in
            // the control.
            base.SelectDrawGraphics(obj);
            try
            {
                //現在の図形を選択状態にする
                DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        public override void LoadedProcessByPage(object obj)
        {
            try
            {
                base.LoadedProcessByPage(obj);
                // Setting the toggle to false also collapses InfoVisibility and the setting button
                // and clears DisplayFlag, so the page opens with the best shot display off.
                ToggleButtonChecked = false;
                DisplayFlag = ToggleButtonChecked;
                // mask_area_info is loaded from camera data before redrawing, so later sends
                // compare against the stored values.
                SetMaskAreaInfo();
                // The coordinate and style lists are cleared so that SetKentiByAiVMD rebuilds the
                // figures only from the mask data.
                EnlargeThumbnailViewModel.CoordinateList = null;
                EnlargeThumbnailViewModel.LineStyleList = null;
                EnlargeThumbnailViewModel.CoordinateLineType = null;
                SetKentiByAiVMD();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        public override void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            base.AddChangedDic(cgiParamModel, changedDic);
            // Only parameters with an entry in MultipleCgiDic are rescaled; all others keep the
            // value the base method put into changedDic.
            if (CameraInfo.Instance.MultipleCgiDic.ContainsKey(cgiParamModel.CgiReq))
            {
                //倍率を掛けて送信値を再計算する

                var setVal = Convert.ToInt32(CommonFunc.ToDouble(changedDic[cgiParamModel.SetParam]) * CameraInfo.Instance.MultipleCgiDic[cgiParamModel.CgiReq]);
                // Convert.ToInt32 rounds the double to the nearest integer, and exact halves go to
                // the even neighbour. A value of "1.25" with factor 10 gives 12.5 and is sent as
                // "12".
                changedDic[cgiParamModel.SetParam] = setVal.ToString();
            }
        }
        #region カメラ変更の結果を処理
        /// <summary>
        /// カメラ変更の結果を処理する前処理
        /// </summary>
        public override void CameraModifyResultProcessBefore()
        {
            // ProgressCompletedExecute starts true and becomes false only when the read-back after
            // a successful send fails or anything throws; a failed send leaves it true.
            ProgressCompletedExecute = true;
            try
            {
            base.CameraModifyResultProcessBefore();
            //送信に成功した場合、カメラから最新の設定を取得し直す
                if (HttpHelper.IsResponseCode(HttpRes))
                {
                    // After a successful send the preference is read back, so the camera data and
                    // mask_area_info hold what the camera stored. HttpRes is overwritten with the
                    // status of this read.
                    var dic = new Dictionary<string, string>();
                    dic.Add("methodName", "getApplicationPreference");
                    dic.Add("installId", PageSwitch.CurrentInstallId);

                    var result = HttpHelper.PostDataForJson(GetMacAddress(), "adam.cgi", dic, "preference");
                    HttpRes = result.Item1;
                    if (HttpHelper.IsResponseCode(result.Item1)
                        && !string.IsNullOrEmpty(result.Item2))
                    {
                        SetBaseData(result.Item2);
                        //マスク情報を取得する
                        SetMaskAreaInfo();
                        // Clearing det_mask_area means no mask area counts as selected until the
                        // next figure event.
                        det_mask_area = DrawAreaT.DeleteFigureDrawTypeAll;
                    }
                    else
                    {
                        ProgressCompletedExecute = false;
                    }
                }

            }
            catch (Exception ex)
            {
                ProgressCompletedExecute = false;
                LogHelper.WriteLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// グラフィックスの状態回復
        /// </summary>
        public override void ResetFigureDrawType()
        {
            try
            {
                base.ResetFigureDrawType();
                // A figure left in SelectGraphics mode keeps that mode; any other draw type falls
                // back to NotDetection.
                if (DrawGraphicsHelper.GetFigureDrawType(GetMacAddress()) != DrawLineTypeT.FigureDrawType_SelectGraphics)
                {
                    DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NotDetection);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 図形コントロールの表示設定
        /// </summary>
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            // The base visibility and the face/vehicle/human view are set only when IsLoadedFlag()
            // returns false. The setting button follows ToggleButtonChecked on every call.
            if (!IsLoadedFlag())
            {
                base.SetEnlargeControlVisibility(vm);
                vm.FaceVehicleHumanViewVisible = Visibility.Visible;
            }
            vm.SettingBtnVisibility = ToggleButtonChecked ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 図形コントロールの初期設定
        /// </summary>
        public override void InitPsApiControlSource()
        {
            // Writing -1 before 0 makes the index change value even when it was already 0.
            // RefreshLineTypeByBtn then applies BtnDrawType before the base initialization runs.
            GetEnlargeThumbnailViewMode().BtnDrawType = DrawLineTypeT.FigureDrawType_NotDetection;
            GetEnlargeThumbnailViewMode().PsApiFaceVehicleHumanControlIndex = -1;
            GetEnlargeThumbnailViewMode().PsApiFaceVehicleHumanControlIndex = 0;
            GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
            base.InitPsApiControlSource();
        }

        /// <summary>
        /// 描画領域
        /// </summary>
        public override void ProgressDoWorkerInputParams(object param)
        {
            // Selection and the delete button are reset before the request is built, whichever
            // delete mode is chosen.
            GetEnlargeThumbnailViewMode().IsSelected = false;
            GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = false;
            DrawAreaT selectedArea = DrawAreaT.DeleteFigureDrawTypeAll;
            string deteSend = string.Empty;
            CgiReqT cgiReqT = CgiReqT.mask_area1;
            string strDataDete = string.Empty;
            //全部削除
            if (GetEnlargeThumbnailViewMode().DeleteListSelectedItem.Value.Key == 1)
            {
                //全ての図形を消す
                DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), DrawAreaT.DeleteFigureDrawTypeAll);
                // For an all-clear, every figure is removed from the control, and the AI VMD
                // coordinate data is cleared and set up again before the request is built.
                ClearInitDataForAiVMD(GetEnlargeThumbnailViewMode());
                InitDataForAiVMD(GetEnlargeThumbnailViewMode(), "AI_OTHER");
                deteSend = PageSwitch.GetDescriptionByInfo(AppMethodPost, typeof(ExpandAppMethodType));
                // The all-clear message is the method description, then one ",{param:0}" pair for
                // each of the eight mask parameters, then a closing brace:
                // prefix,{p1:0},...,{p8:0}}.
                for (int i = 0; i < MaskAreaCgi.Length; i++)
                {
                    deteSend = deteSend + ",{" + CgiParamMgr.GetCgiParamModelByIndex(MaskAreaCgi[i]).SetParam + ":0}";
                }
                deteSend += "}";
            }
            //個別削除
            if (GetEnlargeThumbnailViewMode().DeleteListSelectedItem.Value.Key == 0)
            {
                // For an individual clear, only det_mask_area is cleared. drawArea - AreaId9 maps
                // AreaId9 to AreaId16 onto MaskAreaCgi 0 to 7, so AreaId12 clears mask_area4. If
                // det_mask_area is outside that range nothing matches, deteSend stays empty and
                // cgiReqT keeps mask_area1.
                for (DrawAreaT drawArea = DrawAreaT.AreaId9; drawArea <= DrawAreaT.AreaId16; drawArea++)
                {
                    if (det_mask_area == drawArea)
                    {
                        selectedArea = drawArea;
                        //ここがカメラに送信されたデータです
                        deteSend = PageSwitch.GetDescriptionByInfo(AppMethodPost, typeof(ExpandAppMethodType)) + ",{" + CgiParamMgr.GetCgiParamModelByIndex(MaskAreaCgi[drawArea - DrawAreaT.AreaId9]).SetParam + ":0}}";
                        cgiReqT = MaskAreaCgi[drawArea - DrawAreaT.AreaId9];
                        DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), drawArea);
                        break;
                    }
                }
                // ResetPosByInitData runs for det_mask_area even when no area matched in the loop.
                GetEnlargeThumbnailViewMode().ResetPosByInitData(det_mask_area, false, GetPointCountNumber());
            }

            //送信データをBase64に変換する
            strDataDete = HttpHelper.IsToBase64(deteSend);

            // Request for the camera application. s_appDataType is "0" here, while
            // CameraModifyHttpProcess sends AppDataTypeSetValue.
            var dic = new Dictionary<string, string> {
                { "methodName", "sendDataToAdamApplication" }
            };
            CommonFunc.AddInstallIdOrAppName(dic, BestShotAppName);
            dic.Add("s_appDataType", "0");
            dic.Add("s_appData", strDataDete);

            // DetectionAreaClearBefore uses [0] the MAC and [1] the request dictionary, and
            // DetectionAreaClearAfter uses [3] the cleared mask parameter. [2] holds the area as
            // an int, which is DeleteFigureDrawTypeAll after an all-clear.
            InputParams = new object[] {
                GetMacAddress(),
                dic,
                (int)selectedArea,
                cgiReqT
            };
        }

        /// <summary>
        /// ディテクトエリアのクリアボタンを押して、送信前処理
        /// </summary>
       public override void DetectionAreaClearBefore()
        {
            //削除データを送信する
            var downItem = HttpHelper.HttpPost(Convert.ToString(InputParams[0]), "adam.cgi", (Dictionary<string, string>)InputParams[1], null, string.Empty, string.Empty);
            // HttpRes carries this status to DetectionAreaClearAfter. On success the camera
            // preference is read again so the redraw that follows uses the camera's values.
            HttpRes = downItem[0];
            if (HttpHelper.IsResponseCode(HttpRes))
            {
                GetCameraDataForBestShot();
            }
        }

        /// <summary>
        /// 検知エリアのクリア送信後を処理する
        /// </summary>
        public override void DetectionAreaClearAfter()
        {
            var cgiReq = new List<CgiParamModel>();
            // The draw type is captured before the redraw below changes it, and is restored at the
            // end.
            var beyondDrawType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
            if (HttpHelper.IsResponseCode(HttpRes))
            {
                det_mask_area = DrawAreaT.DeleteFigureDrawTypeAll;
                // The list checked by CameraModifyResultProcess holds all eight mask parameters
                // for an all-clear, or only the one in InputParams[3] for an individual clear.
                // After a failed send it stays empty.
                if (GetEnlargeThumbnailViewMode().DeleteListSelectedItem.Value.Key == 1)
                {
                    cgiReq = MageDeleteCgiList();
                }
                if (GetEnlargeThumbnailViewMode().DeleteListSelectedItem.Value.Key == 0)
                {
                    CgiParamModel cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex((CgiReqT)InputParams[3]);
                    cgiReq.Add(cgiParamModel);
                }
                // savePos becomes "00", so the next DrawGraphicsEvent compares the current
                // position against "00" rather than against the cleared figure's old position.
                savePos = "00";
            }
            // m_IsDelFlg is raised only around CameraModifyResultProcess so that it picks
            // GetDelErrorMsg.
            m_IsDelFlg = true;
            CameraModifyResultProcess(HttpRes, cgiReq);
            //毎回全部をクリアしてから再描画する
            ClearInitDataForAiVMD(GetEnlargeThumbnailViewMode());
            // Figures are rebuilt from camera data whether or not the send succeeded.
            SetKentiByAiVMD();
            DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), beyondDrawType);
            m_IsDelFlg = false;
        }

        /// <summary>
        /// 検知項目表示色
        /// </summary>
        public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection, ref DrawAttributeDetectionT command, ref DrawColorT? color, ref DrawColorT?[] colorArry)
        {
            // Every call sets blue and leaves the other ref arguments untouched, whatever isOn is.
            color = DrawColorT.Color_Blue;
        }

        #region AIMUCL
        /// <summary>
        /// 図形ページかどうか
        /// </summary>
        public override bool IsGraphicsPage()
        {
            return true;
        }

        /// <summary>
        ///カメラ設定処理
        /// </summary>
        public override string CameraModifyHttpProcess(Dictionary<string, string> changedDic)
        {
            // Starts as "200", so an empty change set, which sends nothing, is reported as
            // success. An exception makes the result an empty string.
            string resultHttpRes = "200";
            try
            {
                string strData1 = string.Empty;
                string strData2 = string.Empty;
                string appBuff = string.Empty;
                GetPostInfo(GetMacAddress(), changedDic, ref strData1);
                Dictionary<string, string> dic = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(strData1))
                {
                    // GetPostInfo has built one ",{key:value}" per change; for {a:1, b:2} that is
                    // ",{a:1},{b:2}". The method description and a closing brace wrap it, and the
                    // result is Base64 encoded before posting.
                    strData1 = PageSwitch.GetDescriptionByInfo(AppMethodPost, typeof(ExpandAppMethodType)) + strData1 + "}";
                    appBuff = HttpHelper.IsToBase64(strData1);

                    dic.Clear();
                    dic.Add("methodName", "sendDataToAdamApplication");
                    CommonFunc.AddInstallIdOrAppName(dic, BestShotAppName);
                    dic.Add("s_appDataType", AppDataTypeSetValue);
                    dic.Add("s_appData", appBuff);

                    // Only the first element of HttpPost's result, the status, is kept.
                    resultHttpRes = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", dic, null, string.Empty, string.Empty)[0];
                }
                if (!HttpHelper.IsResponseCode(resultHttpRes))
                {
                    //送信に失敗した
                    return resultHttpRes;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                resultHttpRes = string.Empty;
            }
            return resultHttpRes;
        }

        /// <summary>
        /// カメラ変更の結果の処理
        /// </summary>
        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool sendResult = false;
            try
            {
                //送信結果コードをみて（200）  cgi送信成功かどうか 値を判断する
                if (HttpHelper.IsResponseCode(httpRes))
                {
                    // sendResult is true only when the status is a success code and
                    // IsAllChangedSuccess accepts every parameter in the list.
                    sendResult = IsAllChangedSuccess(setToCameraCgiParamModelList);
                }

                //送信結果のメッセージを表示する
                if (UpdateInfoAction != null)
                {
                    string msg = string.Empty;
                    // Both message helpers take sendResult by reference and can change the value
                    // that is shown and returned.
                    if (m_IsDelFlg)
                    {
                        msg = GetDelErrorMsg(httpRes, ref sendResult);
                    }
                    else
                    {
                        msg = GetErrorMsg(httpRes, ref sendResult);
                    }
                    UpdateInfoAction(msg, sendResult);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return sendResult;
        }

        /// <summary>
        ///カメラ設定する前、プロンプトがダイアログボックスを表示する確認
        /// 1  処理の正確さを確認し、正確であればカメラを設置する
        /// 2  リターントゥルー確かめる（受信成功し、カメラ設定を続いて実行する）
        /// </summary>
        public override bool NeedShowProgressWindow()
        {
            // There is no prompt and nothing is cleared when no figure is selected, no mask area
            // is set and the all-delete option is not chosen.
            if (!GetEnlargeThumbnailViewMode().IsSelected && det_mask_area == DrawAreaT.DeleteFigureDrawTypeAll && GetEnlargeThumbnailViewMode().DeleteListSelectedItem.Value.Key != 1)
            {
                return false;
            }
            // Otherwise the user must answer Yes to the confirmation before the clear continues.
            if (CommonFunc.ShowMessageWindow(EnlargeThumbnailViewModel.EnlargeWindow,
                                          new List<object> { 60602 },
                                          MessageBoxButton.YesNo,
                                          MessageIconT.Info) != MessageBoxResult.Yes)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region AIMuCL メソッド
        /// <summary>
        /// ベストショットのためエリアのデータを取得する
        /// </summary>
        public virtual void GetCameraDataForBestShot()
        {
            // This is the same preference read done in CameraModifyResultProcessBefore and
            // SetAnyTimePostGraphicsDoWork. HttpRes receives its status, and a failure is reported
            // through UpdateInfoAction.
            var dic = new Dictionary<string, string>();
            dic.Add("methodName", "getApplicationPreference");
            dic.Add("installId", PageSwitch.CurrentInstallId);

            var result = HttpHelper.PostDataForJson(GetMacAddress(), "adam.cgi", dic, "preference");
            HttpRes = result.Item1;
            if (HttpHelper.IsResponseCode(HttpRes)
                && !string.IsNullOrEmpty(result.Item2))
            {
                SetBaseData(result.Item2);
            }
            else
            {
                UpdateInfoAction(CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes), false);
            }
        }

        /// <summary>
        /// JSON情報をカメラデータに入れて
        /// </summary>
        /// <param name="json"></param>
        public void SetBaseData(string json)
        {
            // IsInitJson fills retDataDic from the JSON for this camera. ExpandInitCameraData then
            // hands it to CameraInfo.Instance, the same singleton later queried with
            // GetCameraDataByIndex for mask values.
            Dictionary<string, AI_VMDAreaJsonData> retDataDic = new Dictionary<string, AI_VMDAreaJsonData>();
            HttpHelper.IsInitJson(json, GetMacAddress(), ref retDataDic);
            //据付場所
            CameraInfo.Instance.ExpandInitCameraData(GetMacAddress(), retDataDic, true);
        }

        /// <summary>
        /// 全エリアを描画する
        /// </summary>
        private void DrawAllArea()
        {
            try
            {
                // Areas 1 to 16 are handled in order with line style 0. Each call either draws an
                // area or makes it editable, and an exception stops the areas after it.
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId1);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId2);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId3);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId4);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId5);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId6);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId7);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId8);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId9);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId10);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId11);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId12);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId13);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId14);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId15);
                InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId16);
                return;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 描画エリア
        /// </summary>
        private bool InitLiveControlByArea(DrawLineStyleT lineStyle, DrawAreaT area)
        {
            // Returns true in every case; failures are only logged.
            bool retVal = true;
            List<int> nuList = new List<int>();
            int count = 0;
            try
            {
                // Element 0 of LineStyleList is overwritten with this area's style before drawing.
                EnlargeThumbnailViewModel.LineStyleList[0] = lineStyle;
                // An area with no coordinates, or only (0,0) points, is not drawn. The control is
                // made editable with the NotDetection type instead.
                if (IsZero(area))
                {
                    //ゼロである場合
                    //図形コントロールを編集できるように設定
                    DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
                    DrawGraphicsHelper.SetLineStyle(GetMacAddress(), new List<DrawAreaT> { area }, new List<DrawLineStyleT> { lineStyle });
                    DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NotDetection);
                }
                else
                {
                    //ゼロでない場合
                    int cou = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[(int)area - 1][0];
                    // CoordinateListAIVMDCount[area - 1] holds the start index and the point count
                    // of this area's slice of CoordinateListInit.
                    int anCou = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[(int)area - 1][1];
                    List<int[]> nuList11 = new List<int[]>();
                    for (int i = cou; i < (cou + anCou); i++)
                    {
                        // nuList ends up holding the slice indices of the trailing run of (0,0)
                        // points, because any non-zero point clears it. Points
                        // (10,20),(0,0),(30,40),(0,0),(0,0) leave [3,4].
                        if (EnlargeThumbnailViewModel.CoordinateListInit[i][0] == 0 && EnlargeThumbnailViewModel.CoordinateListInit[i][1] == 0)
                        {
                            nuList.Add(count);
                        }
                        else
                        {
                            nuList.Clear();
                        }
                        count++;
                        nuList11.Add(EnlargeThumbnailViewModel.CoordinateListInit[i]);
                    }
                    if (nuList.Count > 0)
                    {
                        // The slice is cut at the first trailing zero, so the example keeps its
                        // first three points, and the inner (0,0) stays.
                        while (nuList11.Count > nuList[0])
                        {
                            nuList11.RemoveAt(nuList11.Count - 1);
                        }
                    }
                    // Draws the trimmed points for this area with the given line style in
                    // NotDetection mode.
                    DrawGraphicsHelper.DrawGrapics(GetMacAddress(), EditBoxModelFigureDraw(nuList11, 0x00FF0000, (int)lineStyle, area, EnlargeThumbnailViewModel, DrawLineTypeT.FigureDrawType_NotDetection));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return retVal;
        }

        /// <summary>
        /// ゼロのかどうかを判断
        /// </summary>
        /// <param name="area"></param>
        /// <returns></returns>
        private bool IsZero(DrawAreaT area)
        {
            bool retVal = true;
            try
            {
                // An area with no entry in CoordinateListAIVMDCount counts as zero. So does any
                // exception, which is logged and returns true.
                if (EnlargeThumbnailViewModel.CoordinateListAIVMDCount.Count <= ((int)area - 1))
                {
                    return retVal;
                }
                int cou = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[(int)area - 1][0];
                int anCou = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[(int)area - 1][1];
                // Any point in the area's slice with a non-zero x or y makes the area non-zero.
                for (int i = cou; i < (cou + anCou); i++)
                {
                    if (EnlargeThumbnailViewModel.CoordinateListInit[i][0] != 0 || EnlargeThumbnailViewModel.CoordinateListInit[i][1] != 0)
                    {
                        retVal = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return retVal;
        }

        /// <summary>
        /// マスクエリアの座標を取得する
        /// </summary>
        private List<int[]> GetMaskDetFlgXYInfo(int iNo)
        {
            List<int[]> list = new List<int[]>();
            try
            {
                //カメラデータを解析してエリアごとの座標情報を取得する
                string json = string.Empty;
                // iNo 1 to 8 selects mask_area1 to mask_area8. Any other value leaves json empty
                // and returns an empty list; so does the stored value "0".
                if (iNo >= 1 && iNo <= 8)
                {
                    json = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), MaskAreaCgi[iNo - 1]);
                }
                if (string.IsNullOrEmpty(json) || json == "0")
                {
                    return list;
                }
                else
                {
                    // The stored string is one leading hex digit followed by six digits per point,
                    // three for x and three for y. For strings longer than two characters, an
                    // empty entry and an entry holding the leading digit come first, so points
                    // start at index 2, the same layout GetPosByAiVMD returns.
                    if (json.Length > 2)
                    {
                        list.Add(new int[2]);
                        list.Add(new int[] { (int)json.Substring(0, 1).ToIntHex(), 0 });
                    }

                    //図形ごとの座標リスト
                    var cnt = (json.Length - 1) / 6;
                    // Example: "3100200300400500600" has 19 characters, so cnt is (19 - 1) / 6 =
                    // 3, and the points are (100,200), (300,400) and (500,600). Trailing
                    // characters that do not fill six are ignored.
                    for (int i = 0; i < cnt; i++)
                    {
                        list.Add(new int[] { Convert.ToInt32(json.Substring(1 + i * 6, 3)), Convert.ToInt32(json.Substring(1 + i * 6 + 3, 3)) });
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return list;
        }

        /// <summary>
        /// 対象図形のみを消すCGIパラメータを送信するリストを獲得する
        /// </summary>
        private void SetValueDeleteCgiList(CgiReqT[] cgiReqList, ref List<CgiParamModel> cgiList)
        {
            try
            {
                int i = 0;
                // Positions of the figures in areas 1 to 16 are refreshed first, so GetPosByAiVMD
                // reads the state after the clear.
                EnlargeThumbnailViewModel.ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId1, DrawAreaT.AreaId16);
                foreach (var item in cgiReqList)
                {
                    // Index i walks MaskAreaCgi and the figure areas together: i 0 is AreaId9 and
                    // mask_area1, and i 7 is AreaId16 and mask_area8.
                    List<int[]> list = GetPosByAiVMD((DrawAreaT)(i + DrawAreaT.AreaId9));
                    var cgiParam = CgiParamMgr.GetCgiParamModelByIndex(item);
                    string pos = string.Empty;
                    // Same encoding as in DrawGraphicsEvent: the hex leading value, then
                    // three-digit x and y for each point, or "0" when there are no points.
                    if (list != null && list.Count > 2)
                    {
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (j != 0)
                            {
                                if (j == 1)
                                {
                                    pos = list[j][0].ToHexStr();
                                }
                                else
                                {
                                    pos += list[j][0].ToString().PadLeft(3, '0');
                                    pos += list[j][1].ToString().PadLeft(3, '0');
                                }
                            }
                        }
                    }
                    else
                    {
                        pos = "0";
                    }
                    // SetValue is the encoded figure only when it differs from the value last
                    // stored in mask_area_info; an unchanged area gets null. Each parameter is
                    // added to the list either way.
                    if (mask_area_info[i] != pos)
                    {
                        cgiParam.SetValue = pos;
                    }
                    else
                    {
                        cgiParam.SetValue = null;
                    }
                    cgiList.Add(cgiParam);
                    i++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        #region 非同期処理

        /// <summary>
        /// [AP_AIMuCLT_046]非同期処理完了後実行メソッド(WorkerCompleted)
        /// </summary>
        protected void SetAnyTimePostGraphicsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Input parameters are read before the progress window closes: [0] area, [1] encoded
            // position, [2] the draw type to restore.
            var inputArry = ProgressWindowHelper.GetInParams();
            try
            {
                ProgressWindowHelper.Close();
                //送信結果を確認
                if (!HttpHelper.IsResponseCode(HttpRes))
                {
                    // On a failed send only the message is shown. The draw type, selection
                    // baseline and mask_area_info are left as they were.
                    bool devResult2 = false;
                    if (UpdateInfoAction != null)
                    {
                        string msg = string.Empty;
                        msg = GetErrorMsg(HttpRes, ref devResult2);
                        UpdateInfoAction(msg, devResult2);
                    }
                    return;
                }
                var area = (DrawAreaT)inputArry[0];
                var pos = Convert.ToString(inputArry[1]);
                var drawType = (DrawLineTypeT)inputArry[2];
                // mask_area_info is first reloaded from the data fetched in the DoWork step.
                SetMaskAreaInfo();
                bool sendStatus = true;
                // After the reload this reads the camera's stored value for the area. If it
                // differs from the value that was sent, the camera did not keep what was
                // drawn, so the figure is redrawn from camera data and the result is reported as
                // failed.
                var newPos = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), MaskAreaCgi[(int)area - 9]);
                // A null camera value counts as a match.
                if (newPos != null && !newPos.Equals(pos))
                {
                    sendStatus = false;
                    CameraDataReDraw(area);
                }
                else
                {
                    // If the control was in selection mode, the figure's selection is applied
                    // again.
                    if (DrawGraphicsHelper.GetFigureDrawType(GetMacAddress()) == DrawLineTypeT.FigureDrawType_SelectGraphics)
                    {
                        DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
                    }
                }

                string msgResult;
                // GetErrorMsg can change sendStatus through its ref parameter before the message
                // is shown.
                msgResult = GetErrorMsg(HttpRes, ref sendStatus);
                //送信結果のメッセージを表示する
                UpdateInfoAction(msgResult, sendStatus);
                // The sent value is recorded for this area over the reloaded one; for AreaId10 it
                // is written to mask_area_info[1].
                mask_area_info[(int)area - 9] = pos;
                if (EnlargeThumbnailViewModel.DeleteListSelectedItem != null && EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 1)
                {
                    EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                }
                // Restores the draw type captured when the figure event started, and resets the
                // selection baseline as the no-movement branch of DrawGraphicsEvent does.
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), drawType);
                SelectedArea = SecondSelected;
                savePos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea, 0);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                // Busy status is cleared on every path, including the early return after a failed
                // send.
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// [AP_AIMuCLT_046]非同期処理実処理(DoWork)
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DoWorkEventArgs</param>
        protected void SetAnyTimePostGraphicsDoWork(object sender, DoWorkEventArgs e)
        {
            var inputParams = ProgressWindowHelper.GetInParams();
            try
            {
                // Runs on the background worker. It posts prefix,{param:pos}} for the single area,
                // then reads the preference back. HttpRes holds the status of the last request
                // made here, and that is what the completion handler checks.
                var area = (DrawAreaT)inputParams[0];
                var pos = Convert.ToString(inputParams[1]);
                var strData1 = HttpHelper.IsToBase64(PageSwitch.GetDescriptionByInfo(AppMethodPost, typeof(ExpandAppMethodType)) + ",{" + CgiParamMgr.GetCgiParamModelByIndex(MaskAreaCgi[(int)area - 9]).SetParam + ":" + pos + "}}");
                var dic = new Dictionary<string, string>{
                    { "methodName", "sendDataToAdamApplication" }
                };
                CommonFunc.AddInstallIdOrAppName(dic, BestShotAppName);
                dic.Add("s_appDataType", "0");
                dic.Add("s_appData", strData1);

                HttpRes = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", dic, null, string.Empty, string.Empty)[0];
                // After a failed post the preference is not read, so the completion handler sees
                // the post's failure status.
                if (!HttpHelper.IsResponseCode(HttpRes))
                {
                    return;
                }
                var dicNew = new Dictionary<string, string>();
                dicNew.Add("methodName", "getApplicationPreference");
                dicNew.Add("installId", PageSwitch.CurrentInstallId);

                var result = HttpHelper.PostDataForJson(GetMacAddress(), "adam.cgi", dicNew, "preference");
                HttpRes = result.Item1;
                if (HttpHelper.IsResponseCode(HttpRes)
                    && !string.IsNullOrEmpty(result.Item2))
                {
                    SetBaseData(result.Item2);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// カメラ側のマスクエリア座標で図形を再描画する
        /// </summary>
        private void CameraDataReDraw(DrawAreaT area)
        {
            List<int[]> list = new List<int[]>();
            // Area 0 has no mask data to redraw.
            if (area == 0)
            {
                return;
            }
            // area - AreaId8 turns AreaId9 to AreaId16 into 1 to 8, the range GetMaskDetFlgXYInfo
            // accepts. The camera's coordinates are converted and set as the figure's position.
            list = GetMaskDetFlgXYInfo(area - DrawAreaT.AreaId8);
            DrawGraphicsHelper.SetFigureDrawImagePos(GetMacAddress(), new List<DrawAreaT> { area }, new List<string> { DrawGraphicsHelper.EditPosByJson(list, GetEnlargeThumbnailViewMode()) });
        }
        #endregion

        /// <summary>
        /// ベストショット起動中、他では操作できない制御
        /// </summary>
        protected void SetControlEnabledByFaceBestShot(bool isEnabled)
        {
            // All five flags get the same value, so the settings, figure expansion, camera
            // selection, menu and back navigation are locked or unlocked together.
            try
            {
                IsSettingPanelEnabled = isEnabled;//このページの設定パネルを制御
                EnlargeThumbnailViewModel.IsExpendOpenEnabled = isEnabled;//図形開けボタンを制御
                EnlargeThumbnailViewModel.IsSearchDropDownEnabled = isEnabled;//カメラリストドロップダウンを制御
                EnlargeThumbnailViewModel.MenuViewModel.IsMenuEnabled = isEnabled;//左上角のメニューを開けるのを制御
                EnlargeThumbnailViewModel.SettingButtonEnable = isEnabled;//その前のページに戻るを制御する
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 変更パラメータを送信文字列に連結する
        /// </summary>
        protected void GetPostInfo(string mac, Dictionary<string, string> dic, ref string strData1)
        {
            try
            {
                // strData1 is appended to, never reset, so callers pass an empty string. A null
                // dictionary leaves it unchanged.
                if (dic == null)
                {
                    return;
                }
                foreach (var itemdic in dic)
                {
                    strData1 = strData1 + ",{" + itemdic.Key + ":" + itemdic.Value + "}";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// マスク面積範囲保存値
        /// </summary>
        protected void SetMaskAreaInfo()
        {
            try
            {
                // Copies the camera's stored value for each of the eight mask parameters into the
                // same index of mask_area_info.
                for (int i = 0; i < 8; i++)
                {
                    mask_area_info[i] = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), MaskAreaCgi[i]);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 対象図形のみを消すをする検知エリアのCGIリストを獲得する
        /// </summary>
        protected List<CgiParamModel> MageDeleteCgiList()
        {
            List<CgiParamModel> cgiList = new List<CgiParamModel>();
            try
            {
                // Returns whatever SetValueDeleteCgiList added before any exception.
                SetValueDeleteCgiList(MaskAreaCgi, ref cgiList);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return cgiList;
        }

        /// <summary>
        /// カメラから送られるエリア情報により枠を再描画する
        /// </summary>
        protected void SetKentiByAiVMD()
        {
            try
            {
                // Existing graphics are closed before the sixteen areas are set up again and
                // redrawn.
                DrawGraphicsHelper.CloseDrawGraphics(EnlargeThumbnailViewModel);
                //図形の最大数は16
                for (int i = 1; i <= 16; i++)
                {
                    //カメラから送信されるマスクエリア情報
                    List<int[]> list11 = new List<int[]>();
                    //面積枠の範囲の判断
                    if (i > 8)
                    {
                        // Areas 1 to 8 get an empty list; areas 9 to 16 get mask_area1 to
                        // mask_area8 from camera data.
                        list11 = GetMaskDetFlgXYInfo(i - 8);
                    }
                    // CoordinateAIVMDList is set before each InitAreaXY call, which receives the
                    // view model holding it, so the order inside the loop matters.
                    EnlargeThumbnailViewModel.CoordinateAIVMDList = list11;
                    InitAreaXY(EnlargeThumbnailViewModel, "AI_OTHER");
                }
                // Once all sixteen areas are set up, each one is drawn or made editable.
                DrawAllArea();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// ズーム、フォーカスコントロールの場合「ズーム」と「フォーカス」のメニュー/ラベルを表示する
        /// EXズームの場合「EXズーム/フォーカス」
        /// EX.オプティカルの場合「EX.オプティカル/フォーカス」
        /// </summary>
        protected void ShowZoomLink()
        {
            // The default case returns without touching the menu name, focus label or tip, so they
            // keep their earlier values.
            switch (ConvertUtil.GetZoomType())
            {
                case ZoomTypeT.ZoomFocusAdjust:
                    BsChangeMenuName = "SettingPage_ZoomOrFocus";
                    BsFocusLabel = CommonFunc.GetLanguageStr(81865);
                    BsFocusTip = CommonFunc.GetLanguageStr(81866);
                    break;
                case ZoomTypeT.EXOpticalZoomBackFocus:
                    BsChangeMenuName = "SettingPage_ExZoomOrFocus";
                    BsFocusLabel = CommonFunc.GetLanguageStr(81912);
                    BsFocusTip = CommonFunc.GetLanguageStr(81913);
                    break;
                case ZoomTypeT.EXOpticalZoom:
                    BsChangeMenuName = "SettingPage_ExZoomOrFocus";
                    BsFocusLabel = CommonFunc.GetLanguageStr(81910);
                    BsFocusTip = CommonFunc.GetLanguageStr(81911);
                    break;
                case ZoomTypeT.EXZoom:
                    BsChangeMenuName = "SettingPage_ExZoomOrFocus";
                    BsFocusLabel = CommonFunc.GetLanguageStr(81903);
                    BsFocusTip = CommonFunc.GetLanguageStr(81921);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Handler attached to the process's Exited event in ShowBestshotBtnClick.
        /// </summary>
        protected void BestShotMatchingProcess_Exited(object sender, EventArgs e)
        {
            try
            {
                //ベストショットのプロセス終了後、操作を有効に戻す
                BestshotMatchingProcess = null;
                // With the reference cleared, the next button click starts a new process, and the
                // page controls are enabled again.
                SetControlEnabledByFaceBestShot(true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 立ち上がりデータ作成
        /// </summary>
        protected virtual BestShotMatchingStartUpClass GetStartUpInfo(CameraInfoModel cameraInfo, object obj)
        {
            // The owner window's maximized state, position and actual size go into the startup
            // data together with the camera's connection details.
            EnlargeThumbnail resourceKey = GetEnlargeThumbnailViewMode().EnlargeWindow;
            var startupInfo = new BestShotMatchingStartUpClass();
            startupInfo.No = cameraInfo.No;
            startupInfo.IpAddress = cameraInfo.IpAddress;
            startupInfo.MacAddress = cameraInfo.MacAddress;
            startupInfo.HttpPort = cameraInfo.HttpPort;
            startupInfo.NetworkTP = cameraInfo.NetworkTP;
            startupInfo.HttpsState = cameraInfo.HttpsState;
            startupInfo.UserName = cameraInfo.UserName;
            // The password is turned from its secure form into a plain string for the serialized
            // startup data.
            startupInfo.Password = SecureStringEx.ConvertToString(cameraInfo.Password);
            startupInfo.FontName = SharedInstance.StdFontFaceName;
            startupInfo.FontSize = SharedInstance.FontSize14px;
            startupInfo.OptionDataClass = cameraInfo.OptionDataClass;
            startupInfo.BestshotAplSource = (int)BestshotAplSource;
            startupInfo.CameraChannelNo = (int)cameraInfo.CameraChannelNo;
            startupInfo.CameraType = cameraInfo.CameraTypeInfo;
            startupInfo.InstallId = PageSwitch.CurrentInstallId;
            startupInfo.IsOwnerWindowMaximized = resourceKey.WindowState == WindowState.Maximized;
            startupInfo.OwnerWindowTop = resourceKey.Top;
            startupInfo.OwnerWindowLeft = resourceKey.Left;
            startupInfo.OwnerWindowWidth = resourceKey.ActualWidth;
            startupInfo.OwnerWindowHeight = resourceKey.ActualHeight;
            return startupInfo;
        }

        protected void ShowBestshotBtnClick(object obj)
        {
            try
            {
                // A running process is brought to the front instead of starting another.
                if(BestshotMatchingProcess != null)
                {
                    SwitchToThisWindow(BestshotMatchingProcess.MainWindowHandle, true);
                    return;
                }

                // The executable is looked up in the application's base directory.
                var exePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BestShotMatching.exe");
                if(System.IO.File.Exists(exePath))
                {
                    ProcessStartInfo psInfo = new ProcessStartInfo(exePath);
                    var cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(GetMacAddress());
                    var startupInfo = GetStartUpInfo(cameraInfo, obj);

                    StringBuilder builder = new StringBuilder();
                    // The startup object is serialized, Base64 encoded, URL encoded and wrapped in
                    // quotes as one argument. URL encoding turns Base64 characters such as '+',
                    // '/' and '=' into escapes, so the receiver must URL-decode before Base64
                    // decoding.
                    builder.Append("\"");
                    //起動情報をシリアライズしてBase64化する
                    builder.Append(HttpUtility.UrlEncode(Convert.ToBase64String(SerializeHelper.SerializeToBinary(startupInfo))));
                    builder.Append("\"");
                    psInfo.Arguments = builder.ToString();
                    // If Process.Start returns null, the page stays enabled and no exit handler is
                    // attached.
                    BestshotMatchingProcess = Process.Start(psInfo);
                    if (BestshotMatchingProcess != null)
                    {
                        //ベストショットのプロセスが起動した時にボタンを無効にする
                        SetControlEnabledByFaceBestShot(false);
                        //プロセス終了時に通知を受ける
                        BestshotMatchingProcess.EnableRaisingEvents = true;

                        BestshotMatchingProcess.Exited += new EventHandler(BestShotMatchingProcess_Exited);
                    }
                }
                else
                {
                    // When the executable is missing, the reference is cleared and the page stays
                    // enabled.
                    BestshotMatchingProcess = null;
                    SetControlEnabledByFaceBestShot(true);
                }
            }
            catch (Exception ex)
            {
                // Any failure while starting clears the reference and enables the page again
                // before the exception is logged.
                BestshotMatchingProcess = null;
                SetControlEnabledByFaceBestShot(true);
                LogHelper.WriteLog(ex);
            }
        }
        #endregion
    }
}
