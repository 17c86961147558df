/*
 * Shows a progress window with a ring and message over an owner window, opened and closed through
 * a view model's events. Instance keeps one shared window, built with the view model passed first
 * and cleared on close, so the next call builds a fresh one. The constructor hooks the view
 * model's events, and CheckOpenEvent re-hooks them without doubling.
 */
using GarsaVik.AiOnsiteOfflineTools.ViewModel;
using MahApps.Metro.Controls;
using System;
using System.ComponentModel;
using System.Windows;

namespace GarsaVik.AiOnsiteOfflineTools.Control
{
    /// <summary>
    /// ProgressWindowView.xaml 的交互逻辑
    /// </summary>
    public partial class ProgressWindowView : MetroWindow
    {
        public static readonly DependencyProperty TextMessageProperty = DependencyProperty.Register("TextMessage", typeof(string),
            typeof(ProgressWindowView), new PropertyMetadata(string.Empty));

        /// <summary>
        /// The defaults of 130 and 20 match the values OpenSubWindowEvent reapplies before each
        /// show.
        /// </summary>
        public static readonly DependencyProperty RingSizeProperty = DependencyProperty.Register("RingSize", typeof(double),
            typeof(ProgressWindowView), new PropertyMetadata(130.0));

        public static readonly DependencyProperty TitleFontSizeProperty = DependencyProperty.Register("TitleFontSize", typeof(double),
            typeof(ProgressWindowView), new PropertyMetadata(20.0));

        public string TextMessage
        {
            set { SetValue(TextMessageProperty, value); }
            get { return (string)GetValue(TextMessageProperty); }
        }

        public double RingSize
        {
            set { SetValue(RingSizeProperty, value); }
            get { return (double)GetValue(RingSizeProperty); }
        }

        public double TitleFontSize
        {
            set { SetValue(TitleFontSizeProperty, value); }
            get { return (double)GetValue(TitleFontSizeProperty); }
        }

        public ProgressWindowView()
        {
            InitializeComponent();
        }

        private static ProgressWindowView _instance = null;

        /// <summary>
        /// An existing window is returned as is and vm is ignored; a null vm gives a window with no
        /// event hooks.
        /// </summary>
        public static ProgressWindowView Instance(BaseViewModel vm)
        {
            if (_instance == null)
            {
                _instance = new ProgressWindowView(vm);
            }
            return _instance;
        }


        public ProgressWindowView(BaseViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
            if (vm != null)
            {
                vm.OpenSubWindowEvent += OpenSubWindowEvent;
                vm.CloseSubWindowEvent += CloseSubWindowEvent;
            }
            this.Closed += ProgressWindowView_Closed;
        }

        /// <summary>
        /// A closed WPF window cannot be shown again, so clearing the field lets Instance build a
        /// new one.
        /// </summary>
        private void ProgressWindowView_Closed(object sender, EventArgs e)
        {
            _instance = null;
        }

        public void OpenSubWindowEvent(object sender, object current, EventArgs e)
        {
            Window owner = sender as Window;
            owner?.Activate();
            ProgressWindowView win = current as ProgressWindowView;
            // Activate may not succeed, so the window is shown only if the owner really became
            // active; otherwise nothing happens.
            if (owner != null && owner.IsActive)
            {
                win.RingSize = 130;
                win.Width = 430;
                win.Height = 230;
                win.TitleFontSize = 20;
                win.Owner = owner;
                win.Show();
            }
        }

        public void CloseSubWindowEvent(object sender, EventArgs e)
        {
            // Invoke runs Close synchronously on the window's thread, so the view model may raise
            // this from a worker thread.
            this.Dispatcher.Invoke(new Action(() =>
            {
                this.Close();
            }));
        }

        protected override void OnClosing(CancelEventArgs e)
        {
        }


        /// <summary>
        /// Removing first leaves one subscription per handler even if vm was already hooked,
        /// because removing an absent handler does nothing.
        /// </summary>
        public void CheckOpenEvent(BaseViewModel vm)
        {
            vm.OpenSubWindowEvent -= OpenSubWindowEvent;
            vm.CloseSubWindowEvent -= CloseSubWindowEvent;
            vm.OpenSubWindowEvent += OpenSubWindowEvent;
            vm.CloseSubWindowEvent += CloseSubWindowEvent;
        }
    }
}
