/*
 * Hosts an ActiveX viewer (AxipropsapionvifCtrl) inside WPF and ties its lifetime to the element's
 * Loaded and Unloaded events. The constructor creates the viewer and makes it the host's child.
 * Loaded fills in connection, credential, stream and event-switch settings from the current camera
 * model, then publishes the instance through the AxipropsapiCtrl dependency property so that bound
 * consumers can drive it. Viewer errors go out through OnErrorCommand. Unloaded stops and disposes
 * the viewer, sets the property back to null, and then disposes the host itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using System.Windows.Input;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System.Windows.Threading;
using AxIPROPSAPIONVIFLib;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// LiveControlHeatmap.xaml の相互作用ロジック
    /// </summary>
    public partial class LiveControlHeatmap : WindowsFormsHost
    {
        #region フィールド
        /// <summary>
        /// IPROPSAPIコントロール
        /// </summary>
        private AxipropsapionvifCtrl axipropsapiCtrl;
        #endregion
        #region DependencyProperty
        public static readonly DependencyProperty ControlWidthProperty =
            DependencyProperty.Register("ControlWidth", typeof(double), typeof(LiveControlHeatmap), new PropertyMetadata(0.0));

        public static readonly DependencyProperty ControlHeightProperty =
            DependencyProperty.Register("ControlHeight", typeof(double), typeof(LiveControlHeatmap), new PropertyMetadata(0.0));

        public static readonly DependencyProperty ControlSizeChangedProperty =
            DependencyProperty.Register("ControlSizeChanged", typeof(ICommand), typeof(LiveControlHeatmap), new PropertyMetadata(null));

        /// <summary>
        /// Null until Loaded publishes the configured viewer, and null again once CtrlDispose has
        /// run, so a consumer bound to it should treat null as "no live viewer".
        /// </summary>
        public static readonly DependencyProperty AxipropsapiCtrlProperty =
            DependencyProperty.Register("AxipropsapiCtrl", typeof(AxipropsapionvifCtrl), typeof(LiveControlHeatmap), new PropertyMetadata(null));

        /// <summary>
        /// When executed from the viewer's OnError event, the parameter is an object[] holding the
        /// sender and the event arguments, in that order.
        /// </summary>
        public static readonly DependencyProperty OnErrorCommandProperty =
            DependencyProperty.Register("OnErrorCommand", typeof(ICommand), typeof(LiveControlHeatmap), new PropertyMetadata(null));
        #endregion
        #region プロパティ
        public double ControlWidth
        {
            get { return (double)GetValue(ControlWidthProperty); }
            set { SetValue(ControlWidthProperty, value); }
        }

        /// <summary>
        /// コントロールの高さ
        /// </summary>
        public double ControlHeight
        {
            get { return (double)GetValue(ControlHeightProperty); }
            set { SetValue(ControlHeightProperty, value); }
        }

        /// <summary>
        /// ライブ表示コントロールのサイズ変更コマンド
        /// </summary>
        public ICommand ControlSizeChanged
        {
            get { return (ICommand)GetValue(ControlSizeChangedProperty); }
            set { SetValue(ControlSizeChangedProperty, value); }
        }

        /// <summary>
        /// IPROPSAPIのプロパティ
        /// </summary>
        public AxipropsapionvifCtrl AxipropsapiCtrl
        {
            get { return (AxipropsapionvifCtrl)GetValue(AxipropsapiCtrlProperty); }
            set { SetValue(AxipropsapiCtrlProperty, value); }
        }

        /// <summary>
        /// OnErrorコマンド
        /// </summary>
        public ICommand OnErrorCommand
        {
            get { return (ICommand)GetValue(OnErrorCommandProperty); }
            set { SetValue(OnErrorCommandProperty, value); }
        }
        #endregion
        #region コンストラクタ
        public LiveControlHeatmap() : base()
        {
            InitializeComponent();

            // The viewer is created here so the host has a child before it is loaded, but it has
            // no address or credentials until WindowsFormsHost_Loaded runs.
            axipropsapiCtrl = new AxipropsapionvifCtrl();
            this.WindowsFormsHost.Child = axipropsapiCtrl;
        }

        #endregion
        #region メソッド
        #region コントロールイベント

        private void WindowsFormsHost_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                CameraInfoModel cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                // The handler is added on every Loaded; CtrlDispose removes it again, so each
                // Loaded/Unloaded pair leaves one subscription at a time.
                axipropsapiCtrl.OnError += new _IipropsapionvifCtrlEvents_OnErrorEventHandler(axipropsapiCtrl_OnError);
                axipropsapiCtrl.IPAddr = cameraInfoModel.IpAddress;
                axipropsapiCtrl.DeviceType = 2;
                axipropsapiCtrl.HttpPort = cameraInfoModel.HttpPort;
                axipropsapiCtrl.SecureCommunicationMode = cameraInfoModel.HttpsState ? 1 : 0; //1:https, 0:http
                axipropsapiCtrl.UserName = cameraInfoModel.UserName;
                IntPtr wBuff = IntPtr.Zero;
                // The SecureString is copied into unmanaged Unicode memory, read back as a managed
                // string for the viewer's Password property, and the buffer is then zeroed and
                // freed.
                wBuff = Marshal.SecureStringToGlobalAllocUnicode(cameraInfoModel.Password);
                axipropsapiCtrl.Password = Marshal.PtrToStringUni(wBuff);
                Marshal.ZeroFreeGlobalAllocUnicode(wBuff);
                axipropsapiCtrl.StreamFormat = 0;

                //JPEG DownSizing [320/640/1280]。H.264、MPEGは[640]のみ
                axipropsapiCtrl.JPEGResolution = 640;
                axipropsapiCtrl.MPEG4Resolution = 640;
                axipropsapiCtrl.H264Resolution = 640;

                // Enable
                axipropsapiCtrl.OnErrorEnable = 1;

                // Disable
                axipropsapiCtrl.OnDevStatusEnable = 0;
                axipropsapiCtrl.OnRecStatusEnable = 0;
                // OnError, set just above, and OnPlayStatus are the only event switches turned on
                // here; every other switch in this block is 0.
                axipropsapiCtrl.OnPlayStatusEnable = 1;
                axipropsapiCtrl.OnImageRefreshEnable = 0;
                axipropsapiCtrl.OnRecordStatusEnable = 0;
                axipropsapiCtrl.OnOpStatusEnable = 0;
                axipropsapiCtrl.OnAlmStatusEnable = 0;
                axipropsapiCtrl.OnRecStatusCBEnable = 0;
                axipropsapiCtrl.OnSearchCBEnable = 0;
                axipropsapiCtrl.OnSearchExCBEnable = 0;
                axipropsapiCtrl.OnPlayStatusCBEnable = 0;
                axipropsapiCtrl.OnOpStatusCBEnable = 0;
                axipropsapiCtrl.OnAlmStatusCBEnable = 0;
                axipropsapiCtrl.OnFtpStatusCBEnable = 0;

                // Publishing at SystemIdle priority delays the dependency-property change until
                // higher-priority dispatcher work has run, so bindings receive the instance only
                // after all the settings above are in place.
                App.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    AxipropsapiCtrl = this.axipropsapiCtrl;
                }),
                DispatcherPriority.SystemIdle);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, which can leave the viewer partly
                // configured and the dependency property unpublished.
                LogHelper.WriteLog(ex, "");
            }
        }

        private void WindowsFormsHost_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The viewer is shut down first, then detached from the host, then the host is
                // disposed. CtrlDispose catches its own exceptions, so the steps after it still
                // run when the viewer's shutdown fails.
                CtrlDispose();
                this.Child = null;
                this.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// The command receives the raw sender and event arguments, and the error code and
        /// description are also written to the console whether or not a command is bound.
        /// </summary>
        private void axipropsapiCtrl_OnError(object sender, _IipropsapionvifCtrlEvents_OnErrorEvent e)
        {
            if (this.OnErrorCommand != null)
            {
                object[] args = { sender, e };
                this.OnErrorCommand.Execute(args);
            }
            System.Console.WriteLine("[OnError] errorCode[" + e.errorCode.ToString() + "] description[" + e.description + "]");
        }

        #endregion

        /// <summary>
        /// Teardown order: stop playback, clear the image, switch off all event notifications
        /// including OnError, unhook the handler, close, dispose, then clear both the field and the
        /// dependency property. The null check makes a second call do nothing.
        /// </summary>
        private void CtrlDispose()
        {
            try
            {
                if (axipropsapiCtrl != null)
                {
                    //接続停止
                    int type = 1;
                    int timeout = 0;
                    int mode = 0;
                    axipropsapiCtrl.PlayControl(type, timeout, mode);

                    axipropsapiCtrl.ClearImage();

                    // Disable
                    axipropsapiCtrl.OnErrorEnable = 0;
                    axipropsapiCtrl.OnDevStatusEnable = 0;
                    axipropsapiCtrl.OnRecStatusEnable = 0;
                    axipropsapiCtrl.OnPlayStatusEnable = 0;
                    axipropsapiCtrl.OnImageRefreshEnable = 0;
                    axipropsapiCtrl.OnRecordStatusEnable = 0;
                    axipropsapiCtrl.OnOpStatusEnable = 0;
                    axipropsapiCtrl.OnAlmStatusEnable = 0;
                    axipropsapiCtrl.OnRecStatusCBEnable = 0;
                    axipropsapiCtrl.OnSearchCBEnable = 0;
                    axipropsapiCtrl.OnSearchExCBEnable = 0;
                    axipropsapiCtrl.OnPlayStatusCBEnable = 0;
                    axipropsapiCtrl.OnOpStatusCBEnable = 0;
                    axipropsapiCtrl.OnAlmStatusCBEnable = 0;
                    axipropsapiCtrl.OnFtpStatusCBEnable = 0;

                    // Removal works with a new delegate instance because delegate equality
                    // compares the target object and the method.
                    axipropsapiCtrl.OnError -= new _IipropsapionvifCtrlEvents_OnErrorEventHandler(axipropsapiCtrl_OnError);
                    axipropsapiCtrl.Close();
                    axipropsapiCtrl.Dispose();
                    axipropsapiCtrl = null;

                    // Pushing null into the dependency property tells bound consumers that the
                    // viewer has gone, so they stop calling into a disposed control.
                    AxipropsapiCtrl = axipropsapiCtrl;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        #endregion

    }
}
