/*
 * Runs queued background jobs one at a time, each optionally shown with a progress overlay driven
 * through an EnlargeThumbnailViewModel, and separately opens a modal progress window over an owner
 * window. ShowProgressWindowOpened appends a request and ensures a 50 ms timer is running. On each
 * tick, if no job is busy, the first request is moved onto the UI thread, wired into a shared
 * BackgroundWorker by InitProgressWindow and launched by Start. All state is static, so only one
 * job and one progress window exist at a time. ThreadHelper's polling thread is paused before work
 * starts and while the window is open, and Close or CloseProcessWindow resumes it.
 */
using Lorvolin.Bus.AdminConsole.Common.ExtensionMethods;
using Lorvolin.Bus.AdminConsole.RenneVel.Control.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using System.Threading;
using System.Windows.Threading;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    public class ProgressWindowHelper
    {
        /// <summary>
        /// The modal window created by OpenProcessWindow; it is needed again in CloseProcessWindow
        /// to unhook its events.
        /// </summary>
        private static ProgressWindowView _progressWindow;

        /// <summary>
        /// The window disabled while the progress window is open; CloseProcessWindow enables it
        /// again.
        /// </summary>
        private static Window _owner;

        private static BaseViewModel _baseView;

        /// <summary>
        /// The DoWork delegate attached to the current worker, kept so that ClearBusyStatus can
        /// detach exactly this handler.
        /// </summary>
        private static System.ComponentModel.DoWorkEventHandler _progressDoWorkEventHandler;

        private static System.ComponentModel.RunWorkerCompletedEventHandler _progressRunWorkerCompletedEventHandler;

        private static string _windowTitle;

        private static EnlargeThumbnailViewModel _enlargeThumbnailViewModel;

        /// <summary>
        /// Whether the current job asked for the overlay; Start and the default completion handler
        /// both check it.
        /// </summary>
        private static bool _showProgressWindow;

        /// <summary>
        /// When true, the overlay is not opened or closed, but jobs still run.
        /// </summary>
        private static bool _hiddenProgressWindow;

        /// <summary>
        /// Pending job requests in FIFO order; it is created lazily by ShowProgressWindowOpened,
        /// and the timer always takes index 0.
        /// </summary>
        private static List<ProgressWindowInfo> ProgressWindowInfoList { get; set; }

        /// <summary>
        /// Creates the 50 ms auto-reset timer if none exists, or re-enables it. The tick handler
        /// sets the field to null once the queue is empty, so the next call builds a new timer.
        /// </summary>
        public static void InitDispatcherTimer()
        {
            if (_eventTimer == null)
            {
                _eventTimer = new Timer(50);
                _eventTimer.Elapsed += TimerElapsedEvent;
                _eventTimer.AutoReset = true;
                _eventTimer.Enabled = true;
            }
            if (!_eventTimer.Enabled)
            {
                _eventTimer.Enabled = true;
                _eventTimer.Start();
            }
        }

        private static object[] _inParams { get; set; }

        /// <summary>
        /// Runs on a timer thread every 50 ms. It stops and drops the timer when nothing is queued,
        /// and otherwise hands the head of the queue to the UI thread. isBusy is set before the
        /// Invoke so that later ticks do not start a second job.
        /// </summary>
        private static void TimerElapsedEvent(object sender, EventArgs e)
        {
            if (ProgressWindowInfoList.Count == 0 && _eventTimer != null && _eventTimer.Enabled)
            {
                _eventTimer.Stop();
                _eventTimer.Enabled = false;
                _eventTimer = null;
            }
            if (!isBusy && ProgressWindowInfoList.Count > 0)
            {
                isBusy = true;
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    // Checked again on the UI thread because the list can be replaced by
                    // ClearProgressWindowInfoList between the tick test and this point.
                    if (ProgressWindowInfoList.Count > 0)
                    {
                        InitProgressWindow(ProgressWindowInfoList[0].EnlargeThumbnailViewModel, ProgressWindowInfoList[0].WindowTitle, ProgressWindowInfoList[0].ProgressDoWorkEventHandler, ProgressWindowInfoList[0].ProgressRunWorkerCompletedEventHandler,
                            ProgressWindowInfoList[0].ShowProgressWindow, ProgressWindowInfoList[0].InParams);

                        // The request is removed only after its values have been copied into the
                        // static fields, and Start then runs the job.
                        ProgressWindowInfoList.RemoveAt(0);
                        Start();
                    }
                }), DispatcherPriority.Send);
            }
        }

        /// <summary>
        /// Only sets the shared static view model and title; the instance itself keeps no state.
        /// </summary>
        public ProgressWindowHelper(EnlargeThumbnailViewModel enlargeThumbnailViewModel, string windowTitle)
        {
            ProgressWindowHelper._enlargeThumbnailViewModel = enlargeThumbnailViewModel;

            ProgressWindowHelper._windowTitle = windowTitle;
        }


        /// <summary>
        /// Queues one job. A null doWork or runWorkerCompleted falls back to a 50 ms sleep and the
        /// default overlay-closing handler. inParams can be read back by the job through
        /// GetInParams.
        /// </summary>
        public static void ShowProgressWindowOpened(
            DoWorkEventHandler doWork, RunWorkerCompletedEventHandler runWorkerCompleted, EnlargeThumbnailViewModel enlargeThumbnailViewModel, string windowTitle, bool showProgressWindow =  true, object[] inParams = null)
            {
            if (ProgressWindowInfoList == null)
                {
                    ProgressWindowInfoList = new List<ProgressWindowInfo>();
                }
                ProgressWindowInfoList.Add(new ProgressWindowInfo(doWork, runWorkerCompleted, enlargeThumbnailViewModel, windowTitle, showProgressWindow, inParams));
                InitDispatcherTimer();
            }

        /// <summary>
        /// Drops every pending request, but does not affect a job that is already running.
        /// </summary>
        public static void ClearProgressWindowInfoList()
        {
            ProgressWindowInfoList = new List<ProgressWindowInfo>();
        }

        /// <summary>
        /// Copies one request into the static fields and attaches its handlers to the shared
        /// worker, creating the worker if ClearBusyStatus has disposed it. Each handler is also
        /// stored so that ClearBusyStatus can remove the same one later.
        /// </summary>
        private static void InitProgressWindow(EnlargeThumbnailViewModel enlargeThumbnailViewModel, string windowTitle, DoWorkEventHandler progressDoWorkEventHandler, RunWorkerCompletedEventHandler progressRunWorkerCompletedEventHandler, bool showProgressWindow, object[] inParams)
        {
            ProgressWindowHelper._enlargeThumbnailViewModel = enlargeThumbnailViewModel;

            ProgressWindowHelper._windowTitle = windowTitle;

            ProgressWindowHelper._showProgressWindow = showProgressWindow;

            ProgressWindowHelper._inParams = inParams;

            if (ProgressWindowHelper._progressBackgroundWorker == null)
            {
                ProgressWindowHelper._progressBackgroundWorker = new BackgroundWorker();
            }

            if (progressDoWorkEventHandler == null)
            {
                ProgressWindowHelper._progressDoWorkEventHandler = new DoWorkEventHandler(BackgroundWorkerBtn_DoWork);
                ProgressWindowHelper._progressBackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerBtn_DoWork);
            }
            else
            {
                ProgressWindowHelper._progressDoWorkEventHandler = progressDoWorkEventHandler;
                ProgressWindowHelper._progressBackgroundWorker.DoWork += progressDoWorkEventHandler;
            }

            if (progressRunWorkerCompletedEventHandler == null)
            {
                ProgressWindowHelper._progressRunWorkerCompletedEventHandler = new RunWorkerCompletedEventHandler(BackgroundWorkerBtn_RunWorkerCompleted);
                ProgressWindowHelper._progressBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerBtn_RunWorkerCompleted);
            }
            else
            {
                ProgressWindowHelper._progressRunWorkerCompletedEventHandler = progressRunWorkerCompletedEventHandler;
                ProgressWindowHelper._progressBackgroundWorker.RunWorkerCompleted += progressRunWorkerCompletedEventHandler;
            }
        }

        public static void Start()
        {
            try
            {
                // With the overlay requested but no view model, the job is skipped and the queue
                // moves on to the next one.
                if (_enlargeThumbnailViewModel == null && _showProgressWindow)
                {
                    ClearBusyStatus();
                    return;
                }
                // The overlay flags are first set to an empty or false value and then to the real
                // one. This makes each property actually change, even when the previous job left
                // the same value.
                if (_showProgressWindow && !_hiddenProgressWindow)
                {
                    isProgressing = true;
                    ProgressWindowHelper._enlargeThumbnailViewModel.ProgressWindowitle = string.Empty;
                    ProgressWindowHelper._enlargeThumbnailViewModel.ProgressWindowitle = _windowTitle;

                    _enlargeThumbnailViewModel.IsOpenProgressWindow = false;
                    _enlargeThumbnailViewModel.IsOpenProgressWindow = true;
                }

                // Pauses the long-link polling thread, waiting up to 3 s, before the worker
                // starts, so the job does not run during an in-flight poll request.
                ThreadHelper.StopThread();
                // isBusy stays true after this, because the default completion handler does not
                // clear it. The queue therefore advances only once ClearBusyStatus is called.
                _progressBackgroundWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private static bool isProgressing = false;
        public static bool IsProgressing
        {
            get
            {
                return isProgressing;
            }
        }

        /// <summary>
        /// Returns the inParams of the job most recently taken from the queue, or null if it had
        /// none.
        /// </summary>
        public static object[] GetInParams()
        {
            return _inParams ?? null;
        }

        public static bool IsBusy()
        {
            return isBusy;
        }

        /// <summary>
        /// Detaches the stored handlers, disposes the worker and releases the busy flag so the
        /// timer can start the next request. Removing a freshly built default delegate still works,
        /// because delegate removal matches by target and method.
        /// </summary>
        public static void ClearBusyStatus()
        {
            if (ProgressWindowHelper._progressBackgroundWorker != null)
            {
                ProgressWindowHelper._progressBackgroundWorker.DoWork -= _progressDoWorkEventHandler;
                ProgressWindowHelper._progressBackgroundWorker.RunWorkerCompleted -= _progressRunWorkerCompletedEventHandler;
                ProgressWindowHelper._progressBackgroundWorker.Dispose();
                ProgressWindowHelper._progressBackgroundWorker = null;
            }
            isBusy = false;
        }

        /// <summary>
        /// Closes the overlay through the default completion handler with null arguments and
        /// resumes polling; it does not clear the busy flag.
        /// </summary>
        public static void Close()
        {
            ProgressWindowHelper.BackgroundWorkerBtn_RunWorkerCompleted(null, null);
            ThreadHelper.RestartThread();
        }

        private static void BackgroundWorkerBtn_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(50);
        }

        /// <summary>
        /// Closes the overlay only when one was requested and not hidden. As in Start, the
        /// false-then-true toggle makes the property change every time.
        /// </summary>
        private static void BackgroundWorkerBtn_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_enlargeThumbnailViewModel == null)
                return;
            if (_showProgressWindow && !_hiddenProgressWindow)
            {
                isProgressing = false;
                _enlargeThumbnailViewModel.IsCloseProgressWindow = false;
                _enlargeThumbnailViewModel.IsCloseProgressWindow = true;
            }
        }

        /// <summary>
        /// Pauses polling, then opens a ProgressWindowView owned by the given window and disables
        /// that owner until CloseProcessWindow runs.
        /// </summary>
        public static void OpenProcessWindow(BaseViewModel baseView, Window owner, string title)
        {
            ThreadHelper.StopThread();

            _baseView = baseView;

            _owner = owner;

            _progressWindow = new ProgressWindowView(baseView);

            _progressWindow.TextMessage = title;

            double oldWindowTop = _owner.Top;

            double oldWindowleft = _owner.Left;

            // For a maximized owner, Top and Left are temporarily zeroed while
            // SetWindowStartPosition computes the placement, then restored afterwards.
            if (_owner.WindowState == WindowState.Maximized)
            {
                _owner.Top = 0;
                _owner.Left = 0;
            }

            _progressWindow.Owner = _owner;

            _progressWindow.SetWindowStartPosition();

            _owner.Top = oldWindowTop;
            _owner.Left = oldWindowleft;

            _owner.IsEnabled = false;

            baseView.OpenWindow(_owner ,_progressWindow);
        }


        /// <summary>
        /// Does nothing to the window when none is open, but always calls RestartThread.
        /// Re-enabling the owner goes through the dispatcher so that this method can be called off
        /// the UI thread.
        /// </summary>
        public static void CloseProcessWindow()
        {
            if (_baseView != null)
            {
                _baseView.CloseWindow();

                _baseView.OpenSubWindowEvent -= _progressWindow.OpenSubWindowEvent;

                _baseView.CloseSubWindowEvent -= _progressWindow.CloseSubWindowEvent;

                _baseView = null;

                Application.Current.Dispatcher.Invoke(
                    new Action(() =>
                    {
                        _owner.IsEnabled = true;
                    }));
                

                _progressWindow = null;
            }
            ThreadHelper.RestartThread();
        }


        public static void HiddenProgressWindow()
        {
            _hiddenProgressWindow = true;
        }

        public static void VisibleProgressWindow()
        {
            _hiddenProgressWindow = false;
        }

        private static BackgroundWorker _progressBackgroundWorker { get; set; }
        /// <summary>
        /// Set by the timer when a job is dequeued and cleared only by ClearBusyStatus; while it is
        /// true, queued requests wait.
        /// </summary>
        private static bool isBusy { get; set; }
        private static Timer _eventTimer;
    }

    /// <summary>
    /// Snapshot of one queued request's arguments, consumed in FIFO order by the timer tick.
    /// </summary>
    public class ProgressWindowInfo
    {
        public System.ComponentModel.DoWorkEventHandler ProgressDoWorkEventHandler { get; set; }

        public System.ComponentModel.RunWorkerCompletedEventHandler ProgressRunWorkerCompletedEventHandler { get; set; }

        public EnlargeThumbnailViewModel EnlargeThumbnailViewModel { get; set; }

        public string WindowTitle { get; set; }

        public bool ShowProgressWindow { get; set; }
        public object[] InParams { get; set; }

        public ProgressWindowInfo(System.ComponentModel.DoWorkEventHandler progressDoWorkEventHandle, System.ComponentModel.RunWorkerCompletedEventHandler progressRunWorkerCompletedEventHandler, EnlargeThumbnailViewModel enlargeThumbnailViewModel, string title, bool showProgressWindow, object[] inParams)
        {
            this.ProgressDoWorkEventHandler = progressDoWorkEventHandle;
            this.ProgressRunWorkerCompletedEventHandler = progressRunWorkerCompletedEventHandler;
            this.EnlargeThumbnailViewModel = enlargeThumbnailViewModel;
            this.WindowTitle = title;
            this.ShowProgressWindow = showProgressWindow;
            this.InParams = inParams;
        }
    }
}
