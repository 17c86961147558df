/*
 * Modal message box on a MetroWindow whose ConfirmWindowViewModel is created and loaded in the
 * constructor. Both show methods fill the view model with messages, buttons, icon and title, and
 * give it CloseMessage as its close callback. They then set the owner and start position and block
 * in ShowDialog until the window closes, and return the result the view model recorded.
 * UpdateMessage and CloseMessageBox change or end the box while it is shown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools.View
{
    /// <summary>
    /// ConfirmWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ConfirmWindow : MahApps.Metro.Controls.MetroWindow
    {
        public ConfirmWindow()
        {
            InitializeComponent();
            ConfirmWindowViewModel viewModel = new ConfirmWindowViewModel();
            viewModel.Loaded(null);
            this.DataContext = viewModel;
        }
     
        public void CloseMessage()
        {
            Close();
        }

        public object ShowMessage(Window owner, List<object> msgList, MessageBoxButton msgBoxBtn, MessageIconT icon, MessageTypeT popupType, string title)
        {
            
            if (DataContext is ConfirmWindowViewModel viewModel)
            {
                viewModel.InitModel(msgList, msgBoxBtn, icon, popupType, title, "");
                viewModel.InitViewModel(CloseMessage, null);
                this.Owner = owner;
                ToolsUtils.SetWindowStartPosition(this);
                this.ShowDialog();
                return viewModel.ConfirmResult;
            }
            // Reached only when DataContext is no longer a ConfirmWindowViewModel; the caller gets
            // a plain object instead of a button result.
            return new object();
        }

        public MessageBoxButton? ShowMessageAsync(Window owner,List<object> msgList, double mainGridWidth,MessageIconT icon,  MessageTypeT popupType,Action action, string title, MessageBoxButton msgBoxBtn = MessageBoxButton.OK, string cancelMsg = "")
        {
            try
            {
                if (DataContext is ConfirmWindowViewModel viewModel)
                {
                    viewModel.InitModel(msgList, msgBoxBtn, icon, popupType, title, cancelMsg);
                    viewModel.InitViewModel(CloseMessage, new Dictionary<MessageBoxButton, List<string>> { { MessageBoxButton.OK, new List<string> { LanguageUtils.GetLangStr("10000027") } } });
                    // A width of zero or less leaves the view model's MainGridWidth unchanged.
                    if (mainGridWidth > 0)
                    {
                        viewModel.MainGridWidth = mainGridWidth;
                    }

                    this.Owner = owner;
                    ToolsUtils.SetWindowStartPosition(this);
                    CancellationTokenSource myTokenSource = new CancellationTokenSource();
                    if(action != null)
                    {
                        // The token only stops a task that has not yet started; cancelling it
                        // after ShowDialog returns does not interrupt an action that is still
                        // running.
                        Task.Run(() => { action.Invoke(); }, myTokenSource.Token);
                    }
                    this.ShowDialog();
                    myTokenSource.Cancel();
                    return viewModel.ConfirmResultButton;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        public void UpdateMessage(List<object> masgList)
        {
            (this.DataContext as ConfirmWindowViewModel).MessageInfo = GetMessageStr(masgList);
        }

        /// <summary>
        /// Joins the non-empty string forms of the items with newlines; for example, ["A", null,
        /// "", 5] gives "A", a newline, then "5", and a null list gives an empty string.
        /// </summary>
        private string GetMessageStr(List<object> msgList)
        {
            string result = string.Empty;
            if (msgList != null)
            {
                foreach (object info in msgList)
                {
                    if (info != null && !string.IsNullOrEmpty(info.ToString()))
                    {
                        if (!string.IsNullOrEmpty(result))
                        {
                            result += Environment.NewLine;
                        }
                        result += info != null ? info.ToString() : null;
                    }
                }
            }
            return result;
        }

        public void CloseMessageBox()
        {
            // Invoke runs CloseProcess synchronously on the UI thread, so this can be called from
            // a background thread such as the ShowMessageAsync action.
            Application.Current.Dispatcher.Invoke(() => {
                (this.DataContext as ConfirmWindowViewModel).CloseProcess();
            });
        }
    }
}
