/*
 * A base WPF control wraps a ComboBox for one camera setting: it fills the box with choices,
 * selects the value the camera holds, and turns the user's choice back into the string sent to the
 * camera. Subclasses supply the actual ComboBox, tooltip text block and image label through
 * abstract getters, and every path here reaches the box only through those getters. Display sends
 * a control with a known CgiReq to ComboBoxDisplayProcess, which switches on CgiReq to get title,
 * tooltip, items and value, then hands all of them to SetComboBoxDisplayValue. Selection changes
 * flow through comboBox_SelectionChanged into SelectedItem or SelectedComboBoxItem and may trigger
 * RealTimeExecute. On the write side, GetDispValue, IsNotSetToCamera, GetStringToCameraValue and
 * GetOtherCgiParam read that selection back, and static tables map external-app numbers to
 * schedule requests and notice area requests to their on/off requests.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using MaterialDesignThemes.Wpf;

using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using System.Linq;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// Holds no ComboBox of its own; all selection state lives in the box returned by
    /// GetComboBoxControl, which is fetched again on each access rather than cached, while the
    /// dependency properties below only push values into that box or mirror what the selection
    /// handler saw.
    /// </summary>
    public abstract class ComboBoxBase : ElementBase
    {
        /// <summary>
        /// Defaults to -1, the WPF Selector value for no selection; the callback copies the value
        /// one way into the inner ComboBox and nothing in this class writes it back when the user
        /// changes the selection.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register(
                "SelectedIndex",
                typeof(int),
                typeof(ComboBoxBase),
                new PropertyMetadata(-1, SelectedIndexCallBack));

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        private static void SelectedIndexCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (ComboBoxBase) d;
            // Setting the inner ComboBox's index raises its SelectionChanged, so when
            // comboBox_SelectionChanged is attached, assigning this property can run the same
            // real-time command path as a user click.
            o.GetComboBoxControl().SelectedIndex = o.SelectedIndex;
        }

        /// <summary>
        /// A plain key-to-text dictionary used only when the control has no CgiReq; any change
        /// reruns Display with only the item-source flag, which for a known CgiReq instead rebuilds
        /// the whole box from camera data.
        /// </summary>
        public static readonly DependencyProperty ComboBoxItemSourceProperty =
            DependencyProperty.Register(
                "ComboBoxItemSource",
                typeof(Dictionary<int, string>),
                typeof(ComboBoxBase),
                new PropertyMetadata(null, SetComboBoxItemSourceByVM));

        public Dictionary<int, string> ComboBoxItemSource
        {
            get { return (Dictionary<int, string>) GetValue(ComboBoxItemSourceProperty); }
            set { SetValue(ComboBoxItemSourceProperty, value); }
        }

        /// <summary>
        /// 初始化ComboBox.ItemsSource属性
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetComboBoxItemSourceByVM(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ComboBoxBase) d).Display(false, true, false);
        }

        /// <summary>
        /// Works as a trigger rather than a stored setting: every change, true to false as well as
        /// false to true, reselects the first item through the callback.
        /// </summary>
        public static readonly DependencyProperty InitDefalutSelectedItemFlagProperty =
            DependencyProperty.Register(
                "InitDefalutSelectedItemFlag",
                typeof(bool),
                typeof(ComboBoxBase),
                new PropertyMetadata(false, InitDefalutSelectedItemFlagCallBack));

        public bool InitDefalutSelectedItemFlag
        {
            get { return (bool)GetValue(InitDefalutSelectedItemFlagProperty); }
            set { SetValue(InitDefalutSelectedItemFlagProperty, value); }
        }

        private static void InitDefalutSelectedItemFlagCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (ComboBoxBase)d;
            // Moving to -1 first guarantees a real change, so assigning 0 afterwards raises
            // SelectionChanged even when index 0 was already selected; for example with item 0
            // shown, a bare assignment of 0 would change nothing and no handler would run.
            o.GetComboBoxControl().SelectedIndex = -1;
            o.GetComboBoxControl().SelectedIndex = 0;
        }

        /// <summary>
        /// Mirrors the last key/text pair the selection handler accepted; it stays null until a
        /// KeyValuePair item is chosen and is read by IsNotSetToCamera, IsWhiteBlanceAwc and the
        /// installid display branch.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(
                "SelectedItem",
                typeof(KeyValuePair<int, string>?),
                typeof(ComboBoxBase),
                new PropertyMetadata(null));

        public KeyValuePair<int, string>? SelectedItem
        {
            get { return (KeyValuePair<int, string>?)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Set instead of SelectedItem when the box's items are ComboBoxItem objects, so the two
        /// properties describe different kinds of item source and only one is updated per change.
        /// </summary>
        public static readonly DependencyProperty SelectedComboBoxItemProperty =
            DependencyProperty.Register(
                "SelectedComboBoxItem",
                typeof(ComboBoxItem),
                typeof(ComboBoxBase),
                new PropertyMetadata(null));

        public ComboBoxItem SelectedComboBoxItem
        {
            get { return (ComboBoxItem)GetValue(SelectedComboBoxItemProperty); }
            set { SetValue(SelectedComboBoxItemProperty, value); }
        }

        /// <summary>
        /// Collapsed by default and recomputed at the end of every SetComboBoxDisplayValue call
        /// from IsWhiteBlanceAwc, so it reflects the selection as of the last refresh, not live
        /// user changes.
        /// </summary>
        public static readonly DependencyProperty SettingVisibilityProperty =
            DependencyProperty.Register(
                "SettingVisibility",
                typeof(Visibility),
                typeof(ComboBoxBase),
                new PropertyMetadata(Visibility.Collapsed));

        public Visibility SettingVisibility
        {
            get { return (Visibility)GetValue(SettingVisibilityProperty); }
            set { SetValue(SettingVisibilityProperty, value); }
        }

        /// <summary>
        /// Handles selection on the inner ComboBox; only the first added item is looked at, so a
        /// change that adds several items is treated as if just the first were chosen.
        /// </summary>
        public void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A change with no added item, such as the selection being cleared, is ignored
                // entirely and keeps the previous SelectedItem.
                if (e.AddedItems.Count > 0)
                {                    
                    if (e.AddedItems[0] is KeyValuePair<int, string>)
                    {
                        KeyValuePair<int, string> val = (KeyValuePair<int, string>)e.AddedItems[0];
                        // The confirmation below applies only to the Auto_adjust request while
                        // real-time commands are active, and only when key 1 is chosen on a camera
                        // model that reports IsNextMultiCamera and whose image is rotated 90 or
                        // 270 degrees for this MacAddress.
                        if (this.CgiReq == CgiReqT.Auto_adjust && IsRealTimeCmdExecute)
                        {
                            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera() && val.Key == 1)
                            {
                                if (CameraInfo.Instance.IsImageRotate90And270(MacAddress))
                                {
                                    // On Cancel the handler is detached before resetting the index
                                    // to 0 and reattached afterwards, so the revert does not
                                    // re-enter this method, show the dialog again or run the
                                    // real-time command; SelectedItem keeps its earlier value
                                    // because the method returns before the assignment below.
                                    if (CommonFunc.ShowMessageWindow(GetEnlargeThumbnailViewModel().EnlargeWindow, new List<object>(LanConsts.ImageRotateBy_ViqsSmartCodingChanged), MessageBoxButton.OKCancel, MessageIconT.Info) == MessageBoxResult.Cancel)
                                    {
                                        ((ComboBox)sender).SelectionChanged -= comboBox_SelectionChanged;
                                        ((ComboBox)sender).SelectedIndex = 0;
                                        ((ComboBox)sender).SelectionChanged += comboBox_SelectionChanged;
                                        return;
                                    }
                                }
                            }
                        }
                        // Reached for every KeyValuePair item once the confirmation, if any, was
                        // accepted.
                        SelectedItem = (KeyValuePair<int, string>) e.AddedItems[0];
                    }
                    else if (e.AddedItems[0] is ComboBoxItem)
                    {
                        // ComboBoxItem sources leave SelectedItem unchanged, so code that reads
                        // SelectedItem sees the value from the last KeyValuePair selection.
                        SelectedComboBoxItem = (ComboBoxItem) e.AddedItems[0];
                    }
                    else
                    {
                        // Any other item type clears SelectedItem, so later checks that depend on
                        // a key, such as IsWhiteBlanceAwc, report false.
                        SelectedItem = null;
                    }

                    // For the AI VMD area setting page with a known CgiReq, the selected key is
                    // read as a DirectionSetupT and its attribute value is stored in ExpandRAMData
                    // under this MacAddress and the request's GetParam name, so the chosen
                    // direction is recorded as soon as it is picked.
                    if ((!string.IsNullOrEmpty(ViewType)) && ViewType.Equals("SettingPage_AI_VMDArea") && CgiReq != CgiReqT.UNKNOWN)
                    {
                        ExpandRAMData.Instance.SetExpandRAMDataValue(MacAddress, CgiParamMgr.GetCgiParamModelByIndex(CgiReq).GetParam, CommonResource.GetEnumAttributeByField((DirectionSetupT)SelectedItem.Value.Key).Value);
                    }

                    // Runs the real-time command only when one is assigned; without it a selection
                    // only updates the mirrored properties and waits for a normal save.
                    if (RealTimeCommand != null)
                    {
                        RealTimeExecute(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failure part-way leaves any
                // assignments already made, such as SelectedItem, in place.
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Defaults to the empty string; the callback copies each new value into the subclass's
        /// tooltip text block.
        /// </summary>
        public static readonly DependencyProperty TipTextProperty =
            DependencyProperty.Register(
                "TipText",
                typeof(string),
                typeof(ComboBoxBase),
                new PropertyMetadata(string.Empty, SetTipText));

        public string TipText
        {
            get { return (string) GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }

        /// <summary>
        /// 初始化ToolTip文本内容
        /// </summary>
        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var o = (ComboBoxBase)d;
            // A subclass without a tooltip text block returns null, and the text is then only kept
            // in the property.
            TextBlock tb = o.GetToolTipTextControl();
            if (tb != null)
            {
                tb.Text = o.TipText;
            }
        }

        /// <summary>
        /// Every display and value-reading path calls this again instead of caching the result, so
        /// it must keep returning the box the user interacts with.
        /// </summary>
        public abstract ComboBox GetComboBoxControl();

        public abstract TextBlock GetToolTipTextControl();

        public abstract Label GetToolTipImageControl();

        public abstract bool IsTitleExistsComboBox();
        /// <summary>
        /// Camera detect and ActionSchedule 
        /// </summary>
        public Action ItemSourceLoadComplatedCommand;

        /// <summary>
        /// Changing the selected function rewrites CgiReq for action-schedule controls, which
        /// decides which camera parameter a later Display reads and a later save writes.
        /// </summary>
        public static readonly DependencyProperty SelectedFuncIdProperty =
            DependencyProperty.Register(
                "SelectedFuncId",
                typeof(FunctionIDT?),
                typeof(ComboBoxBase),
                new PropertyMetadata(null, ActionScheduleSelectedFuncIdChanged));

        public FunctionIDT? SelectedFuncId
        {
            get { return (FunctionIDT?)GetValue(SelectedFuncIdProperty); }
            set { SetValue(SelectedFuncIdProperty, value); }
        }

        private static void ActionScheduleSelectedFuncIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Finds the table that contains the current CgiReq and swaps in that table's entry for
            // the external app the function belongs to, keeping the time and schedule slot.
            // Example: CgiReq EXT1_TIME2_SCHE3_MODE and a function whose app index is ExtAppNo4
            // match Time2Sche3 and yield EXT4_TIME2_SCHE3_MODE. A null function or a CgiReq found
            // in no table leaves CgiReq unchanged.
            CameraInfoModel cameraModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            var o = (ComboBoxBase)d;
            if (o.SelectedFuncId.HasValue)
            {
                foreach (var list in TimeSche)
                {
                    if (list.Values.Contains(o.CgiReq))
                    {
                        o.CgiReq = list[cameraModel.GetExtAppIndexByFuncId(o.SelectedFuncId.Value, true)];
                        // Stops at the first match; each request appears in only one table, so
                        // list order does not change the outcome.
                        break;
                    }
                }
            }
        }

        #region Display(bool isHint, bool isItemSource)

        /// <summary>
        /// ComboBox画面表示
        /// </summary>
        /// <param name="isHint">是否显示HintTitle</param>
        /// <param name="isItemSource">是否初始化ItemSource</param>
        public override void Display(bool isHint, bool isItemSource, bool isContent)
        {
            // The flags only matter when CgiReq is UNKNOWN: a known request always rebuilds from
            // camera data, otherwise isHint wins over isItemSource, and the item-source branch
            // does nothing while ComboBoxItemSource is null.
            try
            {
                ComboBox cb = GetComboBoxControl();
                if (CgiReq != CgiReqT.UNKNOWN)
                {
                    ComboBoxDisplayProcess();
                }
                else if (isHint)
                {
                    // The hint is the localized string looked up by HintLanguageId, placed on the
                    // box through the MaterialDesign HintAssist attached property.
                    cb.SetValue(HintAssist.HintProperty, CommonFunc.GetLanguageStr(HintLanguageId));
                }
                else if (isItemSource && ComboBoxItemSource != null)
                {
                    // The dictionary becomes the item source directly; ValueByCamera is reset to 0
                    // and the box is asked to select value 0, so the starting choice does not
                    // depend on any earlier camera value.
                    cb.ItemsSource = ComboBoxItemSource;
                    ValueByCamera = 0;
                    cb.SelectedValue = ValueByCamera;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Each case fills the same five values: camera value, item list, title, tooltip and
        /// whether selection is by item or by value; the cases differ only in which DisplayProcess
        /// builder they call and which extra inputs it gets.
        /// </summary>
        private void ComboBoxDisplayProcess()
        {
            try
            {
                object valueByCamera;
                System.Collections.IEnumerable dictionaries;
                string title;
                string toolTip;
                bool selectedItem;
                switch (CgiReq)
                {
                    case CgiReqT.Time_display:
                        // Passes IsTimeDisplayOnOff so the builder can produce the on/off form of
                        // the list when the control's Tag says off.
                        DisplayProcess.GetComboBoxDisplayForTimeDisplay(MacAddress, CgiParamModel,
                            GetCameraSettingValue, IsTimeDisplayOnOff(), out valueByCamera, out dictionaries,
                            out title, out toolTip, out selectedItem);
                        break;
                    case CgiReqT.Overlay:
                        // Overlay choices depend on the OSD size setting: with one of the three
                        // sizes accepted by IsOverlayEnabled the generic list is used, otherwise
                        // the off variant is shown and the whole control is disabled.
                        bool enable = IsOverlayEnabled();
                        if (enable)
                        {
                            DisplayProcess.GetDefTitleAndSource(MacAddress, CgiParamModel, GetCameraSettingValue,
                                out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        }
                        else
                        {
                            DisplayProcess.GetComboBoxDisplayForOverlayOff(MacAddress, CgiParamModel,
                                out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        }
                        this.IsEnabled = enable;
                        break;
                    case CgiReqT.Audio_sens:
                        DisplayProcess.GetComboBoxDisplayForAudioSens(MacAddress, CgiParamModel, GetCameraSettingValue,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    case CgiReqT.Black_white:
                        DisplayProcess.GetComboBoxDisplayForBlackWhite(MacAddress, CgiParamModel,GetCameraSettingValue,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    case CgiReqT.Alc_elc:
                        DisplayProcess.GetComboBoxDisplayForAlcElc(MacAddress, CgiParamModel, GetCameraSettingValue,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    case CgiReqT.Scene_File_Read:
                        DisplayProcess.GetComboBoxDisplayForSceneFile(MacAddress, CgiParamModel, GetCameraSettingValue,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    // The five schedule function requests use their own builder, which gets no
                    // camera-value getter; SetComboBoxDisplayValue also tags these boxes with
                    // ViewTabId.
                    case CgiReqT.SCHEFUNC1:
                    case CgiReqT.SCHEFUNC2:
                    case CgiReqT.SCHEFUNC3:
                    case CgiReqT.SCHEFUNC4:
                    case CgiReqT.SCHEFUNC5:
                        DisplayProcess.GetComboBoxDisplayForSchedule(MacAddress, CgiParamModel,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    case CgiReqT.AIN_CH1:
                    case CgiReqT.AIN_CH2:
                    case CgiReqT.AIN_CH3:
                    case CgiReqT.ACMD_CH:
                        DisplayProcess.GetComboBoxDisplayForAlarmCameraId(MacAddress, CgiParamModel, GetCameraSettingValue,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    // All 48 notice area-number requests share one builder; the same set keys
                    // AreaNo2VmdOnOff, which drives the value handling in SetComboBoxDisplayValue
                    // and the check in IsSpecialCheck.
                    case CgiReqT.Notice1_areano:
                    case CgiReqT.Notice2_areano:
                    case CgiReqT.Notice3_areano:
                    case CgiReqT.Notice4_areano:
                    case CgiReqT.Notice5_areano:
                    case CgiReqT.Notice6_areano:
                    case CgiReqT.Notice7_areano:
                    case CgiReqT.Notice8_areano:
                    case CgiReqT.Notice9_areano:
                    case CgiReqT.Notice10_areano:
                    case CgiReqT.Notice11_areano:
                    case CgiReqT.Notice12_areano:
                    case CgiReqT.Notice13_areano:
                    case CgiReqT.Notice14_areano:
                    case CgiReqT.Notice15_areano:
                    case CgiReqT.Notice16_areano:
                    case CgiReqT.Notice17_areano:
                    case CgiReqT.Notice18_areano:
                    case CgiReqT.Notice19_areano:
                    case CgiReqT.Notice20_areano:
                    case CgiReqT.Notice21_areano:
                    case CgiReqT.Notice22_areano:
                    case CgiReqT.Notice23_areano:
                    case CgiReqT.Notice24_areano:
                    case CgiReqT.Notice25_areano:
                    case CgiReqT.Notice26_areano:
                    case CgiReqT.Notice27_areano:
                    case CgiReqT.Notice28_areano:
                    case CgiReqT.Notice29_areano:
                    case CgiReqT.Notice30_areano:
                    case CgiReqT.Notice31_areano:
                    case CgiReqT.Notice32_areano:
                    case CgiReqT.Notice33_areano:
                    case CgiReqT.Notice34_areano:
                    case CgiReqT.Notice35_areano:
                    case CgiReqT.Notice36_areano:
                    case CgiReqT.Notice37_areano:
                    case CgiReqT.Notice38_areano:
                    case CgiReqT.Notice39_areano:
                    case CgiReqT.Notice40_areano:
                    case CgiReqT.Notice41_areano:
                    case CgiReqT.Notice42_areano:
                    case CgiReqT.Notice43_areano:
                    case CgiReqT.Notice44_areano:
                    case CgiReqT.Notice45_areano:
                    case CgiReqT.Notice46_areano:
                    case CgiReqT.Notice47_areano:
                    case CgiReqT.Notice48_areano:
                        DisplayProcess.GetComboBoxDisplayForNoticeAreano(MacAddress, CgiParamModel, GetCameraSettingValue,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    case CgiReqT.Notice1_orgvmdcamID:
                    case CgiReqT.Notice2_orgvmdcamID:
                    case CgiReqT.Notice3_orgvmdcamID:
                    case CgiReqT.Notice4_orgvmdcamID:
                    case CgiReqT.Notice5_orgvmdcamID:
                    case CgiReqT.Notice6_orgvmdcamID:
                    case CgiReqT.Notice7_orgvmdcamID:
                    case CgiReqT.Notice8_orgvmdcamID:
                    case CgiReqT.Notice9_orgvmdcamID:
                    case CgiReqT.Notice10_orgvmdcamID:
                    case CgiReqT.Notice11_orgvmdcamID:
                    case CgiReqT.Notice12_orgvmdcamID:
                    case CgiReqT.Notice13_orgvmdcamID:
                    case CgiReqT.Notice14_orgvmdcamID:
                    case CgiReqT.Notice15_orgvmdcamID:
                    case CgiReqT.Notice16_orgvmdcamID:
                    case CgiReqT.Notice17_orgvmdcamID:
                    case CgiReqT.Notice18_orgvmdcamID:
                    case CgiReqT.Notice19_orgvmdcamID:
                    case CgiReqT.Notice20_orgvmdcamID:
                    case CgiReqT.Notice21_orgvmdcamID:
                    case CgiReqT.Notice22_orgvmdcamID:
                    case CgiReqT.Notice23_orgvmdcamID:
                    case CgiReqT.Notice24_orgvmdcamID:
                    case CgiReqT.Notice25_orgvmdcamID:
                    case CgiReqT.Notice26_orgvmdcamID:
                    case CgiReqT.Notice27_orgvmdcamID:
                    case CgiReqT.Notice28_orgvmdcamID:
                    case CgiReqT.Notice29_orgvmdcamID:
                    case CgiReqT.Notice30_orgvmdcamID:
                    case CgiReqT.Notice31_orgvmdcamID:
                    case CgiReqT.Notice32_orgvmdcamID:
                    case CgiReqT.Notice33_orgvmdcamID:
                    case CgiReqT.Notice34_orgvmdcamID:
                    case CgiReqT.Notice35_orgvmdcamID:
                    case CgiReqT.Notice36_orgvmdcamID:
                    case CgiReqT.Notice37_orgvmdcamID:
                    case CgiReqT.Notice38_orgvmdcamID:
                    case CgiReqT.Notice39_orgvmdcamID:
                    case CgiReqT.Notice40_orgvmdcamID:
                    case CgiReqT.Notice41_orgvmdcamID:
                    case CgiReqT.Notice42_orgvmdcamID:
                    case CgiReqT.Notice43_orgvmdcamID:
                    case CgiReqT.Notice44_orgvmdcamID:
                    case CgiReqT.Notice45_orgvmdcamID:
                    case CgiReqT.Notice46_orgvmdcamID:
                    case CgiReqT.Notice47_orgvmdcamID:
                    case CgiReqT.Notice48_orgvmdcamID:
                        DisplayProcess.GetComboBoxDisplayForNoticeCameraId(MacAddress, CgiParamModel, GetCameraSettingValue,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    // Schedule-1 mode requests pass SelectedFuncId.Value, so SelectedFuncId must
                    // be set before Display; reading Value of a null one throws, the catch below
                    // logs it and the box is left unfilled.
                    case CgiReqT.EXT1_TIME1_SCHE1_MODE:
                    case CgiReqT.EXT1_TIME2_SCHE1_MODE:
                    case CgiReqT.EXT2_TIME1_SCHE1_MODE:
                    case CgiReqT.EXT2_TIME2_SCHE1_MODE:
                    case CgiReqT.EXT3_TIME1_SCHE1_MODE:
                    case CgiReqT.EXT3_TIME2_SCHE1_MODE:
                    case CgiReqT.EXT4_TIME1_SCHE1_MODE:
                    case CgiReqT.EXT4_TIME2_SCHE1_MODE:
                    case CgiReqT.EXT5_TIME1_SCHE1_MODE:
                    case CgiReqT.EXT5_TIME2_SCHE1_MODE:
                        DisplayProcess.GetComboBoxDisplayForExtActionSchedule(MacAddress, CgiParamModel, GetCameraSettingValue, SelectedFuncId.Value,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    // Schedule slots 2 to 6 for both time blocks and all five apps call the same
                    // builder with the same arguments as the slot-1 group above.
                    case CgiReqT.EXT1_TIME1_SCHE2_MODE:
                    case CgiReqT.EXT1_TIME1_SCHE3_MODE:
                    case CgiReqT.EXT1_TIME1_SCHE4_MODE:
                    case CgiReqT.EXT1_TIME1_SCHE5_MODE:
                    case CgiReqT.EXT1_TIME1_SCHE6_MODE:

                    case CgiReqT.EXT1_TIME2_SCHE2_MODE:
                    case CgiReqT.EXT1_TIME2_SCHE3_MODE:
                    case CgiReqT.EXT1_TIME2_SCHE4_MODE:
                    case CgiReqT.EXT1_TIME2_SCHE5_MODE:
                    case CgiReqT.EXT1_TIME2_SCHE6_MODE:

                    case CgiReqT.EXT2_TIME1_SCHE2_MODE:
                    case CgiReqT.EXT2_TIME1_SCHE3_MODE:
                    case CgiReqT.EXT2_TIME1_SCHE4_MODE:
                    case CgiReqT.EXT2_TIME1_SCHE5_MODE:
                    case CgiReqT.EXT2_TIME1_SCHE6_MODE:

                    case CgiReqT.EXT2_TIME2_SCHE2_MODE:
                    case CgiReqT.EXT2_TIME2_SCHE3_MODE:
                    case CgiReqT.EXT2_TIME2_SCHE4_MODE:
                    case CgiReqT.EXT2_TIME2_SCHE5_MODE:
                    case CgiReqT.EXT2_TIME2_SCHE6_MODE:

                    case CgiReqT.EXT3_TIME1_SCHE2_MODE:
                    case CgiReqT.EXT3_TIME1_SCHE3_MODE:
                    case CgiReqT.EXT3_TIME1_SCHE4_MODE:
                    case CgiReqT.EXT3_TIME1_SCHE5_MODE:
                    case CgiReqT.EXT3_TIME1_SCHE6_MODE:

                    case CgiReqT.EXT3_TIME2_SCHE2_MODE:
                    case CgiReqT.EXT3_TIME2_SCHE3_MODE:
                    case CgiReqT.EXT3_TIME2_SCHE4_MODE:
                    case CgiReqT.EXT3_TIME2_SCHE5_MODE:
                    case CgiReqT.EXT3_TIME2_SCHE6_MODE:

                    case CgiReqT.EXT4_TIME1_SCHE2_MODE:
                    case CgiReqT.EXT4_TIME1_SCHE3_MODE:
                    case CgiReqT.EXT4_TIME1_SCHE4_MODE:
                    case CgiReqT.EXT4_TIME1_SCHE5_MODE:
                    case CgiReqT.EXT4_TIME1_SCHE6_MODE:

                    case CgiReqT.EXT4_TIME2_SCHE2_MODE:
                    case CgiReqT.EXT4_TIME2_SCHE3_MODE:
                    case CgiReqT.EXT4_TIME2_SCHE4_MODE:
                    case CgiReqT.EXT4_TIME2_SCHE5_MODE:
                    case CgiReqT.EXT4_TIME2_SCHE6_MODE:

                    case CgiReqT.EXT5_TIME1_SCHE2_MODE:
                    case CgiReqT.EXT5_TIME1_SCHE3_MODE:
                    case CgiReqT.EXT5_TIME1_SCHE4_MODE:
                    case CgiReqT.EXT5_TIME1_SCHE5_MODE:
                    case CgiReqT.EXT5_TIME1_SCHE6_MODE:

                    case CgiReqT.EXT5_TIME2_SCHE2_MODE:
                    case CgiReqT.EXT5_TIME2_SCHE3_MODE:
                    case CgiReqT.EXT5_TIME2_SCHE4_MODE:
                    case CgiReqT.EXT5_TIME2_SCHE5_MODE:
                    case CgiReqT.EXT5_TIME2_SCHE6_MODE:
                        DisplayProcess.GetComboBoxDisplayForExtActionSchedule(MacAddress, CgiParamModel, GetCameraSettingValue, SelectedFuncId.Value,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    // The installid list receives the current SelectedItem rather than a
                    // camera-value getter.
                    case CgiReqT.installid:
                        DisplayProcess.GetComboBoxDisplayForExtSchedule(MacAddress, CgiParamModel, SelectedItem,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    // The plain and adam_cgi direction requests for figures 1 to 8 share one
                    // builder; the 360-degree variants below use another.
                    case CgiReqT.Det_fig1_direction:
                    case CgiReqT.Det_fig2_direction:
                    case CgiReqT.Det_fig3_direction:
                    case CgiReqT.Det_fig4_direction:
                    case CgiReqT.Det_fig5_direction:
                    case CgiReqT.Det_fig6_direction:
                    case CgiReqT.Det_fig7_direction:
                    case CgiReqT.Det_fig8_direction:
                    case CgiReqT.adam_cgi_Det_fig1_direction:
                    case CgiReqT.adam_cgi_Det_fig2_direction:
                    case CgiReqT.adam_cgi_Det_fig3_direction:
                    case CgiReqT.adam_cgi_Det_fig4_direction:
                    case CgiReqT.adam_cgi_Det_fig5_direction:
                    case CgiReqT.adam_cgi_Det_fig6_direction:
                    case CgiReqT.adam_cgi_Det_fig7_direction:
                    case CgiReqT.adam_cgi_Det_fig8_direction:
                        DisplayProcess.GetDetFigDirection(MacAddress, CgiParamModel, out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    case CgiReqT.Det_fig1_line_360Degree:
                    case CgiReqT.Det_fig2_line_360Degree:
                    case CgiReqT.Det_fig3_line_360Degree:
                    case CgiReqT.Det_fig4_line_360Degree:
                    case CgiReqT.Det_fig5_line_360Degree:
                    case CgiReqT.Det_fig6_line_360Degree:
                    case CgiReqT.Det_fig7_line_360Degree:
                    case CgiReqT.Det_fig8_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig1_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig2_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig3_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig4_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig5_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig6_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig7_line_360Degree:
                    case CgiReqT.adam_cgi_Det_fig8_line_360Degree:
                        DisplayProcess.GetDetFigDirection360Degree(MacAddress, CgiParamModel, out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    case CgiReqT.bs_interval_face:
                        DisplayProcess.GetComboBoxDisplayForExtBsIntervalFace(MacAddress, CgiParamModel, GetCameraSettingValue,
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                    // Any request not listed falls back to the generic title and source builder,
                    // the same one enabled Overlay uses.
                    default:
                        DisplayProcess.GetDefTitleAndSource(MacAddress, CgiParamModel, GetCameraSettingValue, 
                            out valueByCamera, out dictionaries, out title, out toolTip, out selectedItem);
                        break;
                }
                // The single point where the built values reach the box, so every case above gets
                // the same value normalization and selection order.
                SetComboBoxDisplayValue(title, toolTip, selectedItem, dictionaries, valueByCamera);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Order matters here: tooltip, hint and item source are set first, the camera value is
        /// normalized next, the load callback runs, and only then is the selection made, so the
        /// selection can find its item in the new source.
        /// </summary>
        private void SetComboBoxDisplayValue(string titleTxt, string toolTipTxt, bool isSelectItem, IEnumerable dic, object valueByCamera)
        {
            try
            {
                TextBlock tb = GetToolTipTextControl();
                if (tb != null)
                {
                    tb.SetValue(TextBlock.TextProperty, toolTipTxt);
                }
                ComboBox cb = GetComboBoxControl();
                cb.SetValue(HintAssist.HintProperty, titleTxt);
                cb.SetValue(ItemsControl.ItemsSourceProperty, dic);
                // Missing camera values are read as 0: null, an empty string and the text "Not
                // support" become "0", and any string is then converted with ToInt(0), so for
                // example null ends up as 0 and "2" as 2.
                if (valueByCamera == null || string.IsNullOrEmpty(valueByCamera.ToString()) || 
                    valueByCamera.ToString().Equals("Not support"))
                {
                    valueByCamera = "0";
                }
                if (valueByCamera is string)
                {
                    valueByCamera = ((string)valueByCamera).ToInt(0);
                }
                // Stores the normalized value, before the notice and time-display remapping below;
                // GetDispValue and IsNotSetToCamera later compare this stored value with 0.
                ValueByCamera = valueByCamera;
                // Runs after the new items and ValueByCamera are in place but before the selection
                // is set, so the callback sees the fresh list with nothing selected from it yet.
                if (ItemSourceLoadComplatedCommand != null)
                {
                    ItemSourceLoadComplatedCommand();
                }
                // Item-based selection clears SelectedItem, SelectedValuePath and
                // DisplayMemberPath first, then selects the value object itself, so the value must
                // equal one of the source's elements to be selected.
                if (isSelectItem)
                {
                    cb.SetValue(Selector.SelectedItemProperty, null);
                    cb.SetValue(Selector.SelectedValuePathProperty, null);
                    cb.SetValue(ItemsControl.DisplayMemberPathProperty, null);
                    cb.SetValue(Selector.SelectedItemProperty, valueByCamera);
                }
                else
                {
                    // For notice area requests the match uses each item's Value member, and a
                    // camera value of 0 is shown as 1.
                    if (IsNoticeAreaNo())
                    {
                        cb.SetValue(Selector.SelectedValuePathProperty, "Value");
                        if (valueByCamera.ToString().Equals("0"))
                        {
                            valueByCamera = "1";
                        }
                    }
                    if (IsScheduleComboBox())
                    {
                        // Schedule boxes carry ViewTabId in their Tag; nothing in this class reads
                        // it back.
                        cb.SetValue(FrameworkElement.TagProperty, ViewTabId);
                    }
                    if (this.CgiReq == CgiReqT.Time_display)
                    {
                        // Applies the time-display remapping only to the shown selection;
                        // ValueByCamera keeps the camera's own number.
                        valueByCamera = GetTimeDisplayValueByCamera(valueByCamera);
                    }
                    // Clearing to null before setting the real value forces a change, so
                    // SelectionChanged fires and the mirrored properties refresh even when the
                    // value is the same as before the refresh, for example 2 again after
                    // reloading.
                    cb.SetValue(Selector.SelectedValueProperty, null);
                    cb.SetValue(Selector.SelectedValueProperty, valueByCamera);
                }
                // Visible only while this is the Whitebalance control and the selected key is 0;
                // every other request keeps the settings area collapsed.
                SettingVisibility = IsWhiteBlanceAwc() ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// True for the five SCHEFUNC requests only, the same set that the display switch sends to
        /// the schedule builder.
        /// </summary>
        private bool IsScheduleComboBox()
        {
            return (CgiReq == CgiReqT.SCHEFUNC1 || CgiReq == CgiReqT.SCHEFUNC2 || CgiReq == CgiReqT.SCHEFUNC3 ||
                    CgiReq == CgiReqT.SCHEFUNC4 || CgiReq == CgiReqT.SCHEFUNC5);
        }

        /// <summary>
        /// 获取【Time_display】是不支持"1-minute only"的摄像机，将摄像机返回的值，转化相应画面值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private object GetTimeDisplayValueByCamera(object value)
        {
            // Only int values are remapped; anything else is returned unchanged. In on/off mode 0
            // stays 0 and every other number becomes 1, so camera 3 shows as 1. Otherwise 0
            // becomes 2 and other numbers are kept, so 0 shows as 2 and 1 stays 1.
            object resValue = value;
            if (resValue is int)
            {
                if (IsTimeDisplayOnOff())
                {
                    resValue = ((int)resValue) == 0 ? 0 : 1;
                }
                else
                {
                    resValue = ((int)resValue) == 0 ? 2 : ((int)resValue);
                }
            }
            return resValue;
        }

        private bool IsTimeDisplayOnOff()
        {
            // Reads the mode from the control's Tag text: a null Tag or text that does not parse
            // as TimeDispT gives false, and only off gives true. Enum.TryParse also accepts
            // numeric text, so a Tag holding the number of off counts as well.
            TimeDispT dispT;
            return Tag != null && Enum.TryParse(Tag.ToString(), out dispT) && dispT == TimeDispT.off; 
        }
        #endregion

        #region GetValue

        public override object GetDispValue()
        {
            // In Time_display on/off mode a shown 1 stands for any non-zero camera mode, so when
            // the camera already holds one, that raw value is returned instead of 1. Example:
            // camera 3, box on 1, returns 3; camera 0, user picks 1, returns 1. The check compares
            // with a boxed int 1.
            if (CgiReq == CgiReqT.Time_display && IsTimeDisplayOnOff() && GetComboBoxControl().SelectedValue != null && GetComboBoxControl().SelectedValue.Equals(1) && !0.Equals(ValueByCamera))
            {
                return ValueByCamera;
            }
            return GetComboBoxControl().SelectedValue;
        }

        public override bool IsNotSetToCamera()
        {
            // Every request other than Time_display is always written.
            bool notSet = false;
            if (CgiReq == CgiReqT.Time_display)
            {
                if (IsTimeDisplayOnOff())
                {
                    // Time_display is not written when the on/off control stays on key 1 while
                    // the camera holds a non-zero mode, which keeps that mode. Without on/off
                    // mode, a disabled control is never written.
                    notSet = SelectedItem.HasValue && SelectedItem.Value.Key == 1 && !0.Equals(ValueByCamera);
                }
                else
                {
                    notSet = !this.IsEnabled;
                }
            }
            return notSet;
        }

        /// <summary>
        /// Chooses how to turn the selection into text by item-source type first and request
        /// second: ComboBoxItem collections for three requests, a remapped SMART_FACE value, or the
        /// generic lookup. Errors are logged and give whatever value was set, often the empty
        /// string.
        /// </summary>
        public override string GetStringToCameraValue(bool isReset)
        {
            string value = string.Empty;
            try
            {
                ComboBox cbx = GetComboBoxControl();
                // A ComboBoxItem collection is handled only for OSDPOSI, IMAGE_ROTATION and
                // Alc_elc; any other request with such a source returns the empty string.
                if (cbx.ItemsSource is ObservableCollection<ComboBoxItem>)
                {
                    switch (CgiReq)
                    {
                        case CgiReqT.OSDPOSI:
                            value = GetStringToCameraValueForDisplayPlace(cbx);
                            break;
                        case CgiReqT.IMAGE_ROTATION:
                            value = GetStringToCameraValueForImgRotate(cbx);
                            break;
                        case CgiReqT.Alc_elc:
                            value = GetStringToCameraValueForAlcElc(cbx);
                            break;
                    }
                }
                else if (this.CgiReq == CgiReqT.SMART_FACE)
                {
                    value = GetStringToCameraValueForSmartFace(cbx);
                }
                else
                {
                    // The generic route uses SelectedValue, which for notice area boxes comes from
                    // the Value member set in SetComboBoxDisplayValue.
                    object selectedValue = cbx.SelectedValue;
                    value = GetCameraValueStr(CgiReq, selectedValue);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return value;
        }

        public string GetCameraValueStr(CgiReqT index, object value)
        {
            // Returns the empty string when the request has no update-result label entry, null
            // when CheckCameraValueIsNull says the value counts as empty, the mapped attribute
            // value when a mapping exists, and otherwise the value's own text.
            string valueStr = string.Empty;
            try
            {
                // The H264BWC requests look up their labels under the matching SelH264BWC key,
                // while the null check just below still uses the original request.
                CgiReqT resultLblIndex = ChangeToCommitCgiReq(index);
                Tuple<int, Dictionary<int, EnumAttribute>> pageLabel;
                if (CommonResource.UpdateResultLabelDic.TryGetValue(resultLblIndex, out pageLabel))
                {//if control has update result label
                    if (CommonFunc.CheckCameraValueIsNull(index, value))
                    {
                        valueStr = null;
                    }
                    else
                    {
                        // A null mapping dictionary or no attribute for this value falls back to
                        // ToString, so a value outside the mapping is sent as its plain text.
                        EnumAttribute attr = GetEnumAttribute(resultLblIndex, pageLabel.Item2, value);
                        if (pageLabel.Item2 != null && attr != null)
                        {
                            valueStr = attr.Value;
                        }
                        else
                        {
                            valueStr = value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return valueStr;
        }

        /// <summary>
        /// Maps the four H264BWC requests to their SelH264BWC counterparts and returns every other
        /// request unchanged.
        /// </summary>
        private CgiReqT ChangeToCommitCgiReq(CgiReqT oldCgiReq)
        {
            CgiReqT resultLblIndex;
            switch (oldCgiReq)
            {
                case CgiReqT.H264BWC:
                    resultLblIndex = CgiReqT.SelH264BWC;
                    break;
                case CgiReqT.H264BWC_2:
                    resultLblIndex = CgiReqT.SelH264BWC_2;
                    break;
                case CgiReqT.H264BWC_3:
                    resultLblIndex = CgiReqT.SelH264BWC_3;
                    break;
                case CgiReqT.H264BWC_4:
                    resultLblIndex = CgiReqT.SelH264BWC_4;
                    break;
                default:
                    resultLblIndex = oldCgiReq;
                    break;
            }
            return resultLblIndex;
        }
        #endregion

        #region GetOtherCgiParam

        /// <summary>
        /// 获取Control关联的其它CgiParamModel对象
        /// </summary>
        /// <returns>其它CgiParamModel对象List</returns>
        public override List<CgiParamModel> GetOtherCgiParam()
        {
            // The list is empty for every request except SMART_FACE, which adds the linked
            // SMART_VIQS parameter.
            List<CgiParamModel> otherList = null;
            try
            {
                otherList = new List<CgiParamModel>();
                if (this.CgiReq == CgiReqT.SMART_FACE)
                {
                    //人检测画面根据Smart_face，获取Smart_viqs的新值
                    AddOtherCgiParamForViqs(otherList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return otherList;
        }

        #region AddOtherCgiParamForViqs

        /// <summary>
        /// Always adds the SMART_VIQS model, but gives it a new SetValue only when
        /// EqualsCheck(false) reports a difference; then a selected 0 becomes 0 and any other value
        /// becomes 1, so 1 and 2 both turn into 1. This differs from the SMART_FACE value itself,
        /// where only 2 becomes 1.
        /// </summary>
        private void AddOtherCgiParamForViqs(List<CgiParamModel> otherList)
        {
            CgiParamModel model = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.SMART_VIQS);
            if (!EqualsCheck(false))
            {
                object selectedValue = GetComboBoxControl().SelectedValue;
                int viqs = selectedValue.Equals(0) ? 0 : 1;
                model.SetValue = viqs;
            }
            otherList.Add(model);
        }

        #endregion

        #endregion

        public override void SetFocus()
        {
            // Focuses the inner ComboBox, not this wrapper, so keyboard input goes to the list.
            this.GetComboBoxControl().Focus();
        }

        #region private method
        /// <summary>
        /// Each of the twelve tables fixes one time block and schedule slot and maps external app
        /// numbers 1 to 5 to its request; ActionScheduleSelectedFuncIdChanged uses them to move
        /// between apps without changing slot.
        /// </summary>
        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time1Sche1 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME1_SCHE1_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME1_SCHE1_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME1_SCHE1_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME1_SCHE1_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME1_SCHE1_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time1Sche2 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME1_SCHE2_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME1_SCHE2_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME1_SCHE2_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME1_SCHE2_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME1_SCHE2_MODE}
        };


        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time1Sche3 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME1_SCHE3_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME1_SCHE3_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME1_SCHE3_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME1_SCHE3_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME1_SCHE3_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time1Sche4 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME1_SCHE4_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME1_SCHE4_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME1_SCHE4_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME1_SCHE4_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME1_SCHE4_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time1Sche5 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME1_SCHE5_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME1_SCHE5_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME1_SCHE5_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME1_SCHE5_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME1_SCHE5_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time1Sche6 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME1_SCHE6_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME1_SCHE6_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME1_SCHE6_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME1_SCHE6_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME1_SCHE6_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time2Sche1 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME2_SCHE1_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME2_SCHE1_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME2_SCHE1_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME2_SCHE1_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME2_SCHE1_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time2Sche2 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME2_SCHE2_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME2_SCHE2_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME2_SCHE2_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME2_SCHE2_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME2_SCHE2_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time2Sche3 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME2_SCHE3_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME2_SCHE3_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME2_SCHE3_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME2_SCHE3_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME2_SCHE3_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time2Sche4 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME2_SCHE4_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME2_SCHE4_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME2_SCHE4_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME2_SCHE4_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME2_SCHE4_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time2Sche5 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME2_SCHE5_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME2_SCHE5_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME2_SCHE5_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME2_SCHE5_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME2_SCHE5_MODE}
        };

        private static readonly Dictionary<ExtAppNoT, CgiReqT> Time2Sche6 = new Dictionary<ExtAppNoT, CgiReqT>()
        {
            {ExtAppNoT.ExtAppNo1, CgiReqT.EXT1_TIME2_SCHE6_MODE},
            {ExtAppNoT.ExtAppNo2, CgiReqT.EXT2_TIME2_SCHE6_MODE},
            {ExtAppNoT.ExtAppNo3, CgiReqT.EXT3_TIME2_SCHE6_MODE},
            {ExtAppNoT.ExtAppNo4, CgiReqT.EXT4_TIME2_SCHE6_MODE},
            {ExtAppNoT.ExtAppNo5, CgiReqT.EXT5_TIME2_SCHE6_MODE}
        };

        /// <summary>
        /// The lookup list searched for the table holding the current request; each request appears
        /// in exactly one table, so the first match is the only one.
        /// </summary>
        private static readonly List<Dictionary<ExtAppNoT, CgiReqT>> TimeSche = new List<Dictionary<ExtAppNoT, CgiReqT>>()
        {
            Time1Sche1,
            Time1Sche2,
            Time1Sche3,
            Time1Sche4,
            Time1Sche5,
            Time1Sche6,

            Time2Sche1,
            Time2Sche2,
            Time2Sche3,
            Time2Sche4,
            Time2Sche5,
            Time2Sche6
        };

        /// <summary>
        /// Pairs each of the 48 notice area requests with its on/off request; the key set also
        /// serves as the membership test in IsNoticeAreaNo.
        /// </summary>
        private static readonly Dictionary<CgiReqT, CgiReqT> AreaNo2VmdOnOff = new Dictionary<CgiReqT, CgiReqT>()
        {
            {CgiReqT.Notice1_areano, CgiReqT.Notice1_vmd_onoff},
            {CgiReqT.Notice2_areano, CgiReqT.Notice2_vmd_onoff},
            {CgiReqT.Notice3_areano, CgiReqT.Notice3_vmd_onoff},
            {CgiReqT.Notice4_areano, CgiReqT.Notice4_vmd_onoff},
            {CgiReqT.Notice5_areano, CgiReqT.Notice5_vmd_onoff},
            {CgiReqT.Notice6_areano, CgiReqT.Notice6_vmd_onoff},
            {CgiReqT.Notice7_areano, CgiReqT.Notice7_vmd_onoff},
            {CgiReqT.Notice8_areano, CgiReqT.Notice8_vmd_onoff},
            {CgiReqT.Notice9_areano, CgiReqT.Notice9_vmd_onoff},
            {CgiReqT.Notice10_areano, CgiReqT.Notice10_vmd_onoff},
            {CgiReqT.Notice11_areano, CgiReqT.Notice11_vmd_onoff},
            {CgiReqT.Notice12_areano, CgiReqT.Notice12_vmd_onoff},
            {CgiReqT.Notice13_areano, CgiReqT.Notice13_vmd_onoff},
            {CgiReqT.Notice14_areano, CgiReqT.Notice14_vmd_onoff},
            {CgiReqT.Notice15_areano, CgiReqT.Notice15_vmd_onoff},
            {CgiReqT.Notice16_areano, CgiReqT.Notice16_vmd_onoff},
            {CgiReqT.Notice17_areano, CgiReqT.Notice17_vmd_onoff},
            {CgiReqT.Notice18_areano, CgiReqT.Notice18_vmd_onoff},
            {CgiReqT.Notice19_areano, CgiReqT.Notice19_vmd_onoff},
            {CgiReqT.Notice20_areano, CgiReqT.Notice20_vmd_onoff},
            {CgiReqT.Notice21_areano, CgiReqT.Notice21_vmd_onoff},
            {CgiReqT.Notice22_areano, CgiReqT.Notice22_vmd_onoff},
            {CgiReqT.Notice23_areano, CgiReqT.Notice23_vmd_onoff},
            {CgiReqT.Notice24_areano, CgiReqT.Notice24_vmd_onoff},
            {CgiReqT.Notice25_areano, CgiReqT.Notice25_vmd_onoff},
            {CgiReqT.Notice26_areano, CgiReqT.Notice26_vmd_onoff},
            {CgiReqT.Notice27_areano, CgiReqT.Notice27_vmd_onoff},
            {CgiReqT.Notice28_areano, CgiReqT.Notice28_vmd_onoff},
            {CgiReqT.Notice29_areano, CgiReqT.Notice29_vmd_onoff},
            {CgiReqT.Notice30_areano, CgiReqT.Notice30_vmd_onoff},
            {CgiReqT.Notice31_areano, CgiReqT.Notice31_vmd_onoff},
            {CgiReqT.Notice32_areano, CgiReqT.Notice32_vmd_onoff},
            {CgiReqT.Notice33_areano, CgiReqT.Notice33_vmd_onoff},
            {CgiReqT.Notice34_areano, CgiReqT.Notice34_vmd_onoff},
            {CgiReqT.Notice35_areano, CgiReqT.Notice35_vmd_onoff},
            {CgiReqT.Notice36_areano, CgiReqT.Notice36_vmd_onoff},
            {CgiReqT.Notice37_areano, CgiReqT.Notice37_vmd_onoff},
            {CgiReqT.Notice38_areano, CgiReqT.Notice38_vmd_onoff},
            {CgiReqT.Notice39_areano, CgiReqT.Notice39_vmd_onoff},
            {CgiReqT.Notice40_areano, CgiReqT.Notice40_vmd_onoff},
            {CgiReqT.Notice41_areano, CgiReqT.Notice41_vmd_onoff},
            {CgiReqT.Notice42_areano, CgiReqT.Notice42_vmd_onoff},
            {CgiReqT.Notice43_areano, CgiReqT.Notice43_vmd_onoff},
            {CgiReqT.Notice44_areano, CgiReqT.Notice44_vmd_onoff},
            {CgiReqT.Notice45_areano, CgiReqT.Notice45_vmd_onoff},
            {CgiReqT.Notice46_areano, CgiReqT.Notice46_vmd_onoff},
            {CgiReqT.Notice47_areano, CgiReqT.Notice47_vmd_onoff},
            {CgiReqT.Notice48_areano, CgiReqT.Notice48_vmd_onoff}
        };

        /// <summary>
        /// 处理【Alc_elc】画面GetValue
        /// </summary>
        /// <param name="cbx"></param>
        /// <returns></returns>
        private string GetStringToCameraValueForAlcElc(ComboBox cbx)
        {
            string value = string.Empty;
            try
            {
                // Reads the enum stored on the selected item's ComboBoxItemModel and sends its
                // attribute value; with nothing selected, non-model content or an enum other than
                // AlcElcT the result stays empty.
                if (cbx.SelectedItem != null && ((ComboBoxItem)cbx.SelectedItem).Content is ComboBoxItemModel)
                {
                    ComboBoxItemModel model = ((ComboBoxItem)cbx.SelectedItem).Content as ComboBoxItemModel;
                    if (model.EnumFiled is AlcElcT)
                    {
                        value = CommonResource.GetEnumAttributeByField((AlcElcT)model.EnumFiled).Value;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return value;
        }

        /// <summary>
        /// 处理【OSDPOSI】画面GetValue
        /// </summary>
        /// <param name="cbx"></param>
        /// <returns></returns>
        private string GetStringToCameraValueForDisplayPlace(ComboBox cbx)
        {
            string value = string.Empty;
            try
            {
                // Same pattern as the Alc_elc case, with the stored enum read as CameraTitlePosT
                // before its attribute value is taken.
                if (cbx.SelectedItem != null && ((ComboBoxItem)cbx.SelectedItem).Content is ComboBoxItemModel)
                {
                    value = CommonResource.GetEnumAttributeByField((CameraTitlePosT)(((ComboBoxItem)cbx.SelectedItem).Content as ComboBoxItemModel).EnumFiled).Value;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return value;
        }

        /// <summary>
        /// 处理【ImageRotaion】画面GetValue
        /// </summary>
        /// <param name="cbx"></param>
        /// <returns></returns>
        private string GetStringToCameraValueForImgRotate(ComboBox cbx)
        {
            string value = string.Empty;
            try
            {
                // Same pattern, reading the stored enum as ImageRotationT.
                if (cbx.SelectedItem != null && ((ComboBoxItem)cbx.SelectedItem).Content is ComboBoxItemModel)
                {
                    value = CommonResource.GetEnumAttributeByField((ImageRotationT)(((ComboBoxItem)cbx.SelectedItem).Content as ComboBoxItemModel).EnumFiled).Value;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return value;
        }

        /// <summary>
        /// 处理【SMART_FACE】画面GetValue
        /// 将0/1/2转化为摄像机可识别的0/1
        /// </summary>
        /// <param name="cbx"></param>
        /// <returns></returns>
        private string GetStringToCameraValueForSmartFace(ComboBox cbx)
        {
            string value = string.Empty;
            try
            {
                object selectedValue = cbx.SelectedValue;
                // The box offers 0, 1 and 2 but the camera takes 0 or 1: only 2 becomes 1 and
                // everything else becomes 0, so a selected 1 is sent as 0 before the generic label
                // lookup.
                selectedValue = selectedValue.Equals(2) ? 1 : 0;
                value = GetCameraValueStr(CgiReqT.SMART_FACE, selectedValue);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return value;
        }

        #endregion
        #region ComboBox_SetContent

        /// <summary>
        /// 判断Overlay的ComboBoxItem是否可用
        /// </summary>
        /// <returns></returns>
        private bool IsOverlayEnabled()
        {
            bool enable = false;
            // Enabled only for the small, 50 and 75 character sizes; when no OSDSIZE value is
            // available the nullable is null, matches none of them and the overlay stays disabled.
            OsdCharacterSizeT? value = CameraInfo.Instance.GetCameraDataByCgiReq<OsdCharacterSizeT>(MacAddress, CgiReqT.OSDSIZE, null);
            if (value == OsdCharacterSizeT.small ||
                value == OsdCharacterSizeT.OsdCharacterSize_50 ||
                value == OsdCharacterSizeT.OsdCharacterSize_75)
            {
                enable = true;
            }
            return enable;
        }

        #endregion

        public override bool IsSpecialCheck()
        {
            // Passes for every request except notice area requests, which pass only when their
            // on/off setting is on.
            bool result = true;
            if (IsNoticeAreaNo())
            {
                result = AlarmProtocolNotifyFun();
            }
            return result;
        }

        private bool AlarmProtocolNotifyFun()
        {
            // A pending SetValue on the paired on/off parameter wins over the camera's stored
            // value, and only the text "1" counts as on. Example: camera holds 1 but the pending
            // value is 0, so the check fails.
            bool result = true;
            if (AreaNo2VmdOnOff.ContainsKey(CgiReq))
            {
                CgiParamModel vmdModel = CgiParamMgr.GetCgiParamModelByIndex(AreaNo2VmdOnOff[CgiReq]);
                if (vmdModel.SetValue == null)
                {
                    result = CameraInfo.Instance.GetCameraDataByIndex(MacAddress, vmdModel.CgiReq).Equals("1");
                }
                else
                {
                    result = vmdModel.SetValue.ToString().Equals("1");
                }
            }
            return result;
        }
        private bool IsNoticeAreaNo()
        {
            return AreaNo2VmdOnOff.ContainsKey(CgiReq);
        }

        public bool IsWhiteBlanceAwc()
        {
            // True only for the Whitebalance control with a selected key of 0; a null SelectedItem
            // or any other request gives false.
            if ((CgiReq == CgiReqT.Whitebalance) && SelectedItem != null)
            {
                KeyValuePair<int,string> item = (KeyValuePair<int, string>)SelectedItem;
                return item.Key == 0;
            }
            return false;
        }
    }
}
