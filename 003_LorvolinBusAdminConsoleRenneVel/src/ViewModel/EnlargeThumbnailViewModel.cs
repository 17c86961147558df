/*
 * Holds the bindable state and commands for the enlarged thumbnail window. Nearly every property
 * setter stores its value and then raises OnPropertyChanged with the property's own name, so bound
 * controls refresh. Two ListBoxItem properties turn a list box selection into a button press. They
 * run RefreshLineTypeByBtn and then the button's command, and when the selection is cleared they
 * restore their index from the old item's Tag on the dispatcher. Typing in the search combo box
 * re-filters a collection view and opens or closes the dropdown, and toggle states derive their
 * display text and related flags. On load, EnlargeLoaded hands the event to LoadedEvent, and
 * AppStartLoadProcess runs the page loading before it sets the loaded flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.MemoryMappedFiles;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public partial class EnlargeThumbnailViewModel : WindowBaseViewModel
    {
        /// <summary>
        /// Turns a list box selection into a button click. When a new item is selected and its
        /// Content is a Button with an executable command, RefreshLineTypeByBtn gets the button's
        /// Tag as a string, and only then is the command executed with the button as its parameter.
        /// </summary>
        public ListBoxItem PsApiAIOccupancyDetection360DegreeControlItem
        {
            get { return psApiAIOccupancyDetection360DegreeControlItem; }
            set
            {
                // Only a different, non-null item that reports IsSelected triggers the button.
                // Reassigning the current item or assigning null never runs the command.
                if (value != this.psApiAIOccupancyDetection360DegreeControlItem && value != null && value.IsSelected)
                {
                    if (value.Content is System.Windows.Controls.Button)
                    {
                        var btn = (Button)value.Content;
                        if (btn.Command != null && btn.Command.CanExecute(btn))
                        {
                            RefreshLineTypeByBtn(Convert.ToString(btn.Tag));
                            btn.Command.Execute(btn);
                        }
                    }
                }
                // When the selection is cleared while the previous item still has a Tag, the
                // stored item is kept, no change notification is raised and the setter returns
                // early. Instead the index is rebuilt from that Tag, through ToTypeDef<int> with 0
                // as its argument.
                if (value == null && psApiAIOccupancyDetection360DegreeControlItem != null && psApiAIOccupancyDetection360DegreeControlItem.Tag != null)
                {
                    // The index update is queued on the dispatcher at Background priority, so it
                    // runs after this setter and the current dispatcher work have finished, not
                    // inside the clearing call.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new System.Action(() =>
                    {
                        PsApiAIOccupancyDetection360DegreeControlIndex = Convert.ToString(this.psApiAIOccupancyDetection360DegreeControlItem.Tag).ToTypeDef<int>(0);
                    }));
                    return;
                }
                // This point is reached for a newly selected item, for an unselected or non-button
                // item, and for null when the previous item was null or had no Tag. In each of
                // these cases the field is overwritten.
                this.psApiAIOccupancyDetection360DegreeControlItem = value;
                OnPropertyChanged("PsApiAIOccupancyDetection360DegreeControlItem");
            }
        }

        /// <summary>
        /// Assignments are ignored entirely, with no store and no notification, unless
        /// m_IsRefreshSearchComboBoxText is true. Non-empty text refreshes m_SelectableCollection's
        /// view, not the CollectionView property below, and then opens the dropdown. Empty or null
        /// text closes the dropdown.
        /// </summary>
        public string CmbText
        {
            get { return cmbText; }
            set
            {
                if (m_IsRefreshSearchComboBoxText)
                {
                    cmbText = value;
                    if (!string.IsNullOrEmpty(value))
                    {
                        // m_IsElementExists is false only for the duration of View.Refresh, so
                        // anything that reads it while the view re-evaluates its items sees false.
                        // It is true again as soon as the refresh returns.
                        m_IsElementExists = false;
                        //Refreshes view.
                        m_SelectableCollection.View.Refresh();
                        m_IsElementExists = true;
                        //Opens dropdown.
                        IsDropDownOpen = true;
                    }
                    else
                    {
                        IsDropDownOpen = false;
                    }
                    OnPropertyChanged("CmbText");
                }
            }
        }

        /// <summary>
        /// Exposed for binding. The search text filtering in CmbText refreshes a different view, so
        /// replacing this one does not change that filtering.
        /// </summary>
        public ICollectionView CollectionView
        {
            get { return collectionView; }
            set
            {
                collectionView = value;
                OnPropertyChanged("CollectionView");
            }
        }

        /// <summary>
        /// Set from CmbText as well as by the view. It has no equality check, so every assignment
        /// raises a notification.
        /// </summary>
        public bool IsDropDownOpen
        {
            get { return isDropDownOpen; }
            set
            {
                isDropDownOpen = value;
                OnPropertyChanged("IsDropDownOpen");
            }
        }

        /// <summary>
        /// Keeps a reference to the search dropdown's popup scroll viewer, which the view supplies
        /// through binding.
        /// </summary>
        public ScrollViewer SearchComboBoxPopupScrollViewer
        {
            get { return searchComboBoxPopupScrollViewer; }
            set
            {
                searchComboBoxPopupScrollViewer = value;
                OnPropertyChanged("SearchComboBoxPopupScrollViewer");
            }
        }

        public int SelectedMenuIndex
        {
            get { return selectedMenuIndex; }
            set
            {
                selectedMenuIndex = value;
                OnPropertyChanged("SelectedMenuIndex");
            }
        }

        /// <summary>
        /// Assigning a non-null item calls ChangePageAndFocus, but only when selectedMenuIndex is
        /// not -1 and m_UpdatingExtAppInfo is false. The check reads the index as it stands, so
        /// when both change together, SelectedMenuIndex must be set first or the old index decides.
        /// </summary>
        public ElementsModel SelectedMenuItem
        {
            get { return selectedMenuItem; }
            set
            {
                selectedMenuItem = value;
                if (selectedMenuItem != null && selectedMenuIndex != -1 && !m_UpdatingExtAppInfo)
                {
                    ChangePageAndFocus();
                }
                OnPropertyChanged("SelectedMenuItem");
            }
        }

        public bool IsSearchDropDownEnabled
        {
            get { return isSearchDropDownEnabled; }
            set
            {
                isSearchDropDownEnabled = value;
                OnPropertyChanged("IsSearchDropDownEnabled");
            }
        }

        /// <summary>
        /// The commands are plain auto-properties with no change notification. A command assigned
        /// after the view has bound will not reach the binding, so each one has to be set before
        /// binding happens.
        /// </summary>
        public DelegateCommand SearchCmbClearBtnCommand { get; set; }

        public DelegateCommand LiveControlSizeChangedCommand { get; set; }

        public DelegateCommand SaveStillPictureCmd { get; set; }

        public DelegateCommand RestoreStillPictureCmd { get; set; }

        public DelegateCommand DeleteStillPictureCmd { get; set; }

        public DelegateCommand MouseDownEventCommand { get; set; }

        public DelegateCommand RealTimeCommand { get; set; }

        public DelegateCommand SetButtonCommand { get; set; }

        public DelegateCommand SetBtnClickCommand { get; set; }

        public DelegateCommand SearchComBoxDropDownOpenedCommand { get; set; }

        public DelegateCommand AlarmLampImageMouseDownCommand { get; set; }

        public DelegateCommand ThumbGraphicsEventCommand { get; set; }

        public DelegateCommand OnErrorCommand { get; set; }

        public DelegateCommand AudioDetectEventCommnad { get; set; }

        public DelegateCommand ImageRefreshEvnetCommand { get; set; }

        public DelegateCommand GridSpliteDragDeltaCommand { get; set; }

        public DelegateCommand CloseMenuMouseDownCommand { get; set; }

        /// <summary>
        /// Five independent text slots, numbered 1 to 5. Each one notifies on its own.
        /// </summary>
        public string ListViewInfoIndex1Infoglance
        {
            get { return listViewInfoIndex1Infoglance; }
            set
            {
                listViewInfoIndex1Infoglance = value;
                OnPropertyChanged("ListViewInfoIndex1Infoglance");
            }
        }

        public string ListViewInfoIndex2Infoglance
        {
            get { return listViewInfoIndex2Infoglance; }
            set
            {
                listViewInfoIndex2Infoglance = value;
                OnPropertyChanged("ListViewInfoIndex2Infoglance");
            }
        }

        public string ListViewInfoIndex3Infoglance
        {
            get { return listViewInfoIndex3Infoglance; }
            set
            {
                listViewInfoIndex3Infoglance = value;
                OnPropertyChanged("ListViewInfoIndex3Infoglance");
            }
        }

        public string ListViewInfoIndex4Infoglance
        {
            get { return listViewInfoIndex4Infoglance; }
            set
            {
                listViewInfoIndex4Infoglance = value;
                OnPropertyChanged("ListViewInfoIndex4Infoglance");
            }
        }

        public string ListViewInfoIndex5Infoglance
        {
            get { return listViewInfoIndex5Infoglance; }
            set
            {
                listViewInfoIndex5Infoglance = value;
                OnPropertyChanged("ListViewInfoIndex5Infoglance");
            }
        }

        /// <summary>
        /// Layout sizes bound by the view. None of these setters validates or clamps its value, so
        /// zero or negative numbers pass straight through.
        /// </summary>
        public double EnlargeThumbnailTitleRowHeight
        {
            get { return enlargeThumbnailTitleRowHeight; }
            set
            {
                enlargeThumbnailTitleRowHeight = value;
                OnPropertyChanged("EnlargeThumbnailTitleRowHeight");
            }
        }

        public double MenuTreeWidth
        {
            get { return menuTreeWidth; }
            set
            {
                menuTreeWidth = value;
                OnPropertyChanged("MenuTreeWidth");
            }
        }

        public double MenuColumnWidth
        {
            get { return menuColumnWidth; }
            set
            {
                menuColumnWidth = value;
                OnPropertyChanged("MenuColumnWidth");
            }
        }

        public double TitleCardHeight1
        {
            get { return titleCardHeight1; }
            set
            {
                titleCardHeight1 = value;
                OnPropertyChanged("TitleCardHeight1");
            }
        }

        public double TitleCardHeight2
        {
            get { return titleCardHeight2; }
            set
            {
                titleCardHeight2 = value;
                OnPropertyChanged("TitleCardHeight2");
            }
        }

        public Visibility CustomGridVisibility
        {
            get { return customGridVisibility; }
            set
            {
                customGridVisibility = value;
                OnPropertyChanged("CustomGridVisibility");
            }
        }

        /// <summary>
        /// Flags for the mask area grid. Each raises only its own notification and does not touch
        /// the dictionaries below.
        /// </summary>
        public bool MaskAreaChecked12X16
        {
            get { return maskAreaChecked12X16; }
            set
            {
                maskAreaChecked12X16 = value;
                OnPropertyChanged("MaskAreaChecked12X16");
            }
        }

        public bool IsMaskAreaDataUpdate
        {
            get { return isMaskAreaDataUpdate; }
            set
            {
                isMaskAreaDataUpdate = value;
                OnPropertyChanged("IsMaskAreaDataUpdate");
            }
        }

        /// <summary>
        /// A Dictionary keyed by row, so each MaskAreaRowT can map to only one MaskAreaColumnT.
        /// Replacing the whole dictionary notifies, but adding entries to the existing instance
        /// does not.
        /// </summary>
        public Dictionary<MaskAreaRowT, MaskAreaColumnT> SetSelectGridData
        {
            get { return setSelectGridData; }
            set
            {
                setSelectGridData = value;
                OnPropertyChanged("SetSelectGridData");
            }
        }

        /// <summary>
        /// Has the same one-column-per-row shape as SetSelectGridData, but is a separate instance
        /// that this code never copies between the two.
        /// </summary>
        public Dictionary<MaskAreaRowT, MaskAreaColumnT> GetSelectGridData
        {
            get { return getSelectGridData; }
            set
            {
                getSelectGridData = value;
                OnPropertyChanged("GetSelectGridData");
            }
        }

        public bool GetSelectGridValue
        {
            get { return getSelectGridValue; }
            set
            {
                getSelectGridValue = value;
                OnPropertyChanged("GetSelectGridValue");
            }
        }

        /// <summary>
        /// ClearCustomBorder, declared just below, is a separate command. Nothing here links this
        /// flag to that command's CanExecute.
        /// </summary>
        public bool CouldClearCustomBorder
        {
            get { return couldClearCustomBorder; }
            set
            {
                couldClearCustomBorder = value;
                OnPropertyChanged("CouldClearCustomBorder");
            }
        }

        public DelegateCommand ClearCustomBorder { get; set; }

        /// <summary>
        /// Margins for the setting page and its cards, each bound and notified on its own.
        /// </summary>
        public Thickness SettingPage_Margin
        {
            get { return settingPage_Margin; }
            set
            {
                settingPage_Margin = value;
                OnPropertyChanged("SettingPage_Margin");
            }
        }

        public Thickness CameraInfoCard_Margin
        {
            get { return cameraInfoCard_Margin; }
            set
            {
                cameraInfoCard_Margin = value;
                OnPropertyChanged("CameraInfoCard_Margin");
            }
        }

        public Thickness SettingStatusCard_Margin
        {
            get { return settingStatusCard_Margin; }
            set
            {
                settingStatusCard_Margin = value;
                OnPropertyChanged("SettingStatusCard_Margin");
            }
        }

        public Thickness StreamViewCard_Margin
        {
            get { return streamViewCard_Margin; }
            set
            {
                streamViewCard_Margin = value;
                OnPropertyChanged("StreamViewCard_Margin");
            }
        }

        public Thickness MenuCheckedCard_Margin
        {
            get { return menuCheckedCard_Margin; }
            set
            {
                menuCheckedCard_Margin = value;
                OnPropertyChanged("MenuCheckedCard_Margin");
            }
        }

        //ProgressWindow
        public bool IsOpenProgressWindow
        {
            // The open and close flags are independent, and neither setter resets the other, so
            // both can be true at once.
            get { return isOpenProgressWindow; }
            set
            {
                isOpenProgressWindow = value;
                OnPropertyChanged("IsOpenProgressWindow");
            }
        }

        //ProgressWindow
        public bool IsCloseProgressWindow
        {
            get { return isCloseProgressWindow; }
            set
            {
                isCloseProgressWindow = value;
                OnPropertyChanged("IsCloseProgressWindow");
            }
        }

        /// <summary>
        /// Title text for the progress window. It notifies under its own name exactly as spelled.
        /// </summary>
        public string ProgressWindowitle
        {
            get { return progressWindowitle; }
            set
            {
                progressWindowitle = value;
                OnPropertyChanged("ProgressWindowitle");
            }
        }

        public string IsGridToggleButtonCheckedText
        {
            get { return isGridToggleButtonCheckedText; }
            set
            {
                isGridToggleButtonCheckedText = value;
                OnPropertyChanged("IsGridToggleButtonCheckedText");
            }
        }

        /// <summary>
        /// Every assignment calls SetShowVideoKbps before notifying, even when the text has not
        /// changed. Because IsKbsToggleButtonChecked sets this text, each change of that toggle
        /// also runs SetShowVideoKbps.
        /// </summary>
        public string IsKbsToggleButtonCheckedText
        {
            get { return isKbsToggleButtonCheckedText; }
            set
            {
                isKbsToggleButtonCheckedText = value;
                SetShowVideoKbps();
                OnPropertyChanged("IsKbsToggleButtonCheckedText");
            }
        }

        /// <summary>
        /// Besides storing the state, it picks the language string with id 60506 when checked and
        /// 60505 otherwise, and sets GridEnabled to the opposite of the state. For example, checked
        /// gives GridEnabled false. The text and GridEnabled notifications fire before this
        /// property's own.
        /// </summary>
        public bool IsGridToggleButtonChecked
        {
            get { return isGridToggleButtonChecked; }
            set
            {
                isGridToggleButtonChecked = value;
                IsGridToggleButtonCheckedText = CommonFunc.GetLanguageStr(this.IsGridToggleButtonChecked == true ? 60506 : 60505);
                GridEnabled = !this.IsGridToggleButtonChecked;
                OnPropertyChanged("IsGridToggleButtonChecked");
            }
        }

        /// <summary>
        /// Uses the same two language ids as the grid toggle, but assigning the text here has the
        /// side effect of updating the kbps display.
        /// </summary>
        public bool IsKbsToggleButtonChecked
        {
            get { return isKbsToggleButtonChecked; }
            set
            {
                isKbsToggleButtonChecked = value;
                IsKbsToggleButtonCheckedText = CommonFunc.GetLanguageStr(this.IsKbsToggleButtonChecked == true ? 60506 : 60505);
                OnPropertyChanged("IsKbsToggleButtonChecked");
            }
        }

        /// <summary>
        /// A plain auto-property, so changes are not pushed to bindings.
        /// </summary>
        public bool SettingPage_ShowStatus { get; set; }

        /// <summary>
        /// Culture language for date and time formatting in bound elements. It notifies on every
        /// assignment.
        /// </summary>
        public XmlLanguage DateTimeLanguage
        {
            get
            {
                return dateTimeLanguage;
            }
            set
            {
                dateTimeLanguage = value;
                OnPropertyChanged("DateTimeLanguage");
            }
        }

        /// <summary>
        /// StartLivePlay and StopLivePlay are separate flags. Setting one leaves the other
        /// unchanged.
        /// </summary>
        public bool StartLivePlay
        {
            get { return startLivePlay; }
            set
            {
                startLivePlay = value;
                OnPropertyChanged("StartLivePlay");
            }
        }

        public bool StopLivePlay
        {
            get { return stopLivePlay; }
            set
            {
                stopLivePlay = value;
                OnPropertyChanged("StopLivePlay");
            }
        }

        /// <summary>
        /// Routed Loaded handler. The sender is ignored and only the event args are passed on to
        /// LoadedEvent.
        /// </summary>
        public void EnlargeLoaded(object obj, RoutedEventArgs e)
        {
            this.LoadedEvent(e);
        }

        /// <summary>
        /// Page-specific loading runs first, and only after it returns is the loaded flag set to
        /// true. Nothing here catches errors, so if LoadedProcessByPage throws, the flag is never
        /// set.
        /// </summary>
        protected override void AppStartLoadProcess(object obj)
        {
            this.LoadedProcessByPage(obj);
            this.SetLoadedFlag(true);
        }

        //For LineChart
        public string GarsavikSetSquareDct2TipMsgText
        {
            // Tip texts for the drawing settings. Each is replaced as a whole string and notifies
            // under its own name.
            get { return garsavikSetSquareDct2TipMsgText; }
            set
            {
                garsavikSetSquareDct2TipMsgText = value;
                OnPropertyChanged("GarsavikSetSquareDct2TipMsgText");
            }
        }
        public string GarsavikSetSquareDctArrowTipMsgText
        {
            get { return garsavikSetSquareDctArrowTipMsgText; }
            set
            {
                garsavikSetSquareDctArrowTipMsgText = value;
                OnPropertyChanged("GarsavikSetSquareDctArrowTipMsgText");
            }
        }

        public string GarsavikSetSelectionTipMsgText
        {
            get { return garsavikSetSelectionTipMsgText; }
            set
            {
                garsavikSetSelectionTipMsgText = value;
                OnPropertyChanged("GarsavikSetSelectionTipMsgText");
            }
        }
        public string GarsavikSetAIVMDLineTipMsgText
        {
            get { return garsavikSetAIVMDLineTipMsgText; }
            set
            {
                garsavikSetAIVMDLineTipMsgText = value;
                OnPropertyChanged("GarsavikSetAIVMDLineTipMsgText");
            }
        }
        public string GarsavikSetAIVMDDetectionAreaTipMsgText
        {
            get { return garsavikSetAIVMDDetectionAreaTipMsgText; }
            set
            {
                garsavikSetAIVMDDetectionAreaTipMsgText = value;
                OnPropertyChanged("GarsavikSetAIVMDDetectionAreaTipMsgText");
            }
        }
        public string GarsavikSetAIVMDDetectionMaskAreaTipMsgText
        {
            get { return garsavikSetAIVMDDetectionMaskAreaTipMsgText; }
            set
            {
                garsavikSetAIVMDDetectionMaskAreaTipMsgText = value;
                OnPropertyChanged("GarsavikSetAIVMDDetectionMaskAreaTipMsgText");
            }
        }
        /// <summary>
        /// Holds the current draw line type. It raises no notification when changed.
        /// </summary>
        public DrawLineTypeT BtnDrawType { get; set; }

        public bool IsAutoRefresh { get; set; }
        public string SCDGiUID { get; set; }
        public string VmdGiUID { get; set; }
        public string AudioGiUID { get; set; }
        public EnlargeThumbnail EnlargeWindow { get; set; }
        public bool SuspendFlag { get; set; }
        /// <summary>
        /// Thumbnails keyed by int, with a separately settable selected model. Nothing here keeps
        /// SelectedThumbnailModel in sync with the dictionary.
        /// </summary>
        public Dictionary<int, ThumbnailModel> ThumbmailDictionary { get; set; }
        public ThumbnailModel SelectedThumbnailModel { get; set; }
        public GarsaVikSettingData ProSettingDataXml { get; set; }
        public OptionDataClass OptionDataClass { get; set; }
        /// <summary>
        /// The dictionary is built on first read by GetStreamFlagEnumAttributeDic and cached in a
        /// static field shared by every instance of this view model. If the builder returns null,
        /// it is called again on the next read.
        /// </summary>
        private static Dictionary<int, EnumAttribute> StreamFlagEnumAttributeDic
        {
            get
            {
                if (m_StreamFlagEnumAttributeDic == null)
                {
                    m_StreamFlagEnumAttributeDic = GetStreamFlagEnumAttributeDic();
                }
                return m_StreamFlagEnumAttributeDic;
            }
        }
        /// <summary>
        /// Private and non-notifying, so it is only a flag read by this class.
        /// </summary>
        private bool IsOnErrorMsgOpened { get; set; }
        public int EncryptState { get; set; }
        /// <summary>
        /// Coordinate data is stored as lists of int arrays, and the setters do not check array
        /// lengths. These lists, the line types, styles and colors are independent properties.
        /// </summary>
        public List<int[]> CoordinateList { get; set; }
        public List<int[]> CoordinateListInit { get; set; }
        public List<int[]> CoordinateDepthList { get; set; }
        public List<int[]> CoordinateAIVMDList { get; set; }
        public List<int[]> CoordinateListAIVMDCount { get; set; }
        public List<DrawLineTypeT> CoordinateLineType { get; set; }
        public DrawLineStyleT[] LineStyleList { get; set; }
        public DrawColorT[] LineColor { get; set; }
        public MaskAreaSettingShowT MaskAreaSettingShow { get; set; }

        /// <summary>
        /// Stores the move-menu result as a plain value with no notification.
        /// </summary>
        public MessageMoveMenuT MoveMenuResult { get; set; }
        /// <summary>
        /// MemoryMappedFile is IDisposable. Assigning a new instance here does not dispose the
        /// previous one.
        /// </summary>
        public MemoryMappedFile FaceBestShotMmf { get; set; }
        public CameraInfoModel CameraInfoModel { get; set; }
        /// <summary>
        /// Download state and response details. The path and response code are private, and none of
        /// them notify.
        /// </summary>
        public bool IsDownLoading { get; set; }
        private string DownLoadFilePath { get; set; }
        private string HttpResponseCode { get; set; }

        /// <summary>
        /// Size and initialization flags read internally. They raise no change notifications.
        /// </summary>
        public bool IsMenuResetSizeChanged { get; set; }

        public bool IsWindowSizeChanged { get; set; }

        public bool IsGridInitialized { get; set; }

        /// <summary>
        /// Written by the deferred restore in PsApiMaskAreaControlItem when its selection is
        /// cleared, as well as by bindings.
        /// </summary>
        public int PsApiMaskAreaControlIndex
        {
            get { return psApiMaskAreaControlIndex; }
            set
            {
                psApiMaskAreaControlIndex = value;
                OnPropertyChanged("PsApiMaskAreaControlIndex");
            }
        }

        /// <summary>
        /// Works the same way as the occupancy detection item above and shares
        /// RefreshLineTypeByBtn, but keeps its own item and restores its Tag into
        /// PsApiMaskAreaControlIndex.
        /// </summary>
        public ListBoxItem PsApiMaskAreaControlItem
        {
            get { return psApiMaskAreaControlItem; }
            set
            {
                if (value != this.psApiMaskAreaControlItem && value != null && value.IsSelected)
                {
                    if (value.Content is System.Windows.Controls.Button)
                    {
                        var btn = (Button)value.Content;
                        if (btn.Command != null && btn.Command.CanExecute(btn))
                        {
                            RefreshLineTypeByBtn(Convert.ToString(btn.Tag));
                            btn.Command.Execute(btn);
                        }
                    }
                }
                if (value == null && psApiMaskAreaControlItem != null && psApiMaskAreaControlItem.Tag != null)
                {
                    // The deferred lambda reads the field when it runs, not when it is queued.
                    // Because the field was not cleared on this path, it still holds the previous
                    // item.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new System.Action(() =>
                    {
                        PsApiMaskAreaControlIndex = Convert.ToString(this.psApiMaskAreaControlItem.Tag).ToTypeDef<int>(0);
                    }));
                    return;
                }
                this.psApiMaskAreaControlItem = value;
                OnPropertyChanged("PsApiMaskAreaControlItem");
            }
        }

        /// <summary>
        /// A plain auto-property, so a width set after binding is not reflected in the view.
        /// </summary>
        public double DownLoadButtonWidth { get; set; }
    }
}
