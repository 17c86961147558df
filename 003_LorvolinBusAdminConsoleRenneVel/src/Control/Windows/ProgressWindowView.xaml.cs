/*
 * Shows a non-modal progress window with a ring size, message text and title font size exposed as
 * dependency properties, keeping one window per camera MAC. Instance caches windows in a static
 * dictionary keyed by the view model's MAC, and the Closed handler removes that entry so the next
 * call builds a new window. The constructor binds the view model as DataContext and subscribes to
 * its open and close events. OpenSubWindowEvent sizes, owns and shows the window, while
 * CloseSubWindowEvent closes it on the UI thread.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol;
using MahApps.Metro.Controls.Dialogs;
using static System.Net.Mime.MediaTypeNames;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control.Windows
{
    /// <summary>
    /// ProgressWindowView.xaml 的交互逻辑
    /// </summary>
    public partial class ProgressWindowView : MetroWindow
    {
        /// <summary>
        /// メッセージ
        /// </summary>
        public static readonly DependencyProperty TextMessageProperty =
              DependencyProperty.Register("TextMessage", typeof(string), typeof(ProgressWindowView), new PropertyMetadata(string.Empty));
        /// <summary>
        /// メッセージ
        /// </summary>
        public string TextMessage
        {
            get { return (String)GetValue(TextMessageProperty); }
            set { SetValue(TextMessageProperty, value); }
        }

        /// <summary>
        /// RingSize
        /// </summary>
        public static readonly DependencyProperty RingSizeProperty =
              DependencyProperty.Register("RingSize", typeof(double), typeof(ProgressWindowView), new PropertyMetadata(130.0));
        /// <summary>
        /// RingSize
        /// </summary>
        public double RingSize
        {
            // The default of 130 matches the base size that OpenSubWindowEvent scales.
            get { return (double)GetValue(RingSizeProperty); }
            set { SetValue(RingSizeProperty, value); }
        }


        /// <summary>
        /// TitleFontSize
        /// </summary>
        public static readonly DependencyProperty TitleFountSizeProperty =
              DependencyProperty.Register("TitleFountSize", typeof(double), typeof(ProgressWindowView), new PropertyMetadata(20.0));
        /// <summary>
        /// TitleFontSize
        /// </summary>
        public double TitleFountSize
        {
            get { return (double)GetValue(TitleFountSizeProperty); }
            set { SetValue(TitleFountSizeProperty, value); }
        }

        public ProgressWindowView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds at most one live window per MAC; an entry leaves only through the Closed handler.
        /// </summary>
        private static Dictionary<string, ProgressWindowView> _instance = new Dictionary<string, ProgressWindowView>();

        /// <summary>
        /// Repeated calls with the same MAC return the same window until it is closed; vm must be
        /// non-null because GetMacAddress is called on it.
        /// </summary>
        public static ProgressWindowView Instance(BaseViewModel vm)
        {
            if (!_instance.ContainsKey(vm.GetMacAddress()))
            {
                ProgressWindowView progressWindow = new ProgressWindowView(vm);

                _instance.Add(vm.GetMacAddress(), progressWindow);
            }

            return _instance[vm.GetMacAddress()];
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="vm">ViewModel</param>
        public ProgressWindowView(BaseViewModel vm)
        {
            InitializeComponent();
            //透過ViewModel為ProgressWindowView設定DataContext
            this.DataContext = vm;
            //ViewModelで表示する子ウィンドウ表示イベントを定義
            if (vm != null)
            {
                //setting event for open window
                vm.OpenSubWindowEvent += OpenSubWindowEvent;
                vm.CloseSubWindowEvent += CloseSubWindowEvent;
            }
            // Removing the cache entry on close keeps Instance from returning a closed window.
            this.Closed += ProgressWindowView_Closed;
        }

        /// <summary>
        /// クローズボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressWindowView_Closed(object sender, EventArgs e)
        {
            // The key is taken from DataContext, so the entry is found only while DataContext
            // still holds a BaseViewModel with the same MAC.
            BaseViewModel vm = this.DataContext as BaseViewModel;
            if (vm != null)
            {
                if (_instance.ContainsKey(vm.GetMacAddress()))
                {
                    _instance.Remove(vm.GetMacAddress());
                }
            }
        }

        // ViewModelで表示する子ウィンドウ表示イベント操作
        public void OpenSubWindowEvent(object sender, object current, EventArgs e)
        {
            //誰がイベントを発生させたかをチェック
            Window parent = sender as Window;
            // If the parent is not active after Activate, nothing below runs and the window stays
            // hidden.
            parent?.Activate();
            // The handler sizes and shows the window passed in as current, not necessarily this
            // instance.
            ProgressWindowView currentWindow = current as ProgressWindowView;

            if ((null != parent) && parent.IsActive == true)
            {
                // The base 430 by 230 window, the 130 ring and the 20px title are scaled by screen
                // ratios; a width ratio of 1.5 gives width 645 and ring 195.
                currentWindow.RingSize = 130 * CommonFunc.CalculationWidthScalingRatio();
                currentWindow.Width = 430 * CommonFunc.CalculationWidthScalingRatio();
                currentWindow.Height = 230 * CommonFunc.CalculationHeightScalingRatio();
                currentWindow.TitleFountSize = AcCommon.SharedInstance.FontSize20px * CommonFunc.CalculationWidthScalingRatio();
                currentWindow.Owner = parent;     //設定父親窗口
                // Windows opened from AI_Heatmap_ConfirmWindow keep their default startup
                // location.
                if (!(sender is AI_Heatmap_ConfirmWindow))
                {
                    currentWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;     //父ウィンドウの中央
                }
                currentWindow.Show();
            }
        }

        public void CloseSubWindowEvent(object sender, EventArgs e)
        {
            // Invoke lets the event be raised from a non-UI thread and returns only after Close
            // has run.
            this.Dispatcher.Invoke((Action)(() =>
            {
                this.Close();
            }));
        }

        /// <summary>
        /// base.OnClosing is not called, so Closing event handlers are not raised for this window.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }
#pragma warning disable CA1822 // Mark members as static
        /// <summary>
        /// Removing before adding leaves exactly one subscription of each handler, so repeated
        /// calls never double them; removing a handler that is not attached does nothing.
        /// </summary>
        public void CheckOpenEvent(BaseViewModel vm)
        {
            vm.OpenSubWindowEvent -= OpenSubWindowEvent;
            vm.CloseSubWindowEvent -= CloseSubWindowEvent;
            vm.OpenSubWindowEvent += OpenSubWindowEvent;
            vm.CloseSubWindowEvent += CloseSubWindowEvent;

        }
#pragma warning restore CA1822 // Mark members as static
    }
}
