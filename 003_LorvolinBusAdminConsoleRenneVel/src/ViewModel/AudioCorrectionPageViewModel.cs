/*
 * Drives a page of camera audio detection settings: the title and threshold labels, an on/off
 * selection, five sound-class checkboxes and a progress bar that follows the live audio level.
 * When the page loads it opens the AUDIO_ALARM long link thread and turns audio detection on for
 * this camera. Each audio detect event then writes its level into the bar that ProgressBarCommand
 * handed over. Before a submit, an enabled selection needs at least one sound class, and
 * submitting stops the alarm process until SettingCompletedPorcess restarts it. Unloading closes
 * the thread and, depending on the stored HTTP result, either turns detection off or reports the
 * error or shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AxIPROPSAPIONVIFLib;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class AudioCorrectionPageViewModel : BaseViewModel
    {
        private string m_AudioCorrectionTitleLabel;
        public string AudioCorrectionTitleLabel
        {
            get { return m_AudioCorrectionTitleLabel; }
            set { m_AudioCorrectionTitleLabel = value; OnPropertyChanged("AudioCorrectionTitleLabel"); }
        }

        private string m_ThresholdLabel;
        public string ThresholdLabel
        {
            get { return m_ThresholdLabel; }
            set { m_ThresholdLabel = value; OnPropertyChanged("ThresholdLabel"); }
        }

        public AudioCorrectionPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            
        }

        public override bool IsDetectionPage()
        {
            return true;
        }

        public override bool IsCamearAlarmPage()
        {
            return true;
        }

        /// <summary>
        /// Only raises the lamp: a frame without Audiodetect leaves the lamp's visibility as it
        /// was, and an empty classification string leaves the previous AiAlarmInfo text in place.
        /// </summary>
        public override void ShowCameraAlarmLamp(CameraAlarmData alarmData)
        {
            if (alarmData.Audiodetect)
            {
                EnlargeThumbnailViewModel.AlarmLampVisibility = Visibility.Visible;
            }


            string audioObject = alarmData.GetAlarmObject(alarmData.AudioClassification);
            if (!string.IsNullOrEmpty(audioObject))
            {
                EnlargeThumbnailViewModel.AiAlarmInfo = audioObject;
                
            }
        }

        /// <summary>
        /// Only the progress bar command is built here; if building it throws, the error is logged
        /// and the property keeps its previous value.
        /// </summary>
        public override void InitCommandByPage()
        {
            try
            {
                ProgressBarCommand = new DelegateCommand(ThreadProgressBar);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }
        }

        /// <summary>
        /// Blocks a submit that turns audio detection on with no sound class chosen. For example,
        /// if the selection key equals EnableT.On and all five checkboxes are false, the info
        /// message is shown and false is returned. With the selection off, or when
        /// IsNeedCheckBeforeSubmitToCamera returns false for these six requests, the result is
        /// true.
        /// </summary>
        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            List<CgiReqT> needCheckList =
                new List<CgiReqT>
                {
                    CgiReqT.audio_detection,
                    CgiReqT.audio_gunshot,
                    CgiReqT.audio_yell,
                    CgiReqT.audio_vehicleHorn,
                    CgiReqT.audio_glassBreak,
                    CgiReqT.audio_other
                };
            if (IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, needCheckList))
            {
                if (AudioSelectItem.Value.Key == Convert.ToInt32(EnableT.On))
                {
                    if (!GunshotAudioCheck && !YellAudioCheck && !VehicleHornAudioCheck && !GlassBreakAudioCheck && !OtherAudioCheck)
                    {

                        CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object>()
                        {
                            TagCode.tagCode81522
                        }, MessageIconT.Info);
                        return false;
                    }
                }
            }

            return true;
        }


        public override void SetWindowRange(object obj)
        {
            // The size is fixed, and obj is not used.
            SetViewWidth(304);
            SetViewHeight(830);
        }

        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);
            // The long link is set before the thread starts; UnLoadedProcessCloseThread clears the
            // link and closes the thread again.
            ThreadHelper.SetLongLink("AUDIO_ALARM");
            ThreadHelper.RunThread("AUDIO_ALARM");
            DrawGraphicsHelper.SetOnAudioDetectEnable(GetMacAddress(), EnableT.On);
        }

        public override void AudioDetectEvent(_IipropsapionvifCtrlEvents_OnAudioDetectEvent audioEvent)
        {
            base.AudioDetectEvent(audioEvent);
            // The bar's range was set by ThreadProgressBar, so the level is plotted on the volume
            // parameter's scale.
            progressBar.Value = audioEvent.audiolevel;
        }

        public override void UnLoadedProcessCloseThread(object obj)
        {
            ThreadHelper.ClearLongLink();
            ThreadHelper.CloseThread(GetMacAddress(), "AUDIO_ALARM");
        }

        public override void UnLoadedProcessByPageBefore(object obj)
        {
            // Seeds the result that UnLoadedProcessByPage checks, so it reads "200" unless the
            // base unload replaces it.
            HttpRes = "200";
        }

        public override void UnLoadedProcessByPage(object obj)
        {
            base.UnLoadedProcessByPage(obj);
            try
            {
                // On a failed response the page exits early, before AudioGiUID is cleared or
                // detection is turned off. The routed event's source type picks the page to switch
                // to, and the thread exit flag is set before either shutting down or showing the
                // error.
                if (!HttpHelper.IsResponseCode(HttpRes))
                {
                    if (obj is RoutedEventArgs)
                    {
                        RoutedEventArgs e = (RoutedEventArgs)obj;
                        EnlargeThumbnailViewModel.ChangePageByType(e.OriginalSource.GetType(), EnlargeThumbnailViewModel);
                    }

                    EnlargeThumbnailViewModel.m_IsExitThread = true;
                    if (EnlargeThumbnailViewModel.IsCallExitProcess)
                    {
                        Application.Current.Shutdown();
                    }
                    else
                    {
                        CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow,
                            new List<object>()
                            {
                                CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes)
                            }, MessageIconT.Info);
                    }

                    return;
                }

                EnlargeThumbnailViewModel.AudioGiUID = ""; // 離開此頁面就要把它清空
                DrawGraphicsHelper.SetOnAudioDetectEnable(GetMacAddress(), EnableT.Off);
                // Shutdown here comes only after detection has been turned off for this camera.
                if (EnlargeThumbnailViewModel.IsCallExitProcess)
                {
                    Application.Current.Shutdown();
                }
            }
            catch (System.IO.FileNotFoundException e)
            {
                // A missing file during unload is logged and then ends the application.
                LogHelper.WriteLog(e);
                System.Windows.Application.Current.Shutdown();
            }
        }


        public override void InitInfoByCameraData(string mac)
        {
            // Assigning false and then true makes the property pass through both values, so even a
            // value that was already true changes before it ends true.
            IsAllModify = false;
            IsAllModify = true;
        }

        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            AudioCorrectionTitleLabel = CommonFunc.GetLanguageStr(TagCode.tagCode81500);
            ThresholdLabel = CommonFunc.GetLanguageStr(TagCode.tagCode81512);
            AudioCorrectionTest = CommonFunc.GetLanguageStr(TagCode.tagCode81523);
        }

        /// <summary>
        /// Lists every request this page reads: the detection switch, five class switches, four
        /// thresholds and the volume level, eleven in all. The first six are the same ones
        /// IsCanSubmitToCamera checks.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>
            {
                CgiReqT.audio_detection,
                CgiReqT.audio_gunshot,
                CgiReqT.audio_yell,
                CgiReqT.audio_vehicleHorn,
                CgiReqT.audio_glassBreak,
                CgiReqT.audio_other,
                CgiReqT.audio_th_gunshot,
                CgiReqT.audio_th_scream,
                CgiReqT.audio_th_vehicleHorn,
                CgiReqT.audio_th_glassBreak,
                CgiReqT.audio_volumeLevel
            };
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Returns a copy, so callers can change the list without touching m_CgiReqCheckList.
            return new List<CgiReqT>(m_CgiReqCheckList);
        }

        public override string CameraModifyHttpProcess(Dictionary<string, string> changedDic)
        {
            // Stops the alarm process before the base sends the changes; SettingCompletedPorcess
            // starts it again once the settings complete.
            ExitCameraAlarmProcess();
            return base.CameraModifyHttpProcess(changedDic);
        }

        public override bool IsRestartPsAPI(List<CgiParamModel> postData, bool isRestore)
        {
            // Asks for a restart on every submit, whatever the data or the restore flag.
            return true;
        }


        public override void SettingCompletedPorcess()
        {
            base.SettingCompletedPorcess();
            // Turns detection back on for this camera before the alarm process restarts.
            DrawGraphicsHelper.SetOnAudioDetectEnable(GetMacAddress(), EnableT.On);
            StartCameraAlarmProcess();
        }


        /// <summary>
        /// Setting the selection also recomputes AudioVisibility through SetVisibility before the
        /// view is notified.
        /// </summary>
        public KeyValuePair<int, string>? AudioSelectItem
        {
            get { return audioSelectItem; }
            set { audioSelectItem = value; SetVisibility(); OnPropertyChanged("AudioSelectItem"); }
        }

        private Visibility audioVisibility;
        public Visibility AudioVisibility
        {
            get => audioVisibility;
            set { audioVisibility = value; OnPropertyChanged("AudioVisibility"); }
        }

        private string audioCorrectionTest;
        public string AudioCorrectionTest
        {
            get
            {
                return audioCorrectionTest;
            }
            set
            {
                audioCorrectionTest = value;
                OnPropertyChanged("AudioCorrectionTest");
            }
        }

        /// <summary>
        /// Held from ProgressBarCommand so that AudioDetectEvent can update the bar. It stays null
        /// until that command has run, so the command must execute before audio events arrive.
        /// </summary>
        private ProgressBar progressBar;

        public DelegateCommand ProgressBarCommand { get; set; }

        private KeyValuePair<int, string>? audioSelectItem;

        private void SetVisibility()
        {
            // A null selection leaves AudioVisibility unchanged; a key equal to EnableT.On shows
            // the audio options, and any other key collapses them.
            if (AudioSelectItem.HasValue)
            {
                AudioVisibility = AudioSelectItem.Value.Key == Convert.ToInt32(EnableT.On) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private bool gunshotAudioCheck = false;
        public bool GunshotAudioCheck
        {
            get
            {
                return gunshotAudioCheck;
            }
            set
            {
                gunshotAudioCheck = value;
                OnPropertyChanged("GunshotAudioCheck");
            }
        }

        private bool yellAudioCheck = false;
        public bool YellAudioCheck
        {
            get
            {
                return yellAudioCheck;
            }
            set
            {
                yellAudioCheck = value;
                OnPropertyChanged("YellAudioCheck");
            }
        }

        private bool vehicleHornAudioCheck = false;
        public bool VehicleHornAudioCheck
        {
            get
            {
                return vehicleHornAudioCheck;
            }
            set
            {
                vehicleHornAudioCheck = value;
                OnPropertyChanged("VehicleHornAudioCheck");
            }
        }

        private bool glassBreakAudioCheck = false;
        public bool GlassBreakAudioCheck
        {
            get
            {
                return glassBreakAudioCheck;
            }
            set
            {
                glassBreakAudioCheck = value;
                OnPropertyChanged("GlassBreakAudioCheck");
            }
        }

        private bool otherAudioCheck = false;
        public bool OtherAudioCheck
        {
            get
            {
                return otherAudioCheck;
            }
            set
            {
                otherAudioCheck = value;
                OnPropertyChanged("OtherAudioCheck");
            }
        }

        private void ThreadProgressBar(object obj)
        {
            // The command parameter must be the ProgressBar. Its Minimum and Maximum are taken
            // from the audio_volumeLevel parameter's Min and Max, so levels from AudioDetectEvent
            // fit the camera's own range.
            progressBar = (ProgressBar) obj;
            CgiParamModel cgiVolume = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.audio_volumeLevel);
            progressBar.Minimum = cgiVolume.Min.ToDoubleValue(true);
            progressBar.Maximum = cgiVolume.Max.ToDoubleValue(true);
        }

    }
}
