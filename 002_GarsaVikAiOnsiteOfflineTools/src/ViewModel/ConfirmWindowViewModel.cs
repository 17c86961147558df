/*
 * Drives a modal confirmation dialog. InitModel stores the messages, button set, icon, popup type
 * and title in a MessageModelData. InitViewModel then turns that model into bindable sizes, icon,
 * message text, button captions, focus and visibility, and keeps the close callback. When a button
 * fires ButtonCommand, ButtonProcess maps its string parameter to a value in ConfirmResult and
 * then invokes the close callback. InitModel must run before InitViewModel and before any button
 * press, because both read the stored model.
 */
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineTools.Common;
using GarsaVik.AiOnsiteOfflineTools.Data;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel
{
    /// <summary>
    /// 消息确认框逻辑(模态Window)
    /// </summary>
    public class ConfirmWindowViewModel : BaseViewModel
    {
        #region "常量定义"

        /// <summary>
        /// These are resource keys looked up in Application.Current.Resources. The information key
        /// is used when PopupIcon is Info, and the warning key for every other icon value.
        /// </summary>
        private const string STR_ICON_WARNING = "garsavikSet_MessageWarning";
        private const string STR_ICON_INFORMATION = "garsavikSet_message_information";

        /// <summary>
        /// These layout sizes are subtracted from MaxWindowHeight in InitViewModel to get the
        /// height left for the message area.
        /// </summary>
        private const double DOUBLE_WINDOW_THICKNESS = 1;
        private const double DOUBLE_MESSAGEBOX_TITLE_HEIGHT = 30;
        private const double DOUBLE_MESSAGEBOX_BUTTON_HEIGHT = 26;
        private const double DOUBLE_MESSAGEBOX_BUTTON_WIDTH = 100;
        private const double DOUBLE_MESSAGEBOX_TOP_HEIGHT = 10;
        /// <summary>
        /// This size is applied to IconLabelSize only when the chosen icon resource exists.
        /// </summary>
        private const double DOUBLE_ICON_SIZE = 50;

        #endregion "常量定义"

        #region "全局变量定义"

        private string cancelMsg;
        private double windowWidth;
        private double maxWindowHeight;
        private double mainGridWidth;
        /// <summary>
        /// These start at the button constants, and InitViewModel assigns the same constants again.
        /// </summary>
        private double btnHeight = DOUBLE_MESSAGEBOX_BUTTON_HEIGHT;
        private double btnWidth = DOUBLE_MESSAGEBOX_BUTTON_WIDTH;
        private double messageInfoMaxHeight;
        private Viewbox messageIcon;
        private double iconLabelSize;
        private string messageInfo;
        /// <summary>
        /// The message area starts collapsed and becomes visible only when InitViewModel sees an
        /// OnlyText popup.
        /// </summary>
        private Visibility messageInfoVisibility = Visibility.Collapsed;
        private string btnOKContent;
        private bool btnOKIsFocus;
        private string btnCancelContent;
        private bool btnCancelIsFocus;
        private Visibility btnCancelVisibility;
        /// <summary>
        /// There is no initializer, so this starts as Visibility.Visible, the enum's zero value.
        /// InitViewModel collapses it for OK, OKCancel and YesNo, and leaves it unchanged for
        /// YesNoCancel.
        /// </summary>
        private Visibility btnNoVisibility;
        private string btnNoContent;
        /// <summary>
        /// This is null until InitModel runs, and InitViewModel returns without doing anything
        /// while it is null.
        /// </summary>
        private MessageModelData m_MessageModel;
        /// <summary>
        /// This is set by InitViewModel and invoked by CloseProcess. It stays null if InitViewModel
        /// returned early.
        /// </summary>
        private Action m_CloseMessageAction;
        #endregion "全局变量定义"

        #region "属性定义"

        /// <summary>
        /// 取消消息提示
        /// </summary>
        public string CancelMsg
        {
            get { return cancelMsg; }
            set
            {
                cancelMsg = value;
                // Like every setter here, this raises the notification on each assignment, even
                // when the value has not changed.
                OnPropertyChanged(nameof(CancelMsg));
            }
        }

        /// <summary>
        /// 消息确认弹出框宽度
        /// </summary>
        public double WindowWidth
        {
            get { return windowWidth; }
            set
            {
                windowWidth = value;
                OnPropertyChanged(nameof(WindowWidth));
            }
        }

        /// <summary>
        /// 消息确认弹出框最大高度
        /// </summary>
        public double MaxWindowHeight
        {
            get { return maxWindowHeight; }
            set
            {
                maxWindowHeight = value;
                OnPropertyChanged(nameof(MaxWindowHeight));
            }
        }

        /// <summary>
        /// 提示消息的Grid的Width
        /// </summary>
        public double MainGridWidth
        {
            get { return mainGridWidth; }
            set
            {
                mainGridWidth = value;
                OnPropertyChanged(nameof(MainGridWidth));
            }
        }

        /// <summary>
        /// 按钮高度
        /// </summary>
        public double BtnHeight
        {
            get { return btnHeight; }
            set
            {
                btnHeight = value;
                OnPropertyChanged(nameof(BtnHeight));
            }
        }

        /// <summary>
        /// 按钮宽度
        /// </summary>
        public double BtnWidth
        {
            get { return btnWidth; }
            set
            {
                btnWidth = value;
                OnPropertyChanged(nameof(BtnWidth));
            }
        }

        /// <summary>
        /// 消息内容区域最大高度
        /// </summary>
        public double MessageInfoMaxHeight
        {
            get { return messageInfoMaxHeight; }
            set
            {
                messageInfoMaxHeight = value;
                OnPropertyChanged(nameof(MessageInfoMaxHeight));
            }
        }

        /// <summary>
        /// 消息的图标
        /// </summary>
        public Viewbox MessageIcon
        {
            get { return messageIcon; }
            set
            {
                messageIcon = value;
                OnPropertyChanged(nameof(MessageIcon));
            }
        }

        /// <summary>
        /// 消息的提示图标大小
        /// </summary>
        public double IconLabelSize
        {
            get { return iconLabelSize; }
            set
            {
                iconLabelSize = value;
                OnPropertyChanged(nameof(IconLabelSize));
            }
        }

        /// <summary>
        /// 消息提示内容
        /// </summary>
        public string MessageInfo
        {
            get { return messageInfo; }
            set
            {
                messageInfo = value;
                OnPropertyChanged(nameof(MessageInfo));
            }
        }

        /// <summary>
        /// 消息提示显示
        /// </summary>
        public Visibility MessageInfoVisibility
        {
            get { return messageInfoVisibility; }
            set
            {
                messageInfoVisibility = value;
                OnPropertyChanged(nameof(MessageInfoVisibility));
            }
        }

        /// <summary>
        /// 确定按钮显示内容
        /// </summary>
        public string BtnOKContent
        {
            get { return btnOKContent; }
            set
            {
                btnOKContent = value;
                OnPropertyChanged(nameof(BtnOKContent));
            }
        }

        /// <summary>
        /// 确定按钮是否有焦点
        /// </summary>
        public bool BtnOKIsFocus
        {
            get { return btnOKIsFocus; }
            set
            {
                btnOKIsFocus = value;
                OnPropertyChanged(nameof(BtnOKIsFocus));
            }
        }

        /// <summary>
        /// 取消按钮显示内容
        /// </summary>
        public string BtnCancelContent
        {
            get { return btnCancelContent; }
            set
            {
                btnCancelContent = value;
                OnPropertyChanged(nameof(BtnCancelContent));
            }
        }

        /// <summary>
        /// 取消按钮是否有焦点
        /// </summary>
        public bool BtnCancelIsFocus
        {
            get { return btnCancelIsFocus; }
            set
            {
                btnCancelIsFocus = value;
                OnPropertyChanged(nameof(BtnCancelIsFocus));
            }
        }

        /// <summary>
        /// 取消按钮是否显示
        /// </summary>
        public Visibility BtnCancelVisibility
        {
            get { return btnCancelVisibility; }
            set
            {
                btnCancelVisibility = value;
                OnPropertyChanged(nameof(BtnCancelVisibility));
            }
        }

        /// <summary>
        /// "否"按钮是否显示
        /// </summary>
        public Visibility BtnNoVisibility
        {
            get { return btnNoVisibility; }
            set
            {
                btnNoVisibility = value;
                OnPropertyChanged(nameof(BtnNoVisibility));
            }
        }

        /// <summary>
        /// "否"按钮显示内容
        /// </summary>
        public string BtnNoContent
        {
            get { return btnNoContent; }
            set
            {
                btnNoContent = value;
                OnPropertyChanged(nameof(BtnNoContent));
            }
        }

        /// <summary>
        /// 按钮事件
        /// </summary>
        public ControlCommand ButtonCommand { get; set; }

        /// <summary>
        /// 消息确认结果
        /// </summary>
        public Object ConfirmResult { get; private set; }

        /// <summary>
        /// 按钮状态
        /// </summary>
        public MessageBoxButton ConfirmResultButton { get; private set; }

        #endregion "属性定义"

        #region "构造方法"

        /// <summary>
        /// 构造方法
        /// </summary>
        public ConfirmWindowViewModel(): base()
        {
        }

        /// <summary>
        /// 初始化属性
        /// </summary>
        /// <param name="msgList"></param>
        /// <param name="msgBoxBtn"></param>
        /// <param name="icon"></param>
        /// <param name="popupType"></param>
        /// <param name="title"></param>
        /// <param name="cancelMsg"></param>
        public void InitModel(List<Object> msgList, MessageBoxButton msgBoxBtn, MessageIconT icon, MessageTypeT popupType, string title, string cancelMsg = "")
        {
            // This replaces any earlier model, so a second call followed by InitViewModel rebuilds
            // the dialog for the new content.
            m_MessageModel = new MessageModelData(icon, msgBoxBtn, msgList, popupType, title);
            CancelMsg = cancelMsg;
        }

        #endregion "构造方法"

        #region "事件处理"

        /// <summary>
        /// 初始化命令
        /// </summary>
        public override void InitCommand()
        {
            base.InitCommand();
            // This wires the bound button command to ButtonProcess, which receives the button's
            // command parameter as obj.
            ButtonCommand = new ControlCommand(ButtonProcess);
        }

        /// <summary>
        /// 按钮操作
        /// </summary>
        /// <param name="obj"></param>
        private void ButtonProcess(Object obj)
        {
            MessageBoxResult res;
            string str = obj as string;
            // This is true only for a non-empty string that Enum.TryParse, which is case-sensitive
            // here, reads as MessageBoxResult.Cancel. For example, "Cancel" gives true while
            // "cancel" gives false.
            bool isCancelBtn = !string.IsNullOrEmpty(str) &&
                                Enum.TryParse(str, out res) &&
                                res == MessageBoxResult.Cancel;
            // The three-button case ignores isCancelBtn and matches the parameter text
            // case-insensitively, because it has to tell Cancel apart from No.
            if (m_MessageModel.MessageBoxBtn == MessageBoxButton.YesNoCancel)
            {
                //取消
                string tag = obj as string;
                // With a null or non-string parameter, ConfirmResult keeps the Cancel default that
                // InitViewModel assigned.
                if (tag != null)
                {
                    if (tag.ToLower() == "cancel")
                    {
                        ConfirmResult = MessageBoxResult.Cancel;
                    }
                    //否
                    else if (tag.ToLower() == "no")
                    {
                        ConfirmResult = MessageBoxResult.No;
                    }
                    else if (tag.ToLower() == "ok")
                    {
                        // The top button sends "ok" in this layout too, and it maps to Yes rather
                        // than OK.
                        ConfirmResult = MessageBoxResult.Yes;
                    }
                    else
                    {
                        // Any other text falls back to Cancel, the same as the default.
                        ConfirmResult = MessageBoxResult.Cancel;
                    }
                }
            }
            else
            {
                // For the OK, OKCancel and YesNo layouts, the result depends only on whether the
                // parameter parsed as Cancel.
                SetMessageBoxResult(isCancelBtn);
            }

            // The result is set before closing, so code that runs after the close callback already
            // sees the final ConfirmResult.
            CloseProcess();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        public void CloseProcess()
        {
            // Nothing happens when no callback was stored, and the window then stays open.
            if (m_CloseMessageAction != null)
            {
                m_CloseMessageAction.Invoke();
            }
        }

        /// <summary>
        /// 设置消息对话框的结果
        /// </summary>
        /// <param name="isCancelBtn"></param>
        private void SetMessageBoxResult(bool isCancelBtn)
        {
            // ConfirmResultButton is recorded only on this path. The YesNoCancel branch of
            // ButtonProcess leaves it unchanged.
            ConfirmResultButton = m_MessageModel.MessageBoxBtn;
            if (m_MessageModel == null)
            {
                return;
            }
            if (m_MessageModel.MessageBoxBtn == MessageBoxButton.OK)
            {
                ConfirmResult = MessageBoxButton.OK;
            }
            else
            {
                // A Cancel parameter means Cancel for OKCancel and No for YesNo, and anything else
                // means OK or Yes. For example, YesNo with the parameter "Cancel" gives
                // isCancelBtn true and therefore No.
                bool isOKCancelMsg = m_MessageModel.MessageBoxBtn == MessageBoxButton.OKCancel;
                if (isCancelBtn)
                {
                    ConfirmResult = isOKCancelMsg ? MessageBoxResult.Cancel : MessageBoxResult.No;
                }
                else
                {
                    ConfirmResult = isOKCancelMsg ? MessageBoxResult.OK : MessageBoxResult.Yes;
                }
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="closeMessageAction">关闭窗口的回调</param>
        /// <param name="btnText">按钮文案<MessageBoxButton,<按钮显示文案>></param>
        public void InitViewModel(Action closeMessageAction, Dictionary<MessageBoxButton, List<string>> btnText = null)
        {
            // Without a model from InitModel, no property is set and no close callback is stored.
            if (m_MessageModel == null)
            {
                return;
            }

            //宽度
            WindowWidth = (int)Math.Round(600d, 0, MidpointRounding.AwayFromZero);
            // The message grid takes the full window width of 600.
            MainGridWidth = WindowWidth;

            //高度
            MaxWindowHeight = (int)Math.Round(762d, 0, MidpointRounding.AwayFromZero);
            BtnHeight = DOUBLE_MESSAGEBOX_BUTTON_HEIGHT;
            BtnWidth = DOUBLE_MESSAGEBOX_BUTTON_WIDTH;
            // Three top margins, two borders, the title bar and one button row are subtracted, so
            // 762 − 30 − 2 − 30 − 26 = 674. The cast truncates toward zero.
            MessageInfoMaxHeight = (int)(MaxWindowHeight - DOUBLE_MESSAGEBOX_TOP_HEIGHT -
                                            DOUBLE_MESSAGEBOX_TOP_HEIGHT - DOUBLE_MESSAGEBOX_TOP_HEIGHT -
                                            DOUBLE_WINDOW_THICKNESS - DOUBLE_WINDOW_THICKNESS -
                                            DOUBLE_MESSAGEBOX_TITLE_HEIGHT - BtnHeight);

            //消息提示图标
            string icon = m_MessageModel.PopupIcon == MessageIconT.Info ? STR_ICON_INFORMATION : STR_ICON_WARNING;
            // If the resource is missing, MessageIcon and IconLabelSize keep their previous
            // values, which are null and 0 on the first call.
            if (Application.Current.Resources.Contains(icon))
            {
                MessageIcon = (Viewbox)Application.Current.Resources[icon];
                IconLabelSize = DOUBLE_ICON_SIZE;
            }

            //提示标题
            Title = m_MessageModel.TitleStr;

            //设置关闭的回调
            m_CloseMessageAction = closeMessageAction;

            // Only the OnlyText popup type shows MessageStr. For every other type the text is
            // cleared and the area is collapsed.
            if (m_MessageModel.PopupType == MessageTypeT.OnlyText)
            {
                MessageInfo = m_MessageModel.MessageStr;
                MessageInfoVisibility = Visibility.Visible;
            }
            else
            {
                MessageInfo = string.Empty;
                MessageInfoVisibility = Visibility.Collapsed;
            }

            // There is no default branch, so a button value outside these four cases leaves every
            // caption, focus and visibility as it was.
            switch (m_MessageModel.MessageBoxBtn)
            {
                case MessageBoxButton.OK:
                    //最上方按钮
                    BtnOKContent = LanguageUtils.GetLangStr("10000031");
                    // In the single-button layout the top button gets focus. In the other layouts
                    // focus goes to the Cancel slot.
                    BtnOKIsFocus = true;
                    //中间按钮
                    BtnCancelContent = string.Empty;
                    BtnCancelIsFocus = false;
                    //中间按钮是否显示
                    BtnCancelVisibility = Visibility.Collapsed;
                    BtnNoVisibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    //最上方按钮
                    if (btnText != null && btnText.ContainsKey(MessageBoxButton.OKCancel))
                    {
                        BtnOKContent = btnText[MessageBoxButton.OKCancel][0];
                    }
                    else
                    {
                        BtnOKContent = LanguageUtils.GetLangStr("10000031");
                    }
                    //中间按钮
                    if (btnText != null && btnText.ContainsKey(MessageBoxButton.OKCancel))
                    {
                        BtnCancelContent = btnText[MessageBoxButton.OKCancel][1];
                    }
                    else
                    {
                        BtnCancelContent = LanguageUtils.GetLangStr("10000027");
                    }
                    BtnOKIsFocus = false;
                    BtnCancelIsFocus = true;
                    //中间按钮是否显示
                    BtnCancelVisibility = Visibility.Visible;
                    BtnNoVisibility = Visibility.Collapsed;
                    //默认赋值
                    ConfirmResult = MessageBoxResult.Cancel;
                    break;
                case MessageBoxButton.YesNoCancel:
                    //最上方按钮
                    if (btnText != null && btnText.ContainsKey(MessageBoxButton.YesNoCancel))
                    {
                        // For YesNoCancel the list needs three entries: element 0 for the top
                        // button, 1 for the No button and 2 for the Cancel button.
                        BtnOKContent = btnText[MessageBoxButton.YesNoCancel][0];
                    }
                    else
                    {
                        BtnOKContent = LanguageUtils.GetLangStr("10000025");
                    }
                    //中间按钮
                    if (btnText != null && btnText.ContainsKey(MessageBoxButton.YesNoCancel))
                    {
                        BtnNoContent = btnText[MessageBoxButton.YesNoCancel][1];
                    }
                    else
                    {
                        BtnNoContent = LanguageUtils.GetLangStr("10000026");
                    }

                    // The same key check is repeated for each caption, so one supplied list
                    // overrides all three defaults together.
                    if (btnText != null && btnText.ContainsKey(MessageBoxButton.YesNoCancel))
                    {
                        BtnCancelContent = btnText[MessageBoxButton.YesNoCancel][2];
                    }
                    else
                    {
                        BtnCancelContent = LanguageUtils.GetLangStr("10000027");
                    }

                    BtnOKIsFocus = false;
                    // The Cancel button takes focus. Visibility is set for Cancel only, because
                    // this is the one layout where the No button stays at its current visibility.
                    BtnCancelIsFocus = true;
                    //中间按钮是否显示
                    BtnCancelVisibility = Visibility.Visible;
                    //默认赋值
                    ConfirmResult = MessageBoxResult.Cancel;
                    break;
                case MessageBoxButton.YesNo:
                    //最上方按钮
                    if (btnText != null && btnText.ContainsKey(MessageBoxButton.YesNo))
                    {
                        BtnOKContent = btnText[MessageBoxButton.YesNo][0];
                    }
                    else
                    {
                        BtnOKContent = LanguageUtils.GetLangStr("10000025");
                    }
                    //中间按钮
                    if (btnText != null && btnText.ContainsKey(MessageBoxButton.YesNo))
                    {
                        // YesNo reuses the Cancel slot for its second button. A press that parses
                        // as Cancel becomes No in SetMessageBoxResult.
                        BtnCancelContent = btnText[MessageBoxButton.YesNo][1];
                    }
                    else
                    {
                        BtnCancelContent = LanguageUtils.GetLangStr("10000026");
                    }
                    BtnOKIsFocus = false;
                    // The default result here is No, and the second button has focus.
                    BtnCancelIsFocus = true;
                    //中间按钮是否显示
                    BtnCancelVisibility = Visibility.Visible;
                    BtnNoVisibility = Visibility.Collapsed;
                    //默认赋值
                    ConfirmResult = MessageBoxResult.No;
                    break;
            }
        }
        #endregion "事件处理"
    }
}
