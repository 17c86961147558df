/*
 * Saves a still picture fetched from the camera into a new thumbnail folder, along with the
 * current settings and the picture quality XML, and deletes or restores those saved thumbnails. It
 * also filters and opens the menu search box and moves focus to the page or tab that was picked.
 * Finally, it works out which live streams and resolutions to offer and the size of the live
 * control. SaveStillPicture runs in a fixed order: limit check, fetch and write on a worker
 * thread, send camera settings, write XML, then refresh the thumbnail list. ThumbmailDictionary
 * and ThumbnailCtrlViewModel.SelectThumnailIDList are the shared state that the save, delete and
 * restore paths all use.
 */
using Microsoft.DwayneNeed.Win32;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Image = System.Drawing.Image;
using System.Threading.Tasks;
using System.ComponentModel;
using ELEMENTSMODEL = Lorvolin.Bus.AdminConsole.RenneVel.CgiParam.ElementsModel;
using ELEMENTSMGR = Lorvolin.Bus.AdminConsole.RenneVel.CgiParam.ElementsMgr;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public partial class EnlargeThumbnailViewModel : WindowBaseViewModel
    {
        #region GetThumbnailData

        /// <summary>
        /// Save a still image to the target file
        /// </summary>
        /// <param name="obj"></param>
        private async void SaveStillPicture(object obj)
        {
            // Key holds success and Value holds the response code string; it is set inside the
            // worker task and only read after the await finishes.
            KeyValuePair<bool, string> getImageFlag = new KeyValuePair<bool, string>();
            string filePath;
            # region Get Save Image Path
            try
            {
                // The user is only asked to confirm once the saved count reaches the limit, e.g.
                // with a limit of 10 and 10 entries; anything other than Yes cancels the save.
                int maxDisplayNumber = ProSettingDataXml.GetMaxDisplayNumber();
                if (this.ThumbmailDictionary.Count >= maxDisplayNumber)
                {
                    List<object> overMaxMessageInfo = new List<object>
                    {
                        new MessageEachModel(60542,
                        new List<MessageParamModel>(){
                            new MessageParamModel(maxDisplayNumber.ToString(), false) }),
                        new MessageEachModel(62181)
                    };
                    if (CommonFunc.ShowMessageWindow(this.EnlargeWindow, overMaxMessageInfo, MessageBoxButton.YesNo, MessageIconT.Info) != MessageBoxResult.Yes)
                    {
                        return;
                    }
                }

                // An encrypt state of 1 blocks the save before any path is taken or any progress
                // window is opened.
                if (this.EncryptState == 1)
                {
                    CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeWindow, new List<object> { MessageIDT.INFO_62185 }, MessageIconT.Info);
                    return;
                }
                //get save image path
                filePath = ThumbnailCtrlViewModel.GetImagePath();

                // The active window owns the progress window; SingleOrDefault gives null when no
                // window is active.
                var mainWindow = Application.Current.Windows.OfType<Window>().SingleOrDefault(w => w.IsActive);

                //The Process window
                ProgressWindowHelper.OpenProcessWindow(this, mainWindow, CommonFunc.GetLanguageStr(60560));

                #region Get all image

                try
                {
                // The HTTP fetch and the disk write run off the UI thread; originImage is local to
                // the lambda and is only used there.
                await Task.Run(() =>
                {
                    Image originImage;
                    // Multi-channel cameras pass their channel number and others pass null; the
                    // resolution is the attribute Value string of the current H.264 size, which
                    // Convert.ToInt32 must be able to parse or the outer catch logs the exception.
                    CameraInfoModel cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();

                    //Get the response result and the bitmap image of the original size camera 
                    getImageFlag = cameraInfoModel.IsNextMultiCamera()
                        ? HttpHelper.GetStillPicture(MacAddress, Convert.ToInt32(this.GetResolutionStrBySize(isLangString: false)), out originImage, cameraInfoModel.CameraChannelNo)
                        : HttpHelper.GetStillPicture(MacAddress, Convert.ToInt32(this.GetResolutionStrBySize(isLangString: false)), out originImage, null);

                    // The image is only written when the fetch succeeded; Key is then replaced by
                    // the write result, and the response code in Value is kept for the check
                    // below.
                    if (getImageFlag.Key)
                    {
                        getImageFlag = new KeyValuePair<bool, string>(
                            CommonFunc.WriteImage(originImage, filePath, ThumbnailCtrlViewModel.GetImageName()), getImageFlag.Value);
                    }
                });
                }
                finally
                {
                    // Runs even when the task throws, so the progress window is always closed.
                    ProgressWindowHelper.CloseProcessWindow();
                }
                // The save fails when the response code is not accepted or when either the fetch
                // or the write returned false; the target folder is then deleted recursively, so
                // no partial thumbnail stays behind.
                if (!HttpHelper.IsResponseCode(getImageFlag.Value) || (!getImageFlag.Key))
                {
                    CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeWindow, new List<object> { MessageIDT.INFO_62184 }, MessageIconT.Info);
                    //37340 temp image folder remaining
                    if (Directory.Exists(filePath))
                    {
                        Directory.Delete(filePath, true);
                    }
                    return;
                }
                #endregion
                #region Save Data Setting Info
                // The settings of the current page are only sent once the image is on disk; if
                // sending fails, the image folder is left in place.
                if (!HttpHelper.IsResponseCode(CameraInfo.Instance.SetCameraData(this.GetMacAddress(), GetCurrentViewModel())))
                {
                    CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeWindow, new List<object> { MessageIDT.INFO_62186 }, MessageIconT.Info);
                    return;
                }
                #endregion
                #region Save Xml Info.
                // The XML is only written if the picture quality page's view model has already
                // been created; the looked-up value itself is discarded.
                if (m_ViewModelDic.TryGetValue(typeof(SettingPage_PictureQualityAdjustment), out _))
                {
                    PictureQualityAdjustmentData imageAdjustData = pictureQualityAdjustmentPageViewModel.GetSaveData();
                    XmlHelper.WriteXml(filePath, GetXmlFileName(), imageAdjustData, GetMacAddress());
                }
                #endregion
            }
            catch (IOException ex)
            {
                // File errors are caught apart from others, but both paths only log, so the user
                // sees no message for an exception.
                LogHelper.WriteLog(ex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                // The finally block also runs after the early returns for a declined prompt or an
                // encrypt block, so the update text is set and the thumbnail list is refreshed on
                // every exit.
                this.SetUpdateInfo(CommonFunc.GetLanguageStr(60905));
                this.RefreshThumbnailViewModel(false);
            }
            #endregion
        }
        /// <summary>
        /// Maps an HTTP status to the update text: 401 gives 60907, 404 and any other status that
        /// is not OK give 60909 (both with false), and OK gives 60905 with the default flag.
        /// </summary>
        private void SaveThumbnailUpdateInfo(HttpStatusCode getImageFlag)
        {
            try
            {
                if (getImageFlag == HttpStatusCode.Unauthorized)
                {
                    SetUpdateInfo(CommonFunc.GetLanguageStr(60907),false);
                }
                else if (getImageFlag == HttpStatusCode.NotFound)
                {
                    SetUpdateInfo(CommonFunc.GetLanguageStr(60909),false);
                }
                else if (getImageFlag == HttpStatusCode.OK)
                {
                    SetUpdateInfo(CommonFunc.GetLanguageStr(60905));
                }
                else
                {
                    SetUpdateInfo(CommonFunc.GetLanguageStr(60909),false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Copies the placeholder Report_NoImage.jpg from the application data folder into
        /// filePath, and creates that folder first if it is missing.
        /// </summary>
        private void SaveNoImage(string filePath)
        {

            string FilePath2 = Path.Combine(AcCommon.SharedInstance.DataPath, "Report_NoImage.jpg");
            #region Save Image
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
            string strPath = Path.Combine(filePath, "Report_NoImage.jpg");
            try
            {
                // The source is opened with FileShare.ReadWrite so it can still be read while
                // another handle has it open.
                FileStream fs = new FileStream(FilePath2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                FileStream fs2 = new FileStream(strPath, FileMode.OpenOrCreate, FileAccess.Write);
                byte[] buff = new byte[512];
                int n = 0;
                // Copies in 512-byte chunks and writes only the n bytes actually read, e.g. a
                // 1300-byte file goes as 512, 512 and then 276.
                while ((n = fs.Read(buff, 0, 512)) > 0)
                {
                    fs2.Write(buff, 0, n);
                }
                fs2.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            #endregion
        }
        #endregion

        #region DeleteThumbnailData

        /// <summary>
        /// After confirmation, deletes the folder of each selected ID that is still in
        /// ThumbmailDictionary; selected IDs that are not in the dictionary are skipped.
        /// </summary>
        private void DeleteStillPicture(object obj)
        {
            try
            {
                if (ThumbmailDictionary.Count > 0 && ThumbnailCtrlViewModel.SelectThumnailIDList.Count >= 0)
                {
                    if (CommonFunc.ShowMessageWindow(this.EnlargeWindow,
                        new List<object> { MessageIDT.CONFIRM_60602 }, MessageBoxButton.YesNo, MessageIconT.Info)
                        == MessageBoxResult.Yes)
                    {
                        foreach (int Key in ThumbnailCtrlViewModel.SelectThumnailIDList)
                        {
                            if (ThumbmailDictionary.ContainsKey(Key))
                            {
                                // The delete is recursive, so the image and the XML saved with it
                                // are removed together.
                                DirectoryInfo di = new DirectoryInfo(ThumbmailDictionary[Key].FolderPath);
                                //Delete Folder
                                di.Delete(true);
                            }
                        }
                    }

                }
            }
            catch (IOException ex)
            {
                LogHelper.WriteLog(ex);
                // An exception stops the loop, so selected folders after the one that failed are
                // not deleted.
                SetUpdateInfo(CommonFunc.GetLanguageStr(60911),false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                SetUpdateInfo(CommonFunc.GetLanguageStr(60911),false);
            }
            finally
            {
                // Refreshing in finally rebuilds the list from disk, so folders that were already
                // deleted disappear even when a later delete threw.
                this.RefreshThumbnailViewModel(false);
                SetUpdateInfo(CommonFunc.GetLanguageStr(60912));
            }
        }
        #endregion

        #region Restore ThumbnailData

        private void RestoreStillPicture(object obj)
        {
            try
            {
                // Restore needs exactly one selected thumbnail; the restore itself is left to the
                // picture quality page view model, which gets the saved folder and the XML file
                // name.
                if (ThumbmailDictionary.Count > 0 && ThumbnailCtrlViewModel.SelectThumnailIDList.Count == 1)
                {
                    if (CommonFunc.ShowMessageWindow(this.EnlargeWindow,
                        new List<object> { MessageIDT.CONFIRM_62182 }, MessageBoxButton.YesNo, MessageIconT.Info)
                        == MessageBoxResult.Yes)
                    {
                        this.PictureQualityAdjustmentPageViewModel.GetPARestoreResult(
                            ThumbmailDictionary[ThumbnailCtrlViewModel.SelectThumnailIDList.First()].FolderPath,
                            GetXmlFileName());
                    }
                }
            }
            catch (IOException ex)
            {
                LogHelper.WriteLog(ex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        #endregion
        #region Load method

        /// <summary>
        /// Collection filter for the search box: invalid modules are rejected, and every valid item
        /// is accepted while the display text or the search text is empty.
        /// </summary>
        private void SelectableCollectionFilter(object sender, FilterEventArgs e)
        {
            var _customElementModel = (ELEMENTSMODEL)e.Item;
            if (!ELEMENTSMGR.GetElementModuleValidStatus(_customElementModel))
            {
                e.Accepted = false;
                return;
            }

            if (string.IsNullOrEmpty(_customElementModel.DisplayMemberPath) || string.IsNullOrEmpty(this.CmbText))
            {
                e.Accepted = true;
            }
            else if (_customElementModel.LanWordTxtId != MessageIDT.SEARCH_60910)
            {
                // A case-insensitive substring match, e.g. "iris" matches "Iris Setting";
                // m_IsElementExists is only ever set to true here, and it remembers whether any
                // earlier item matched.
                e.Accepted = _customElementModel.DisplayMemberPath.ToUpper().Contains(this.CmbText.ToUpper());
                m_IsElementExists = m_IsElementExists || e.Accepted;
            }
            else
            {
                // The SEARCH_60910 item is shown only when no item checked before it matched, so
                // it depends on being filtered after the other items.
                e.Accepted = !m_IsElementExists;
            }
        }

        /// <summary>
        /// Control Search ComboBox DropDown and Ct method
        /// </summary>
        /// <param name="obj"></param>
        private void SearchComBoxDropDownOpened(object obj)
        {
            // The drop-down stays closed while the search text is empty.
            if (string.IsNullOrEmpty(this.CmbText))
            {
                this.IsDropDownOpen = false;
                return;
            }
            this.IsDropDownOpen = true;
            if (obj != null && obj is ScrollViewer sc)
            {
                // Scrolling is queued on the dispatcher, so it runs after the work already queued
                // for opening the drop-down.
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    sc.ScrollToTop();
                }), DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// change page and focus
        /// </summary>
        private void ChangePageAndFocus()
        {
            // Moves to the picked menu item: a different page goes through ChangePageProcess with
            // focus, while the current page only switches its tab.
            if (this.selectedMenuItem.XamlName == null)
            {
                return;
            }

            if (this.selectedMenuItem.XamlName != this.MenuViewModel.MenuSelectPage)
            {
                var _nextPageSubItem = this.GetSubItemByType(this.selectedMenuItem.XamlName, this);
                this.ChangePageProcess(_nextPageSubItem, isChangeFocus: true);
            }
            else
            {
                BaseViewModel _baseViewModel = this.GetCurrentViewModel();
                if (_baseViewModel != null)
                {
                    _baseViewModel.ChangeTab(this.selectedMenuItem.ViewTabTxtId);

                    // Queued at Loaded priority so the new tab is laid out before the progress
                    // window runs; its completion handler, ChangeFocusByCompleted, sets the focus.
                    Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        ProgressWindowHelper.ShowProgressWindowOpened(null,
                            new RunWorkerCompletedEventHandler(this.ChangeFocusByCompleted),
                            this, string.Empty);
                    }), DispatcherPriority.Loaded);
                }
            }
        }

        /// <summary>
        /// change focus element by completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ChangeFocusByCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this.selectedMenuItem == null)
                {
                    return;
                }

                // The view model gets a clone of the picked item as the element to focus, so it
                // does not share the menu's instance.
                this.GetCurrentViewModel().FocusChangedElementsModel = ELEMENTSMODEL.Clone(this.selectedMenuItem);
                // Refreshing the search text is turned off while SelectedMenuIndex is reset to -1,
                // and only turned back on at SystemIdle, after the pending dispatcher work has
                // run.
                this.m_IsRefreshSearchComboBoxText = false;
                this.SelectedMenuIndex = -1;
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    this.m_IsRefreshSearchComboBoxText = true;
                }), DispatcherPriority.SystemIdle);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                // The busy status is cleared on every exit, including the early return when no
                // item is selected.
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// Clear search combobox text
        /// </summary>
        /// <param name="obj">parameter</param>
        private void ClearSearchCmbTxt(object obj)
        {
            this.CmbText = string.Empty;
        }

        /// <summary>
        /// get Custom Elements Model
        /// </summary>
        /// <returns>ELEMENTSMODEL list</returns>
        private IEnumerable<ELEMENTSMODEL> GetElementsModelList()
        {
            // Rebuilds ElementsManage.Pages on each call; clearing first keeps entries from piling
            // up over repeated calls.
            ELEMENTSMGR.SetMenuSearchSupportList(this.MenuViewModel);
            // The search finds each page's requests under its menu entry (ElementsManage).
            ElementsManage.Pages.Clear();
            // Only sub-items whose page type has a created view model are added, each as a tuple
            // of page type, language ID and that view model's CGI request list.
            ElementsManage.Pages.AddRange(this.MenuViewModel.MenuModel.SelectMany(root => root.SubItems)
                .Where(item => item.PageUrlType != null && this.m_ViewModelDic.ContainsKey(item.PageUrlType))
                .Select(item => (item.PageUrlType, item.LanId, this.m_ViewModelDic[item.PageUrlType].GetCgiReqAllList())));
            return ELEMENTSMGR.GetElementsModelList(this.MacAddress);
        }

        /// <summary>
        /// Returns null only for a negative ID; otherwise it always returns the same file name, so
        /// the callers that pass no argument always get it.
        /// </summary>
        private string GetXmlFileName(int SelectThumbnailID = 0)
        {
            if (SelectThumbnailID < 0)
            {
                return null;
            }
            return "ImageAdjust.xml";
        }

        private void SetPageMargin()
        {
            // Fixed margins for the settings page and the cards around the live view.
            this.SettingPage_Margin = this.GetNewMargin(12, 0, 7, 0);
            this.CameraInfoCard_Margin = this.GetNewMargin(12, 20, 0, 20);
            this.SettingStatusCard_Margin = this.GetNewMargin(16, 20, 0, 20);
            this.StreamViewCard_Margin = this.GetNewMargin(0, 10, 12, 10);
            this.MenuCheckedCard_Margin = this.GetNewMargin(16, 10, 12, 10);
        }

        private Visibility GetResolutionVisibility()
        {
            Visibility visibility = Visibility.Collapsed;
            if (this.LiveStream != null)
            {
                // The resolution selector is only visible for stream key 0; with no live stream
                // selected it stays collapsed.
                visibility = this.liveStream.Value.Key == 0 ? Visibility.Visible : Visibility.Collapsed;
            }
            return visibility;
        }

        private Dictionary<int, string> GetResolutionItemSource()
        {
            Dictionary<int, string> resolutionItemSource = new Dictionary<int, string>();
            // Only one resolution is offered, WXGA shown as "1280x720".
            resolutionItemSource.Add((int)H264SizeT.WXGA, "1280x720");
            return resolutionItemSource;
        }

        /// <summary>
        /// Returns null when there is no live stream or no resolution entry; for stream key 0, a
        /// key not in the list is mapped through its width attribute and the image ratio to an
        /// H.264 size.
        /// </summary>
        private KeyValuePair<int, string>? GetLiveResolution(int tmpJpegResolutionKey, ImageRatioT ratio)
        {
            KeyValuePair<int, string>? dicInfo = null;
            if (this.LiveStream != null && this.ResolutionItemSource != null && this.ResolutionItemSource.Count > 0)
            {
                if (this.LiveStream.Value.Key == 0)
                {
                    if (!this.ResolutionItemSource.ContainsKey(tmpJpegResolutionKey))
                    {
                        int width = CommonResource.GetEnumAttributeByField((H264SizeT)tmpJpegResolutionKey).Value.ToTypeDef<int>();
                        tmpJpegResolutionKey = (int)ImageModeInfoMgrBase.Instance.GetH264SizeByWidth(width, ratio);
                    }
                    // If the mapped key is still not in the list, the first entry is used; with
                    // only WXGA listed, any unknown key ends up on WXGA.
                    dicInfo = this.ResolutionItemSource.ContainsKey(tmpJpegResolutionKey)
                   ? this.ResolutionItemSource.FirstOrDefault(r => r.Key == tmpJpegResolutionKey)
                   : this.ResolutionItemSource.FirstOrDefault();
                }
                else
                {
                    // Streams other than key 0 always take the first resolution entry.
                    dicInfo = this.ResolutionItemSource?.FirstOrDefault();
                }
            }
            return dicInfo;
        }

        /// <summary>
        /// Returns the entry for the given key, or null when the key is missing or there is no
        /// source yet.
        /// </summary>
        private KeyValuePair<int, string>? GetLiveStream(int tmpLiveStreamKey)
        {
            KeyValuePair<int, string>? dicInfo = null;
            if (LiveStreamItemSource == null)
            {
                return dicInfo;
            }

            if (this.LiveStreamItemSource.ContainsKey(tmpLiveStreamKey))
            {
                dicInfo = this.LiveStreamItemSource.FirstOrDefault(k => k.Key == tmpLiveStreamKey);
            }
            return dicInfo;
        }

        /// <summary>
        /// Get Live Stream Dictionary
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, string> GetLiveStreamItemSource()
        {
            Dictionary<int, string> dicSource = new Dictionary<int, string>();
            // Both values start as null and are passed by ref, so the 360-degree check and the
            // pattern lookup run at most once for the whole loop.
            bool? is360Degree = null;
            ImagePatternT? pattern = null;
            foreach (KeyValuePair<int, EnumAttribute> info in EnlargeThumbnailViewModel.StreamFlagEnumAttributeDic)
            {
                if (this.IsLiveStreamExists(((StreamFlagT)info.Key), ref is360Degree, ref pattern))
                {
                    dicSource.Add(info.Key, CommonFunc.GetLanguageStr(info.Value.LanId));
                }
            }
            return dicSource;
        }

        /// <summary>
        /// Filters out streams that are not supported.
        /// </summary>
        /// <param name="streamFlag">streamflag enum</param>
        /// <returns>whether the stream is supported</returns>
        private bool IsLiveStreamExists(StreamFlagT streamFlag, ref bool? is360Degree, ref ImagePatternT? pattern)
        {
            // A stream is included by default; only 360-degree cameras can exclude JPEG and
            // Stream2.
            bool boolResult = true;
            is360Degree = is360Degree == null ? CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera() : is360Degree;
            if (is360Degree.Value)
            {
                pattern = pattern == null ? ImageModeInfoMgrBase.Instance.GetCurrentImagePattern() : pattern;
                switch (streamFlag)
                {
                    case StreamFlagT.JPEG:
                        // JPEG is hidden only in the Ceiling_4_Stream pattern.
                        boolResult = pattern != ImagePatternT.Ceiling_4_Stream;
                        break;
                    case StreamFlagT.Stream2:
                        // Stream2 is shown for the CeilingAndWall_FishEye pattern, or else when
                        // the current page allows Stream2.
                        boolResult = pattern == ImagePatternT.CeilingAndWall_FishEye ||
                             GetCurrentViewModel().IsStream2CanGoToView();
                        break;
                }
            }
            return boolResult;
        }

        /// <summary>
        /// Set the url live stream
        /// Description：
        /// Set the url of stream number and resolution sizes.
        /// </summary>
        private void SetCameraData(int streamNumber, CgiReqT? encodeType = null, CgiReqT? h264Rtsp = null, CgiReqT? h264Mtd = null)
        {
            try
            {
                // Does nothing until the view is loaded.
                if (!IsLoadedFlag())
                {
                    return;
                }
                bool isFirstStreamNumber = streamNumber == (int)StreamFlagT.JPEG;
                bool isMeta = false;
                // Defaults of width 800 and ratio 1 apply when no stream URI callback is set,
                // which gives a square 800 by 800 control.
                int width = 800;
                this.WidthRatio = 1;
                this.HeightRatio = 1;
                if (this.liveControlModel.pGetStreamURI != null)
                {
                    if (isFirstStreamNumber)
                    {
                        liveControlModel.pGetStreamURI(streamNumber, ref this._width, ref this._height, out isMeta);
                    }
                    else
                    {
                        // Get stream2 info from the multiple stream container index 3.
                        liveControlModel.pGetStreamURI(3, ref this._width, ref this._height, out isMeta);
                    }
                    width = this._width;
                    // The height ratio comes from the stream size, e.g. 1280x720 gives 0.5625 and
                    // a control height of 1280 / 1 * 0.5625 = 720.
                    this.HeightRatio = (double)_height/(double)_width;
                }

                if (isFirstStreamNumber)
                {
                    // JPEG sets only the JPEG resolution and zeroes the H.264 fields; other
                    // streams convert the given CGI request types into format, internet mode and
                    // multicast values.
                    this.StreamFormat = 0;
                    this.JPEGResolution = width;
                    this.H264Resolution = 0;
                    this.InternetMode = 0;
                    this.MulticastAutoConf = 0;
                }
                else
                {
                    this.StreamFormat = this.GetStreamFormat(encodeType);
                    this.JPEGResolution = 0;
                    this.H264Resolution = width;
                    this.InternetMode = this.GetInternetMode(h264Rtsp);
                    this.MulticastAutoConf = this.GetMulticastAutoConf(h264Mtd);
                }
                StreamNumber = streamNumber;

                this.LiveControlHeight = (int)(width / WidthRatio * HeightRatio).ToInt();
                this.LiveControlWidth = width;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        private void SetCustomGridClear(object obj)
        {
            this.CouldClearCustomBorder = true;
        }

        private void CloseMenuMouseDown(object obj)
        {
            this.MenuIsClose = false;
        }

        /// <summary>
        /// Get Stream Flag Enum Attribute Dictionary
        /// </summary>
        /// <returns></returns>
        private static Dictionary<int, EnumAttribute> GetStreamFlagEnumAttributeDic()
        {
            // Flags removed here are never offered in the live stream list, because
            // GetLiveStreamItemSource walks only this dictionary.
            Dictionary<int, EnumAttribute> dic = DescriptionHelper.GetEnumFiledDescriptionByType<EnumAttribute>(typeof(StreamFlagT));
            dic.Remove((int)StreamFlagT.MULTI_3);
            dic.Remove((int)StreamFlagT.QUAD_4);
            dic.Remove((int)StreamFlagT.QUAD_5);
            dic.Remove((int)StreamFlagT.Medium);
            dic.Remove((int)StreamFlagT.Panorama);
            dic.Remove((int)StreamFlagT.Other);
            return dic;
        }
        #endregion

        /// <summary>
        /// get the value and language string of size (Small/Large)
        /// </summary>
        /// <param name="isLangString">is get language string or value</param>
        /// <returns>the value and language string of current stream size (value) </returns>
        private string GetResolutionStrBySize(bool isLangString = false)
        {
            // Returns either the attribute Value, which SaveStillPicture parses as a number, or
            // the localized name taken from the attribute's language ID.
            string str = string.Empty;
            var _resolution = this.GetCurrentH264Size();
            if (isLangString)
            {
                str = CommonFunc.GetLanguageStr(CommonResource.GetEnumAttributeByField(_resolution).LanId);
            }
            else
            {
                str = CommonResource.GetEnumAttributeByField(_resolution).Value;
            }

            return str;
        }

        /// <summary>
        /// Get Current H264 Size
        /// </summary>
        /// <returns></returns>
        private H264SizeT GetCurrentH264Size()
        {
            H264SizeT? h264SizeT = null;

            // Stream keys 1 to 4 read the H.264 size for that stream from the camera data; any
            // other key uses the selected live resolution key directly.
            switch (this.LiveStream.Value.Key)
            {
                case 1:
                    h264SizeT = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(GetMacAddress(), CgiReqT.H264SIZE);
                    break;
                case 2:
                    h264SizeT = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(GetMacAddress(), CgiReqT.H264SIZE_2);
                    break;
                case 3:
                    h264SizeT = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(GetMacAddress(), CgiReqT.H264SIZE_3);
                    break;
                case 4:
                    h264SizeT = CameraInfo.Instance.GetCameraDataByCgiReq<H264SizeT>(GetMacAddress(), CgiReqT.H264SIZE_4);
                    break;
                default:
                    h264SizeT = (H264SizeT)this.LiveResolution.Value.Key;
                    break;
            }


            // Falls back to the standard H.264 size when no size was found.
            return h264SizeT ?? ImageModeInfoMgrBase.Instance.GetStandardH264Size(null);
        }

    }
}
