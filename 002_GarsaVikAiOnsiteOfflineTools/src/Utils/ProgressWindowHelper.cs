using System;
using System.Windows;
using GarsaVik.AiOnsiteOfflineTools.Control;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools.Utils
{
    /// <summary>
    /// Opens the progress window over an owner window and closes it again. The owner is disabled
    /// while it shows. All state is static, so one progress window is tracked at a time.
    /// </summary>
    public class ProgressWindowHelper
    {
        private static ProgressWindowView _progressWindow;

        private static Window _owner;

        private static BaseViewModel _baseView;

        public static void OpenProcessWindow(BaseViewModel baseView, Window owner, string title = "")
        {
            _baseView = baseView;
            _owner = owner;
            _progressWindow = ProgressWindowView.Instance(baseView);
            _progressWindow.CheckOpenEvent(baseView);
            _progressWindow.TextMessage = title;
            _progressWindow.lblMessage.Text = title;
            _owner.IsEnabled = false;
            baseView.OpenWindow(_owner, _progressWindow);
        }

        /// <summary>
        /// Safe to call when nothing is open.
        /// </summary>
        public static void CloseProcessWindow()
        {
            if (_baseView != null)
            {
                _baseView.CloseWindow();
                _baseView.OpenSubWindowEvent -= _progressWindow.OpenSubWindowEvent;
                _baseView.CloseSubWindowEvent -= _progressWindow.CloseSubWindowEvent;
                _baseView = null;
                // The close may come from a worker thread.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    _owner.IsEnabled = true;
                }));
                _progressWindow = null;
            }
        }
    }
}
