/*
 * Configures up to eight line-crossing count lines on a camera view. Each area's coordinates,
 * on/off status and crossing direction are read from CameraInfo, drawn through DrawGraphicsHelper
 * and written back as CGI parameters. Normal mode (ToggleButtonChecked false) edits area 1 through
 * a stepper whose step 2 auto-draws a line from a stored angle, while detail mode edits all eight
 * colored areas. DrawGraphicsEvent tracks the selection in SelectedArea, SecondSelected,
 * preTabItem and savePos, then calls SendAnyTimePostGraphics. That method writes only lines that
 * drift past a tolerance, reloads camera data and redraws area 1 or areas 1 to 8 depending on
 * IsStepProcess.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MaterialDesignExtensions.Controls;
using MaterialDesignExtensions.Controllers;
using AxIPROPSAPIONVIFLib;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// ラインカウントViewModel
    /// </summary>
    public class AI_LineCountPageViewModel : AIViewModelBase, ExpandCommon.IAI360Degree
    {
        #region プロパティ(ステッパー専用)

        /// <summary>
        /// 検出エリア設定・Step1のタイトル
        /// </summary>
        /// <value>検出エリア設定・Step1のタイトル</value>
        public string Step1Header {
            get { return this.step1Header; }
            set {
                // The plain text properties in this region and the next only store a value and
                // raise PropertyChanged; InitLanguageByPage fills them with localized strings, and
                // calling it again refreshes every bound label through these setters.
                this.step1Header = value;
                OnPropertyChanged("Step1Header");
            }
        }
        private string step1Header;

        /// <summary>
        /// 検出エリア設定・Step1の説明
        /// </summary>
        /// <value>検出エリア設定・Step1の説明</value>
        public string Step1Info {
            get { return this.step1Info; }
            set {
                this.step1Info = value;
                OnPropertyChanged("Step1Info");
            }
        }
        private string step1Info;

        /// <summary>
        /// 検出エリア設定・Step2のタイトル
        /// </summary>
        /// <value>検出エリア設定・Step2のタイトル</value>
        public string Step2Header {
            get { return this.step2Header; }
            set {
                this.step2Header = value;
                OnPropertyChanged("Step2Header");
            }
        }
        private string step2Header;

        /// <summary>
        /// 検出エリア設定・Step2の説明
        /// </summary>
        /// <value>検出エリア設定・Step2の説明</value>
        public string Step2Info {
            get { return this.step2Info; }
            set {
                this.step2Info = value;
                OnPropertyChanged("Step2Info");
            }
        }
        private string step2Info;

        /// <summary>
        /// 検出エリア設定・Step3のタイトル
        /// </summary>
        /// <value>検出エリア設定・Step3のタイトル</value>
        public string Step3Header {
            get { return this.step3Header; }
            set {
                this.step3Header = value;
                OnPropertyChanged("Step3Header");
            }
        }
        private string step3Header;

        /// <summary>
        /// 検出エリア設定・Step3の説明
        /// </summary>
        /// <value>検出エリア設定・Step3の説明</value>
        public string Step3Info {
            get { return this.step3Info; }
            set {
                this.step3Info = value;
                OnPropertyChanged("Step3Info");
            }
        }
        private string step3Info;

        /// <summary>
        /// 「戻る」ボタン名
        /// </summary>
        /// <value>「戻る」ボタン名</value>
        public string BackButtonText {
            get { return this.backButtonText; }
            set {
                this.backButtonText = value;
                OnPropertyChanged("BackButtonText");
            }
        }
        private string backButtonText;

        /// <summary>
        /// 「続ける」ボタン名
        /// </summary>
        /// <value>「続ける」ボタン名</value>
        public string ContinueButtonText {
            get { return this.continueButtonText; }
            set {
                this.continueButtonText = value;
                OnPropertyChanged("ContinueButtonText");
            }
        }
        private string continueButtonText;

        /// <summary>
        /// 「終了」ボタン名
        /// </summary>
        /// <value>「終了」ボタン名</value>
        public string FinishedButtonText {
            get { return this.finishedButtonText; }
            set {
                this.finishedButtonText = value;
                OnPropertyChanged("FinishedButtonText");
            }
        }
        private string finishedButtonText;

        #endregion

        #region プロパティ(Binding)

        /// <summary>
        /// 詳細設定定義
        /// </summary>
        /// <value>詳細設定定義</value>
        public string DetailedSettingText {
            get { return this.detailedSettingText; }
            set {
                this.detailedSettingText = value;
                OnPropertyChanged("DetailedSettingText");
            }
        }
        private string detailedSettingText;

        /// <summary>
        /// 「詳細設定」を設定定義
        /// </summary>
        /// <value>「詳細設定」を設定定義</value>
        public string DetailedSettingTip {

            get { return this.detailedSettingTip; }
            set {
                this.detailedSettingTip = value;
                OnPropertyChanged("DetailedSettingTip");
            }
        }
        private string detailedSettingTip;


        /// <summary>
        /// 画像表示用のSource
        /// </summary>
        /// <value>画像表示用のSource</value>
        public BitmapImage InImage {

            get { return this.inImage; }
            set {
                this.inImage = value;
                OnPropertyChanged("InImage");
            }
        }
        private BitmapImage inImage;

        /// <summary>
        /// 詳細設定
        /// </summary>
        /// <value>詳細設定</value>
        public bool ToggleButtonChecked {

            get { return this.toggleButtonChecked; }
            set {
                // The field is written before anything else because SetEnlargeControlVisibility,
                // ResetDeleteBtnEnabled and the later helpers read ToggleButtonChecked and must
                // already see the new mode.
                this.toggleButtonChecked = value;

                // SetEnlargeControlVisibility shows the settings button only in detail mode, so it
                // has to run after the field update to pick the right visibility.
                this.SetEnlargeControlVisibility(EnlargeThumbnailViewModel);
                // Drawing is reconfigured only once the page counts as loaded; before that the
                // setter still clears the selection, recomputes the delete button, mirrors
                // DisplayFlag and resizes the view.
                if (IsLoadedFlag())
                {
                    if (ToggleButtonChecked)
                    {
                        // 詳細設定
                        this.IsStepProcess = false;
                        DetailSettingOffVisibility = Visibility.Collapsed;
                        DetailSettingOnVisibility = Visibility.Visible;
                        // PsApiLineCountControlIndex holds -1 while the figures are rebuilt and
                        // takes its mode value only afterwards (0 here, 1 in normal mode);
                        // GetDetFigValue and SendAnyTimePostGraphics later read 0 in detail mode
                        // as "send status on".
                        GetEnlargeThumbnailViewMode().PsApiLineCountControlIndex = -1;
                        DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
                        // Detail mode raises the control's area limit to eight and uses two-way
                        // arrows; SetKentiByAiLineCount(AreaId8) then deletes every figure and
                        // redraws areas 1 through 8 from the stored camera data.
                        DrawGraphicsHelper.SetFigureMaxAreaID(GetMacAddress(), DrawAreaT.AreaId8);
                        DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_DirectionArrowOutATowWayInB);       
                        SetKentiByAiLineCount(DrawAreaT.AreaId8);

                        GetEnlargeThumbnailViewMode().PsApiLineCountControlIndex = 0;
                        // Expander height in detail mode is 160 when opened and 24 when collapsed;
                        // the normal-mode branch below uses 125 and 24.
                        GetEnlargeThumbnailViewMode().AILinecountDetailExpanderHeight = GetEnlargeThumbnailViewMode().AILineCountDetailExpanderOpened ? 160 : 24;
                    }
                    else
                    {
                        // Normal mode turns step processing back on, which makes a successful
                        // SendAnyTimePostGraphics rebuild only area 1 instead of all eight.
                        IsStepProcess = true;
                        // 通常設定
                        GetEnlargeThumbnailViewMode().PsApiLineCountControlIndex = -1;
                        DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
                        // Only area 1 can be drawn and the draw type becomes NoGraphics;
                        // SetKentiByAiLineCount also ends with SetDrawGraphics, which forces
                        // NoGraphics again in this mode.
                        DrawGraphicsHelper.SetFigureMaxAreaID(GetMacAddress(), DrawAreaT.AreaId1);
                        DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NoGraphics);
                        SetKentiByAiLineCount(DrawAreaT.AreaId1);
                        GetEnlargeThumbnailViewMode().PsApiLineCountControlIndex = 1;

                        this.DetailSettingOffVisibility = Visibility.Visible;
                        this.DetailSettingOnVisibility = Visibility.Collapsed;

                        GetEnlargeThumbnailViewMode().AILinecountDetailExpanderHeight = GetEnlargeThumbnailViewMode().AILineCountDetailExpanderOpened ? 125 : 24;
                    }
                }
                // A mode change always drops the current selection, so the delete button is
                // recomputed from that cleared state rather than from the previous selection.
                GetEnlargeThumbnailViewMode().IsSelected = false;
                ResetDeleteBtnEnabled();

                // DisplayFlag just mirrors the mode for bindings; ResetSize(false) then relays out
                // the enlarged view for the new set of controls.
                this.DisplayFlag = value;
                GetEnlargeThumbnailViewMode().ResetSize(false);
                OnPropertyChanged("ToggleButtonChecked");
            }
        }
        private bool toggleButtonChecked;

        /// <summary>
        /// 削除する情報
        /// </summary>
        /// <value>削除する情報</value>
        public KeyValuePair<int, string> DeleteInfoSelectedItem {
            get { return this.deleteInfoSelectedItem; }
            set {
                this.deleteInfoSelectedItem = value;
                // Changing the delete choice re-evaluates the delete button. Key 1 is the
                // delete-all choice that ResetDeleteBtnEnabled and DeleteLineClick test for, and
                // key 0 deletes only the area in preTabItem.
                ResetDeleteBtnEnabled();
                OnPropertyChanged("DeleteInfoSelectedItem");
            }
        }
        private KeyValuePair<int, string> deleteInfoSelectedItem;

        /// <summary>
        /// 通常設定/詳細設定により表示の制御する
        /// </summary>
        /// <value>通常設定/詳細設定により表示の制御する</value>
        public bool DisplayFlag {
            get { return this.displayFlag; }
            set {
                this.displayFlag = value;
                OnPropertyChanged("DisplayFlag");
            }
        }
        /// <summary>
        /// Starts true although ToggleButtonChecked starts false; the two become equal on the first
        /// assignment to ToggleButtonChecked, which InitData performs on load.
        /// </summary>
        private bool displayFlag = true;

        /// <summary>
        /// 削除ボタンが利用可能かどうか
        /// </summary>
        /// <value>削除ボタンが利用可能かどうか</value>
        public bool AILineCountDeleteButtonEnabled {
            get { return this.aILineCountDeleteButtonEnabled; }
            set {
                this.aILineCountDeleteButtonEnabled = value;
                OnPropertyChanged("AILineCountDeleteButtonEnabled");
            }
        }
        private bool aILineCountDeleteButtonEnabled;

        /// <summary>
        /// OFF状態の表示テキスト
        /// </summary>
        /// <value>OFF状態の表示テキスト</value>
        public string OffFlg {
            get { return this.offFlg; }
            set {
                this.offFlg = value;
                OnPropertyChanged("OffFlg");
            }
        }
        private string offFlg;

        /// <summary>
        /// ON状態の表示テキスト
        /// </summary>
        /// <value>ON状態の表示テキスト</value>
        public string OnFlg {
            get { return this.onFlg; }
            set {
                this.onFlg = value;
                OnPropertyChanged("OnFlg");
            }
        }
        private string onFlg;

        /// <summary>
        /// 表示モード
        /// </summary>
        /// <value>表示モード</value>
        public string ShowModePageText {
            get { return this.showModePageText; }
            set {
                this.showModePageText = value;
                OnPropertyChanged("ShowModePageText");
            }
        }
        private string showModePageText;

        /// <summary>
        /// 「〇〇の見方」を表示ボタン
        /// </summary>
        /// <value>「〇〇の見方」を表示ボタン</value>
        public string ShowBtnContent {
            get { return this.showBtnContent; }
            set {
                this.showBtnContent = value;
                OnPropertyChanged("ShowBtnContent");
            }
        }
        private string showBtnContent;

        /// <summary>
        /// 通過ラインの詳細を設定する時、ビデオカメラに基づいてラインを描画する
        /// </summary>
        /// <value>通過ラインの詳細を設定する時、ビデオカメラに基づいてラインを描画する</value>
        public string ShowModePageTipMsg {
            get { return this.showModePageTipMsg; }
            set {
                this.showModePageTipMsg = value;
                OnPropertyChanged("ShowModePageTipMsg");
            }
        }
        private string showModePageTipMsg;

        /// <summary>
        /// 通過ライン設定
        /// </summary>
        /// <value>通過ライン設定</value>
        public string LineSettingText {
            get { return this.lineSettingText; }
            set {
                this.lineSettingText = value;
                OnPropertyChanged("LineSettingText");
            }
        }
        private string lineSettingText;

        /// <summary> 
        /// TabSelectedIndex
        /// </summary>
        /// <value>TabSelectedIndex</value>
        public int TabSelectedIndex {
            get { return this.tabSelectedIndex; }
            set {
                this.tabSelectedIndex = value;
                OnPropertyChanged("TabSelectedIndex");
            }
        }
        private int tabSelectedIndex;

        /// <summary>
        /// 共通設定
        /// </summary>
        /// <value>共通設定</value>
        public string CommonSettingText {
            get { return this.commonSettingText; }
            set {
                this.commonSettingText = value;
                OnPropertyChanged("CommonSettingText");
            }
        }
        private string commonSettingText;

        /// <summary>
        /// 共通設定のToolTip
        /// </summary>
        /// <value>共通設定のToolTip</value>
        public string CommonSettingTip {
            get { return this.commonSettingTip; }
            set {
                this.commonSettingTip = value;
                OnPropertyChanged("CommonSettingTip");
            }
        }
        private string commonSettingTip;

        /// <summary>
        /// ヘッダーラップの幅
        /// </summary>
        /// <value>ヘッダーラップの幅</value>
        public double TabItemHeaderWarpWidth {
            get { return this.tabItemHeaderWarpWidth; }
            set {
                this.tabItemHeaderWarpWidth = value;
                OnPropertyChanged("TabItemHeaderWarpWidth");
            }
        }
        private double tabItemHeaderWarpWidth;

        /// <summary>
        /// TabItemHeaderWidth
        /// </summary>
        /// <value>TabItemHeaderWidth</value>
        public double TabItemHeaderWidth {
            get { return this.tabItemHeaderWidth; }
            set {
                this.tabItemHeaderWidth = value;
                OnPropertyChanged("TabItemHeaderWidth");
            }
        }
        private double tabItemHeaderWidth;

        /// <summary>
        /// StepperControlのWidth
        /// </summary>
        /// <value>StepperControlのWidth</value>
        public double StepperWidth {
            get { return this.stepperWidth; }
            set {
                this.stepperWidth = value;
                OnPropertyChanged("StepperWidth");
            }
        }
        private double stepperWidth;

        /// <summary>
        /// 使用条件のタイトル
        /// </summary>
        /// <value>使用条件のタイトル</value>
        public string InformationTitle {
            get { return this.informationTitle; }
            set {
                this.informationTitle = value;
                OnPropertyChanged("InformationTitle");
            }
        }
        private string informationTitle;

        /// <summary>
        /// 使用条件の通知メッセージ
        /// </summary>
        /// <value>使用条件の通知メッセージ</value>
        public string InformationDetail {
            get { return this.informationDetail; }
            set {
                this.informationDetail = value;
                OnPropertyChanged("InformationDetail");
            }
        }
        private string informationDetail;

        /// <summary>
        /// 静止画像
        /// </summary>
        /// <value>静止画像</value>
        public BitmapImage IconStream {
            get { return this.iconStream; }
            set {
                this.iconStream = value;
                OnPropertyChanged("IconStream");
            }
        }
        private BitmapImage iconStream;

        /// <summary>
        /// 情報の間隔： GETメタデータの間隔
        /// </summary>
        /// <value>情報の間隔： GETメタデータの間隔</value>
        public string InfoIntervalPrompts {
            get { return this.infoIntervalPrompts; }
            set {
                this.infoIntervalPrompts = value;
                OnPropertyChanged("InfoIntervalPrompts");
            }
        }
        private string infoIntervalPrompts;

        /// <summary>
        /// 通常設定時の表示
        /// </summary>
        /// <value>通常設定時の表示</value>
        public Visibility DetailSettingOffVisibility {
            get { return this.detailSettingOffVisibility; }
            set {
                this.detailSettingOffVisibility = value;
                OnPropertyChanged("DetailSettingOffVisibility");
            }
        }
        private Visibility detailSettingOffVisibility;

        /// <summary>
        /// 詳細設定時の表示
        /// </summary>
        /// <value>詳細設定時の表示</value>
        public Visibility DetailSettingOnVisibility {
            get { return this.detailSettingOnVisibility; }
            set {
                this.detailSettingOnVisibility = value;
                OnPropertyChanged("DetailSettingOnVisibility");
            }
        }
        private Visibility detailSettingOnVisibility;

        #region　ラベル

        /// <summary>
        /// 白
        /// </summary>
        public string WhiteLabel {
            get { return this.whiteLabel; }
            set {
                this.whiteLabel = value;
                OnPropertyChanged("WhiteLabel");
            }
        }
        private string whiteLabel;

        /// <summary>
        /// 青
        /// </summary>
        public string BlueLabel {
            get { return this.blueLabel; }
            set {
                this.blueLabel = value;
                OnPropertyChanged("BlueLabel");
            }
        }
        private string blueLabel;

        /// <summary>
        /// 緑
        /// </summary>
        public string GreenLabel {
            get { return this.greenLabel; }
            set {
                this.greenLabel = value;
                OnPropertyChanged("GreenLabel");
            }
        }
        private string greenLabel;

        /// <summary>
        /// 赤
        /// </summary>
        public string RedLabel {
            get { return this.redLabel; }
            set {
                this.redLabel = value;
                OnPropertyChanged("RedLabel");
            }
        }
        private string redLabel;

        /// <summary>
        /// 黄
        /// </summary>
        public string YellowLabel {
            get { return this.yellowLabel; }
            set {
                this.yellowLabel = value;
                OnPropertyChanged("YellowLabel");
            }
        }
        private string yellowLabel;

        /// <summary>
        /// 水色
        /// </summary>
        public string LightBlueLabel {
            get { return this.lightBlueLabel; }
            set {
                this.lightBlueLabel = value;
                OnPropertyChanged("LightBlueLabel");
            }
        }
        private string lightBlueLabel;

        /// <summary>
        /// 紫
        /// </summary>
        public string PurpleLabel {
            get { return this.purpleLabel; }
            set {
                this.purpleLabel = value;
                OnPropertyChanged("PurpleLabel");
            }
        }
        private string purpleLabel;

        /// <summary>
        /// ピンク
        /// </summary>
        public string PinkLabel {
            get { return this.pinkLabel; }
            set {
                this.pinkLabel = value;
                OnPropertyChanged("PinkLabel");
            }
        }
        private string pinkLabel;

        /// <summary>
        /// 白
        /// </summary>
        public bool WhiteTableModify {
            get { return this.whiteTableModify; }
            set {
                this.whiteTableModify = value;
                OnPropertyChanged("WhiteTableModify");
            }
        }
        /// <summary>
        /// The TableModify flags are only ever set false and then true by
        /// SetToggleBtnLineCountStatusEnabled, so each call raises two notifications even when the
        /// flag already is true.
        /// </summary>
        private bool whiteTableModify;

        /// <summary>
        /// 青
        /// </summary>
        public bool BlueTableModify {
            get { return this.blueTableModify; }
            set {
                this.blueTableModify = value;
                OnPropertyChanged("BlueTableModify");
            }
        }
        private bool blueTableModify;

        /// <summary>
        /// 緑
        /// </summary>
        public bool GreenTableModify {
            get { return this.greenTableModify; }
            set {
                this.greenTableModify = value;
                OnPropertyChanged("GreenTableModify");
            }
        }
        private bool greenTableModify;

        /// <summary>
        /// 赤
        /// </summary>
        public bool RedTableModify {
            get { return this.redTableModify; }
            set {
                this.redTableModify = value;
                OnPropertyChanged("RedTableModify");
            }
        }
        private bool redTableModify;

        /// <summary>
        /// 黄
        /// </summary>
        public bool YellowTableModify {
            get { return this.yellowTableModify; }
            set {
                this.yellowTableModify = value;
                OnPropertyChanged("YellowTableModify");
            }
        }
        private bool yellowTableModify;

        /// <summary>
        /// 水色
        /// </summary>
        public bool LightBlueTableModify {
            get { return this.lightBlueTableModify; }
            set {
                this.lightBlueTableModify = value;
                OnPropertyChanged("LightBlueTableModify");
            }
        }
        private bool lightBlueTableModify;

        /// <summary>
        /// 紫
        /// </summary>
        public bool PurpleTableModify {
            get { return this.purpleTableModify; }
            set {
                this.purpleTableModify = value;
                OnPropertyChanged("PurpleTableModify");
            }
        }
        private bool purpleTableModify;

        /// <summary>
        /// ピンク
        /// </summary>
        public bool PinkTableModify {
            get { return this.pinkTableModify; }
            set {
                this.pinkTableModify = value;
                OnPropertyChanged("PinkTableModify");
            }
        }

        private bool pinkTableModify;
        #endregion

        #region BtnStatus

        /// <summary>
        /// BtnStatus
        /// </summary>
        public bool StatusToggleIsChecked {
            get { return this.statusToggleIsChecked; }
            set {
                this.statusToggleIsChecked = value;
                // The on/off status chooses the line style through GetLineStyle, and
                // RefreshLineStyle applies it to area 1's figure right away, before the table and
                // enlarged view are updated.
                RefreshLineStyle(DrawAreaT.AreaId1, (DrawLineStyleT)GetLineStyle(value));
                // Row 0 is area 1. SetListViewDataInfo always builds all eight rows at once, so a
                // Count above zero is enough for the indexes 0 through 7 used by these setters.
                if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                {
                    ListViewDeviceDataTable[0].ListViewInfoIndex2 = GetStateValue(value);
                }
                // Area 1 updates the enlarged view's style and arrow type in both modes, unlike
                // areas 2 to 8, which do so only in detail mode because normal mode draws area 1
                // alone.
                if (IsLoadedFlag())
                {
                    EnlargeThumbnailViewModel.LineStyleList[0] = (DrawLineStyleT)GetLineStyle(value);
                    // The arrow type comes from GetDrawLineType, which reads the key of
                    // SelectedDetFig1Line; a direction change therefore has to be stored before
                    // the status is toggled for both to agree.
                    EnlargeThumbnailViewModel.CoordinateLineType[0] = this.GetDrawLineType(DrawAreaT.AreaId1);
                }
                
                OnPropertyChanged("StatusToggleIsChecked");
            }
        }
        private bool statusToggleIsChecked;

        /// <summary>
        /// BtnStatus2
        /// </summary>
        public bool StatusToggleIsChecked2 {
            get { return this.statusToggleIsChecked2; }
            set {
                // Areas 2 to 8 repeat the area 1 pattern with table row and style list index equal
                // to the area number minus one; here area 2 uses index 1.
                this.statusToggleIsChecked2 = value;
                RefreshLineStyle(DrawAreaT.AreaId2, (DrawLineStyleT)GetLineStyle(value));
                if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                {
                    ListViewDeviceDataTable[1].ListViewInfoIndex2 = GetStateValue(value);
                }
                // The extra ToggleButtonChecked test keeps normal mode from touching style entries
                // of areas that are not drawn there.
                if (IsLoadedFlag() && ToggleButtonChecked)
                {
                    EnlargeThumbnailViewModel.LineStyleList[1] = (DrawLineStyleT)GetLineStyle(value);
                    EnlargeThumbnailViewModel.CoordinateLineType[1] = this.GetDrawLineType(DrawAreaT.AreaId2);
                }
                OnPropertyChanged("StatusToggleIsChecked2");
            }
        }
        private bool statusToggleIsChecked2;

        /// <summary>
        /// BtnStatus3
        /// </summary>
        public bool StatusToggleIsChecked3 {
            get { return this.statusToggleIsChecked3; }
            set {
                this.statusToggleIsChecked3 = value;
                // Area 3 uses row and list index 2; its line style is refreshed even in normal
                // mode, although the figure is only drawn in detail mode.
                RefreshLineStyle(DrawAreaT.AreaId3, (DrawLineStyleT)GetLineStyle(value));
                if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                {
                    ListViewDeviceDataTable[2].ListViewInfoIndex2 = GetStateValue(value);
                }
                if (IsLoadedFlag() && ToggleButtonChecked)
                {
                    EnlargeThumbnailViewModel.LineStyleList[2] = (DrawLineStyleT)GetLineStyle(value);
                    EnlargeThumbnailViewModel.CoordinateLineType[2] = this.GetDrawLineType(DrawAreaT.AreaId3);
                }
                OnPropertyChanged("StatusToggleIsChecked3");
            }
        }
        private bool statusToggleIsChecked3;

        /// <summary>
        /// BtnStatus4
        /// </summary>
        public bool StatusToggleIsChecked4 {
            get { return this.statusToggleIsChecked4; }
            set {
                this.statusToggleIsChecked4 = value;
                // Area 4 uses row and list index 3.
                RefreshLineStyle(DrawAreaT.AreaId4, (DrawLineStyleT)GetLineStyle(value));
                if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                {
                    ListViewDeviceDataTable[3].ListViewInfoIndex2 = GetStateValue(value);
                }
                if (IsLoadedFlag() && ToggleButtonChecked)
                {
                    EnlargeThumbnailViewModel.LineStyleList[3] = (DrawLineStyleT)GetLineStyle(value);
                    EnlargeThumbnailViewModel.CoordinateLineType[3] = this.GetDrawLineType(DrawAreaT.AreaId4);
                }
                OnPropertyChanged("StatusToggleIsChecked4");
            }
        }
        private bool statusToggleIsChecked4;

        /// <summary>
        /// BtnStatus5
        /// </summary>
        public bool StatusToggleIsChecked5 {
            get { return this.statusToggleIsChecked5; }
            set {
                this.statusToggleIsChecked5 = value;
                // Area 5 uses row and list index 4.
                RefreshLineStyle(DrawAreaT.AreaId5, (DrawLineStyleT)GetLineStyle(value));
                if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                {
                    ListViewDeviceDataTable[4].ListViewInfoIndex2 = GetStateValue(value);
                }
                if (IsLoadedFlag() && ToggleButtonChecked)
                {
                    EnlargeThumbnailViewModel.LineStyleList[4] = (DrawLineStyleT)GetLineStyle(value);
                    EnlargeThumbnailViewModel.CoordinateLineType[4] = this.GetDrawLineType(DrawAreaT.AreaId5);
                }
                OnPropertyChanged("StatusToggleIsChecked5");
            }
        }
        private bool statusToggleIsChecked5;

        /// <summary>
        /// BtnStatus6
        /// </summary>
        public bool StatusToggleIsChecked6 {
            get { return this.statusToggleIsChecked6; }
            set {
                this.statusToggleIsChecked6 = value;
                // Area 6 uses row and list index 5.
                RefreshLineStyle(DrawAreaT.AreaId6, (DrawLineStyleT)GetLineStyle(value));
                if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                {
                    ListViewDeviceDataTable[5].ListViewInfoIndex2 = GetStateValue(value);
                }
                if (IsLoadedFlag() && ToggleButtonChecked)
                {
                    EnlargeThumbnailViewModel.LineStyleList[5] = (DrawLineStyleT)GetLineStyle(value);
                    EnlargeThumbnailViewModel.CoordinateLineType[5] = this.GetDrawLineType(DrawAreaT.AreaId6);
                }
                OnPropertyChanged("StatusToggleIsChecked6");
            }
        }
        private bool statusToggleIsChecked6;

        /// <summary>
        /// BtnStatus7
        /// </summary>
        public bool StatusToggleIsChecked7 {
            get { return this.statusToggleIsChecked7; }
            set {
                this.statusToggleIsChecked7 = value;
                // Area 7 uses row and list index 6.
                RefreshLineStyle(DrawAreaT.AreaId7, (DrawLineStyleT)GetLineStyle(value));
                if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                {
                    ListViewDeviceDataTable[6].ListViewInfoIndex2 = GetStateValue(value);
                }
                if (IsLoadedFlag() && ToggleButtonChecked)
                {
                    EnlargeThumbnailViewModel.LineStyleList[6] = (DrawLineStyleT)GetLineStyle(value);
                    EnlargeThumbnailViewModel.CoordinateLineType[6] = this.GetDrawLineType(DrawAreaT.AreaId7);
                }
                OnPropertyChanged("StatusToggleIsChecked7");
            }
        }
        private bool statusToggleIsChecked7;

        /// <summary>
        /// BtnStatus8
        /// </summary>
        public bool StatusToggleIsChecked8 {
            get { return this.statusToggleIsChecked8; }
            set {
                this.statusToggleIsChecked8 = value;
                // Area 8 uses row and list index 7, the last row SetListViewDataInfo creates.
                RefreshLineStyle(DrawAreaT.AreaId8, (DrawLineStyleT)GetLineStyle(value));
                if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                {
                    ListViewDeviceDataTable[7].ListViewInfoIndex2 = GetStateValue(value);
                }
                if (IsLoadedFlag() && ToggleButtonChecked)
                {
                    EnlargeThumbnailViewModel.LineStyleList[7] = (DrawLineStyleT)GetLineStyle(value);
                    EnlargeThumbnailViewModel.CoordinateLineType[7] = this.GetDrawLineType(DrawAreaT.AreaId8);
                }
                OnPropertyChanged("StatusToggleIsChecked8");
            }
        }
        private bool statusToggleIsChecked8;

        #endregion

        #region DetFig

        /// <summary>
        /// ライン通過の詳細(白)
        /// </summary>
        /// <value>ライン通過の詳細(白)</value>
        public KeyValuePair<int, string> SelectedDetFig1Line {

            get { return this._selectedDetFig1Line; }
            set {

                // Area 1 alone ties direction changes to the stepper: a different key while loaded
                // ends step processing, so later successful sends rebuild all eight areas instead
                // of area 1 only.
                if (IsLoadedFlag())
                {
                    // 方向が変更されて
                    if (value.Key != SelectedDetFig1Line.Key)
                    {
                        // ステップ解除
                        IsStepProcess = false;
                    }
                }
                
                this._selectedDetFig1Line = value;
                // The table row and the drawn arrow change only once step processing is off;
                // during the stepper flow the stored selection changes, but nothing is pushed to
                // the table or the control.
                if (IsLoadedFlag() && IsStepProcess == false)
                {
                    if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                    {
                        // Column 3 of row 0 shows the chosen direction's display text, the Value
                        // of the selected pair.
                        ListViewDeviceDataTable[0].ListViewInfoIndex3 = value.Value;
                        // IsZeroPoint is true only around the enable-flag update in
                        // InitLiveControlByArea for an area whose line starts at the origin; while
                        // it is true no direction change is sent to the control.
                        if (!this.IsZeroPoint)
                        {
                            // The key is passed plus one, so key 0 is sent as 1;
                            // SetListViewDataInfo does the reverse, subtracting one from the
                            // camera value to get the key.
                            DrawGraphicsHelper.SetLineDirectionChg(GetMacAddress(), DrawAreaT.AreaId1, DrawGraphicsHelper.PosTypeToDrawLineType(value.Key + 1));
                        }
                    }
                }
                OnPropertyChanged("SelectedDetFig1Line");
            }
        }
        private KeyValuePair<int, string> _selectedDetFig1Line;

        /// <summary>
        /// ライン通過の詳細(青)
        /// </summary>
        /// <value>ライン通過の詳細(青)</value>
        public KeyValuePair<int, string> SelectedDetFig2Line {
            get { return this._selectedDetFig2Line; }
            set {
                // Areas 2 to 8 push direction changes whenever the page is loaded, without the
                // step-processing check that area 1 makes.
                this._selectedDetFig2Line = value;
                if (IsLoadedFlag())
                {
                    if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                    {
                        // Area 2 writes row 1 and draws its arrow on AreaId2; areas 3 to 8 below
                        // follow with rows 2 to 7.
                        ListViewDeviceDataTable[1].ListViewInfoIndex3 = value.Value;
                        if (!this.IsZeroPoint)
                        {
                            DrawGraphicsHelper.SetLineDirectionChg(GetMacAddress(), DrawAreaT.AreaId2, DrawGraphicsHelper.PosTypeToDrawLineType(value.Key + 1));
                        }
                    }
                }
                OnPropertyChanged("SelectedDetFig2Line");
            }
        }
        private KeyValuePair<int, string> _selectedDetFig2Line;

        /// <summary>
        /// ライン通過の詳細(緑)
        /// </summary>
        /// <value>ライン通過の詳細(緑)</value>
        public KeyValuePair<int, string> SelectedDetFig3Line {
            get { return this._selectedDetFig3Line; }
            set {
                this._selectedDetFig3Line = value;
                if (IsLoadedFlag())
                {
                    if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                    {
                        // Area 3 writes row 2 and changes the arrow of AreaId3.
                        ListViewDeviceDataTable[2].ListViewInfoIndex3 = value.Value;
                        if (!this.IsZeroPoint)
                        {
                            DrawGraphicsHelper.SetLineDirectionChg(GetMacAddress(), DrawAreaT.AreaId3, DrawGraphicsHelper.PosTypeToDrawLineType(value.Key + 1));
                        }
                    }
                }
                OnPropertyChanged("SelectedDetFig3Line");
            }
        }
        private KeyValuePair<int, string> _selectedDetFig3Line;

        /// <summary>
        /// ライン通過の詳細(赤)
        /// </summary>
        /// <value>ライン通過の詳細(赤)</value>
        public KeyValuePair<int, string> SelectedDetFig4Line {
            get { return this._selectedDetFig4Line; }
            set {
                this._selectedDetFig4Line = value;
                if (IsLoadedFlag())
                {
                    if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                    {
                        // Area 4 writes row 3 and changes the arrow of AreaId4.
                        ListViewDeviceDataTable[3].ListViewInfoIndex3 = value.Value;
                        if (!this.IsZeroPoint)
                        {
                            DrawGraphicsHelper.SetLineDirectionChg(GetMacAddress(), DrawAreaT.AreaId4, DrawGraphicsHelper.PosTypeToDrawLineType(value.Key + 1));
                        }
                    }
                }
                OnPropertyChanged("SelectedDetFig4Line");
            }
        }
        private KeyValuePair<int, string> _selectedDetFig4Line;

        /// <summary>
        /// ライン通過の詳細(黄)
        /// </summary>
        /// <value>ライン通過の詳細(黄)</value>
        public KeyValuePair<int, string> SelectedDetFig5Line {
            get { return this._selectedDetFig5Line; }
            set {
                this._selectedDetFig5Line = value;
                if (IsLoadedFlag())
                {
                    if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                    {
                        // Area 5 writes row 4 and changes the arrow of AreaId5.
                        ListViewDeviceDataTable[4].ListViewInfoIndex3 = value.Value;
                        if (!this.IsZeroPoint)
                        {
                            DrawGraphicsHelper.SetLineDirectionChg(GetMacAddress(), DrawAreaT.AreaId5, DrawGraphicsHelper.PosTypeToDrawLineType(value.Key + 1));
                        }
                    }
                }
                OnPropertyChanged("SelectedDetFig5Line");
            }
        }
        private KeyValuePair<int, string> _selectedDetFig5Line;

        /// <summary>
        /// ライン通過の詳細(水色)
        /// </summary>
        /// <value>ライン通過の詳細(水色)</value>
        public KeyValuePair<int, string> SelectedDetFig6Line {
            get { return this._selectedDetFig6Line; }
            set {
                this._selectedDetFig6Line = value;
                if (IsLoadedFlag())
                {
                    if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                    {
                        // Area 6 writes row 5 and changes the arrow of AreaId6.
                        ListViewDeviceDataTable[5].ListViewInfoIndex3 = value.Value;
                        if (!this.IsZeroPoint)
                        {
                            DrawGraphicsHelper.SetLineDirectionChg(GetMacAddress(), DrawAreaT.AreaId6, DrawGraphicsHelper.PosTypeToDrawLineType(value.Key + 1));
                        }
                    }
                }
                OnPropertyChanged("SelectedDetFig6Line");
            }
        }
        private KeyValuePair<int, string> _selectedDetFig6Line;

        /// <summary>
        /// ライン通過の詳細(紫)
        /// </summary>
        /// <value>ライン通過の詳細(紫)</value>
        public KeyValuePair<int, string> SelectedDetFig7Line {
            get { return this._selectedDetFig7Line; }
            set {
                this._selectedDetFig7Line = value;
                if (IsLoadedFlag())
                {
                    if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                    {
                        // Area 7 writes row 6 and changes the arrow of AreaId7.
                        ListViewDeviceDataTable[6].ListViewInfoIndex3 = value.Value;
                        if (!this.IsZeroPoint)
                        {
                            DrawGraphicsHelper.SetLineDirectionChg(GetMacAddress(), DrawAreaT.AreaId7, DrawGraphicsHelper.PosTypeToDrawLineType(value.Key + 1));
                        }
                    }
                }
                OnPropertyChanged("SelectedDetFig7Line");
            }
        }
        private KeyValuePair<int, string> _selectedDetFig7Line;

        /// <summary>
        /// ライン通過の詳細(ピンク)
        /// </summary>
        /// <value>ライン通過の詳細(ピンク)</value>
        public KeyValuePair<int, string> SelectedDetFig8Line {
            get { return this._selectedDetFig8Line; }
            set {
                this._selectedDetFig8Line = value;
                if (IsLoadedFlag())
                {
                    if (ListViewDeviceDataTable != null && ListViewDeviceDataTable.Count > 0)
                    {
                        // Area 8 writes row 7 and changes the arrow of AreaId8.
                        ListViewDeviceDataTable[7].ListViewInfoIndex3 = value.Value;
                        if (!this.IsZeroPoint)
                        {
                            DrawGraphicsHelper.SetLineDirectionChg(GetMacAddress(), DrawAreaT.AreaId8, DrawGraphicsHelper.PosTypeToDrawLineType(value.Key + 1));
                        }
                    }
                }
                OnPropertyChanged("SelectedDetFig8Line");
            }
        }
        private KeyValuePair<int, string> _selectedDetFig8Line;

        #endregion

        /// <summary>
        /// TabPageの色
        /// </summary>
        /// <value>TabPageの色</value>
        public ExpandDrawColorT AreaDrawColor {
            get { return this.areaDrawColor; }
            set {
                this.areaDrawColor = value;
                // The tab index follows the color through GetAreaByColor: C_10a54c maps to AreaId3
                // and gives index 2. A color outside the eight maps to AreaId1 and index 0.
                TabSelectedIndex = (int)GetAreaByColor(this.areaDrawColor) -1;
                OnPropertyChanged("AreaDrawColor");
            }
        }
        private ExpandDrawColorT areaDrawColor;

        /// <summary>
        /// 設定リスト
        /// </summary>
        /// <value>設定リスト</value>
        public ObservableCollection<AI_VMDDataInfo> ListViewDeviceDataTable {
            get { return this._listViewDeviceDataTable; }
            set {
                this._listViewDeviceDataTable = value;
                OnPropertyChanged("ListViewDeviceDataTable");
            }
        }
        /// <summary>
        /// Starts empty; SetListViewDataInfo replaces the whole collection with an eight-row one,
        /// one row per area, instead of editing it in place.
        /// </summary>
        private ObservableCollection<AI_VMDDataInfo> _listViewDeviceDataTable = new ObservableCollection<AI_VMDDataInfo>();

        /// <summary>
        /// ライン動作設定 ラベル白のチェックボックスが利用できるかどうか
        /// </summary>
        public bool IsToggleBtnLineCountStatus1Enabled {
            get { return this.isToggleBtnLineCountStatus1Enabled; }
            set
            {
                this.isToggleBtnLineCountStatus1Enabled = value;
                OnPropertyChanged("IsToggleBtnLineCountStatus1Enabled");
            }
        }
        /// <summary>
        /// The eight enable flags start false. DrawGraphicsEvent turns one on when its area's line
        /// is edited, and SetToggleBtnLineCountStatusEnabled sets them from whether the area has a
        /// line.
        /// </summary>
        private bool isToggleBtnLineCountStatus1Enabled = false;

        /// <summary>
        /// ライン動作設定 ラベル青のチェックボックスが利用できるかどうか
        /// </summary>
        public bool IsToggleBtnLineCountStatus2Enabled {
            get { return this.isToggleBtnLineCountStatus2Enabled; }
            set
            {
                this.isToggleBtnLineCountStatus2Enabled = value;
                OnPropertyChanged("IsToggleBtnLineCountStatus2Enabled");
            }
        }
        private bool isToggleBtnLineCountStatus2Enabled = false;

        /// <summary>
        /// ライン動作設定 ラベル緑のチェックボックスが利用できるかどうか
        /// </summary>
        public bool IsToggleBtnLineCountStatus3Enabled {
            get { return this.isToggleBtnLineCountStatus3Enabled; }
            set
            {
                this.isToggleBtnLineCountStatus3Enabled = value;
                OnPropertyChanged("IsToggleBtnLineCountStatus3Enabled");
            }
        }
        private bool isToggleBtnLineCountStatus3Enabled = false;

        /// <summary>
        /// ライン動作設定 ラベル赤のチェックボックスが利用できるかどうか
        /// </summary>
        public bool IsToggleBtnLineCountStatus4Enabled {
            get { return this.isToggleBtnLineCountStatus4Enabled; }
            set
            {
                this.isToggleBtnLineCountStatus4Enabled = value;
                OnPropertyChanged("IsToggleBtnLineCountStatus4Enabled");
            }
        }
        private bool isToggleBtnLineCountStatus4Enabled = false;

        /// <summary>
        /// ライン動作設定 ラベル黄のチェックボックスが利用できるかどうか
        /// </summary>
        public bool IsToggleBtnLineCountStatus5Enabled {
            get { return this.isToggleBtnLineCountStatus5Enabled; }
            set
            {
                this.isToggleBtnLineCountStatus5Enabled = value;
                OnPropertyChanged("IsToggleBtnLineCountStatus5Enabled");
            }
        }
        private bool isToggleBtnLineCountStatus5Enabled = false;

        /// <summary>
        /// ライン動作設定 ラベル水色のチェックボックスが利用できるかどうか
        /// </summary>
        public bool IsToggleBtnLineCountStatus6Enabled {
            get { return this.isToggleBtnLineCountStatus6Enabled; }
            set
            {
                this.isToggleBtnLineCountStatus6Enabled = value;
                OnPropertyChanged("IsToggleBtnLineCountStatus6Enabled");
            }
        }
        private bool isToggleBtnLineCountStatus6Enabled = false;

        /// <summary>
        /// ライン動作設定 ラベル紫のチェックボックスが利用できるかどうか
        /// </summary>
        public bool IsToggleBtnLineCountStatus7Enabled {
            get { return this.isToggleBtnLineCountStatus7Enabled; }
            set
            {
                this.isToggleBtnLineCountStatus7Enabled = value;
                OnPropertyChanged("IsToggleBtnLineCountStatus7Enabled");
            }
        }
        private bool isToggleBtnLineCountStatus7Enabled = false;

        /// <summary>
        /// ライン動作設定 ラベルピンクのチェックボックスが利用できるかどうか
        /// </summary>
        public bool IsToggleBtnLineCountStatus8Enabled {
            get { return this.isToggleBtnLineCountStatus8Enabled; }
            set
            {
                this.isToggleBtnLineCountStatus8Enabled = value;
                OnPropertyChanged("IsToggleBtnLineCountStatus8Enabled");
            }
        }
        private bool isToggleBtnLineCountStatus8Enabled = false;
        
        /// <summary>
        /// 画像の大きさ
        /// </summary>
        /// <value>画像の大きさ</value>
        public double InImageSize {
            get { return this.inImageSize;}
            set
            {
                this.inImageSize = value;
                OnPropertyChanged("InImageSize");
            }
        }
        /// <summary>
        /// Set in SetWindowRange as 224 times the width scaling ratio.
        /// </summary>
        private double inImageSize;

        #endregion

        #region ExpandDelegateCommand

        /// <summary>
        /// ステップを実行するコマンド
        /// </summary>
        /// <value>ステップを実行するコマンド</value>
        public ExpandDelegateCommand StepperContinueNavigationCommand { get; set; }

        /// <summary>
        /// ShowBtnClickCommand
        /// </summary>
        public ExpandDelegateCommand ShowBtnClickCommand { get; set; }

        /// <summary>
        /// タブページをクリックするコマンド
        /// </summary>
        /// <value>タブページをクリックするコマンド</value>
        public ExpandDelegateCommand TabItemMousseDownCmd { get; set; }

        /// <summary>
        /// 「詳細確認」を押すコマンド
        /// </summary>
        /// <value>「詳細確認」を押すコマンド</value>
        public ExpandDelegateCommand SelectBtnForDetailSetOffClickCommand { get; set; }

        /// <summary>
        /// ライン設定を押すコマンド
        /// </summary>
        /// <value>ライン設定を押すコマンド</value>
        public ExpandDelegateCommand LineBtnClickCommand { get; set; }

        /// <summary>
        /// 編集を押すコマンド
        /// </summary>
        /// <value>編集を押すコマンド</value>
        public ExpandDelegateCommand SelectBtnForDetailSetOnClickCommand { get; set; }

        /// <summary>
        /// 削除を押すコマンド
        /// </summary>
        /// <value>削除を押すコマンド</value>
        public ExpandDelegateCommand DeleteLineClickCommand { get; set; }

        #endregion
        #region Field

        /// <summary>
        /// 選択されたエリア
        /// </summary>
        protected DrawAreaT SelectedArea;
        /// <summary>
        /// 第二回選択されたエリア
        /// </summary>
        protected DrawAreaT SecondSelected;

        /// <summary>
        /// preTabItem is the area last clicked on the drawing, or DeleteFigureDrawTypeAll after a
        /// click that hit no area; DeleteLineClick deletes this area when deleting a single line.
        /// </summary>
        private DrawAreaT preTabItem; //選択されたタブ
        /// <summary>
        /// savePos is the image position string of SelectedArea taken at the end of each
        /// DrawGraphicsEvent; newPos is read at the next event, and a difference means that area's
        /// line moved in between.
        /// </summary>
        private string savePos = string.Empty;
        private string newPos = string.Empty;

        // 線画のステップ処理制御
        private bool IsStepProcess = true;

        /// <summary>
        /// IsAutoDrawLine
        /// </summary>
        protected bool IsAutoDrawLine = false;

        // 人感センサーから取得した角度
        private double? degree;

        /// <summary>
        /// 一方通行数の単位
        /// </summary>
        private const double PER_DIRECTION = 22.5;

        /// <summary>
        /// 一方通行数
        /// </summary>
        private const int COUNT_DIRECTION = 8;

        /// <summary>
        /// 上下左の最大最小角度２本
        /// </summary>
        private const int COUNT_MAX_MIN = 2;

        /// <summary>
        /// 開始方向調整＋１単位
        /// </summary>
        private const int START_DIRECTION_ADJUST = 1;

        /// <summary>
        /// Raised only inside InitLiveControlByArea for an area whose start point is the origin, so
        /// the SelectedDetFigNLine setters skip SetLineDirectionChg during that short window.
        /// </summary>
        private bool IsZeroPoint = false;

        /// <summary>
        /// ステッパーのコントローラ
        /// </summary>
        private StepperController stepperController;

        /// <summary>
        /// エリアごとのCGIリクエスト(描画線、ライン動作設定、ライン通過の詳細)
        /// </summary>
        private Dictionary<DrawAreaT, CgiReqT[]> DetFigDic = new Dictionary<DrawAreaT, CgiReqT[]>()
        {
            { DrawAreaT.AreaId1, new CgiReqT[] { CgiReqT.Det_fig1_LineCount, CgiReqT.Det_fig1_stat_LineCount, CgiReqT.Det_fig1_line_LineCount } },
            { DrawAreaT.AreaId2, new CgiReqT[] { CgiReqT.Det_fig2_LineCount, CgiReqT.Det_fig2_stat_LineCount, CgiReqT.Det_fig2_line_LineCount } },
            { DrawAreaT.AreaId3, new CgiReqT[] { CgiReqT.Det_fig3_LineCount, CgiReqT.Det_fig3_stat_LineCount, CgiReqT.Det_fig3_line_LineCount } },
            { DrawAreaT.AreaId4, new CgiReqT[] { CgiReqT.Det_fig4_LineCount, CgiReqT.Det_fig4_stat_LineCount, CgiReqT.Det_fig4_line_LineCount } },
            { DrawAreaT.AreaId5, new CgiReqT[] { CgiReqT.Det_fig5_LineCount, CgiReqT.Det_fig5_stat_LineCount, CgiReqT.Det_fig5_line_LineCount } },
            { DrawAreaT.AreaId6, new CgiReqT[] { CgiReqT.Det_fig6_LineCount, CgiReqT.Det_fig6_stat_LineCount, CgiReqT.Det_fig6_line_LineCount } },
            { DrawAreaT.AreaId7, new CgiReqT[] { CgiReqT.Det_fig7_LineCount, CgiReqT.Det_fig7_stat_LineCount, CgiReqT.Det_fig7_line_LineCount } },
            { DrawAreaT.AreaId8, new CgiReqT[] { CgiReqT.Det_fig8_LineCount, CgiReqT.Det_fig8_stat_LineCount, CgiReqT.Det_fig8_line_LineCount } }
        };
        #endregion

        /// <summary>
        /// 方向の単位辞書
        /// </summary>
        private static Dictionary<DrawLineDirectionT, List<Tuple<double, double>>> m_DrawLineDirectionDic;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">拡大サムネイル画面ViewModel</param>
        /// <param name="setUpdateInfo">情報更新処理</param> 
        public AI_LineCountPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            // The static direction table is rebuilt on every construction; its contents depend
            // only on the constants, so each rebuild gives the same bands.
            InitDrawLineDirectionDic();
        }
        
        /// <summary>
        /// 線画のページ
        /// </summary>     
        public override bool IsGraphicsPage() {
            return true;
        }

        /// <summary>
        /// 情報エリアの情報を取得
        /// </summary>
        /// <param name="mac">mac</param>
        public override void InitInfoByCameraData(string mac)
        {
            // The base loads the camera data first; the table and the first drawing then read
            // CameraInfo for this mac.
            base.InitInfoByCameraData(mac);

            SetListViewDataInfo();
            // SetKentiByAiLineCountFirst draws area 1 only unless the page is already loaded in
            // detail mode.
            SetKentiByAiLineCountFirst();
        }

        /// <summary>
        /// 表示データを初期化
        /// </summary>
        /// <param name="obj">object</param>
        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);
            // Step processing is reset before InitData, whose ToggleButtonChecked = false
            // assignment may run the normal-mode branch of that setter.
            IsStepProcess = true;
            InitData();
        }

        /// <summary>
        /// 表示文言を設定する
        /// </summary>
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();

            //詳細確認	
            InformationTitle = CommonFunc.GetLanguageStr(85001);
            // Every text below is looked up by numeric id through CommonFunc.GetLanguageStr and
            // lands in a notifying property, so bound labels follow a language change.
            InformationDetail = CommonFunc.GetLanguageStr(85002);
            Step1Header = CommonFunc.GetLanguageStr(85006);
            Step1Info = CommonFunc.GetLanguageStr(85007);
            Step2Header = CommonFunc.GetLanguageStr(85009);
            Step2Info = CommonFunc.GetLanguageStr(85010);
            Step3Header = CommonFunc.GetLanguageStr(85011);
            Step3Info = CommonFunc.GetLanguageStr(85012);
            BackButtonText =  CommonFunc.GetLanguageStr(60583);
            ContinueButtonText = CommonFunc.GetLanguageStr(60584);
            FinishedButtonText = CommonFunc.GetLanguageStr(60585);

            //詳細設定
            DetailedSettingText = CommonFunc.GetLanguageStr(85005);
            DetailedSettingTip = CommonFunc.GetLanguageStr(85023);
            OffFlg = CommonFunc.GetLanguageStr(60505);
            OnFlg = CommonFunc.GetLanguageStr(60506);

            //通過ライン
            ShowModePageText = CommonFunc.GetLanguageStr(85013);
            ShowBtnContent = CommonFunc.GetLanguageStr(82322);
            ShowModePageTipMsg = CommonFunc.GetLanguageStr(85008);
            LineSettingText = CommonFunc.GetLanguageStr(85014);
            
            //共通設定
            CommonSettingText =  CommonFunc.GetLanguageStr(85015);

            //ラベル
            WhiteLabel = CommonFunc.GetLanguageStr(60201);
            BlueLabel = CommonFunc.GetLanguageStr(60202);
            GreenLabel = CommonFunc.GetLanguageStr(60203);
            RedLabel = CommonFunc.GetLanguageStr(60204);
            YellowLabel = CommonFunc.GetLanguageStr(60205);
            LightBlueLabel = CommonFunc.GetLanguageStr(60206);
            PurpleLabel = CommonFunc.GetLanguageStr(60207);
            PinkLabel = CommonFunc.GetLanguageStr(60208);

            //情報の間隔
            InfoIntervalPrompts = CommonFunc.GetLanguageStr(85360);
        }

        /// <summary>
        /// コマンドの遅延登録
        /// </summary>
        public override void InitCommandByPage()
        {
            //ステップを実行するコマンド
            StepperContinueNavigationCommand = new ExpandDelegateCommand(StepperContinueNavigation);

            // 「使用条件」を表示
            ShowBtnClickCommand = new ExpandDelegateCommand(ShowCGIDemoByURL);

            // Commands are created here rather than in the constructor; until this method runs
            // every command property is null.
            TabItemMousseDownCmd = new ExpandDelegateCommand(TabItemMousseDown);

            //「詳細確認」を押す
            SelectBtnForDetailSetOffClickCommand = new ExpandDelegateCommand(SelectBtnForDetailSetOffClick);

            //ライン設定を押す
            LineBtnClickCommand = new ExpandDelegateCommand(LineBtnClick);

            //編集を押す
            SelectBtnForDetailSetOnClickCommand = new ExpandDelegateCommand(SelectBtnForDetailSetOnClick);

            //削除を押す
            DeleteLineClickCommand = new ExpandDelegateCommand(DeleteLineClick);
        }

        /// <summary>
        /// ページUnloadedイベントを行います
        /// </summary>
        /// <param name="obj">object</param>
        public override void UnLoadedProcessByPage(object obj)
        {
            // stepperController is only captured by StepperContinueNavigation, so it stays null if
            // continue was never pressed; otherwise the stepper is rewound to step 0 before the
            // base cleanup runs.
            if (this.stepperController != null)
            {
                //ページ終了時、最初のステップへ戻す
                this.stepperController.GotoStep(0);
            }
            base.UnLoadedProcessByPage(obj);
        }

        /// <summary>
        /// ウィンドは範囲を設定する
        /// </summary>
        /// <param name="obj">object</param>
        public override void SetWindowRange(object obj)
        {
            // Fixed page size of 304 by 830; with a width ratio of 1.5 the image size becomes 224
            // × 1.5 = 336.
            SetViewWidth(304);
            SetViewHeight(830);
            InImageSize = 224 * CommonFunc.CalculationWidthScalingRatio();
        }

        /// <summary>
        /// 画面幅に従いに、ページのアイテムに対して、調整を行う
        /// </summary>
        /// <param name="pageWidth"></param>
        public override void SetPageItemRange(double pageWidth)
        {
            // A zero width is ignored, which keeps the derived widths at their last values.
            if (pageWidth == 0)
            {
                return;
            }
            // Both widths are the page width minus 24, and the header width is the whole part of a
            // quarter of that: 304 gives 280, and 280 / 4 gives 70.
            StepperWidth = pageWidth - 24;
            TabItemHeaderWarpWidth = pageWidth - 24;
            TabItemHeaderWidth = ((int)(TabItemHeaderWarpWidth / 4)).ToDoubleValue();
        }

        /// <summary>
        /// 指定モードより、ボタンの表示を設定します。
        /// </summary>
        /// <param name="vm">イメージ拡大</param>
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
            // The line-count info view is always shown on this page; the settings button only in
            // detail mode.
            vm.LineCountInfoSetViewVisible = Visibility.Visible;
            vm.SettingBtnVisibility = ToggleButtonChecked ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 通過ラインの点の数を取得します。
        /// </summary>
        /// <returns>通過ラインの点の数</returns>
        public override int GetPointCountNumber()
        {
            // Each line has exactly two points, matching the two coordinate pairs GetPoint parses
            // from a det_fig string.
            return 2;
        }

        /// <summary>
        /// GetCgiReqAllList
        /// </summary>
        /// <returns>CgiReqT 列表</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Lists the direction-detail and status requests of all eight areas plus the info
            // interval; the coordinate requests in DetFigDic[area][0] are not part of this list.
            return new List<CgiReqT>{ CgiReqT.Det_fig1_line_LineCount,
                                    CgiReqT.Det_fig2_line_LineCount,
                                    CgiReqT.Det_fig3_line_LineCount,
                                    CgiReqT.Det_fig4_line_LineCount,
                                    CgiReqT.Det_fig5_line_LineCount,
                                    CgiReqT.Det_fig6_line_LineCount,
                                    CgiReqT.Det_fig7_line_LineCount,
                                    CgiReqT.Det_fig8_line_LineCount,
                                    CgiReqT.Det_fig1_stat_LineCount,
                                    CgiReqT.Det_fig2_stat_LineCount,
                                    CgiReqT.Det_fig3_stat_LineCount,
                                    CgiReqT.Det_fig4_stat_LineCount,
                                    CgiReqT.Det_fig5_stat_LineCount,
                                    CgiReqT.Det_fig6_stat_LineCount,
                                    CgiReqT.Det_fig7_stat_LineCount,
                                    CgiReqT.Det_fig8_stat_LineCount,
                                    CgiReqT.Info_interval_LineCount};

        }

        /// <summary>
        /// GetCurrentPageAppMethodType
        /// </summary>
        /// <returns>プロトコルの方法</returns>
        public override ExpandAppMethodType GetCurrentPageAppMethodType()
        {
            return ExpandAppMethodType.AppMethodInfo;
        }
        
        /// <summary>
        /// タイプをリセットする
        /// </summary>
        public override void ResetFigureDrawType()
        {
            // After the base resets the type, the table is rebuilt from CameraInfo.
            base.ResetFigureDrawType();
            SetListViewDataInfo();
        }

        /// <summary>
        /// ページUnloaded前の処理
        /// </summary>
        /// <param name="obj">obj</param>
        public override void UnLoadedProcessByPageBefore(object obj)
        {
            base.UnLoadedProcessByPageBefore(obj);
            // LineStyleList is dropped after the base handler; SetKentiByAiLineCount also nulls it
            // before each rebuild.
            EnlargeThumbnailViewModel.LineStyleList = null;
        }

        /// <summary>
        /// イベントからタイプを取得する
        /// </summary>
        /// <param name="areaEvent">検知領域ID</param>
        public override void DrawGraphicsEvent(_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent)
        {
            // While a resize is in progress, figure events are ignored entirely, including the
            // selection tracking and the savePos snapshot below.
            if (IsResetSize)
            { //リセットサイズの場合処理しない
                return;
            }
            base.DrawGraphicsEvent(areaEvent);
            // The current draw type is captured now and passed to SendAnyTimePostGraphics, which
            // sets it again after a successful redraw.
            DrawLineTypeT DrawType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
            // The selection is cleared first and set again only when a click lands on an area.
            EnlargeThumbnailViewModel.IsSelected = false;

            //エリアのクリック
            if (areaEvent.type == 1)
            {

                // type 1 is a click; id 0 means no figure was hit, so the delete button is
                // disabled and preTabItem marks no area, while SecondSelected keeps its previous
                // value.
                if (areaEvent.id == 0)
                {//エリアがクリックされていない
                    AILineCountDeleteButtonEnabled = false;
                    ResetDeleteBtnEnabled();
                    preTabItem = DrawAreaT.DeleteFigureDrawTypeAll;      //エリアIDはDeleteFigureDrawTypeAll
                }
                else
                {//エリアがクリック

                    AILineCountDeleteButtonEnabled = true;        //削除可能
                    EnlargeThumbnailViewModel.IsSelected = true;
                    // SecondSelected briefly holds the previous area; after the switch it becomes
                    // the clicked area, and at the end of the method it is copied into
                    // SelectedArea.
                    SecondSelected = preTabItem;

                    // Area ids 1 to 8 select tabs 0 to 7. Any other id leaves the tab and
                    // preTabItem unchanged, so SecondSelected keeps the earlier area.
                    switch (areaEvent.id)
                    {
                        case (int)DrawAreaT.AreaId1:
                            TabSelectedIndex = 0;
                            preTabItem = DrawAreaT.AreaId1;
                            break;
                        case (int)DrawAreaT.AreaId2:
                            TabSelectedIndex = 1;
                            preTabItem = DrawAreaT.AreaId2;
                            break;
                        case (int)DrawAreaT.AreaId3:
                            TabSelectedIndex = 2;
                            preTabItem = DrawAreaT.AreaId3;
                            break;
                        case (int)DrawAreaT.AreaId4:
                            TabSelectedIndex = 3;
                            preTabItem = DrawAreaT.AreaId4;
                            break;
                        case (int)DrawAreaT.AreaId5:
                            TabSelectedIndex = 4;
                            preTabItem = DrawAreaT.AreaId5;
                            break;
                        case (int)DrawAreaT.AreaId6:
                            TabSelectedIndex = 5;
                            preTabItem = DrawAreaT.AreaId6;
                            break;
                        case (int)DrawAreaT.AreaId7:
                            TabSelectedIndex = 6;
                            preTabItem = DrawAreaT.AreaId7;
                            break;
                        case (int)DrawAreaT.AreaId8:
                            TabSelectedIndex = 7;
                            preTabItem = DrawAreaT.AreaId8;
                            break;
                    }
                    SecondSelected = preTabItem;
                }
            }
            // newPos reads the position of the area selected at the previous event; comparing it
            // with savePos detects whether that area was dragged since then.
            newPos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea);
            // The send path runs on type 2 events, or when the previous selection's position
            // changed. Example: area 2 is selected and then dragged, so savePos holds the old
            // string and newPos the new one, and area 2 is saved.
            if ((areaEvent.type == 2 || (MyExtensions.IsNotNullOrEmpty(newPos) && !savePos.Equals(newPos))))
            {
                // A click on empty space after a drag saves the previously selected area, unless
                // its id is above the control's current area limit, which is 1 in normal mode.
                if (areaEvent.type == 1 && areaEvent.id == 0)
                {
                    //選択中の領域がエリア数を超えていないかを確認する
                    if (DrawGraphicsHelper.GetFigureMaxAreaID(GetMacAddress()) < (int)SelectedArea) return;
                    SaveMovePos(SelectedArea);
                }
                else
                {
                    // Otherwise the area named by the event itself is saved.
                    SaveMovePos((DrawAreaT)areaEvent.id);
                }
                // If the stored position moved, the update is redirected to the previously
                // selected area even when the event named another one.
                if (!savePos.Equals(newPos) && (int)SelectedArea != 0)
                {
                    areaEvent.id = (int)SelectedArea;
                }

                // updateDrawArea stays DeleteFigureDrawTypeAll for ids outside 1 to 8, and that
                // value skips the send.
                DrawAreaT updateDrawArea = DrawAreaT.DeleteFigureDrawTypeAll;
                switch (areaEvent.id)
                {
                    case (int)DrawAreaT.AreaId1:
                        TabSelectedIndex = 0;
                        //ライン動作設定 ラベル白
                        IsToggleBtnLineCountStatus1Enabled = true;
                        // Editing a line enables its on/off toggle; areas 2 to 8 below do the same
                        // for their own toggle and tab.
                        updateDrawArea = DrawAreaT.AreaId1;
                        break;
                    case (int)DrawAreaT.AreaId2:
                        TabSelectedIndex = 1;
                        IsToggleBtnLineCountStatus2Enabled = true;
                        updateDrawArea = DrawAreaT.AreaId2;
                        break;
                    case (int)DrawAreaT.AreaId3:
                        TabSelectedIndex = 2;
                        IsToggleBtnLineCountStatus3Enabled = true;
                        updateDrawArea = DrawAreaT.AreaId3;
                        break;
                    case (int)DrawAreaT.AreaId4:
                        TabSelectedIndex = 3;
                        IsToggleBtnLineCountStatus4Enabled = true;
                        updateDrawArea = DrawAreaT.AreaId4;
                        break;
                    case (int)DrawAreaT.AreaId5:
                        TabSelectedIndex = 4;
                        IsToggleBtnLineCountStatus5Enabled = true;
                        updateDrawArea = DrawAreaT.AreaId5;
                        break;
                    case (int)DrawAreaT.AreaId6:
                        TabSelectedIndex = 5;
                        IsToggleBtnLineCountStatus6Enabled = true;
                        updateDrawArea = DrawAreaT.AreaId6;
                        break;
                    case (int)DrawAreaT.AreaId7:
                        TabSelectedIndex = 6;
                        IsToggleBtnLineCountStatus7Enabled = true;
                        updateDrawArea = DrawAreaT.AreaId7;
                        break;
                    case (int)DrawAreaT.AreaId8:
                        TabSelectedIndex = 7;
                        IsToggleBtnLineCountStatus8Enabled = true;
                        updateDrawArea = DrawAreaT.AreaId8;
                        break;
                }

                // SendAnyTimePostGraphics is async void: it runs synchronously up to its first
                // await, then control returns here before the camera round trip ends, so the lines
                // below do not see its result.
                if (updateDrawArea != DrawAreaT.DeleteFigureDrawTypeAll)
                {  
                    // 変更内容をカメラに送信する
                    SendAnyTimePostGraphics(updateDrawArea, DrawType);
                }
                // With false, the delete button stays enabled only under the delete-all choice in
                // ResetDeleteBtnEnabled.
                ResetDeleteBtnEnabled(false);
            }
            // The area chosen in this event becomes the selection, and its position is snapshotted
            // for the comparison at the next event.
            SelectedArea = SecondSelected;
            savePos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea);
        }

        /// <summary>
        /// 外枠を描画します。
        /// </summary>
        public override void ReCircleFrameDraw()
        {
            base.ReCircleFrameDraw();
            // DrawWriteLine sets IsStepProcess to true, so detail mode clears it again afterwards;
            // in the opposite order detail mode would rebuild only area 1 after a send.
            DrawWriteLine();
            if (ToggleButtonChecked)
            {
                IsStepProcess = false;
            }
        }

        /// <summary>
        /// 線画タイプを取得します。
        /// </summary>
        /// <param name="area">描画エリアID</param>
        /// <returns>線画タイプ</returns>
        public override DrawLineTypeT GetDrawLineType(DrawAreaT area)
        {
            // Element 1 is the direction key of the area's SelectedDetFigNLine as text; for an
            // area outside 1 to 8 it is empty and the two-way default stays.
            string value = GetDetFigLineValue(area)[1];
            LineInOutT lineInOut = LineInOutT.LineInOut_3;
            if (!string.IsNullOrEmpty(value))
            {
                lineInOut = (LineInOutT)Convert.ToInt32(value);
            }

            DrawLineTypeT retType = DrawLineTypeT.FigureDrawType_DirectionArrowOutATowWayInB;
            // The key maps to OUT to IN, IN to OUT, or two-way arrows; any value outside these
            // three cases keeps the two-way arrow.
            switch (lineInOut)
            {
                //OUT→IN
                case LineInOutT.LineInOut_1:
                    retType = DrawLineTypeT.FigureDrawType_DirectionArrowOutAToInB;
                    break;
                //IN→OUT
                case LineInOutT.LineInOut_2:
                    retType = DrawLineTypeT.FigureDrawType_DirectionArrowInBToOutA;
                    break;
                //双方向
                case LineInOutT.LineInOut_3:
                    retType = DrawLineTypeT.FigureDrawType_DirectionArrowOutATowWayInB;
                    break;
            }
            return retType;
        }

        #region ストリームは適用しない

        /// <summary>
        ///  ストリーム2を指定関数に
        /// </summary>
        /// <returns>ストリーム2を指定関数に</returns>
        public override bool IsStream2CanGoToView()
        {
            return false;
        }
        /// <summary>
        ///  検出種別とコマンドを取得します
        /// </summary>
        public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection, ref DrawAttributeDetectionT command, ref Nullable<DrawColorT> color, ref Nullable<DrawColorT>[] colorArry)
        {
            // detection is always replaced by the three attribute types; command is set only when
            // isOn is true, and both color arguments are left as passed.
            detection = new DrawAttributeDetectionT[]{
                    DrawAttributeDetectionT.CommonType_MovingObjectCount,
                    DrawAttributeDetectionT.CommonType_AiVMD_AttributeDetection,
                    DrawAttributeDetectionT.CommonType_AiVMD_LineCrossDetection
                };
            if (isOn)
            {
                command = DrawAttributeDetectionT.IntelligentViewCommand_Show_NoCharacter;
                return;
            }
        }

        /// <summary>
        /// デモのURL
        /// </summary>
        /// <returns>デモのURL</returns>
        public override string GetCgiDemoDataType()
        {
            return "274";
        }

        /// <summary>
        /// タイプ設定
        /// </summary>
        /// <param name="btnDrawType">btnDrawType</param>
        public override void SetFigureDrawTypeByPage(DrawLineTypeT btnDrawType)
        {

            // In normal mode with no figure in area 1, any requested draw type is replaced by
            // NoGraphics before the base applies it.
            if (!ToggleButtonChecked && !DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId1, DrawAreaT.AreaId1))
            {
                btnDrawType = DrawLineTypeT.FigureDrawType_NoGraphics;
            }
            base.SetFigureDrawTypeByPage(btnDrawType);
        }
        #endregion

        /// <summary>
        /// ポジションの最後を削除
        /// </summary>
        /// <param name="pos">pos: 図形の座標</param>
        public override void LastRemoveProcess(List<int[]> pos)
        {
            // 一番最後をリストから削除する
            pos.RemoveAt(pos.Count - 1);
        }

        /// <summary>
        /// 外枠を描画します。
        /// </summary>
        private void DrawWriteLine()
        {
            //最初の設定
            string value = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Set_line_percent_linecnt);
            string value2 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Detect_line_percent_linecnt);
            int N1 = Convert.ToInt32(value.ToDoubleValue());
            int N2 = Convert.ToInt32(value2.ToDoubleValue());
            // Drawing the outer frame puts the page back into step processing, so later successful
            // sends rebuild area 1 only until something clears the flag.
            IsStepProcess = true;

            // DrawLineDirection, last set by AutoDrawLine, SetDrawLineDirection or a delete,
            // chooses which line is drawn inside the frame.
            DrawGraphicsHelper.CircleFrameDraw(GetMacAddress(), N1, N2, DrawLineDirection, 3);
        }

        /// <summary>
        /// ラインカウント削除ボタンの利用可否を設定する
        /// </summary>
        private void ResetDeleteBtnEnabled(bool isEnabled = true)
        {
            //フィギューの削除ボタン管理
            if (isEnabled == false)
            {
                // With isEnabled false, anything other than the delete-all choice (key 1) disables
                // the button at once.
                if (DeleteInfoSelectedItem.Key != 1)
                {
                    AILineCountDeleteButtonEnabled = false;
                    return;
                }
            }

            //詳細の場合は
            if (ToggleButtonChecked) {
                // In detail mode with delete-all, the button depends on
                // DrawGraphicsHelper.IsPictures for the AreaId16 and AreaId1 arguments, not on the
                // selection.
                if (DeleteInfoSelectedItem.Key == 1)
                {
                    if (DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                    {
                        AILineCountDeleteButtonEnabled = true;
                        return;
                    }
                    AILineCountDeleteButtonEnabled = false;
                }
                else
                {
                    // Otherwise the button follows the enlarged view's selection flag, which
                    // DrawGraphicsEvent sets when a click hits an area.
                    if (EnlargeThumbnailViewModel.IsSelected)
                    {
                        AILineCountDeleteButtonEnabled = true;
                        return;
                    }
                    AILineCountDeleteButtonEnabled = false;
                }
            }
            else
            {
                if (EnlargeThumbnailViewModel.IsSelected)
                {
                    AILineCountDeleteButtonEnabled = true;
                    return;
                }
                AILineCountDeleteButtonEnabled = false;
            }
        }

        #region コマンド実装

        /// <summary>
        /// 次へのボタンをクリックして、ステップを実施する
        /// </summary>
        /// <param name="obj">イベント</param>
        private void StepperContinueNavigation(object obj)
        {
            try
            {
                // The parameter must be navigation arguments whose Source is a TabControlStepper;
                // any other object fails a cast, which is only logged.
                StepperNavigationEventArgs e = (StepperNavigationEventArgs)obj;
                this.stepperController = ((TabControlStepper)e.Source).Controller;

                // Step numbers come from ActiveStepViewModel: continuing from step 2 auto-draws
                // the line, while from step 3 the navigation is cancelled and the stepper returns
                // to step 0.
                switch (this.stepperController.ActiveStepViewModel.Number)
                {
                    case 2:
                        this.AutoDrawLine();
                        break;

                    case 3:
                        //ステップを禁止する
                        e.Cancel = true;
                        stepperController.GotoStep(0);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Builds a 45-degree band for each line direction, starting at LineDirection_Left and
        /// going on while the enum value is at most COUNT_DIRECTION. The first band wraps to (-180,
        /// -157.5) and (157.5, 180); the next ones are (-157.5, -112.5), (-112.5, -67.5), (-67.5,
        /// -22.5), (-22.5, 22.5), (22.5, 67.5) and onward.
        /// </summary>
        private static void InitDrawLineDirectionDic() 
        {
            m_DrawLineDirectionDic = new Dictionary<DrawLineDirectionT, List<Tuple<double, double>>>();

            int range = -1;
            for (DrawLineDirectionT direction = DrawLineDirectionT.LineDirection_Left; (int)direction <= COUNT_DIRECTION; direction++)
            {
                var value = new List<Tuple<double, double>>();

                // start and end count 22.5-degree units: range -1 gives -9 and -7, that is -202.5
                // and -157.5 degrees; range 3 gives -1 and 1, that is -22.5 to 22.5.
                var start = 1 + (range * COUNT_MAX_MIN) - COUNT_DIRECTION * 1;
                var end = 1 + ((range + 1) * COUNT_MAX_MIN) - COUNT_DIRECTION * 1;
                var direcStart = start * PER_DIRECTION;
                var direcEnd = end * PER_DIRECTION;

                // A band starting below -180 is split in two: -180 to -157.5 is added as its own
                // tuple, and the overhang is wrapped to 157.5 to 180.
                if (-180 > direcStart)
                {
                    direcEnd = 180;
                    direcStart = direcEnd - PER_DIRECTION;
                    value.Add(new Tuple<double, double>(-direcEnd, PER_DIRECTION - direcEnd));
                }
                
                // Each direction keeps the start and end of its band; a wrapped band has two
                // tuples, all others one.
                value.Add(new Tuple<double, double>(direcStart, direcEnd));
                
                m_DrawLineDirectionDic.Add(direction, value);
                range++;
            }
        }
        /// <summary>
        /// 角度に基づき線の方向を取得する。
        /// </summary>
        /// <param name="degree">角度</param>
        /// <returns></returns>
        private DrawLineDirectionT GetDrawLineDirectionByDegree(double degree)
        {
            // An angle that no band contains, such as an exact border between two directions other
            // than the four cardinal ones, falls back to LineDirection_CircleFrameOnly.
            DrawLineDirectionT ret = DrawLineDirectionT.LineDirection_CircleFrameOnly;

            if (m_DrawLineDirectionDic != null)
            {
                // Band bounds are strict, so border angles match only through IsLeftRightUpDown.
                // Example: 45 lies inside (22.5, 67.5) and returns that band's direction; the
                // first entry that matches wins.
                foreach (var item in m_DrawLineDirectionDic)
                {
                    // 角度の範囲内かどうか
                    if (item.Value.Any(v => v.Item1 < degree && degree < v.Item2 || IsLeftRightUpDown(item, degree)))
                    {
                        ret = item.Key;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 上下左右の境界角度の場合
        /// </summary>
        /// <param name="item">検査対象</param>
        /// <param name="degree">角度</param>
        /// <returns></returns>
        private bool IsLeftRightUpDown(KeyValuePair<DrawLineDirectionT, List<Tuple<double, double>>> item, double degree) 
        {
            // Only Left, Up, Right and Down accept an angle exactly equal to one of their band
            // limits, so these four claim the borders they touch.
            var res = false;

            DrawLineDirectionT cur = item.Key;
            switch (cur)
            {
                case DrawLineDirectionT.LineDirection_Left:
                case DrawLineDirectionT.LineDirection_Up:
                case DrawLineDirectionT.LineDirection_Right:
                case DrawLineDirectionT.LineDirection_Down:
                    foreach (var key in item.Value)
                    {
                        if (degree == key.Item1 || degree == key.Item2)
                        {
                            res = true;
                            break;
                        }
                    }
                    break;
            }

            return res;
        }

        /// <summary>
        /// 画面上の表示データ変更処理
        /// </summary>       
        private void InitData()
        {
            KeyValuePair<bool, string> res = new KeyValuePair<bool, string>();

            // The set-button flag is reset, then normal mode is forced; the ToggleButtonChecked
            // setter redraws area 1 when the page counts as loaded.
            IsSetButtonClick = false;

            //初期選択エリア指定
            TabSelectedIndex = 0;
            ToggleButtonChecked = false;

            //指定表示
            DetailSettingOffVisibility = Visibility.Visible;
            DetailSettingOnVisibility = Visibility.Collapsed;

            //通常設定
            GetEnlargeThumbnailViewMode().PsApiLineCountControlIndex = 0;
            // The index is set to 0 and then to 1; the final 1 is the normal-mode value that the
            // ToggleButtonChecked setter also leaves.
            GetEnlargeThumbnailViewMode().PsApiLineCountControlIndex = 1;

            // 詳細設定
            if (ToggleButtonChecked)
            {
                // ToggleButtonChecked was set to false just above, so the 125/24 branch is the one
                // taken here.
                GetEnlargeThumbnailViewMode().AILinecountDetailExpanderHeight = GetEnlargeThumbnailViewMode().AILineCountDetailExpanderOpened ? 160 : 24;
            }
            else
            {
                GetEnlargeThumbnailViewMode().AILinecountDetailExpanderHeight = GetEnlargeThumbnailViewMode().AILineCountDetailExpanderOpened ? 125 : 24;
            }


            // Default angle for the auto-drawn line: 45 falls inside the (22.5, 67.5) band of the
            // direction table.
            degree = 45.0;

            System.Drawing.Image stillImage;
            // A still picture at the configured width feeds IconStream; on failure an error dialog
            // is shown, and IconStream keeps its previous image.
            res = HttpHelper.GetStillPicture(GetMacAddress(), ImageModeInfoMgrBase.Instance.GetStillImageWidth(), out stillImage);
            if (!res.Key)
            {
                string msg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(res.Value);
                CommonFunc.ShowMessageOnlyOKWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object> { msg }, MessageIconT.Info);
            
                return;
            }

            IconStream = stillImage.ToBitmapImage();
        }
        
        /// <summary>
        /// 編集を押す
        /// </summary>
        /// <param name="obj">イベント</param>
        private void SelectBtnForDetailSetOnClick(object obj)
        {
            try
            {
                // Calls SelectedGraphics for this camera; the other edit command does exactly the
                // same, and both only log failures.
                DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// ライン設定を押す
        /// </summary>
        /// <param name="obj">イベント</param>
        private void LineBtnClick(object obj)
        {
            // Sets the control to the two-way arrow line, the same draw type detail mode starts
            // with.
            DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_DirectionArrowOutATowWayInB);
        }

        /// <summary>
        /// 「詳細確認」を押す
        /// </summary>
        /// <param name="obj">イベント</param>
        private void SelectBtnForDetailSetOffClick(object obj)
        {
            try
            {
                DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 指定範囲のエリアを既定値に戻す変更内容を取得します。
        /// </summary>
        /// <param name="startDrawArea">開始領域</param>
        /// <param name="endDrawArea">終了領域</param>
        private Dictionary<string, string> GetChangedDic(DrawAreaT startDrawArea, DrawAreaT endDrawArea)
        {
            // Collects the camera defaults of the line, status and direction parameters for each
            // area from startDrawArea to endDrawArea inclusive; passing one area twice yields
            // three entries. Every area in the range must be a DetFigDic key.
            Dictionary<string, string> changedDic = new Dictionary<string, string>();

            for (DrawAreaT area = startDrawArea; area <= endDrawArea; area++)
            {
                //描画線
                CgiReqT cgiReq = DetFigDic[area][0];
                CgiParamModel detFlgModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                var info_detflg = CameraInfo.Instance.GetCameraDefaultValueByIndex(GetMacAddress(), cgiReq);
                // When the default is empty, the model's SetValue gets the fixed 18-character
                // string, while the dictionary entry keeps the default exactly as read.
                detFlgModel.SetValue = info_detflg.IsNullOrEmpty() ? "210000000000000000" : info_detflg;
                // Dictionary.Add throws on a repeated SetParam, so each area's parameter names
                // must be distinct.
                changedDic.Add(detFlgModel.SetParam, info_detflg);

                //ライン動作設置
                cgiReq = DetFigDic[area][1];
                CgiParamModel lineActionSetModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                var info_detflgstat = CameraInfo.Instance.GetCameraDefaultValueByIndex(GetMacAddress(), cgiReq);
                lineActionSetModel.SetValue = info_detflgstat;
                changedDic.Add(lineActionSetModel.SetParam, info_detflgstat);

                //ライン通過の詳細
                cgiReq = DetFigDic[area][2];
                CgiParamModel passLineDetailModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                var info_LineInOut = CameraInfo.Instance.GetCameraDefaultValueByIndex(GetMacAddress(), cgiReq);
                passLineDetailModel.SetValue = info_LineInOut;
                changedDic.Add(passLineDetailModel.SetParam, info_LineInOut);
            }

            return changedDic;
        }

        /// <summary>
        /// 削除を押す
        /// </summary>
        /// <param name="obj">イベント</param>
        private async void DeleteLineClick(object obj)
        {
            var mac = GetMacAddress();
            try
            {
                string allPos = string.Empty;
                string pos = string.Empty;
                // Positions of areas 1 to 8 are concatenated, skipping those that read "00"; if
                // nothing is left there is nothing to delete and no dialog appears.
                for (int i = 1; i <= COUNT_DIRECTION; i++)
                {
                    pos = DrawGraphicsHelper.GetFigureDrawImagePos(mac, (DrawAreaT)i);
                    if(!"00".Equals(pos))
                    {
                        allPos += pos;
                    }
                }

                if (string.IsNullOrEmpty(allPos)) {
                    return;
                }

                string ret = string.Empty;

                // Message id 60602 asks for confirmation; any answer but Yes leaves everything
                // unchanged.
                if (CommonFunc.ShowMessageWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object>() { 60602 }, System.Windows.MessageBoxButton.YesNo, MessageIconT.Info) == MessageBoxResult.Yes)
                {
                    List<CgiParamModel> res = new List<CgiParamModel>();
                    DrawLineTypeT drawType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());

                    // The selection and delete button are cleared before the camera call;
                    // ResetDeleteBtnEnabled recomputes the button at the end.
                    EnlargeThumbnailViewModel.IsSelected = false;
                    AILineCountDeleteButtonEnabled = false;

                    Dictionary<string, string> changedDic = new Dictionary<string, string>();

                    if (ToggleButtonChecked)
                    {
                        // Detail mode with delete-all: areas 1 to 8 go back to camera defaults,
                        // res gets 24 models (three per area), and every figure is removed from
                        // the control.
                        if (DeleteInfoSelectedItem.Key == 1)
                        {
                            changedDic = GetChangedDic(DrawAreaT.AreaId1, DrawAreaT.AreaId8);

                            foreach (var value in DetFigDic.Values)
                            {
                                res.Add(CgiParamMgr.GetCgiParamModelByIndex(value[0]));
                                res.Add(CgiParamMgr.GetCgiParamModelByIndex(value[1]));
                                res.Add(CgiParamMgr.GetCgiParamModelByIndex(value[2]));
                            }

                            DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), DrawAreaT.DeleteFigureDrawTypeAll);
                        }
                        else if (DeleteInfoSelectedItem.Key == 0)
                        {
                            //削除編集の領域
                            changedDic = GetChangedDic(preTabItem, preTabItem);

                            // Single-area delete uses preTabItem, which must then be one of
                            // AreaId1 to AreaId8; DetFigDic has no key for
                            // DeleteFigureDrawTypeAll, and such a lookup ends in the outer catch.
                            CgiParamModel model = CgiParamMgr.GetCgiParamModelByIndex(DetFigDic[preTabItem][0]);
                            res.Add(model);
                            CgiParamModel model1 = CgiParamMgr.GetCgiParamModelByIndex(DetFigDic[preTabItem][1]);
                            res.Add(model1);
                            CgiParamModel model2 = CgiParamMgr.GetCgiParamModelByIndex(DetFigDic[preTabItem][2]);
                            res.Add(model2);

                            DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), preTabItem);
                            // 選択モードを解除
                            if (drawType == DrawLineTypeT.FigureDrawType_SelectGraphics)
                            {
                                // If the control was in selection mode, that draw type is set
                                // again after the figure is removed.
                                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), drawType);
                            }
                        }
                    }
                    else
                    {
                        //削除編集の領域
                        changedDic = GetChangedDic(preTabItem, preTabItem);

                        // Normal mode resets preTabItem's area; changedDic still carries all three
                        // parameters, but res holds only the line and status models.
                        CgiParamModel model = CgiParamMgr.GetCgiParamModelByIndex(DetFigDic[preTabItem][0]);
                        res.Add(model);
                        CgiParamModel model1 = CgiParamMgr.GetCgiParamModelByIndex(DetFigDic[preTabItem][1]);
                        res.Add(model1);

                        DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), preTabItem);
                        // 選択モードを解除
                        if (drawType == DrawLineTypeT.FigureDrawType_SelectGraphics)
                        {
                            DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), drawType);
                        }
                    }

                    // The progress window is opened on the UI dispatcher and closed in the finally
                    // block, so it closes even when the camera call throws.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Window owner = GetEnlargeThumbnailViewMode().EnlargeWindow;
                        ProgressWindowHelper.OpenProcessWindow(this, owner, CommonFunc.GetLanguageStr(60560));
                    });

                    try
                    {
                    await Task.Run(() =>
                    {
                        // CameraModify and InitCameraJsonData run on a worker thread; camera data
                        // is reloaded only when the write succeeded, and ret then holds the reload
                        // result.
                        ret = CameraModify(changedDic);

                        if (HttpHelper.IsResponseCode(ret))
                        {
                            ret = InitCameraJsonData(true);
                        }
                    });
                    }
                    finally
                    {
                        ProgressWindowHelper.CloseProcessWindow();
                    }

                    // The direction becomes frame-only when all lines were deleted, or when the
                    // single area deleted is area 1.
                    if (DeleteInfoSelectedItem.Key == 1)
                    {
                        DrawLineDirection = DrawLineDirectionT.LineDirection_CircleFrameOnly;
                    }
                    else if (DeleteInfoSelectedItem.Key == 0 && preTabItem == DrawAreaT.AreaId1)
                    {
                        DrawLineDirection = DrawLineDirectionT.LineDirection_CircleFrameOnly;
                    }

                    // CameraModifyResultProcess receives the result string together with the
                    // models that were reset.
                    CameraModifyResultProcess(ret, res);

                    // 処理成功の時
                    if (HttpHelper.IsResponseCode(ret))
                    {
                        EnlargeThumbnailViewModel.IsSelected = false;


                        // 通常の場合は外枠まで再描画
                        if (!ToggleButtonChecked)
                        {
                            // In normal mode the frame is redrawn without a line; DrawWriteLine
                            // also puts IsStepProcess back to true.
                            DrawLineDirection = DrawLineDirectionT.LineDirection_CircleFrameOnly;
                            this.DrawWriteLine();
                        }

                        if (ToggleButtonChecked)
                        {
                            // Detail mode rebuilds all eight areas from the reloaded camera data.
                            this.SetKentiByAiLineCount(DrawAreaT.AreaId8);
                        }
                        else
                        {
                            // Normal mode clears every figure, lets SetDrawGraphics set
                            // NoGraphics, and then switches to selection.
                            DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), DrawAreaT.DeleteFigureDrawTypeAll);
                            this.SetDrawGraphics();
                            DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
                        }


                    }

                    // The button and table are refreshed whether the camera call succeeded or not.
                    ResetDeleteBtnEnabled();
                    SetListViewDataInfo();

                    // SelectedArea is cleared so the next DrawGraphicsEvent reads the position of
                    // DeleteFigureDrawTypeAll instead of the deleted area's.
                    SelectedArea = DrawAreaT.DeleteFigureDrawTypeAll;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 自動的にラインを描く
        /// </summary>
        private void AutoDrawLine()
        {
            // Uses the angle stored by SetDrawLineDirection or InitData (45 by default); with no
            // angle, RightDown is used.
            if (degree != null)
            {
                DrawLineDirection = GetDrawLineDirectionByDegree((double)degree);
            }
            else
            {
                DrawLineDirection = DrawLineDirectionT.LineDirection_RightDown;
            }

            // IsAutoDrawLine makes GetDetFigValue and SendAnyTimePostGraphics send status on for
            // the next send; SendAnyTimePostGraphics clears it in its finally block.
            IsAutoDrawLine = true;
            DrawWriteLine();
            ResetDeleteBtnEnabled();
        }

        /// <summary>
        /// タブをクリックし、対応する領域の色を設定する
        /// </summary>
        /// <param name="obj">イベント</param>
        private void TabItemMousseDown(object obj)
        {
            // obj must be the clicked TabItem; any other type makes the cast throw, and there is
            // no catch here.
            TabItem item = (TabItem)obj;
            if (item.Tag != null)
            {
                // Tags are compared as the strings "0" to "7", so a Tag holding an int never
                // matches. Example: Tag "4" gives AreaId5 and color C_ffeb3b, and through
                // AreaDrawColor the tab index becomes 4 again.
                if (item.Tag.Equals(Convert.ToString(0)))
                {
                    AreaDrawColor = GetColorByArea(DrawAreaT.AreaId1);
                }
                else if (item.Tag.Equals(Convert.ToString(1)))
                {
                    AreaDrawColor = GetColorByArea(DrawAreaT.AreaId2);
                }
                else if (item.Tag.Equals(Convert.ToString(2)))
                {
                    AreaDrawColor = GetColorByArea(DrawAreaT.AreaId3);
                }
                else if (item.Tag.Equals(Convert.ToString(3)))
                {
                    AreaDrawColor = GetColorByArea(DrawAreaT.AreaId4);
                }
                else if (item.Tag.Equals(Convert.ToString(4)))
                {
                    AreaDrawColor = GetColorByArea(DrawAreaT.AreaId5);
                }
                else if (item.Tag.Equals(Convert.ToString(5)))
                {
                    AreaDrawColor = GetColorByArea(DrawAreaT.AreaId6);
                }
                else if (item.Tag.Equals(Convert.ToString(6)))
                {
                    AreaDrawColor = GetColorByArea(DrawAreaT.AreaId7);
                }
                else if (item.Tag.Equals(Convert.ToString(7)))
                {
                    AreaDrawColor = GetColorByArea(DrawAreaT.AreaId8);
                }
            }
        }

        /// <summary>
        /// 領域に沿って背景色を取得します。
        /// </summary>
        /// <param name="drawArea">描画領域タイプ</param>
        /// <returns>指定描画領域の背景色</returns>
        private ExpandDrawColorT GetColorByArea(DrawAreaT drawArea)
        {
            // Areas outside 1 to 8 get C_006ebe, the same color as area 2, so GetAreaByColor maps
            // them back to AreaId2.
            ExpandDrawColorT drawColorT = ExpandDrawColorT.C_006ebe;
            switch (drawArea)
            {
                case DrawAreaT.AreaId1:
                    drawColorT = ExpandDrawColorT.C_ffffff;
                    break;
                case DrawAreaT.AreaId2:
                    drawColorT = ExpandDrawColorT.C_006ebe;
                    break;
                case DrawAreaT.AreaId3:
                    drawColorT = ExpandDrawColorT.C_10a54c;
                    break;
                case DrawAreaT.AreaId4:
                    drawColorT = ExpandDrawColorT.C_fe0600;
                    break;
                case DrawAreaT.AreaId5:
                    drawColorT = ExpandDrawColorT.C_ffeb3b;
                    break;
                case DrawAreaT.AreaId6:
                    drawColorT = ExpandDrawColorT.C_29b6f6;
                    break;
                case DrawAreaT.AreaId7:
                    drawColorT = ExpandDrawColorT.C_512da8;
                    break;
                case DrawAreaT.AreaId8:
                    drawColorT = ExpandDrawColorT.C_ea80fc;
                    break;
            }
            return drawColorT;
        }

        /// <summary>
        /// 指定された色に従って領域を取得する
        /// </summary>
        /// <param name="color">特定の色</param>
        /// <returns>指定された色に準じた領域</returns>
        private DrawAreaT GetAreaByColor(ExpandDrawColorT color)
        {
            // The inverse of GetColorByArea for the eight colors; any other color maps to AreaId1.
            DrawAreaT drawAreaT = DrawAreaT.AreaId1;
            switch (color)
            {
                case ExpandDrawColorT.C_ffffff:
                    drawAreaT = DrawAreaT.AreaId1;
                    break;
                case ExpandDrawColorT.C_006ebe:
                    drawAreaT = DrawAreaT.AreaId2;
                    break;
                case ExpandDrawColorT.C_10a54c:
                    drawAreaT = DrawAreaT.AreaId3;
                    break;
                case ExpandDrawColorT.C_fe0600:
                    drawAreaT = DrawAreaT.AreaId4;
                    break;
                case ExpandDrawColorT.C_ffeb3b:
                    drawAreaT = DrawAreaT.AreaId5;
                    break;
                case ExpandDrawColorT.C_29b6f6:
                    drawAreaT = DrawAreaT.AreaId6;
                    break;
                case ExpandDrawColorT.C_512da8:
                    drawAreaT = DrawAreaT.AreaId7;
                    break;
                case ExpandDrawColorT.C_ea80fc:
                    drawAreaT = DrawAreaT.AreaId8;
                    break;
                default:
                    drawAreaT = DrawAreaT.AreaId1;
                    break;
            }
            return drawAreaT;
        }

        /// <summary>
        /// ラインカウントの初回描画を行う
        /// </summary>
        private void SetKentiByAiLineCountFirst()
        {
            // Drawing is enabled and the draw type cleared before any figure is added.
            DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);

            //描画タイプの初期化
            DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NoGraphics);

            //通常設定の場合は外枠のみを描画する
            if (!IsLoadedFlag() || !ToggleButtonChecked)
            {

                // 上下左右のラインを表示する。
                DrawLineDirection = DrawLineDirectionT.LineDirection_CircleFrameOnly;
                // Before load, or in normal mode, the control is limited to area 1 and only that
                // area is drawn; otherwise the limit and the drawing cover eight areas.
                DrawGraphicsHelper.SetFigureMaxAreaID(GetMacAddress(), DrawAreaT.AreaId1);
                this.SetKentiByAiLineCount(DrawAreaT.AreaId1);
            }
            else
            {
                // 8分割ラインを表示する。
                DrawGraphicsHelper.SetFigureMaxAreaID(GetMacAddress(), DrawAreaT.AreaId8);
                this.SetKentiByAiLineCount(DrawAreaT.AreaId8);
            }

            // Nothing is selected after the first drawing, so the delete button ends up disabled
            // unless delete-all applies in detail mode.
            EnlargeThumbnailViewModel.IsSelected = false;
            ResetDeleteBtnEnabled();
        }
        
        /// <summary>
        /// 描画タイプを設定する
        /// </summary>
        private void SetDrawGraphics()
        {
            // 通常設定の場合
            if (!ToggleButtonChecked)
            {
                // 通常設定の場合、グラフィックの描画は行わない
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_NoGraphics);
            }
        }

        /// <summary>
        /// ラインカウントの図形を描く
        /// </summary>
        /// <param name="drawArea">描画領域タイプ</param>
        /// <param name="isPsApiDrawLine">設定された値を使用して、[ライン動作設定]の使用有無を決定します（true：PSAPIデフォルト値を使用、false：ITR統合機能設定値を使用）。</param>
        private void SetKentiByAiLineCount(DrawAreaT drawArea, bool isPsApiDrawLine = false)
        {
            try
            {
                //---基本データ初期化 --------------------
                DrawLineTypeT drawLineType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                // Every figure is deleted and the AI-VMD init data and line styles are cleared, so
                // each rebuild starts from camera data alone.
                DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), DrawAreaT.DeleteFigureDrawTypeAll);
                this.ClearInitDataForAiVMD(GetEnlargeThumbnailViewMode());
                GetEnlargeThumbnailViewMode().LineStyleList = null;

                // Areas 1 to drawArea are drawn in order, so AreaId1 draws one line and AreaId8
                // all eight. Each pass stores that area's two points in CoordinateAIVMDList before
                // InitAreaXY and DrawAllArea run.
                for (int area = 1; area <= (int)drawArea; area++)
                {
                    // グラフィック情報(フラグ情報などを除く)
                    List<int[]> detFigInfo = GetDetFlgXYInfo((DrawAreaT)area);
                    GetEnlargeThumbnailViewMode().CoordinateAIVMDList = detFigInfo;

                    //監視エリア初期化
                    InitAreaXY(GetEnlargeThumbnailViewMode(), "AI_LineCountPageViewModel", (DrawAreaT)area);
                    this.DrawAllArea((DrawAreaT)area, isPsApiDrawLine);
                }

                // The draw type read before the rebuild is set again, and SetDrawGraphics then
                // overrides it with NoGraphics in normal mode.
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), drawLineType);
                
                // 描画タイプのリセット
                this.SetDrawGraphics();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// エリア設定
        /// </summary>
        /// <param name="area">エリア番号</param>
        /// <param name="isPsApiDrawLine">設定された値を使用して、[ライン動作設定]の使用有無を決定します（true：PSAPIデフォルト値を使用、false：ITR統合機能設定値を使用）。</param>
        private void DrawAllArea(DrawAreaT area, bool isPsApiDrawLine)
        {
            try
            {
                // With isPsApiDrawLine true the line is always treated as on; otherwise the area's
                // status toggle picks the line style.
                bool statusToggleChecked = GetToggleBtnLineCountStatus(area, isPsApiDrawLine);
                InitLiveControlByArea((DrawLineStyleT)GetLineStyle(statusToggleChecked), area);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// グラフィック図形描画
        /// </summary>
        /// <param name="lineStyle">線種</param>
        /// <param name="area">描画領域タイプ</param>
        /// <returns>描画が成功したかどうか</returns>
        private bool InitLiveControlByArea(DrawLineStyleT lineStyle, DrawAreaT area)
        {
            var result = true;
            try
            {
                

                // The style list index is the area minus one, so AreaId4 uses index 3.
                EnlargeThumbnailViewModel.LineStyleList[(int)area - 1] = lineStyle;
                // An area whose start point is (0, 0) counts as having no line: only its style is
                // set, its toggle is disabled, and the draw type becomes this area's arrow type in
                // detail mode or NoGraphics in normal mode.
                if (IsZero(area))
                {
                    DrawGraphicsHelper.SetLineStyle(GetMacAddress(), new List<DrawAreaT>() { area }, new List<DrawLineStyleT>() { lineStyle });
                    // IsZeroPoint is raised only for the enable-flag update, so the direction
                    // setters send no SetLineDirectionChg while it runs.
                    IsZeroPoint = true;
                    this.SetToggleBtnLineCountStatusEnabled(area, false);
                    IsZeroPoint = false;
                    DrawLineTypeT nowLineType = DrawLineTypeT.FigureDrawType_NoGraphics;
                    if (this.ToggleButtonChecked)
                    {
                        nowLineType = GetDrawLineType(area); 
                    }
                    
                    DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), nowLineType);

                }
                else
                {
                    //線型
                    int index = ((int)area - 1) * 2;
                    // グラフィック情報(フラグ情報などを除く)
                    List<int[]> detFigInfo = new List<int[]>() { EnlargeThumbnailViewModel.CoordinateListInit[index], EnlargeThumbnailViewModel.CoordinateListInit[++index] };
                    // Each area owns two consecutive entries of CoordinateListInit, so area 3 uses
                    // indexes 4 and 5. The figure is drawn with a fixed color argument, this style
                    // and the area's arrow type, and then its toggle is enabled.
                    DrawGraphicsHelper.DrawGrapics(GetMacAddress(), EditBoxModelFigureDraw(detFigInfo, (int)0xff0000, (int)lineStyle, area, EnlargeThumbnailViewModel, EnlargeThumbnailViewModel.CoordinateLineType[(int)area - 1]));

                    SetToggleBtnLineCountStatusEnabled(area, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            // result is never changed, so the method returns true even when drawing threw and was
            // logged.
            return result;
        }

        /// <summary>
        /// 領域の始点が原点かどうかを判定する
        /// </summary>
        /// <param name="area">対象領域</param>
        /// <returns>原点の場合はtrue</returns>
        private bool IsZero(DrawAreaT area)
        {
            // Starts true, so a missing or short coordinate list also counts as origin once the
            // exception is logged.
            var result = true;
            try
            {
                //線型
                int index = ((int)area - 1) * 2;
                // Only the start point is checked, and area 2 reads index 2; a line starting at
                // (0, 0) counts as empty whatever its end point is.
                if (EnlargeThumbnailViewModel.CoordinateListInit[index][0] != 0
                    || EnlargeThumbnailViewModel.CoordinateListInit[index][1] != 0 )
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return result;
        }

        /// <summary>
        /// グラフィックス情報を取得する
        /// </summary>
        /// <param name="drawArea">描画領域タイプ</param>
        /// <returns>グラフィック情報（一部のフラグ情報を除く）</returns>
        private List<int[]> GetDetFlgXYInfo(DrawAreaT drawArea)
        {
            List<int[]> detFigInfo = new List<int[]>();

            try
            {
                // Drops the leading and trailing flag entries and keeps the two points; if parsing
                // failed and the list is short, GetRange throws and an empty list is returned.
                detFigInfo = this.GetDetFlgXYInfoForDrawGraphics(drawArea).GetRange(1, 2);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return detFigInfo;
        }
        
        /// <summary>
        /// 描画のグラフィックス情報を取得
        /// </summary>
        /// <param name="drawArea">描画領域タイプ</param>
        /// <returns>グラフィック情報</returns>
        private List<int[]> GetDetFlgXYInfoForDrawGraphics(DrawAreaT drawArea)
        {
            List<int[]> detFigInfo = new List<int[]>();
            try
            {
                string detFlg = string.Empty;
                // The stored det_fig string gives four entries: the first character as a number,
                // the start point, the end point, then the second character. Example:
                // "210120004509800600" gives [2], [120, 45], [980, 600], [1].
                detFlg = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), DetFigDic[drawArea][0]);

                //グラフィック情報
                detFigInfo.Add(new int[] { Convert.ToInt32(detFlg.Substring(0, 1))});
                detFigInfo.AddRange(this.GetPoint(detFlg));
                detFigInfo.Add(new int[] { Convert.ToInt32(detFlg.Substring(1, 1)) });
            }
            catch (Exception ex)
            {
                // On a short or malformed string the entries built before the failure are
                // returned.
                LogHelper.WriteLog(ex, "");
            }

            return detFigInfo;
        }
        
        /// <summary>
        /// グラフィック情報から始点と終点の座標を取得する
        /// </summary>
        /// <param name="detFlg">グラフィック情報</param>
        /// <returns>座標のリスト</returns>
        private List<int[]> GetPoint(string detFlg)
        {
            // Reads two fixed 4-digit pairs after two leading characters: x at offsets 2 and 10, y
            // at offsets 6 and 14. "210120004509800600" yields (120, 45) and (980, 600); a string
            // shorter than 18 characters throws.
            List<int[]> ret = new List<int[]>();
            for (int i = 0; i < 2; i++)
            {
                int x = 0;
                int y = 0;

                x = Convert.ToInt32(detFlg.Substring(2 + i * 8, 4));
                y = Convert.ToInt32(detFlg.Substring(2 + i * 8 + 4, 4));

                ret.Add(new int[] { x, y });
            }

            return ret;
        }

        /// <summary>
        /// 状態の表示文言を取得する
        /// </summary>
        /// <param name="val">状態</param>
        /// <returns>状態の表示文言</returns>
        private String GetStateValue(bool val)
        {
            // true selects text 60502 and false 60501, the same pair SetListViewDataInfo uses for
            // a camera status of "1" or any other value.
            return CommonFunc.GetLanguageStr(val ? 60502 : 60501);
        }

        /// <summary>
        /// ラインタイプに沿って表示文言を取得する
        /// </summary>
        /// <param name="lineInOut">ライン状態</param>
        /// <returns>ラインタイプの表示文言</returns>
        private String GetLineTypeLan(LineInOutT lineInOut)
        {
            // The text id comes from the LanId attribute declared on the LineInOutT field.
            return CommonFunc.GetLanguageStr(CommonResource.GetEnumAttributeByField(lineInOut).LanId);
        }

        /// <summary>
        /// 16進数の色文字列から色を取得する
        /// </summary>
        /// <param name="strHxColor">16進数の色文字列</param>
        /// <returns>RGBの色</returns>
        private System.Drawing.Color ColorHx16toRGB(string strHxColor, string macAddress)
        {
            System.Drawing.Color color = new System.Drawing.Color();
            try
            {
                // Skips the first character and reads three two-digit hex pairs, so "#204080"
                // gives R 32, G 64 and B 128; parse errors are logged and the default Color is
                // returned.
                color = System.Drawing.Color.FromArgb(
               int.Parse(strHxColor.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier),
               int.Parse(strHxColor.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier),
               int.Parse(strHxColor.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return color;
        }

        /// <summary>
        /// listviewに情報を表示する
        /// </summary>
        private void SetListViewDataInfo()
        {
            try
            {
                // A fresh collection is built and assigned at the end, so bindings receive one
                // replacement instead of eight separate additions.
                ObservableCollection<AI_VMDDataInfo> _listViewDeviceDataTable = new ObservableCollection<AI_VMDDataInfo>();
                // i runs from 0 to 7 and (DrawAreaT)(i + 1) must hit the DetFigDic keys AreaId1 to
                // AreaId8, so the code relies on AreaIdN having the value N.
                for (int i = 0; i < 8; i++)
                {
                    AI_VMDDataInfo _dataItemSource;
                    _dataItemSource = new AI_VMDDataInfo();
                    // PageSwitch.ColorArray supplies, for each area, the hex color at [0] and the
                    // label text at [1].
                    _dataItemSource.ListViewInfoIndex1 = PageSwitch.ColorArray[i][1];

                    System.Drawing.Color color;
                    color = new System.Drawing.Color();
                    color = ColorHx16toRGB(PageSwitch.ColorArray[i][0], GetMacAddress());
                    _dataItemSource.Color = new SolidColorBrush(System.Windows.Media.Color.FromRgb(color.R, color.G, color.B));

                    // A camera status of "1" shows the on text; any other value, null included,
                    // shows the off text.
                    _dataItemSource.ListViewInfoIndex2 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), this.DetFigDic[(DrawAreaT)(i + 1)][1]) == "1" ? CommonFunc.GetLanguageStr(60502) : CommonFunc.GetLanguageStr(60501);

                    // ライン通過の詳細の表示
                    string det_fig_line = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), this.DetFigDic[(DrawAreaT)(i + 1)][2]);
                    if (!String.IsNullOrEmpty(det_fig_line))
                    {
                        // The camera stores the direction one above the LineInOutT value, so 1
                        // becomes 0; an empty value leaves column 3 unset.
                        var val = Convert.ToInt32(det_fig_line) - 1;
                        _dataItemSource.ListViewInfoIndex3 = GetLineTypeLan((LineInOutT)val);
                    }
                    _listViewDeviceDataTable.Add(_dataItemSource);
                }

                this.ListViewDeviceDataTable = _listViewDeviceDataTable;

                //概要情報
                EnlargeThumbnailViewModel.ListViewInfoIndex1Infoglance = CommonFunc.GetLanguageStr(80203);
                // Header texts for the three columns of the summary list.
                EnlargeThumbnailViewModel.ListViewInfoIndex2Infoglance = CommonFunc.GetLanguageStr(60500);
                EnlargeThumbnailViewModel.ListViewInfoIndex3Infoglance = CommonFunc.GetLanguageStr(80223);

            }
            catch (Exception ex)
            {
                // Any failure is logged, and the previous table stays bound.
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 利用するかどうかを設定する
        /// </summary>
        /// <param name="areaId">エリア番号</param>
        /// <param name="isEnabled">利用するかどうか</param>
        private void SetToggleBtnLineCountStatusEnabled(DrawAreaT areaId, bool isEnabled)
        {
            //ライン動作設定 ラベルごとの利用可否
            if (areaId == DrawAreaT.AreaId1 || areaId == DrawAreaT.AreaIdMin)
            {
                // AreaIdMin applies the flag to all eight areas; a specific area touches only its
                // own toggle and table flag.
                IsToggleBtnLineCountStatus1Enabled = isEnabled;
                WhiteTableModify = false;
                // Assigning false and then true raises two change notifications even when the flag
                // already is true, so bindings on the flag are refreshed on every call.
                WhiteTableModify = true;
            }

            if (areaId == DrawAreaT.AreaId2 || areaId == DrawAreaT.AreaIdMin)
            {
                IsToggleBtnLineCountStatus2Enabled = isEnabled;
                BlueTableModify = false;
                BlueTableModify = true;
            }

            if (areaId == DrawAreaT.AreaId3 || areaId == DrawAreaT.AreaIdMin)
            {
                IsToggleBtnLineCountStatus3Enabled = isEnabled;
                GreenTableModify = false;
                GreenTableModify = true;
            }

            if (areaId == DrawAreaT.AreaId4 || areaId == DrawAreaT.AreaIdMin)
            {
                IsToggleBtnLineCountStatus4Enabled = isEnabled;
                RedTableModify = false;
                RedTableModify = true;
            }

            if (areaId == DrawAreaT.AreaId5 || areaId == DrawAreaT.AreaIdMin)
            {
                IsToggleBtnLineCountStatus5Enabled = isEnabled;
                YellowTableModify = false;
                YellowTableModify = true;
            }

            if (areaId == DrawAreaT.AreaId6 || areaId == DrawAreaT.AreaIdMin)
            {
                IsToggleBtnLineCountStatus6Enabled = isEnabled;
                LightBlueTableModify = false;
                LightBlueTableModify = true;
            }

            if (areaId == DrawAreaT.AreaId7 || areaId == DrawAreaT.AreaIdMin)
            {
                IsToggleBtnLineCountStatus7Enabled = isEnabled;
                PurpleTableModify = false;
                PurpleTableModify = true;
            }

            if (areaId == DrawAreaT.AreaId8 || areaId == DrawAreaT.AreaIdMin)
            {
                IsToggleBtnLineCountStatus8Enabled = isEnabled;
                PinkTableModify = false;
                PinkTableModify = true;
            }

            return;
        }

        /// <summary>
        ///  描画した座標がカメラの値と異なるかどうか
        /// </summary>
        /// <returns>カメラに送信する必要がある場合はtrue</returns>
        private bool IsSendCameraData()
        {
            bool result = false;
            int len;
            // Normal mode checks area 1 only and detail mode areas 1 to 8; the first area outside
            // the tolerance returns true.
            if (ToggleButtonChecked)
            {
                len = 8;
            }
            else
            {
                len = 1;
            }

            for (int i = 0; i < len; i++)
            {
                DrawAreaT drawArea = (DrawAreaT)(i + 1);
                // The drawn coordinates come from GetDetFigValue, which itself calls
                // EditSendPosFigureDraw before it reads CoordinateListInit.
                Dictionary<string, string> changedDic = GetDetFigValue(drawArea);
                CgiReqT setKey = DetFigDic[drawArea][0];
                var dicKey = changedDic[CgiParamMgr.GetCgiParamModelByIndex(setKey).SetParam];
                var setKeyPoints = this.GetPoint(dicKey);
                string curValue = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), setKey);
                // A coordinate must differ by more than 3. Drawn (100, 200) against camera (102,
                // 204) sends, since 204 - 200 = 4, whereas camera (102, 203) does not.
                var curPoints = this.GetPoint(curValue);

                // 座標の誤差が3を超える場合は送信する
                if (curValue == null
                    || Math.Abs(setKeyPoints[0][0] - curPoints[0][0]) > 3
                    || Math.Abs(setKeyPoints[0][1] - curPoints[0][1]) > 3
                    || Math.Abs(setKeyPoints[1][0] - curPoints[1][0]) > 3
                    || Math.Abs(setKeyPoints[1][1] - curPoints[1][1]) > 3)
                {
                    return true;
                }
            }

            // No area outside the tolerance means no CGI request is made.
            return result;
        }

        /// <summary>
        /// 描画した内容をカメラに送信します
        /// </summary>
        /// <param name="drawArea">エリア</param>
        /// <param name="nowLineType">現在のライン種別</param>
        private async void SendAnyTimePostGraphics(DrawAreaT drawArea, DrawLineTypeT nowLineType)
        {
            try
            {

                // Nothing is sent when every checked line is within the tolerance; the finally
                // block still clears IsAutoDrawLine.
                if (!IsSendCameraData())
                {
                    // カメラにCGIリクエストを送信しない
                    return;
                }


                // 設定する
                bool statusToggleChecked;
                // Status to send: detail mode with PsApiLineCountControlIndex 0, and auto-drawn
                // lines, force on; otherwise the area's toggle decides. GetDetFigValue makes the
                // same choice for the CGI value.
                if (ToggleButtonChecked)
                {
                    // 詳細設定
                    if (GetEnlargeThumbnailViewMode().PsApiLineCountControlIndex == 0)
                    {
                        // PSAPIデフォルト値
                        statusToggleChecked = true;
                    }
                    else
                    {
                        statusToggleChecked = this.GetToggleBtnLineCountStatus(drawArea);
                    }
                }
                else if (IsAutoDrawLine)
                {
                    // 自動描画の場合
                    statusToggleChecked = true;
                }
                else
                {
                    // 通常設定
                    statusToggleChecked = this.GetToggleBtnLineCountStatus(drawArea);
                }
                // The line style is applied to the figure before the request, so the control
                // already shows the status being sent.
                DrawGraphicsHelper.SetLineStyle(GetMacAddress(), drawArea, (DrawLineStyleT)GetLineStyle(statusToggleChecked));

                // changedDic holds this area's coordinate string, status value and direction,
                // keyed by their CGI parameter names.
                Dictionary<string, string> changedDic = GetDetFigValue(drawArea);

                // The progress window is opened on the UI dispatcher and closed in the finally
                // block below, even when the camera call throws.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Window owner = GetEnlargeThumbnailViewMode().EnlargeWindow;
                    ProgressWindowHelper.OpenProcessWindow(this, owner, CommonFunc.GetLanguageStr(60560));
                });

                string ret = string.Empty;

                try
                {
                await Task.Run(() =>
                {
                    // Runs off the UI thread; camera data is reloaded only after a successful
                    // write, so the comparison below reads fresh values.
                    ret = CameraModify(changedDic);

                    // 処理が成功した場合は、再取得情報
                    if (HttpHelper.IsResponseCode(ret))
                    {
                        ret = InitCameraJsonData(true);
                    }
                });
                }
                finally
                {
                    ProgressWindowHelper.CloseProcessWindow();
                }

                bool isSuccess;
                // On a failed write or reload the error is reported through UpdateInfoAction when
                // present, and nothing is redrawn.
                if (!HttpHelper.IsResponseCode(ret))
                {
                    isSuccess = false;
                    // 画面を情報を更新します。
                    if (UpdateInfoAction != null)
                    {
                        string retMsg = string.Empty;
                        retMsg = GetErrorMsg(ret, ref isSuccess);

                        UpdateInfoAction(retMsg, isSuccess);
                    }

                    // 失敗の場合は再表示しない
                    return;
                }

                isSuccess = true;

                // カメラに設定された値と送信した値を比較する
                string detFlg = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), DetFigDic[drawArea][0]);
                // If the reloaded coordinate string differs from the one sent, the result counts
                // as failed and the area is redrawn from the camera's value.
                if (!changedDic[CgiParamMgr.GetCgiParamModelByIndex(DetFigDic[drawArea][0]).SetParam].Equals(detFlg))
                {
                    isSuccess = false;

                    // 取得した値で再度描画リセット
                    CameraDataReDraw(drawArea);
                }
                else
                {
                    // 選択モードの場合は選択状態を再設定する
                    if (DrawGraphicsHelper.GetFigureDrawType(GetMacAddress()) == DrawLineTypeT.FigureDrawType_SelectGraphics)
                    {
                        // When the control is in selection mode, the selection is applied again
                        // after the send.
                        DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
                    }
                }

                // GetErrorMsg builds the message for the result and receives isSuccess by ref
                // before it is reported.
                string retMessage = GetErrorMsg(ret, ref isSuccess);

                UpdateInfoAction(retMessage, isSuccess);

                EnlargeThumbnailViewModel.IsSelected = false;
                ResetDeleteBtnEnabled();
                // The edited area's toggle is enabled, since the area now has a line.
                SetToggleBtnLineCountStatusEnabled(drawArea, true);

                if (isSuccess)
                {
                    //再描画
                    if (IsStepProcess)
                    {
                        // While step processing is on only area 1 is rebuilt, otherwise all eight;
                        // afterwards the draw type captured by DrawGraphicsEvent is set again.
                        this.SetKentiByAiLineCount(DrawAreaT.AreaId1, false);
                    }
                    else
                    {
                        this.SetKentiByAiLineCount(DrawAreaT.AreaId8, false);
                    }

                    DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), nowLineType);
                }



            }
            catch (Exception ex)
            {
                LogHelper.WriteLogError(ex, "SendAnyTimePostGraphics Error");
            }
            finally
            {
                // 自動描画フラグを解除する
                if (IsAutoDrawLine)
                {
                    // Cleared in finally, so an auto-drawn status applies to one send attempt
                    // only, whether it was skipped, failed or succeeded.
                    IsAutoDrawLine = false;
                }
            }
        }

        /// <summary>
        /// カメラから取得した値で再描画する
        /// </summary>
        /// <param name="area">エリア</param>
        private void CameraDataReDraw(DrawAreaT area)
        {
            // AreaIdMin is not a single area and is ignored.
            if (area == DrawAreaT.AreaIdMin)
            {
                return;
            }

            // グラフィック情報
            List<int[]> detFigInfo = this.GetDetFlgXYInfoForDrawGraphics(area);
            // The camera's stored string is parsed into the four-entry list and converted to the
            // control's position format for that one area.
            DrawGraphicsHelper.SetFigureDrawImagePos(GetMacAddress(), new List<DrawAreaT>() { area }, new List<string>() { DrawGraphicsHelper.EditPosByJson(detFigInfo, GetEnlargeThumbnailViewMode()) });
        }

        /// <summary>
        /// ポイント情報の定義
        /// </summary>
        /// <param name="drawArea">エリア</param>
        /// <returns>ポイント情報</returns>
        private Dictionary<string, string> GetDetFigValue(DrawAreaT drawArea)
        {
            Dictionary<string, string> changedDic = new Dictionary<string, string>();
            try
            {
                // レンダリング位置情報
                List<int[]> detFigInfo = DrawGraphicsHelper.GetFigureDrawImageEditPos(GetMacAddress(), (int)drawArea);

                //描画線のパラメータを設定する(始点・終点)
                StringBuilder detFlg = new StringBuilder();
                // Value layout: the literal "21", then start x, start y, end x and end y as
                // zero-padded four-digit numbers, so (120, 45) to (980, 600) becomes
                // "210120004509800600". GetPoint reads fixed 4-character fields, so coordinates
                // must stay within 0 to 9999 to round-trip.
                detFlg.Append("21");
                int index = ((int)drawArea - 1) * 2;
                // EditSendPosFigureDraw runs before CoordinateListInit is read at index and index
                // + 1.
                EditSendPosFigureDraw(index, drawArea);
                int startX = EnlargeThumbnailViewModel.CoordinateListInit[index][0];
                // The post-increment moves from the start entry to the end entry, so area 2 reads
                // indexes 2 and 3.
                int startY = EnlargeThumbnailViewModel.CoordinateListInit[index++][1];
                int endX = EnlargeThumbnailViewModel.CoordinateListInit[index][0];
                int endY = EnlargeThumbnailViewModel.CoordinateListInit[index][1];

                detFlg.Append(string.Format("{0:d4}", startX));
                detFlg.Append(string.Format("{0:d4}", startY));
                detFlg.Append(string.Format("{0:d4}", endX));
                detFlg.Append(string.Format("{0:d4}", endY));

                CgiReqT req = DetFigDic[drawArea][0];
                changedDic.Add(CgiParamMgr.GetCgiParamModelByIndex(req).SetParam, detFlg.ToString());

                // ラインの動作設定
                req = DetFigDic[drawArea][1];
                StatusT work;
                if (ToggleButtonChecked)
                {
                    // 詳細設定
                    if (GetEnlargeThumbnailViewMode().PsApiLineCountControlIndex == 0)
                    {
                        // PSAPIデフォルト値
                        work = StatusT.Status_1;
                    }
                    else
                    {
                        work = this.GetToggleBtnLineCountStatus(drawArea) ? StatusT.Status_1 : StatusT.Status_0;
                    }
                }
                else if (IsAutoDrawLine)
                {
                    // 自動描画の場合
                    work = StatusT.Status_1;
                }
                else
                {
                    // 通常設定
                    work = this.GetToggleBtnLineCountStatus(drawArea) ? StatusT.Status_1 : StatusT.Status_0;
                }



                // The status value is the Value attribute of StatusT.Status_1 or StatusT.Status_0.
                changedDic.Add(CgiParamMgr.GetCgiParamModelByIndex(req).SetParam, CommonResource.GetEnumAttributeByField(work).Value);

                // ラインの状態
                req = DetFigDic[drawArea][2];

                // The direction is the first number of the last entry in the control's edit
                // position list for this area.
                changedDic.Add(CgiParamMgr.GetCgiParamModelByIndex(req).SetParam, detFigInfo[detFigInfo.Count - 1][0].ToString());

                //---------------------------------------
            }
            catch (Exception ex)
            {
                // On failure the dictionary holds only the entries added before the exception.
                LogHelper.WriteLogError(ex, "GetDetFigValue Error drawArea=" + drawArea.ToString());
            }

            return changedDic;
        }

        /// <summary>
        /// ライン通過の詳細の値を取得する
        /// </summary>
        /// <param name="drawArea">エリア</param>
        /// <returns>[0]:設定値、[1]:選択キー</returns>
        private string[] GetDetFigLineValue(DrawAreaT drawArea)
        {

            // Both slots start empty, which is what an area outside 1 to 8 returns;
            // GetDrawLineType reads only slot 1, the key as text.
            string[] retVal = new string[2];


            retVal[0] = string.Empty;
            retVal[1] = string.Empty;

            switch (drawArea)
            {
                case DrawAreaT.AreaId1:
                    retVal[0] = CommonResource.GetEnumAttributeByField((LineInOutT)SelectedDetFig1Line.Key).Value;
                    retVal[1] = SelectedDetFig1Line.Key.ToString();
                    break;
                case DrawAreaT.AreaId2:
                    retVal[0] = CommonResource.GetEnumAttributeByField((LineInOutT)SelectedDetFig2Line.Key).Value;
                    retVal[1] = SelectedDetFig2Line.Key.ToString();
                    break;
                case DrawAreaT.AreaId3:
                    retVal[0] = CommonResource.GetEnumAttributeByField((LineInOutT)SelectedDetFig3Line.Key).Value;
                    retVal[1] = SelectedDetFig3Line.Key.ToString();
                    break;
                case DrawAreaT.AreaId4:
                    retVal[0] = CommonResource.GetEnumAttributeByField((LineInOutT)SelectedDetFig4Line.Key).Value;
                    retVal[1] = SelectedDetFig4Line.Key.ToString();
                    break;
                case DrawAreaT.AreaId5:
                    retVal[0] = CommonResource.GetEnumAttributeByField((LineInOutT)SelectedDetFig5Line.Key).Value;
                    retVal[1] = SelectedDetFig5Line.Key.ToString();
                    break;
                case DrawAreaT.AreaId6:
                    retVal[0] = CommonResource.GetEnumAttributeByField((LineInOutT)SelectedDetFig6Line.Key).Value;
                    retVal[1] = SelectedDetFig6Line.Key.ToString();
                    break;
                case DrawAreaT.AreaId7:
                    retVal[0] = CommonResource.GetEnumAttributeByField((LineInOutT)SelectedDetFig7Line.Key).Value;
                    retVal[1] = SelectedDetFig7Line.Key.ToString();
                    break;
                case DrawAreaT.AreaId8:
                    retVal[0] = CommonResource.GetEnumAttributeByField((LineInOutT)SelectedDetFig8Line.Key).Value;
                    retVal[1] = SelectedDetFig8Line.Key.ToString();
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// ライン動作設定のチェック状態を取得する
        /// </summary>
        /// <param name="drawArea">エリア</param>
        /// <param name="isPsApiDrawLine">設定された値を使用して、[ライン動作設定]の使用有無を決定します（true：PSAPIデフォルト値を使用、false：ITR統合機能設定値を使用）。</param>
        /// <returns>チェック状態</returns>
        private bool GetToggleBtnLineCountStatus(DrawAreaT drawArea, bool isPsApiDrawLine = false)
        {
            // Starts true, so with isPsApiDrawLine true, or for an area outside 1 to 8, the line
            // counts as on.
            bool result = true;

            if (!isPsApiDrawLine)
            {
                switch (drawArea)
                {
                    case DrawAreaT.AreaId1:
                        result = StatusToggleIsChecked;
                        break;
                    case DrawAreaT.AreaId2:
                        result = StatusToggleIsChecked2;
                        break;
                    case DrawAreaT.AreaId3:
                        result = StatusToggleIsChecked3;
                        break;
                    case DrawAreaT.AreaId4:
                        result = StatusToggleIsChecked4;
                        break;
                    case DrawAreaT.AreaId5:
                        result = StatusToggleIsChecked5;
                        break;
                    case DrawAreaT.AreaId6:
                        result = StatusToggleIsChecked6;
                        break;
                    case DrawAreaT.AreaId7:
                        result = StatusToggleIsChecked7;
                        break;
                    case DrawAreaT.AreaId8:
                        result = StatusToggleIsChecked8;
                        break;
                }
            }

            return result;
        }


        /// <summary>
        /// 角度を指定して線の方向を設定する
        /// </summary>
        /// <param name="angleOfLine">ラインの角度</param>
        public void SetDrawLineDirection(double angleOfLine)
        {
            // The angle is kept for AutoDrawLine, and the direction takes effect at the next
            // DrawWriteLine.
            degree = angleOfLine;
            DrawLineDirection = GetDrawLineDirectionByDegree(angleOfLine);
        }

        #endregion
    }
}
