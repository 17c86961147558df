namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    using System;
    using System.Collections.Generic;
    using System.IO.MemoryMappedFiles;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;
    using Microsoft.Win32;
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using Lorvolin.Bus.AdminConsole.RenneVel.Data;
    using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
    using AxIPROPSAPIONVIFLib;
    using System.Collections.ObjectModel;
    using Lorvolin.Bus.AdminConsole.RenneVel.Model;
    using AcCommon;

    /// <summary>
    /// LiveControl.xaml の相互作用ロジック
    /// </summary>
    public partial class LiveControl : System.Windows.Forms.Integration.WindowsFormsHost
    {
        /// <summary>
        /// Shared by every LiveControl instance. StopLivePalyCallBack stores the bit-rate setting
        /// of the camera being stopped, and the next StartLivePlay passes it to ReLoadLiveControl,
        /// whichever control that is.
        /// </summary>
        private static int kbps = 0;

        /// <summary>
        /// Occurs when [mac address property].
        /// </summary>
        public static readonly DependencyProperty MacAddressProperty = DependencyProperty.Register("MacAddress", typeof(string), typeof(LiveControl), new PropertyMetadata(string.Empty));

        public delegate string del_getStreamURI(int mode, ref int Width, ref int Height, out bool error);

        /// <summary>
        /// Gets the stream URI.
        /// </summary>
        public del_getStreamURI pGetStreamURI;

        /// <summary>
        /// Owner window of the error dialog.
        /// </summary>
        public Window EnlargeThumbnailWindow;

        /// <summary>
        /// Occurs when [stream format property].
        /// </summary>
        public static readonly DependencyProperty StreamFormatProperty = DependencyProperty.Register("StreamFormat", typeof(int), typeof(LiveControl), new PropertyMetadata(0));

        /// <summary>
        /// Occurs when [stream number property].
        /// </summary>
        public static readonly DependencyProperty StreamNumberProperty = DependencyProperty.Register("StreamNumber", typeof(int), typeof(LiveControl), new PropertyMetadata(0));

        /// <summary>
        /// Occurs when [internet mode property].
        /// </summary>
        public static readonly DependencyProperty InternetModeProperty = DependencyProperty.Register("InternetMode", typeof(int), typeof(LiveControl), new PropertyMetadata(0));

        /// <summary>
        /// Occurs when [multicast auto conf property].
        /// </summary>
        public static readonly DependencyProperty MulticastAutoConfProperty = DependencyProperty.Register("MulticastAutoConf", typeof(int), typeof(LiveControl), new PropertyMetadata(0));

        /// <summary>
        /// Occurs when [jpeg resolution property].
        /// </summary>
        public static readonly DependencyProperty JPEGResolutionProperty = DependencyProperty.Register("JPEGResolution", typeof(int), typeof(LiveControl), new PropertyMetadata(0));


        /// <summary>
        /// Occurs when [mp e g4 resolution property].
        /// </summary>
        public static readonly DependencyProperty MPEG4ResolutionProperty = DependencyProperty.Register("MPEG4Resolution", typeof(int), typeof(LiveControl), new PropertyMetadata(0));

        /// <summary>
        /// Occurs when [h264 resolution property].
        /// </summary>
        public static readonly DependencyProperty H264ResolutionProperty = DependencyProperty.Register("H264Resolution", typeof(int), typeof(LiveControl), new PropertyMetadata(0));

        /// <summary>
        /// Occurs when [is can drawing property].
        /// </summary>
        public static readonly DependencyProperty IsCanDrawingProperty = DependencyProperty.Register("IsCanDrawing", typeof(bool), typeof(LiveControl), new PropertyMetadata(false, new PropertyChangedCallback(IsCanDrawingPropertyChangedCallback)));

        /// <summary>
        /// Occurs when [line color property].
        /// </summary>
        public static readonly DependencyProperty LineColorProperty = DependencyProperty.Register("LineColor", typeof(int), typeof(LiveControl), new PropertyMetadata(16777215));

        /// <summary>
        /// Occurs when [post top left x property].
        /// </summary>
        public static readonly DependencyProperty PostTopLeftXProperty = DependencyProperty.Register("PostTopLeftX", typeof(int), typeof(LiveControl), new PropertyMetadata(default(int)));

        /// <summary>
        /// Occurs when [post top left y property].
        /// </summary>
        public static readonly DependencyProperty PostTopLeftYProperty = DependencyProperty.Register("PostTopLeftY", typeof(int), typeof(LiveControl), new PropertyMetadata(default(int)));

        /// <summary>
        /// Occurs when [pos bottom right x property].
        /// </summary>
        public static readonly DependencyProperty PosBottomRightXProperty = DependencyProperty.Register("PosBottomRightX", typeof(int), typeof(LiveControl), new PropertyMetadata(default(int)));

        /// <summary>
        /// Occurs when [pos bottom right y property].
        /// </summary>
        public static readonly DependencyProperty PosBottomRightYProperty = DependencyProperty.Register("PosBottomRightY", typeof(int), typeof(LiveControl), new PropertyMetadata(default(int)));

        /// <summary>
        /// Occurs when [load lines property].
        /// </summary>
        public static readonly DependencyProperty LoadLinesProperty = DependencyProperty.Register("LoadLines", typeof(ObservableCollection<BoxModel>), typeof(LiveControl), new PropertyMetadata(null));

        /// <summary>
        /// Occurs when [drawing id property].
        /// </summary>
        public static readonly DependencyProperty DrawingIdProperty = DependencyProperty.Register("DrawingId", typeof(int), typeof(LiveControl), new PropertyMetadata(1));

        /// <summary>
        /// Occurs when [clear id property].
        /// </summary>
        public static readonly DependencyProperty ClearIdProperty = DependencyProperty.Register("ClearId", typeof(int), typeof(LiveControl), new PropertyMetadata(1));

        /// <summary>
        /// Occurs when [start drawing property].
        /// </summary>
        public static readonly DependencyProperty StartDrawingProperty = DependencyProperty.Register("StartDrawing", typeof(bool), typeof(LiveControl), new PropertyMetadata(false, new PropertyChangedCallback(StartDrawingPropertyChangedCallback)));

        /// <summary>
        /// Occurs when [stop live play property].
        /// </summary>
        public static readonly DependencyProperty StopLivePlayProperty = DependencyProperty.Register("StopLivePlay", typeof(bool), typeof(LiveControl), new PropertyMetadata(false, new PropertyChangedCallback(StopLivePalyCallBack)));

        /// <summary>
        /// Occurs when [start live play property].
        /// </summary>
        public static readonly DependencyProperty StartLivePlayProperty = DependencyProperty.Register("StartLivePlay", typeof(bool), typeof(LiveControl), new PropertyMetadata(false, new PropertyChangedCallback(StartLivePlayCallBack)));
        /// <summary>
        /// Starts the live play call back.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void StartLivePlayCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            string macAddress = string.Empty;
            try
            {
                LiveControl liveControl = (LiveControl)d;
                if (liveControl.StartLivePlay)
                {
                    macAddress = liveControl.MacAddress;
                    // Passing false keeps the current player instead of disposing it first. The
                    // rebuild still runs only if the control has loaded once.
                    liveControl.ReLoadLiveControl(false, kbps);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Stops the live palay call back.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void StopLivePalyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            string macAddress = string.Empty;
            try
            {
                LiveControl liveControl = (LiveControl)d;
                if (liveControl.StopLivePlay)
                {
                    // Read before CtrlDispose, while the player for this MacAddress still exists.
                    kbps = DrawGraphicsHelper.GetVideoRcvBitRateEnable(liveControl.MacAddress);
                    liveControl.CtrlDispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Occurs when [clear box property].
        /// </summary>
        public static readonly DependencyProperty ClearBoxProperty = DependencyProperty.Register("ClearBox", typeof(bool), typeof(LiveControl), new PropertyMetadata(false, new PropertyChangedCallback(ClearBoxPropertyChangedCallback)));

        /// <summary>
        /// Occurs when [graphics event command property].
        /// </summary>
        public static readonly DependencyProperty GraphicsEventCommandProperty = DependencyProperty.Register("GraphicsEventCommand", typeof(ICommand), typeof(LiveControl), new PropertyMetadata(null));

        /// <summary>
        /// Occurs when [audio detect event commnad property].
        /// </summary>
        public static readonly DependencyProperty AudioDetectEventCommnadProperty = DependencyProperty.Register("AudioDetectEventCommnad", typeof(ICommand), typeof(LiveControl), new PropertyMetadata(null));

        /// <summary>
        /// Occurs when [image refresh evnet command property].
        /// </summary>
        public static readonly DependencyProperty ImageRefreshEvnetCommandProperty = DependencyProperty.Register("ImageRefreshEvnetCommand", typeof(ICommand), typeof(LiveControl), new PropertyMetadata(null));

        /// <summary>
        /// Occurs when [mouse down event command property].
        /// </summary>
        public static readonly DependencyProperty MouseDownEventCommandProperty = DependencyProperty.Register("MouseDownEventCommand", typeof(ICommand), typeof(LiveControl), new PropertyMetadata(null));

        /// <summary>
        /// Occurs when [mouse up event command property].
        /// </summary>
        public static readonly DependencyProperty MouseUpEventCommandProperty = DependencyProperty.Register("MouseUpEventCommand", typeof(ICommand), typeof(LiveControl), new PropertyMetadata(null));

        /// <summary>
        /// Occurs when [control width property].
        /// </summary>
        public static readonly DependencyProperty ControlWidthProperty = DependencyProperty.Register("ControlWidth", typeof(double), typeof(LiveControl), new PropertyMetadata(default(double)));

        /// <summary>
        /// Occurs when [control height property].
        /// </summary>
        public static readonly DependencyProperty ControlHeightProperty = DependencyProperty.Register("ControlHeight", typeof(double), typeof(LiveControl), new PropertyMetadata(default(double)));

        /// <summary>
        /// Occurs when [control size changed property].
        /// </summary>
        public static readonly DependencyProperty ControlSizeChangedProperty = DependencyProperty.Register("ControlSizeChanged", typeof(ICommand), typeof(LiveControl), new PropertyMetadata(null));

        /// <summary>
        /// Occurs when [on error command property].
        /// </summary>
        public static readonly DependencyProperty OnErrorCommandProperty = DependencyProperty.Register("OnErrorCommand", typeof(ICommand), typeof(LiveControl), new PropertyMetadata(null));

        /// <summary>
        /// Occurs when [control height ratio property].
        /// </summary>
        public static readonly DependencyProperty ControlHeightRatioProperty = DependencyProperty.Register("ControlHeightRatio", typeof(int), typeof(LiveControl), new PropertyMetadata(1));

        /// <summary>
        /// Occurs when [control width ratio property].
        /// </summary>
        public static readonly DependencyProperty ControlWidthRatioProperty = DependencyProperty.Register("ControlWidthRatio", typeof(int), typeof(LiveControl), new PropertyMetadata(1));

        /// <summary>
        /// Occurs when [axipropsapi control property].
        /// </summary>
        public static readonly DependencyProperty AxipropsapiCtrlProperty = DependencyProperty.Register("AxipropsapiCtrl", typeof(AxipropsapionvifCtrl), typeof(LiveControl), new PropertyMetadata(null, new PropertyChangedCallback(AxipropsapiCtrlPropertyChangedCallback)));

        /// <summary>
        /// Gets a value indicating whether mPlayStatus.
        /// </summary>
        public int PlayStatus
        {
            get
            {
                return m_PlayStatus;
            }
        }

        /// <summary>Gets or sets the mac address.</summary>
        public string MacAddress
        {
            get
            {
                return (string)GetValue(MacAddressProperty);
            }

            set
            {
                SetValue(MacAddressProperty, value);
            }
        }

        /// <summary>Gets or sets the format of the stream.</summary>
        public int StreamFormat
        {
            get
            {
                return (int)GetValue(StreamFormatProperty);
            }

            set
            {
                SetValue(StreamFormatProperty, value);
            }
        }

        /// <summary>Gets or sets the stream number.</summary>
        public int StreamNumber
        {
            get
            {
                return (int)GetValue(StreamNumberProperty);
            }

            set
            {
                SetValue(StreamNumberProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the internet mode.
        /// </summary>
        public int InternetMode
        {
            get
            {
                return (int)GetValue(InternetModeProperty);
            }

            set
            {
                SetValue(InternetModeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the multicast automatic conf.
        /// </summary>
        public int MulticastAutoConf
        {
            get
            {
                return (int)GetValue(MulticastAutoConfProperty);
            }

            set
            {
                SetValue(MulticastAutoConfProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the jpeg resolution.
        /// </summary>
        public int JPEGResolution
        {
            get
            {
                return (int)GetValue(JPEGResolutionProperty);
            }

            set
            {
                SetValue(JPEGResolutionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the m PE g4 resolution.
        /// </summary>
        public int MPEG4Resolution
        {
            get
            {
                return (int)GetValue(MPEG4ResolutionProperty);
            }

            set
            {
                SetValue(MPEG4ResolutionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the h264 resolution.
        /// </summary>
        public int H264Resolution
        {
            get
            {
                return (int)GetValue(H264ResolutionProperty);
            }

            set
            {
                SetValue(H264ResolutionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is can drawing.
        /// </summary>
        public bool IsCanDrawing
        {
            get
            {
                return (bool)this.GetValue(IsCanDrawingProperty);
            }

            set
            {
                this.SetValue(IsCanDrawingProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the line.
        /// </summary>
        public int LineColor
        {
            get
            {
                return (int)GetValue(LineColorProperty);
            }

            set
            {
                SetValue(LineColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the post top left x.
        /// </summary>
        public int PostTopLeftX
        {
            get
            {
                return (int)GetValue(PostTopLeftXProperty);
            }

            set
            {
                SetValue(PostTopLeftXProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the post top left y.
        /// </summary>
        public int PostTopLeftY
        {
            get
            {
                return (int)GetValue(PostTopLeftYProperty);
            }

            set
            {
                SetValue(PostTopLeftYProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the position bottom right x.
        /// </summary>
        public int PosBottomRightX
        {
            get
            {
                return (int)GetValue(PosBottomRightXProperty);
            }

            set
            {
                SetValue(PosBottomRightXProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the position bottom right y.
        /// </summary>
        public int PosBottomRightY
        {
            get
            {
                return (int)GetValue(PosBottomRightYProperty);
            }

            set
            {
                SetValue(PosBottomRightYProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the load lines.
        /// </summary>
        public ObservableCollection<BoxModel> LoadLines
        {
            get
            {
                return (ObservableCollection<BoxModel>)GetValue(LoadLinesProperty);
            }

            set
            {
                SetValue(LoadLinesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the drawing identifier.
        /// </summary>
        public int DrawingId
        {
            get
            {
                return (int)GetValue(DrawingIdProperty);
            }

            set
            {
                SetValue(DrawingIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the clear identifier.
        /// </summary>
        public int ClearId
        {
            get
            {
                return (int)GetValue(ClearIdProperty);
            }

            set
            {
                SetValue(ClearIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [start drawing].
        /// </summary>
        public bool StartDrawing
        {
            get
            {
                return (bool)GetValue(StartDrawingProperty);
            }

            set
            {
                SetValue(StartDrawingProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [stop live play].
        /// </summary>
        public bool StopLivePlay
        {
            get
            {
                return (bool)GetValue(StopLivePlayProperty);
            }

            set
            {
                SetValue(StopLivePlayProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [start live play].
        /// </summary>
        public bool StartLivePlay
        {
            get
            {
                return (bool)GetValue(StartLivePlayProperty);
            }

            set
            {
                SetValue(StartLivePlayProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [clear box].
        /// </summary>
        public bool ClearBox
        {
            get
            {
                return (bool)GetValue(ClearBoxProperty);
            }

            set
            {
                SetValue(ClearBoxProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the graphics event command.
        /// </summary>
        public ICommand GraphicsEventCommand
        {
            get
            {
                return (ICommand)GetValue(GraphicsEventCommandProperty);
            }

            set
            {
                SetValue(GraphicsEventCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the audio detect event commnad.
        /// </summary>
        public ICommand AudioDetectEventCommnad
        {
            get
            {
                return (ICommand)GetValue(AudioDetectEventCommnadProperty);
            }

            set
            {
                SetValue(AudioDetectEventCommnadProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the image refresh evnet command.
        /// </summary>
        public ICommand ImageRefreshEvnetCommand
        {
            get
            {
                return (ICommand)GetValue(ImageRefreshEvnetCommandProperty);
            }

            set
            {
                SetValue(ImageRefreshEvnetCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the mouse down event command.
        /// </summary>
        public ICommand MouseDownEventCommand
        {
            get
            {
                return (ICommand)GetValue(MouseDownEventCommandProperty);
            }

            set
            {
                SetValue(MouseDownEventCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the mouse up event command.
        /// </summary>
        public ICommand MouseUpEventCommand
        {
            get
            {
                return (ICommand)GetValue(MouseUpEventCommandProperty);
            }

            set
            {
                SetValue(MouseUpEventCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the width of the control.
        /// </summary>
        public double ControlWidth
        {
            get
            {
                return (double)GetValue(ControlWidthProperty);
            }

            set
            {
                SetValue(ControlWidthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the height of the control.
        /// </summary>
        public double ControlHeight
        {
            get
            {
                return (double)GetValue(ControlHeightProperty);
            }

            set
            {
                SetValue(ControlHeightProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the control size changed.
        /// </summary>
        public ICommand ControlSizeChanged
        {
            get
            {
                return (ICommand)GetValue(ControlSizeChangedProperty);
            }

            set
            {
                SetValue(ControlSizeChangedProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the on error command.
        /// </summary>
        public ICommand OnErrorCommand
        {
            get
            {
                return (ICommand)GetValue(OnErrorCommandProperty);
            }

            set
            {
                SetValue(OnErrorCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the height of the control ratio.
        /// </summary>
        public int ControlHeightRatio
        {
            get
            {
                return (int)GetValue(ControlHeightRatioProperty);
            }

            set
            {
                SetValue(ControlHeightRatioProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the width of the control ratio.
        /// </summary>
        public int ControlWidthRatio
        {
            get
            {
                return (int)GetValue(ControlWidthRatioProperty);
            }

            set
            {
                SetValue(ControlWidthRatioProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the axipropsapi control.
        /// </summary>
        public AxipropsapionvifCtrl AxipropsapiCtrl
        {
            get
            {
                return (AxipropsapionvifCtrl)GetValue(AxipropsapiCtrlProperty);
            }

            set
            {
                // Every assigned player is passed through DrawGraphicsHelper.PsAPI together with
                // MacAddress, and the returned instance is what gets stored.
                value = DrawGraphicsHelper.PsAPI(this.MacAddress, value);
                SetValue(AxipropsapiCtrlProperty, value);
            }
        }

        /// <summary>
        /// m PlayStatus declaration
        /// </summary>
        private int m_PlayStatus;

        /// <summary>
        /// The is loaded.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// ELMICSHARED_MAX_LEN
        /// </summary>
        private const int elmicshared_maxlen = 2048;

        /// <summary>
        /// _OnvifStreamURI_Shared
        /// </summary>
        private MemoryMappedFile _OnvifStreamURI_Shared;

        /// <summary>
        /// m ipropsapi ctrl
        /// </summary>
        private AxipropsapionvifCtrl axipropsapiCtrl;

        /// <summary>
        /// Axipropsapis the control property changed callback.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void AxipropsapiCtrlPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// IsCanDrawings the property changed callback.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void IsCanDrawingPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var livecontrol = (LiveControl)d;
            if (livecontrol == null || livecontrol.axipropsapiCtrl == null)
            {
                return;
            }

            // Mouse down/up notifications from the player are turned on only while drawing is
            // allowed, so clicks on the video are forwarded only then.
            if ((bool)e.NewValue)
            {
                livecontrol.axipropsapiCtrl.MouseDownEnable = 1;
                livecontrol.axipropsapiCtrl.MouseUpEnable = 1;
            }
            else
            {
                livecontrol.axipropsapiCtrl.MouseDownEnable = 0;
                livecontrol.axipropsapiCtrl.MouseUpEnable = 0;
            }
        }

        /// <summary>
        /// Starts the drawing property changed callback.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void StartDrawingPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var liveCtrl = (LiveControl)d;
            try
            {
                if (liveCtrl != null && liveCtrl.axipropsapiCtrl != null)
                {
                    if (liveCtrl.isLoaded)
                    {
                        // Redraws every box in LoadLines with its own id, type, colour and
                        // corners. Nothing happens before the control has loaded or when LoadLines
                        // is null.
                        if (liveCtrl.StartDrawing)
                        {
                            if (liveCtrl.LoadLines != null)
                            {
                                for (int i = 0; i < liveCtrl.LoadLines.Count; i++)
                                {
                                    int v = (int)EOpCode.OP_REDRAW;
                                    liveCtrl.axipropsapiCtrl.BoxOperation(liveCtrl.LoadLines[i].Id, liveCtrl.LoadLines[i].LineType, liveCtrl.LoadLines[i].LineColor, v, liveCtrl.LoadLines[i].PostTopLeftX, liveCtrl.LoadLines[i].PostTopLeftY, liveCtrl.LoadLines[i].PosBottomRightX, liveCtrl.LoadLines[i].PosBottomRightY);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Clears the box property changed callback.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void ClearBoxPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var liveCtrl = (LiveControl)d;
            try
            {
                if (liveCtrl != null && liveCtrl.axipropsapiCtrl != null)
                {
                    if (liveCtrl.isLoaded)
                    {
                        if ((bool)e.NewValue)
                        {
                            // Only the box whose id is ClearId is cleared. The coordinates are
                            // unused for this operation and passed as 0.
                            liveCtrl.axipropsapiCtrl.BoxOperation(liveCtrl.ClearId, (short)EOpCode.OP_REDRAW, liveCtrl.LineColor, (short)EOpCode.OP_CLEANONE, 0, 0, 0, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LiveControl"/> class.
        /// </summary>
        public LiveControl()
        {
            // Reuses the player kept by DrawGraphicsHelper for MacAddress when one exists;
            // otherwise a new ActiveX player is created and hosted.
            this.InitializeComponent();
            axipropsapiCtrl = DrawGraphicsHelper.PsAPI(this.MacAddress, null);
            if (!DrawGraphicsHelper.IsExistPsAPI(this.MacAddress))
            {
                axipropsapiCtrl = new AxipropsapionvifCtrl();
            }

            this.WindowsFormsHost.Child = axipropsapiCtrl;
        }

        /// <summary>
        /// Checks the play live result.
        /// </summary>
        /// <param name="res">The res.</param>
        private void CheckPlayLive(int res)
        {
            // Any status other than API_SUCCESS shows an information box with the message mapped
            // from the code.
            if (res != (int)Enums.GarsaVikApiStatusT.API_SUCCESS)
            {
                CommonFunc.ShowMessageOnlyOKWindow(null, new List<object>()
                {
                    CommonFunc.GetErrorMsg<PlayLiveStatusCodeT>(Convert.ToString(res)),
                }, MessageIconT.Info);
            }
        }

        /// <summary>
        /// Shareds the memory wire data.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <returns>(int)</returns>
        private int SharedMemoryWriteData(string str)
        {
            int result = (int)GarsaVikApiStatusT.API_SUCCESS;
            char[] val_node = str.ToCharArray();

            try
            {
                // The player reads the stream address from this named mapping. The field keeps the
                // handle open, and a named mapping exists only while some handle to it is open.
                // The capacity is 2048 bytes, so the text fits only up to 1023 UTF-16 chars plus
                // the terminator. A longer address throws, which is caught and returns 1.
                _OnvifStreamURI_Shared = MemoryMappedFile.CreateOrOpen("ELMICSHARED", elmicshared_maxlen);
                MemoryMappedViewAccessor accessor = _OnvifStreamURI_Shared.CreateViewAccessor();

                int accessorPosition = 0;
                // WriteArray positions are byte offsets, and each char takes 2 bytes.
                accessor.WriteArray<char>(accessorPosition, val_node, 0, val_node.Length);

                char[] val_NULL = { '\0' };
                accessorPosition += val_node.Length;
                // The char count is doubled to reach the byte just past the text. For example, a
                // 30-char address fills bytes 0-59, so the '\0' goes at bytes 60-61.
                accessor.WriteArray<char>(accessorPosition * 2, val_NULL, 0, val_NULL.Length);
                accessor.Dispose();
            }
            catch
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Windows the forms host loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void WindowsFormsHost_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.axipropsapiCtrl == null)
            {
                return;
            }

            // Without a MacAddress or a matching camera model there is no login or address to
            // open, so playback is not started.
            if (string.IsNullOrEmpty(this.MacAddress))
            {
                return;
            }

            CameraInfoModel cModel = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(this.MacAddress);
            if (cModel == null)
            {
                return;
            }

            DoPlayLive();
        }

        /// <summary>
        /// Dos the play live.
        /// </summary>
        private void DoPlayLive()
        {
            try
            {
                CameraInfoModel cModel = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(this.MacAddress);
                this.isLoaded = true;

                if (axipropsapiCtrl == null)
                {
                    return;
                }

                axipropsapiCtrl.OnError += axipropsapiCtrl_OnError;
                axipropsapiCtrl.IPAddr = cModel.IpAddress;
                axipropsapiCtrl.DeviceType = (int)DeviceTypeT.T_SERIAL_NEBULA;
                axipropsapiCtrl.HttpPort = cModel.HttpPort;
                axipropsapiCtrl.InternetMode = (int)EInternetMode.INTERNET_MODE_NO_USE;
                axipropsapiCtrl.MulticastAutoConf = this.MulticastAutoConf;
                axipropsapiCtrl.SecureCommunicationMode = cModel.HttpsState ? 1 : 0;
                axipropsapiCtrl.UserName = cModel.UserName;
                IntPtr ptr = IntPtr.Zero;
                // The SecureString is copied to unmanaged memory only long enough to build the
                // plain string the player needs. The buffer is then zeroed and freed at once.
                ptr = Marshal.SecureStringToGlobalAllocUnicode(cModel.Password);
                axipropsapiCtrl.Password = (Marshal.PtrToStringUni(ptr));
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
                axipropsapiCtrl.StreamFormat = this.StreamFormat;
                // These are the defaults if pGetStreamURI leaves the ref values untouched.
                // pGetStreamURI must be assigned before loading; otherwise the call throws and the
                // exception is only logged.
                int retWidth = 800;
                int retHeight = 600;
                bool error = false;
                string streamURI = pGetStreamURI(this.StreamFormat, ref retWidth, ref retHeight, out error);

                // When the stream info cannot be fetched, nothing is written to shared memory and
                // the player is never opened.
                if (error)
                {
                    var wordDecodeError = AcCommon.SharedInstance.Wording.GetWord((int)EcMessageCode.CpErrMsgStreamInfoFail);
                    showErrorDialog(wordDecodeError);
                    return;
                }

                // The address must be in shared memory before Open/PlayLive, because the player
                // takes it from there. A write failure is not checked here.
                SharedMemoryWriteData(streamURI);

                // All three codec resolutions take the width reported for the stream. Only the
                // width is used; retHeight is not applied.
                axipropsapiCtrl.JPEGResolution = retWidth;
                axipropsapiCtrl.MPEG4Resolution = retWidth;
                axipropsapiCtrl.H264Resolution = retWidth;
                axipropsapiCtrl.StreamNumber = 1;
                axipropsapiCtrl.OnErrorEnable = 1;
                axipropsapiCtrl.OnDevStatusEnable = 0;
                axipropsapiCtrl.OnRecStatusEnable = 0;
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

                // CheckPlayLive reports any non-success code, but PlayLive is still attempted for
                // every result above -1.
                var result = axipropsapiCtrl.Open();
                this.CheckPlayLive(result);
                if (result > -1)
                {
                    const int enc_audio_play = 0;  // 0:Video, 1:Audio
                    int channel = GetChannel();
                    result = axipropsapiCtrl.PlayLive(channel, enc_audio_play);

                    // m_PlayStatus is set only after a successful PlayLive. CtrlDispose relies on
                    // it to decide whether a stop command is needed.
                    if (result == (int)GarsaVikApiStatusT.API_SUCCESS)
                    {
                        m_PlayStatus = 1;
                    }
                    else
                    {
                        axipropsapiCtrl.Close();
                    }
                }

                // This goes through the property setter, which passes the player through
                // DrawGraphicsHelper.PsAPI for this MacAddress.
                AxipropsapiCtrl = axipropsapiCtrl;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns> ret</returns>
        private int GetChannel()
        {
            // The channel comes from the current camera model, not from this control's MacAddress.
            // SIX, TWELVE and DEVICE_INFO are not playable channel numbers here, so they fall back
            // to ONE.
            AcWpfControl.CameraChannelNoT cameraChannelNo = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo;
            switch (cameraChannelNo)
            {
                case AcWpfControl.CameraChannelNoT.SIX:
                case AcWpfControl.CameraChannelNoT.TWELVE:
                case AcWpfControl.CameraChannelNoT.DEVICE_INFO:
                    cameraChannelNo = AcWpfControl.CameraChannelNoT.ONE;
                    break;
            }

            int ret = (int)cameraChannelNo;

            return ret;
        }

        /// <summary>
        /// Determines whether this instance is registed.
        /// </summary>
        /// <returns> Camera Connect Result</returns>
        private bool IsRegisted()
        {
            bool result = false;

            try
            {
                RegistryKey key32 = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
                result = key32.OpenSubKey(@"WOW6432Node\CLSID\{6F98FC25-3F5A-42AD-988B-D596E6936F11}", false) != null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return result;
        }

        /// <summary>
        /// showErrorDialog
        /// </summary>
        /// <param name="message">Error Message</param>
        private void showErrorDialog(string message)
        {
            // The error is shown only when an owner window has been given; otherwise it is dropped
            // silently.
            if (this.EnlargeThumbnailWindow != null)
            {
                CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeThumbnailWindow, new List<object>() { message }, MessageIconT.Error);
            }
        }

        /// <summary>
        /// Reloads the live control.
        /// </summary>
        /// <param name="isDispose">isDispose</param>
        /// <param name="kbps">kbps</param>
        private void ReLoadLiveControl(bool isDispose, int kbps)
        {
            // Playback is only rebuilt after the first Loaded has run (isLoaded) and while
            // MacAddress still resolves to a registered camera. Setting StartLivePlay before the
            // control is loaded does nothing.
            if ((axipropsapiCtrl == null && isDispose == true) || !isLoaded || string.IsNullOrEmpty(MacAddress) || CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(MacAddress) == null)
            {
                return;
            }

            try
            {
                // On the dispose path the bit-rate setting is read before CtrlDispose tears the
                // player down, the same order used by StopLivePalyCallBack.
                if (isDispose)
                {
                    kbps = DrawGraphicsHelper.GetVideoRcvBitRateEnable(this.MacAddress);
                    CtrlDispose();
                }

                // The player is fetched again from DrawGraphicsHelper by MacAddress and re-hosted
                // before DoPlayLive reconfigures it.
                axipropsapiCtrl = DrawGraphicsHelper.PsAPI(this.MacAddress, null);

                this.WindowsFormsHost.Child = axipropsapiCtrl;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            DoPlayLive();
        }

        /// <summary>
        /// axipropsapis the control on error.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="_IipropsapionvifCtrlEvents_OnErrorEvent" /> instance containing the event data.</param>
        private void axipropsapiCtrl_OnError(object sender, _IipropsapionvifCtrlEvents_OnErrorEvent e)
        {
            if (this.OnErrorCommand != null)
            {
                // Commands receive an array of {sender, event args} so the view model can read the
                // player's error code and description.
                object[] objs = new object[] { sender, e };
                this.OnErrorCommand.Execute(objs);
            }

            System.Console.WriteLine("[OnError] errorCode[" + e.errorCode + "] description[" + e.description + "]");
        }

        /// <summary>
        /// axipropsapis the control mouse down event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="_IipropsapionvifCtrlEvents_MouseDownEvent" /> instance containing the event data.</param>
        private void axipropsapiCtrl_MouseDownEvent(object sender, _IipropsapionvifCtrlEvents_MouseDownEvent e)
        {
            try
            {
                // The same {sender, args} array shape is used for every forwarded player event.
                // Exceptions thrown by the command are logged rather than passed back into the
                // ActiveX event.
                object[] objs = new object[] { sender, e };

                if (MouseDownEventCommand != null)
                {
                    MouseDownEventCommand.Execute(objs);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// axipropsapis the control mouse up event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="_IipropsapionvifCtrlEvents_MouseUpEvent" /> instance containing the event data.</param>
        private void axipropsapiCtrl_MouseUpEvent(object sender, _IipropsapionvifCtrlEvents_MouseUpEvent e)
        {
            try
            {
                object[] objs = new object[] { sender, e };

                if (MouseUpEventCommand != null)
                {
                    MouseUpEventCommand.Execute(objs);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// axipropsapis the control on figure area identifier.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent" /> instance containing the event data.</param>
        private void axipropsapiCtrl_OnFigureAreaID(object sender, _IipropsapionvifCtrlEvents_OnFigureAreaIDEvent e)
        {
            try
            {
                object[] objs = new object[] { sender, e };

                if (GraphicsEventCommand != null)
                {
                    GraphicsEventCommand.Execute(objs);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// axipropsapis the control on audio detect.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="_IipropsapionvifCtrlEvents_OnAudioDetectEvent" /> instance containing the event data.</param>
        private void axipropsapiCtrl_OnAudioDetect(object sender, _IipropsapionvifCtrlEvents_OnAudioDetectEvent e)
        {
            try
            {
                object[] objs = new object[] { sender, e };

                if (AudioDetectEventCommnad != null)
                {
                    AudioDetectEventCommnad.Execute(objs);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// axipropsapis the control on image refresh.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void axipropsapiCtrl_OnImageRefresh(object sender, EventArgs e)
        {
            try
            {
                object[] objs = new object[] { sender, e };

                if (this.ImageRefreshEvnetCommand != null)
                {
                    this.ImageRefreshEvnetCommand.Execute(objs);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// WindowsFormsHosts the control on size changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SizeChangedEventArgs" /> instance containing the event data.</param>
        private void WindowsFormsHost_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // Sizing happens only once, while ControlWidth is unset. Later resizes keep the
                // first computed height.
                if (this.ControlWidth <= 0)
                {
                    this.ControlWidth = WindowsFormsHost.ActualWidth;
                    // The height follows the configured aspect ratio. For example, 640 wide at a
                    // 9:16 height:width ratio gives 640 * 9 / 16 = 360. ControlWidthRatio must be
                    // non-zero.
                    this.ControlHeight = (WindowsFormsHost.ActualWidth * (double)ControlHeightRatio) / (double)ControlWidthRatio; //(1:1、1.33、1.77)
                    this.Height = ControlHeight;
                    if (ControlSizeChanged != null)
                    {
                        ControlSizeChanged.Execute(null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// WindowsFormsHost .
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void WindowsFormsHost_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops playback and releases the player before detaching it from the host and
                // disposing the host itself.
                this.CtrlDispose();
                this.Child = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Controls the dispose.
        /// </summary>
        private void CtrlDispose()
        {
            try
            {
                if (axipropsapiCtrl != null)
                {
                    // A stop is sent only for a stream that actually started playing. Stop, Close
                    // and ClearImage run before events are disabled, so the last frame is cleared
                    // while the player is still live.
                    if (this.m_PlayStatus == 1)
                    {
                        int controlStop = (int)EpControl.pcontrolOpStop;
                        int osType = 0;
                        int playProtocolType = 0;
                        axipropsapiCtrl.PlayControl(controlStop, osType, playProtocolType);
                        axipropsapiCtrl.Close();
                        axipropsapiCtrl.ClearImage();
                        this.m_PlayStatus = 0;
                    }
                    // All notifications are switched off and the handlers detached before Dispose,
                    // so no event reaches this control after teardown.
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
                    axipropsapiCtrl.OnError -= axipropsapiCtrl_OnError;
                    axipropsapiCtrl.MouseDownEvent -= new AxIPROPSAPIONVIFLib._IipropsapionvifCtrlEvents_MouseDownEventHandler(axipropsapiCtrl_MouseDownEvent);
                    axipropsapiCtrl.MouseUpEvent -= new AxIPROPSAPIONVIFLib._IipropsapionvifCtrlEvents_MouseUpEventHandler(axipropsapiCtrl_MouseUpEvent);
                    axipropsapiCtrl.OnFigureAreaID -= new AxIPROPSAPIONVIFLib._IipropsapionvifCtrlEvents_OnFigureAreaIDEventHandler(axipropsapiCtrl_OnFigureAreaID);
                    axipropsapiCtrl.OnAudioDetect -= new AxIPROPSAPIONVIFLib._IipropsapionvifCtrlEvents_OnAudioDetectEventHandler(axipropsapiCtrl_OnAudioDetect);
                    axipropsapiCtrl.OnImageRefresh -= new EventHandler(axipropsapiCtrl_OnImageRefresh);
                    axipropsapiCtrl.Close();
                    axipropsapiCtrl.Dispose();
                    // Setting this to null makes the drawing, box and reload paths skip the player
                    // until a new one is assigned.
                    axipropsapiCtrl = null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
    }
}
