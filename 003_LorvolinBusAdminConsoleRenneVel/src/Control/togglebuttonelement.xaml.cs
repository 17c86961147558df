/*
 * Shows one on/off setting as a WPF toggle button that is built on ElementBase; when
 * IsMaskAreaCgiReq() is true it also drives a graph list, a setting button and a checkbox over
 * mask-area grid data. Display pulls the current value from the camera side into IsChecked, and
 * every IsChecked change goes through SetIsChecked into ToggleBtnCtrl, which keeps the title text
 * and the mask-area controls in step with the inner toggleBtn. User clicks run the bound commands,
 * mark this control's request as the active one in GraphDataMgr and rebuild MaskAreaData from
 * ValueByCamera. GetStringToCameraValue turns the state back into the string sent to the camera.
 * RefreshMaskData is raised and then lowered around mask-data edits, and IsMaskAreaDataUpdate is
 * flipped, so bound listeners see a change.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// ToggleButtonElement.xaml の相互作用ロジック
    /// </summary>
    public partial class ToggleButtonElement : ElementBase
    {
        #region ToggleButtonElement()
        /// <summary>
        /// Hands the error grid, error text and tip controls to the base class and hides the error
        /// grid. It then scales fixed pixel sizes by the screen ratios: with a height ratio of 1.5,
        /// the 32-unit heights become 48.
        /// </summary>
        public ToggleButtonElement()
        {
            InitializeComponent();
            // These base-class references must be set here, after InitializeComponent has created
            // the named parts, so that the error handling in ElementBase has controls to work on.
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = tipMsg;
            errMsgGrid.SetValue(VisibilityProperty, System.Windows.Visibility.Collapsed);
            txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));
            listBoxGraph.Height = 32 * CommonFunc.CalculationHeightScalingRatio();
            btnSelectGrid.Height = 32 * CommonFunc.CalculationHeightScalingRatio();
            btnSelectGrid.Width = 64 * CommonFunc.CalculationWidthScalingRatio();
            btnSelectGrid.ToolTip = CommonFunc.GetLanguageStr(62201);
            btnSelectGraph.Height = 32 * CommonFunc.CalculationHeightScalingRatio();
            btnSelectGraph.Width = 64 * CommonFunc.CalculationWidthScalingRatio();
            btnSelectGraph.ToolTip = CommonFunc.GetLanguageStr(62202);
            btnSetting.Height = 32 * CommonFunc.CalculationHeightScalingRatio();

        }

        #endregion

        #region private event
        /// <summary>
        /// Copies ResetBtnVisibility onto the reset button once the control is loaded. A value set
        /// before loading may not have reached the button through SetResetBtnVisibility. The
        /// tooltip text also takes the element's font.
        /// </summary>
        private void ToggleButtonElement_Loaded(object sender, RoutedEventArgs e)
        {
            resetBtn.Visibility = ResetBtnVisibility;
            txtToolTip.FontFamily = this.FontFamily;
        }

        #region IsGraphFinishedProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty IsGraphFinishedProperty = DependencyProperty.Register("IsGraphFinished", typeof(bool), typeof(ToggleButtonElement), new PropertyMetadata(false, IsGraphFinishedCallBack));
        /// <summary>
        /// Sets and gets the IsGraphFinished Parameter.
        /// </summary>
        public bool IsGraphFinished
        {
            get { return (bool)GetValue(IsGraphFinishedProperty); }
            set { SetValue(IsGraphFinishedProperty, value); }
        }
        /// <summary>
        /// Handles the callback of Graph finished.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void IsGraphFinishedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Runs only when the value actually changes, as with any dependency property. Setting
            // true twice in a row calls this once, so a caller must go back to false before it can
            // trigger it again.
            var ctrl = (ToggleButtonElement)d;
            if (ctrl.IsGraphFinished)
            {
                // Only the control whose CgiReq is the active one in GraphDataMgr reacts. Passing
                // a null sender makes btnSetting_Click skip clearing the graph data.
                if (ctrl.CgiReq.Equals(GraphDataMgr.Instance.GetActiveCgiReq()))
                {
                    ctrl.btnSetting_Click(null, null);
                }
            }
        }
        #endregion

        #region IsGraphEnableProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty IsGraphEnableProperty = DependencyProperty.Register("IsGraphEnable", typeof(bool), typeof(ToggleButtonElement), new PropertyMetadata(false));
        /// <summary>
        /// Sets and gets the IsGraphEnable Parameter.
        /// </summary>
        public bool IsGraphEnable
        {
            get { return (bool)GetValue(IsGraphEnableProperty); }
            set { SetValue(IsGraphEnableProperty, value); }
        }
        #endregion

        #region ToggleBtnRefreshProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty ToggleBtnRefreshProperty = DependencyProperty.Register("ToggleBtnRefresh", typeof(bool), typeof(ToggleButtonElement), new PropertyMetadata(false, new PropertyChangedCallback(ToggleBtnRefreshCallBack)));

        /// <summary>
        /// Sets and gets the ToggleBtnRefresh Parameter.
        /// </summary>
        public bool ToggleBtnRefresh
        {
            get { return (bool)GetValue(ToggleBtnRefreshProperty); }
            set { SetValue(ToggleBtnRefreshProperty, value); }
        }


        /// <summary>
        /// Works as a one-shot trigger: only a change to true reloads the value through
        /// ToggleBtnDisplayProcess. To refresh again, the binding must set false first and then
        /// true.
        /// </summary>
        private static void ToggleBtnRefreshCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var haderMenu = (ToggleButtonElement)d;
            if (!haderMenu.ToggleBtnRefresh)
            {
                return;
            }
            haderMenu.ToggleBtnDisplayProcess();
        }
        #endregion ToggleBtnRefreshProperty


        #region TipTextProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty TipTextProperty = DependencyProperty.Register("TipText", typeof(string), typeof(ToggleButtonElement), new PropertyMetadata(string.Empty, SetTipText));

        /// <summary>
        /// Sets and gets the TipText Parameter.
        /// </summary>
        public string TipText
        {
            get { return (string)GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }


        /// <summary>
        /// Mirrors TipText into the tooltip TextBlock. The default empty string fires no callback,
        /// so the tooltip keeps whatever the XAML gave it until a non-empty value arrives.
        /// </summary>
        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (ToggleButtonElement)d;
            ctrl.txtToolTip.Text = ctrl.TipText;
        }
        #endregion

        #region IsCheckedProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButtonElement), new PropertyMetadata(false, SetIsChecked));

        /// <summary>
        /// Sets and gets the IsChecked Parameter.
        /// </summary>
        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// The check box change defalut display.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetIsChecked(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The inner toggleBtn is written only when it differs from IsChecked. A click already
            // updates toggleBtn before it sets IsChecked, so the value is not pushed back onto
            // itself. ToggleBtnCtrl then runs for every change, null included.
            var ctrl = (ToggleButtonElement)d;
            if (ctrl.toggleBtn.IsChecked != ctrl.IsChecked)
            {
                ctrl.toggleBtn.IsChecked = ctrl.IsChecked;
            }
            ctrl.ToggleBtnCtrl();
        }
        #endregion

        #region CheckedTextProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty CheckedTextProperty = DependencyProperty.Register("CheckedText", typeof(string), typeof(ToggleButtonElement), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Sets and gets the CheckedText Parameter.
        /// </summary>
        public string CheckedText
        {
            get { return (string)GetValue(CheckedTextProperty); }
            set { SetValue(CheckedTextProperty, value); }
        }
        #endregion

        #region UnCheckedTextProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty UnCheckedTextProperty = DependencyProperty.Register("UnCheckedText", typeof(string), typeof(ToggleButtonElement), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Sets and gets the CheckedText Parameter.
        /// </summary>
        public string UnCheckedText
        {
            get { return (string)GetValue(UnCheckedTextProperty); }
            set { SetValue(UnCheckedTextProperty, value); }
        }
        #endregion

        #region ResetCommandProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty ResetCommandProperty = DependencyProperty.Register(nameof(ResetCommand), typeof(ICommand), typeof(ToggleButtonElement));

        /// <summary>
        /// Sets and gets the ResetCommand Parameter.
        /// </summary>
        public ICommand ResetCommand
        {
            get { return (ICommand)GetValue(ResetCommandProperty); }
            set { SetValue(ResetCommandProperty, value); }
        }

        #endregion

        #region MaskAreaChecked12X16Property
        /// <summary>
        /// linkage checkBox status
        /// </summary>
        public static readonly DependencyProperty MaskAreaChecked12X16Property = DependencyProperty.Register("MaskAreaChecked12X16", typeof(bool), typeof(ToggleButtonElement), new PropertyMetadata(false));
        public bool MaskAreaChecked12X16
        {
            get { return (bool)GetValue(MaskAreaChecked12X16Property); }
            set { SetValue(MaskAreaChecked12X16Property, value); }
        }
        #endregion

        #region IsMaskAreaDataUpdateProperty

        /// <summary>
        /// masak data updating,It applies only to mask-area
        /// </summary>
        public static readonly DependencyProperty IsMaskAreaDataUpdateProperty = DependencyProperty.Register("IsMaskAreaDataUpdate", typeof(bool), typeof(ToggleButtonElement), new PropertyMetadata(false));
        public bool IsMaskAreaDataUpdate
        {
            get { return (bool)GetValue(IsMaskAreaDataUpdateProperty); }
            set { SetValue(IsMaskAreaDataUpdateProperty, value); }
        }

        #endregion


        /// <summary>
        /// Toggles the button. Click.
        /// It is determined whether the graph is displayed.
        /// If you switch to display as a graph, you will get the data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toggleBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The command gets this element as its parameter, so it can read CgiReq and the
                // new state. It runs before any graph or real-time handling below.
                if (ToggleButtonCommand != null)
                {
                    ToggleButtonCommand.Execute(this);
                }

                if (!IsMaskAreaCgiReq())
                {
                    if (RealTimeCommand != null)
                    {
                        RealTimeExecute(false);
                    }
                }
                else
                {
                    // Putting the graph list back on index 0 marks graph drawing as off.
                    // IsGraphEnable is also cleared directly, so ToggleBtnCtrl can show the
                    // setting button when the toggle is on.
                    listBoxGraph.SetValue(Selector.SelectedIndexProperty, 0);
                    IsGraphEnable = false;
                    if (toggleBtn.IsChecked == true)
                    {
                        // Checking makes this request the active one in GraphDataMgr, which
                        // IsGraphFinishedCallBack compares against. Unchecking sets the active
                        // request to None.
                        GraphDataMgr.Instance.SetActiveCgiReq(CgiReq);
                        if (ValueByCamera != null)
                        {
                            Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT> dicRet = new Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT>();
                            //Data Processing
                            dicRet = ValueByCamera.ToString().ToMaskAreaDic();
                            // ValueByCamera is turned into text, parsed into the camera row/column
                            // dictionary and then converted to the UI grid, so MaskAreaData
                            // reflects the camera's current mask each time the toggle is switched
                            // on.
                            MaskAreaData = dicRet.GetUIMaskAreaDataByCameraData();
                        }
                        // Switching on always starts with the all/individual checkbox cleared, and
                        // MaskAreaChecked12X16 follows it to false.
                        checkBox.IsChecked = false;
                        MaskAreaChecked12X16 = false;
                    }
                    else
                    {
                        GraphDataMgr.Instance.SetActiveCgiReq(CgiReqT.None);
                    }
                }
                // Set last, so SetIsChecked and ToggleBtnCtrl see the final toggleBtn state after
                // the command and mask handling. Any exception above is logged and swallowed, and
                // in that case this line is skipped.
                IsChecked = toggleBtn.IsChecked;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

        }

        /// <summary>
        /// A null IsChecked counts as off here, because only Equals(true) gives true. The title
        /// changes only when one of CheckedText or UnCheckedText is non-empty, so when both are
        /// empty the XAML title stays as it is.
        /// </summary>
        private void ToggleBtnCtrl()
        {
            var data = toggleBtn.IsChecked.Equals(true);

            if (!string.IsNullOrEmpty(CheckedText) || !string.IsNullOrEmpty(UnCheckedText))
            {
                toggleButtonTitle.SetValue(TextBlock.TextProperty, data ? CheckedText : UnCheckedText);
            }

            if (IsMaskAreaCgiReq())
            {
                // For mask-area requests, the graph list and the checkbox are shown only while the
                // toggle is on.
                listBoxGraph.SetValue(VisibilityProperty, (data) ? Visibility.Visible : Visibility.Collapsed);
                checkBox.Visibility = (data) ? Visibility.Visible : Visibility.Collapsed;
                // Once IsGraphFinished is true, the setting button keeps its current visibility.
                // Otherwise it shows only when the toggle is on and the graph list is at index 0.
                if (!IsGraphFinished)
                {
                    btnSetting.SetValue(VisibilityProperty, data && !IsGraphEnable ? Visibility.Visible : Visibility.Collapsed);
                }
                checkBox.Content = CommonFunc.GetLanguageStr(62203);
            }
        }

        /// <summary>
        /// Set ToggleButton Checked Text and UnChecked Text
        /// </summary>
        public override void SetToggleBtnCheckedText()
        {
            //SetToggleButtonText
            if (string.IsNullOrEmpty(CheckedText) && string.IsNullOrEmpty(UnCheckedText) && CgiReq != CgiReqT.None)
            {
                // The texts come from the enum attributes of the request only when no texts were
                // given and CgiReq is not None. At least two entries are needed. Keys 0 and 1 map
                // to unchecked and checked. If key 1 is missing, ivmd3d_type uses keys 0 and 2,
                // matching its on value of 2 in GetStringToCameraValue. In any other case the
                // texts stay empty.
                var dicEnumAttributes = CommonResource.GetEnumAttributesByCgiReq(CgiReq);

                if (dicEnumAttributes.Count > 1)
                {
                    if (dicEnumAttributes.ContainsKey(0) && dicEnumAttributes.ContainsKey(1))
                    {
                        UnCheckedText = CommonFunc.GetLanguageStr(dicEnumAttributes[0].LanId);
                        CheckedText = CommonFunc.GetLanguageStr(dicEnumAttributes[1].LanId);
                    }
                    else if (CgiReq == CgiReqT.ivmd3d_type)
                    {
                        if (dicEnumAttributes.ContainsKey(0) && dicEnumAttributes.ContainsKey(2))
                        {
                            UnCheckedText = CommonFunc.GetLanguageStr(dicEnumAttributes[0].LanId);
                            CheckedText = CommonFunc.GetLanguageStr(dicEnumAttributes[2].LanId);
                        }
                    }
                }
            }
        }
        #endregion CheckedText and UnCheckedText


        #region MaskAreaData
        /// <summary>
        /// MaskArea Dependency Property
        /// </summary>
        public static readonly DependencyProperty MaskAreaDataProperty = DependencyProperty.Register("MaskAreaData", typeof(Dictionary<MaskAreaRowT, MaskAreaColumnT>), typeof(ToggleButtonElement));
        /// <summary>
        /// No default value is registered, so this is null until the toggle is switched on,
        /// ToggleBtnDisplayForMaskArea's caller loads data, or a binding sets it.
        /// GetStringToCameraValue reads it for mask-area requests.
        /// </summary>
        public Dictionary<MaskAreaRowT, MaskAreaColumnT> MaskAreaData
        {
            get { return (Dictionary<MaskAreaRowT, MaskAreaColumnT>)this.GetValue(MaskAreaDataProperty); }
            set { this.SetValue(MaskAreaDataProperty, value); }
        }
        #endregion

        #region RefreshMaskDataProperty

        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty RefreshMaskDataProperty = DependencyProperty.Register("RefreshMaskData", typeof(bool), typeof(ToggleButtonElement), new PropertyMetadata(false));

        /// <summary>
        /// Sets and gets the RefreshMaskData Parameter.
        /// </summary>
        public bool RefreshMaskData
        {
            get { return (bool)GetValue(RefreshMaskDataProperty); }
            set { SetValue(RefreshMaskDataProperty, value); }
        }
        #endregion RefreshMaskDataProperty

        #region ResetBtnVisibilityProperty
        /// <summary>
        ///  Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty ResetBtnVisibilityProperty = DependencyProperty.Register("ResetBtnVisibility", typeof(Visibility), typeof(ToggleButtonElement), new PropertyMetadata(System.Windows.Visibility.Visible, new PropertyChangedCallback(SetResetBtnVisibility)));

        /// <summary>
        /// Sets and gets the ResetBtnVisibility Parameter.
        /// </summary>
        public Visibility ResetBtnVisibility
        {
            get { return (Visibility)GetValue(ResetBtnVisibilityProperty); }
            set { SetValue(ResetBtnVisibilityProperty, value); }
        }


        private static void SetResetBtnVisibility(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (ToggleButtonElement)d;
            ctrl.resetBtn.Visibility = ctrl.ResetBtnVisibility;
        }
        #endregion ResetButtonVisibility

        #region ErrMsgGridVisibilityProperty
        /// <summary>
        ///  Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty ErrMsgGridVisibilityProperty = DependencyProperty.Register("ErrMsgGridVisibility", typeof(Visibility), typeof(ToggleButtonElement), new PropertyMetadata(System.Windows.Visibility.Collapsed, new PropertyChangedCallback(SetErrMsgGridVisibility)));

        /// <summary>
        /// Sets and gets the ErrMsgGridVisibility Parameter.
        /// </summary>
        public Visibility ErrMsgGridVisibility
        {
            get { return (Visibility)GetValue(ErrMsgGridVisibilityProperty); }
            set { SetValue(ErrMsgGridVisibilityProperty, value); }
        }


        private static void SetErrMsgGridVisibility(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (ToggleButtonElement)d;
            ctrl.errMsgGrid.Visibility = ctrl.ErrMsgGridVisibility;
        }
        #endregion


        #region TitleVisibilityProperty
        /// <summary>
        ///  Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty TitleVisibilityProperty = DependencyProperty.Register("TitleVisibility", typeof(Visibility), typeof(ToggleButtonElement), new PropertyMetadata(System.Windows.Visibility.Visible, new PropertyChangedCallback(SetTitleVisibility)));

        /// <summary>
        /// Sets and gets the TitleVisibility Parameter.
        /// </summary>
        public Visibility TitleVisibility
        {
            get { return (Visibility)GetValue(TitleVisibilityProperty); }
            set { SetValue(TitleVisibilityProperty, value); }
        }


        private static void SetTitleVisibility(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (ToggleButtonElement)d;
            ctrl.txtTitle.Visibility = ctrl.TitleVisibility;
        }
        #endregion


        #region ToggleButtonCommandProperty
        /// <summary>
        /// Identified the DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty ToggleButtonCommandProperty = DependencyProperty.Register(nameof(ToggleButtonCommand), typeof(ICommand), typeof(ToggleButtonElement));

        /// <summary>
        /// Sets and gets the ToggleButtonCommand Parameter.
        /// </summary>
        public ICommand ToggleButtonCommand
        {
            get { return (ICommand)GetValue(ToggleButtonCommandProperty); }
            set { SetValue(ToggleButtonCommandProperty, value); }
        }
        #endregion

        /// <summary>
        /// Pages the display process.
        /// </summary>
        /// <param name="isLanguage"></param>
        /// <param name="isChecked"></param>
        /// <param name="isContent"></param>
        public override void Display(bool isLanguage, bool isChecked, bool isContent)
        {
            // Only one branch runs. A language refresh updates the title alone, mask-area requests
            // reload the mask value, other requests reload the on/off value, and with CgiReq None
            // only the display state is refreshed.
            if (isLanguage)
            {
                txtTitle.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(HintLanguageId));
            }
            else if (IsMaskAreaCgiReq())
            {
                ToggleBtnDisplayForMaskArea();
            }
            else if (CgiReq != CgiReqT.None)
            {
                ToggleBtnDisplayProcess();
            }
            else
            {
                ToggleBtnCtrl();
            }
        }

        /// <summary>
        /// Set Foucs When change page
        /// </summary>
        public override void SetFocus()
        {
            toggleBtn.Focus();
        }

        /// <summary>
        /// Reads the raw mask value for this camera and request into ValueByCamera; toggleBtn_Click
        /// later parses it. Setting CheckedText and UnCheckedText here means
        /// SetToggleBtnCheckedText will not replace them, because it runs only while both are
        /// empty.
        /// </summary>
        private void ToggleBtnDisplayForMaskArea()
        {
            txtTitle.SetValue(TextBlock.TextProperty, GetDisplayLanguageStr());
            txtToolTip.SetValue(TextBlock.TextProperty, GetHintLanguageStr());
            btnSetting.SetValue(ContentControl.ContentProperty, CommonFunc.GetLanguageStr(60904));
            ValueByCamera = CameraInfo.Instance.GetCameraDataByIndex(MacAddress, CgiReq);
            CheckedText = CommonFunc.GetLanguageStr(62048);
            UnCheckedText = CommonFunc.GetLanguageStr(62049);
            ToggleBtnCtrl();
        }

        /// <summary>
        /// Mask Area Data Update. Only for IsCheck = true.
        /// </summary>
        private void MaskAreaDataUpdate()
        {
            // IsChecked.Value requires a non-null IsChecked. Nothing runs while the toggle is off.
            if (IsChecked.Value)
            {
                Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT> dicRet = new Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT>();
                //Data Processing
                dicRet = ValueByCamera.ToString().ToMaskAreaDic();
                var dt = dicRet.GetUIMaskAreaDataByCameraData();
                var isNeedUpdate = false;
                if (MaskAreaData != null)
                {
                    // An update is needed as soon as one freshly parsed key is missing from
                    // MaskAreaData or holds a different value. Keys that exist only in the old
                    // MaskAreaData do not count. A null MaskAreaData always counts as changed.
                    foreach (var item in dt)
                    {
                        if (MaskAreaData.ContainsKey(item.Key))
                        {
                            if (MaskAreaData[item.Key].Equals(item.Value))
                            {
                                continue;
                            }
                        }
                        isNeedUpdate = true;
                        break;
                    }
                }
                else
                {
                    isNeedUpdate = true;
                }


                if (isNeedUpdate)
                {
                    MaskAreaData = dt;
                    // The flag is flipped instead of set to true, so every update is a real
                    // property change that bound listeners receive, even when they never reset it.
                    IsMaskAreaDataUpdate = !IsMaskAreaDataUpdate;
                }
            }
        }

        private void ToggleBtnDisplayProcess()
        {
            try
            {
                // For ivmd3d_type the camera value counts as on when it equals the string "2".
                // Other requests count as on when it equals the integer 1. ValueByCamera always
                // ends up a bool here, which the cast on the next line depends on.
                var index = GetCameraSettingValue(CgiReq);
                if (CgiReq == CgiReqT.ivmd3d_type)
                {
                    ValueByCamera = index.Equals(Convert.ToString(2));
                }
                else
                {
                    ValueByCamera = index.Equals(1);
                }
                IsChecked = (bool)ValueByCamera;
                // Called again although setting IsChecked already runs ToggleBtnCtrl. When the
                // value has not changed, no callback fires, and this call still refreshes the
                // display.
                ToggleBtnCtrl();
                txtTitle.SetValue(TextBlock.TextProperty, GetDisplayLanguageStr());
                TipText = GetHintLanguageStr(CgiParamModel);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        public override object GetDispValue()
        {
            // Mask-area requests report the encoded mask string. Others report the toggle's
            // nullable bool.
            if (IsMaskAreaCgiReq())
            {
                return GetStringToCameraValue(false);
            }
            return toggleBtn.IsChecked;
        }


        private void resetBtn_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a ResetCommand. For mask-area requests the real-time command
            // is told to reset first, then graph data is cleared and the reset command runs with a
            // null parameter.
            if (ResetCommand != null)
            {
                if (IsMaskAreaCgiReq())
                {
                    RealTimeExecute(true);
                }
                GraphDataMgr.Instance.ClearGraphDataByCgiReq();
                ResetCommand.Execute(null);
            }
        }

        public override string GetStringToCameraValue(bool isReset)
        {

            if (isReset)
            {
                // The literal "reset" is returned before any state is read, so the toggle and
                // MaskAreaData are ignored.
                return "reset";
            }

            // Off is 0 and on is 1, except ivmd3d_type, whose on value is 2. A null toggle counts
            // as off.
            var utdata = 0;
            if (toggleBtn.IsChecked == true)
            {
                utdata = 1;

                if (CgiReq == CgiReqT.ivmd3d_type)
                {
                    utdata = 2;
                }
            }

            if (IsMaskAreaCgiReq())
            {
                // Mask-area requests return the serialized camera form of MaskAreaData, and the
                // value worked out above is not used.
                var retme = MaskAreaData.GetCameraDataByUIMaskAreaData();
                return retme.ToMaskAreaStr();
            }

            if (CgiReq == CgiReqT.ivmd3d_type)
            {
                return Convert.ToString(utdata);
            }
            // When the request's enum attributes hold the key 0 or 1, that entry's Value string is
            // sent instead of the digit. Otherwise the digit itself is returned, for example "1"
            // for on.
            var dicEnumAttributes = CommonResource.GetEnumAttributesByCgiReq(CgiReq);
            if (dicEnumAttributes.Any() && dicEnumAttributes.ContainsKey(utdata))
            {
                return dicEnumAttributes[utdata].Value;
            }
            return Convert.ToString(utdata);
        }

        public override string GetResultStr(CgiReqT index, string value = null, bool isNeedRet = false)
        {
            if (IsMaskAreaCgiReq())
            {
                // Mask-area requests always report the same fixed language string as their result.
                // All others use the base formatting.
                return CommonFunc.GetLanguageStr(60905);
            }
            return base.GetResultStr(index, value, isNeedRet);
        }
        /// <summary>
        /// Check if graph is finished.
        /// Only Mask Area need to draw.
        /// </summary>
        /// <returns></returns>
        public override bool CheckGraphFinished()
        {
            // Only mask-area requests draw a graph, so only they report graph work to wait for.
            return IsMaskAreaCgiReq();
        }

        /// <summary>
        /// Sets the button. Click.
        /// From IsGraphFinishedCallBack.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click(object sender, RoutedEventArgs e)
        {
            // RefreshMaskData is raised here and lowered at the end, so bound listeners see a true
            // value while this handler runs and false afterwards.
            RefreshMaskData = true;
            //Restore other functions to the pre-drawn state
            if (RealTimeCommand != null)
            {
                RealTimeExecute(false);
            }


            // A non-null sender means the user clicked the button, so old graph data is cleared. A
            // null sender comes from IsGraphFinishedCallBack, which must keep the data just drawn.
            if (sender != null)
            {
                /**
                 * When the user sets this interface, 
                 * the data is cleared, and the process is not performed through the data update.
                 */
                GraphDataMgr.Instance.ClearGraphDataByCgiReq();
            };
            RefreshMaskData = false;
        }

        /// <summary>
        /// The last non-empty selection of the graph list, used to restore it when the selection is
        /// cleared.
        /// </summary>
        private ListBoxItem SelectedItem { get; set; }

        /// <summary>
        /// Listboxes the graph. Selection changed.
        /// It is determined whether the set button is displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxGraph_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var lstGraph = (ListBox)sender;
            if (lstGraph.SelectedItems.Count != 0)
            {
                // Index 0 means no graph drawing. Any other item enables drawing and hides the
                // setting button.
                IsGraphEnable = lstGraph.SelectedIndex != 0;
                SelectedItem = (ListBoxItem)lstGraph.SelectedItem;
                //Does the setting need to be displayed.
                btnSetting.SetValue(VisibilityProperty, IsGraphEnable ? Visibility.Collapsed : Visibility.Visible);
            }
            else
            {
                // An empty selection is replaced by the remembered item, which raises this handler
                // again with a selection. If nothing was ever remembered, SelectedIndex stays -1,
                // and -1 is not 0, so IsGraphEnable becomes true.
                lstGraph.SelectedItem = SelectedItem;
                IsGraphEnable = lstGraph.SelectedIndex != 0;
            }
        }

        /// <summary>
        /// Checkeds the checked.
        /// Select the change method (all/individual).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checked_Checked(object sender, RoutedEventArgs e)
        {
            // RefreshMaskData is raised and then lowered, as in btnSetting_Click, so listeners can
            // tell this edit apart from a data update.
            RefreshMaskData = true;

            if (checkBox.IsChecked == true)
            {
                // Checking the box converts the UI grid to camera form and back. MaskAreaData is
                // rebuilt as a new dictionary that holds only what the camera form keeps.
                // Unchecking leaves the data as it is.
                MaskAreaData = MaskAreaData.GetCameraDataByUIMaskAreaData().GetUIMaskAreaDataByCameraData();
            }
            // IsChecked.Value requires that the checkbox is never null here. MaskAreaChecked12X16
            // follows the box in both directions.
            MaskAreaChecked12X16 = checkBox.IsChecked.Value;
            RefreshMaskData = false;
        }
    }
}
