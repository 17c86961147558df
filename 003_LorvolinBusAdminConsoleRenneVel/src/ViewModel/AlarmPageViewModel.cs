/*
 * Backs an alarm settings page that shows, and switches on or off, several camera alarm sources:
 * the alarm terminals, video motion detection, a second detection area gated by ScdAreaStatus, and
 * audio detection. Each checkbox setter starts an async sender that shows a progress window on the
 * UI thread, builds a dictionary of CGI parameters and sends it on a worker thread with
 * HttpHelper.SendCgiCommand. After the send it reverts the checkbox if the response code is not
 * accepted, reloads camera data, reports the result and toggles IsAllModify. Per-switch init
 * flags, cleared in LoadedProcessByPage, keep the page's own initial checkbox assignments from
 * sending commands. The base class drives the page through the overrides for CGI lists, language,
 * commands, window size and camera data.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Converts;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class AlarmPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field for a localized text bound by the page; like the other label and tooltip
        /// properties here, it is filled by InitLanguageByPage and raises a change notification on
        /// every assignment.
        /// </summary>
        private string alarm_TerminalAlarmOn;
        public string Alarm_TerminalAlarmOn
        {
            get { return alarm_TerminalAlarmOn; }
            set
            {
                alarm_TerminalAlarmOn = value;
                OnPropertyChanged(nameof(Alarm_TerminalAlarmOn));
            }
        }

        private string alarm_TerminalAlarmOff;
        public string Alarm_TerminalAlarmOff
        {
            get { return alarm_TerminalAlarmOff; }
            set
            {
                alarm_TerminalAlarmOff = value;
                OnPropertyChanged(nameof(Alarm_TerminalAlarmOff));
            }
        }

        private string alarmTitleLabel;
        public string AlarmTitleLabel
        {
            get { return alarmTitleLabel; }
            set
            {
                alarmTitleLabel = value;
                OnPropertyChanged(nameof(AlarmTitleLabel));
            }
        }

        private string vmdLinkButtonSettingLabel;
        public string VmdLinkButtonSettingLabel
        {
            get { return vmdLinkButtonSettingLabel; }
            set
            {
                vmdLinkButtonSettingLabel = value;
                OnPropertyChanged(nameof(VmdLinkButtonSettingLabel));
            }
        }

        private string scdLinkButtonSettingLabel;
        public string ScdLinkButtonSettingLabel
        {
            get { return scdLinkButtonSettingLabel; }
            set
            {
                scdLinkButtonSettingLabel = value;
                OnPropertyChanged(nameof(ScdLinkButtonSettingLabel));
            }
        }

        private string terminalButtonSettingLabel;
        public string TerminalButtonSettingLabel
        {
            get { return terminalButtonSettingLabel; }
            set
            {
                terminalButtonSettingLabel = value;
                OnPropertyChanged(nameof(TerminalButtonSettingLabel));
            }
        }

        private string alarmVerbActionLabel;
        public string AlarmVerbActionLabel
        {
            get { return alarmVerbActionLabel; }
            set
            {
                alarmVerbActionLabel = value;
                OnPropertyChanged(nameof(AlarmVerbActionLabel));
            }
        }

        private string alarmSendMailLabel;
        public string AlarmSendMailLabel
        {
            get { return alarmSendMailLabel; }
            set
            {
                alarmSendMailLabel = value;
                OnPropertyChanged(nameof(AlarmSendMailLabel));
            }
        }

        private string alarmSaveImageForSdCardLabel;
        public string AlarmSaveImageForSdCardLabel
        {
            get { return alarmSaveImageForSdCardLabel; }
            set
            {
                alarmSaveImageForSdCardLabel = value;
                OnPropertyChanged(nameof(AlarmSaveImageForSdCardLabel));
            }
        }

        private string alarmAloneNoticeLabel;
        public string AlarmAloneNoticeLabel
        {
            get { return alarmAloneNoticeLabel; }
            set
            {
                alarmAloneNoticeLabel = value;
                OnPropertyChanged(nameof(AlarmAloneNoticeLabel));
            }
        }

        private string alarmHttpNoticeLabel;
        public string AlarmHttpNoticeLabel
        {
            get { return alarmHttpNoticeLabel; }
            set
            {
                alarmHttpNoticeLabel = value;
                OnPropertyChanged(nameof(AlarmHttpNoticeLabel));
            }
        }

        private string alarmSNMPSendMailLabel;
        public string AlarmSNMPSendMailLabel
        {
            get { return alarmSNMPSendMailLabel; }
            set
            {
                alarmSNMPSendMailLabel = value;
                OnPropertyChanged(nameof(AlarmSNMPSendMailLabel));
            }
        }

        /// <summary>
        /// Backing field for the alarm terminal switch, set by InitPageGridControl only when the
        /// camera reports I/O terminals.
        /// </summary>
        private bool alarmPostIsCheck;
        public bool AlarmPostIsCheck
        {
            get { return alarmPostIsCheck; }
            // This setter has no equality check or init flag, so every assignment calls
            // SendAlarmCommandProcess, which itself decides whether to send.
            set
            {
                alarmPostIsCheck = value;
                SendAlarmCommandProcess(value);
                OnPropertyChanged(nameof(AlarmPostIsCheck));
            }
        }

        private double columnWidthBetweenTwoCards;
        public double ColumnWidthBetweenTwoCards
        {
            get { return columnWidthBetweenTwoCards; }
            set
            {
                columnWidthBetweenTwoCards = value;
                OnPropertyChanged(nameof(ColumnWidthBetweenTwoCards));
            }
        }

        /// <summary>
        /// Sends a command only when at least one terminal is on in the cached camera data and the
        /// box was unchecked. In that case all three terminal parameters are set to the Atrmin_0
        /// value. Turning the box on sends nothing. During initialization the box is set to
        /// isPortOnOff(): when that is true, isCheck is true; when it is false, the first test
        /// fails. So the initial assignment never sends.
        /// </summary>
        private async void SendAlarmCommandProcess(bool isCheck)
        {
            if (isPortOnOff() && !isCheck)
            {
                // Dispatcher.Invoke runs the window creation synchronously on the UI thread before
                // the background send starts, so the progress window is open while the request
                // runs.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    var window = GetEnlargeThumbnailViewMode().EnlargeWindow;
                    ProgressWindowHelper.OpenProcessWindow(this, window, CommonFunc.GetLanguageStr((int)CommonStr.KEY_60560));
                });
                string httpCode = string.Empty;
                // The finally block closes the progress window even if the send throws.
                try
                {
                await Task.Run(() =>
                {
                    Dictionary<object, string> dicCgiList = new Dictionary<object, string>();
                    // One "all off" value taken from the Atrmin_0 enum attribute is reused for
                    // each of the three terminals.
                    string allSettingOffValue = CommonResource.GetEnumAttributeByField(AtrminT.Atrmin_0).Value;
                    dicCgiList.Add(CgiReqT.Trm_alarm, allSettingOffValue);
                    dicCgiList.Add(CgiReqT.Trm_alarm2, allSettingOffValue);
                    dicCgiList.Add(CgiReqT.Trm_alarm3, allSettingOffValue);
                    httpCode = HttpHelper.SendCgiCommand(GetMacAddress(), dicCgiList, "");
                });
                }
                finally
                {
                    ProgressWindowHelper.CloseProcessWindow();
                }
                // On a rejected code the box is set back to true. That re-runs the setter with
                // isCheck true, which sends nothing, so the revert does not loop.
                if (!HttpHelper.IsResponseCode(httpCode))
                {
                    AlarmPostIsCheck = !isCheck;
                }
                InitCameraInfo(this.EnlargeThumbnailViewModel.MacAddress, false);
                bool isshowDialog = true;
                string errMsg = GetErrorMsg(httpCode, ref isshowDialog);
                this.UpdateInfoAction(errMsg, isshowDialog);
                // IsAllModify is set to false and then to true, so it always passes through false
                // before ending true, even if it was already true.
                IsAllModify = false;
                IsAllModify = true;
            }
        }

        private string alarmPostTitleLabel;
        public string AlarmPostTitleLabel
        {
            get { return alarmPostTitleLabel; }
            set
            {
                alarmPostTitleLabel = value;
                OnPropertyChanged(nameof(AlarmPostTitleLabel));
            }
        }

        private string alarmOutputPostTitleLabel;
        public string AlarmOutputPostTitleLabel
        {
            get { return alarmOutputPostTitleLabel; }
            set
            {
                alarmOutputPostTitleLabel = value;
                OnPropertyChanged(nameof(AlarmOutputPostTitleLabel));
            }
        }

        private string alarmAuxNameTitleLabel;
        public string AlarmAuxNameTitleLabel
        {
            get { return alarmAuxNameTitleLabel; }
            set
            {
                alarmAuxNameTitleLabel = value;
                OnPropertyChanged(nameof(AlarmAuxNameTitleLabel));
            }
        }

        private bool alarmVMDIsCheck;
        /// <summary>
        /// The equality guard means only real changes reach SendAlarmVMDCommandProcess.
        /// </summary>
        public bool AlarmVMDIsCheck
        {
            get { return alarmVMDIsCheck; }
            set
            {
                if (this.alarmVMDIsCheck == value)
                {
                    return;
                }
                this.alarmVMDIsCheck = value;
                SendAlarmVMDCommandProcess(value);
                OnPropertyChanged(nameof(AlarmVMDIsCheck));
            }
        }

        /// <summary>
        /// Starts true so the first value change, made while the page fills itself from camera
        /// data, is swallowed instead of sent. LoadedProcessByPage clears it, and a failed send
        /// sets it again to swallow the revert.
        /// </summary>
        private bool isAlarmVMDInit = true;
        private async void SendAlarmVMDCommandProcess(bool isCheck)
        {
            // An init or not-yet-loaded call consumes the init flag and returns, so at most one
            // change is skipped this way after each time the flag is set.
            if (this.isAlarmVMDInit || !IsLoadedFlag())
            {
                this.isAlarmVMDInit = false;
                return;
            }
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                var window = GetEnlargeThumbnailViewMode().EnlargeWindow;
                ProgressWindowHelper.OpenProcessWindow(this, window, CommonFunc.GetLanguageStr((int)CommonStr.KEY_60560));
            });
            string httpCode = string.Empty;
            await Task.Run(() =>
            {
                Dictionary<object, string> dicCgiList = new Dictionary<object, string>();
                // Unchecking while any of the four motion areas is enabled disables all four. Any
                // other case, including checking, enables only area 1 and sends its rectangle.
                if (IsAlarmVMD() && !isCheck)
                {
                    dicCgiList.Add(CgiReqT.Vmd1Status, CommonResource.GetEnumAttributeByField(StateEnableT.disable).Value);
                    dicCgiList.Add(CgiReqT.Vmd2Status, CommonResource.GetEnumAttributeByField(StateEnableT.disable).Value);
                    dicCgiList.Add(CgiReqT.Vmd3Status, CommonResource.GetEnumAttributeByField(StateEnableT.disable).Value);
                    dicCgiList.Add(CgiReqT.Vmd4Status, CommonResource.GetEnumAttributeByField(StateEnableT.disable).Value);
                }
                else
                {
                    // SetPageAllPos runs before the AreaXMin, AreaYMin, AreaXMax and AreaYMax
                    // values are read below.
                    SetPageAllPos();
                    dicCgiList.Add(CgiReqT.Vmd1Status, CommonResource.GetEnumAttributeByField(StateEnableT.enable).Value);
                    double offsetValue = GetEnlargeThumbnailViewMode().GetPosOffsetModel().Offset;
                    // For a camera image rotated 90 or 270 degrees, the offset is added to both X
                    // coordinates only. For example, AreaXMin 100, AreaXMax 300 and offset 20 send
                    // X values of 120 and 320, with Y unchanged.
                    if (CameraInfo.Instance.IsImageRotate90And270(GetMacAddress()))
                    {
                        dicCgiList.Add(CgiReqT.Vmd1UpLeftX, Convert.ToString(this.AreaXMin + offsetValue));
                        dicCgiList.Add(CgiReqT.Vmd1UpLeftY, Convert.ToString(this.AreaYMin));
                        dicCgiList.Add(CgiReqT.Vmd1BottomRightX, Convert.ToString(this.AreaXMax + offsetValue));
                        dicCgiList.Add(CgiReqT.Vmd1BottomRightY, Convert.ToString(this.AreaYMax));
                    }
                    else
                    {
                        dicCgiList.Add(CgiReqT.Vmd1UpLeftX, Convert.ToString(this.AreaXMin));
                        dicCgiList.Add(CgiReqT.Vmd1UpLeftY, Convert.ToString(this.AreaYMin));
                        dicCgiList.Add(CgiReqT.Vmd1BottomRightX, Convert.ToString(this.AreaXMax));
                        dicCgiList.Add(CgiReqT.Vmd1BottomRightY, Convert.ToString(this.AreaYMax));
                    }
                }
                httpCode = HttpHelper.SendCgiCommand(GetMacAddress(), dicCgiList, "");
            });
            // Unlike the terminal and audio senders, there is no finally here, so the window is
            // closed only when the send completes normally.
            ProgressWindowHelper.CloseProcessWindow();
            // On a rejected code, isAlarmVMDInit is set before the checkbox is reverted. The
            // setter's nested call then hits the init check and returns without sending, and
            // clears the flag.
            if (!HttpHelper.IsResponseCode(httpCode))
            {
                this.isAlarmVMDInit = true;
                AlarmVMDIsCheck = !isCheck;
            }
            InitCameraInfo(this.EnlargeThumbnailViewModel.MacAddress, false);
            bool isshowDialog = true;
            string errMsg = GetErrorMsg(httpCode, ref isshowDialog);
            this.UpdateInfoAction(errMsg, isshowDialog);
            IsAllModify = false;
            IsAllModify = true;
        }

        private bool alarmSCDIsCheck;
        /// <summary>
        /// Same pattern as AlarmVMDIsCheck: only a real change reaches the sender.
        /// </summary>
        public bool AlarmSCDIsCheck
        {
            get { return alarmSCDIsCheck; }
            set
            {
                if(this.alarmSCDIsCheck == value)
                {
                    return;
                }
                this.alarmSCDIsCheck = value;
                SendAlarmSCDCommandProcess(value);
                OnPropertyChanged(nameof(AlarmSCDIsCheck));
            }
        }

        /// <summary>
        /// Same role as isAlarmVMDInit, for the detection area switch.
        /// </summary>
        private bool isAlarmSCDInit = true;
        private async void SendAlarmSCDCommandProcess(bool isCheck)
        {
            if (this.isAlarmSCDInit || !IsLoadedFlag())
            {
                this.isAlarmSCDInit = false;
                return;
            }
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                var window = GetEnlargeThumbnailViewMode().EnlargeWindow;
                ProgressWindowHelper.OpenProcessWindow(this, window, CommonFunc.GetLanguageStr((int)CommonStr.KEY_60560));
            });
            string httpCode = string.Empty;
            await Task.Run(() =>
            {
                Dictionary<object, string> dicCgiList = new Dictionary<object, string>();
                // Disabling sends only ScdAreaStatus as "0". Enabling sends the rectangle corners
                // first and then the status "1", after SetPageAllPos has run.
                if (IsAlarmSCD() && !isCheck)
                {
                    dicCgiList.Add(CgiReqT.ScdAreaStatus, Convert.ToString(0));
                }
                else
                {
                    SetPageAllPos();
                    double offsetValue = GetEnlargeThumbnailViewMode().GetPosOffsetModel().Offset;
                    // On a 90 or 270 degree rotation, the position offset shifts both X corners of
                    // the area, as it does for motion detection.
                    if (CameraInfo.Instance.IsImageRotate90And270(GetMacAddress()))
                    {
                        dicCgiList.Add(CgiReqT.ScdUpLeftX, Convert.ToString(this.AreaXMin + offsetValue));
                        dicCgiList.Add(CgiReqT.ScdUpLeftY, Convert.ToString(this.AreaYMin));
                        dicCgiList.Add(CgiReqT.ScdBottomRightX, Convert.ToString(this.AreaXMax + offsetValue));
                        dicCgiList.Add(CgiReqT.ScdBottomRightY, Convert.ToString(this.AreaYMax));
                    }
                    else
                    {
                        dicCgiList.Add(CgiReqT.ScdUpLeftX, Convert.ToString(this.AreaXMin));
                        dicCgiList.Add(CgiReqT.ScdUpLeftY, Convert.ToString(this.AreaYMin));
                        dicCgiList.Add(CgiReqT.ScdBottomRightX, Convert.ToString(this.AreaXMax));
                        dicCgiList.Add(CgiReqT.ScdBottomRightY, Convert.ToString(this.AreaYMax));
                    }
                    dicCgiList.Add(CgiReqT.ScdAreaStatus, Convert.ToString(1));
                }
                httpCode = HttpHelper.SendCgiCommand(GetMacAddress(), dicCgiList, "");
            });
            ProgressWindowHelper.CloseProcessWindow();
            if (!HttpHelper.IsResponseCode(httpCode))
            {
                // The init flag is raised before the revert, so the nested setter call does not
                // send the opposite command.
                this.isAlarmSCDInit = true;
                AlarmSCDIsCheck = !isCheck;
            }
            InitCameraInfo(this.EnlargeThumbnailViewModel.MacAddress, false);
            bool isshowDialog = true;
            string errMsg = GetErrorMsg(httpCode, ref isshowDialog);
            this.UpdateInfoAction(errMsg, isshowDialog);
            IsAllModify = false;
            IsAllModify = true;
        }

        private bool alarmAudioIsChecked;
        /// <summary>
        /// Audio detection switch. Only real changes reach SendAudioCommandProcess.
        /// </summary>
        public bool AlarmAudioIsChecked
        {
            get { return alarmAudioIsChecked; }
            set
            {
                if (this.alarmAudioIsChecked == value)
                {
                    return;
                }
                this.alarmAudioIsChecked = value;
                SendAudioCommandProcess(value);
                OnPropertyChanged(nameof(AlarmAudioIsChecked));
            }
        }

        /// <summary>
        /// Same role as the other init flags, for audio detection.
        /// </summary>
        private bool isAlarmAudioInit = true;
        private async void SendAudioCommandProcess(bool isCheck)
        {
            if (this.isAlarmAudioInit || !IsLoadedFlag())
            {
                this.isAlarmAudioInit = false;
                return;
            }
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                var window = GetEnlargeThumbnailViewMode().EnlargeWindow;
                ProgressWindowHelper.OpenProcessWindow(this, window, CommonFunc.GetLanguageStr((int)CommonStr.KEY_60560));
            });
            string httpCode = string.Empty;
            try
            {
            await Task.Run(() =>
            {
                Dictionary<object, string> dicCgiList = new Dictionary<object, string>();
                // Unchecking while detection is on sends only the Off value for audio_detection.
                // Otherwise detection and all five sound categories are set to On.
                if (AudioIsOn() && !isCheck)
                {
                    dicCgiList.Add(CgiReqT.audio_detection, CommonResource.GetEnumAttributeByField(EnableT.Off).Value);
                }
                else
                {
                    string on = CommonResource.GetEnumAttributeByField(EnableT.On).Value;
                    dicCgiList.Add(CgiReqT.audio_detection, CommonResource.GetEnumAttributeByField(EnableT.On).Value);
                    dicCgiList.Add(CgiReqT.audio_gunshot, on);
                    dicCgiList.Add(CgiReqT.audio_yell, on);
                    dicCgiList.Add(CgiReqT.audio_vehicleHorn, on);
                    dicCgiList.Add(CgiReqT.audio_glassBreak, on);
                    dicCgiList.Add(CgiReqT.audio_other, on);
                }
                httpCode = HttpHelper.SendCgiCommand(GetMacAddress(), dicCgiList, "");
            });
            }
            finally
            {
                ProgressWindowHelper.CloseProcessWindow();
            }
            if (!HttpHelper.IsResponseCode(httpCode))
            {
                // The flag is raised first so that reverting the checkbox does not trigger another
                // send.
                this.isAlarmAudioInit = true;
                AlarmAudioIsChecked = !isCheck;
            }
            InitCameraInfo(this.EnlargeThumbnailViewModel.MacAddress, false);
            bool isshowDialog = true;
            string errMsg = GetErrorMsg(httpCode, ref isshowDialog);
            this.UpdateInfoAction(errMsg, isshowDialog);
            IsAllModify = false;
            IsAllModify = true;
        }

        /// <summary>
        /// Nullable selection of an (int, string) pair. The setter only stores it and notifies.
        /// </summary>
        private KeyValuePair<int, string>? alarmDetectionOutputSelectItem;
        public KeyValuePair<int, string>? AlarmDetectionOutputSelectItem
        {
            get { return alarmDetectionOutputSelectItem; }
            set
            {
                alarmDetectionOutputSelectItem = value;
                OnPropertyChanged(nameof(AlarmDetectionOutputSelectItem));
            }
        }

        private string alarmTerminalToolTip;
        public string AlarmTerminalToolTip
        {
            get { return alarmTerminalToolTip; }
            set
            {
                alarmTerminalToolTip = value;
                OnPropertyChanged(nameof(AlarmTerminalToolTip));
            }
        }

        private string alarmVMDToolTip;
        public string AlarmVMDToolTip
        {
            get { return alarmVMDToolTip; }
            set
            {
                alarmVMDToolTip = value;
                OnPropertyChanged(nameof(AlarmVMDToolTip));
            }
        }

        private string alarmSCDTipText;
        public string AlarmSCDTipText
        {
            get { return alarmSCDTipText; }
            set
            {
                alarmSCDTipText = value;
                OnPropertyChanged(nameof(AlarmSCDTipText));
            }
        }

        private string alarmAudioTipText;
        public string AlarmAudioTipText
        {
            get { return alarmAudioTipText; }
            set
            {
                alarmAudioTipText = value;
                OnPropertyChanged(nameof(AlarmAudioTipText));
            }
        }

        private string alarmE_mailTip;
        public string AlarmE_mailTip
        {
            get { return alarmE_mailTip; }
            set
            {
                alarmE_mailTip = value;
                OnPropertyChanged(nameof(AlarmE_mailTip));
            }
        }

        private string alarmImageTip;
        public string AlarmImageTip
        {
            get { return alarmImageTip; }
            set
            {
                alarmImageTip = value;
                OnPropertyChanged(nameof(AlarmImageTip));
            }
        }

        private string alarmLorvolinAlarmProtocolTip;
        public string AlarmLorvolinAlarmProtocolTip
        {
            get { return alarmLorvolinAlarmProtocolTip; }
            set
            {
                alarmLorvolinAlarmProtocolTip = value;
                OnPropertyChanged(nameof(AlarmLorvolinAlarmProtocolTip));
            }
        }

        private string alarmHTTPAlarmNotificationTip;
        public string AlarmHTTPAlarmNotificationTip
        {
            get { return alarmHTTPAlarmNotificationTip; }
            set
            {
                alarmHTTPAlarmNotificationTip = value;
                OnPropertyChanged(nameof(AlarmHTTPAlarmNotificationTip)); 
            }
        }

        private string alarm_SNMPTip;
        public string Alarm_SNMPTip
        {
            get { return alarm_SNMPTip; }
            set
            {
                alarm_SNMPTip = value;
                OnPropertyChanged(nameof(Alarm_SNMPTip));
            }
        }

        public DelegateCommand ChangePageCmd { get; set; }

        /// <summary>
        /// All wiring goes through the base constructor, which receives the enlarge view model and
        /// the callback later used as UpdateInfoAction.
        /// </summary>
        public AlarmPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {

        }

        /// <summary>
        /// Lists the camera parameters this page asks for: three terminal and input-mode pairs, the
        /// command and alarm-action settings, pulse width and the three AUX names. Cameras for
        /// which IsNextMultiCamera returns true also get three per-channel input entries and
        /// ACMD_CH.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            List<CgiReqT> cgiReqAllList = new List<CgiReqT>
            {
                CgiReqT.Trm_alarm,
                CgiReqT.AINMODE,
                CgiReqT.Trm_alarm2,
                CgiReqT.AINMODE2,
                CgiReqT.Trm_alarm3,
                CgiReqT.AINMODE3,
                CgiReqT.Cmd_alarm,
                CgiReqT.Cmd_rcvport,
                CgiReqT.Mask_time,
                CgiReqT.Alarm_out,
                CgiReqT.Alarm_sd,
                CgiReqT.Alarm_trm,
                CgiReqT.Alarm_OutMode,
                CgiReqT.Pulse_width,
                CgiReqT.AUXNAME,
                CgiReqT.AUXONAME,
                CgiReqT.AUXCNAME,
            };
            if(ConvertUtil.IsNextMultiCamera())
            {
                cgiReqAllList.Add(CgiReqT.AIN_CH1);
                cgiReqAllList.Add(CgiReqT.AIN_CH2);
                cgiReqAllList.Add(CgiReqT.AIN_CH3);
                cgiReqAllList.Add(CgiReqT.ACMD_CH);
            }
            return cgiReqAllList;
        }

        /// <summary>
        /// Starts from a copy of m_CgiReqCheckList, so adding items does not change that list. It
        /// then appends the detection-area, four motion-area and audio_detection statuses, whose
        /// values the Is/On helpers below read.
        /// </summary>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            List<CgiReqT> showPageCgiList = new List<CgiReqT>(this.m_CgiReqCheckList)
            {
                CgiReqT.ScdAreaStatus,
                CgiReqT.Vmd1Status,
                CgiReqT.Vmd2Status,
                CgiReqT.Vmd3Status,
                CgiReqT.Vmd4Status,
                CgiReqT.audio_detection
            };
            return showPageCgiList;
        }

        /// <summary>
        /// The mac argument is not used. InitPageGridControl reads the cached data through
        /// GetMacAddress, and IsAllModify is then cycled false to true.
        /// </summary>
        public override void InitInfoByCameraData(string mac)
        {
            InitPageGridControl();
            IsAllModify = false;
            IsAllModify = true;
        }

        /// <summary>
        /// Calls the base first, then assigns every label and tooltip from the language table by
        /// CommonStr key.
        /// </summary>
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            this.Alarm_TerminalAlarmOn = CommonFunc.GetLanguageStr((int)CommonStr.KEY_60586);
            this.Alarm_TerminalAlarmOff = CommonFunc.GetLanguageStr((int)CommonStr.KEY_60587);
            this.AlarmTitleLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62750);
            this.VmdLinkButtonSettingLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62757);
            this.ScdLinkButtonSettingLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62760);
            this.TerminalButtonSettingLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62763);
            this.AlarmVerbActionLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62809);
            this.AlarmSendMailLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62812);
            this.AlarmSaveImageForSdCardLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62815);
            this.AlarmAloneNoticeLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62818);
            this.AlarmHttpNoticeLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62821);
            this.AlarmSNMPSendMailLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62824);
            this.AlarmPostTitleLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62751);
            this.AlarmOutputPostTitleLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62787);
            this.AlarmAuxNameTitleLabel = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62802);
            this.AlarmTerminalToolTip = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62752);
            this.AlarmVMDToolTip = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62756);
            this.AlarmSCDTipText = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62759);
            this.AlarmAudioTipText = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62762);
            this.AlarmE_mailTip = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62811);
            this.AlarmImageTip = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62814);
            this.AlarmLorvolinAlarmProtocolTip = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62817);
            this.AlarmHTTPAlarmNotificationTip = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62820);
            this.Alarm_SNMPTip = CommonFunc.GetLanguageStr((int)CommonStr.KEY_62823);
        }

        public override void InitCommandByPage()
        {
            ChangePageCmd = new DelegateCommand(ChangePage);
        }

        /// <summary>
        /// The page size is fixed at 644 by 830, with 10 between the two card columns. The argument
        /// is not used.
        /// </summary>
        public override void SetWindowRange(object obj)
        {
            SetViewWidth(644);
            SetViewHeight(830);
            ColumnWidthBetweenTwoCards = 10;
        }

        /// <summary>
        /// Clears all three init flags after the base load step, so user changes to motion, area or
        /// audio detection are sent from then on.
        /// </summary>
        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);
            this.isAlarmVMDInit = false;
            this.isAlarmSCDInit = false;
            this.isAlarmAudioInit = false;
        }

        /// <summary>
        /// Sets each checkbox from the cached camera state. Values that differ from the current
        /// ones call the senders, which are blocked by the init flags or by the loaded check.
        /// </summary>
        private void InitPageGridControl()
        {
            // The terminal switch is set only for cameras with I/O terminals. Otherwise it keeps
            // its previous value.
            if (IsPortModel())
            {
                AlarmPostIsCheck = isPortOnOff();
            }
            AlarmAudioIsChecked = AudioIsOn();
            AlarmVMDIsCheck = IsAlarmVMD();
            AlarmSCDIsCheck = IsAlarmSCD();
        }

        /// <summary>
        /// Returns true if any of the four motion-area statuses reads as enabled. Null entries
        /// (parameter missing) count as not enabled. Any exception is logged and gives false.
        /// </summary>
        private bool IsAlarmVMD()
        {
            bool isOn = false;
            try
            {
                List<StateEnableT?> boolVmdStatus = new List<StateEnableT?>
                {
                    CameraInfo.Instance.GetCameraDataByCgiReq<StateEnableT>(GetMacAddress(), CgiReqT.Vmd1Status),
                    CameraInfo.Instance.GetCameraDataByCgiReq<StateEnableT>(GetMacAddress(), CgiReqT.Vmd2Status),
                    CameraInfo.Instance.GetCameraDataByCgiReq<StateEnableT>(GetMacAddress(), CgiReqT.Vmd3Status),
                    CameraInfo.Instance.GetCameraDataByCgiReq<StateEnableT>(GetMacAddress(), CgiReqT.Vmd4Status),

                };
                if(boolVmdStatus.Contains(StateEnableT.enable))
                {
                    isOn = true;
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return isOn;
        }

        /// <summary>
        /// True only when the area status reads as EnableT.On. A null value or a logged exception
        /// gives false.
        /// </summary>
        private bool IsAlarmSCD()
        {
            bool isOn = false;
            try
            {
                EnableT? scdStatus = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(GetMacAddress(), CgiReqT.ScdAreaStatus);
                if (scdStatus != null && scdStatus == EnableT.On)
                {
                    isOn = true;
                }
            }
            catch(Exception ex) 
            {
                LogHelper.WriteLog(ex, "");
            }
            return isOn;
        }

        /// <summary>
        /// A camera counts as having terminals when its capability data has an I/O number for this
        /// MAC address.
        /// </summary>
        private bool IsPortModel()
        {
            return CameraCapabilityInfo.Instance.IsIoNumberExists(GetMacAddress());
        }
        /// <summary>
        /// On unless all three terminal values equal the Atrmin_0 "all off" value. A single
        /// differing terminal, for example terminal 2 set and terminals 1 and 3 off, gives true.
        /// </summary>
        private bool isPortOnOff()
        {
            bool isOn = true;
            string Alarm_Terminal1Value = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Trm_alarm);
            string Alarm_Terminal2Value = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Trm_alarm2);
            string Alarm_Terminal3Value = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Trm_alarm3);
            string allSettingOffValue = CommonResource.GetEnumAttributeByField(AtrminT.Atrmin_0).Value;
            if (Alarm_Terminal1Value.Equals(allSettingOffValue) &&
                Alarm_Terminal2Value.Equals(allSettingOffValue) &&
                Alarm_Terminal3Value.Equals(allSettingOffValue))
            {
                isOn = false;
            }
            return isOn;
        }

        /// <summary>
        /// Any audio_detection value other than the Off attribute value, including an unexpected
        /// one, counts as on.
        /// </summary>
        private bool AudioIsOn()
        {
            bool isOn = true;
            string audioValue = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.audio_detection);
            if (audioValue.Equals(CommonResource.GetEnumAttributeByField(EnableT.Off).Value))
            {
                isOn = false;
            }
            return isOn;
        }
    }
}
