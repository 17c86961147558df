/*
 * Drives a camera's audio settings page. It shows or hides five groups of audio controls based on
 * the selected audio mode and on stored camera data, and it guards submission of the audio
 * setting. SetPageEnable recomputes the visibilities from AudioSelectedItem, the stored
 * Audio_encode2 value and the H264/H264MTD stream data. It runs when the page finishes loading and
 * on each later selection change. Before a submit that includes the Audio request,
 * CheckAudioCorrection compares the stored mode with the selection. It may ask the user to
 * confirm, and it sets a flag that tells CameraModifyResultProcess to call
 * ChangeAudioCorrectionEnable on the menu view model afterwards.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class AudioPageViewModel : BaseViewModel
    {
        #region property

        private string audioTitleLabel = null;
        public string AudioTitleLabel
        {
            get { return this.audioTitleLabel; }
            set
            {
                this.audioTitleLabel = value;
                this.OnPropertyChanged("AudioTitleLabel");
            }
        }

        private string bitRateLabel = null;
        public string BitRateLabel
        {
            get { return this.bitRateLabel; }
            set
            {
                this.bitRateLabel = value;
                this.OnPropertyChanged("BitRateLabel");
            }
        }

        private string transmissionTitleLabel = null;
        public string TransmissionTitleLabel
        {
            get { return this.transmissionTitleLabel; }
            set
            {
                this.transmissionTitleLabel = value;
                this.OnPropertyChanged("TransmissionTitleLabel");
            }
        }

        private Visibility visibilityAudio726 = Visibility.Visible;
        public Visibility VisibilityAudio726
        {
            get { return this.visibilityAudio726; }
            set
            {
                this.visibilityAudio726 = value;
                this.OnPropertyChanged("VisibilityAudio726");
            }
        }

        private Visibility visibilitySens = Visibility.Visible;
        public Visibility VisibilitySens
        {
            get { return this.visibilitySens; }
            set
            {
                this.visibilitySens = value;
                this.OnPropertyChanged("VisibilitySens");
            }
        }

        private Visibility visibilityOut726 = Visibility.Visible;
        public Visibility VisibilityOut726
        {
            get { return this.visibilityOut726; }
            set
            {
                this.visibilityOut726 = value;
                this.OnPropertyChanged("VisibilityOut726");
            }
        }

        private Visibility visibilityTlimit = Visibility.Visible;
        public Visibility VisibilityTlimit
        {
            get { return this.visibilityTlimit; }
            set
            {
                this.visibilityTlimit = value;
                this.OnPropertyChanged("VisibilityTlimit");
            }
        }

        private Visibility visibilityPort = Visibility.Visible;
        public Visibility VisibilityPort
        {
            get { return this.visibilityPort; }
            set
            {
                this.visibilityPort = value;
                this.OnPropertyChanged("VisibilityPort");
            }
        }

        /// <summary>
        /// Null means nothing is selected, and SetPageEnable then collapses every group. The setter
        /// only recomputes once IsLoadedFlag is true; before that, LoadedProcessByPage does the
        /// first pass. Visibilities are updated before the change notification for the selection is
        /// raised.
        /// </summary>
        private KeyValuePair<int, string>? audioSelectedItem = null;
        public KeyValuePair<int, string>? AudioSelectedItem
        {
            get { return this.audioSelectedItem; }
            set
            {
                this.audioSelectedItem = value;
                if (IsLoadedFlag())
                {
                    SetPageEnable();
                }
                this.OnPropertyChanged("AudioSelectedItem");
            }
        }

        private Visibility notificationVisibility = Visibility.Visible;
        public Visibility NotificationVisibility
        {
            get { return this.notificationVisibility; }
            set
            {
                this.notificationVisibility = value;
                this.OnPropertyChanged("NotificationVisibility");
            }
        }

        /// <summary>
        /// Set by CheckAudioCorrection during the pre-submit check. It is read and then reset to
        /// false by CameraModifyResultProcess, so each submit starts without a leftover request.
        /// </summary>
        private bool m_IsNeedChangeAudioCorrectionEnableOff = false;

        private string audio_NotificationLabel;
        public string Audio_NotificationLabel
        {
            get { return this.audio_NotificationLabel; }
            set
            {
                this.audio_NotificationLabel = value;
                this.OnPropertyChanged("Audio_NotificationLabel");
            }
        }

        #endregion

        public AudioPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        #region public method
        /// <summary>
        /// Returning false stops the submit. The audio check only runs when
        /// IsNeedCheckBeforeSubmitToCamera reports that the Audio request is among the parameters
        /// being sent.
        /// </summary>
        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            List<CgiReqT> needCheckCgiReqList = new List<CgiReqT> { CgiReqT.Audio };
            if (IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, needCheckCgiReqList))
            {
                if (!CheckAudioCorrection())
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// The base result is computed first. ChangeAudioCorrectionEnable is then called whenever
        /// the flag is set, whatever isSuccess is, and the flag is cleared in both cases.
        /// </summary>
        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool isSuccess = base.CameraModifyResultProcess(httpRes, setToCameraCgiParamModelList);
            if (m_IsNeedChangeAudioCorrectionEnableOff)
            {
                this.EnlargeThumbnailViewModel.MenuViewModel.ChangeAudioCorrectionEnable();
            }
            m_IsNeedChangeAudioCorrectionEnableOff = false;
            return isSuccess;
        }
        public override void InitCommandByPage()
        {

        }

        /// <summary>
        /// The page uses a fixed size of 304 by 830; obj is not read.
        /// </summary>
        public override void SetWindowRange(dynamic obj)
        {
            SetViewWidth(304);
            SetViewHeight(830);
        }

        /// <summary>
        /// The base load runs first so the camera data and loaded state are in place before
        /// visibilities are computed from them.
        /// </summary>
        public override void LoadedProcessByPage(dynamic obj)
        {
            base.LoadedProcessByPage((object)obj);
            SetPageEnable();
        }

        #endregion

        #region protected method

        public override void InitInfoByCameraData(string mac)
        {
            IsAllModify = false;

            IsAllModify = true;

            // This is a string comparison, so it only matches when the stored Audio_encode2 text
            // is exactly the decimal form of the g726 enum's integer value.
            if (CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.Audio_encode2) == Convert.ToString((int)AudioCodecT.g726))
            {
                //AUDIO_ENC_PORT设为g726时，音频输入（726）设为不可用
                this.VisibilityAudio726 = Visibility.Collapsed;
            }

            // The notification is shown only when the camera model info's
            // IsAICameraVerLessThan1Point6 returns true; otherwise it is collapsed.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAICameraVerLessThan1Point6())
            {
                this.NotificationVisibility = Visibility.Visible;
            }
            else
            {
                this.NotificationVisibility = Visibility.Collapsed;
            }
        }

        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            this.AudioTitleLabel = CommonFunc.GetLanguageStr(62600);
            this.BitRateLabel = CommonFunc.GetLanguageStr(62614);
            this.TransmissionTitleLabel = CommonFunc.GetLanguageStr(62626);
            this.Audio_NotificationLabel = CommonFunc.GetLanguageStr(60581);
        }

        /// <summary>
        /// These are the requests this page reads and can submit. Under the same model check that
        /// shows the notification, every request for which IsAudioNotSupportCgi is true is dropped.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            List<CgiReqT> cgiReqList = new List<CgiReqT>
            {
                CgiReqT.Audio_sens,
                CgiReqT.Audio_agc,
                CgiReqT.Audio_bitrate_g726,
                CgiReqT.Audio_bitrate_aac,
                CgiReqT.Audio,
                CgiReqT.Audio_interval726,
                CgiReqT.Out_sens,
                CgiReqT.Out_interval726,
                CgiReqT.Out_tlimit,
                CgiReqT.Out_port
                };

            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAICameraVerLessThan1Point6())
            {
                cgiReqList.RemoveAll(cgiReq => cgiReq.IsAudioNotSupportCgi());
            }

            return cgiReqList;
        }

        /// <summary>
        /// Starts from a copy of m_CgiReqCheckList and adds read-only requests whose values this
        /// page consults. SetPageEnable and InitInfoByCameraData read the H264, H264MTD and
        /// Audio_encode2 values from these.
        /// </summary>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            List<CgiReqT> results = new List<CgiReqT>(this.m_CgiReqCheckList);
            results.AddRange(
                new List<CgiReqT> {
                    CgiReqT.MONITOROUT,
                    CgiReqT.Audio_codec,
                    CgiReqT.H264,
                    CgiReqT.H264_2,
                    CgiReqT.H264_3,
                    CgiReqT.H264_4,
                    CgiReqT.H264MTD,
                    CgiReqT.H264MTD_2,
                    CgiReqT.H264MTD_3,
                    CgiReqT.H264MTD_4,
                    CgiReqT.AUDIO_MONITOR,
                    CgiReqT.Audio_encode2
                }
            );
            return results;
        }

        #endregion

        #region private method

        private void SetPageEnable()
        {
            // Each of the four streams is checked on its own. Only a stream reported as on has its
            // mode read below.
            bool isH264Onvif1On = ImageModeInfoMgrBase.Instance.IsAtLeastOneH264EqualsOn(this.GetMacAddress(), CgiReqT.H264);
            bool isH264Onvif2On = ImageModeInfoMgrBase.Instance.IsAtLeastOneH264EqualsOn(this.GetMacAddress(), CgiReqT.H264_2);
            bool isH264Onvif3On = ImageModeInfoMgrBase.Instance.IsAtLeastOneH264EqualsOn(this.GetMacAddress(), CgiReqT.H264_3);
            bool isH264Onvif4On = ImageModeInfoMgrBase.Instance.IsAtLeastOneH264EqualsOn(this.GetMacAddress(), CgiReqT.H264_4);

            // A stream that is off yields null, and uni_manual.Equals(null) is false, so an off
            // stream can never make the port group visible.
            H264MtdT? onvif1MtdT = isH264Onvif1On ? CameraInfo.Instance.GetCameraDataByCgiReq<H264MtdT>(this.GetMacAddress(), CgiReqT.H264MTD) : null;
            H264MtdT? onvif2MtdT = isH264Onvif2On ? CameraInfo.Instance.GetCameraDataByCgiReq<H264MtdT>(this.GetMacAddress(), CgiReqT.H264MTD_2) : null;
            H264MtdT? onvif3MtdT = isH264Onvif3On ? CameraInfo.Instance.GetCameraDataByCgiReq<H264MtdT>(this.GetMacAddress(), CgiReqT.H264MTD_3) : null;
            H264MtdT? onvif4MtdT = isH264Onvif4On ? CameraInfo.Instance.GetCameraDataByCgiReq<H264MtdT>(this.GetMacAddress(), CgiReqT.H264MTD_4) : null;

            // True when the stored Audio_encode2 text matches g726. In that case the input 726
            // group stays collapsed for every mode, matching the rule applied in
            // InitInfoByCameraData.
            bool isJpegOrH2641And2And3Or4Exposure = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.Audio_encode2) == Convert.ToString((int)AudioCodecT.g726);

            // True if any stream that is on uses uni_manual. Example: stream 2 on with uni_manual
            // and streams 1, 3 and 4 off gives null, uni_manual, null, null, which is true, so the
            // port group can show for output modes.
            bool isSetExposureValue =
                H264MtdT.uni_manual.Equals(onvif1MtdT)
                || H264MtdT.uni_manual.Equals(onvif2MtdT)
                || H264MtdT.uni_manual.Equals(onvif3MtdT)
                || H264MtdT.uni_manual.Equals(onvif4MtdT);

            if (this.AudioSelectedItem != null)
            {
                // The key is cast straight to AudioT. A key that matches no case falls into
                // default and leaves all five visibilities as they were.
                AudioT selectAudio = (AudioT)this.AudioSelectedItem.Value.Key;
                switch (selectAudio)
                {
                    // Off hides every group.
                    case AudioT.off:
                        this.VisibilityAudio726 = Visibility.Collapsed;
                        this.VisibilityPort = Visibility.Collapsed;
                        this.VisibilityOut726 = Visibility.Collapsed;
                        this.VisibilityTlimit = Visibility.Collapsed;
                        this.VisibilitySens = Visibility.Collapsed;
                        break;
                    // Input-only mode shows only the input 726 group, and only when Audio_encode2
                    // is not g726.
                    case AudioT.Audio_in:
                        if (isJpegOrH2641And2And3Or4Exposure)
                        {
                            this.VisibilityAudio726 = Visibility.Collapsed;
                        }
                        else
                        {
                            this.VisibilityAudio726 = Visibility.Visible;
                        }
                        this.VisibilityOut726 = Visibility.Collapsed;
                        this.VisibilityPort = Visibility.Collapsed;
                        this.VisibilityTlimit = Visibility.Collapsed;
                        this.VisibilitySens = Visibility.Collapsed;
                        break;
                    // Output-only mode always shows the output, time-limit and sensitivity groups.
                    // The port group additionally needs at least one stream in uni_manual.
                    case AudioT.Audio_out:
                        this.VisibilityAudio726 = Visibility.Collapsed;
                        if (isSetExposureValue)
                        {
                            this.VisibilityPort = Visibility.Visible;
                        }
                        else
                        {
                            this.VisibilityPort = Visibility.Collapsed;
                        }                        
                        this.VisibilityOut726 = Visibility.Visible;
                        this.VisibilityTlimit = Visibility.Visible;
                        this.VisibilitySens = Visibility.Visible;
                        break;
                    // Both in-out modes combine the input rule and the output rule.
                    case AudioT.inout:
                    case AudioT.inout_full:
                        if (isJpegOrH2641And2And3Or4Exposure)
                        {
                            this.VisibilityAudio726 = Visibility.Collapsed;
                        }
                        else
                        {

                            this.VisibilityAudio726 = Visibility.Visible;
                        }
                        if (isSetExposureValue)
                        {
                            this.VisibilityPort = Visibility.Visible;
                        }
                        else
                        {
                            this.VisibilityPort = Visibility.Collapsed;
                        }
                        this.VisibilityOut726 = Visibility.Visible;
                        this.VisibilityTlimit = Visibility.Visible;
                        this.VisibilitySens = Visibility.Visible;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // No selection collapses all five groups.
                this.VisibilityAudio726 = Visibility.Collapsed;
                this.VisibilitySens = Visibility.Collapsed;
                this.VisibilityOut726 = Visibility.Collapsed;
                this.VisibilityTlimit = Visibility.Collapsed;
                this.VisibilityPort = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The flag becomes true when exactly one of the stored and the selected mode is inout.
        /// Example: stored Audio_in and selected inout gives true, and a prompt follows. Stored
        /// inout and selected off gives true with no prompt. Stored inout_full and selected
        /// inout_full gives false, because inout_full is not treated as inout here. A null stored
        /// value counts as not inout. Only switching into inout prompts; Cancel clears the flag and
        /// blocks the submit. With no selection the flag is left untouched.
        /// </summary>
        private bool CheckAudioCorrection()
        {
            if (this.AudioSelectedItem != null)
            {
                AudioT? audioT = CameraInfo.Instance.GetCameraDataByCgiReq<AudioT>(this.GetMacAddress(), CgiReqT.Audio);
                AudioT selectAudio = (AudioT)this.AudioSelectedItem.Value.Key;
                this.m_IsNeedChangeAudioCorrectionEnableOff = (audioT != AudioT.inout && selectAudio == AudioT.inout) || (audioT == AudioT.inout && selectAudio != AudioT.inout);
                if (audioT != AudioT.inout && selectAudio == AudioT.inout)
                {
                    if (CommonFunc.ShowMessageWindow(this.GetEnlargeThumbnailViewMode().EnlargeWindow, new List<dynamic> { 81524 }, MessageBoxButton.OKCancel, MessageIconT.Info) != MessageBoxResult.OK)
                    {
                        this.m_IsNeedChangeAudioCorrectionEnableOff = false;
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
