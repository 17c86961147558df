/*
 * Keeps the bindable state of the enlarged thumbnail view model in one place. Each notifying
 * property stores its value in a field and then passes its own name to OnPropertyChanged, with no
 * equality check, so bound views hear of every assignment, even one that repeats the current
 * value. The page and window view models, visibilities, sizes, texts and indexes belong to each
 * instance, while CameraAlarmProcess and m_StreamFlagEnumAttributeDic are static and shared by
 * every instance. LiveStream and LiveResolution also call SetSelectedLiveResolution after
 * notifying, so choosing either re-applies the live selection. The trailing auto-properties and
 * the public fields raise no change notice, and the two VMDArea helpers return coordinates
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Members of EnlargeThumbnailViewModel that its pieces (EnlargeThumbnailViewModel*.cs), the pages and the helpers use
    /// but no piece declares: the page view models, the host window's bound states (visibilities, sizes,
    /// texts), the backing fields of the pieces' properties and the alarm thread state.
    /// </summary>
    public partial class EnlargeThumbnailViewModel
    {
        /// <summary>
        /// Starts false, the default for bool, and stays false until the property is assigned; the
        /// other expander flags below work the same way and are independent of each other.
        /// </summary>
        private bool _aIHeatMapExpanderOpened;
        /// <summary>
        /// The setter stores first and notifies second, with no comparison against the old value,
        /// so a bound control is told of every write, including a write of the value it already
        /// shows.
        /// </summary>
        public bool AIHeatMapExpanderOpened
        {
            get { return _aIHeatMapExpanderOpened; }
            set
            {
                _aIHeatMapExpanderOpened = value;
                // The string is the property's own name and is the key a binding uses to match a
                // change notice. It is a literal, so renaming the property means editing this
                // string in step.
                OnPropertyChanged("AIHeatMapExpanderOpened");
            }
        }

        private bool _aILineCountDetailExpanderOpened;
        public bool AILineCountDetailExpanderOpened
        {
            get { return _aILineCountDetailExpanderOpened; }
            set
            {
                _aILineCountDetailExpanderOpened = value;
                OnPropertyChanged("AILineCountDetailExpanderOpened");
            }
        }

        /// <summary>
        /// The name spells "Linecount" with a lower-case c, unlike the "LineCount" names nearby;
        /// bindings and code must use this exact spelling. As a double it starts at 0.0 until
        /// assigned.
        /// </summary>
        private double _aILinecountDetailExpanderHeight;
        public double AILinecountDetailExpanderHeight
        {
            get { return _aILinecountDetailExpanderHeight; }
            set
            {
                _aILinecountDetailExpanderHeight = value;
                OnPropertyChanged("AILinecountDetailExpanderHeight");
            }
        }

        private bool _aIMaskAreaSettingExpanderOpened;
        public bool AIMaskAreaSettingExpanderOpened
        {
            get { return _aIMaskAreaSettingExpanderOpened; }
            set
            {
                _aIMaskAreaSettingExpanderOpened = value;
                OnPropertyChanged("AIMaskAreaSettingExpanderOpened");
            }
        }

        /// <summary>
        /// The 360-degree flag is separate from the plain occupancy flag below; setting one leaves
        /// the other as it was.
        /// </summary>
        private bool _aIOccupancyDetail360DegreeExpanderOpened;
        public bool AIOccupancyDetail360DegreeExpanderOpened
        {
            get { return _aIOccupancyDetail360DegreeExpanderOpened; }
            set
            {
                _aIOccupancyDetail360DegreeExpanderOpened = value;
                OnPropertyChanged("AIOccupancyDetail360DegreeExpanderOpened");
            }
        }

        private bool _aIOccupancyDetailExpanderOpened;
        public bool AIOccupancyDetailExpanderOpened
        {
            get { return _aIOccupancyDetailExpanderOpened; }
            set
            {
                _aIOccupancyDetailExpanderOpened = value;
                OnPropertyChanged("AIOccupancyDetailExpanderOpened");
            }
        }

        private bool _aIVMDDetailExpanderOpened;
        public bool AIVMDDetailExpanderOpened
        {
            get { return _aIVMDDetailExpanderOpened; }
            set
            {
                _aIVMDDetailExpanderOpened = value;
                OnPropertyChanged("AIVMDDetailExpanderOpened");
            }
        }

        /// <summary>
        /// Public field behind the property of the same name. Code that writes this field directly
        /// skips OnPropertyChanged, so views bound to the property keep showing the previous page
        /// view model until the property itself is set.
        /// </summary>
        public AI_FaceBestShotPageViewModel aI_FaceBestShotPageViewModel;
        /// <summary>
        /// The property shares its name with its type; C# resolves each use by context, so inside
        /// the class the name can still reach the type's static members.
        /// </summary>
        public AI_FaceBestShotPageViewModel AI_FaceBestShotPageViewModel
        {
            get { return aI_FaceBestShotPageViewModel; }
            set
            {
                aI_FaceBestShotPageViewModel = value;
                OnPropertyChanged("AI_FaceBestShotPageViewModel");
            }
        }

        /// <summary>
        /// Each page or window view model property is null until assigned. The setter only swaps
        /// the stored reference and does nothing with the one it replaces.
        /// </summary>
        private AI_HeatmapConfirmWindowViewModel _aI_HeatmapConfirmWindowViewModel;
        public AI_HeatmapConfirmWindowViewModel AI_HeatmapConfirmWindowViewModel
        {
            get { return _aI_HeatmapConfirmWindowViewModel; }
            set
            {
                _aI_HeatmapConfirmWindowViewModel = value;
                OnPropertyChanged("AI_HeatmapConfirmWindowViewModel");
            }
        }

        private AI_HumanBestShotPageViewModel _aI_HumanBestShotPageViewModel;
        public AI_HumanBestShotPageViewModel AI_HumanBestShotPageViewModel
        {
            get { return _aI_HumanBestShotPageViewModel; }
            set
            {
                _aI_HumanBestShotPageViewModel = value;
                OnPropertyChanged("AI_HumanBestShotPageViewModel");
            }
        }

        private AI_MaskAreaSettingViewModel _aI_MaskAreaSettingViewModel;
        public AI_MaskAreaSettingViewModel AI_MaskAreaSettingViewModel
        {
            get { return _aI_MaskAreaSettingViewModel; }
            set
            {
                _aI_MaskAreaSettingViewModel = value;
                OnPropertyChanged("AI_MaskAreaSettingViewModel");
            }
        }

        private AI_OccupancyDetection360DegreePageViewModel _aI_OccupancyDetection360DegreePageViewModel;
        public AI_OccupancyDetection360DegreePageViewModel AI_OccupancyDetection360DegreePageViewModel
        {
            get { return _aI_OccupancyDetection360DegreePageViewModel; }
            set
            {
                _aI_OccupancyDetection360DegreePageViewModel = value;
                OnPropertyChanged("AI_OccupancyDetection360DegreePageViewModel");
            }
        }

        private AI_VehicleBestShotPageViewModel _aI_VehicleBestShotPageViewModel;
        public AI_VehicleBestShotPageViewModel AI_VehicleBestShotPageViewModel
        {
            get { return _aI_VehicleBestShotPageViewModel; }
            set
            {
                _aI_VehicleBestShotPageViewModel = value;
                OnPropertyChanged("AI_VehicleBestShotPageViewModel");
            }
        }

        private ActionSchedulePageViewModel _actionSchedulePageViewModel;
        public ActionSchedulePageViewModel ActionSchedulePageViewModel
        {
            get { return _actionSchedulePageViewModel; }
            set
            {
                _actionSchedulePageViewModel = value;
                OnPropertyChanged("ActionSchedulePageViewModel");
            }
        }

        /// <summary>
        /// default(Visibility) is Visible, so until a setter runs, every Visibility field here is
        /// Visible and any element bound to it shows.
        /// </summary>
        private Visibility _aiAlarmImageByDetectionVisibility;
        public Visibility AiAlarmImageByDetectionVisibility
        {
            get { return _aiAlarmImageByDetectionVisibility; }
            set
            {
                _aiAlarmImageByDetectionVisibility = value;
                OnPropertyChanged("AiAlarmImageByDetectionVisibility");
            }
        }

        /// <summary>
        /// Four numbered Off images and four numbered On images follow, each with its own field and
        /// notice. Setting one never changes its partner, so a caller that wants exactly one of On
        /// n and Off n visible must set both.
        /// </summary>
        private Visibility _aiAlarmImageOffVisibility1;
        public Visibility AiAlarmImageOffVisibility1
        {
            get { return _aiAlarmImageOffVisibility1; }
            set
            {
                _aiAlarmImageOffVisibility1 = value;
                OnPropertyChanged("AiAlarmImageOffVisibility1");
            }
        }

        private Visibility _aiAlarmImageOffVisibility2;
        public Visibility AiAlarmImageOffVisibility2
        {
            get { return _aiAlarmImageOffVisibility2; }
            set
            {
                _aiAlarmImageOffVisibility2 = value;
                OnPropertyChanged("AiAlarmImageOffVisibility2");
            }
        }

        private Visibility _aiAlarmImageOffVisibility3;
        public Visibility AiAlarmImageOffVisibility3
        {
            get { return _aiAlarmImageOffVisibility3; }
            set
            {
                _aiAlarmImageOffVisibility3 = value;
                OnPropertyChanged("AiAlarmImageOffVisibility3");
            }
        }

        private Visibility _aiAlarmImageOffVisibility4;
        public Visibility AiAlarmImageOffVisibility4
        {
            get { return _aiAlarmImageOffVisibility4; }
            set
            {
                _aiAlarmImageOffVisibility4 = value;
                OnPropertyChanged("AiAlarmImageOffVisibility4");
            }
        }

        /// <summary>
        /// A further independent visibility beside the numbered On and Off sets; nothing here links
        /// it to them.
        /// </summary>
        private Visibility _aiAlarmImageOnOffVisibility;
        public Visibility AiAlarmImageOnOffVisibility
        {
            get { return _aiAlarmImageOnOffVisibility; }
            set
            {
                _aiAlarmImageOnOffVisibility = value;
                OnPropertyChanged("AiAlarmImageOnOffVisibility");
            }
        }

        private Visibility _aiAlarmImageOnVisibility1;
        public Visibility AiAlarmImageOnVisibility1
        {
            get { return _aiAlarmImageOnVisibility1; }
            set
            {
                _aiAlarmImageOnVisibility1 = value;
                OnPropertyChanged("AiAlarmImageOnVisibility1");
            }
        }

        private Visibility _aiAlarmImageOnVisibility2;
        public Visibility AiAlarmImageOnVisibility2
        {
            get { return _aiAlarmImageOnVisibility2; }
            set
            {
                _aiAlarmImageOnVisibility2 = value;
                OnPropertyChanged("AiAlarmImageOnVisibility2");
            }
        }

        private Visibility _aiAlarmImageOnVisibility3;
        public Visibility AiAlarmImageOnVisibility3
        {
            get { return _aiAlarmImageOnVisibility3; }
            set
            {
                _aiAlarmImageOnVisibility3 = value;
                OnPropertyChanged("AiAlarmImageOnVisibility3");
            }
        }

        private Visibility _aiAlarmImageOnVisibility4;
        public Visibility AiAlarmImageOnVisibility4
        {
            get { return _aiAlarmImageOnVisibility4; }
            set
            {
                _aiAlarmImageOnVisibility4 = value;
                OnPropertyChanged("AiAlarmImageOnVisibility4");
            }
        }

        /// <summary>
        /// Null until assigned; a text binding shows a null string as empty.
        /// </summary>
        private string _aiAlarmInfo;
        public string AiAlarmInfo
        {
            get { return _aiAlarmInfo; }
            set
            {
                _aiAlarmInfo = value;
                OnPropertyChanged("AiAlarmInfo");
            }
        }

        /// <summary>
        /// Same store-then-notify shape as the properties above, wrapping a field whose name has no
        /// underscore prefix.
        /// </summary>
        public Visibility AiAlarmVisibility
        {
            get { return aiAlarmVisibility; }
            set
            {
                aiAlarmVisibility = value;
                OnPropertyChanged("AiAlarmVisibility");
            }
        }

        /// <summary>
        /// A ManualResetEvent stays signalled after Set until Reset is called, so every waiter
        /// passes while it is set. The setter only replaces the reference; it neither signals nor
        /// resets the event.
        /// </summary>
        private ManualResetEvent _alarmAllDone;
        public ManualResetEvent AlarmAllDone
        {
            get { return _alarmAllDone; }
            set
            {
                _alarmAllDone = value;
                OnPropertyChanged("AlarmAllDone");
            }
        }

        private string _alarmChannelTxt;
        public string AlarmChannelTxt
        {
            get { return _alarmChannelTxt; }
            set
            {
                _alarmChannelTxt = value;
                OnPropertyChanged("AlarmChannelTxt");
            }
        }

        /// <summary>
        /// Holds the current alarm request object so other code can reach it. Assigning it neither
        /// sends nor aborts a request.
        /// </summary>
        private HttpWebRequest _alarmHttpWebRequest;
        public HttpWebRequest AlarmHttpWebRequest
        {
            get { return _alarmHttpWebRequest; }
            set
            {
                _alarmHttpWebRequest = value;
                OnPropertyChanged("AlarmHttpWebRequest");
            }
        }

        /// <summary>
        /// The four numbered lamp visibilities are independent properties; each raises its own
        /// notice, and setting one does not touch the other three.
        /// </summary>
        public Visibility AlarmLampNo1
        {
            get { return alarmLampNo1; }
            set
            {
                alarmLampNo1 = value;
                OnPropertyChanged("AlarmLampNo1");
            }
        }

        public Visibility AlarmLampNo2
        {
            get { return alarmLampNo2; }
            set
            {
                alarmLampNo2 = value;
                OnPropertyChanged("AlarmLampNo2");
            }
        }

        public Visibility AlarmLampNo3
        {
            get { return alarmLampNo3; }
            set
            {
                alarmLampNo3 = value;
                OnPropertyChanged("AlarmLampNo3");
            }
        }

        public Visibility AlarmLampNo4
        {
            get { return alarmLampNo4; }
            set
            {
                alarmLampNo4 = value;
                OnPropertyChanged("AlarmLampNo4");
            }
        }

        private string _alarmLampTxt;
        public string AlarmLampTxt
        {
            get { return _alarmLampTxt; }
            set
            {
                _alarmLampTxt = value;
                OnPropertyChanged("AlarmLampTxt");
            }
        }

        /// <summary>
        /// Separate from the four numbered lamps, so hiding this one leaves their own values
        /// unchanged.
        /// </summary>
        public Visibility AlarmLampVisibility
        {
            get { return alarmLampVisibility; }
            set
            {
                alarmLampVisibility = value;
                OnPropertyChanged("AlarmLampVisibility");
            }
        }

        /// <summary>
        /// Only a reference: assigning a Thread here neither starts nor stops it, and the property
        /// starts null.
        /// </summary>
        private Thread _alarmThread;
        public Thread AlarmThread
        {
            get { return _alarmThread; }
            set
            {
                _alarmThread = value;
                OnPropertyChanged("AlarmThread");
            }
        }

        private string _btnDownloadPluginSoftware;
        public string BtnDownloadPluginSoftware
        {
            get { return _btnDownloadPluginSoftware; }
            set
            {
                _btnDownloadPluginSoftware = value;
                OnPropertyChanged("BtnDownloadPluginSoftware");
            }
        }

        /// <summary>
        /// Static, so one dictionary is shared by every instance of this view model, and as a
        /// static auto-property it raises no change notice. It has no initializer, so it is null
        /// until some code assigns it. Keys are strings; Add with an existing key throws
        /// ArgumentException, while indexer assignment replaces the entry.
        /// </summary>
        public static Dictionary<string, CameraAlarmProcess> CameraAlarmProcess { get; set; }

        /// <summary>
        /// Whole numbers that start at 0. With CurGridWidth they give the grid size that the
        /// VMDArea helpers at the end of the class rely on.
        /// </summary>
        private int _curGridHeight;
        public int CurGridHeight
        {
            get { return _curGridHeight; }
            set
            {
                _curGridHeight = value;
                OnPropertyChanged("CurGridHeight");
            }
        }

        private int _curGridWidth;
        public int CurGridWidth
        {
            get { return _curGridWidth; }
            set
            {
                _curGridWidth = value;
                OnPropertyChanged("CurGridWidth");
            }
        }

        /// <summary>
        /// Replacing the dictionary raises a notice, but Dictionary raises no collection-change
        /// events. An Add or Remove on the current instance is therefore not seen by a bound list
        /// until a new dictionary is assigned to the property. The same holds for the notify and
        /// schedule lists below.
        /// </summary>
        private Dictionary<int, string> _deleteAreaListSource;
        public Dictionary<int, string> DeleteAreaListSource
        {
            get { return _deleteAreaListSource; }
            set
            {
                _deleteAreaListSource = value;
                OnPropertyChanged("DeleteAreaListSource");
            }
        }

        private Dictionary<int, string> _deleteNotifyListSource;
        public Dictionary<int, string> DeleteNotifyListSource
        {
            get { return _deleteNotifyListSource; }
            set
            {
                _deleteNotifyListSource = value;
                OnPropertyChanged("DeleteNotifyListSource");
            }
        }

        private Dictionary<int, string> _deleteScheduleListSource;
        public Dictionary<int, string> DeleteScheduleListSource
        {
            get { return _deleteScheduleListSource; }
            set
            {
                _deleteScheduleListSource = value;
                OnPropertyChanged("DeleteScheduleListSource");
            }
        }

        public Visibility DepthSettingDrawCanvasVisibility
        {
            get { return depthSettingDrawCanvasVisibility; }
            set
            {
                depthSettingDrawCanvasVisibility = value;
                OnPropertyChanged("DepthSettingDrawCanvasVisibility");
            }
        }

        private string _dispCameraInfo;
        public string DispCameraInfo
        {
            get { return _dispCameraInfo; }
            set
            {
                _dispCameraInfo = value;
                OnPropertyChanged("DispCameraInfo");
            }
        }

        /// <summary>
        /// The property name drops the "AI_" prefix of its type, so bindings must use the property
        /// name as written here.
        /// </summary>
        private AI_FaceBestShotGuidanceWindowViewModel _faceBestShotGuidanceWindowViewModel;
        public AI_FaceBestShotGuidanceWindowViewModel FaceBestShotGuidanceWindowViewModel
        {
            get { return _faceBestShotGuidanceWindowViewModel; }
            set
            {
                _faceBestShotGuidanceWindowViewModel = value;
                OnPropertyChanged("FaceBestShotGuidanceWindowViewModel");
            }
        }

        public Visibility FaceVehicleHumanViewVisible
        {
            get { return faceVehicleHumanViewVisible; }
            set
            {
                faceVehicleHumanViewVisible = value;
                OnPropertyChanged("FaceVehicleHumanViewVisible");
            }
        }

        public Visibility FaceViewVisible
        {
            get { return faceViewVisible; }
            set
            {
                faceViewVisible = value;
                OnPropertyChanged("FaceViewVisible");
            }
        }

        private string _gridTitleLabel;
        public string GridTitleLabel
        {
            get { return _gridTitleLabel; }
            set
            {
                _gridTitleLabel = value;
                OnPropertyChanged("GridTitleLabel");
            }
        }

        private Visibility _gridToggleButtonVisibility;
        public Visibility GridToggleButtonVisibility
        {
            get { return _gridToggleButtonVisibility; }
            set
            {
                _gridToggleButtonVisibility = value;
                OnPropertyChanged("GridToggleButtonVisibility");
            }
        }

        /// <summary>
        /// One resolution integer per format (H264, JPEG, MPEG4), each starting at 0 and set
        /// independently; nothing here checks their range.
        /// </summary>
        private int _h264Resolution;
        public int H264Resolution
        {
            get { return _h264Resolution; }
            set
            {
                _h264Resolution = value;
                OnPropertyChanged("H264Resolution");
            }
        }

        public Visibility HeatmapInformationVisible
        {
            get { return heatmapInformationVisible; }
            set
            {
                heatmapInformationVisible = value;
                OnPropertyChanged("HeatmapInformationVisible");
            }
        }

        /// <summary>
        /// Stored as a double with no range check; 0.0 until assigned, like WidthRatio.
        /// </summary>
        public double HeightRatio
        {
            get { return heightRatio; }
            set
            {
                heightRatio = value;
                OnPropertyChanged("HeightRatio");
            }
        }

        private HostCertificationPageViewModel _hostCertificationPageViewModel;
        public HostCertificationPageViewModel HostCertificationPageViewModel
        {
            get { return _hostCertificationPageViewModel; }
            set
            {
                _hostCertificationPageViewModel = value;
                OnPropertyChanged("HostCertificationPageViewModel");
            }
        }

        public Visibility InfoSet360DegreeViewVisible
        {
            get { return infoSet360DegreeViewVisible; }
            set
            {
                infoSet360DegreeViewVisible = value;
                OnPropertyChanged("InfoSet360DegreeViewVisible");
            }
        }

        /// <summary>
        /// InfoSetViewVisible and InfoSet360DegreeViewVisible are separate, so showing one view
        /// does not hide the other; a caller switching between them sets both.
        /// </summary>
        public Visibility InfoSetViewVisible
        {
            get { return infoSetViewVisible; }
            set
            {
                infoSetViewVisible = value;
                OnPropertyChanged("InfoSetViewVisible");
            }
        }

        private Visibility _infoSetViewVisibleButton;
        public Visibility InfoSetViewVisibleButton
        {
            get { return _infoSetViewVisibleButton; }
            set
            {
                _infoSetViewVisibleButton = value;
                OnPropertyChanged("InfoSetViewVisibleButton");
            }
        }

        private string _infoglance;
        public string Infoglance
        {
            get { return _infoglance; }
            set
            {
                _infoglance = value;
                OnPropertyChanged("Infoglance");
            }
        }

        /// <summary>
        /// Names such as this one and IsFoucsed are spelt as declared; bindings must use the same
        /// spelling or they match no property.
        /// </summary>
        private bool _initDefalutSelectedItemFlag;
        public bool InitDefalutSelectedItemFlag
        {
            get { return _initDefalutSelectedItemFlag; }
            set
            {
                _initDefalutSelectedItemFlag = value;
                OnPropertyChanged("InitDefalutSelectedItemFlag");
            }
        }

        /// <summary>
        /// Plain int with no range check; starts at 0.
        /// </summary>
        private int _internetMode;
        public int InternetMode
        {
            get { return _internetMode; }
            set
            {
                _internetMode = value;
                OnPropertyChanged("InternetMode");
            }
        }

        /// <summary>
        /// Starts false; setting it only stores the value and notifies, without acting on it.
        /// </summary>
        private bool _isCallExitProcess;
        public bool IsCallExitProcess
        {
            get { return _isCallExitProcess; }
            set
            {
                _isCallExitProcess = value;
                OnPropertyChanged("IsCallExitProcess");
            }
        }

        private bool _isDepthUse;
        public bool IsDepthUse
        {
            get { return _isDepthUse; }
            set
            {
                _isDepthUse = value;
                OnPropertyChanged("IsDepthUse");
            }
        }

        public bool IsExpendOpenEnabled
        {
            get { return isExpendOpenEnabled; }
            set
            {
                isExpendOpenEnabled = value;
                OnPropertyChanged("IsExpendOpenEnabled");
            }
        }

        private bool _isFoucsed;
        public bool IsFoucsed
        {
            get { return _isFoucsed; }
            set
            {
                _isFoucsed = value;
                OnPropertyChanged("IsFoucsed");
            }
        }

        private int _jPEGResolution;
        public int JPEGResolution
        {
            get { return _jPEGResolution; }
            set
            {
                _jPEGResolution = value;
                OnPropertyChanged("JPEGResolution");
            }
        }

        public Visibility LineCountInfoSetViewVisible
        {
            get { return lineCountInfoSetViewVisible; }
            set
            {
                lineCountInfoSetViewVisible = value;
                OnPropertyChanged("LineCountInfoSetViewVisible");
            }
        }

        private int _liveControlHeight;
        public int LiveControlHeight
        {
            get { return _liveControlHeight; }
            set
            {
                _liveControlHeight = value;
                OnPropertyChanged("LiveControlHeight");
            }
        }

        /// <summary>
        /// Public field behind LiveControlModel. Writing it directly skips the change notice, so
        /// bound views keep the previous control until the property is assigned.
        /// </summary>
        public LiveControl liveControlModel;
        public LiveControl LiveControlModel
        {
            get { return liveControlModel; }
            set
            {
                liveControlModel = value;
                OnPropertyChanged("LiveControlModel");
            }
        }

        private int _liveControlWidth;
        public int LiveControlWidth
        {
            get { return _liveControlWidth; }
            set
            {
                _liveControlWidth = value;
                OnPropertyChanged("LiveControlWidth");
            }
        }

        /// <summary>
        /// Nullable: null means no entry is chosen. Assigning null still runs the setter in full,
        /// including the SetSelectedLiveResolution call below.
        /// </summary>
        private KeyValuePair<int, string>? _liveResolution;
        public KeyValuePair<int, string>? LiveResolution
        {
            get { return _liveResolution; }
            set
            {
                _liveResolution = value;
                // Notifying before SetSelectedLiveResolution means bindings already see the new
                // value when that call runs. If the call throws, the field and the notice have
                // already been updated.
                OnPropertyChanged("LiveResolution");
                // A choice in the stream or resolution box takes the live view to it.
                SetSelectedLiveResolution();
            }
        }

        /// <summary>
        /// Unlike LiveResolution, setting the index only stores and notifies; it does not call
        /// SetSelectedLiveResolution.
        /// </summary>
        private int _liveResolutionIndex;
        public int LiveResolutionIndex
        {
            get { return _liveResolutionIndex; }
            set
            {
                _liveResolutionIndex = value;
                OnPropertyChanged("LiveResolutionIndex");
            }
        }

        /// <summary>
        /// Public field behind LiveStream. A direct write skips both the change notice and
        /// SetSelectedLiveResolution, so only assignments through the property re-apply the live
        /// selection.
        /// </summary>
        public KeyValuePair<int, string>? liveStream;
        public KeyValuePair<int, string>? LiveStream
        {
            get { return liveStream; }
            set
            {
                liveStream = value;
                OnPropertyChanged("LiveStream");
                // Same call as in LiveResolution, so changing either the stream or the resolution
                // runs the same selection step. With no equality check, re-assigning the current
                // stream runs it again.
                SetSelectedLiveResolution();
            }
        }

        private int _liveStreamIndex;
        /// <summary>
        /// Like LiveResolutionIndex, this index only stores and notifies and does not trigger
        /// SetSelectedLiveResolution.
        /// </summary>
        public int LiveStreamIndex
        {
            get { return _liveStreamIndex; }
            set
            {
                _liveStreamIndex = value;
                OnPropertyChanged("LiveStreamIndex");
            }
        }

        /// <summary>
        /// Entries are int-to-string pairs, the same shape LiveStream and LiveResolution hold, so a
        /// chosen entry can be stored in them as is. Changes inside this dictionary are not
        /// announced; assign a new dictionary to refresh a bound list.
        /// </summary>
        private Dictionary<int, string> _liveStreamItemSource;
        public Dictionary<int, string> LiveStreamItemSource
        {
            get { return _liveStreamItemSource; }
            set
            {
                _liveStreamItemSource = value;
                OnPropertyChanged("LiveStreamItemSource");
            }
        }

        private int _mPEG4Resolution;
        public int MPEG4Resolution
        {
            get { return _mPEG4Resolution; }
            set
            {
                _mPEG4Resolution = value;
                OnPropertyChanged("MPEG4Resolution");
            }
        }

        /// <summary>
        /// Null until assigned; stored exactly as given, with no format check.
        /// </summary>
        private string _macAddress;
        public string MacAddress
        {
            get { return _macAddress; }
            set
            {
                _macAddress = value;
                OnPropertyChanged("MacAddress");
            }
        }

        public Visibility MaskAreaSettingInformationVisible
        {
            get { return maskAreaSettingInformationVisible; }
            set
            {
                maskAreaSettingInformationVisible = value;
                OnPropertyChanged("MaskAreaSettingInformationVisible");
            }
        }

        public Visibility MaskAreaSettingViewVisible
        {
            get { return maskAreaSettingViewVisible; }
            set
            {
                maskAreaSettingViewVisible = value;
                OnPropertyChanged("MaskAreaSettingViewVisible");
            }
        }

        private bool _menuIsClose;
        public bool MenuIsClose
        {
            get { return _menuIsClose; }
            set
            {
                _menuIsClose = value;
                OnPropertyChanged("MenuIsClose");
            }
        }

        public Visibility MotionAlarmVisibility
        {
            get { return motionAlarmVisibility; }
            set
            {
                motionAlarmVisibility = value;
                OnPropertyChanged("MotionAlarmVisibility");
            }
        }

        /// <summary>
        /// Plain int, 0 until assigned, with no range check.
        /// </summary>
        private int _multicastAutoConf;
        public int MulticastAutoConf
        {
            get { return _multicastAutoConf; }
            set
            {
                _multicastAutoConf = value;
                OnPropertyChanged("MulticastAutoConf");
            }
        }

        public Visibility OccupancyDetection360DegreeVisible
        {
            get { return occupancyDetection360DegreeVisible; }
            set
            {
                occupancyDetection360DegreeVisible = value;
                OnPropertyChanged("OccupancyDetection360DegreeVisible");
            }
        }

        /// <summary>
        /// Independent of OccupancyDetection360DegreeVisible above; each starts Visible by default.
        /// </summary>
        public Visibility OccupancyDetectionVisible
        {
            get { return occupancyDetectionVisible; }
            set
            {
                occupancyDetectionVisible = value;
                OnPropertyChanged("OccupancyDetectionVisible");
            }
        }

        /// <summary>
        /// The field name has no underscore, unlike its neighbours, but the property follows the
        /// same store-then-notify shape.
        /// </summary>
        private PictureQualityAdjustmentPageViewModel pictureQualityAdjustmentPageViewModel;
        public PictureQualityAdjustmentPageViewModel PictureQualityAdjustmentPageViewModel
        {
            get { return pictureQualityAdjustmentPageViewModel; }
            set
            {
                pictureQualityAdjustmentPageViewModel = value;
                OnPropertyChanged("PictureQualityAdjustmentPageViewModel");
            }
        }

        private string _pitRateTitleLabel;
        public string PitRateTitleLabel
        {
            get { return _pitRateTitleLabel; }
            set
            {
                _pitRateTitleLabel = value;
                OnPropertyChanged("PitRateTitleLabel");
            }
        }

        private PrivacyPageViewModel _privacyPageViewModel;
        public PrivacyPageViewModel PrivacyPageViewModel
        {
            get { return _privacyPageViewModel; }
            set
            {
                _privacyPageViewModel = value;
                OnPropertyChanged("PrivacyPageViewModel");
            }
        }

        /// <summary>
        /// Each PsApi control index is a plain int starting at 0, so index 0 holds until a value is
        /// assigned. Nothing here checks an index against a list's length.
        /// </summary>
        private int _psApiAIOccupancyDetection360DegreeControlIndex;
        public int PsApiAIOccupancyDetection360DegreeControlIndex
        {
            get { return _psApiAIOccupancyDetection360DegreeControlIndex; }
            set
            {
                _psApiAIOccupancyDetection360DegreeControlIndex = value;
                OnPropertyChanged("PsApiAIOccupancyDetection360DegreeControlIndex");
            }
        }

        private int _psApiAIOccupancyDetectionControlIndex;
        public int PsApiAIOccupancyDetectionControlIndex
        {
            get { return _psApiAIOccupancyDetectionControlIndex; }
            set
            {
                _psApiAIOccupancyDetectionControlIndex = value;
                OnPropertyChanged("PsApiAIOccupancyDetectionControlIndex");
            }
        }

        private int _psApiAiVmd360DegreeControlIndex;
        public int PsApiAiVmd360DegreeControlIndex
        {
            get { return _psApiAiVmd360DegreeControlIndex; }
            set
            {
                _psApiAiVmd360DegreeControlIndex = value;
                OnPropertyChanged("PsApiAiVmd360DegreeControlIndex");
            }
        }

        private int _psApiControlIndex;
        public int PsApiControlIndex
        {
            get { return _psApiControlIndex; }
            set
            {
                _psApiControlIndex = value;
                OnPropertyChanged("PsApiControlIndex");
            }
        }

        private int _psApiFaceVehicleHumanControlIndex;
        public int PsApiFaceVehicleHumanControlIndex
        {
            get { return _psApiFaceVehicleHumanControlIndex; }
            set
            {
                _psApiFaceVehicleHumanControlIndex = value;
                OnPropertyChanged("PsApiFaceVehicleHumanControlIndex");
            }
        }

        /// <summary>
        /// Wraps a field declared without an underscore and follows the same store-then-notify
        /// shape as the other index properties.
        /// </summary>
        public int PsApiLineCountControlIndex
        {
            get { return psApiLineCountControlIndex; }
            set
            {
                psApiLineCountControlIndex = value;
                OnPropertyChanged("PsApiLineCountControlIndex");
            }
        }

        private int _psApiVmdControlIndex;
        public int PsApiVmdControlIndex
        {
            get { return _psApiVmdControlIndex; }
            set
            {
                _psApiVmdControlIndex = value;
                OnPropertyChanged("PsApiVmdControlIndex");
            }
        }

        /// <summary>
        /// Same shape as LiveStreamItemSource; changes made inside the dictionary are not
        /// announced, only replacement of the whole dictionary.
        /// </summary>
        private Dictionary<int, string> _resolutionItemSource;
        public Dictionary<int, string> ResolutionItemSource
        {
            get { return _resolutionItemSource; }
            set
            {
                _resolutionItemSource = value;
                OnPropertyChanged("ResolutionItemSource");
            }
        }

        private SdMemoryCardViewModel _sdMemoryCardViewModel;
        public SdMemoryCardViewModel SdMemoryCardViewModel
        {
            get { return _sdMemoryCardViewModel; }
            set
            {
                _sdMemoryCardViewModel = value;
                OnPropertyChanged("SdMemoryCardViewModel");
            }
        }

        /// <summary>
        /// Null until assigned; the setter notifies on every write, so a text box bound to it
        /// raises a notice for each assignment.
        /// </summary>
        private string _searchInputTxt;
        public string SearchInputTxt
        {
            get { return _searchInputTxt; }
            set
            {
                _searchInputTxt = value;
                OnPropertyChanged("SearchInputTxt");
            }
        }

        private string _settingBtnLabel;
        public string SettingBtnLabel
        {
            get { return _settingBtnLabel; }
            set
            {
                _settingBtnLabel = value;
                OnPropertyChanged("SettingBtnLabel");
            }
        }

        public Visibility SettingBtnVisibility
        {
            get { return settingBtnVisibility; }
            set
            {
                settingBtnVisibility = value;
                OnPropertyChanged("SettingBtnVisibility");
            }
        }

        private bool _settingButtonEnable;
        public bool SettingButtonEnable
        {
            get { return _settingButtonEnable; }
            set
            {
                _settingButtonEnable = value;
                OnPropertyChanged("SettingButtonEnable");
            }
        }

        /// <summary>
        /// Width and height are separate doubles starting at 0.0; setting one leaves the other as
        /// it was.
        /// </summary>
        public double SettingButtonHeight
        {
            get { return settingButtonHeight; }
            set
            {
                settingButtonHeight = value;
                OnPropertyChanged("SettingButtonHeight");
            }
        }

        public double SettingButtonWidth
        {
            get { return settingButtonWidth; }
            set
            {
                settingButtonWidth = value;
                OnPropertyChanged("SettingButtonWidth");
            }
        }

        /// <summary>
        /// Starts Visible, the default for Visibility, until a setter assigns Hidden or Collapsed.
        /// </summary>
        private Visibility _settingPageVisibity;
        public Visibility SettingPageVisibity
        {
            get { return _settingPageVisibity; }
            set
            {
                _settingPageVisibity = value;
                OnPropertyChanged("SettingPageVisibity");
            }
        }

        private string _showGridTipMsgText;
        public string ShowGridTipMsgText
        {
            get { return _showGridTipMsgText; }
            set
            {
                _showGridTipMsgText = value;
                OnPropertyChanged("ShowGridTipMsgText");
            }
        }

        private string _showPitRateTipMsgText;
        public string ShowPitRateTipMsgText
        {
            get { return _showPitRateTipMsgText; }
            set
            {
                _showPitRateTipMsgText = value;
                OnPropertyChanged("ShowPitRateTipMsgText");
            }
        }

        /// <summary>
        /// Plain int starting at 0; StreamEnum below names 0 to 4, but nothing here ties this
        /// property to it.
        /// </summary>
        private int _streamFormat;
        public int StreamFormat
        {
            get { return _streamFormat; }
            set
            {
                _streamFormat = value;
                OnPropertyChanged("StreamFormat");
            }
        }

        private StreamJPEGPageViewModel _streamJPEGPageViewModel;
        public StreamJPEGPageViewModel StreamJPEGPageViewModel
        {
            get { return _streamJPEGPageViewModel; }
            set
            {
                _streamJPEGPageViewModel = value;
                OnPropertyChanged("StreamJPEGPageViewModel");
            }
        }

        /// <summary>
        /// Public field behind StreamNumber; direct writes raise no change notice.
        /// </summary>
        public int streamNumber;
        public int StreamNumber
        {
            get { return streamNumber; }
            set
            {
                streamNumber = value;
                OnPropertyChanged("StreamNumber");
            }
        }

        private ThumbnailCtrlViewModel _thumbnailCtrlViewModel;
        public ThumbnailCtrlViewModel ThumbnailCtrlViewModel
        {
            get { return _thumbnailCtrlViewModel; }
            set
            {
                _thumbnailCtrlViewModel = value;
                OnPropertyChanged("ThumbnailCtrlViewModel");
            }
        }

        public Visibility ThumbnailListViewVisible
        {
            get { return thumbnailListViewVisible; }
            set
            {
                thumbnailListViewVisible = value;
                OnPropertyChanged("ThumbnailListViewVisible");
            }
        }

        private string _tipMsgText;
        public string TipMsgText
        {
            get { return _tipMsgText; }
            set
            {
                _tipMsgText = value;
                OnPropertyChanged("TipMsgText");
            }
        }

        private string _updateInfo;
        public string UpdateInfo
        {
            get { return _updateInfo; }
            set
            {
                _updateInfo = value;
                OnPropertyChanged("UpdateInfo");
            }
        }

        /// <summary>
        /// UpdateRetFalse and UpdateRetTrue are independent and both start Visible, so both show
        /// until at least one is set. A caller wanting only one shown sets both.
        /// </summary>
        private Visibility _updateRetFalse;
        public Visibility UpdateRetFalse
        {
            get { return _updateRetFalse; }
            set
            {
                _updateRetFalse = value;
                OnPropertyChanged("UpdateRetFalse");
            }
        }

        private Visibility _updateRetTrue;
        public Visibility UpdateRetTrue
        {
            get { return _updateRetTrue; }
            set
            {
                _updateRetTrue = value;
                OnPropertyChanged("UpdateRetTrue");
            }
        }

        private Visibility _updateVisible;
        public Visibility UpdateVisible
        {
            get { return _updateVisible; }
            set
            {
                _updateVisible = value;
                OnPropertyChanged("UpdateVisible");
            }
        }

        /// <summary>
        /// Plain int starting at 0, with no range check.
        /// </summary>
        public int UpperGridSquaresRow
        {
            get { return upperGridSquaresRow; }
            set
            {
                upperGridSquaresRow = value;
                OnPropertyChanged("UpperGridSquaresRow");
            }
        }

        private UserAuthenticationPageViewModel _userAuthenticationPageViewModel;
        public UserAuthenticationPageViewModel UserAuthenticationPageViewModel
        {
            get { return _userAuthenticationPageViewModel; }
            set
            {
                _userAuthenticationPageViewModel = value;
                OnPropertyChanged("UserAuthenticationPageViewModel");
            }
        }

        private Visibility _visibilityBorder;
        public Visibility VisibilityBorder
        {
            get { return _visibilityBorder; }
            set
            {
                _visibilityBorder = value;
                OnPropertyChanged("VisibilityBorder");
            }
        }

        public Visibility VmdViewVisibity
        {
            get { return vmdViewVisibity; }
            set
            {
                vmdViewVisibity = value;
                OnPropertyChanged("VmdViewVisibity");
            }
        }

        public double WidthRatio
        {
            get { return widthRatio; }
            set
            {
                widthRatio = value;
                OnPropertyChanged("WidthRatio");
            }
        }

        /// <summary>
        /// The property has the same name as its type. By C#'s rule for a member named like its
        /// type, WindowState.Maximized inside the class still resolves to the enum member. The
        /// value starts at WindowState.Normal, which is the enum's default.
        /// </summary>
        private WindowState _windowState;
        public WindowState WindowState
        {
            get { return _windowState; }
            set
            {
                _windowState = value;
                OnPropertyChanged("WindowState");
            }
        }

        public Visibility ZoomOrExZoomVisibility
        {
            get { return zoomOrExZoomVisibility; }
            set
            {
                zoomOrExZoomVisibility = value;
                OnPropertyChanged("ZoomOrExZoomVisibility");
            }
        }

        /// <summary>
        /// Backing field of AI_CommonSetPageViewModel at the end of the class. That wrapper, like
        /// the ones for aI_LineCountPageViewModel and aI_VMD360DegreeViewModel, raises no change
        /// notice.
        /// </summary>
        private AI_CommonSetPageViewModel aI_CommonSetPageViewModel;

        private AI_LineCountPageViewModel aI_LineCountPageViewModel;

        private AI_MaskNonWearDetectionPageViewModel aI_MaskNonWearDetectionPageViewModel;

        private AI_VMD360DegreeViewModel aI_VMD360DegreeViewModel;

        /// <summary>
        /// Thickness is a struct whose default is zero on all four sides, so each margin field
        /// starts at zero until assigned.
        /// </summary>
        private Thickness cameraInfoCard_Margin;

        private string cmbText;

        private ICollectionView collectionView;

        private bool couldClearCustomBorder;

        /// <summary>
        /// Null until assigned.
        /// </summary>
        private XmlLanguage dateTimeLanguage;

        private bool deleteBtnIsEnabled;

        /// <summary>
        /// Nullable pair with the same shape as the delete list entries; null means nothing is
        /// selected.
        /// </summary>
        private KeyValuePair<int, string>? deleteListSelectedItem;

        /// <summary>
        /// Keyed by string, so each key holds one System.Windows.Point with double coordinates.
        /// Indexer assignment overwrites a key, and Add with an existing key throws. The same
        /// applies to drawSecondLines and linesDic.
        /// </summary>
        private Dictionary<string, Point> drawFristLines;

        private Dictionary<string, Point> drawSecondLines;

        private double enlargeThumbnailTitleRowHeight;

        /// <summary>
        /// These tip texts are null until assigned.
        /// </summary>
        private string garsavikSetAIVMDDetectionAreaTipMsgText;

        private string garsavikSetAIVMDDetectionMaskAreaTipMsgText;

        private string garsavikSetAIVMDLineTipMsgText;

        private string garsavikSetSelectionTipMsgText;

        private string garsavikSetSquareDct2TipMsgText;

        private string garsavikSetSquareDctArrowTipMsgText;

        private bool getLinesDic;

        private bool getSelectGridValue;

        /// <summary>
        /// Two separate flags, both false at start; setting one does not change the other.
        /// </summary>
        private bool isCloseProgressWindow;

        private bool isDropDownOpen;

        /// <summary>
        /// Each toggle flag has a matching text field beside it; the pairs are stored
        /// independently, so changing a flag does not update its text.
        /// </summary>
        private bool isGridToggleButtonChecked;

        private string isGridToggleButtonCheckedText;

        private bool isKbsToggleButtonChecked;

        private string isKbsToggleButtonCheckedText;

        private bool isMaskAreaDataUpdate;

        private bool isOpenProgressWindow;

        private bool isSelected;

        private Dictionary<string, Point> linesDic;

        /// <summary>
        /// Five numbered text fields, numbered 1 to 5 and independent of each other.
        /// </summary>
        private string listViewInfoIndex1Infoglance;

        private string listViewInfoIndex2Infoglance;

        private string listViewInfoIndex3Infoglance;

        private string listViewInfoIndex4Infoglance;

        private string listViewInfoIndex5Infoglance;

        /// <summary>
        /// Null until assigned, and invoking a null delegate throws NullReferenceException, so
        /// callers check it first. When invoked, it receives an EnlargeViewModelDicTypeT value and
        /// a view model of this class.
        /// </summary>
        public Action<EnlargeViewModelDicTypeT, EnlargeThumbnailViewModel> m_EnlargeThumbnailViewModelAction;

        /// <summary>
        /// Public, non-volatile bool that starts false.
        /// </summary>
        public bool m_IsExitThread;

        private bool m_IsRealCommandExecute;

        /// <summary>
        /// Nullable, so null, meaning no value, stays distinct from a resolution of 0.
        /// </summary>
        private int? m_JpegLiveResolution;

        private bool m_UpdatingExtAppInfo;

        /// <summary>
        /// Keyed by Type, so it holds at most one BaseViewModel per type. Adding a second entry for
        /// the same type throws, while indexer assignment replaces the first. Null until assigned.
        /// </summary>
        public Dictionary<Type, BaseViewModel> m_ViewModelDic;

        /// <summary>
        /// A DispatcherTimer raises Tick on its dispatcher's thread, so its handlers may touch
        /// bound properties directly. Null until assigned.
        /// </summary>
        public DispatcherTimer m_timer;

        private bool maskAreaChecked12X16;

        private Thickness menuCheckedCard_Margin;

        /// <summary>
        /// Doubles starting at 0.0 until assigned.
        /// </summary>
        private double menuColumnWidth;

        private double menuTreeWidth;

        private string progressWindowitle;

        /// <summary>
        /// Public ListBoxItem reference, null until assigned.
        /// </summary>
        public ListBoxItem psApiAIOccupancyDetection360DegreeControlItem;

        /// <summary>
        /// Unlike the other PsApi indexes, this one has no notifying property wrapping it here;
        /// writes are not announced to bindings.
        /// </summary>
        private int psApiMaskAreaControlIndex;

        public ListBoxItem psApiMaskAreaControlItem;

        /// <summary>
        /// removeFirstLine and removeSecondLine are separate flags, both false at start.
        /// </summary>
        private bool removeFirstLine;

        private bool removeSecondLine;

        private ScrollViewer searchComboBoxPopupScrollViewer;

        /// <summary>
        /// Starts at 0 and is independent of selectedMenuItem below; updating one does not update
        /// the other.
        /// </summary>
        private int selectedMenuIndex;

        public ElementsModel selectedMenuItem;

        private Thickness settingPage_Margin;

        private Thickness settingStatusCard_Margin;

        /// <summary>
        /// startLivePlay and stopLivePlay are separate flags, both false at start, and nothing here
        /// keeps them opposite.
        /// </summary>
        private bool startLivePlay;

        private bool stopLivePlay;

        private Thickness streamViewCard_Margin;

        /// <summary>
        /// Doubles starting at 0.0 until assigned.
        /// </summary>
        private double titleCardHeight1;

        private double titleCardHeight2;

        /// <summary>
        /// Wraps a private field but raises no change notice, so bindings to this property do not
        /// refresh when it is replaced. The same holds for the wrappers for
        /// AI_LineCountPageViewModel and AI_VMD360DegreeViewModel.
        /// </summary>
        public AI_CommonSetPageViewModel AI_CommonSetPageViewModel { get { return aI_CommonSetPageViewModel; } set { aI_CommonSetPageViewModel = value; } }
        /// <summary>
        /// These auto-properties hold the remaining page view models. Each is null until assigned,
        /// and none raises a change notice, so a view bound to one reads it only when the binding
        /// is first evaluated or refreshed by other means.
        /// </summary>
        public AI_HeatmapPageViewModel AI_HeatmapPageViewModel { get; set; }
        public AI_LineCountPageViewModel AI_LineCountPageViewModel { get { return aI_LineCountPageViewModel; } set { aI_LineCountPageViewModel = value; } }
        public AI_OccupancyDetectionPageViewModel AI_OccupancyDetectionPageViewModel { get; set; }
        public AI_VMD360DegreeViewModel AI_VMD360DegreeViewModel { get { return aI_VMD360DegreeViewModel; } set { aI_VMD360DegreeViewModel = value; } }
        public AI_VMDAreaPageViewModel AI_VMDAreaPageViewModel { get; set; }
        public AlarmPageViewModel AlarmPageViewModel { get; set; }
        public AlarmProtocolNotificationPageViewModel AlarmProtocolNotificationPageViewModel { get; set; }
        public AudioCorrectionPageViewModel AudioCorrectionPageViewModel { get; set; }
        public AudioPageViewModel AudioPageViewModel { get; set; }
        public BasicPageViewModel BasicPageViewModel { get; set; }
        public DDNSPageViewModel DDNSPageViewModel { get; set; }
        public DatePageViewModel DatePageViewModel { get; set; }
        public ExZoomOrFocusPageViewModel ExZoomOrFocusPageViewModel { get; set; }
        public HttpNotificationPageViewModel HttpNotificationPageViewModel { get; set; }
        public LensDistortionPageViewModel LensDistortionPageViewModel { get; set; }
        public MotionDetectionAreaPageViewModel MotionDetectionAreaPageViewModel { get; set; }
        public OverlayImageViewModel OverlayImageViewModel { get; set; }
        public PrivacyGuardPageViewModel PrivacyGuardPageViewModel { get; set; }
        public SMTPPageViewModel SMTPPageViewModel { get; set; }
        public SNMPPageViewModel SNMPPageViewModel { get; set; }
        public SceneChangeDetectionAreaPageViewModel SceneChangeDetectionAreaPageViewModel { get; set; }
        public SchedulePageViewModel SchedulePageViewModel { get; set; }
        public VIQSPageViewModel VIQSPageViewModel { get; set; }
        public ZoomOrFocusPageViewModel ZoomOrFocusPageViewModel { get; set; }

        /// <summary>
        /// Live stream choices (StreamFlagT values)
        /// </summary>
        public enum StreamEnum
        {
            /// <summary>
            /// The explicit numbers fix each member's value, so casting to int and back gives the
            /// same member; for example, (StreamEnum)2 is StreamH264_2. An int outside 0 to 4 still
            /// casts without error, to an unnamed value.
            /// </summary>
            StreamJpeg = 0,
            StreamH264_1 = 1,
            StreamH264_2 = 2,
            StreamH264_3 = 3,
            StreamH264_4 = 4,
        }

        /// <summary>
        /// Static, so one dictionary is shared by every instance of this view model. It has no
        /// initializer and is null until assigned; keys are ints.
        /// </summary>
        private static Dictionary<int, EnumAttribute> m_StreamFlagEnumAttributeDic;

        /// <summary>
        /// Thumbnail area X to live view (PsAPI) X. The drawing control's bounds are the grid's
        /// (CurGridWidth x CurGridHeight), so both views share one coordinate space.
        /// </summary>
        public int VMDAreaThumbToLiveX(int x)
        {
            // Returns its input, so x = 120 gives 120. There is no clamping, and a negative x or
            // one past CurGridWidth comes back as is.
            return x;
        }

        /// <summary>
        /// Thumbnail area Y to live view (PsAPI) Y (see VMDAreaThumbToLiveX)
        /// </summary>
        public int VMDAreaThumbToLiveY(int y)
        {
            // Identity like the X helper: y = 45 gives 45, with no clamping to CurGridHeight.
            return y;
        }
    }
}
