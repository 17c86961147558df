/*
 * Builds the hover tooltip for the live stream, switches the alarm lamp and AI alarm image
 * visibilities to suit the page now shown, and handles channel changes when the camera uses a
 * multi-camera image mode. In panorama or quad image modes, other channel windows are closed by
 * process id. The process ids come from a memory-mapped file named after the camera's MAC address,
 * and each access to that file is guarded by a global mutex with the same name. After a channel
 * change, the extension app info and the element list bound to the view can be rebuilt.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion;
using MahApps.Metro;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.DwayneNeed.ComponentModel;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using Microsoft.Win32;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public partial class EnlargeThumbnailViewModel : WindowBaseViewModel
    {
        /// <summary>
        /// Composes TipMsgText as newline-separated lines: encode type (if known), resolution,
        /// frame rate, then bandwidth (if known). Each value is read from camera data through the
        /// CGI request keys of the selected stream.
        /// </summary>
        public void SetToolTipValue()
        {
            // With no stream or resolution chosen, the method returns and TipMsgText keeps its
            // previous value.
            if (LiveStream == null || LiveResolution == null)
            {
                return;
            }
            CgiReqT? encodeType = null;
            CgiReqT? bandwidth = null;
            CgiReqT? frameRate = null;
            // Each numbered stream has its own encode type, bandwidth and frame-rate keys. JPEG
            // and any other key leave all three null, so only the resolution and the image-mode
            // frame rate are shown.
            switch ((StreamFlagT)liveStream.Value.Key)
            {
                case StreamFlagT.Stream1:
                    encodeType = CgiReqT.ENCODE_TYPE;
                    bandwidth = CgiReqT.H264BWC;
                    frameRate = CgiReqT.H264NRFRAMERATE;
                    break;
                case StreamFlagT.Stream2:
                    encodeType = CgiReqT.ENCODE_TYPE_2;
                    bandwidth = CgiReqT.H264BWC_2;
                    frameRate = CgiReqT.H264NRFRAMERATE_2;
                    break;
                case StreamFlagT.Stream3:
                    encodeType = CgiReqT.ENCODE_TYPE_3;
                    bandwidth = CgiReqT.H264BWC_3;
                    frameRate = CgiReqT.H264NRFRAMERATE_3;
                    break;
                case StreamFlagT.Stream4:
                    encodeType = CgiReqT.ENCODE_TYPE_4;
                    bandwidth = CgiReqT.H264BWC_4;
                    frameRate = CgiReqT.H264NRFRAMERATE_4;
                    break;
                case StreamFlagT.JPEG:
                    break;

                default:
                    break;
            }
            var liveResolutionStr = GetResolutionStrBySize(true);
            string imageFrameRate = string.Empty;
            string encodeTypeDisplay = string.Empty;
            string bandWidthStrList = string.Empty;

            if (encodeType != null)
            {
                // A null result leaves encodeTypeDisplay empty, and the encode type line is then
                // left out of the tooltip.
                EncodeTypeT? encodeTypeStr = CameraInfo.Instance.GetCameraDataByCgiReq<EncodeTypeT>(MacAddress, (CgiReqT)encodeType, null);
                if (encodeTypeStr != null)
                {
                    encodeTypeDisplay = CommonFunc.GetLanguageStr(CommonResource.GetEnumAttributeByField(encodeTypeStr.Value).LanId);
                }
            }
            if (bandwidth != null)
            {
                // Whatever string the lookup returns gets the "kbps" suffix; a value of 4096 shows
                // as "4096kbps".
                bandWidthStrList = CameraInfo.Instance.GetCameraDataByIndex(MacAddress, (CgiReqT)bandwidth) + "kbps";
            }
            if (frameRate != null)
            {
                imageFrameRate = CameraInfo.Instance.GetCameraDataByIndex(MacAddress, (CgiReqT)frameRate) + "fps";
            }
            else
            {
                // JPEG and unmapped streams have no frame-rate key, so the frame rate of the
                // current image mode is shown in its place.
                imageFrameRate = ImageModeInfoMgrBase.Instance.GetCurrentImageModeFps().ToLanguageStrByImageFps();
            }
            // Example: a JPEG stream produces two lines, the resolution and then the image-mode
            // frame rate. Stream1 with every value known produces four lines.
            string tempTipMsgText = string.Empty;
            if (!string.IsNullOrEmpty(encodeTypeDisplay))
            {
                tempTipMsgText += encodeTypeDisplay;
                tempTipMsgText += Environment.NewLine;
            }
            tempTipMsgText += liveResolutionStr;
            tempTipMsgText += Environment.NewLine;
            tempTipMsgText += imageFrameRate;
            // The newline goes before the bandwidth, so the text never ends with an empty line.
            if (!string.IsNullOrEmpty(bandWidthStrList))
            {
                tempTipMsgText += Environment.NewLine;
                tempTipMsgText += bandWidthStrList;
            }
            TipMsgText = tempTipMsgText;
        }
        /// <summary>
        /// On the scene change, motion detection, audio correction and both AI VMD pages, this
        /// shows the AI alarm area and hides every lamp. On any other page it falls through to
        /// InitImageVisibility, whose else branch collapses everything.
        /// </summary>
        public void SetAlarmLamp()
        {

            if (GetCurrentViewModel() as SceneChangeDetectionAreaPageViewModel != null
                || GetCurrentViewModel() as MotionDetectionAreaPageViewModel != null || GetCurrentViewModel() as AudioCorrectionPageViewModel != null || GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMDAreaPageViewModel != null || GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMD360DegreeViewModel != null)
            {

                // All lamps and the channel text are reset here; CameraAlarmData is not touched on
                // this path.
                AiAlarmVisibility = Visibility.Visible;
                AlarmLampVisibility = Visibility.Collapsed;
                AiAlarmImageByDetectionVisibility = Visibility.Collapsed;
                AlarmLampNo1 = Visibility.Collapsed;
                AlarmLampNo2 = Visibility.Collapsed;
                AlarmLampNo3 = Visibility.Collapsed;
                AlarmLampNo4 = Visibility.Collapsed;
                AiAlarmInfo = "";
                // Only the two AI VMD pages get the on/off indicator row, starting with every "on"
                // image hidden and every "off" image shown.
                if (GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMDAreaPageViewModel != null || GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMD360DegreeViewModel != null)
                {
                    AiAlarmImageOnOffVisibility = Visibility.Visible;
                    AiAlarmImageOnVisibility1 = Visibility.Collapsed;
                    AiAlarmImageOnVisibility2 = Visibility.Collapsed;
                    AiAlarmImageOnVisibility3 = Visibility.Collapsed;
                    AiAlarmImageOnVisibility4 = Visibility.Collapsed;
                    AiAlarmImageOffVisibility1 = Visibility.Visible;
                    AiAlarmImageOffVisibility2 = Visibility.Visible;
                    AiAlarmImageOffVisibility3 = Visibility.Visible;

                    // The 360-degree page uses three indicators, so the fourth "off" image is
                    // hidden there.
                    if (GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMD360DegreeViewModel != null)
                    {
                        AiAlarmImageOffVisibility4 = Visibility.Collapsed;
                    }
                    else
                    {
                        AiAlarmImageOffVisibility4 = Visibility.Visible;
                    }
                    
                }
                else
                {
                    // The scene change, motion detection and audio correction pages show the AI
                    // alarm area with no on/off indicators.
                    AiAlarmImageOnOffVisibility = Visibility.Collapsed;
                    AiAlarmImageOnVisibility1 = Visibility.Collapsed;
                    AiAlarmImageOnVisibility2 = Visibility.Collapsed;
                    AiAlarmImageOnVisibility3 = Visibility.Collapsed;
                    AiAlarmImageOnVisibility4 = Visibility.Collapsed;
                    AiAlarmImageOffVisibility1 = Visibility.Collapsed;
                    AiAlarmImageOffVisibility2 = Visibility.Collapsed;
                    AiAlarmImageOffVisibility3 = Visibility.Collapsed;
                    AiAlarmImageOffVisibility4 = Visibility.Collapsed;
                }
                
            }
            else
            {
                InitImageVisibility();
            }
        }

        /// <summary>
        /// Resets the alarm display to its idle state for the current page. On the same five pages
        /// as SetAlarmLamp it also clears the stored alarm data for this camera.
        /// </summary>
        public void InitImageVisibility()
        {
            if (GetCurrentViewModel() as SceneChangeDetectionAreaPageViewModel != null
                || GetCurrentViewModel() as MotionDetectionAreaPageViewModel != null || GetCurrentViewModel() as AudioCorrectionPageViewModel != null || GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMDAreaPageViewModel != null || GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMD360DegreeViewModel != null)
            {
                // The stored entry is replaced with a fresh CameraAlarmData only when this MAC
                // already has one; no new key is added.
                if(CameraAlarmData.Instance.CameraAlarmDataByMac != null 
                    && CameraAlarmData.Instance.CameraAlarmDataByMac.Count > 0 
                    && CameraAlarmData.Instance.CameraAlarmDataByMac.ContainsKey(MacAddress))
                {
                    CameraAlarmData.Instance.CameraAlarmDataByMac[MacAddress] = new CameraAlarmData();
                }
                // AiAlarmVisibility is not assigned on this branch, so it keeps whatever value it
                // already had.
                AlarmLampVisibility = Visibility.Collapsed;
                AiAlarmImageByDetectionVisibility = Visibility.Collapsed;
                AlarmLampNo1 = Visibility.Collapsed;
                AlarmLampNo2 = Visibility.Collapsed;
                AlarmLampNo3 = Visibility.Collapsed;
                AlarmLampNo4 = Visibility.Collapsed;
                AiAlarmInfo = "";

                // The on/off container is shown only on the AI VMD pages. The "off" images below
                // are still set to Visible on all five pages.
                if (GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMDAreaPageViewModel != null || GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMD360DegreeViewModel != null)
                {
                    AiAlarmImageOnOffVisibility = Visibility.Visible;
                }
                else
                {
                    AiAlarmImageOnOffVisibility = Visibility.Collapsed;
                }
                AiAlarmImageOnVisibility1 = Visibility.Collapsed;
                AiAlarmImageOnVisibility2 = Visibility.Collapsed;
                AiAlarmImageOnVisibility3 = Visibility.Collapsed;
                AiAlarmImageOnVisibility4 = Visibility.Collapsed;
                AiAlarmImageOffVisibility1 = Visibility.Visible;
                AiAlarmImageOffVisibility2 = Visibility.Visible;
                AiAlarmImageOffVisibility3 = Visibility.Visible;

                // The 360-degree page has three indicators, so its fourth "off" image stays
                // hidden.
                if (GetCurrentViewModel() as Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel.AI_VMD360DegreeViewModel != null)
                {
                    AiAlarmImageOffVisibility4 = Visibility.Collapsed;
                }
                else
                {
                    AiAlarmImageOffVisibility4 = Visibility.Visible;
                }
            }
            else
            {
                // Any other page collapses every alarm-related element, including the AI alarm
                // area itself.
                AiAlarmVisibility = Visibility.Collapsed;
                AlarmLampVisibility = Visibility.Collapsed;
                AiAlarmImageByDetectionVisibility = Visibility.Collapsed;
                AlarmLampNo1 = Visibility.Collapsed;
                AlarmLampNo2 = Visibility.Collapsed;
                AlarmLampNo3 = Visibility.Collapsed;
                AlarmLampNo4 = Visibility.Collapsed;
                AiAlarmImageOnOffVisibility = Visibility.Collapsed;
                AiAlarmImageOnVisibility1 = Visibility.Collapsed;
                AiAlarmImageOnVisibility2 = Visibility.Collapsed;
                AiAlarmImageOnVisibility3 = Visibility.Collapsed;
                AiAlarmImageOnVisibility4 = Visibility.Collapsed;
                AiAlarmImageOffVisibility1 = Visibility.Collapsed;
                AiAlarmImageOffVisibility2 = Visibility.Collapsed;
                AiAlarmImageOffVisibility3 = Visibility.Collapsed;
                AiAlarmImageOffVisibility4 = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The lamp is always made visible. The detection image, the first lamp and the channel
        /// caption are added only when the flag is false, that is in multi, panorama or quad mode.
        /// </summary>
        public void SetCameraAlarmLamp(bool isNotMultiOrPanoramaOrQuadMode, CameraChannelNoT channel)
        {
            AlarmLampVisibility = Visibility.Visible;
            if (!isNotMultiOrPanoramaOrQuadMode)
            {
                AiAlarmImageByDetectionVisibility = Visibility.Visible;
                AlarmLampNo1 = System.Windows.Visibility.Visible;
                // The localized format string is filled with the channel's integer value; Channel3
                // would supply "3", for example.
                AlarmChannelTxt = string.Format(CommonFunc.GetLanguageStr(60595), ((int)channel).ToString());
            }
        }

        public void UpdateChannelInfoByImageMode(bool isNeedChangedChannel, bool isUninstallApp)
        {
            // Nothing happens unless the next camera configuration is multi-camera. The display
            // info is then cleared before any channel is closed.
            if (CameraInfoModel.IsNextMultiCamera())
            {
                SetDispCameraInfo(null);
                if (isNeedChangedChannel)
                {
                    // The channel the user selected is the one kept open; every other channel may
                    // be closed.
                    CloseOtherChannel(CameraInfoModel.GetSelectChannelNoByUser());
                }
                if (isUninstallApp)
                {
                    UpdateExtAppInfo();
                }
            }
        }

        /// <summary>
        /// Close other channels which not use image mode.
        /// </summary>
        private void CloseOtherChannel(CameraChannelNoT currentChannelNo)
        {
            {
                // The named global mutex serializes access to the shared memory-mapped file across
                // processes. It is released in finally, so an exception from OpenExisting or the
                // dictionary lookup does not leave it held.
                Mutex mut = CommonFunc.LockGlobalMutex(MacAddress + "garsaVikAdvancedSettingsMemory");
                try
                {
                CameraMemoryData cameraMemoryData = new CameraMemoryData();
                // OpenExisting throws if no memory-mapped file with this name exists at the
                // moment.
                MemoryMappedFile mmf = MemoryMappedFile.OpenExisting(MacAddress + "garsaVikAdvancedSettingsMemory");
                cameraMemoryData.ReadData(mmf);
                // The value is a process id; the indexer throws KeyNotFoundException if the
                // current channel has no entry.
                int currProcessId = cameraMemoryData.ChannelIdDic[currentChannelNo];
                if (ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode())
                {
                    // The close requests are repeated up to three times with a one-second pause
                    // after each pass, so the mutex can be held for about three seconds. The loop
                    // exits early once the dictionary holds one entry or fewer.
                    for (int count = 0; count < 3; count++)
                    {
                        if (cameraMemoryData.ChannelIdDic.Count <= 1)
                        {
                            break;
                        }
                        // Every channel except the current one is targeted.
                        foreach (CameraChannelNoT key in cameraMemoryData.ChannelIdDic.Keys)
                        {
                            if (currentChannelNo == key)
                            {
                                continue;
                            }

                            int iDeleteChannelId = cameraMemoryData.ChannelIdDic[key];
                            // Processes are matched by id among those named garsaVikAdvancedSettings.
                            // CloseMainWindow only sends a close request to the window and does
                            // not wait for the process to exit.
                            Process[] processes = Process.GetProcessesByName("garsaVikAdvancedSettings");
                            for (int i = 0; i < processes.Length; i++)
                            {
                                if (processes[i].Id == iDeleteChannelId)
                                {
                                    processes[i].CloseMainWindow();

                                    break;
                                }
                            }
                        }

                        // This pause runs after every pass, even the last, before the flag is
                        // saved.
                        Thread.Sleep(1000);
                    }

                    // Marks the shared data as being in a special image mode and writes it back
                    // through the same map.
                    cameraMemoryData.IsSpecialImageMode = true;
                    cameraMemoryData.SaveData(mmf);

                    // A "0" is written into a separate map whose name ends in "Close".
                    CommonFunc.SaveDataToMemory(CommonFunc.GetMemoryMappedFile(MacAddress + "garsaVikAdvancedSettingsMemoryClose"),
                        "0", MacAddress + "garsaVikAdvancedSettingsMemoryClose");
                }
                else if (cameraMemoryData.ChannelIdDic.Count == 1)
                {
                    // Outside panorama or quad mode with exactly one channel left, that channel's
                    // process is renumbered as Channel1. For example, {Channel3: 1234} becomes
                    // {Channel1: 1234}. The user's selected channel is then set to Channel1 to
                    // match. With any other count, nothing is written.
                    cameraMemoryData.IsSpecialImageMode = false;
                    cameraMemoryData.ChannelIdDic.Clear();
                    cameraMemoryData.ChannelIdDic.Add(CameraChannelNoT.Channel1, currProcessId);
                    cameraMemoryData.SaveData(mmf);
                    CameraInfoModelMgr.Instance.GetCameraModelInfo().SetSelectChannelNoByUserToChannel1();
                }
                }
                finally
                {
                    CommonFunc.ReleaseLockGlobalMutex(mut);
                }
            }
        }

        /// <summary>
        /// Rebuilds everything that depends on the installed AI extension apps. The order matters:
        /// the AI app info is refreshed before the models and menu built from it, and the element
        /// list is regenerated last.
        /// </summary>
        public void UpdateExtAppInfo()
        {
            // m_UpdatingExtAppInfo is true only for the span of this refresh.
            m_UpdatingExtAppInfo = true;
            CameraInfoModelMgr.Instance.GetCameraModelInfo().SetAIAppInfo();
            UpdateExtAppModel();
            this.MenuViewModel.UpdateExtensionsMenu();
            // Replacing the Source creates a new view, so CollectionView is reassigned from it on
            // the next line.
            m_SelectableCollection.Source = new ObservableCollection<ElementsModel>(GetElementsModelList());
            CollectionView = m_SelectableCollection.View;
            // An index of -1 leaves no menu item selected after the rebuild.
            this.SelectedMenuIndex = -1;
            m_UpdatingExtAppInfo = false;
        }
    }
}
