/*
 * Hosts an enlarged live view of one camera together with ONVIF pan/tilt/zoom controls. The
 * constructor runs a fixed sequence: it initializes the web-service library, then
 * InitializeStreamURI hands getStreamURI to LiveControl and loads the camera's credentials and
 * device service URI. Next, InitializePTZ builds a digest binding, syncs the clock offset with the
 * camera, creates the PTZ client, reads status and capabilities, and enables matching controls.
 * Only then is the view model attached. All PTZ handlers share _ptzclient, _profileToken and
 * _ptzMoveType: relative buttons step on click, continuous buttons move on mouse down and stop on
 * mouse up, and sliders send one absolute move when released.
 */
using ONVIFConfigurationTool;
using System;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using MahApps.Metro.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib.ONVIF;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.DeviceService;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.ONVIF_Schema;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.PTZ;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.MediaService;
using System.ServiceModel;
using System.ComponentModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// EnlargeThumbnail.xaml 的交互逻辑
    /// </summary>
    public partial class EnlargeThumbnail : MetroWindow
    {
        // ONVIF constants
        private const string GARSAVIK_MEDIA_PROFILE_NAME_JPEG = "GARSAVIK_MPROF_JPEG";
        /// <summary>
        /// getStreamURI compares each of these constants against both a profile's Name and its
        /// token, so a profile is picked only when both equal the same constant.
        /// </summary>
        private const string GARSAVIK_MEDIA_PROFILE_NAME_H264 = "GARSAVIK_MPROF_H264";

        // ONVIF PTZ objects
        private PTZClient _ptzclient = null;
        /// <summary>
        /// Holds the last status read from the device. GetPtzStatus and the slider mouse-up
        /// handlers overwrite it, and GetPtzSupportStatus reads it to decide whether the absolute
        /// sliders are enabled.
        /// </summary>
        private PTZStatus _ptzstatus = null;
        /// <summary>
        /// MakeBinding replaces this each time getStreamURI or InitializePTZ runs. It carries the
        /// digest credentials, the security mode flags and the clock offset that
        /// UpdateWSSecurity_OffsetUtcTime stores.
        /// </summary>
        private ONVIFBinding m_Binding = null;

        // ONVIF Media objects
        private MediaClient _mediaclient = null;

        // ONVIF Configuration objects
        private PTZConfiguration[] _pTZConfigurationList = null;
        /// <summary>
        /// Set from the first PTZ configuration only; its spaces decide which move types and
        /// sliders are enabled.
        /// </summary>
        private PTZNode _ptzNode = null;

        // ONVIF PTZ Report variables
        private string m_PTZServiceUri = null;

        // ONVIF Media Report variables
        private string m_ServiceUri = null;

        // ONVIF PTZ variables
        private int _ptzMoveType = (int)ptzMoveType.Relative; // default move type
        /// <summary>
        /// Both init methods load these from the camera model, and MakeBinding copies them into the
        /// username token, so they must be set before any MakeBinding call.
        /// </summary>
        private string _AdminUser;
        private string _AdminPass;
        /// <summary>
        /// Chosen by LiveControl.StreamFormat in InitializePTZ: 0 selects the JPEG token and 3 the
        /// H264 token, while any other format leaves it null. Every PTZ request passes this token.
        /// </summary>
        private string _profileToken = null;
        private string _nodeToken = null;

        // Limits of PTZ values:
        private float TiltMax = 1.0f;
        /// <summary>
        /// The pan and tilt limits only size a relative step: (1.0 - (-1.0)) / 20 = 0.1 per click.
        /// The speeds are sent unchanged in relative, continuous and home moves.
        /// </summary>
        private float TiltMin = -1.0f;
        private float TiltSpeed = 0.1f;

        private float PanMax = 1.0f;
        private float PanMin = -1.0f;
        private float PanSpeed = 0.1f;

        /// <summary>
        /// Zoom limits give a relative step of (0.5 - 0.0) / 10 = 0.05 per click; 0.025 is the zoom
        /// speed for every move type.
        /// </summary>
        private float ZoomMax = 0.5f;
        private float ZoomMin = 0.0f;
        private float ZoomSpeed = 0.025f;

        private int _absolutePanValue = 0;
        private int _absoluteTiltValue = 0;
        private int _absoluteZoomValue = 0;
        /// <summary>
        /// Latest slider values recorded by the ValueChanged handlers. They are sent as the
        /// absolute target only when the matching slider's mouse button is released.
        /// </summary>
        private float _newPanValue = 0;
        private float _newTiltValue = 0;
        private float _newZoomValue = 0;

        /// <summary>
        /// InitializePTZ clears these flags and GetPtzSupportStatus sets them from the node's
        /// reported spaces. Relative_Selected and Continuous_Selected then read them to enable or
        /// disable the direction and zoom buttons.
        /// </summary>
        bool _PTZSupported = false;
        bool _homeSupported = false;
        bool _absolutePTSupported = false;
        bool _absoluteZSupported = false;
        bool _relativePTSupported = false;
        bool _relativeZSupported = false;
        bool _continuousPTSupported = false;
        bool _continuousZSupported = false;

        public bool IsAppStart { get; set; } = false;

        /// <summary>
        /// Order matters. InitializeStreamURI must set m_ServiceUri and the credentials before
        /// InitializePTZ, because InitializePTZ uses the URI for the HTTPS check and to build a
        /// device client for the clock offset. The view model is created last and hooked to Loaded.
        /// </summary>
        public EnlargeThumbnail()
        {
            InitializeComponent();
            WSLIB_Utility.WSLIB_Init();
            InitializeStreamURI();
            InitializePTZ();
            IsAppStart = true;
            // GetDataContext reads this instance back later, so any other object placed in
            // DataContext would make every handler that uses it see null.
            var viewModel = new EnlargeThumbnailViewModel();
            DataContext = viewModel;
            this.Loaded += viewModel.EnlargeLoaded;
        }

        /// <summary>
        /// Without a view model the close proceeds. If WindowsClosed returns false, the close is
        /// cancelled. If it returns true, the view model is shut down, marked as exiting and the
        /// progress window hidden. The current page is then unloaded; if that page is the detection
        /// page, the close is still cancelled at that point.
        /// </summary>
        private void winEnlargeThumbnail_Closing(object sender, CancelEventArgs e)
        {
            EnlargeThumbnailViewModel viewModel = GetDataContext();
            if (viewModel != null)
            {
                if (viewModel.WindowsClosed())
                {
                    viewModel.CloseWindow();
                    viewModel.IsCallExitProcess = true;
                    ProgressWindowHelper.HiddenProgressWindow();
                    if (viewModel.GetCurrentViewModel() != null)
                    {
                        viewModel.GetCurrentViewModel().UnloadedEvent(null);
                        if (viewModel.GetCurrentViewModel().IsDetectionPage())
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns null when DataContext is null or is not an EnlargeThumbnailViewModel; callers
        /// test for null.
        /// </summary>
        private EnlargeThumbnailViewModel GetDataContext()
        {
            EnlargeThumbnailViewModel viewModel = null;
            if (DataContext != null)
            {
                viewModel = DataContext as EnlargeThumbnailViewModel;
            }
            return viewModel;
        }

        /// <summary>
        /// The splitter's drag resizes the setting page; the view model reads the drag's change.
        /// </summary>
        private void gridSplitter_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            // The null-conditional skips the command when no view model is attached.
            GetDataContext()?.GridSpliteDragDeltaCommand.Execute(e);
        }

        /// <summary>
        /// While IsDownLoading is true, a second click is marked handled and ignored, so only one
        /// download runs at a time.
        /// </summary>
        private void btnDownloadPluginSoftware_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = GetDataContext();
            if (viewModel != null)
            {
                if (viewModel.IsDownLoading)//exclusive control
                {
                    e.Handled = true;
                    return;
                }
                viewModel.DownloadPluginSoftware();
            }
        }



        /// <summary>
        /// Measures how far the camera's UTC clock is from the local UTC clock and stores the
        /// difference as OffsetUtcTime on the binding's username token. It returns false when there
        /// is no binding, when no device client can be made, or when the call throws. It returns
        /// true only after the offset is stored and the user name is restored.
        /// </summary>
        private Boolean UpdateWSSecurity_OffsetUtcTime(DeviceClient devclient)
        {
            String backup_UserName = null;

            if (m_Binding == null)
            {
                return false;
            }

            try
            {
                // A null client is replaced with one on m_ServiceUri. If that URI is also null,
                // the client stays null and the method returns false.
                if (devclient == null)
                {
                    if (m_ServiceUri != null)
                    {
                        devclient = new DeviceClient(m_Binding, new EndpointAddress(m_ServiceUri));
                    }
                    if (devclient == null)
                    {
                        return false;
                    }
                }

                // The user name is saved before it is blanked, so that both the success path and
                // the catch block can put it back.
                backup_UserName = m_Binding.WSSecurityInfomation.UsernameToken.UserName;

                // hacks for Device Service GetSystemDateAndTime()
                m_Binding.WSSecurityInfomation.UsernameToken.UserName = null;

                // The reply's UTC date and time fields are rebuilt into a DateTime with kind Utc,
                // to whole seconds. Subtracting local UtcNow gives the offset: camera 12:00:30
                // against local 12:00:00 gives +30 s, and a camera that is behind gives a negative
                // span.
                SystemDateTime _sysdatetime = devclient.GetSystemDateAndTime();
                TimeSpan offset = new DateTime(_sysdatetime.UTCDateTime.Date.Year, _sysdatetime.UTCDateTime.Date.Month, _sysdatetime.UTCDateTime.Date.Day,
                                        _sysdatetime.UTCDateTime.Time.Hour, _sysdatetime.UTCDateTime.Time.Minute, _sysdatetime.UTCDateTime.Time.Second,
                                        DateTimeKind.Utc) - DateTime.UtcNow;
                m_Binding.WSSecurityInfomation.UsernameToken.OffsetUtcTime = offset;

                // Restored so later requests on this binding authenticate with the real user
                // again.
                m_Binding.WSSecurityInfomation.UsernameToken.UserName = backup_UserName;

                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");

                // If the exception came before the backup was taken, the user name was never
                // changed and is left alone.
                if (backup_UserName != null)
                {
                    m_Binding.WSSecurityInfomation.UsernameToken.UserName = backup_UserName;
                }
            }

            return false;
        }
        /// <summary>
        /// LiveControl calls this through pGetStreamURI. StreamFormat 0 selects the JPEG profile
        /// and any other value selects the H264 profile. On success it returns the media service's
        /// stream URI and writes the encoder resolution into width and height. On failure it
        /// returns an empty string with error set to true.
        /// </summary>
        public String getStreamURI(int StreamFormat, ref int width, ref int height, out bool error)
        {
            error = false;
            // The binding is rebuilt on every call from the current credentials, which drops any
            // earlier TLS flag or offset.
            MakeBinding();

            if (m_Binding == null)
            {
                error = true;
                return "";
            }

            var devclient = new DeviceClient(m_Binding, new EndpointAddress(m_ServiceUri));


            // DeviceInfo parses the device service URI. For an HTTPS address the TLS flag is added
            // on top of the Digest mode that MakeBinding sets.
            var info = new DeviceInfo(m_ServiceUri);
            // hook ssl protocol
            if (info.IsHTTPS)
            {
                m_Binding.SecurityMode |= ONVIF_SecurityMode.TLS;
            }
            // The offset result is ignored: if syncing fails, the requests below still run with
            // whatever offset the new binding has.
            UpdateWSSecurity_OffsetUtcTime(devclient);
            // get services
            bool getServiceSucceeded = false;

            try
            {
                // GetServices is tried first. Only if it throws is GetCapabilities used, and only
                // a failure of both ends the method with an error.
                info.ServiceList = devclient.GetServices(true);
                getServiceSucceeded = true;
            }
            catch (Exception)
            {
                // falling back to GetCapabilities at subsequent code (not considered as an error at this time point)
            }

            if (getServiceSucceeded == false)
            {
                // get capabilities
                try
                {
                    info.Capabilities = devclient.GetCapabilities(new CapabilityCategory[] { CapabilityCategory.All });
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e, "");
                    error = true;
                    return "";
                }
            }
            // update capabilites
            info.UpdateCapabilities();


            // get media service
            string mediaServiceUri = info.MediaServiceURI;
            // The media client targets the media service address taken from info after
            // UpdateCapabilities has processed whichever reply succeeded.
            _mediaclient = new MediaClient(m_Binding, new EndpointAddress(mediaServiceUri));
            if (_mediaclient == null)
            {
                error = true;
                return "";
            }

            // get profiles
            try
            {
                // A failure to list profiles is an error, because no profile could be matched.
                info.ProfileList = _mediaclient.GetProfiles();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
                error = true;
                return "";
            }

            // select the profiles
            Profile pToBeModified_JPEG = null, pToBeModified_H264 = null;
            VideoEncoderConfiguration vc_JPEG_toBeModified = null;
            VideoEncoderConfiguration vc_H264_toBeModified = null;

            // Each loop stops at the first match. With no match, the corresponding profile stays
            // null.
            foreach (Profile p in info.ProfileList)
            {
                if ((p.Name == GARSAVIK_MEDIA_PROFILE_NAME_JPEG) && (p.token == GARSAVIK_MEDIA_PROFILE_NAME_JPEG))
                {
                    pToBeModified_JPEG = p;
                    break;
                }
            }

            foreach (Profile p in info.ProfileList)
            {
                if ((p.Name == GARSAVIK_MEDIA_PROFILE_NAME_H264) && (p.token == GARSAVIK_MEDIA_PROFILE_NAME_H264))
                {
                    pToBeModified_H264 = p;
                    break;
                }
            }
            try
            {
                // The selected profile's encoder options and current encoder configuration are
                // fetched, and that configuration is written straight back. Its resolution becomes
                // the output size, for example 1920 and 1080. If the profile was not found, the
                // member access throws, the catch logs it, and width and height keep their
                // incoming values.
                if (StreamFormat == 0)
                {
                    VideoEncoderConfigurationOptions VideObj_option = _mediaclient.GetVideoEncoderConfigurationOptions(pToBeModified_JPEG.VideoEncoderConfiguration.token, pToBeModified_JPEG.token);
                    vc_JPEG_toBeModified = _mediaclient.GetVideoEncoderConfiguration(pToBeModified_JPEG.VideoEncoderConfiguration.token);
                    // The configuration is sent back unchanged; the true argument is ONVIF's
                    // ForcePersistence flag for SetVideoEncoderConfiguration.
                    _mediaclient.SetVideoEncoderConfiguration(vc_JPEG_toBeModified, true);
                    width = vc_JPEG_toBeModified.Resolution.Width;
                    height = vc_JPEG_toBeModified.Resolution.Height;
                }
                else
                {
                    VideoEncoderConfigurationOptions VideObj_option = _mediaclient.GetVideoEncoderConfigurationOptions(pToBeModified_H264.VideoEncoderConfiguration.token, pToBeModified_H264.token);
                    vc_H264_toBeModified = _mediaclient.GetVideoEncoderConfiguration(pToBeModified_H264.VideoEncoderConfiguration.token);
                    _mediaclient.SetVideoEncoderConfiguration(vc_H264_toBeModified, true);
                    width = vc_H264_toBeModified.Resolution.Width;
                    height = vc_H264_toBeModified.Resolution.Height;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }

            // get profiles
            try
            {
                // Profiles are read again after the encoder write; failing here is treated as an
                // error.
                info.ProfileList = _mediaclient.GetProfiles();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
                error = true;
                return "";
            }

            try
            {
                // The URI is requested for RTP unicast over UDP transport.
                StreamSetup ss = new StreamSetup();
                ss.Stream = StreamType.RTPUnicast;
                ss.Transport = new Transport();
                ss.Transport.Protocol = TransportProtocol.UDP;

                // Format 0 uses the JPEG profile only if it was found. Otherwise the H264 profile
                // is used when present, so format 0 on a camera without the JPEG profile still
                // gets the H264 URI.
                if (StreamFormat == 0 && (pToBeModified_JPEG != null))
                {
                    return _mediaclient.GetStreamUri(ss, pToBeModified_JPEG.token).Uri;
                }
                else if (pToBeModified_H264 != null)
                {
                    return _mediaclient.GetStreamUri(ss, pToBeModified_H264.token).Uri;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }

            // Reached when neither profile exists or GetStreamUri threw.
            error = true;
            return "";
        }
        /// <summary>
        /// Lets LiveControl request stream URIs through getStreamURI and reach this window. It also
        /// loads the user, password and device service URI that MakeBinding and
        /// UpdateWSSecurity_OffsetUtcTime depend on.
        /// </summary>
        private void InitializeStreamURI()
        {
            LiveControl.pGetStreamURI = getStreamURI;
            LiveControl.EnlargeThumbnailWindow = this;

            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            _AdminPass = SecureStringEx.ConvertToString(model.Password);
            _AdminUser = model.UserName;
            m_ServiceUri = model.OnvifServiceURI;
        }
        /// <summary>
        /// Sets up PTZ from the camera model. It picks the profile token, builds a fresh binding,
        /// syncs the clock offset, creates the PTZ client, then reads status and capabilities,
        /// which enable the matching controls.
        /// </summary>
        private void InitializePTZ()
        {
            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            _AdminPass = SecureStringEx.ConvertToString(model.Password);
            _AdminUser = model.UserName;

            // Only formats 0 and 3 assign a token; any other format leaves _profileToken null.
            if (LiveControl.StreamFormat == 0)
            {
                _profileToken = model.OnvifProfileTokenJPEG;
            }
            else if (LiveControl.StreamFormat == 3)
            {
                _profileToken = model.OnvifProfileTokenH264;
            }


            m_PTZServiceUri = model.OnvifPTZServiceURI;

            // With no profile token or no PTZ service address, the method returns before the flags
            // are reset and without calling DisablePTZControls, so the controls keep their markup
            // state.
            if (_profileToken.IsNullOrEmpty() || m_PTZServiceUri.IsNullOrEmpty())
            {
                return;
            }

            // Continuous replaces the field's Relative default once PTZ is known to be configured.
            _ptzMoveType = (Int32)ptzMoveType.Continuous; // default move type

            // Every capability flag starts false, so only spaces the node actually reports are
            // turned on.
            _PTZSupported = false;
            _absolutePTSupported = false;
            _absoluteZSupported = false;
            _relativePTSupported = false;
            _relativeZSupported = false;
            _continuousPTSupported = false;
            _continuousZSupported = false;
            _homeSupported = false;

            // make new binding object
            MakeBinding();
            if (m_Binding == null)
            {
                DisablePTZControls();
                return;
            }
            // hook ssl protocol
            if (m_ServiceUri != null && new DeviceInfo(m_ServiceUri).IsHTTPS)
            {
                m_Binding.SecurityMode |= ONVIF_SecurityMode.TLS;
            }
            // Passing null makes the offset method build its own device client on m_ServiceUri.
            UpdateWSSecurity_OffsetUtcTime(null);
            _ptzclient = new PTZClient(m_Binding, new EndpointAddress(m_PTZServiceUri));

            if (_ptzclient == null)
            {
                DisablePTZControls();
                return;
            }
            // Status must be read before support status, because slider enabling in
            // GetPtzSupportStatus checks _ptzstatus.Position.
            GetPtzStatus();
            GetPtzSupportStatus();
        }

        /// <summary>
        /// Reads the PTZ configurations, fetches the node for the first one and enables panels,
        /// buttons and sliders for each space the node reports. Any exception is logged and leaves
        /// the controls enabled so far as they were.
        /// </summary>
        private void GetPtzSupportStatus()
        {
            if (_ptzclient == null)
            {
                return;
            }
            try
            {
                _pTZConfigurationList = _ptzclient.GetConfigurations();
                // An empty configuration list leaves every PTZ control and flag as it was.
                if (_pTZConfigurationList.Length == 0)
                {
                    return;
                }
                _ptzNode = _ptzclient.GetNode(_pTZConfigurationList[0].NodeToken);
                if (_ptzNode != null)
                {
                    _PTZSupported = true;
                    // Both panels are enabled as soon as a node exists; the individual buttons are
                    // enabled later by the move-type selection handlers.
                    PTZRelativeContinuousPanel.IsEnabled = true;
                    PTZ_absolutePanel.IsEnabled = true;
                    if (_ptzNode.HomeSupported)
                    {
                        _homeSupported = true;
                        SetHome_Button.IsEnabled = true;
                        GotoHome_Button.IsEnabled = true;
                    }
                    if (_ptzNode.SupportedPTZSpaces != null)
                    {
                        if (_ptzNode.SupportedPTZSpaces.AbsolutePanTiltPositionSpace != null)
                        {
                            _absolutePTSupported = true;
                        }
                        if (_ptzNode.SupportedPTZSpaces.AbsoluteZoomPositionSpace != null)
                        {
                            _absoluteZSupported = true;
                        }
                        if (_ptzNode.SupportedPTZSpaces.RelativePanTiltTranslationSpace != null)
                        {
                            _relativePTSupported = true;
                        }

                        if (_ptzNode.SupportedPTZSpaces.RelativeZoomTranslationSpace != null)
                        {
                            _relativeZSupported = true;
                        }
                        if (_ptzNode.SupportedPTZSpaces.ContinuousPanTiltVelocitySpace != null)
                        {
                            _continuousPTSupported = true;
                        }

                        if (_ptzNode.SupportedPTZSpaces.ContinuousZoomVelocitySpace != null)
                        {
                            _continuousZSupported = true;
                        }
                        // Continuous takes priority. The relative option is enabled when
                        // supported, but it is checked only if continuous is unavailable.
                        if (_continuousPTSupported)
                        {
                            Continuous_radioButton.IsEnabled = true;
                            Continuous_radioButton.IsChecked = true;
                        }
                        if (_relativePTSupported)
                        {
                            Relative_radioButton.IsEnabled = true;
                            if (!_continuousPTSupported)
                            {
                                Relative_radioButton.IsChecked = true;
                            }
                        }
                        
                        // The absolute pan and tilt sliders are enabled only when the node has an
                        // absolute pan/tilt space and the status already read contains a pan/tilt
                        // position.
                        if (
                                _absolutePTSupported 
                                && _ptzstatus != null 
                                && _ptzstatus.Position != null 
                                && _ptzstatus.Position.PanTilt != null
                           )
                        {
                            PanSlider.IsEnabled = true;
                            PanSliderValue.IsEnabled = true;
                            Pan_Slider.IsEnabled = true;
                            TiltSlider.IsEnabled = true;
                            TiltSliderValue.IsEnabled = true;
                            Tilt_Slider.IsEnabled = true;
                        }
                        // The zoom slider follows the same rule, using the absolute zoom space and
                        // a reported zoom position.
                        if (
                                _absoluteZSupported 
                                && _ptzstatus != null 
                                && _ptzstatus.Position != null 
                                && _ptzstatus.Position.Zoom != null
                           )
                        {
                            ZoomSlider.IsEnabled = true;
                            ZoomSliderValue.IsEnabled = true;
                            Zoom_Slider.IsEnabled = true;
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
        /// Refreshes _ptzstatus from the device and moves the sliders to match. Any exception is
        /// logged and leaves the previous status in place.
        /// </summary>
        private void GetPtzStatus()
        {
            if (_ptzclient == null)
            {
                return;
            }
            try
            {
                _ptzstatus = _ptzclient.GetStatus(_profileToken);
                if (_ptzstatus != null)
                {
                    SetPtzSliders(_ptzstatus);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Each reported axis updates its slider and text box; "F3" shows three decimals, so 0.1
        /// appears as "0.100". An axis missing from the position is left unchanged.
        /// </summary>
        private void SetPtzSliders(PTZStatus ptzStatus)
        {
            if (ptzStatus != null && ptzStatus.Position != null)
            {
                if (ptzStatus.Position.PanTilt != null)
                {
                    PanSliderValue.Text = ptzStatus.Position.PanTilt.x.ToString("F3");
                    Pan_Slider.Value = ptzStatus.Position.PanTilt.x;
                    TiltSliderValue.Text = ptzStatus.Position.PanTilt.y.ToString("F3");
                    Tilt_Slider.Value = ptzStatus.Position.PanTilt.y;
                }

                if (ptzStatus.Position.Zoom != null)
                {
                    ZoomSliderValue.Text = ptzStatus.Position.Zoom.x.ToString("F3");
                    Zoom_Slider.Value = ptzStatus.Position.Zoom.x;
                }
            }
        }

        // PTZ methods:
        private void TiltUp_Click(object sender, RoutedEventArgs e)
        {
            // Click handlers act only in relative mode; in continuous mode the same buttons are
            // driven by the mouse-down and mouse-up handlers below.
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Relative)
            {
                return;
            }
            var pos = new PTZVector();
            var spd = new PTZSpeed();
            // fill the request
            pos.PanTilt = new Vector2D();
            spd.PanTilt = new Vector2D();

            // Each click tilts by (1.0 - (-1.0)) / 20 = 0.1 at speed 0.1. Pan and zoom are not set
            // in the request.
            pos.PanTilt.y = (TiltMax - TiltMin) / 20.0f;
            spd.PanTilt.y = TiltSpeed;
            try
            {
                _ptzclient.RelativeMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            // Status is reread even if the move threw, so the sliders show wherever the camera
            // ended up.
            GetPtzStatus();
        }
        /// <summary>
        /// Mirror of TiltUp_Click with a step of -0.1 on the tilt axis.
        /// </summary>
        private void TiltDown_Click(object sender, RoutedEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Relative)
            {
                return;
            }
            var pos = new PTZVector();
            var spd = new PTZSpeed();
            // fill the request
            pos.PanTilt = new Vector2D();
            spd.PanTilt = new Vector2D();

            pos.PanTilt.y = ((TiltMax - TiltMin) / 20.0f) * -1;
            spd.PanTilt.y = TiltSpeed;
            try
            {
                _ptzclient.RelativeMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            GetPtzStatus();
        }
        /// <summary>
        /// Steps pan by -0.1 at speed 0.1, with tilt and zoom not set.
        /// </summary>
        private void PanLeft_Click(object sender, RoutedEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Relative)
            {
                return;
            }
            var pos = new PTZVector();
            var spd = new PTZSpeed();
            // fill the request
            pos.PanTilt = new Vector2D();
            spd.PanTilt = new Vector2D();

            pos.PanTilt.x = ((PanMax - PanMin) / 20.0f) * -1;
            spd.PanTilt.x = PanSpeed;
            try
            {
                _ptzclient.RelativeMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
               LogHelper.WriteLog(ex, "");
            }
            GetPtzStatus();
        }
        /// <summary>
        /// Steps pan by +0.1 at speed 0.1, with tilt and zoom not set.
        /// </summary>
        private void PanRight_Click(object sender, RoutedEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Relative)
            {
                return;
            }
            var pos = new PTZVector();
            var spd = new PTZSpeed();
            // fill the request
            pos.PanTilt = new Vector2D();
            spd.PanTilt = new Vector2D();

            pos.PanTilt.x = (PanMax - PanMin) / 20.0f;
            spd.PanTilt.x = PanSpeed;
            try
            {
                _ptzclient.RelativeMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            GetPtzStatus();
        }

        /// <summary>
        /// Each click zooms by (0.5 - 0.0) / 10 = 0.05 at speed 0.025, with pan and tilt not set.
        /// </summary>
        private void ZoomTele_Click(object sender, RoutedEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Relative)
            {
                return;
            }
            var pos = new PTZVector();
            var spd = new PTZSpeed();
            // fill the request

            pos.Zoom = new Vector1D();
            pos.Zoom.x = (ZoomMax - ZoomMin) / 10.0f;

            spd.Zoom = new Vector1D();
            spd.Zoom.x = ZoomSpeed;
            try
            {
                _ptzclient.RelativeMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            GetPtzStatus();
        }
        /// <summary>
        /// Mirror of ZoomTele_Click with a zoom step of -0.05.
        /// </summary>
        private void ZoomWide_Click(object sender, RoutedEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Relative)
            {
                return;
            }
            var pos = new PTZVector();
            var spd = new PTZSpeed();
            // fill the request

            pos.Zoom = new Vector1D();
            pos.Zoom.x = ((ZoomMax - ZoomMin) / 10.0f) * -1;

            spd.Zoom = new Vector1D();
            spd.Zoom.x = ZoomSpeed;

            try
            {
                _ptzclient.RelativeMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            GetPtzStatus();
        }

        /// <summary>
        /// In continuous mode, pressing the button starts tilting up at velocity 0.1. The motion
        /// continues until PanTilt_Stop runs on release.
        /// </summary>
        private void TiltUp_Start(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Continuous)
            {
                return;
            }
            var spd = new PTZSpeed();
            spd.PanTilt = new Vector2D();

            spd.PanTilt.y = TiltSpeed;
            // A null timeout is passed, so no duration is set in the request.
            String timeout = null;
            try
            {
                _ptzclient.ContinuousMove(_profileToken, spd, timeout);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// Continuous tilt down at velocity -0.1 until PanTilt_Stop.
        /// </summary>
        private void TiltDown_Start(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Continuous)
            {
                return;
            }
            var spd = new PTZSpeed();
            spd.PanTilt = new Vector2D();

            spd.PanTilt.y = TiltSpeed * -1;
            String timeout = null;
            try
            {
                _ptzclient.ContinuousMove(_profileToken, spd, timeout);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// Continuous pan right at velocity 0.1 until PanTilt_Stop.
        /// </summary>
        private void PanRight_Start(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Continuous)
            {
                return;
            }
            var spd = new PTZSpeed();
            spd.PanTilt = new Vector2D();

            spd.PanTilt.x = PanSpeed;
            String timeout = null;
            try
            {
                _ptzclient.ContinuousMove(_profileToken, spd, timeout);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// Continuous pan left at velocity -0.1 until PanTilt_Stop.
        /// </summary>
        private void PanLeft_Start(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Continuous)
            {
                return;
            }
            var spd = new PTZSpeed();
            spd.PanTilt = new Vector2D();

            spd.PanTilt.x = PanSpeed * -1;
            String timeout = null;
            try
            {
                _ptzclient.ContinuousMove(_profileToken, spd, timeout);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// Continuous zoom in at velocity 0.025 until Zoom_Stop.
        /// </summary>
        private void ZoomTele_Start(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Continuous)
            {
                return;
            }
            var spd = new PTZSpeed();
            spd.Zoom = new Vector1D();

            spd.Zoom.x = ZoomSpeed;
            String timeout = null;
            try
            {
                _ptzclient.ContinuousMove(_profileToken, spd, timeout);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// Continuous zoom out at velocity -0.025 until Zoom_Stop.
        /// </summary>
        private void ZoomWide_Start(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null || _ptzMoveType != (Int32)ptzMoveType.Continuous)
            {
                return;
            }
            var spd = new PTZSpeed();
            spd.Zoom = new Vector1D();

            spd.Zoom.x = ZoomSpeed * -1;
            String timeout = null;
            try
            {
                _ptzclient.ContinuousMove(_profileToken, spd, timeout);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        // PTZ stop methods:
        private void PanTilt_Stop(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // On release, a Stop is sent only in continuous mode, with true in the first flag
            // position only. Status is reread in either mode, as long as a PTZ client exists.
            if (_ptzclient == null)
            {
                return;
            }
            try
            {
                if (_ptzMoveType == (Int32)ptzMoveType.Continuous)
                {
                    _ptzclient.Stop(_profileToken, true, false, false, false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            GetPtzStatus();
        }
        /// <summary>
        /// Like PanTilt_Stop, but the Stop request sets only the third flag position, which is the
        /// one used for zoom.
        /// </summary>
        private void Zoom_Stop(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null)
            {
                return;
            }
            try
            {
                if (_ptzMoveType == (Int32)ptzMoveType.Continuous)
                {
                    _ptzclient.Stop(_profileToken, false, false, true, false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            GetPtzStatus();
        }
        // move command type selection
        private void Relative_Selected(object sender, RoutedEventArgs e)
        {
            // The mode is switched even when relative moves are unsupported; the buttons are then
            // disabled, so the click handlers are never reached.
            _ptzMoveType = (int)ptzMoveType.Relative;

            if (_relativePTSupported)
            {
                TiltUp_Button.IsEnabled = true;
                TiltDown_Button.IsEnabled = true;
                PanRight_Button.IsEnabled = true;
                PanLeft_Button.IsEnabled = true;
            }
            else
            {
                TiltUp_Button.IsEnabled = false;
                TiltDown_Button.IsEnabled = false;
                PanRight_Button.IsEnabled = false;
                PanLeft_Button.IsEnabled = false;
            }

            if (_relativeZSupported)
            {
                ZoomTele_Button.IsEnabled = true;
                ZoomWide_Button.IsEnabled = true;
            }
            else
            {
                ZoomTele_Button.IsEnabled = false;
                ZoomWide_Button.IsEnabled = false;
            }
        }

        /// <summary>
        /// Switches to continuous mode and enables the direction and zoom buttons only for the
        /// continuous spaces the node reported.
        /// </summary>
        private void Continuous_Selected(object sender, RoutedEventArgs e)
        {
            _ptzMoveType = (int)ptzMoveType.Continuous;

            if (_continuousPTSupported)
            {
                TiltUp_Button.IsEnabled = true;
                TiltDown_Button.IsEnabled = true;
                PanRight_Button.IsEnabled = true;
                PanLeft_Button.IsEnabled = true;
            }
            else
            {
                TiltUp_Button.IsEnabled = false;
                TiltDown_Button.IsEnabled = false;
                PanRight_Button.IsEnabled = false;
                PanLeft_Button.IsEnabled = false;
            }

            if (_continuousZSupported)
            {
                ZoomTele_Button.IsEnabled = true;
                ZoomWide_Button.IsEnabled = true;
            }
            else
            {
                ZoomTele_Button.IsEnabled = false;
                ZoomWide_Button.IsEnabled = false;
            }
        }

        /// <summary>
        /// Only records the value and its three-decimal text; the device moves when the slider is
        /// released.
        /// </summary>
        private void Pan_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            PanSliderValue.Text = e.NewValue.ToString("F3");
            _newPanValue = (float)e.NewValue;
        }

        private void Tilt_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            TiltSliderValue.Text = e.NewValue.ToString("F3");
            _newTiltValue = (float)e.NewValue;
        }

        private void Zoom_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            ZoomSliderValue.Text = e.NewValue.ToString("F3");
            _newZoomValue = (float)e.NewValue;
        }

        /// <summary>
        /// Asks the camera to store its current position as home for the selected profile.
        /// </summary>
        private void SetHome_Click(object sender, RoutedEventArgs e)
        {
            if (_ptzclient == null)
            {
                return;
            }
            try
            {
                _ptzclient.SetHomePosition(_profileToken);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Sends the camera to its stored home at pan 0.1, tilt 0.1 and zoom 0.025. Slider refresh
        /// happens in GotoHome_Button_PreviewMouseUp rather than here.
        /// </summary>
        private void GotoHome_Click(object sender, RoutedEventArgs e)
        {
            if (_ptzclient == null)
            {
                return;
            }
            var spd = new PTZSpeed();
            spd.PanTilt = new Vector2D();
            spd.PanTilt.x = PanSpeed;
            spd.PanTilt.y = TiltSpeed;
            spd.Zoom = new Vector1D();
            spd.Zoom.x = ZoomSpeed;
            try
            {
                _ptzclient.GotoHomePosition(_profileToken, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Rereads status when the home button is released, so the sliders show the position the
        /// camera reports at that moment.
        /// </summary>
        private void GotoHome_Button_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            GetPtzStatus();
        }

        /// <summary>
        /// Reads a fresh status and sends one absolute move. Only pan takes the slider value; tilt
        /// and zoom keep their current positions. For example, at pan 0.2, tilt -0.1 and zoom 0.3,
        /// a slider value of 0.5 targets (0.5, -0.1) with zoom 0.3.
        /// </summary>
        private void Pan_Slider_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null)
            {
                return;
            }
            try
            {
                _ptzstatus = _ptzclient.GetStatus(_profileToken);
                // Without a reported position on at least one axis there is nothing to preserve,
                // so no move is sent.
                if (_ptzstatus == null || _ptzstatus.Position == null || (_ptzstatus.Position.PanTilt == null && _ptzstatus.Position.Zoom == null))
                {
                    return;
                }

                var pos = new PTZVector();
                var spd = new PTZSpeed();
                if (_ptzstatus.Position.PanTilt != null)
                {
                    pos.PanTilt = new Vector2D();
                    spd.PanTilt = new Vector2D();

                    // pan/tilt absolute move
                    pos.PanTilt.x = _newPanValue;
                    spd.PanTilt.x = PanSpeed;
                    pos.PanTilt.y = _ptzstatus.Position.PanTilt.y;
                    spd.PanTilt.y = TiltSpeed;
                }
                if (_ptzstatus.Position.Zoom != null)
                {
                    pos.Zoom = new Vector1D();
                    spd.Zoom = new Vector1D();

                    pos.Zoom.x = _ptzstatus.Position.Zoom.x;
                    spd.Zoom.x = ZoomSpeed;
                }
                _ptzclient.AbsoluteMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Same as Pan_Slider_PreviewMouseUp, but the slider value replaces tilt while the current
        /// pan and zoom are kept.
        /// </summary>
        private void Tilt_Slider_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null)
            {
                return;
            }
            try
            {
                _ptzstatus = _ptzclient.GetStatus(_profileToken);
                if (_ptzstatus == null || _ptzstatus.Position == null || (_ptzstatus.Position.PanTilt == null && _ptzstatus.Position.Zoom == null))
                {
                    return;
                }

                var pos = new PTZVector();
                var spd = new PTZSpeed();
                if (_ptzstatus.Position.PanTilt != null)
                {
                    pos.PanTilt = new Vector2D();
                    spd.PanTilt = new Vector2D();

                    // pan/tilt absolute move
                    pos.PanTilt.x = _ptzstatus.Position.PanTilt.x;
                    spd.PanTilt.x = PanSpeed;
                    pos.PanTilt.y = _newTiltValue;
                    spd.PanTilt.y = TiltSpeed;
                }
                if (_ptzstatus.Position.Zoom != null)
                {
                    pos.Zoom = new Vector1D();
                    spd.Zoom = new Vector1D();

                    pos.Zoom.x = _ptzstatus.Position.Zoom.x;
                    spd.Zoom.x = ZoomSpeed;
                }
                _ptzclient.AbsoluteMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Same pattern: the slider value replaces zoom while the current pan and tilt are kept. If
        /// the status has no zoom, the target carries only pan and tilt.
        /// </summary>
        private void Zoom_Slider_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_ptzclient == null)
            {
                return;
            }
            try
            {
                _ptzstatus = _ptzclient.GetStatus(_profileToken);
                if (_ptzstatus == null || _ptzstatus.Position == null || (_ptzstatus.Position.PanTilt == null && _ptzstatus.Position.Zoom == null))
                {
                    return;
                }

                var pos = new PTZVector();
                var spd = new PTZSpeed();
                if (_ptzstatus.Position.PanTilt != null)
                {
                    pos.PanTilt = new Vector2D();
                    spd.PanTilt = new Vector2D();

                    // pan/tilt absolute move
                    pos.PanTilt.x = _ptzstatus.Position.PanTilt.x;
                    spd.PanTilt.x = PanSpeed;
                    pos.PanTilt.y = _ptzstatus.Position.PanTilt.y;
                    spd.PanTilt.y = TiltSpeed;
                }
                if (_ptzstatus.Position.Zoom != null)
                {
                    pos.Zoom = new Vector1D();
                    spd.Zoom = new Vector1D();

                    pos.Zoom.x = _newZoomValue;
                    spd.Zoom.x = ZoomSpeed;
                }

                _ptzclient.AbsoluteMove(_profileToken, pos, spd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// Passes the stop request to the view model from GetDataContext.
        /// </summary>
        private void StopLive_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = GetDataContext();
            viewModel.StopPsAPI();
        }
        /// <summary>
        /// Disabling the containing grid switches off every PTZ control inside it at once.
        /// </summary>
        private void DisablePTZControls()
        {
            PTZControlGrid.IsEnabled = false;
        }

        /// <summary>
        /// m_Binding is cleared first and replaced with a new binding, adding Digest to the default
        /// security mode. It uses a username token built from _AdminUser and _AdminPass. Callers
        /// add TLS and the clock offset afterwards, because each call starts from a fresh object.
        /// </summary>
        private void MakeBinding()
        {
            this.m_Binding = null;

            ONVIFBinding _Binding = new ONVIFBinding();
            _Binding.SecurityMode = _Binding.SecurityMode | ONVIF_SecurityMode.Digest;
            _Binding.WSSecurityInfomation.TokenType = CustomChannel.WS_Security.WSSecurityTokenType.UsernameToken;
            _Binding.WSSecurityInfomation.UsernameToken = new CustomChannel.WS_Security.WSUsernameToken(this._AdminUser, this._AdminPass);

            this.m_Binding = _Binding;
        }

        /// <summary>
        /// The handlers compare _ptzMoveType with these values after an Int32 cast: Relative gates
        /// the click handlers, and Continuous gates the start and stop handlers.
        /// </summary>
        private enum ptzMoveType : int
        {
            Relative = 0,
            Continuous = 1,
            Absolute = 2,
        }

    }

}
