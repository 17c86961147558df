using System;
using System.Collections.Generic;
using System.Windows;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineTools.View;

namespace GarsaVik.AiOnsiteOfflineTools.Utils
{
    /// <summary>
    /// Message boxes built on ConfirmWindow. Every call may come from a worker thread, so the
    /// windows are created and shown on the application's dispatcher.
    /// </summary>
    public class ToolsUtils
    {
        /// <summary>
        /// The open message box of ShowMessageWindowByUpdMsg, if any.
        /// </summary>
        private static ConfirmWindow _messageBox;

        /// <summary>
        /// Shows a modal message and returns the pressed button; a one-button box gives OK.
        /// </summary>
        public static MessageBoxResult ShowMessageWindow(Window owner, List<object> msgList, MessageBoxButton msgBoxBtn = MessageBoxButton.OK, MessageIconT icon = MessageIconT.Info)
        {
            object result = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                result = new ConfirmWindow().ShowMessage(owner, msgList, msgBoxBtn, icon, MessageTypeT.OnlyText, string.Empty);
            }));
            return result is MessageBoxResult res ? res : MessageBoxResult.OK;
        }

        public static void ShowMessageOnlyOKWindow(Window owner, List<object> msgList, MessageIconT icon = MessageIconT.Info)
        {
            ShowMessageWindow(owner, msgList, MessageBoxButton.OK, icon);
        }

        /// <summary>
        /// Shows a modal message whose text the action may change (UpdateMessageBoxInfo) while it
        /// runs on a worker thread; the action closes it with CloseMessageBox.
        /// </summary>
        public static MessageBoxButton? ShowMessageWindowByUpdMsg(Window owner, List<object> msgList, Action action)
        {
            MessageBoxButton? result = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                _messageBox = new ConfirmWindow();
                result = _messageBox.ShowMessageAsync(owner, msgList, 0, MessageIconT.Info, MessageTypeT.OnlyText, action, string.Empty);
                _messageBox = null;
            }));
            return result;
        }

        public static void UpdateMessageBoxInfo(List<object> msgList)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                _messageBox?.UpdateMessage(msgList);
            }));
        }

        public static void CloseMessageBox()
        {
            ConfirmWindow messageBox = _messageBox;
            messageBox?.CloseMessageBox();
        }

        public static string FormatMsg(string format, params object[] args)
        {
            return string.Format(format ?? string.Empty, args);
        }

        /// <summary>
        /// Centres the window on its owner, or on the screen when it has none.
        /// </summary>
        public static void SetWindowStartPosition(Window window)
        {
            window.WindowStartupLocation = window.Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
        }
    }
}
