/*
 * Base class for the camera-setting controls on the admin pages. Each element is tied to one
 * camera parameter through CgiReq, and setting CgiReq loads the matching CgiParamModel. Page-wide
 * values are shared with GridElement as inherited dependency properties: the MAC address, page
 * type, modify flags, set-button and real-time commands. Raising IsAllModify or IsModify
 * re-evaluates whether the element takes part in submit and redraws it through Display. Raising
 * IsSetButtonClick validates the element's value and passes a list of CgiParamModel to
 * SetButtonCommand. RealTimeExecute instead posts the value at once through a progress window, and
 * its DoWork and Completed handlers share state in private properties to report the outcome
 * through RealTimeCommand.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Behavior;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// Subclasses must implement Display. The other virtual members default to null, empty, false
    /// or true results, so a subclass overrides only what its own input needs, such as the display
    /// value, the camera string and the focus target.
    /// </summary>
    public abstract class ElementBase : UserControl
    {
        /// <summary>
        /// 当前对象的 CgiParamModel。
        /// </summary>
        public CgiParamModel CgiParamModel { get; set; }

        /// <summary>
        /// 从相机获取到的值。
        /// </summary>
        public object ValueByCamera { get; set; }

        /// <summary>
        /// Hint语言Id。
        /// </summary>
        public string HintByLanguageId { get; set; }

        /// <summary>
        /// TabItem语言Id。
        /// </summary>
        public int? ViewTabId { get; set; }

        /// <summary>
        /// Text ids this element answers to when a menu jump searches by LanWordTxtId.
        /// SetHintLanguageId replaces it with a one-item list holding HintLanguageId. While it is
        /// null, TryGetFocusElement falls back to accepting any element that has a ViewType and is
        /// not flagged IsCannotSearchElement.
        /// </summary>
        public List<int> LanguageIdList { get; set; }

        /// <summary>
        /// mac地址。
        /// </summary>
        public static readonly DependencyProperty MacAddressProperty = GridElement.MacAddressProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(default(string), FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>
        /// Inherited from the enclosing GridElement unless set locally, so the elements of one grid
        /// address the same camera. It is the key for every CameraInfo read here and the first
        /// progress-window parameter of a real-time post.
        /// </summary>
        public string MacAddress
        {
            get { return (string)GetValue(MacAddressProperty); }
            set { SetValue(MacAddressProperty, value); }
        }

        /// <summary>
        /// 设置是否在需要更新所有控件。
        /// </summary>
        public static readonly DependencyProperty IsAllModifyProperty = GridElement.IsAllModifyProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(AllModifyExectue)));
        /// <summary>
        /// Inherited flag. A change on the grid reaches each descendant element and runs
        /// AllModifyExectue on it. true re-checks submit state and redraws; false clears IsSubmit
        /// back to null.
        /// </summary>
        public bool IsAllModify
        {
            get { return (bool)GetValue(IsAllModifyProperty); }
            set { SetValue(IsAllModifyProperty, value); }
        }

        /// <summary>
        /// 更新单个控件的command。
        /// </summary>
        public static readonly DependencyProperty IsModifyProperty = DependencyProperty.Register("IsModify", typeof(bool?), typeof(ElementBase), new PropertyMetadata(null, new PropertyChangedCallback(SingleModifyExectue)));
        /// <summary>
        /// Per-element counterpart of IsAllModify, registered here rather than inherited. The
        /// metadata type is bool? with a null default, so the first assignment of either true or
        /// false counts as a change and runs SingleModifyExectue.
        /// </summary>
        public bool IsModify
        {
            get { return (bool)GetValue(IsModifyProperty); }
            set { SetValue(IsModifyProperty, value); }
        }

        /// <summary>
        /// RealTimeExecute and its completed handler report results here as a Tuple of message text
        /// and success flag. The one exception is the HintLanguageId 85316 branch, which passes the
        /// element itself.
        /// </summary>
        public static readonly DependencyProperty RealTimeCommandProperty = GridElement.RealTimeCommandProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>
        /// 实时显示的command。
        /// </summary>
        public ICommand RealTimeCommand
        {
            get { return (ICommand)GetValue(RealTimeCommandProperty); }
            set { SetValue(RealTimeCommandProperty, value); }
        }

        /// <summary>
        /// Called by SetExectue with a List of CgiParamModel. Each entry's ObjectValue is set to
        /// this element, so the handler can reach back to the element that produced it.
        /// </summary>
        public static readonly DependencyProperty SetButtonCommandProperty = GridElement.SetButtonCommandProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>
        /// 设置按钮的command。
        /// </summary>
        public ICommand SetButtonCommand
        {
            get { return (ICommand)GetValue(SetButtonCommandProperty); }
            set { SetValue(SetButtonCommandProperty, value); }
        }

        /// <summary>
        /// 设置按钮是否被点击。
        /// </summary>
        public static readonly DependencyProperty IsSetButtonClickProperty = GridElement.IsSetButtonClickProperty
                .AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(SetExectue)));
        /// <summary>
        /// Setting this inherited flag runs SetExectue. A property-changed callback fires only on
        /// an actual change, so the flag has to go back to false before a later true registers as
        /// another click. The callback also runs on the change to false, but SetExectue ignores
        /// that case.
        /// </summary>
        public bool IsSetButtonClick
        {
            get { return (bool)GetValue(IsSetButtonClickProperty); }
            set { SetValue(IsSetButtonClickProperty, value); }
        }

        #region CgiReq
        /// <summary>
        /// A change to CgiReq runs SetCameraInfoByCgiReq, which reloads CgiParamModel. The default
        /// CgiReqT.None marks an element with no camera parameter, and most methods below skip such
        /// elements.
        /// </summary>
        public static readonly DependencyProperty CgiReqProperty = DependencyProperty.Register("CgiReq", typeof(CgiReqT), typeof(ElementBase)
            , new PropertyMetadata(CgiReqT.None, new PropertyChangedCallback(SetCameraInfoByCgiReq)));
        /// <summary>
        /// 对象的CGI请求参数
        /// </summary>
        public CgiReqT CgiReq
        {
            get { return (CgiReqT)GetValue(CgiReqProperty); }
            set { SetValue(CgiReqProperty, value); }
        }
        #endregion

        #region ViewType
        /// <summary>
        /// ViewType。
        /// </summary>
        public static readonly DependencyProperty ViewTypeProperty = GridElement.ViewTypeProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>
        /// Inherited page name compared against fixed strings such as SettingPage_VIQS to pick
        /// page-specific rules. It is null outside those pages, which is why several predicates
        /// check for null before calling Equals.
        /// </summary>
        public string ViewType
        {
            get { return (string)GetValue(ViewTypeProperty); }
            set { SetValue(ViewTypeProperty, value); }
        }
        #endregion

        /// <summary>
        /// 集合的索引布局器。
        /// </summary>
        public static readonly DependencyProperty ContainerIndexProperty = DependencyProperty.Register("ContainerIndex", typeof(int), typeof(ElementBase)
            , new PropertyMetadata(0, null));
        public int ContainerIndex
        {
            get { return (int)GetValue(ContainerIndexProperty); }
            set { SetValue(ContainerIndexProperty, value); }
        }

        #region FocusChangedElementsModel

        /// <summary>
        /// 点击菜单栏后触发页面切换。
        /// </summary>
        public static readonly DependencyProperty FocusChangedElementsModelProperty
            = GridElement.FocusChangedElementsModelProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(SetFocusChangedElementsModel)));
        /// <summary>
        /// Inherited. When a menu jump sets it, every element under the grid runs
        /// SetFocusChangedElementsModel and decides through TryGetFocusElement whether it is the
        /// target.
        /// </summary>
        public ElementsModel FocusChangedElementsModel
        {
            get { return (ElementsModel)GetValue(FocusChangedElementsModelProperty); }
            set { SetValue(FocusChangedElementsModelProperty, value); }
        }

        /// <summary>
        /// FocusChangedElementsModel属性变更的回调方法（展开父Expander并设置焦点）
        /// </summary>
        /// <param name="d">DependencyObject对象</param>
        /// <param name="e">DependencyPropertyChangedEventArgs对象</param>
        private static void SetFocusChangedElementsModel(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBase element = (ElementBase)d;
            try
            {
                // Clearing the model also raises the callback. Null means no jump is pending, so
                // nothing is expanded or focused.
                if (element.FocusChangedElementsModel == null)
                {
                    return;
                }

                FrameworkElement focusElement = element.TryGetFocusElement();
                if (focusElement != null)
                {
                    // Every Expander above the target is opened, from the nearest to the
                    // outermost, so the target is laid out and visible before focus is requested.
                    foreach (Expander expander in VisualHelper.FindAllVisualParent<Expander>(focusElement))
                    {
                        expander.IsExpanded = true;
                    }

                    // Disabled elements are only revealed by expanding their parents, because
                    // focus is not requested for them.
                    if (focusElement.IsEnabled)
                    {
                        // Focus is queued at Background priority, so it runs after the layout work
                        // caused by expanding the parents rather than inside this property
                        // callback.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            focusElement.Focus();
                        }), DispatcherPriority.Background);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a bad jump target never interrupts the
                // property change that triggered it.
                LogHelper.WriteLog(ex, string.Empty);
            }
        }
        #endregion

        #region 标记元素是否可以跳转后可搜索到（补充跳转可搜索元素搜索不到的情况）
        /// <summary>
        /// 标记元素能否跳转后能搜索到（补充跳转可搜索元素搜索不到的情况）。
        /// </summary>
        public static readonly DependencyProperty IsCannotSearchElementProperty = DependencyProperty.Register("IsCannotSearchElement", typeof(bool), typeof(ElementBase)
            , new PropertyMetadata(false));
        /// <summary>
        /// When true, the element is left out of the fallback in TryGetFocusElement that accepts
        /// any element with a ViewType. It can still be found through its tab id, its CgiReq or a
        /// LanguageIdList that contains the jump's text id.
        /// </summary>
        public bool IsCannotSearchElement
        {
            get { return (bool)GetValue(IsCannotSearchElementProperty); }
            set { SetValue(IsCannotSearchElementProperty, value); }
        }

        #endregion

        #region IsRealTimeCmdExecute

        public static readonly DependencyProperty IsRealTimeCmdExecuteProperty = GridElement.IsRealTimeCmdExecuteProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>
        /// Inherited switch for RealTimeExecute. While it is false, only a call with isReset true
        /// sends anything. It has no effect on EqualsCheck, which reads isRealTime separately.
        /// </summary>
        public bool IsRealTimeCmdExecute
        {
            get { return (bool)GetValue(IsRealTimeCmdExecuteProperty); }
            set { SetValue(IsRealTimeCmdExecuteProperty, value); }
        }

        #endregion

        #region RealTimeGetCgiList

        public static readonly DependencyProperty RealTimeGetCgiListProperty = GridElement.RealTimeGetCgiListProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>
        /// Inherited list of parameters re-read from the camera after a successful real-time post.
        /// It travels as the fourth progress-window parameter into CameraInfo.SetCameraData.
        /// </summary>
        public List<CgiReqT> RealTimeGetCgiList
        {
            get { return (List<CgiReqT>)GetValue(RealTimeGetCgiListProperty); }
            set { SetValue(RealTimeGetCgiListProperty, value); }
        }

        #endregion

        #region IsGotoPage

        public static readonly DependencyProperty IsGotoPageProperty = GridElement.IsGotoPageProperty.AddOwner(typeof(ElementBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>
        /// Inherited. EqualsCheck compares values only when this or its isRealTime argument is set.
        /// RegionCtrlByDDNS chooses between its two branches by this flag.
        /// </summary>
        public bool IsGotoPage
        {
            get { return (bool)GetValue(IsGotoPageProperty); }
            set { SetValue(IsGotoPageProperty, value); }
        }

        #endregion

        #region HintLanguageId

        public static readonly DependencyProperty HintLanguageIdProperty = DependencyProperty.Register("HintLanguageId", typeof(int), typeof(ElementBase)
            , new PropertyMetadata(-1, new PropertyChangedCallback(SetHintLanguageId)));
        /// <summary>
        /// The default of -1 means no hint. Assigning an id loads the hint text, refreshes the
        /// element's language display and makes that id the element's only search id.
        /// </summary>
        public int HintLanguageId
        {
            get { return (int)GetValue(HintLanguageIdProperty); }
            set { SetValue(HintLanguageIdProperty, value); }
        }
        #endregion

        #region InputLimitStatus

        public static readonly DependencyProperty InputLimitStatusProperty = DependencyProperty.Register("InputLimitStatus", typeof(KeyValuePair<CgiReqT, InputLimitT>?), typeof(ElementBase)
            , new PropertyMetadata(null, null));
        public KeyValuePair<CgiReqT, InputLimitT>? InputLimitStatus
        {
            get { return (KeyValuePair<CgiReqT, InputLimitT>?)GetValue(InputLimitStatusProperty); }
            set { SetValue(InputLimitStatusProperty, value); }
        }
        #endregion

        #region IsSubmit
        public static readonly DependencyProperty IsSubmitProperty = DependencyProperty.Register("IsSubmit", typeof(bool?), typeof(ElementBase)
            , new PropertyMetadata(null, new PropertyChangedCallback(SetIsSubmitCallBack)));
        /// <summary>
        /// Three states. true marks the element for submit and initialises the input limit on text
        /// and password boxes. false closes their error display. null means not yet decided, and
        /// ModifyExecute recomputes submit eligibility only in that state.
        /// </summary>
        public bool? IsSubmit
        {
            get { return (bool?)GetValue(IsSubmitProperty); }
            set { SetValue(IsSubmitProperty, value); }
        }

        /// <summary>
        /// IsSubmit属性变更的回调方法
        /// </summary>
        /// <param name="d">DependencyObject对象</param>
        /// <param name="e">DependencyPropertyChangedEventArgs对象</param>
        private static void SetIsSubmitCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBase element = (ElementBase)d;
            // Only TextBoxElement and PassWordElement react here. Other subclasses ignore changes
            // to IsSubmit in this callback.
            if (element is TextBoxElement)
            {
                TextBoxElement control = (TextBoxElement)element;
                // A submittable element gets its input limit set up on its inner text box.
                // Otherwise its error grid is closed, so a stale error does not stay visible on an
                // element that will not be sent.
                if (control.IsSubmit.IsTrue())
                {
                    Masking.InitInputLimit(control.txtBox);
                }
                else
                {
                    Masking.CloseErrorGrid(control);
                }
            }

            if (element is PassWordElement)
            {
                PassWordElement control = (PassWordElement)element;
                if (control.IsSubmit.IsTrue())
                {
                    Masking.InitInputLimit(control.txtPW);
                }
                else
                {
                    Masking.CloseErrorGrid(control);
                }
            }
        }
        #endregion

        #region TipVisibility
        /// <summary>
        /// Copied onto TipMsg by SetTipVisibility. If TipMsg is assigned later, the value reaches
        /// it only at the next change of this property.
        /// </summary>
        public static readonly DependencyProperty TipVisibilityProperty = DependencyProperty.Register("TipVisibility", typeof(Visibility), typeof(ElementBase)
            , new PropertyMetadata(Visibility.Visible, new PropertyChangedCallback(SetTipVisibility)));
        public Visibility TipVisibility
        {
            get { return (Visibility)GetValue(TipVisibilityProperty); }
            set { SetValue(TipVisibilityProperty, value); }
        }
        #endregion

        /// <summary>
        /// 是否是可以提交的情况（InitBindings调用后，确保是否可提交的情况底下该属性才为true）
        /// </summary>
        public bool IsEnableSubmit = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementBase()
        {
            this.Visibility = Visibility.Visible;
            // Visibility changes drive submit eligibility through CtrlIsSubmitVisibility. Enabled
            // changes go to CtrlIsSubmitEnabled, an empty hook that subclasses can override.
            this.IsVisibleChanged += CtrlIsSubmitVisibility;
            this.IsEnabledChanged += CtrlIsSubmitEnabled;
        }

        /// <summary>
        /// 刷新控件的显示
        /// </summary>
        /// <param name="isLanguage">是否刷新文言</param>
        /// <param name="isItemSource">是否刷新数据源</param>
        /// <param name="isContent">是否刷新内容</param>
        public abstract void Display(bool isLanguage, bool isItemSource, bool isContent);

        /// <summary>
        /// 根据AI-VMD、Action action_schedule指令处理控件
        /// </summary>
        /// <param name="scheFunc"></param>
        public virtual void ProcessByScheFunc(ScheFuncT scheFunc)
        {
        }

        /// <summary>
        /// 获取显示值
        /// </summary>
        public virtual object GetDispValue()
        {
            return null;
        }

        /// <summary>
        /// 获取为了设置而转换的字符串类型Value
        /// </summary>
        /// <param name="isReset">标记是否为reset时调用</param>
        /// <returns>返回赋值字符串</returns>
        public virtual string GetStringToCameraValue(bool isReset = false)
        {
            return null;
        }

        /// <summary>
        /// 获取焦点元素
        /// </summary>
        /// <returns>焦点元素</returns>
        public virtual FrameworkElement GetFocusElement()
        {
            // With this null base, TryGetFocusElement never finds a target in this element, so a
            // menu jump passes over subclasses that do not override it.
            return null;
        }

        /// <summary>
        /// 获取其他的CgiReq参数
        /// </summary>
        public virtual List<CgiParamModel> GetOtherCgiParam()
        {
            // An empty list means SetExectue sends only the element's own CgiParamModel, provided
            // that is allowed to be listed.
            return new List<CgiParamModel>();
        }

        /// <summary>
        /// 判断是否是通知到相机的请求
        /// </summary>
        public virtual bool IsNotSetToCamera()
        {
            // A subclass returning true makes SetExectue stop before any value is set or any
            // command is called.
            return false;
        }

        /// <summary>
        /// 额外处理HttpNotifyAdress的请求
        /// </summary>
        public virtual string HttpNotifyAdressProcess()
        {
            return string.Empty;
        }

        /// <summary>
        /// 判断是否为VIQS或Privacy的Mode1～8的情况
        /// </summary>
        /// <returns></returns>
        private bool IsTabControlVisibility()
        {
            // Elements on these tab pages count as visible in IsVisiblility even when collapsed,
            // so their submit state does not depend on which tab is showing. The null check on
            // ViewType must come first because the page helpers below call ViewType.Equals without
            // one.
            return this.ViewType != null && (this.IsViqsPage() || this.IsPrivacyPage() || this.IsAI_VMDPage() || this.IsAI_VMD360DegreePage() || IsAI_VMDPageDepth() || this.IsSchedulePage() || IsActionSchedulePage());
        }

        /// <summary>
        /// 判断是否是动作计划界面
        /// </summary>
        /// <returns></returns>
        private bool IsActionSchedulePage()
        {
            // Every control on the action schedule page qualifies, unlike IsActionScheduleTab,
            // which also limits the CgiReq range.
            return this.ViewType.Equals("SettingPage_Action_Schedule");
        }

        /// <summary>
        /// 判断是否是定时计划界面
        /// </summary>
        /// <returns></returns>
        private bool IsSchedulePage()
        {
            return ViewType.Equals("SettingPage_Schedule");
        }

        /// <summary>
        /// 判断是否是PRIVACY界面
        /// </summary>
        /// <returns></returns>
        private bool IsPrivacyPage()
        {
            // Only the eight privacy area-mode controls count. Other controls on the privacy page
            // follow their real visibility.
            return ViewType.Equals("SettingPage_Privacy")
                   && (
                        this.CgiReq == CgiReqT.PrvAreaMode1
                       || this.CgiReq == CgiReqT.PrvAreaMode2
                       || this.CgiReq == CgiReqT.PrvAreaMode3
                       || this.CgiReq == CgiReqT.PrvAreaMode4
                       || this.CgiReq == CgiReqT.PrvAreaMode5
                       || this.CgiReq == CgiReqT.PrvAreaMode6
                       || this.CgiReq == CgiReqT.PrvAreaMode7
                       || this.CgiReq == CgiReqT.PrvAreaMode8
                       );
        }

        /// <summary>
        /// 判断是否是VIQS界面
        /// </summary>
        /// <returns></returns>
        private bool IsViqsPage()
        {
            // Only the eight VIQS area-mode controls count. Other controls on the VIQS page follow
            // their real visibility.
            return ViewType.Equals("SettingPage_VIQS")
                   && (
                        this.CgiReq == CgiReqT.ViqsAreaMode1
                       || this.CgiReq == CgiReqT.ViqsAreaMode2
                       || this.CgiReq == CgiReqT.ViqsAreaMode3
                       || this.CgiReq == CgiReqT.ViqsAreaMode4
                       || this.CgiReq == CgiReqT.ViqsAreaMode5
                       || this.CgiReq == CgiReqT.ViqsAreaMode6
                       || this.CgiReq == CgiReqT.ViqsAreaMode7
                       || this.CgiReq == CgiReqT.ViqsAreaMode8
                       );
        }

        /// <summary>
        /// 尝试获取焦点元素
        /// </summary>
        /// <returns>焦点元素</returns>
        public virtual FrameworkElement TryGetFocusElement()
        {
            FrameworkElement element = null;
            try
            {
                // The first branch that applies decides, even when it does not match. An element
                // with a CgiReq matches only on the jump's CgiReq or the Time_display case and
                // never falls through to the tab or text-id search.
                if (this.CgiReq != CgiReqT.None)
                {
                    if (this.FocusChangedElementsModel.CgiReq.HasValue)
                    {
                        if (this.CgiReq == this.FocusChangedElementsModel.CgiReq.Value)
                        {
                            element = this.GetFocusElement();
                        }
                    }
                    else if (this.CgiReq == CgiReqT.Time_display && (this.FocusChangedElementsModel.LanWordTxtId == 61105))
                    {
                        // A jump that carries no CgiReq but has text id 61105 still lands on the
                        // Time_display element.
                        element = this.GetFocusElement();
                    }
                }
                else if (this.ViewTabId != null && this.FocusChangedElementsModel.ViewTabTxtId != null)
                {
                    // Both tab ids must be present, and the element matches only a jump that names
                    // the same tab.
                    if (this.ViewTabId == this.FocusChangedElementsModel.ViewTabTxtId)
                    {
                        element = this.GetFocusElement();
                    }
                }
                else if (this.FocusChangedElementsModel.LanWordTxtId.HasValue)
                {
                    // With no id list, every element that has a page type and is not flagged
                    // IsCannotSearchElement is a candidate for a text-id jump.
                    if (this.LanguageIdList == null)
                    {
                        if (!string.IsNullOrEmpty(this.ViewType) && !this.IsCannotSearchElement)
                        {
                            element = this.GetFocusElement();
                        }
                    }
                    else
                    {
                        // The list must hold the jump's text id. For example, HintLanguageId 100
                        // gives the list {100}, which matches a jump with LanWordTxtId 100 but not
                        // one with 101.
                        if (this.LanguageIdList.Contains(this.FocusChangedElementsModel.LanWordTxtId.Value))
                        {
                            element = this.GetFocusElement();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the method returns null. This includes a null
                // FocusChangedElementsModel when the method is called outside the callback, which
                // checks for null first.
                LogHelper.WriteLog(ex, string.Empty);
            }

            return element;
        }

        /// <summary>
        /// 是否需要进行特殊性检查
        /// </summary>
        /// <returns></returns>
        public virtual bool IsSpecialCheck()
        {
            // A subclass returning false makes ValidationCheck fail whatever the capability,
            // length and range checks say.
            return true;
        }

        /// <summary>
        /// 是否kpbs相关控件
        /// </summary>
        /// <returns></returns>
        public virtual bool IsKpbsElement()
        {
            // Kpbs elements count as visible in IsVisiblility even while collapsed.
            return false;
        }

        /// <summary>
        /// 判断是否要检查HttpNotifyAddress的开头
        /// </summary>
        /// <returns></returns>
        public virtual bool IsCheckHttpNotifyAddressStart()
        {
            return false;
        }

        /// <summary>
        /// 是否是存在的对象
        /// </summary>
        /// <returns></returns>
        public virtual bool EqualsCheckMulti()
        {
            // EqualsCheck combines this with the value comparison on pages other than the
            // 360-degree page. A subclass returning false therefore makes its value count as
            // changed, so it is sent.
            return true;
        }

        /// <summary>
        /// 设置焦点
        /// </summary>
        public virtual void SetFocus()
        {
            this.Focus();
        }

        /// <summary>
        /// 控制Enabled
        /// </summary>
        public virtual void CtrlIsSubmitEnabled(object sender, DependencyPropertyChangedEventArgs e)
        {
            //空方法
        }

        /// <summary>
        /// 判断日期与时间的对应关系是否是提交
        /// </summary>
        /// <returns></returns>
        public virtual bool IsDateTimeSubmit()
        {
            return true;
        }

        /// <summary>
        /// 根据控件设置的情况实时更新
        /// </summary>
        /// <param name="isReset"></param>
        public void RealTimeExecute(bool isReset = false)
        {
            string updateMethodStr, strToCamera;
            Dictionary<string, string> setParamToCamera;
            try
            {
                // Runs only for an element with a CgiReq and only when real-time mode is on or a
                // reset is requested. Otherwise the only possible action is the HintLanguageId
                // 85316 notification below.
                if (this.CgiReq != CgiReqT.None && (this.IsRealTimeCmdExecute || isReset))
                {
                    strToCamera = this.GetStringToCameraValue(isReset);

                    // The result message is built before sending, so it names the requested value,
                    // for example "label : value text". The completed handler rebuilds it only for
                    // resets of parameters that are not mask areas.
                    updateMethodStr = this.GetResultStr(this.CgiReq, strToCamera, true);
                    // result is not changed before the validation-failure branch, so a value that
                    // fails validation is reported as unsuccessful and the error grid is shown.
                    bool result = false;
                    // Sends when the displayed value differs from the camera's, when resetting, or
                    // when a subclass reports a finished graph. If none of these holds, the method
                    // does nothing and reports nothing.
                    if (!this.EqualsCheck(isRealTime: true) || isReset || this.CheckGraphFinished())
                    {
                        if (ValidationCheck(strToCamera))
                        {
                            // The camera model is read once and used for the mask-channel
                            // parameter name and the multi-camera check below.
                            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                            // SetValue is recorded before the post and becomes the main dictionary
                            // entry, keyed by the model's SetParam.
                            this.CgiParamModel.SetValue = strToCamera;
                            setParamToCamera = new Dictionary<string, string>();
                            setParamToCamera.Add(this.CgiParamModel.SetParam, Convert.ToString(this.CgiParamModel.SetValue));
                            EnumAttribute enumAttribute = CommonResource.GetEnumAttributeByField(AlcElcT.alc);
                            // Choosing the ALC value for Alc_elc also sends the shutter parameter.
                            // Its value comes from the AlcT held by the selected combo item, which
                            // requires a ComboBoxBase whose selection is a ComboBoxItem wrapping a
                            // ComboBoxItemModel. If the casts fail, the exception is logged and
                            // nothing is posted.
                            if (this.CgiParamModel.CgiReq == CgiReqT.Alc_elc && enumAttribute != null && Convert.ToString(this.CgiParamModel.SetValue) == enumAttribute.Value)
                            {
                                setParamToCamera.Add(CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Shutter).SetParam, CommonResource.GetEnumAttributeByField((AlcT)(((System.Windows.Controls.ComboBoxItem)(this as ComboBoxBase).GetComboBoxControl().SelectedItem).Content as ComboBoxItemModel).EnumFiled).Value);//set standard shutterTime
                            }
                            else if (this.IsMaskAreaCgiReq())
                            {
                                // Mask areas add one key, named per channel from "mask" for
                                // BLCMASK or "mask_wb" for the other mask, with the value "set".
                                // On reset the dictionary is cleared first, so only this key goes
                                // out, with the value "reset".
                                string param = CommonFunc.GetCgiParamByChannel(this.CgiReq == CgiReqT.BLCMASK ? "mask" : "mask_wb", model);
                                string paramValue;
                                if (isReset)
                                {
                                    setParamToCamera.Clear();
                                    paramValue = "reset";
                                }
                                else
                                {
                                    paramValue = "set";
                                }
                                setParamToCamera.Add(param, paramValue);
                            }
                            else if (model.IsNextMultiCamera() && this.CgiReq == CgiReqT.Auto_adjust)
                            {
                                // On a multi-channel camera, Auto_adjust calls StopPsAPI on the
                                // enlarged view before posting. The completed handler calls
                                // StartPsAPI and ResetSize afterwards.
                                this.GetEnlargeThumbnailViewModel().StopPsAPI();
                            }

                            // Posts from the picture quality page also carry the cached scene file
                            // status. The flag makes DoWork refresh the picture adjustment ranges
                            // after a successful post.
                            bool isSceneFile = this.ViewType == "SettingPage_PictureQualityAdjustment";
                            if(isSceneFile)
                            {
                                setParamToCamera.Add("scene_file_status", CameraInfo.Instance.GetCameraDataByIndex(this.MacAddress, CgiReqT.Scene_File_Read));
                            }

                            // The order is fixed. DoWork and CompareParamValue read the entries by
                            // index: 0 the MAC address, 1 the parameter dictionary, 2 the
                            // scene-file flag, 3 the re-read list.
                            object[] inParams = new object[]
                            {
                                this.MacAddress,
                                setParamToCamera,
                                isSceneFile,
                                this.RealTimeGetCgiList
                            };

                            // Kept on the instance because the completed handler runs later and
                            // reads them from here. A second real-time call on this element before
                            // completion would replace them.
                            this.StrToCamera = strToCamera;
                            this.UpdateMethodStr = updateMethodStr;
                            this.IsReset = isReset;

                            // The handlers have BackgroundWorker signatures: DoWork performs the
                            // HTTP work and Completed reports the result. Text id 60560 is the
                            // window's message, and the final true is passed through to the
                            // helper.
                            ProgressWindowHelper.ShowProgressWindowOpened(RealTimeExecuteProgressDoWork, RealTimeExecuteProgressCompleted,
                                 this.GetEnlargeThumbnailViewModel(), CommonFunc.GetLanguageStr(60560), true, inParams);
                        }
                        else
                        {
                            // Validation failed, so nothing is posted. The unchanged message is
                            // reported with false and the error grid is shown.
                            this.RealTimeCommand.Execute(new Tuple<string, bool>(updateMethodStr, result));
                            this.SetErrGridVisibility(result ? Visibility.Collapsed : Visibility.Visible);
                        }
                    }
                }
                else
                {
                    // Outside real-time mode, an element with HintLanguageId 85316 still notifies
                    // RealTimeCommand, passing itself instead of a result tuple.
                    if (this.HintLanguageId == 85316)
                    {
                        this.RealTimeCommand.Execute(this);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        /// <summary>
        /// 获取结果提示语
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual string GetResultStr(CgiReqT index, string value = null, bool isNeedRet = false)
        {
            var msg = string.Empty;
            try
            {
                Tuple<int, Dictionary<int, EnumAttribute>> tuple;
                //如果配置文件中存在Result项需要进行检查更新
                if (CommonResource.UpdateResultLabelDic.TryGetValue(index, out tuple))
                {
                    // Only parameters listed in UpdateResultLabelDic produce a message, and others
                    // return an empty string. Item1 is the label text id and Item2 maps values to
                    // their display texts.
                    msg = CommonFunc.GetLanguageStr(tuple.Item1);
                    // Without isNeedRet the message is the bare label. With it, a value text is
                    // appended after " : ".
                    if (isNeedRet)
                    {
                        var result = string.Empty;
                        // When the value equals the ALC marker, tuple is switched to the Shutter
                        // entry. The value text is taken from the AlcT of the selected combo item,
                        // and the Shutter map serves as the fallback below.
                        var enumAttribute = CommonResource.GetEnumAttributeByField(AlcElcT.alc);
                        if (enumAttribute != null && value == enumAttribute.Value)
                        {
                            CommonResource.UpdateResultLabelDic.TryGetValue(CgiReqT.Shutter, out tuple);

                            if (this is ComboBoxBase && (this as ComboBoxBase).GetComboBoxControl().ItemsSource is ObservableCollection<System.Windows.Controls.ComboBoxItem>)
                            {
                                var combox = ((ComboBoxBase)this).GetComboBoxControl();
                                if (combox.SelectedItem != null && (combox.SelectedItem as System.Windows.Controls.ComboBoxItem).Content is ComboBoxItemModel)
                                {
                                    var model = (combox.SelectedItem as System.Windows.Controls.ComboBoxItem).Content as ComboBoxItemModel;
                                    if (model.EnumFiled is AlcT)
                                    {
                                        result = CommonFunc.GetLanguageStr(CommonResource.GetEnumAttributeByField((AlcT)model.EnumFiled).LanId);
                                    }
                                }
                            }
                        }

                        // Black_white chooses its label by the camera's black-white type, Simple
                        // or not, and maps the value through BlackWhiteT instead of the
                        // dictionary.
                        if (index == CgiReqT.Black_white)
                        {
                            msg = CameraCapabilityInfo.Instance.GetBlackWhiteType(this.MacAddress) == BlackWhiteTypeT.Simple ?
                                CommonFunc.GetLanguageStr(62111) : CommonFunc.GetLanguageStr(62109);

                            result = GetBlackWhiteUpdateResultStr(value);
                        }

                        // Fallback when no text has been found yet. For example, label "Mode" with
                        // the value "1" mapped to "On" gives "Mode : On", and an unmapped value
                        // appears as it is.
                        if (string.IsNullOrEmpty(result))
                        {
                            result = GetResultStr(index, value, tuple.Item2);
                        }
                        msg = msg + " : " + result;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return msg;
        }

        /// <summary>
        /// 判断图形是否已绘制完成
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckGraphFinished()
        {
            return false;
        }

        /// <summary>
        /// 获取控件结果提示的LanguageStr
        /// </summary>
        /// <returns></returns>
        public string GetResultLanguageStr(CgiParamModel model = null)
        {
            // A model passed in takes precedence over the element's own. If neither is available
            // or the model has no ResultTxtId, the result is an empty string.
            string msg = string.Empty;
            try
            {
                if (model == null)
                {
                    if (this.CgiParamModel != null)
                    {
                        if (this.CgiParamModel.ResultTxtId.HasValue)
                        {
                            msg = CommonFunc.GetLanguageStr(this.CgiParamModel.ResultTxtId.Value);
                        }
                    }
                }
                else
                {
                    if (model.ResultTxtId.HasValue)
                    {
                        msg = CommonFunc.GetLanguageStr(model.ResultTxtId.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return msg;
        }

        /// <summary>
        /// 获取控件显示的LanguageStr
        /// </summary>
        public string GetDisplayLanguageStr(CgiParamModel model = null)
        {
            // Same precedence as GetResultLanguageStr, but using LanWordTxtId.
            string msg = string.Empty;
            try
            {
                if (model == null)
                {
                    if (this.CgiParamModel != null)
                    {
                        if (this.CgiParamModel.LanWordTxtId.HasValue)
                        {
                            msg = CommonFunc.GetLanguageStr(this.CgiParamModel.LanWordTxtId.Value);
                        }
                    }
                    // For HintLanguageId 62179 a fixed literal replaces the looked-up text, even
                    // when the element's model has a text id. This applies only when no model is
                    // passed in.
                    if (this.HintLanguageId == 62179)
                    {
                        msg = "シーンファイルタイトル";
                    }
                }
                else
                {
                    if (model.LanWordTxtId.HasValue)
                    {
                        msg = CommonFunc.GetLanguageStr(model.LanWordTxtId.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return msg;
        }

        /// <summary>
        /// 获取提示文本LanguageStr
        /// </summary>
        public string GetHintLanguageStr(CgiParamModel model = null)
        {
            // Same precedence as GetResultLanguageStr, but using HintTxtId.
            string msg = string.Empty;
            try
            {
                if (model == null)
                {
                    if (this.CgiParamModel != null)
                    {
                        if (this.CgiParamModel.HintTxtId.HasValue)
                        {
                            msg = CommonFunc.GetLanguageStr(this.CgiParamModel.HintTxtId.Value);
                        }
                    }
                }
                else
                {
                    if (model.HintTxtId.HasValue)
                    {
                        msg = CommonFunc.GetLanguageStr(model.HintTxtId.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return msg;
        }

        /// <summary>
        /// 根据值从字典中获取对应的EnumAttribute
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dic"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public EnumAttribute GetEnumAttribute(CgiReqT index, Dictionary<int, EnumAttribute> dic, object value)
        {
            EnumAttribute enumAttribute = null;
            try
            {
                if (dic != null)
                {
                    // String values are matched against each attribute's Value text, and the first
                    // match wins. Any other value is cast to int and used as the dictionary key,
                    // so a boxed value of another type throws, is logged and yields null.
                    if (value is string)
                    {
                        enumAttribute = dic.Values.FirstOrDefault(v => v.Value == value.ToString());
                    }
                    else
                    {
                        dic.TryGetValue((int)value, out enumAttribute);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return enumAttribute;
        }

        /// <summary>
        /// 获取结果提示语
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dictionary"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetResultStr(CgiReqT index, string value, Dictionary<int, EnumAttribute> dictionary)
        {
            var result = string.Empty;
            try
            {
                if (dictionary == null)
                {
                    // Without a map, the raw value is shown. "reset" is the exception: it shows
                    // the camera value now cached, so the message names what the camera was reset
                    // to.
                    result = value == "reset" ? CameraInfo.Instance.GetCameraDataByIndex(this.MacAddress, index) : value;
                }
                else
                {
                    // With a map, a known value shows its language text and an unknown one shows
                    // the raw string.
                    if (this.GetEnumAttribute(index, dictionary, value) == null)
                    {
                        result = value;
                    }
                    else
                    {
                        result = CommonFunc.GetLanguageStr(this.GetEnumAttribute(index, dictionary, value).LanId);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return result;
        }

        /// <summary>
        /// 获取黑白设置的提示语
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetBlackWhiteUpdateResultStr(string value)
        {
            var result = string.Empty;
            try
            {
                // The value string is converted to BlackWhiteT through CameraInfo. When nothing
                // results, the empty return lets GetResultStr fall back to the dictionary mapping.
                var blackWhite = CameraInfo.Instance.GetCameraDataByCgiReq<BlackWhiteT>(this.MacAddress, this.CgiReq, strCamera: value);
                if (blackWhite.HasValue)
                {
                    result = CommonFunc.GetLanguageStr(CommonResource.GetEnumAttributeByField(blackWhite.Value).LanId);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return result;
        }

        /// <summary>
        /// 设置错误信息Grid的可见性
        /// </summary>
        public virtual void SetErrGridVisibility(Visibility visibility)
        {
            // The error text is set to text 60534 every time, whether the grid is being shown or
            // hidden.
            if (this.ErrText != null)
            {
                this.ErrText.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));
            }
            if (this.ErrGrid != null)
            {
                this.ErrGrid.Visibility = visibility;
            }
        }

        /// <summary>
        /// 错误信息Grid
        /// </summary>
        public Grid ErrGrid { get; set; }

        /// <summary>
        /// 错误提示Label
        /// </summary>
        public TextBlock ErrText { get; set; }

        /// <summary>
        /// 提示信息Label
        /// </summary>
        public Label TipMsg { get; set; }

        /// <summary>
        /// 设置切换按钮在开和关的状态下的文字
        /// </summary>
        public virtual void SetToggleBtnCheckedText()
        {
        }

        /// <summary>
        /// 根据CgiReq变更密码长度
        /// </summary>
        public virtual void ChangePassWordLength()
        {
        }

        /// <summary>
        /// 判断是否为360度相机的动作计划
        /// </summary>
        /// <returns></returns>
        public virtual bool IsActionSchedule360Degree()
        {
            return false;
        }

        #region set设置之前的ctrl判断
        /// <summary>
        /// set之前的ctrl判断
        /// </summary>
        private void SetControlVisiableForImageAdjust()
        {
            // Only parameters known to the picture-adjust range table are affected. For those, an
            // empty range hides the element and a non-empty range shows it again, so visibility
            // follows the camera's current ranges.
            if (CameraPictureAdjustValueRange.Instance.CheckIsPictureAdjustValue(this.MacAddress, this.CgiParamModel.GetParam))
            {
                if (string.IsNullOrEmpty(CameraPictureAdjustValueRange.Instance.GetPictureAdjustValueRangeOfCGI(this.MacAddress, this.CgiParamModel.GetParam)))
                {
                    // The two mask toggles are also unchecked when hidden. The cast assumes these
                    // CgiReqs are only used on ToggleButtonElement.
                    if (this.CgiParamModel.CgiReq == CgiReqT.BLCMASK || this.CgiParamModel.CgiReq == CgiReqT.MASKAREA_WB_16)
                    {
                        (this as ToggleButtonElement).IsChecked = false;
                    }
                    this.Visibility = Visibility.Collapsed;
                    return;
                }
                this.Visibility = Visibility.Visible;
            }
        }

        #endregion

        #region 属性变更回调方法
        /// <summary>
        /// CgiReq属性变更的回调方法
        /// </summary>
        /// <param name="d">DependencyObject对象</param>
        /// <param name="e">DependencyPropertyChangedEventArgs对象</param>
        private static void SetCameraInfoByCgiReq(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBase element = (ElementBase)d;
            // CgiParamModel follows CgiReq, and the subclass hooks run right after it, so their
            // overrides see the new model.
            element.CgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(element.CgiReq);
            element.SetToggleBtnCheckedText();
            element.ChangePassWordLength();
        }

        /// <summary>
        /// IsSubmit更新控件的方法
        /// </summary>
        /// <param name="sender">ElementBase 控件对象</param>
        /// <param name="e">DependencyPropertyChangedEventArgs对象</param>
        private void CtrlIsSubmitVisibility(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every IsVisibleChanged. An unsupported parameter that becomes visible is
            // collapsed, which raises this handler again and then takes the else branch. Otherwise
            // submit eligibility follows IsVisiblility and the parent's submit state.
            if (this.CgiReq != CgiReqT.None)
            {
                if (this.Visibility == Visibility.Visible && this.IsCgiNotSupportForCtrl())
                {
                    this.Visibility = Visibility.Collapsed;
                }
                else
                {
                    VisualHelper.SetSubmitControls<ElementBase>(this, this.IsVisiblility() && VisualHelper.IsParentSubmit((FrameworkElement)sender, false));
                }
            }
        }

        /// <summary>
        /// 判断CGI Support值为notsupport的情况下，不显示控件
        /// </summary>
        /// <returns></returns>
        private bool IsCgiNotSupportForCtrl()
        {
            // Any one condition hides the element: an unsupported CgiReq; a V2_3-listed CgiReq on
            // an AI 360-degree camera; a CgiReq flagged IsAudioNotSupportCgi when
            // IsAICameraVerLessThan1Point6 holds; or a slow-shutter or IR LED CgiReq on a channel
            // other than CAMERA1 of a multi-channel camera.
            CameraInfoModel cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            if (!CgiParamMgr.IsCgiSupport(this.CgiReq))
            {
                return true;
            }

            if (cameraInfoModel.IsAI360DegreeCamera() && CgiParamMgr.V2_3NotSupportCgiList.Contains(this.CgiReq))
            {
                return true;
            }

            if (this.IsAICameraVerLessThan1Point6ForNotSupportCgi(cameraInfoModel))
            {
                return true;
            }

            if (!this.IsSensitivityWhenNexMulti(cameraInfoModel))
            {
                return true;
            }

            if (!this.IsIrledctrlWhenNexMulti(cameraInfoModel))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Overview modeでの非対応
        /// </summary>
        /// <param name="cameraInfoModel"></param>
        /// <returns></returns>
        private bool IsSensitivityWhenNexMulti(CameraInfoModel cameraInfoModel)
        {
            // true means allowed. Single cameras and channel CAMERA1 allow everything, and only
            // the other channels reject CgiReqs flagged IsSlowshutterNotSupportCgi. The caller
            // negates the result.
            if (!cameraInfoModel.IsNextMultiCamera()|| cameraInfoModel.CameraChannelNo == CameraChannelNoT.CAMERA1)
            {
                return true;
            }

            if (this.CgiReq.IsSlowshutterNotSupportCgi())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overview modeでの非対応
        /// </summary>
        /// <param name="cameraInfoModel"></param>
        /// <returns></returns>
        private bool IsIrledctrlWhenNexMulti(CameraInfoModel cameraInfoModel)
        {
            // Same rule as IsSensitivityWhenNexMulti, applied to CgiReqs flagged
            // IsIrledctrlNotSupportCgi.
            if (!cameraInfoModel.IsNextMultiCamera() || cameraInfoModel.CameraChannelNo == CameraChannelNoT.CAMERA1)
            {
                return true;
            }

            if (this.CgiReq.IsIrledctrlNotSupportCgi())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// cgiParamModel.CapabilityParam集合中是否存在
        /// </summary>
        /// <param name="strToCamera"></param>
        /// <returns></returns>
        private bool IsCgiParamModelCapabExists(string strToCamera)
        {
            bool res = false;
            try
            {
                // A value passes if it is in the capability list or is a special case: the ALC
                // marker for Alc_elc, the off value for Time_display, or any value when
                // IsActionSchedule360Degree holds. An exception leaves the result false.
                res = this.CgiParamModel.CapabilityParam.Contains(strToCamera)
                        || (this.CgiParamModel.CgiReq == CgiReqT.Alc_elc && strToCamera == CommonResource.GetEnumAttributeByField(AlcElcT.alc).Value)
                        || this.CgiParamModel.CgiReq == CgiReqT.Time_display && strToCamera == CommonResource.GetEnumAttributeByField(TimeDispT.off).Value
                        || this.IsActionSchedule360Degree();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return res;
        }

        /// <summary>
        /// 判断长度是否大于或小于Capability中的值，存在则返回true
        /// </summary>
        /// <param name="strToCamera"></param>
        /// <returns></returns>
        private bool IsLengthError(string strToCamera)
        {
            bool res = false;
            try
            {
                // A null bound is skipped. For example, MinLength 4 and MaxLength 8 reject "abc"
                // and "abcdefghi" but accept "abcd".
                res = (this.CgiParamModel.MinLength != null && strToCamera.Length < this.CgiParamModel.MinLength)
                  || (this.CgiParamModel.MaxLength != null && strToCamera.Length > this.CgiParamModel.MaxLength);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return res;
        }

        /// <summary>
        /// 判断是否会超过最大值或最小值，超过则返回true
        /// </summary>
        /// <param name="strToCamera">下发指令的值</param>
        /// <returns></returns>
        private bool IsOverRange(string strToCamera)
        {
            bool res = false;
            try
            {
                // Only int-typed parameters are range-checked, and for them a non-integer string
                // also counts as out of range. For example, with Min 0 and Max 100, "50" passes
                // while "-1", "101" and "abc" fail.
                var isNum = this.CgiParamModel.Type == typeof(int);
                int value = int.MinValue;
                var checkNum = isNum && int.TryParse(strToCamera, out value);
                res = (isNum
                  && !checkNum) //不是整数
                || (isNum
                 && this.CgiParamModel.Min != null
                 && value < this.CgiParamModel.Min) //比最小值小
               || (isNum
                  && this.CgiParamModel.Max != null
                && value > this.CgiParamModel.Max); //比最大值大
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return res;
        }

        #endregion

        #region SetButtonExecute

        /// <summary>
        /// 设置属性变更后的回调方法
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetExectue(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBase element = (ElementBase)d;
            try
            {
                // Acts only on a real click: the flag is true, a command exists, a parameter model
                // is bound, and the CgiReq is not flagged IsNotSetToCameraByCgiReq.
                if (element.IsSetButtonClick && element.SetButtonCommand != null && element.CgiReq != CgiReqT.None
                    && element.CgiParamModel != null && !element.CgiReq.IsNotSetToCameraByCgiReq())
                {
                    // Unsupported or excluded parameters return before the command is called, so
                    // they add nothing to the submit list.
                    if (element.IsNotSetToCamera() || !CgiParamMgr.IsCgiSupport(element.CgiReq) || element.IsAICameraVerLessThan1Point6ForNotSupportCgi(null))
                    {
                        return;
                    }

                    // isScheduleTime holds the negation of IsActionScheduleTime. With the base
                    // false it is true, so the element's own value is set and listed. A subclass
                    // returning true sends only GetOtherCgiParam.
                    var isScheduleTime = !element.IsActionScheduleTime();
                    // V2_3-listed parameters on an AI 360-degree camera are not given a new
                    // SetValue, but they are still added to the list below.
                    if (!CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera() || !CgiParamMgr.V2_3NotSupportCgiList.Contains(element.CgiReq))
                    {
                        var strToCamera = element.GetStringToCameraValue();
                        // SetValue is written only when the display differs from the camera and
                        // passes validation. Otherwise it keeps its previous content, but the
                        // model is still listed.
                        if (isScheduleTime && !element.EqualsCheck() && element.ValidationCheck(strToCamera))
                        {
                            element.CgiParamModel.SetValue = strToCamera;
                        }
                    }

                    if (element.CgiReq == CgiReqT.Region)
                    {
                        // Region values may be adjusted according to DDNS state before the model
                        // is listed.
                        RegionCtrlByDDNS(element);
                    }
                    
                    var list = new List<CgiParamModel>();
                    if (isScheduleTime)
                    {
                        list.Add(element.CgiParamModel);
                    }
                    var otherList = element.GetOtherCgiParam();
                    list.AddRange(otherList);
                    foreach (var item in list)
                    {
                        // ObjectValue lets the command handler reach back to the element that
                        // produced each model.
                        item.ObjectValue = element;
                    }

                    element.SetButtonCommand.Execute(list);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

        }

        /// <summary>
        /// 判断ActionSchedule是否可以更新
        /// </summary>
        /// <returns></returns>
        public virtual bool IsActionScheduleTime()
        {
            return false;
        }

        /// <summary>
        /// Acts only when SetValue equals the DdnsRegion_Minus1 value. On a jumped-to page, it
        /// clears SetValue if the DDNS service is DdnsService488ne and leaves it unchanged
        /// otherwise. Elsewhere it replaces SetValue with the cached camera region.
        /// </summary>
        private static void RegionCtrlByDDNS(ElementBase control)
        {
            if (control.CgiParamModel.SetValue != null)
            {
                if (control.IsGotoPage)
                {
                    if (control.CgiParamModel.SetValue.ToString().Equals(CommonResource.GetEnumAttributeByField(DdnsRegionT.DdnsRegion_Minus1).Value))
                    {
                        var service = CameraInfo.Instance.GetCameraDataByCgiReq<DdnsServiceT>(control.MacAddress, CgiReqT.DDNS);
                        if (service.HasValue && DdnsServiceT.DdnsService488ne == service.Value)
                        {
                            control.CgiParamModel.SetValue = null;
                        }
                    }
                }
                else
                {
                    if (control.CgiParamModel.SetValue.ToString().Equals(CommonResource.GetEnumAttributeByField(DdnsRegionT.DdnsRegion_Minus1).Value))
                    {
                        var value = CameraInfo.Instance.GetCameraDataByIndex(control.MacAddress, CgiReqT.Region);
                        control.CgiParamModel.SetValue = value;
                    }
                }
            }
        }

        #endregion

        #region 单个刷新
        /// <summary>
        /// IsMofify属性变更后的方法
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SingleModifyExectue(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as ElementBase;

            // Unsupported parameters are skipped entirely, so their IsSubmit keeps whatever it
            // held.
            if (element.CgiReq != CgiReqT.None && element.IsCgiNotSupportForCtrl())
            {
                return;
            }

            // false clears IsSubmit to null, which is undecided. true re-evaluates and redraws
            // through ModifyExecute.
            if (element.IsModify == false)
            {
                element.IsSubmit = null;
            }
            else
            {
                element.ModifyExecute();
            }
        }

        /// <summary>
        /// 进行单个control的执行提交检查。
        /// </summary>
        private void ModifyExecute()
        {
            // Any error grid left from an earlier action is hidden before the element is
            // re-evaluated.
            this.ResetElementControlErrorState();

            // Submit eligibility is computed only while IsSubmit is null. A value already decided
            // is kept until a false modify flag resets it.
            if (this.IsSubmit == null) //避免第二次进入승인画面的情况下还会提交的情况
            {
                VisualHelper.SetSubmitControls<ElementBase>(this, this.IsVisiblility() && VisualHelper.IsParentSubmit(this, false));
            }

            // On the picture quality page, visibility is re-derived from the picture-adjust ranges
            // before the redraw, and only for elements with a GetParam.
            if (!string.IsNullOrEmpty(this.ViewType) && this.ViewType.Equals("SettingPage_PictureQualityAdjustment")
                && this.CgiReq != CgiReqT.None && this.CgiParamModel != null && !string.IsNullOrEmpty(this.CgiParamModel.GetParam))
            {
                this.SetControlVisiableForImageAdjust();
            }

            this.Display(false, false, false);
        }

        /// <summary>
        /// 重置所有后背控件的errorGrid（防止在PicutreQuality修改参数时导致因为别的页面阻碍）。
        /// </summary>
        private void ResetElementControlErrorState()
        {
            if (this.ErrGrid != null)
            {
                this.ErrGrid.SetValue(VisibilityProperty, Visibility.Collapsed);
            }
        }

        #endregion

        #region 刷新所有
        /// <summary>
        /// IsAllModify属性变更后的方法
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void AllModifyExectue(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as ElementBase;

            // Same rules as SingleModifyExectue. Because the flag is inherited, one change on the
            // grid re-evaluates every element below it.
            if (element.CgiReq != CgiReqT.None && element.IsCgiNotSupportForCtrl())
            {
                return;
            }

            if (element.IsAllModify == false)
            {
                element.IsSubmit = null;
            }
            else
            {
                element.ModifyExecute();
            }
        }
        #endregion

        #region HintLanguageId
        /// <summary>
        /// HintLanguageId属性变更的回调方法
        /// </summary>
        /// <param name="d">DependencyObject对象</param>
        /// <param name="e">DependencyPropertyChangedEventArgs对象</param>
        private static void SetHintLanguageId(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBase element = (ElementBase)d;
            // The hint text is stored before Display(true, false, false), so the language refresh
            // sees the new text.
            element.HintByLanguageId = CommonFunc.GetLanguageStr(element.HintLanguageId);
            element.Display(true, false, false);

            // Replaces any earlier list, so afterwards the element matches text-id jumps only by
            // this id.
            element.LanguageIdList = new List<int>() { element.HintLanguageId };

            // For id 62179 on a text box, submit is disabled and the scene-file input limit mask
            // is queued at Loaded priority rather than applied inside this property callback.
            if (element.HintLanguageId == 62179 && element is TextBoxElement)
            {
                var temp = element as TextBoxElement;
                temp.IsEnableSubmit = false;
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    Masking.SetMask(temp.txtBox, CgiParamMgr.GetInputLimitModelByIndex(CgiReqT.Scene_File_Set));
                }), DispatcherPriority.Loaded);
            }
        }
        #endregion

        /// <summary>
        /// 判断当前是否visiblity的情况（区分Tab和不是Tab）
        /// </summary>
        public bool IsVisiblility()
        {
            // A collapsed element still counts as visible when it sits on one of the tab pages or
            // is a kpbs element.
            return this.Visibility == Visibility.Visible || this.IsTabControlVisibility() || this.IsKpbsElement();
        }

        /// <summary>
        /// 判断是否是AI-VMD区域界面的检测等级、时间等控件
        /// </summary>
        /// <returns></returns>
        public bool IsAI_VMDPage()
        {
            // Only the nine listed detection-level and time controls of the AI-VMD area page
            // qualify.
            return this.ViewType != null && this.ViewType.Equals("SettingPage_AI_VMDArea")
                   && (
                        this.CgiReq == CgiReqT.sens_level
                       || this.CgiReq == CgiReqT.human_level
                       || this.CgiReq == CgiReqT.car_level
                       || this.CgiReq == CgiReqT.bike_level
                       || this.CgiReq == CgiReqT.intruder_time
                       || this.CgiReq == CgiReqT.loitering_time
                       || this.CgiReq == CgiReqT.direction_time
                       || this.CgiReq == CgiReqT.ivmd_info
                       || this.CgiReq == CgiReqT.ivmd_info_type
                       );
        }

        /// <summary>
        /// 判断是否是AI-VMD 360度界面（侵入、徘徊时间除外）
        /// </summary>
        /// <returns></returns>
        public bool IsAI_VMD360DegreePage()
        {
            // Every control on the 360-degree page qualifies except the two 360-degree time
            // controls. It also makes EqualsCheck compare against the int value read from
            // CameraInfo.
            return this.ViewType != null && this.ViewType.Equals("SettingPage_AI_VMD360Degree")
                   && this.CgiReq != CgiReqT.intruder_time_360Degree
                   && this.CgiReq != CgiReqT.loitering_time_360Degree;
        }

        /// <summary>
        /// 判断是否是动作计划界面的Tab控件
        /// </summary>
        /// <returns></returns>
        public bool IsActionScheduleTab()
        {
            // The tab controls are identified by the numeric CgiReqT range 2853 to 3152 inclusive,
            // so the result depends on the enum's member values.
            return this.ViewType != null && this.ViewType.Equals("SettingPage_Action_Schedule")
                   && (int)this.CgiReq >= 2853 && (int)this.CgiReq <= 3152;
        }

        /// <summary>
        /// 判断是否是AI-VMD区域界面的深度相关控件
        /// </summary>
        /// <returns></returns>
        public bool IsAI_VMDPageDepth()
        {
            // Only the six listed depth controls of the AI-VMD area page qualify.
            return this.ViewType != null && this.ViewType.Equals("SettingPage_AI_VMDArea")
                   && (
                        this.CgiReq == CgiReqT.ivmd3d_type
                       || this.CgiReq == CgiReqT.use_inch_as_unit
                       || this.CgiReq == CgiReqT.ivmd3d_object1_size
                       || this.CgiReq == CgiReqT.ivmd3d_object2_size
                       || this.CgiReq == CgiReqT.ivmd3d_size_max
                       || this.CgiReq == CgiReqT.ivmd3d_size_min
                       );
        }

        #region 属性变更后的回调方法

        /// <summary>
        /// TipVisibility属性变更的回调方法
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetTipVisibility(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ElementBase element = (ElementBase)d;
            // TipMsg is optional, and the value is applied only while it exists.
            if (element.TipMsg != null)
            {
                element.TipMsg.Visibility = element.TipVisibility;
            }
        }
        #endregion

        #region Camera

        public EnlargeThumbnailViewModel GetEnlargeThumbnailViewModel()
        {
            // Returns null when the DataContext is of another type.
            return this.DataContext as EnlargeThumbnailViewModel;
        }

        /// <summary>
        /// getView딜레이 위해 바로 값을 넘겨주지 못하는 Camera 情報値を取得
        /// </summary>
        public object GetCameraSettingValue(CgiReqT cgiReq, string mac = null)
        {
            object obj = null;
            try
            {
                // mac defaults to the element's own address.
                mac = mac == null ? this.MacAddress : mac;
                // The two depth sizes are computed rather than read. use_inch_as_unit selects inch
                // when it is present and not "0", and DepthMarkerCmInch returns both sizes, index
                // 0 for object1 and index 1 for object2.
                if (cgiReq == CgiReqT.ivmd3d_object1_size || cgiReq == CgiReqT.ivmd3d_object2_size)
                {
                    string value = ExpandRAMData.Instance.GetCameraDataByIndex(mac, CgiReqT.use_inch_as_unit);
                    bool isEnabled = true;
                    if (string.IsNullOrEmpty(value) || value.Equals("0"))
                    {
                        isEnabled = false;
                    }

                    string[] sizes = CommonFunc.DepthMarkerCmInch(mac, isEnabled, null, null);
                    if (cgiReq == CgiReqT.ivmd3d_object1_size)
                    {
                        obj = sizes[0];
                    }
                    else
                    {
                        obj = sizes[1];
                    }
                }
                else
                {
                    obj = CameraInfo.Instance.GetCameraDataByCgiReq(mac, cgiReq);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return obj;
        }
        #endregion

        /// <summary>
        /// 判断控件中的显示值与通过CGI获取到的值是否相等
        /// </summary>
        /// <param name="isRealTime">判断是否需要更新值和Dictionary的情况</param>
        /// <returns>相等返回true,不想等返回false</returns>
        public bool EqualsCheck(bool isRealTime = false)
        {
            bool result = true;
            try
            {
                // Comparison happens only on jumped-to pages or real-time calls. Elsewhere the
                // result is false, so the value counts as changed.
                if ((this.IsGotoPage || isRealTime))
                {
                    var dispValue = this.GetDispValue();
                    // A display value that CheckCameraValueIsNull rejects counts as changed.
                    if (CommonFunc.CheckCameraValueIsNull(this.CgiReq, dispValue))
                    {
                        result = false;
                    }
                    else
                    {
                        if (this.IsAI_VMD360DegreePage())
                        {
                            // The 360-degree page compares against the int from CameraInfo, so
                            // camera 5 and display "5" are equal. Other pages compare the string
                            // forms of ValueByCamera and the display value, then also require
                            // EqualsCheckMulti.
                            result = CameraInfo.Instance.GetCameraDataByCgiReq<int>(this.MacAddress, this.CgiReq).ToString() == dispValue.ToString();
                        }
                        else
                        {
                            result = this.ValueByCamera.ToString() == dispValue.ToString();
                            result = result && this.EqualsCheckMulti();
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // An exception before any assignment leaves the initial true, so the value counts
                // as unchanged.
                LogHelper.WriteLog(ex, $" CgiReq={this.CgiReq}");
            }
            return result;
        }

        /// <summary>
        /// 检查通过控件获取到的值是否满足cgi指令的要求
        /// </summary>
        /// <param name="strToCamera">控件获取到的值</param>
        /// <returns>满足返回true不满足返回false</returns>
        public bool ValidationCheck(string strToCamera)
        {
            bool isTrue = false;
            try
            {
                // "reset" always passes, and nothing passes without a parameter model. The
                // capability, length and range checks apply only when a capability list exists,
                // while IsSpecialCheck applies in every case.
                if (strToCamera == "reset")
                {
                    isTrue = true;
                }
                else if (this.CgiParamModel == null)
                {
                    isTrue = false;
                }
                else if (
                   (this.CgiParamModel.CapabilityParam != null && (!this.IsCgiParamModelCapabExists(strToCamera) || this.IsLengthError(strToCamera) || this.IsOverRange(strToCamera)))
                   || !this.IsSpecialCheck()
                   )
                {
                    isTrue = false;
                }
                else
                {
                    isTrue = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return isTrue;
        }

        private bool IsAICameraVerLessThan1Point6ForNotSupportCgi(CameraInfoModel info)
        {
            // A null info reads the current camera model, which SetExectue relies on by passing
            // null.
            if (info == null)
            {
                info = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            }

            return info.IsAICameraVerLessThan1Point6() && this.CgiReq.IsAudioNotSupportCgi();
        }

        /// <summary>
        /// 判断是否为Mask区域（BLCMASK或MASKAREA_WB）的CgiReq
        /// </summary>
        /// <returns></returns>
        public bool IsMaskAreaCgiReq()
        {
            return this.CgiReq == CgiReqT.BLCMASK || this.CgiReq == CgiReqT.MASKAREA_WB_16;
        }

        /// <summary>
        /// Carries the response from DoWork to the completed handler. DoWork overwrites it at each
        /// step, so it holds the result of the last step that ran.
        /// </summary>
        private string HttpRes { get; set; }

        private string StrToCamera { get; set; }

        private string UpdateMethodStr { get; set; }

        private bool IsReset { get; set; }

        /// <summary>
        /// 进度条窗体关闭后触发的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RealTimeExecuteProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The progress window is closed before any result is reported.
                ProgressWindowHelper.Close();

                // Restarts what RealTimeExecute stopped for Auto_adjust on a multi-channel camera.
                if (this.CgiReq == CgiReqT.Auto_adjust && CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
                {
                    this.GetEnlargeThumbnailViewModel().StartPsAPI();
                    this.GetEnlargeThumbnailViewModel().ResetSize();
                }

                // Success needs a good response code from DoWork's last step and either a reset or
                // re-read camera data that matches every posted value.
                var isTrue = HttpHelper.IsResponseCode(this.HttpRes);
                if (isTrue)
                {
                    isTrue = this.StrToCamera == "reset" || this.CompareParamValue();

                    // Resets of parameters that are not mask areas rebuild the message from the
                    // value now cached. A mask-area post that fails the comparison shows text
                    // 60906 instead.
                    if (this.IsReset && !this.IsMaskAreaCgiReq())
                    {
                        this.UpdateMethodStr = this.GetResultStr(this.CgiReq, this.StrToCamera, true);
                    }
                    else if (!isTrue && this.IsMaskAreaCgiReq())
                    {
                        this.UpdateMethodStr = CommonFunc.GetLanguageStr(60906);
                    }
                }
                else
                {
                    // An HTTP failure replaces the message with the error text derived from the
                    // response.
                    UpdateMethodStr = CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes);
                }

                this.RealTimeCommand.Execute(new Tuple<string, bool>(this.UpdateMethodStr, isTrue));
                this.SetErrGridVisibility(isTrue ? Visibility.Collapsed : Visibility.Visible);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                // Clearing the busy status in finally runs even when reporting throws.
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        private bool CompareParamValue()
        {
            bool result = true;
            string macAddress = string.Empty;
            try
            {
                // Reads back the same parameters RealTimeExecute passed, so entry 0 is the MAC
                // address and entry 1 the posted dictionary.
                var inParams = ProgressWindowHelper.GetInParams();

                macAddress = (string)inParams[0];
                if (!string.IsNullOrEmpty(macAddress) && inParams[1] is Dictionary<string, string>)
                {
                    var keyValues = (Dictionary<string, string>)inParams[1];
                    foreach(var item in keyValues)
                    {
                        var cgiParamModel = CgiParamMgr.GetCgiParamModelBySetParam(item.Key);
                        // Each key is mapped back to its model by SetParam, and the cached camera
                        // value must equal the posted string. Keys without a model are skipped,
                        // and missing inputs leave the result true.
                        if (cgiParamModel != null && !CameraInfo.Instance.GetCameraDataByIndex(macAddress, cgiParamModel.CgiReq).Equals(item.Value))
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return result;
        }
        /// <summary>
        /// 进度条窗体显示后执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RealTimeExecuteProgressDoWork(object sender, DoWorkEventArgs e)
        {
            string macAddress = string.Empty;
            try
            {
                // Runs up to three steps, each only after the previous one succeeded: post the
                // dictionary, re-read RealTimeGetCgiList into CameraInfo, then refresh the
                // picture-adjust ranges on the picture quality page.
                object[] objs = ProgressWindowHelper.GetInParams();
                macAddress = (string)objs[0];
                // Only the first element of the post result is kept as the response.
                this.HttpRes = HttpHelper.HttpPost(macAddress, this.CgiParamModel.SetParamStr, (Dictionary<string, string>)objs[1])[0];

                if (HttpHelper.IsResponseCode(this.HttpRes))
                {
                    var list = (List<CgiReqT>)objs[3];
                    this.HttpRes = CameraInfo.Instance.SetCameraData(macAddress, list);
                    //更新范围
                    if (HttpHelper.IsResponseCode(this.HttpRes) && objs[2].Equals(true))
                    {
                        // Entry 2 of the returned array is taken as the status of the range
                        // refresh.
                        object[] Tuples = CameraPictureAdjustValueRange.Instance.SetPictureAdjustValueRange(macAddress);
                        this.HttpRes = Convert.ToString(Tuples[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception leaves HttpRes as last assigned, and the completed handler judges
                // success from that.
                LogHelper.WriteLog(ex, string.Empty);
            }
        }
    }
}
