/*
 * Backs the AI occupancy-detection settings page. It covers four detection areas drawn on the
 * enlarged camera view, each with an on/off state, an alarm count and alarm seconds, plus four
 * notification destinations and three common parameters. Loading redraws the areas from the camera
 * data cached per MAC address and builds a four-row summary list. Moving or selecting an area on
 * the view posts that area's encoded points and state to adam.cgi at once, then re-reads the
 * application preference JSON to refresh CameraInfo, the list and det_area_info. Form saves go
 * through CameraModifyHttpProcess, which posts the area, notify and common groups separately and
 * stops at the first failure. Area and notification deletes run in the base class's progress
 * worker: ProgressDoWorkerInputParams builds the request, and DetectionAreaClearBefore and
 * DetectionAreaClearAfter reload the JSON and update the drawing and form state, with
 * det_mask_area carrying the chosen area between these steps.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.Serialization.Json;
using AxIPROPSAPIONVIFLib;
using System.Linq;
using System.Threading.Tasks;
using System.Security;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public class AI_OccupancyDetectionPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Maps summary row index 0-3 to the alarm-count and alarm-seconds parameters of areas 1-4.
        /// SetListViewData picks element 0 for a count and element 1 for seconds.
        /// GetOccupancyDetectionDataInfo uses both elements to overwrite the reloaded JSON with RAM
        /// values. A local dictionary of the same name inside SetListViewDataInfo hides this field
        /// and uses a three-element layout that starts with the state parameter.
        /// </summary>
        private Dictionary<int, CgiReqT[]> cgiArry = new Dictionary<int, CgiReqT[]>()
        {
            {0, new CgiReqT[]{CgiReqT.area1_alarm_num, CgiReqT.area1_alarm_sec } },
            {1, new CgiReqT[]{CgiReqT.area2_alarm_num, CgiReqT.area2_alarm_sec } },
            {2, new CgiReqT[]{CgiReqT.area3_alarm_num, CgiReqT.area3_alarm_sec } },
            {3, new CgiReqT[]{CgiReqT.area4_alarm_num, CgiReqT.area4_alarm_sec } },
        };

        /// <summary>
        /// Area whose encoded position savePos holds. After each event, DrawGraphicsEvent reads
        /// this area's position again to catch a move that came without a drag event, then replaces
        /// it with SecondSelected. After any delete it is set to DeleteFigureDrawTypeAll.
        /// </summary>
        private DrawAreaT SelectedArea;
        /// <summary>
        /// Holds det_mask_area as it stands after a double-click on anything other than the
        /// background. The last step of DrawGraphicsEvent copies it into SelectedArea, so the next
        /// event checks that area for movement.
        /// </summary>
        private DrawAreaT SecondSelected;

        private string areaSetupTitleLabel;
        /// <summary>
        /// Besides raising the change, the setter writes the title into slot 0 of
        /// TabControlErrorTitleList. That list must therefore have a slot 0 before
        /// InitLanguageByPage assigns this label.
        /// </summary>
        public string AreaSetupTitleLabel
        {
            get { return areaSetupTitleLabel; }
            set
            {
                areaSetupTitleLabel = value;
                TabControlErrorTitleList[0] = areaSetupTitleLabel;
                OnPropertyChanged("AreaSetupTitleLabel");
            }
        }

        /// <summary>
        /// Zero-based area tab: 0 to 3 for areas 1 to 4. DrawGraphicsEvent sets it to the edited
        /// area's number minus one, and DetectionAreaClearAfter does the same for a deleted area.
        /// ProgressDoWorkerInputParams passes it plus one to the delete worker.
        /// </summary>
        private int selectedTabIndex = -1;
        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                OnPropertyChanged("SelectedTabIndex");
            }
        }

        /// <summary>
        /// Legend texts for the four area colours. SetListViewDataInfo reads the same language ids
        /// directly as the row labels, in the same white, blue, green, red order.
        /// </summary>
        private string whiteLabel;
        public string WhiteLabel
        {
            get { return whiteLabel; }
            set { whiteLabel = value; OnPropertyChanged("WhiteLabel"); }
        }

        private string blueLabel;
        public string BlueLabel
        {
            get { return blueLabel; }
            set { blueLabel = value; OnPropertyChanged("BlueLabel"); }
        }

        private string greenLabel;
        public string GreenLabel
        {
            get { return greenLabel; }
            set { greenLabel = value; OnPropertyChanged("GreenLabel"); }
        }

        private string redLabel;
        public string RedLabel
        {
            get { return redLabel; }
            set { redLabel = value; OnPropertyChanged("RedLabel"); }
        }


        private bool? chkArea1State;
        /// <summary>
        /// Tri-state check for area 1. Each assignment redraws area 1 with the line style
        /// GetLineStyle gives for the value. Once the summary list has rows, it also rewrites row
        /// 0's state column with GetStateValue. DrawGraphicsEvent turns it on when area 1 is moved
        /// without being the double-clicked area, and DetectionAreaClearAfter turns it off after
        /// area 1 is deleted.
        /// </summary>
        public bool? ChkArea1State
        {
            get { return chkArea1State; }
            set
            {
                chkArea1State = value;
                RefreshLineStyle(DrawAreaT.AreaId1, (DrawLineStyleT)GetLineStyle(value));

                ObservableCollection<AI_VMDDataInfo> collection = ListViewDeviceDataTable;
                if (collection != null && collection.Count > 0)
                {
                    collection[0].ListViewInfoIndex2 = GetStateValue((bool)value);
                }

                OnPropertyChanged("ChkArea1State");
            }
        }

        private bool? chkArea2State;
        /// <summary>
        /// Same as ChkArea1State, for area 2; it writes summary row 1, so the list must keep four
        /// rows in area order.
        /// </summary>
        public bool? ChkArea2State
        {
            get { return chkArea2State; }
            set
            {
                chkArea2State = value;
                RefreshLineStyle(DrawAreaT.AreaId2, (DrawLineStyleT)GetLineStyle(value));

                ObservableCollection<AI_VMDDataInfo> collection = ListViewDeviceDataTable;
                if (collection != null && collection.Count > 0)
                {
                    collection[1].ListViewInfoIndex2 = GetStateValue((bool)value);
                }

                OnPropertyChanged("ChkArea2State");
            }
        }

        private bool? chkArea3State;
        /// <summary>
        /// Same as ChkArea1State, for area 3, writing summary row 2.
        /// </summary>
        public bool? ChkArea3State
        {
            get { return chkArea3State; }
            set
            {
                chkArea3State = value;
                RefreshLineStyle(DrawAreaT.AreaId3, (DrawLineStyleT)GetLineStyle(value));

                ObservableCollection<AI_VMDDataInfo> collection = ListViewDeviceDataTable;
                if (collection != null && collection.Count > 0)
                {
                    collection[2].ListViewInfoIndex2 = GetStateValue((bool)value);
                }

                OnPropertyChanged("ChkArea3State");
            }
        }

        private bool? chkArea4State;
        /// <summary>
        /// Same as ChkArea1State, for area 4, writing summary row 3.
        /// </summary>
        public bool? ChkArea4State
        {
            get { return chkArea4State; }
            set
            {
                chkArea4State = value;
                RefreshLineStyle(DrawAreaT.AreaId4, (DrawLineStyleT)GetLineStyle(value));

                ObservableCollection<AI_VMDDataInfo> collection = ListViewDeviceDataTable;
                if (collection != null && collection.Count > 0)
                {
                    collection[3].ListViewInfoIndex2 = GetStateValue((bool)value);
                }

                OnPropertyChanged("ChkArea4State");
            }
        }

        private bool isAreaStateModify1;
        /// <summary>
        /// Handlers pulse this false then true after area 1's state or shape is posted, deleted or
        /// refreshed. The setter raises PropertyChanged on every assignment, and the value passes
        /// through false, so listeners see a change even when it was already true. The flags for
        /// areas 2 to 4 below work the same way.
        /// </summary>
        public bool IsAreaStateModify1
        {
            get { return isAreaStateModify1; }
            set
            {
                isAreaStateModify1 = value;
                OnPropertyChanged("IsAreaStateModify1");
            }
        }

        private bool isAreaStateModify2;
        public bool IsAreaStateModify2
        {
            get { return isAreaStateModify2; }
            set
            {
                isAreaStateModify2 = value;
                OnPropertyChanged("IsAreaStateModify2");
            }
        }

        private bool isAreaStateModify3;

        public bool IsAreaStateModify3
        {
            get { return isAreaStateModify3; }
            set
            {
                isAreaStateModify3 = value;
                OnPropertyChanged("IsAreaStateModify3");
            }
        }

        private bool isAreaStateModify4;
        public bool IsAreaStateModify4
        {
            get { return isAreaStateModify4; }
            set
            {
                isAreaStateModify4 = value;
                OnPropertyChanged("IsAreaStateModify4");
            }
        }

        private bool isToggleBtnArea1stateEnabled;
        /// <summary>
        /// Whether area 1's state toggle can be used. SetToggleBtnAreastateEnabled clears it when
        /// area 1 has no shape or is deleted, and sets it when a shape is drawn. Selecting or
        /// moving area 1 in DrawGraphicsEvent also sets it. The three properties that follow do the
        /// same for areas 2 to 4.
        /// </summary>
        public bool IsToggleBtnArea1stateEnabled
        {
            get { return isToggleBtnArea1stateEnabled; }
            set
            {
                isToggleBtnArea1stateEnabled = value;
                OnPropertyChanged("IsToggleBtnArea1stateEnabled");
            }
        }

        private bool isToggleBtnArea2stateEnabled;
        public bool IsToggleBtnArea2stateEnabled
        {
            get { return isToggleBtnArea2stateEnabled; }
            set
            {
                isToggleBtnArea2stateEnabled = value;
                OnPropertyChanged("IsToggleBtnArea2stateEnabled");
            }
        }

        private bool isToggleBtnArea3stateEnabled;
        public bool IsToggleBtnArea3stateEnabled
        {
            get { return isToggleBtnArea3stateEnabled; }
            set
            {
                isToggleBtnArea3stateEnabled = value;
                OnPropertyChanged("IsToggleBtnArea3stateEnabled");
            }
        }

        private bool isToggleBtnArea4stateEnabled;
        public bool IsToggleBtnArea4stateEnabled
        {
            get { return isToggleBtnArea4stateEnabled; }
            set
            {
                isToggleBtnArea4stateEnabled = value;
                OnPropertyChanged("IsToggleBtnArea4stateEnabled");
            }
        }

        private bool isNotifyModify1;
        /// <summary>
        /// RefreshDeleteNotifyTab and RefreshOccupancyDetectionPage pulse this false then true
        /// after area 1's notification fields are reset or refreshed, so a listener sees a change
        /// each time.
        /// </summary>
        public bool IsNotifyModify1
        {
            get { return isNotifyModify1; }
            set
            {
                isNotifyModify1 = value;
                OnPropertyChanged("IsNotifyModify1");
            }
        }

        private bool isNotifyModify2;
        public bool IsNotifyModify2
        {
            get { return isNotifyModify2; }
            set
            {
                isNotifyModify2 = value;
                OnPropertyChanged("IsNotifyModify2");
            }
        }

        private bool isNotifyModify3;
        public bool IsNotifyModify3
        {
            get { return isNotifyModify3; }
            set
            {
                isNotifyModify3 = value;
                OnPropertyChanged("IsNotifyModify3");
            }
        }

        private bool isNotifyModify4;
        public bool IsNotifyModify4
        {
            get { return isNotifyModify4; }
            set
            {
                isNotifyModify4 = value;
                OnPropertyChanged("IsNotifyModify4");
            }
        }



        private string detailedSettingText;
        public string DetailedSettingText
        {
            get { return detailedSettingText; }
            set
            {
                detailedSettingText = value;
                OnPropertyChanged("DetailedSettingText");
            }
        }

        private string detailedSettingTipText;
        public string DetailedSettingTipText
        {
            get { return detailedSettingTipText;}
            set
            {
                detailedSettingTipText = value;
                OnPropertyChanged("DetailedSettingTipText");
            }
        }

        private Visibility occupancyDetectionVisibility;
        public Visibility OccupancyDetectionVisibility
        {
            get { return occupancyDetectionVisibility; }
            set
            {
                occupancyDetectionVisibility = value;
                OnPropertyChanged("OccupancyDetectionVisibility");
            }
        }

        private bool toggleButtonChecked;
        /// <summary>
        /// When checked, the occupancy settings become Visible; when unchecked, they are Collapsed.
        /// In both cases the value is copied into DisplayFlag. LoadedProcessByPage sets it true on
        /// every load that passes its checks.
        /// </summary>
        public bool ToggleButtonChecked
        {
            get { return toggleButtonChecked; }
            set
            {
                toggleButtonChecked = value;
                if (toggleButtonChecked)
                {
                    OccupancyDetectionVisibility = Visibility.Visible;
                }
                else
                {
                    OccupancyDetectionVisibility = Visibility.Collapsed;
                }
                DisplayFlag = value;
                OnPropertyChanged("ToggleButtonChecked");
            }
        }

        private bool displayFlag;
        public bool DisplayFlag
        {
            get { return displayFlag; }
            set
            {
                displayFlag = value;
                OnPropertyChanged("DisplayFlag");
            }
        }

        private string offFlg;
        public string OffFlg
        {
            get { return offFlg; }
            set
            {
                offFlg = value;
                OnPropertyChanged("OffFlg");
            }
        }

        private string onFlg;
        public string OnFlg
        {
            get { return onFlg; }
            set
            {
                onFlg = value;
                OnPropertyChanged("OnFlg");
            }
        }

        /// <summary>
        /// Stored in slot 1 of TabControlErrorTitleList. GetTabControlErrMsgId gives tab 1 message
        /// id 63520 instead of the default 62906.
        /// </summary>
        private string notifyTitleLabel;
        public string NotifyTitleLabel
        {
            get { return notifyTitleLabel; }
            set
            {
                notifyTitleLabel = value;
                TabControlErrorTitleList[1] = notifyTitleLabel;
                OnPropertyChanged("NotifyTitleLabel");
            }
        }

        private string notify1Label;
        public string Notify1Label
        {
            get { return notify1Label; }
            set { notify1Label = value; OnPropertyChanged("Notify1Label"); }
        }

        private string notify2Label;
        public string Notify2Label
        {
            get { return notify2Label; }
            set { notify2Label = value; OnPropertyChanged("Notify2Label"); }
        }

        private string notify3Label;
        public string Notify3Label
        {
            get { return notify3Label; }
            set { notify3Label = value; OnPropertyChanged("Notify3Label"); }
        }

        private string notify4Label;
        public string Notify4Label
        {
            get { return notify4Label; }
            set { notify4Label = value; OnPropertyChanged("Notify4Label"); }
        }

        private bool notifyIsChecked1;
        /// <summary>
        /// Notification on/off for area 1. RefreshDeleteNotifyTab sets it false after a notify
        /// delete, matching the "0" the delete payload sends for notify1.
        /// </summary>
        public bool NotifyIsChecked1
        {
            get { return notifyIsChecked1; }
            set
            {
                notifyIsChecked1 = value;
                OnPropertyChanged("NotifyIsChecked1");
            }
        }

        private bool notifyIsChecked2;

        public bool NotifyIsChecked2
        {
            get { return notifyIsChecked2; }
            set
            {
                notifyIsChecked2 = value;
                OnPropertyChanged("NotifyIsChecked2");
            }
        }

        private bool notifyIsChecked3;

        public bool NotifyIsChecked3
        {
            get { return notifyIsChecked3; }
            set
            {
                notifyIsChecked3 = value;
                OnPropertyChanged("NotifyIsChecked3");
            }
        }

        private bool notifyIsChecked4;
        public bool NotifyIsChecked4
        {
            get { return notifyIsChecked4; }
            set
            {
                notifyIsChecked4 = value;
                OnPropertyChanged("NotifyIsChecked4");
            }
        }


        /// <summary>
        /// Destination address for area 1's notification; a notify delete resets it to empty. The
        /// path, port, user and password fields below use the same per-area numbering.
        /// RefreshDeleteNotifyTab resets them to the path and port the delete payload sends, and to
        /// empty user and password values.
        /// </summary>
        private string odaddrText1;
        public string OdaddrText1
        {
            get { return odaddrText1; }
            set { odaddrText1 = value; OnPropertyChanged("OdaddrText1"); }
        }

        private string odaddrText2;
        public string OdaddrText2
        {
            get { return odaddrText2; }
            set { odaddrText2 = value; OnPropertyChanged("OdaddrText2"); }
        }

        private string odaddrText3;
        public string OdaddrText3
        {
            get { return odaddrText3; }
            set { odaddrText3 = value; OnPropertyChanged("OdaddrText3"); }
        }

        private string odaddrText4;
        public string OdaddrText4
        {
            get { return odaddrText4; }
            set { odaddrText4 = value; OnPropertyChanged("OdaddrText4"); }
        }

        private string odpathText1;
        public string OdpathText1
        {
            get { return odpathText1; }
            set { odpathText1 = value; OnPropertyChanged("OdpathText1"); }
        }

        private string odpathText2;
        public string OdpathText2
        {
            get { return odpathText2; }
            set { odpathText2 = value; OnPropertyChanged("OdpathText2"); }
        }

        private string odpathText3;
        public string OdpathText3
        {
            get { return odpathText3; }
            set { odpathText3 = value; OnPropertyChanged("OdpathText3"); }
        }

        private string odpathText4;
        public string OdpathText4
        {
            get { return odpathText4; }
            set { odpathText4 = value; OnPropertyChanged("OdpathText4"); }
        }

        private int ssl1_SelectedIndex;
        /// <summary>
        /// ComboBox index of area 1's SSL choice. A notify delete sets it to 1 when only the
        /// current tab is cleared and to 0 when all tabs are cleared. In both cases it goes through
        /// -1 first, so the final assignment is always a change.
        /// </summary>
        public int Ssl1_SelectedIndex
        {
            get { return ssl1_SelectedIndex; }
            set { ssl1_SelectedIndex = value; OnPropertyChanged("Ssl1_SelectedIndex"); }
        }

        private int ssl2_SelectedIndex;
        public int Ssl2_SelectedIndex
        {
            get { return ssl2_SelectedIndex; }
            set { ssl2_SelectedIndex = value; OnPropertyChanged("Ssl2_SelectedIndex"); }
        }

        private int ssl3_SelectedIndex;
        public int Ssl3_SelectedIndex
        {
            get { return ssl3_SelectedIndex; }
            set { ssl3_SelectedIndex = value; OnPropertyChanged("Ssl3_SelectedIndex"); }
        }

        private int ssl4_SelectedIndex;
        public int Ssl4_SelectedIndex
        {
            get { return ssl4_SelectedIndex; }
            set { ssl4_SelectedIndex = value; OnPropertyChanged("Ssl4_SelectedIndex"); }
        }


        private string odportText1;
        public string OdportText1
        {
            get { return odportText1; }
            set { odportText1 = value; OnPropertyChanged("OdportText1"); }
        }

        private string odportText2;
        public string OdportText2
        {
            get { return odportText2; }
            set { odportText2 = value; OnPropertyChanged("OdportText2"); }
        }

        private string odportText3;
        public string OdportText3
        {
            get { return odportText3; }
            set { odportText3 = value; OnPropertyChanged("OdportText3"); }
        }

        private string odportText4;
        public string OdportText4
        {
            get { return odportText4; }
            set { odportText4 = value; OnPropertyChanged("OdportText4"); }
        }


        private string odusrText1;
        public string OdusrText1
        {
            get { return odusrText1; }
            set { odusrText1 = value; OnPropertyChanged("OdusrText1"); }
        }

        private string odusrText2;
        public string OdusrText2
        {
            get { return odusrText2; }
            set { odusrText2 = value; OnPropertyChanged("OdusrText2"); }
        }

        private string odusrText3;
        public string OdusrText3
        {
            get { return odusrText3; }
            set { odusrText3 = value; OnPropertyChanged("OdusrText3"); }
        }

        private string odusrText4;
        public string OdusrText4
        {
            get { return odusrText4; }
            set { odusrText4 = value; OnPropertyChanged("OdusrText4"); }
        }

        private SecureString odpassText1;
        /// <summary>
        /// Area 1's notification password as a SecureString. A notify delete replaces it with a
        /// new, empty instance instead of clearing the old one.
        /// </summary>
        public SecureString OdpassText1
        {
            get { return odpassText1; }
            set { odpassText1 = value; OnPropertyChanged("OdpassText1"); }
        }

        private SecureString odpassText2;
        public SecureString OdpassText2
        {
            get { return odpassText2; }
            set { odpassText2 = value; OnPropertyChanged("OdpassText2"); }
        }

        private SecureString odpassText3;
        public SecureString OdpassText3
        {
            get { return odpassText3; }
            set { odpassText3 = value; OnPropertyChanged("OdpassText3"); }
        }

        private SecureString odpassText4;
        public SecureString OdpassText4
        {
            get { return odpassText4; }
            set { odpassText4 = value; OnPropertyChanged("OdpassText4"); }
        }




        private int interval1_SelectedIndex;
        /// <summary>
        /// ComboBox index of area 1's notification interval. A notify delete sets it to -1 and then
        /// 1 in both the single-tab and all-tab cases.
        /// </summary>
        public int Interval1_SelectedIndex
        {
            get { return interval1_SelectedIndex; }
            set { interval1_SelectedIndex = value; OnPropertyChanged("Interval1_SelectedIndex"); }
        }




        private int interval2_SelectedIndex;

        public int Interval2_SelectedIndex
        {
            get { return interval2_SelectedIndex; }
            set { interval2_SelectedIndex = value; OnPropertyChanged("Interval2_SelectedIndex"); }
        }




        private int interval3_SelectedIndex;
        public int Interval3_SelectedIndex
        {
            get { return interval3_SelectedIndex; }
            set { interval3_SelectedIndex = value; OnPropertyChanged("Interval3_SelectedIndex"); }
        }




        private int interval4_SelectedIndex;
        public int Interval4_SelectedIndex
        {
            get { return interval4_SelectedIndex; }
            set { interval4_SelectedIndex = value; OnPropertyChanged("Interval4_SelectedIndex"); }
        }
        private int notifySelectedTabIndex = -1;
        /// <summary>
        /// Zero-based notification tab. The notify delete adds one to it to pick the area whose
        /// notification parameters are cleared, so tab 0 means area 1. It starts at -1, and
        /// LoadedProcessByPage sets it to 0.
        /// </summary>
        public int NotifySelectedTabIndex
        {
            get { return notifySelectedTabIndex; }
            set
            {
                notifySelectedTabIndex = value;
                OnPropertyChanged("NotifySelectedTabIndex");
            }
        }

        private string areaCommonLabel;
        public string AreaCommonLabel
        {
            get { return areaCommonLabel; }
            set
            {
                areaCommonLabel = value;
                OnPropertyChanged("AreaCommonLabel");
            }
        }

        private string areaTimeConditionLabel;
        public string AreaTimeConditionLabel
        {
            get { return areaTimeConditionLabel; }
            set
            {
                areaTimeConditionLabel = value;
                OnPropertyChanged("AreaTimeConditionLabel");
            }
        }

        private string initializationTitel;
        public string InitializationTitel
        {
            get { return initializationTitel; }
            set
            {
                initializationTitel = value;
                OnPropertyChanged("InitializationTitel");
            }
        }

        private string initDescription;
        public string InitDescription
        {
            get { return initDescription; }
            set
            {
                initDescription = value;
                OnPropertyChanged("InitDescription");
            }
        }
        private string commonButtonExecuteLabel;
        public string CommonButtonExecuteLabel
        {
            get { return commonButtonExecuteLabel; }
            set
            {
                commonButtonExecuteLabel = value;
                OnPropertyChanged("CommonButtonExecuteLabel");
            }
        }

        private KeyValuePair<int, string>? deleteListSelectedItem=null;
        /// <summary>
        /// Scope of a notify delete as RefreshDeleteNotifyTab reads it: null or key 0 resets only
        /// the current notification tab, and any other key resets all four. The request payload
        /// instead uses the combo box's SelectedIndex, where 1 means all four.
        /// </summary>
        public KeyValuePair<int, string>? DeleteListSelectedItem
        {
            get { return deleteListSelectedItem; }
            set
            {
                deleteListSelectedItem = value;
                OnPropertyChanged("DeleteListSelectedItem");
            }
        }

        private ObservableCollection<AI_VMDDataInfo> _listViewDeviceDataTable;
        /// <summary>
        /// Four-row summary, one row per area in order 1-4, rebuilt as a whole by
        /// SetListViewDataInfo. The ChkArea setters and SetListViewData patch single rows in place
        /// by index 0-3 whenever the collection is non-empty.
        /// </summary>
        public ObservableCollection<AI_VMDDataInfo> ListViewDeviceDataTable
        {
            get
            {
                return _listViewDeviceDataTable;
            }
            set
            {
                _listViewDeviceDataTable = value;
                OnPropertyChanged("ListViewDeviceDataTable");
            }
        }

        /// <summary>
        /// Keys are what the delete handlers branch on: 1 clears every area, and 0 clears only the
        /// area held in det_mask_area.
        /// </summary>
        private Dictionary<int, string> deleteInfoSet;
        /// <summary>
        /// Delete
        /// </summary>
        public Dictionary<int, string> DeleteInfoSet
        {
            get { return deleteInfoSet; }
            set
            {
                deleteInfoSet = value;
                OnPropertyChanged("DeleteInfoSet");
            }
        }

        private KeyValuePair<int, string>? deleteInfoSelectedItem=null;
        /// <summary>
        /// The setter calls ResetDeleteBtnEnabled, so switching between the two delete choices
        /// updates the Delete button at once. InitLanguageByPage's first assignment therefore also
        /// sets the button's initial state.
        /// </summary>
        public KeyValuePair<int, string>? DeleteInfoSelectedItem
        {
            get { return deleteInfoSelectedItem; }
            set
            {
                deleteInfoSelectedItem = value;
                ResetDeleteBtnEnabled();
                OnPropertyChanged("DeleteInfoSelectedItem");
            }
        }
        
        /// <summary>
        /// Plain auto-properties with no change notification. InitCommandByPage must assign them
        /// before the view binds, because a later assignment would not reach existing bindings.
        /// </summary>
        public ExpandDelegateCommand NotifyDeleteCommand { get; set; }
        public ExpandDelegateCommand RestCommand { get; set; }
        public ExpandDelegateCommand Polygon1ClickCommand { get; set; }
        public ExpandDelegateCommand Polygon2ClickCommand { get; set; }
        public ExpandDelegateCommand DeleteInfoSetClickCommand { get; set; }
        /// <summary>
        /// The number and time commands pass the entered text to SetListViewData, together with the
        /// row index 0-3 and true for alarm count or false for alarm seconds.
        /// </summary>
        public ExpandDelegateCommand InputLimitNumber1ChangedCommand { get; set; }
        public ExpandDelegateCommand InputLimitNumber2ChangedCommand { get; set; }
        public ExpandDelegateCommand InputLimitNumber3ChangedCommand { get; set; }
        public ExpandDelegateCommand InputLimitNumber4ChangedCommand { get; set; }
        public ExpandDelegateCommand InputLimitTime1ChangedCommand { get; set; }
        public ExpandDelegateCommand InputLimitTime2ChangedCommand { get; set; }
        public ExpandDelegateCommand InputLimitTime3ChangedCommand { get; set; }
        public ExpandDelegateCommand InputLimitTime4ChangedCommand { get; set; }

        /// <summary>
        /// Area the next area delete targets. A double-click on area 1-4 sets it, delete-all sets
        /// DeleteFigureDrawTypeAll, and a background double-click or a finished delete or save
        /// returns it to AreaId9. NeedShowProgressWindow, the delete payload builder and
        /// DetectionAreaClearAfter all branch on it.
        /// </summary>
        private DrawAreaT det_mask_area = DrawAreaT.AreaId9;

        /// <summary>
        /// Encoded drawn position of SelectedArea, recorded at the end of each event (savePos) and
        /// re-read at the start of the next (newPos). Any difference is handled like a drag.
        /// </summary>
        private string savePos = string.Empty;
        private string newPos = string.Empty;

        /// <summary>
        /// Area strings from the last preference JSON, index 0-3 for areas 1-4, refreshed by
        /// SetMaskAreaInfo. GetOccupancyDetectionAreaCgiList sends an area only when its new
        /// encoding differs from its entry. DrawGraphicsEvent compares the entry with the reloaded
        /// JSON to decide whether to redraw from camera data.
        /// </summary>
        private List<string> det_area_info = new List<string>
        {
            string.Empty,
            string.Empty,
            string.Empty,
            string.Empty
        };

        /// <summary>
        /// Preference entries by name. Lookups use parameter names such as "det_area1", and
        /// GetOccupancyDetectionDataInfo fills the dictionary through HttpHelper.IsInitJson before
        /// CameraInfo is updated from it.
        /// </summary>
        private Dictionary<string, AI_VMDAreaJsonData> jsonDetailObj = new Dictionary<string, AI_VMDAreaJsonData>();
        private string installId=string.Empty;

        /// <summary>
        /// Only forwards to the base. Commands and labels are created later by the
        /// InitCommandByPage and InitLanguageByPage overrides.
        /// </summary>
        public AI_OccupancyDetectionPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        #region  Override
        
        public override bool IsGraphicsPage()
        {
            return true;
        }

        public override void IsAllModifyAction()
        {
            RefreshOccupancyDetectionPage();
        }

        /// <summary>
        /// The draw type is set before RefreshLineTypeByBtn so that the refresh works with the
        /// detection type. The control index goes to -1 and then 0, so index 0 is always a new
        /// value for anything watching the property.
        /// </summary>
        public override void InitPsApiControlSource()
        {
            GetEnlargeThumbnailViewMode().BtnDrawType = DrawLineTypeT.FigureDrawType_Detection;
            GetEnlargeThumbnailViewMode().PsApiAIOccupancyDetectionControlIndex = -1;
            GetEnlargeThumbnailViewMode().PsApiAIOccupancyDetectionControlIndex = 0;
            GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
            base.InitPsApiControlSource();
        }

        /// <summary>
        /// Runs the base visibility setup first, then shows the occupancy-detection controls on the
        /// enlarged view.
        /// </summary>
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
            vm.OccupancyDetectionVisible = Visibility.Visible;
        }

        /// <summary>
        /// After the base reset, select mode is left as it is, and any other mode is forced to
        /// detection drawing. It then calls the single-argument RefreshLineStyle for AreaId4.
        /// </summary>
        public override void ResetFigureDrawType()
        {
            base.ResetFigureDrawType();
            if (DrawGraphicsHelper.GetFigureDrawType(GetMacAddress()) != DrawLineTypeT.FigureDrawType_SelectGraphics)
            {
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Detection);
            }
            RefreshLineStyle(DrawAreaT.AreaId4);
        }

        /// <summary>
        /// Fixed page size of 304 by 830, set through the base helpers; the argument is ignored.
        /// </summary>
        public override void SetWindowRange(object obj)
        {
            SetViewWidth(304d);
            SetViewHeight(830d);
        }

        /// <summary>
        /// Each command wraps one private handler. RestCommand runs OccupancyDetectionInitData,
        /// which resets the application's preferences after a confirmation.
        /// </summary>
        public override void InitCommandByPage()
        {
            NotifyDeleteCommand = new ExpandDelegateCommand(this.NotifyDelete);
            RestCommand = new ExpandDelegateCommand(this.OccupancyDetectionInitData);
            Polygon1ClickCommand = new ExpandDelegateCommand(this.Polygon1Click);
            Polygon2ClickCommand = new ExpandDelegateCommand(this.Polygon2Click);
            DeleteInfoSetClickCommand = new ExpandDelegateCommand(this.DeleteInfoSetClick);
            InputLimitNumber1ChangedCommand = new ExpandDelegateCommand(this.InputLimitNumber1Changed);
            InputLimitNumber2ChangedCommand = new ExpandDelegateCommand(this.InputLimitNumber2Changed);
            InputLimitNumber3ChangedCommand = new ExpandDelegateCommand(this.InputLimitNumber3Changed);
            InputLimitNumber4ChangedCommand = new ExpandDelegateCommand(this.InputLimitNumber4Changed);
            InputLimitTime1ChangedCommand = new ExpandDelegateCommand(this.InputLimitTime1Changed);
            InputLimitTime2ChangedCommand = new ExpandDelegateCommand(this.InputLimitTime2Changed);
            InputLimitTime3ChangedCommand = new ExpandDelegateCommand(this.InputLimitTime3Changed);
            InputLimitTime4ChangedCommand = new ExpandDelegateCommand(this.InputLimitTime4Changed);
        }

        /// <summary>
        /// LoadedProcessByPage stops early unless this flag is true, so setting it here lets a load
        /// continue once camera data has been read.
        /// </summary>
        public override void LoadedProcessByPageGetCameraData()
        {
            JsonDataCheckRes = true;
        }

        public override void LoadedProcessByPage(object obj)
        {
            // With no install id or a failed JSON check, the window goes true then false. It
            // always ends disabled, with a change raised, and nothing else loads. On success the
            // order is reversed, so it ends enabled.
            if (string.IsNullOrEmpty(PageSwitch.CurrentInstallId))
            {
                WindowIsEnabled = true;
                WindowIsEnabled = false;
                return;
            }
            else if (!JsonDataCheckRes)
            {
                WindowIsEnabled = true;
                WindowIsEnabled = false;
                return;
            }
            else
            {
                WindowIsEnabled = false;
                WindowIsEnabled = true;
            }

            // Turning the toggle on also makes OccupancyDetectionVisibility Visible and
            // DisplayFlag true.
            ToggleButtonChecked = true;
            SelectedTabIndex = 0;
            NotifySelectedTabIndex = 0;
            // The base load runs before Loaded. Loaded clears the coordinate lists, redraws the
            // four areas from camera data, rebuilds the summary list and queues an IsAllModify
            // pulse.
            base.LoadedProcessByPage(obj);
            Loaded();

           //Delete(全部のグラフィックを削除する)Buttonの活性非活性
           EnlargeThumbnailViewModel.DeleteBtnIsEnabled = false;
           // Copies the toggle, which is true at this point, into DisplayFlag again after the base
           // load and Loaded have run.
           DisplayFlag = ToggleButtonChecked;
        }

        public override void InitInfoByCameraData(string mac)
        {
            // Pulses IsAllModify false then true so a listener reacts even if it was already true;
            // the mac argument is not used.
            IsAllModify = false;
            IsAllModify = true;
        }
        
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            // The title labels write into TabControlErrorTitleList slots 0 and 1, so this must run
            // after that list exists.
            AreaSetupTitleLabel = CommonFunc.GetLanguageStr(80205);
            // The area delete's two choices, as the VMD page makes them; "delete selected" first.
            DeleteInfoSet = new Dictionary<int, string> { { 0, CommonFunc.GetLanguageStr(80237) }, { 1, CommonFunc.GetLanguageStr(80238) } };
            // Picks key 0; the DeleteInfoSelectedItem setter then sets the Delete button through
            // ResetDeleteBtnEnabled.
            DeleteInfoSelectedItem = DeleteInfoSet.First();
            WhiteLabel= CommonFunc.GetLanguageStr(60201);
            BlueLabel= CommonFunc.GetLanguageStr(60202);
            GreenLabel= CommonFunc.GetLanguageStr(60203);
            RedLabel= CommonFunc.GetLanguageStr(60204);
            DetailedSettingText = CommonFunc.GetLanguageStr(84807);
            DetailedSettingTipText= CommonFunc.GetLanguageStr(84852);
            OnFlg = CommonFunc.GetLanguageStr(60506);
            OffFlg = CommonFunc.GetLanguageStr(60505);
            NotifyTitleLabel = CommonFunc.GetLanguageStr(84808);
            Notify1Label = CommonFunc.GetLanguageStr(60209);
            Notify2Label = CommonFunc.GetLanguageStr(60210);
            Notify3Label = CommonFunc.GetLanguageStr(60211);
            Notify4Label = CommonFunc.GetLanguageStr(60212);
            AreaCommonLabel= CommonFunc.GetLanguageStr(84832);
            AreaTimeConditionLabel= CommonFunc.GetLanguageStr(84833);
            InitializationTitel= CommonFunc.GetLanguageStr(84848);
            InitDescription= CommonFunc.GetLanguageStr(84849);
            CommonButtonExecuteLabel = CommonFunc.GetLanguageStr(60533);
        }
        #endregion

        #region 枠,パスワード系の制御

        /// <summary>
        /// Every parameter the page reads or writes: twelve per area, grouped area by area for
        /// areas 1 to 4, followed by three common parameters, 51 in total.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>()
            {
                //Conditions1
                CgiReqT.det_area1,
                CgiReqT.area1_state,
                CgiReqT.area1_alarm_num,
                CgiReqT.area1_alarm_sec,
                CgiReqT.notify1,
                CgiReqT.odaddr1,
                CgiReqT.odpath1,
                CgiReqT.ssl1,
                CgiReqT.interval1,
                CgiReqT.odport1,
                CgiReqT.odusr1,
                CgiReqT.odpass1,
                //Conditions2
                CgiReqT.det_area2,
                CgiReqT.area2_state,
                CgiReqT.area2_alarm_num,
                CgiReqT.area2_alarm_sec,
                CgiReqT.notify2,
                CgiReqT.odaddr2,
                CgiReqT.odpath2,
                CgiReqT.ssl2,
                CgiReqT.interval2,
                CgiReqT.odport2,
                CgiReqT.odusr2,
                CgiReqT.odpass2,
                //Conditions3
                CgiReqT.det_area3,
                CgiReqT.area3_state,
                CgiReqT.area3_alarm_num,
                CgiReqT.area3_alarm_sec,
                CgiReqT.notify3,
                CgiReqT.odaddr3,
                CgiReqT.odpath3,
                CgiReqT.ssl3,
                CgiReqT.interval3,
                CgiReqT.odport3,
                CgiReqT.odusr3,
                CgiReqT.odpass3,
                //Conditions4
                CgiReqT.det_area4,
                CgiReqT.area4_state,
                CgiReqT.area4_alarm_num,
                CgiReqT.area4_alarm_sec,
                CgiReqT.notify4,
                CgiReqT.odaddr4,
                CgiReqT.odpath4,
                CgiReqT.ssl4,
                CgiReqT.interval4,
                CgiReqT.odport4,
                CgiReqT.odusr4,
                CgiReqT.odpass4,
                //common
                CgiReqT.count_stop_num_percent,
                CgiReqT.count_stop_time,
                CgiReqT.alarm_notification_timing
            };
        }

        /// <summary>
        /// Returns a new empty list on each call, so the page adds no parameters through this path.
        /// </summary>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            List<CgiReqT> cameraDevCgiList = new List<CgiReqT>();
            return cameraDevCgiList;
        }

        public override List<CgiParamModel> GetPageCameraSetDataForNotView()
        {
            List<CgiParamModel> cgiList = new List<CgiParamModel>();
            try
            {
                // The figure draw type is read first and written back after the area list is
                // built.
                DrawLineTypeT nowLineType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());

                //Conditions設定
                SetOccupancyDetectionAreaCgiList(new[] { CgiReqT.det_area1, CgiReqT.det_area2, CgiReqT.det_area3, CgiReqT.det_area4 }, ref cgiList);

                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), nowLineType);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return cgiList;
        }

        /// <summary>
        /// Handles each figure event from the camera control. A double-click on the background
        /// (AreaId0) only sets the Delete button and clears det_mask_area to AreaId9. A
        /// double-click on another id enables Delete and marks a selection, and for areas 1-4 also
        /// records the area in det_mask_area. A drag, or any event after which SelectedArea's
        /// position differs from savePos, posts that area's encoded points and state, reloads the
        /// preference JSON and refreshes the page.
        /// </summary>
        public override async void DrawGraphicsEvent(_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent)
        {
            base.DrawGraphicsEvent(areaEvent);

            // Cleared on every event; only a double-click on a drawn area sets it true again
            // below.
            GetEnlargeThumbnailViewMode().IsSelected = false;
            DrawLineTypeT nowLineType=DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());

            ///Delete(全部のグラフィックを削除する)
            if (areaEvent.type == (int)DrawFigureEventType.FigureArea_Double_Click)
            {
                if (areaEvent.id == (int)DrawAreaT.AreaId0)
                {
                    // With delete-all chosen, Delete stays usable while IsPictures, called with
                    // AreaId16 and AreaId1, reports drawings. With delete-selected, a background
                    // double-click leaves nothing to delete.
                    if (DeleteInfoSelectedItem.Value.Key == 1 && DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                    {
                        GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = true;
                    }
                    else
                    {
                        GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = false;
                    }
                    // This return skips the move check and leaves SelectedArea and savePos as they
                    // were.
                    det_mask_area = DrawAreaT.AreaId9;
                    return;
                }
                else
                {
                    // Any non-background id enables Delete and marks a selection, but only ids 1-4
                    // change det_mask_area and the matching toggle. For another id, SecondSelected
                    // receives whatever det_mask_area held before.
                    GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = true;

                    GetEnlargeThumbnailViewMode().IsSelected = true;
                    if (areaEvent.id == (int)DrawAreaT.AreaId1)
                    {
                        det_mask_area = DrawAreaT.AreaId1;
                        IsToggleBtnArea1stateEnabled = true;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId2)
                    {
                        det_mask_area = DrawAreaT.AreaId2;
                        IsToggleBtnArea2stateEnabled = true;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId3)
                    {
                        det_mask_area = DrawAreaT.AreaId3;
                        IsToggleBtnArea3stateEnabled = true;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId4)
                    {
                        det_mask_area = DrawAreaT.AreaId4;
                        IsToggleBtnArea4stateEnabled = true;
                    }
                }
                SecondSelected=det_mask_area;
            }

            // Encoding of the last recorded area as drawn now; compared with savePos to catch a
            // move that arrives without a drag event.
            newPos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea);


            if (areaEvent.type == (int)DrawFigureEventType.FigureArea_Drag_Move || !savePos.Equals(newPos))
            {
                // When the position changed, the event is credited to SelectedArea instead of its
                // own id, unless that area is the background. Example: an event with id 0 while
                // SelectedArea is AreaId2 and its position changed is handled as a post for area
                // 2.
                if (!savePos.Equals(newPos) && SelectedArea != DrawAreaT.AreaId0)
                {
                    areaEvent.id = (int)SelectedArea;
                }

                List<CgiParamModel> res = new List<CgiParamModel>();
                SaveMovePos((DrawAreaT)areaEvent.id);

                /*
                 * AreaId1
                */
                if (areaEvent.id == (int)DrawAreaT.AreaId1)
                {
                    // The area tab follows the edited area: tab index equals the area number minus
                    // one.
                    SelectedTabIndex = 0;

                    // Moving an area other than the double-clicked one turns its state on. The
                    // area picked by double-click keeps its current state.
                    if (DrawAreaT.AreaId1 != det_mask_area)
                    {
                        ChkArea1State = true;
                    }

                    //画表示、detで区別しない
                    GetOccupancyDetectionAreaCgiList(CgiReqT.det_area1, ref res);

                    //状態
                    var area1_State = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area1_state);
                    // A true check sends EnableT.On's attribute value, and false or null sends
                    // Off's. The area string must be added to res before the state, because later
                    // steps read res[0] and res[1] by position.
                    area1_State.SetValue = ChkArea1State == true ? CommonResource.GetEnumAttributeByField(EnableT.On).Value : CommonResource.GetEnumAttributeByField(EnableT.Off).Value;
                    res.Add(area1_State);

                    //Conditions1,ListView1
                    IsToggleBtnArea1stateEnabled = true;
                }

                /*
                 * 
                 * AreaId2
                */
                else if (areaEvent.id == (int)DrawAreaT.AreaId2)
                {
                    SelectedTabIndex = 1;

                    if (DrawAreaT.AreaId2 != det_mask_area)
                    {
                        ChkArea2State = true;
                    }

                    //画表示、detで区別しない
                    GetOccupancyDetectionAreaCgiList(CgiReqT.det_area2, ref res);

                    //状態
                    var area2_State = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area2_state);
                    area2_State.SetValue = ChkArea2State == true ? CommonResource.GetEnumAttributeByField(EnableT.On).Value : CommonResource.GetEnumAttributeByField(EnableT.Off).Value;
                    res.Add(area2_State);

                    //Conditions2,ListView2
                    IsToggleBtnArea2stateEnabled = true;
                }

                /*
                 * 
                 * AreaId3
                */
                else if (areaEvent.id == (int)DrawAreaT.AreaId3)
                {
                    SelectedTabIndex = 2;

                    if (DrawAreaT.AreaId3 != det_mask_area)
                    {
                        ChkArea3State = true;
                    }

                    GetOccupancyDetectionAreaCgiList(CgiReqT.det_area3, ref res);

                    //状態
                    var area3_State = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area3_state);
                    area3_State.SetValue = ChkArea3State == true ? CommonResource.GetEnumAttributeByField(EnableT.On).Value : CommonResource.GetEnumAttributeByField(EnableT.Off).Value;
                    res.Add(area3_State);

                    //Conditions3,ListView3
                    IsToggleBtnArea3stateEnabled = true;
                }

                /*
                 * 
                 * AreaId4
                */
                else if (areaEvent.id == (int)DrawAreaT.AreaId4)
                {
                    SelectedTabIndex = 3;

                    if (DrawAreaT.AreaId4 != det_mask_area)
                    {
                        ChkArea4State = true;
                    }

                    //画表示、detで区別しない
                    GetOccupancyDetectionAreaCgiList(CgiReqT.det_area4, ref res);

                    //状態
                    var area4_State = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area4_state);
                    area4_State.SetValue = ChkArea4State == true ? CommonResource.GetEnumAttributeByField(EnableT.On).Value : CommonResource.GetEnumAttributeByField(EnableT.Off).Value;
                    res.Add(area4_State);

                    //Conditions4,ListView4
                    IsToggleBtnArea4stateEnabled = true;
                }

                Dictionary<string, string> changedDic = new Dictionary<string, string>();

                // res[0] is the area string. A null SetValue means its encoding equals
                // det_area_info, so nothing is posted. Returning here also skips restoring the
                // draw mode and recording SelectedArea and savePos.
                if (res[0].SetValue == null)
                {
                    return;
                }

                // Only the area string and its state go into this post; alarm count and seconds
                // are not included.
                changedDic.Add(res[0].SetParam, res[0].SetValue.ToString());
                changedDic.Add(res[1].SetParam, res[1].SetValue.ToString());

                var isSuccess = true;
                // Opens the progress window synchronously on the UI thread before the request
                // starts. The finally below closes it even if the request throws.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    var window = GetEnlargeThumbnailViewMode().EnlargeWindow;
                    ProgressWindowHelper.OpenProcessWindow
                    (
                        this,
                        window,
                        CommonFunc.GetLanguageStr(60560)
                    );
                });

                string httpRes = string.Empty;
                try
                {
                // The post and the JSON reload run on a thread-pool thread. httpRes is captured by
                // the lambda and read once the await completes.
                await Task.Run(() =>
                {
                    //http
                    httpRes= this.OccupancyDetectionPostProcess(changedDic, ExpandAppDataType.AreaSet);

                    //検知枠などの変更時、"jsonDetailObj"情報を更新必要
                    if (HttpHelper.IsResponseCode(httpRes))
                    {
                        // With isCopyData false, the reloaded alarm counts and seconds are
                        // replaced by the ExpandRAMData values before CameraInfo is updated.
                        // Values typed through SetListViewData therefore survive the reload.
                        this.GetOccupancyDetectionDataInfo(false);
                        // On a successful reload ResArray is left as it was. This therefore reads
                        // the code of the last failed reload, or "200" if none has failed since
                        // ResArray was created.
                        httpRes = Convert.ToString(ResArray[2]);//200
                    }
                });
                }
                finally
                {
                    ProgressWindowHelper.CloseProcessWindow();
                }

                // GetErrorMsg in the base class can also clear isSuccess.
                var message = GetErrorMsg(httpRes,ref isSuccess);
                if (HttpHelper.IsResponseCode(httpRes))
                {
                    // Clears the state's pending value now that it has been sent.
                    res[1].SetValue = null;
                    // Rebuilds the summary list and refreshes det_area_info from the reloaded JSON
                    // before the comparison below.
                    ResetListViewDataInfo();

                    // Compares the camera's stored area string with det_area_info. A mismatch
                    // marks the result as failed and redraws the area from the cached camera data.
                    // areaEvent.id must be 1-4 here for both the key and the index to exist.
                    var det=jsonDetailObj["det_area" + areaEvent.id].value;
                    if (det!=null && !det.Equals(det_area_info[areaEvent.id-1]))
                    {
                        isSuccess = false;
                        CameraDataReDraw((DrawAreaT)areaEvent.id);
                    }else if (DrawGraphicsHelper.GetFigureDrawType(GetMacAddress()) == DrawLineTypeT.FigureDrawType_SelectGraphics)
                    {
                        // In select mode the current graphics are selected again after the save.
                        DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
                    }

                    UpdateInfoAction(message, isSuccess);

                    // Pulses the modified flag of the tab selected above.
                    if (SelectedTabIndex == 0)
                    {
                        IsAreaStateModify1 = false;
                        IsAreaStateModify1 = true;   
                    }
                    else if (SelectedTabIndex == 1)
                    {
                        IsAreaStateModify2 = false;
                        IsAreaStateModify2 = true;
                    }
                    else if (SelectedTabIndex == 2)
                    {
                        IsAreaStateModify3 = false;
                        IsAreaStateModify3 = true;
                    }
                    else if (SelectedTabIndex == 3)
                    {
                        IsAreaStateModify4 = false;
                        IsAreaStateModify4 = true;
                    }

                    //Conditions情報更新
                    SetListViewDataInfo();
                    // With delete-all chosen, Delete is enabled again after a successful area
                    // post.
                    if (DeleteInfoSelectedItem.Value.Key == 1)
                    {
                        GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = true;
                    }
                }
                else
                {
                    // A failed post still falls through to restoring the draw mode, and then to
                    // recording SelectedArea and savePos.
                    UpdateInfoAction(message,isSuccess);
                }

                //メニューの描画メードを復元
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), nowLineType);
            }
            // Runs for every event that did not return earlier. The next event then checks the
            // area picked by the latest double-click.
            SelectedArea = SecondSelected;
            // Records that area's current encoding as the baseline for the next comparison.
            savePos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea);
        }

        private void CameraDataReDraw(DrawAreaT area){
            var pos = new List<int[]>();

            // Redraws one area from the string cached in CameraInfo. The background id is ignored,
            // and an empty cache gives an empty point list.
            if (area == DrawAreaT.AreaId0)
            {
                return;
            }

            pos = GetMaskDetFlgXYInfo((int)area);

            // The decoded points go through EditPosByJson, together with the enlarged view model,
            // before being set as this area's position.
            DrawGraphicsHelper.SetFigureDrawImagePos(GetMacAddress(),
                new List<DrawAreaT> { area }, 
                new List<string> {
                DrawGraphicsHelper.EditPosByJson(pos, GetEnlargeThumbnailViewMode())
            });
        }

        /// <summary>
        /// Posts only the groups whose values differ from CameraInfo, in the order area, notify,
        /// common, and returns at the first code that is not a success. Later groups are then never
        /// sent. When nothing differs, "200" is returned without a request. Example: changes to
        /// notify2 and count_stop_time give flags {false, true, true}, so the notify post runs, and
        /// an error there skips the common post.
        /// </summary>
        public override string CameraModifyHttpProcess(Dictionary<string, string> changedDic)
        {
            //デフォルトは500
            string httpRes = "500";
            try
            {
                //枠,Notify,Common
                bool[] areaFlg = CheckChangeValue(changedDic);

                if(!areaFlg[0] && !areaFlg[1] && !areaFlg[2])
                {
                    return "200";
                }

                if (areaFlg[0])
                {
                    httpRes = this.OccupancyDetectionPostProcess(changedDic, ExpandAppDataType.AreaSet);

                    if (!HttpHelper.IsResponseCode(httpRes))
                    {
                        return httpRes;
                    }
                }

                if (areaFlg[1])
                {
                    httpRes = this.OccupancyDetectionPostProcess(changedDic, ExpandAppDataType.Notify);

                    if (!HttpHelper.IsResponseCode(httpRes))
                    {
                        return httpRes;
                    }
                }

                if (areaFlg[2])
                {
                    httpRes = this.OccupancyDetectionPostProcess(changedDic, ExpandAppDataType.AreaCommon);

                    if (!HttpHelper.IsResponseCode(httpRes))
                    {
                        return httpRes;
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            // If an exception is logged, the last code received is returned, or "500" if no post
            // had completed.
            return httpRes;
        }

        public override void CameraModifyResultProcessBefore()
        {
            try
            {
                base.CameraModifyResultProcessBefore();

                // After the base step, a successful save re-reads the preference with isCopyData
                // true, so the camera's own alarm values are kept. Its result sets
                // ProgressCompletedExecute, and an exception sets it false.
                if (HttpHelper.IsResponseCode(HttpRes))
                {
                    ProgressCompletedExecute = this.GetOccupancyDetectionDataInfo(true);
                }
            }
            catch (Exception ex)
            {
                ProgressCompletedExecute = false;
                LogHelper.WriteLog(ex, "");
            }
        }

        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool isSuccess = false;
            try
            {
                // Rebuilds the list and area cache and clears the area selection before success is
                // judged. The result is what IsAllChangedSuccess returns for the sent list,
                // possibly cleared by GetErrorMsg.
                ResetListViewDataInfo();
                det_mask_area = DrawAreaT.AreaId9;

                isSuccess = IsAllChangedSuccess(setToCameraCgiParamModelList);

                if (this.UpdateInfoAction != null)
                {
                    var message = GetErrorMsg(httpRes,ref isSuccess);
                    this.UpdateInfoAction(message, isSuccess);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return isSuccess;
        }

        public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection,
            ref DrawAttributeDetectionT command, ref DrawColorT? color, ref DrawColorT?[] colorArry)
        {
            // Only the detection array is replaced. command, color and colorArry stay as passed
            // in, and isOn is not consulted.
            detection = new DrawAttributeDetectionT[]
            {
                DrawAttributeDetectionT.CommonType_Congestion_Alarm_In_Area,
                DrawAttributeDetectionT.CommonType_Congestion_Outside_Area,
                DrawAttributeDetectionT.CommonType_Congestion_In_Area
            };
        }
        /// <summary>
        /// Other AI areas are drawn with the detection figure type.
        /// </summary>
        public override DrawLineTypeT GetAiVmdOtherAreaType()
        {
            return DrawLineTypeT.FigureDrawType_Detection;
        }

        #endregion

        #region Event
        private void ResetDeleteBtnEnabled()
        {
            // A null choice leaves the button unchanged. Key 1 enables Delete when IsPictures
            // finds drawings. Any other key follows whether a shape is currently selected on the
            // enlarged view.
            if (DeleteInfoSelectedItem==null)
            {
                return;
            }

            if (DeleteInfoSelectedItem.Value.Key == 1)
            {
                if (DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                {
                    GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = true;
                }
                else
                {
                    GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = false;
                }
            }
            else
            {
                if (GetEnlargeThumbnailViewMode().IsSelected == true) 
                {
                    GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = true;
                }else
                {
                    GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = false;
                }
            }
        }

        #endregion



        #region Method

        /// <summary>
        /// Clears the coordinate and style lists, redraws every area from camera data and rebuilds
        /// the summary list. OccupancyDetectionInitData also calls it after a reset.
        /// </summary>
        private void Loaded()
        {
            try
            {
                //コンテンツの表示位置の起点を決める
                EnlargeThumbnailViewModel.CoordinateList = null;
                EnlargeThumbnailViewModel.LineStyleList = null;
                //aivmd
                SetKentiByAiVMD();
                //ListView設定
                SetListViewDataInfo();

                // Queued at SystemIdle, the lowest dispatcher priority. The IsAllModify pulse
                // therefore runs only after all higher-priority work already queued, such as
                // binding and layout.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    IsAllModify = false;
                    IsAllModify = true;
                }), System.Windows.Threading.DispatcherPriority.SystemIdle);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private void InitJson(string json)
        {
            try
            {
                // The string is turned into UTF-16 bytes for DataContractJsonSerializer, which
                // reads a JSON array of AI_VMDAreaJsonData.
                using (var ms = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(json)))
                {
                    // Cleared before parsing, so a parse failure leaves the dictionary empty. A
                    // repeated prefName makes Add throw, which is logged and leaves the entries
                    // added so far.
                    jsonDetailObj.Clear();
                    var collection = (List<AI_VMDAreaJsonData>)(new DataContractJsonSerializer(typeof(List<AI_VMDAreaJsonData>))).ReadObject(ms);
                    foreach (var dic in collection)
                    {
                        jsonDetailObj.Add(dic.prefName, dic);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 枠描画
        /// </summary>
        private void SetKentiByAiVMD()
        {
            try
            {
                // The current draw type is kept aside and written back after all areas are
                // redrawn.
                DrawLineTypeT nowLineType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                DrawGraphicsHelper.CloseDrawGraphics(EnlargeThumbnailViewModel);

                // Runs for slots 1 to 16 in order, which matches the area-minus-one indexing that
                // IsZero and InitLiveControlByArea use on CoordinateListAIVMDCount. Only slots 1-4
                // get points from the camera cache; slots 5-16 get empty lists.
                for (var i = 1; i <= 16; i++)
                {
                    var list = new List<int[]>();
                    if(i < 5)
                    {
                        list = this.GetMaskDetFlgXYInfo(i);
                    }
                    EnlargeThumbnailViewModel.CoordinateAIVMDList = list;
                    // InitAreaXY is given the slot's points through CoordinateAIVMDList, with
                    // "AI_OTHER" and DeleteFigureDrawTypeAll.
                    this.InitAreaXY(EnlargeThumbnailViewModel, "AI_OTHER", DrawAreaT.DeleteFigureDrawTypeAll);
                }

                // Draws areas 1-4 from the lists InitAreaXY left on the view model.
                DrawAllArea();

                //メニューの描画メードを復元
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), nowLineType);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        bool InitLiveControlByArea(DrawLineStyleT lineStyle, DrawAreaT area)
        {
            // Draws one area with the given style. An area with no points, or only (0,0) points,
            // is treated as empty. Drawing is enabled, its style set and the detection type chosen
            // so the user can draw it, and its toggle is disabled. Otherwise its points are
            // collected, drawn, and its toggle enabled. The result is always true, and exceptions
            // are only logged.
            bool res = true;
            try
            {
                // Needs LineStyleList to have a first element. If it does not, the exception is
                // logged and the area is not drawn.
                EnlargeThumbnailViewModel.LineStyleList[0] = lineStyle;

                if (IsZero(area))
                {
                    //6.4描画枠
                    DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
                    DrawGraphicsHelper.SetLineStyle(GetMacAddress(), new List<DrawAreaT> { area }, new List<DrawLineStyleT> { lineStyle });
                    DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Detection);

                        //ToggleButton活性非活性
                        SetToggleBtnAreastateEnabled((int)area, false);
                }
                else
                {
                    // CoordinateListAIVMDCount holds a [start, count] pair per area, indexed by
                    // area minus one. Example: [10, 6] takes CoordinateListInit[10] through [15],
                    // skipping any index past the end of the list.
                    var index = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[(int)area - 1][0];
                    var count = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[(int)area - 1][1];

                    var list = new List<int[]>();
                    for (int i = index; i < index + count; i++)
                    {
                        if (EnlargeThumbnailViewModel.CoordinateListInit.Count > i)
                        {
                            // The area's first point is kept even at (0,0), because it is the origin the
                            // encoded shape always starts with. Any later (0,0) point is treated
                            // as padding and dropped.
                            if (i == index || EnlargeThumbnailViewModel.CoordinateListInit[i][0] != 0 || EnlargeThumbnailViewModel.CoordinateListInit[i][1] != 0)
                            {
                                list.Add(EnlargeThumbnailViewModel.CoordinateListInit[i]);
                            }
                        }
                    }

                    // Select mode is kept if active; any other mode is drawn as detection.
                    var nowLineType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                    if (nowLineType != DrawLineTypeT.FigureDrawType_SelectGraphics)
                    {
                        nowLineType = DrawLineTypeT.FigureDrawType_Detection;
                    }
                    // EditBoxModelFigureDraw, from the base class, builds the figure from the
                    // filtered points, a fixed colour value, the style code and the area.
                    DrawGraphicsHelper.DrawGrapics(GetMacAddress(),EditBoxModelFigureDraw(list, 16711680, (int)lineStyle, area, EnlargeThumbnailViewModel, nowLineType));

                    SetToggleBtnAreastateEnabled((int)area, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return res;
        }

        /// <summary>
        /// 検知枠が0のチェック
        /// </summary>
        /// <param name="area"></param>
        /// <returns></returns>
        private bool IsZero(DrawAreaT area)
        {
            // True when the area has no [start, count] entry, or when every point in its range
            // that exists is (0,0). An empty range also counts as zero. A logged exception leaves
            // whatever result was reached.
            bool res = true;
            try
            {
                int areaCount = (int)area - 1;
                if (EnlargeThumbnailViewModel.CoordinateListAIVMDCount.Count <= areaCount)
                {
                    return res;
                }

                var index = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[areaCount][0];
                var count = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[areaCount][1];
                for (int i = index; i < index + count; i++)
                {
                    if (EnlargeThumbnailViewModel.CoordinateListInit.Count > i)
                    {
                        if (EnlargeThumbnailViewModel.CoordinateListInit[i][0] != 0 || EnlargeThumbnailViewModel.CoordinateListInit[i][1] != 0)
                        {
                            res = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return res;
        }

        /// <summary>
        /// 枠描画
        /// </summary>
        private void DrawAllArea()
        {
            // Draws areas 1 to 4 in order, each with the style its state check gives, then sets
            // the control's highest area id to AreaId4.
            try
            {
                InitLiveControlByArea((DrawLineStyleT)GetLineStyle(ChkArea1State), DrawAreaT.AreaId1);
                InitLiveControlByArea((DrawLineStyleT)GetLineStyle(ChkArea2State), DrawAreaT.AreaId2);
                InitLiveControlByArea((DrawLineStyleT)GetLineStyle(ChkArea3State), DrawAreaT.AreaId3);
                InitLiveControlByArea((DrawLineStyleT)GetLineStyle(ChkArea4State), DrawAreaT.AreaId4);

                DrawGraphicsHelper.SetFigureMaxAreaID(GetMacAddress(), DrawAreaT.AreaId4);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        //面積分各変数取得
        private List<int[]> GetMaskDetFlgXYInfo(int iNo)
        {
            // Decodes the area string cached in CameraInfo for area iNo (1-4). The first character
            // is read as hex and becomes the x of a second point after a fixed (0,0). Each
            // following 8-digit group gives a decimal x and y of 4 digits each. Example: "3" +
            // "01000200" + "03000050" has length 17, loop 2, giving (0,0), (3,0), (100,200),
            // (300,50).
            List<int[]> list = new List<int[]>();

            try
            {
                string XY = string.Empty;
                string macAddress = this.GetMacAddress();
                if (iNo == 1)
                {
                    XY = CameraInfo.Instance.GetCameraDataByIndex(macAddress, CgiReqT.det_area1);
                }
                else if (iNo == 2)
                {
                    XY = CameraInfo.Instance.GetCameraDataByIndex(macAddress, CgiReqT.det_area2);
                }
                else if (iNo == 3)
                {
                    XY = CameraInfo.Instance.GetCameraDataByIndex(macAddress, CgiReqT.det_area3);
                }
                else if (iNo == 4)
                {
                    XY = CameraInfo.Instance.GetCameraDataByIndex(macAddress, CgiReqT.det_area4);
                }
                // Any other iNo, an empty string or the single character "0" give an empty list,
                // which IsZero and CameraDataReDraw treat as no shape.
                if (string.IsNullOrEmpty(XY) || XY == "0")
                {
                    return list;
                }

                //左上座標を手動で加える
                if (XY.Length > 2)
                {
                    // Added only for strings longer than 2. A 2-character string gets neither
                    // these points nor any loop pass, since (2 - 1) / 8 is 0.
                    list.Add(new int[]{0,0});
                    list.Add(new int[]{(XY.Substring(0, 1)).ToIntHex(),0});
                }

                //点座標取出
                int loop = (XY.Length - 1) / 8;
                // Integer division ignores a trailing partial group. Example: length 20 gives (20
                // - 1) / 8 = 2 groups, and the last 3 characters are dropped.
                for (int i = 0; i < loop; i++)
                {
                    list.Add(new int[]
                    {
                        Convert.ToInt32(XY.Substring(1 + i * 8, 4)),
                        Convert.ToInt32(XY.Substring(1 + i * 8 + 4, 4))
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return list;
        }
        #endregion


        /// <summary>
        ///筆マークを表示
        /// </summary>
        /// <param name="obj"></param>
        private void SetListViewData(object[] obj)
        {
            // Applies one value typed in the summary list's count or seconds field. Nothing
            // happens before the page is loaded, while the list is empty, or when the text is
            // empty. The value goes into the row's column and into ExpandRAMData, where
            // GetOccupancyDetectionDataInfo later reads it.
            if (!IsLoadedFlag())
            {
                return;
            }

            //ObservableCollection
            ObservableCollection<AI_VMDDataInfo> collection = ListViewDeviceDataTable;
            if (collection != null && collection.Count > 0)
            {
                // obj is [row index 0-3, true for count or false for seconds, entered text], as
                // the InputLimit handlers build it.
                var index = Convert.ToInt32(obj[0]);
                var isNum = Convert.ToBoolean(obj[1]);
                var val = Convert.ToString(obj[2]);
                
                if (string.IsNullOrEmpty(val))
                {
                    return;
                }

                int index2 = 0;
                if (!isNum)
                {
                    index2 = 1;
                }

                // Example: InputLimitTime3Changed("30") gives index 2 and index2 1. That selects
                // area3_alarm_sec, writes "30" into row 2's fourth column and stores "30" under
                // that parameter's SetParam.
                var cgiArray = cgiArry[index];
                var cgi = cgiArray[index2];

                if (index2 == 0)
                {
                    //Conditions set-2 ,ListView set-3
                    collection[index].ListViewInfoIndex3 = val;
                }
                else
                {
                    //Conditions set-2 ,ListView set-4
                    collection[index].ListViewInfoIndex4 = val;
                }
                ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), CgiParamMgr.GetCgiParamModelByIndex(cgi).SetParam, val);
            }
        }

        private void InputLimitNumber1Changed(object obj)
        {
            // Row 0, alarm count; the other seven handlers differ only in row index and
            // count/seconds flag.
            SetListViewData(new object[] {0,true,obj });
        }

        private void InputLimitNumber2Changed(object obj)
        {
            SetListViewData(new object[] { 1, true, obj });
        }

        private void InputLimitNumber3Changed(object obj)
        {
            SetListViewData(new object[] { 2, true, obj });
        }

        private void InputLimitNumber4Changed(object obj)
        {
            SetListViewData(new object[] { 3, true, obj });
        }

        private void InputLimitTime1Changed(object obj)
        {
            SetListViewData(new object[] { 0, false, obj });
        }

        private void InputLimitTime2Changed(object obj)
        {
            SetListViewData(new object[] { 1, false, obj });
        }

        private void InputLimitTime3Changed(object obj)
        {
            SetListViewData(new object[] { 2, false, obj });
        }

        private void InputLimitTime4Changed(object obj)
        {
            SetListViewData(new object[] { 3, false, obj });
        }

        private void NotifyDelete(object obj)
        {
            // Runs only when the command argument is a ComboBoxElement. The progress worker then
            // receives InputParams built for ProgressTypeT.NotifyDelete and clears the
            // notification settings on the camera.
            string mac = GetMacAddress();
            try
            {
                if (obj is ComboBoxElement)
                {
                    this.ProgressType = ProgressTypeT.NotifyDelete;
                    // ProgressType must be set first, because NeedShowProgressWindow and
                    // ProgressDoWorkerInputParams both branch on it.
                    if (NeedShowProgressWindow())
                    {
                        this.ProgressDoWorkerInputParams(obj);
                        ProgressWindowHelper.ShowProgressWindowOpened(this.DetectionAreaClearDoWork, this.DetectionAreaClearCompleted, GetEnlargeThumbnailViewMode(), CommonFunc.GetLanguageStr(60560));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        public override int GetTabControlErrMsgId(int tabId)
        {
            // Tab 1 maps to message 63520, and every other tab to 62906, the same id the delete
            // InputParams carry.
            var errMsgId = 62906;
            if (tabId == 1)
            {
                errMsgId = 63520;
            }
            return errMsgId;
        }

        #region xml友人Method

        private async void OccupancyDetectionInitData(object param)
        {
            // Resets the application's stored preferences on the camera after a Yes/No
            // confirmation. Any answer other than Yes leaves everything untouched.
            var messageWindowReturnType = CommonFunc.ShowMessageWindow
            (
                EnlargeThumbnailViewModel.EnlargeWindow,
                new List<object>(){84850},
                MessageBoxButton.YesNo,
                MessageIconT.Info
             );
             if(messageWindowReturnType != MessageBoxResult.Yes){
                 return;
             }

            // resetApplicationPreference needs an application identifier. Cameras whose model
            // reports IsNextMultiCamera get the current install id directly, and others get
            // whatever CommonFunc.AddInstallIdOrAppName adds for "AIOccupancyDetection".
            var dic = new Dictionary<string, string>();
            dic.Add("methodName", "resetApplicationPreference");
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                dic.Add("installId", PageSwitch.CurrentInstallId);
            }
            else
            {
                CommonFunc.AddInstallIdOrAppName(dic, "AIOccupancyDetection");
            }

            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var window = GetEnlargeThumbnailViewMode().EnlargeWindow;
                ProgressWindowHelper.OpenProcessWindow
                (
                    this,
                    window,
                    CommonFunc.GetLanguageStr(60560)
                );
            }));

            string ret = string.Empty;
            try
            {
            await Task.Run(() =>
            {
                // Element 0 of HttpPost's result is the status code. After a success the
                // preference is re-read with isCopyData true, so the camera's reset values replace
                // the cached alarm values, and the code becomes ResArray[2].
                ret = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", dic, null, "", "")[0];
                if (HttpHelper.IsResponseCode(ret))
                {
                    this.GetOccupancyDetectionDataInfo(true);
                    ret = Convert.ToString(ResArray[2]);//200
                }
               
            });
            }
            finally
            {
                ProgressWindowHelper.CloseProcessWindow();
            }

            // On success the list and area cache are rebuilt and all areas redrawn through Loaded.
            // The selection is cleared, tab 0 chosen and the Delete button re-evaluated for the
            // new state.
            if (HttpHelper.IsResponseCode(ret))
            {
                var message = CommonFunc.GetLanguageStr(60905);
                UpdateInfoAction(message, true);

                ResetListViewDataInfo();
                Loaded();

                //Conditions選択状態初期化
                GetEnlargeThumbnailViewMode().IsSelected = false;
                SelectedTabIndex = 0;
                ResetDeleteBtnEnabled();
            }
            else
            {
                // A failure reports the message CommonFunc.GetErrorMsg gives for the returned
                // code.
                var message = CommonFunc.GetErrorMsg<HttpStatusCodeT>(ret);
                UpdateInfoAction(message, false);
            }
        }

        private void SetMaskAreaInfo()
        {
            // Refreshes det_area_info[0..3] from the "det_area1" to "det_area4" entries of
            // jsonDetailObj through the base GetJsonValue.
            for (var i = 0; i < 4; i++)
            {
                det_area_info[i] = Convert.ToString(GetJsonValue(jsonDetailObj, "det_area" + (i + 1)).value);
            }
        }

        /// <summary>
        /// 状態値取得
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string GetStateValue(bool val) 
        {
            // Same language ids SetListViewDataInfo uses: 60502 for on ("1" in RAM), 60501
            // otherwise.
            return val ? CommonFunc.GetLanguageStr(60502) : CommonFunc.GetLanguageStr(60501);
        }

        private void SetListViewDataInfo()
        {
            try
            {
                // Local layout [state, alarm count, alarm seconds] per row; it hides the
                // two-element field of the same name.
                Dictionary<int, CgiReqT[]> cgiArry = new Dictionary<int, CgiReqT[]>()
                {
                    {0, new CgiReqT[]{CgiReqT.area1_state, CgiReqT.area1_alarm_num, CgiReqT.area1_alarm_sec } },
                    {1, new CgiReqT[]{CgiReqT.area2_state, CgiReqT.area2_alarm_num, CgiReqT.area2_alarm_sec } },
                    {2, new CgiReqT[]{CgiReqT.area3_state, CgiReqT.area3_alarm_num, CgiReqT.area3_alarm_sec } },
                    {3, new CgiReqT[]{CgiReqT.area4_state, CgiReqT.area4_alarm_num, CgiReqT.area4_alarm_sec } },
                };
                // Row colour as "#RRGGBB" and row label, in the same order as the legend labels.
                Dictionary<int, string[]> lineColor = new Dictionary<int, string[]>()
                {
                    {0, new string[]{"#ffffff", CommonFunc.GetLanguageStr(60201) } },
                    {1, new string[]{"#0070c0",CommonFunc.GetLanguageStr(60202) } },
                    {2, new string[]{"#00b050",CommonFunc.GetLanguageStr(60203)} },
                    {3, new string[]{"#ff5f00", CommonFunc.GetLanguageStr(60204)} }
                };

                ObservableCollection<AI_VMDDataInfo> collection = new ObservableCollection<AI_VMDDataInfo>();
                for (var i = 0; i < 4; i++)
                {
                    AI_VMDDataInfo info = new AI_VMDDataInfo();
                    // A colour string that fails to parse gives a colour whose channels are all 0.
                    System.Drawing.Color colorHex = ColorHx16toRGB(lineColor[i][0],GetMacAddress());
                    info.ListViewInfoIndex1 = lineColor[i][1];//Conditions
                    // Only the exact string "1" shows the on text. Any other cached value,
                    // including null, shows the off text.
                    info.ListViewInfoIndex2 = "1".Equals(ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArry[i][0])) ? CommonFunc.GetLanguageStr(60502) : CommonFunc.GetLanguageStr(60501);
                    info.ListViewInfoIndex3 = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArry[i][1]);
                    info.ListViewInfoIndex4 = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArry[i][2]);
                    info.Color = new SolidColorBrush(System.Windows.Media.Color.FromRgb(colorHex.R, colorHex.G, colorHex.B));
                    collection.Add(info);
                }
                // Replaces the whole collection, so rows patched earlier by ChkArea setters or
                // SetListViewData are rebuilt from ExpandRAMData.
                ListViewDeviceDataTable = collection;

                EnlargeThumbnailViewModel.ListViewInfoIndex1Infoglance = CommonFunc.GetLanguageStr(84801);
                EnlargeThumbnailViewModel.ListViewInfoIndex2Infoglance = CommonFunc.GetLanguageStr(60500);
                EnlargeThumbnailViewModel.ListViewInfoIndex3Infoglance = CommonFunc.GetLanguageStr(84803);
                EnlargeThumbnailViewModel.ListViewInfoIndex4Infoglance = CommonFunc.GetLanguageStr(84805);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

        }

        private static System.Drawing.Color ColorHx16toRGB(string strHxColor, string macAddress)
        {
            System.Drawing.Color ret = new System.Drawing.Color();
            try
            {
                // Reads two hex digits each at offsets 1, 3 and 5 after the leading '#'. Example:
                // "#102030" gives R 16, G 32, B 48. A parse failure is logged and returns
                // default(Color); macAddress is not used.
                ret = System.Drawing.Color.FromArgb(
                int.Parse(strHxColor.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier),
                int.Parse(strHxColor.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier),
                int.Parse(strHxColor.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier));

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return ret;
        }

        private void Polygon1Click(object obj)
        {
            // Enables drawing again and switches to detection mode so a new polygon can be drawn.
            try
            {
                //ダブルクリックで、描画を解除したので
                DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(),DrawFigureEnableT.FigureDrawEnableOn);
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Detection);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }


        private void Polygon2Click(object obj)
        {
            try
            {
                // Switches the control to selecting existing graphics.
                DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 5秒待つ必要ないで
        /// </summary>
        /// <returns></returns>
        public override bool NeedShowProgressWindow()
        {
            // For an area delete with nothing selected since the page opened (IsSelected false,
            // det_mask_area AreaId9), the progress window and worker are skipped unless delete-all
            // is chosen. Every other case defers to the base.
            if (this.ProgressType == ProgressTypeT.DeleteInfoSetClick)
            {
                //Windowが開かれてから(選択状態でなく)、削除押した
                if (!GetEnlargeThumbnailViewMode().IsSelected && det_mask_area == DrawAreaT.AreaId9)
                {
                    //全Delete以外の押下
                    if (DeleteInfoSelectedItem.Value.Key != 1)
                    {
                        return false;
                    }
                }
            }
            return base.NeedShowProgressWindow();
        }

        public override void ProgressDoWorkerInputParams(object obj)
        {
            // Builds the request and the InputParams array the progress worker reads. For an area
            // delete the array has twelve elements, with the current draw type last. A notify
            // delete has eleven, ending with the request dictionary.
            if (this.ProgressType == ProgressTypeT.DeleteInfoSetClick)
            {
                //描画設定を保存
                DrawLineTypeT nowLineType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());

                var dic = new Dictionary<string, string>();
                dic.Add("methodName", "sendDataToAdamApplication");
                CommonFunc.AddInstallIdOrAppName(dic, "AIOccupancyDetection");
                dic.Add("s_appDataType", "0");
                // Key 1 retargets the delete to every area. Key 0 leaves det_mask_area as the last
                // double-click set it.
                if (DeleteInfoSelectedItem.Value.Key == 1)
                {
                    det_mask_area = DrawAreaT.DeleteFigureDrawTypeAll;
                }
                else if (DeleteInfoSelectedItem.Value.Key == 0)
                {
                    for (DrawAreaT iAreaID = DrawAreaT.AreaId1; iAreaID <= DrawAreaT.AreaId4; ++iAreaID)
                    {
                        if (this.det_mask_area == iAreaID)
                        {
                            break;
                        }
                    }
                }

                // Built from det_mask_area. For AreaId9 or any id outside 1-4 and delete-all, the
                // payload is null.
                dic.Add("s_appData", this.GetOccupancyDetectionAreaDeleteInfoToBase64());

                // Positional layout read by the base worker: MAC, combo element, area tab number
                // (SelectedTabIndex + 1), AreaId1, delete choice, "AI_OTHER", endpoint list, a
                // flag, message id 62906, a flag, request dictionary, and the saved draw type that
                // DetectionAreaClearAfter restores.
                this.InputParams = new object[]
                {
                    GetMacAddress(),
                    (ComboBoxElement)obj,
                    SelectedTabIndex+ 1,
                    DrawAreaT.AreaId1,
                    DeleteInfoSelectedItem,
                    "AI_OTHER",
                    new string[] { "adam.cgi" },
                    false,
                    62906,
                    false,
                    dic,
                    nowLineType
                };
            }
            else if(this.ProgressType==ProgressTypeT.NotifyDelete)
            {
                var comboBoxElement = (ComboBoxElement)obj;
                // Notify tabs are zero-based, so adding one gives the area number used by the
                // payload builder and the worker.
                var tabIndex = NotifySelectedTabIndex+1;

                var dic = new Dictionary<string, string>();
                dic.Add("methodName", "sendDataToAdamApplication");
                CommonFunc.AddInstallIdOrAppName(dic, "AIOccupancyDetection");
                dic.Add("s_appDataType", "1");
                // The combo box's SelectedIndex chooses scope: 1 clears all four areas'
                // notification settings, any other index only the current tab's.
                dic.Add("s_appData", this.GetOccupancyDetectionAreaDeleteNotifyInfoToBase64(comboBoxElement.comboBox.SelectedIndex));

                this.InputParams = new object[]
                {
                    GetMacAddress(),
                    comboBoxElement,
                    tabIndex,
                    DrawAreaT.AreaId1,
                    DeleteListSelectedItem,
                    "AI_OTHER",
                    new string[] { "adam.cgi" },
                    false,
                    62906,
                    false,
                    dic
                };
            }
            
        }

        public override void DetectionAreaClearBefore()
        {
            base.DetectionAreaClearBefore();

            // After the base step, the preference is re-read with isCopyData false, so RAM alarm
            // values stay in CameraInfo. ResArray[2] is then added to the worker's result list, so
            // the reload's code is checked with the delete results.
            GetOccupancyDetectionDataInfo(false);
            //追加情報
            var tmpList = (List<string>)this.OutputParams[2];
            tmpList.Add(Convert.ToString(ResArray[2]));//200
            this.OutputParams[2] = tmpList;
        }

        public override void DetectionAreaClearAfter()
        {
            // OutputParams, set by the base worker: [0] combo element, [1] MAC address, [2] list
            // of result codes, [3] success flag.
            var fromCmb = (ComboBoxElement)this.OutputParams[0];
            var macAddress = (string)this.OutputParams[1];
            var tmpList = (List<string>)this.OutputParams[2];
            var isSuccess = (bool)this.OutputParams[3];
            var mac = GetMacAddress();

            // All state changes below happen only when SendDeleteCommandResErrorProcess accepts
            // the results. The draw-mode restore and SelectedArea reset after this block run
            // either way.
            if (SendDeleteCommandResErrorProcess(fromCmb, macAddress, tmpList, isSuccess))
            {
                if (this.ProgressType == ProgressTypeT.DeleteInfoSetClick)
                {
                    //通信が成功した、Graphicsをクリア
                    GetEnlargeThumbnailViewMode().IsSelected = false;
                    GetEnlargeThumbnailViewMode().DeleteBtnIsEnabled = false;

                    // Delete-all removes every drawing and disables all four toggles.
                    // Delete-selected removes only det_mask_area's drawing, when that is area 1-4.
                    if (DeleteInfoSelectedItem.Value.Key == 1)
                    {
                        DrawGraphicsHelper.DeleteFigureDraw(mac, DrawAreaT.DeleteFigureDrawTypeAll);

                        //ToggleButton活性非活性
                        SetToggleBtnAreastateEnabled(1, false);
                        SetToggleBtnAreastateEnabled(2, false);
                        SetToggleBtnAreastateEnabled(3, false);
                        SetToggleBtnAreastateEnabled(4, false);
                    }
                    else if (DeleteInfoSelectedItem.Value.Key == 0)
                    {
                        for (DrawAreaT iAreaID = DrawAreaT.AreaId1; iAreaID <= DrawAreaT.AreaId4; ++iAreaID)
                        {
                            if (det_mask_area == iAreaID)
                            {
                                DrawGraphicsHelper.DeleteFigureDraw(mac, iAreaID);
                                //ToggleButton活性非活性
                                SetToggleBtnAreastateEnabled((int)iAreaID, false);
                                break;
                            }
                        }
                    }

                    //aivmd情報更新
                    ResetListViewDataInfo();
                    //Delete(全部のグラフィックを削除する)Buttonの活性非活性
                    EnlargeThumbnailViewModel.DeleteBtnIsEnabled = false;

                    //選択の枠-1ageru
                    if (det_mask_area == DrawAreaT.AreaId1)
                    {
                        // Switches to the deleted area's tab and turns its state off. Turning it
                        // off also restyles the area and rewrites its list row, after
                        // ResetListViewDataInfo rebuilt the list.
                        SelectedTabIndex = (int)DrawAreaT.AreaId1 - 1;
                        ChkArea1State = false;
                        IsAreaStateModify1 = false;
                        IsAreaStateModify1 = true;
                    }
                    else if (det_mask_area == DrawAreaT.AreaId2)
                    {
                        SelectedTabIndex = (int)DrawAreaT.AreaId2 - 1;
                        ChkArea2State = false;
                        IsAreaStateModify2 = false;
                        IsAreaStateModify2 = true;
                    }
                    else if (det_mask_area == DrawAreaT.AreaId3)
                    {
                        SelectedTabIndex = (int)DrawAreaT.AreaId3 - 1;
                        ChkArea3State = false;
                        IsAreaStateModify3 = false;
                        IsAreaStateModify3 = true;
                    }
                    else if (det_mask_area == DrawAreaT.AreaId4)
                    {
                        SelectedTabIndex = (int)DrawAreaT.AreaId4 - 1;
                        ChkArea4State = false;
                        IsAreaStateModify4 = false;
                        IsAreaStateModify4 = true;
                    }
                    else if (det_mask_area == DrawAreaT.DeleteFigureDrawTypeAll)
                    {
                        ChkArea1State = false;
                        ChkArea2State = false;
                        ChkArea3State = false;
                        ChkArea4State = false;
                        IsAreaStateModify1 = false;
                        IsAreaStateModify1 = true;
                        IsAreaStateModify2 = false;
                        IsAreaStateModify2 = true;
                        IsAreaStateModify3 = false;
                        IsAreaStateModify3 = true;
                        IsAreaStateModify4 = false;
                        IsAreaStateModify4 = true;
                    }
                    // The delete is finished, so the target returns to the no-area value.
                    det_mask_area = DrawAreaT.AreaId9;
                }
                else if (this.ProgressType == ProgressTypeT.NotifyDelete)
                {
                    //aivmd情報更新
                    ResetListViewDataInfo();

                    // Clears the form fields of the notification tab or tabs that were deleted.
                    RefreshDeleteNotifyTab();
                }
            }

            // Only area deletes stored the draw type as the last InputParams element. A notify
            // delete ends with the request dictionary, so the restore is limited to this type.
            if (this.ProgressType == ProgressTypeT.DeleteInfoSetClick)
            {
                //描画設定を復元
                DrawLineTypeT nowLineType = (DrawLineTypeT)InputParams[this.InputParams.Length - 1];
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), nowLineType);
            }

            // Set after every delete, successful or not.
            SelectedArea = DrawAreaT.DeleteFigureDrawTypeAll;
        }

        /// <summary>
        /// 削除ボタン処理
        /// </summary>
        /// <param name="obj"></param>
        private void DeleteInfoSetClick(object obj)
        {
            // ProgressType is set before the checks because NeedShowProgressWindow and
            // ProgressDoWorkerInputParams branch on it. The argument must be a ComboBoxElement,
            // since it is cast when InputParams are built.
            this.ProgressType = ProgressTypeT.DeleteInfoSetClick;
            if (NeedShowProgressWindow())
            {
                this.ProgressDoWorkerInputParams(obj);
                ProgressWindowHelper.ShowProgressWindowOpened(this.DetectionAreaClearDoWork, this.DetectionAreaClearCompleted, GetEnlargeThumbnailViewMode(), CommonFunc.GetLanguageStr(60560));
            }
        }

        private void SetOccupancyDetectionAreaCgiList(CgiReqT[] cgiReqList, ref List<CgiParamModel> cgiList)
        {
            // Adds each parameter's model with SetValue cleared; the loop counter does not affect
            // the result.
            try
            {
                int loop = 1;
                foreach (CgiReqT cgiReq in cgiReqList)
                {
                    CgiParamModel cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                    cgiParamModel.SetValue = null;
                    cgiList.Add(cgiParamModel);
                    ++loop;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private void GetOccupancyDetectionAreaCgiList(CgiReqT cgiReq, ref List<CgiParamModel> cgiList)
        {
            try
            {
                // Encodes one area's current drawing into the camera's area string and adds that
                // parameter's model to cgiList. SetValue holds the string only when it differs
                // from det_area_info, and otherwise null. Any parameter other than det_area1-4
                // replaces the caller's list with null through ref.
                int get_index = 0;
                if (cgiReq == CgiReqT.det_area1)
                {
                    get_index = 1;
                }
                else if (cgiReq == CgiReqT.det_area2)
                {
                    get_index = 2;
                }
                else if (cgiReq == CgiReqT.det_area3)
                {
                    get_index = 3;
                }
                else if (cgiReq == CgiReqT.det_area4)
                {
                    get_index = 4;
                }
                else
                {
                    cgiList = null;
                    return;
                }

                List<int[]> pos = new List<int[]>();

                // Points come from the base GetPosByAiVMD for area get_index. Fewer than three
                // points encode as an empty string.
                pos = GetPosByAiVMD((DrawAreaT)get_index);
                CgiParamModel cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                string setData = string.Empty;

                if (pos != null && pos.Count > 2)
                {
                    // Point 0 is skipped. Point 1's x becomes the hex text that starts the string,
                    // and each later point adds its x and y padded to 4 digits. Example: (0,0),
                    // (5,0), (12,340), (7,8) gives ToHexStr(5) + "00120340" + "00070008". Values
                    // above 9999 are not cut, so such a group would be wider than 8.
                    for (int i = 0; i < pos.Count; ++i)
                    {
                        if (i != 0 && i != 1)
                        {
                            setData += Convert.ToString(pos[i][0]).PadLeft(4, '0');
                            setData += Convert.ToString(pos[i][1]).PadLeft(4, '0');
                        }
                        else if (i == 1)
                        {
                            // Assigns instead of appending, which works because point 1 is reached
                            // before any later point.
                            setData = pos[i][0].ToHexStr();
                        }
                    }
                }
                else
                {
                    setData = "";
                }

                //前回との見比べ
                if (det_area_info[get_index - 1] != setData)
                {
                    // Comparing with det_area_info means an unchanged area has a null SetValue,
                    // and DrawGraphicsEvent then posts nothing.
                    cgiParamModel.SetValue = setData;
                }
                else
                {
                    cgiParamModel.SetValue = null;
                }
                // The model is added in both cases, so the caller can rely on it being at res[0].
                cgiList.Add(cgiParamModel);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private void GetPostInfo(
            string mac,
            Dictionary<string, string> dic,
            ref string strData, 
            ExpandAppDataType type,
            Dictionary<string, string> parDic)
        {
            try
            {
                // Appends a ',{"key":"value"}' fragment to strData for each entry whose key equals
                // the GetParam name of a parameter in the group chosen by type, then a randomnum
                // fragment. Entries outside the group are skipped. A null dic returns at once and
                // leaves strData untouched.
                if (dic == null)
                {
                    return;
                }

                foreach (KeyValuePair<string, string> kvp in dic)
                {
                    switch (type)
                    {
                        // AreaSet takes the area strings, states, alarm counts and alarm seconds
                        // of all four areas.
                        case ExpandAppDataType.AreaSet:
                            if (CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.det_area1).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.det_area2).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.det_area3).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.det_area4).GetParam.Equals(kvp.Key)

                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area1_state).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area2_state).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area3_state).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area4_state).GetParam.Equals(kvp.Key)

                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area1_alarm_num).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area2_alarm_num).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area3_alarm_num).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area4_alarm_num).GetParam.Equals(kvp.Key)

                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area1_alarm_sec).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area2_alarm_sec).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area3_alarm_sec).GetParam.Equals(kvp.Key)
                            || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.area4_alarm_sec).GetParam.Equals(kvp.Key)

                            )
                            {
                                // A null value is sent as an empty string.
                                if (kvp.Value != null)
                                {
                                    strData += ",{\"" + kvp.Key + "\":\"" + kvp.Value + "\"}";
                                }
                                else
                                {
                                    strData += ",{\"" + kvp.Key + "\":\"\"}";
                                }
                            }
                            break;
                        // Notify takes notify, address, path, SSL, interval, port, user and
                        // password of all four areas.
                        case ExpandAppDataType.Notify:
                            if (CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.notify1).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.notify2).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.notify3).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.notify4).GetParam.Equals(kvp.Key)

                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odaddr1).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odaddr2).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odaddr3).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odaddr4).GetParam.Equals(kvp.Key)

                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpath1).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpath2).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpath3).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpath4).GetParam.Equals(kvp.Key)

                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.ssl1).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.ssl2).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.ssl3).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.ssl4).GetParam.Equals(kvp.Key)

                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.interval1).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.interval2).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.interval3).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.interval4).GetParam.Equals(kvp.Key)

                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odport1).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odport2).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odport3).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odport4).GetParam.Equals(kvp.Key)

                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odusr1).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odusr2).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odusr3).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odusr4).GetParam.Equals(kvp.Key)

                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpass1).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpass2).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpass3).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpass4).GetParam.Equals(kvp.Key)
                                
                            )
                            {
                                if (kvp.Value != null)
                                {
                                    var val = kvp.Value;
                                    if (CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odusr1).GetParam.Equals(kvp.Key)
                                        || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odusr2).GetParam.Equals(kvp.Key)
                                        || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odusr3).GetParam.Equals(kvp.Key)
                                        || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odusr4).GetParam.Equals(kvp.Key)

                                        || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpass1).GetParam.Equals(kvp.Key)
                                        || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpass2).GetParam.Equals(kvp.Key)
                                        || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpass3).GetParam.Equals(kvp.Key)
                                        || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.odpass4).GetParam.Equals(kvp.Key))
                                    {
                                        // A non-empty user name or password is first passed
                                        // through CommonFunc.ChkUserEncryption with its own
                                        // length. An empty one is sent empty, which the notify
                                        // delete payload relies on.
                                        if (!kvp.Value.Equals(""))
                                        {
                                            //encrypt
                                            val = CommonFunc.ChkUserEncryption(kvp.Value, "ENCRYPTION_KEY__", kvp.Value.Length);
                                        }
                                    }
                                    strData += ",{\"" + kvp.Key + "\":\"" + val + "\"}";
                                }
                                else
                                {
                                    strData += ",{\"" + kvp.Key + "\":\"\"}";
                                }
                            }
                            break;

                        // AreaCommon takes the three common parameters.
                        case ExpandAppDataType.AreaCommon:
                            if (CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.count_stop_num_percent).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.count_stop_time).GetParam.Equals(kvp.Key)
                                || CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.alarm_notification_timing).GetParam.Equals(kvp.Key))
                            {
                                if (kvp.Value != null)
                                {
                                    strData += ",{\"" + kvp.Key + "\":\"" + kvp.Value + "\"}";
                                }
                                else
                                {
                                    strData += ",{\"" + kvp.Key + "\":\"\"}";
                                }
                            }
                            break;
                    }
                }

                // Joins parDic into key=value pairs separated by '&', in the dictionary's
                // enumeration order. With GetPostParaDic's dictionary, s_appData is still empty
                // here, so the string ends in "s_appData=".
                string acString = string.Empty;
                int i = 1;
                foreach (KeyValuePair<string, string> item in parDic)
                {
                    acString += item.Key + "=" + item.Value;
                    if (i < parDic.Count)
                    {
                        acString += "&";
                    }
                    ++i;
                }

                // HttpHelper.GetAdamRandomnum receives the MAC, the type's integer value and the
                // joined string.
                string random = HttpHelper.GetAdamRandomnum(mac, (int)type, acString);
                // With no random number, strData is emptied. OccupancyDetectionPostProcess then
                // posts nothing and returns "500", and the delete builders wrap an empty body.
                if (random == string.Empty)
                {
                    strData = string.Empty;
                }
                else
                {
                    // The randomnum fragment always comes last, after the setting fragments.
                    strData += ",{\"randomnum\":\"" + random + "\"}";
                }
            }

            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private string GetOccupancyDetectionAreaDeleteInfoToBase64()
        {
            // Builds the base64 request body that clears areas on the camera. The chosen area
            // strings are set to "" and their states to "0", and the body goes through GetPostInfo
            // as AreaSet. det_mask_area picks the scope: all four areas, or the single area 1-4.
            string ret = null;

            try
            {
                List<CgiReqT> cgiReqList;
                switch (this.det_mask_area)
                {
                    case DrawAreaT.DeleteFigureDrawTypeAll:
                        cgiReqList = new List<CgiReqT>()
                        {
                            CgiReqT.det_area1,
                            CgiReqT.det_area2,
                            CgiReqT.det_area3,
                            CgiReqT.det_area4,
                            CgiReqT.area1_state,
                            CgiReqT.area2_state,
                            CgiReqT.area3_state,
                            CgiReqT.area4_state,
                        };
                        break;
                    case DrawAreaT.AreaId1:
                        cgiReqList = new List<CgiReqT>()
                        {
                            CgiReqT.det_area1,
                            CgiReqT.area1_state
                        };
                        break;
                    case DrawAreaT.AreaId2:
                        cgiReqList = new List<CgiReqT>()
                        {
                            CgiReqT.det_area2,
                            CgiReqT.area2_state
                        };
                        break;
                    case DrawAreaT.AreaId3:
                        cgiReqList = new List<CgiReqT>()
                        {
                            CgiReqT.det_area3,
                            CgiReqT.area3_state
                        };
                        break;
                    case DrawAreaT.AreaId4:
                        cgiReqList = new List<CgiReqT>()
                        {
                            CgiReqT.det_area4,
                            CgiReqT.area4_state
                        };
                        break;
                    // AreaId9 or any other value returns null without building a request.
                    default:
                        return ret;
                }
                var dic = new Dictionary<string, string>();
                foreach (CgiReqT cgiReq in cgiReqList)
                {
                    CgiParamModel cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                    if (cgiReq == CgiReqT.det_area1
                        || cgiReq == CgiReqT.det_area2
                        || cgiReq == CgiReqT.det_area3
                        || cgiReq == CgiReqT.det_area4)
                    {
                        dic.Add(cgiParamModel.GetParam, "");
                    }
                    else
                    {
                        dic.Add(cgiParamModel.GetParam, "0");
                    }
                }

                string strData = string.Empty;
                var parDic = GetPostParaDic(ExpandAppDataType.AreaSet);
                //DataPost
                GetPostInfo(GetMacAddress(), dic, ref strData, ExpandAppDataType.AreaSet, parDic);

                // Wraps the fragments, each starting with a comma, after a fixed
                // "{appMethod:set_data}" head, then base64-encodes the whole text with
                // HttpHelper.IsToBase64.
                strData = "{{appMethod:set_data}" + strData + "}";
                ret = HttpHelper.IsToBase64(strData);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return ret;
        }

        private string GetOccupancyDetectionAreaDeleteNotifyInfoToBase64(int index)
        {
            // Builds the base64 request body that clears notification settings. Index 1 from the
            // combo box covers all four areas. Any other index covers only the area of the current
            // notify tab, and a tab outside 0-3 returns null.
            string ret = null;

            try
            {
               
                List<CgiReqT> cgiReqList;
                if (index == 1)
                {
                    //alarm_sourceがall
                    cgiReqList = new List<CgiReqT>()
                    {
                        CgiReqT.notify1,
                        CgiReqT.odaddr1,
                        CgiReqT.odpath1,
                        CgiReqT.ssl1,
                        CgiReqT.odport1,
                        CgiReqT.odusr1,
                        CgiReqT.odpass1,
                        CgiReqT.interval1,
                        CgiReqT.notify2,
                        CgiReqT.odaddr2,
                        CgiReqT.odpath2,
                        CgiReqT.ssl2,
                        CgiReqT.odport2,
                        CgiReqT.odusr2,
                        CgiReqT.odpass2,
                        CgiReqT.interval2,
                        CgiReqT.notify3,
                        CgiReqT.odaddr3,
                        CgiReqT.odpath3,
                        CgiReqT.ssl3,
                        CgiReqT.odport3,
                        CgiReqT.odusr3,
                        CgiReqT.odpass3,
                        CgiReqT.interval3,
                        CgiReqT.notify4,
                        CgiReqT.odaddr4,
                        CgiReqT.odpath4,
                        CgiReqT.ssl4,
                        CgiReqT.odport4,
                        CgiReqT.odusr4,
                        CgiReqT.odpass4,
                        CgiReqT.interval4
                    };
                }
                else
                {
                    //alarm_sourceが1or2or3or4
                    var tabIndex = NotifySelectedTabIndex;

                    switch((DrawAreaT)(tabIndex+1)) 
                    {
                        case DrawAreaT.AreaId1:
                            cgiReqList = new List<CgiReqT>()
                            {
                                CgiReqT.notify1,
                                CgiReqT.odaddr1,
                                CgiReqT.odpath1,
                                CgiReqT.ssl1,
                                CgiReqT.odport1,
                                CgiReqT.odusr1,
                                CgiReqT.odpass1,
                                CgiReqT.interval1
                            };
                        break;
                        case DrawAreaT.AreaId2:
                            cgiReqList = new List<CgiReqT>()
                            {
                                CgiReqT.notify2,
                                CgiReqT.odaddr2,
                                CgiReqT.odpath2,
                                CgiReqT.ssl2,
                                CgiReqT.odport2,
                                CgiReqT.odusr2,
                                CgiReqT.odpass2,
                                CgiReqT.interval2
                            };
                        break;
                        case DrawAreaT.AreaId3:
                            cgiReqList = new List<CgiReqT>()
                            {
                                CgiReqT.notify3,
                                CgiReqT.odaddr3,
                                CgiReqT.odpath3,
                                CgiReqT.ssl3,
                                CgiReqT.odport3,
                                CgiReqT.odusr3,
                                CgiReqT.odpass3,
                                CgiReqT.interval3
                            };
                        break;
                        case DrawAreaT.AreaId4:
                            cgiReqList = new List<CgiReqT>()
                            {
                                CgiReqT.notify4,
                                CgiReqT.odaddr4,
                                CgiReqT.odpath4,
                                CgiReqT.ssl4,
                                CgiReqT.odport4,
                                CgiReqT.odusr4,
                                CgiReqT.odpass4,
                                CgiReqT.interval4
                            };
                            break;
                        default:
                            return ret;

                    }
                }
                
                // Each parameter gets the reset value RefreshDeleteNotifyTab also puts in the
                // form: notify "0", empty address, the fixed app path, SSL "1", port "443", empty
                // user and password. Interval "5" is sent while the form sets interval index 1.
                var dic = new Dictionary<string, string>();
                foreach (CgiReqT cgiReq in cgiReqList)
                {
                    CgiParamModel cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                    switch (cgiReq)
                    {
                        case CgiReqT.notify1:
                        case CgiReqT.notify2:
                        case CgiReqT.notify3:
                        case CgiReqT.notify4:
                            dic.Add(cgiParamModel.GetParam, "0");
                            break;
                        //空文字
                        case CgiReqT.odaddr1:
                        case CgiReqT.odaddr2:
                        case CgiReqT.odaddr3:
                        case CgiReqT.odaddr4:
                            dic.Add(cgiParamModel.GetParam, "");
                            break;
                        //固定値
                        case CgiReqT.odpath1:
                        case CgiReqT.odpath2:
                        case CgiReqT.odpath3:
                        case CgiReqT.odpath4:
                            dic.Add(cgiParamModel.GetParam, "/AIOccupancyDetectionApp");
                            break;
                        //https
                        case CgiReqT.ssl1:
                        case CgiReqT.ssl2:
                        case CgiReqT.ssl3:
                        case CgiReqT.ssl4:
                            dic.Add(cgiParamModel.GetParam, "1");
                            break;
                        //インターバル
                        case CgiReqT.interval1:
                        case CgiReqT.interval2:
                        case CgiReqT.interval3:
                        case CgiReqT.interval4:
                            dic.Add(cgiParamModel.GetParam, "5");
                            break;
                        //port
                        case CgiReqT.odport1:
                        case CgiReqT.odport2:
                        case CgiReqT.odport3:
                        case CgiReqT.odport4:
                            dic.Add(cgiParamModel.GetParam, "443");
                            break;
                        //user
                        case CgiReqT.odusr1:
                        case CgiReqT.odusr2:
                        case CgiReqT.odusr3:
                        case CgiReqT.odusr4:
                            dic.Add(cgiParamModel.GetParam, string.Empty);
                            break;
                        //pass
                        case CgiReqT.odpass1:
                        case CgiReqT.odpass2:
                        case CgiReqT.odpass3:
                        case CgiReqT.odpass4:
                            dic.Add(cgiParamModel.GetParam, string.Empty);
                            break;
                    }

                }

                // GetPostInfo runs as Notify, so the empty user and password values are not
                // encrypted, and a randomnum fragment is appended.
                string strData = string.Empty;
                var parDic = GetPostParaDic(ExpandAppDataType.Notify);
                //DataPost
                GetPostInfo(GetMacAddress(), dic, ref strData, ExpandAppDataType.Notify, parDic);

                strData = "{{appMethod:set_data}" + strData + "}";
                ret = HttpHelper.IsToBase64(strData);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return ret;
        }


        /// <summary>
        /// アプリ情報を更新
        /// </summary>
        /// <returns></returns>
        public string OccupancyDetectionPostProcess(Dictionary<string, string> changedDic, ExpandAppDataType type)
        {
            // Sends one group of changed values as a sendDataToAdamApplication request to
            // adam.cgi. Element 0 of HttpPost's result is returned. "500" is returned when
            // GetPostInfo produced nothing, for example when no random number was obtained. A
            // logged exception returns the initial "200".
            string ret = "200";
            try
            {
                //ポスト値
                var strData = string.Empty;

                //固定パラメータ
                Dictionary<string, string> dic = GetPostParaDic(type);

                //ポスト情報取得
                GetPostInfo(GetMacAddress(), changedDic, ref strData, type, dic);

                if (!string.IsNullOrEmpty(strData))
                {
                    strData = "{{appMethod:set_data}" + strData + "}";
                    var base64 = HttpHelper.IsToBase64(strData);

                    // Replaces the empty placeholder GetPostParaDic added with the encoded body.
                    // The random number was requested while this value was still empty.
                    dic["s_appData"] = base64;

                    ret = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", dic, null, "", "")[0];
                }
                else
                {
                    //Datanone
                    ret = "500";
                }   
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return ret;
        }

        /// <summary>
        /// 影響ある変更を比較する
        /// </summary>
        /// <param name="changedDic"></param>
        /// <returns></returns>
        public bool[] CheckChangeValue(Dictionary<string, string> changedDic)
        {
            // Sorts the changed keys into three flags: [0] area, [1] notify, [2] common. A key
            // counts only when it matches a parameter's GetParam name and its value differs from
            // the CameraInfo cache. Example: a changed notify3 value sets only [1]. A logged
            // exception returns the flags set so far.
            bool[] flgArea = new bool[] { false, false, false };
            try
            {
                var macAddress = GetMacAddress();
                foreach (var kvp in changedDic)
                {
                    // Walks CgiReqT from det_area1 to alarm_notification_timing in declaration
                    // order, comparing GetParam names against the key.
                    for (CgiReqT cgiReq = CgiReqT.det_area1; cgiReq <= CgiReqT.alarm_notification_timing; ++cgiReq)
                    {
                        if (CgiParamMgr.GetCgiParamModelByIndex(cgiReq).GetParam.Equals(kvp.Key))
                        {
                            var existObj = CameraInfo.Instance.GetCameraDataByIndex(macAddress, cgiReq);
                            if (!existObj.Equals(kvp.Value))
                            {
                                // The groups are ranges in CgiReqT declaration order, so moving
                                // members in that enum changes which flag a parameter sets.
                                if (cgiReq >= CgiReqT.area1_state && cgiReq <= CgiReqT.det_area4)
                                {
                                    //area
                                    flgArea[0] = true;
                                }
                                else if (cgiReq >= CgiReqT.notify1 && cgiReq <= CgiReqT.interval4)
                                {
                                    //notify
                                    flgArea[1] = true;
                                }
                                else if (cgiReq >= CgiReqT.count_stop_num_percent && cgiReq <= CgiReqT.alarm_notification_timing)
                                {
                                    //common
                                    flgArea[2] = true;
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

            return flgArea;
        }


        /// <summary>
        /// POSTパラメータ取得
        /// </summary>
        private Dictionary<string, string> GetPostParaDic(ExpandAppDataType type)
        {
            // Fixed request fields: method, the app identifier CommonFunc.AddInstallIdOrAppName
            // adds, the data type as the enum's integer value, and an empty s_appData that callers
            // fill in later.
            var dic = new Dictionary<string, string>();
            dic.Add("methodName", "sendDataToAdamApplication");
            CommonFunc.AddInstallIdOrAppName(dic, "AIOccupancyDetection");
            dic.Add("s_appDataType", Convert.ToString((int)type));
            dic.Add("s_appData", string.Empty);
            return dic;
        }

        private bool GetOccupancyDetectionDataInfo(bool isCopyData)
        {
            // Fetches the application preference JSON for the current install id from adam.cgi. A
            // failure stores the error flag, message and code in ResArray and HttpRes and returns
            // false. On success, CameraInfo is refilled from the parsed entries.
            string appData = string.Empty;
            Dictionary<string,string> dic = new Dictionary<string, string>();
            dic.Add("methodName", "getApplicationPreference");
            dic.Add("installId", PageSwitch.CurrentInstallId);

            var tuple = HttpHelper.PostDataForJson(GetMacAddress(), "adam.cgi", dic, "preference");
            // ResArray is created with a "200" code only if absent. Later successes do not reset
            // it, so it keeps the last failure's values.
            if (ResArray == null)
            {
                ResArray = new object[] { false, "", "200" };
            }

            // A failing code or an empty body both count as failure.
            if (!HttpHelper.IsResponseCode(tuple.Item1) || string.IsNullOrEmpty(tuple.Item2))
            {
                ResArray[0] = true;
                ResArray[1] = CommonFunc.GetErrorMsg<HttpStatusCodeT>(tuple.Item1);
                ResArray[2] = tuple.Item1;
                HttpRes = Convert.ToString(ResArray[2]);
                return false;
            }
            else
            {
                appData = tuple.Item2; 
            }

            HttpHelper.IsInitJson(appData, GetMacAddress(), ref jsonDetailObj);
            // With isCopyData false, the four areas' alarm counts and seconds in the JSON are
            // replaced by the values in ExpandRAMData. Edits made in the summary list then survive
            // the reload. With true, the camera's values are kept.
            if (!isCopyData)
            {
                foreach (KeyValuePair<int, CgiReqT[]> kvp in cgiArry)
                {
                    jsonDetailObj[CgiParamMgr.GetCgiParamModelByIndex(kvp.Value[0]).GetParam].value = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), kvp.Value[0]);
                    jsonDetailObj[CgiParamMgr.GetCgiParamModelByIndex(kvp.Value[1]).GetParam].value = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), kvp.Value[1]);
                }
            }
            // CameraInfo is refilled from jsonDetailObj, which GetMaskDetFlgXYInfo and
            // CheckChangeValue read afterwards.
            CameraInfo.Instance.ExpandInitCameraData(GetMacAddress(), jsonDetailObj, true);

            return true;
        }


        private void ResetListViewDataInfo()
        {
            // The list is rebuilt from ExpandRAMData, and det_area_info from the current
            // jsonDetailObj. The JSON should therefore be reloaded before this is called.
            SetListViewDataInfo();
            SetMaskAreaInfo();
        }

        private void RefreshDeleteNotifyTab()
        {
            // Null or key 0 resets only the notification tab at NotifySelectedTabIndex, with SSL
            // index 1. Any other key resets all four, with SSL index 0. Each selected index goes
            // through -1 first so the final value is always a change. A tab index outside 0-3
            // resets nothing.
            if (DeleteListSelectedItem==null || DeleteListSelectedItem.Value.Key == 0)
            {
                switch (NotifySelectedTabIndex)
                {
                    case 0:
                        NotifyIsChecked1 = false;
                        OdaddrText1 = "";
                        OdpathText1 = "/AIOccupancyDetectionApp";
                        Ssl1_SelectedIndex = -1;
                        Ssl1_SelectedIndex = 1;
                        OdportText1 = "443";
                        OdusrText1 = "";
                        OdpassText1 = new SecureString();
                        Interval1_SelectedIndex = -1;
                        Interval1_SelectedIndex = 1;
                        //変更フラグ 
                        IsNotifyModify1 = false;
                        IsNotifyModify1 = true;
                        break;
                    case 1:
                        NotifyIsChecked2 = false;
                        OdaddrText2 = "";
                        OdpathText2 = "/AIOccupancyDetectionApp";
                        Ssl2_SelectedIndex = -1;
                        Ssl2_SelectedIndex = 1;
                        OdportText2 = "443";
                        OdusrText2 = "";
                        OdpassText2 = new SecureString();
                        Interval2_SelectedIndex = -1;
                        Interval2_SelectedIndex = 1;
                        //変更フラグ 
                        IsNotifyModify2 = false;
                        IsNotifyModify2 = true;
                        break;
                    case 2:
                        NotifyIsChecked3 = false;
                        OdaddrText3 = "";
                        OdpathText3 = "/AIOccupancyDetectionApp";
                        Ssl3_SelectedIndex = -1;
                        Ssl3_SelectedIndex = 1;
                        OdportText3 = "443";
                        OdusrText3 = "";
                        OdpassText3 = new SecureString();
                        Interval3_SelectedIndex = -1;
                        Interval3_SelectedIndex = 1;
                        //変更フラグ 
                        IsNotifyModify3 = false;
                        IsNotifyModify3 = true;
                        break;
                    case 3:
                        NotifyIsChecked4 = false;
                        OdaddrText4 = "";
                        OdpathText4 = "/AIOccupancyDetectionApp";
                        Ssl4_SelectedIndex = -1;
                        Ssl4_SelectedIndex = 1;
                        OdportText4 = "443";
                        OdusrText4 = "";
                        OdpassText4 = new SecureString();
                        Interval4_SelectedIndex = -1;
                        Interval4_SelectedIndex = 1;
                        //変更フラグ 
                        IsNotifyModify4 = false;
                        IsNotifyModify4 = true;
                        break;
                    default:
                        break;
                }
            }else
            {
                NotifyIsChecked1 = false;
                OdaddrText1 = "";
                OdpathText1 = "/AIOccupancyDetectionApp";
                Ssl1_SelectedIndex = -1;
                Ssl1_SelectedIndex = 0;
                OdportText1 = "443";
                OdusrText1 = "";
                OdpassText1 = new SecureString();
                Interval1_SelectedIndex = -1;
                Interval1_SelectedIndex = 1;

                NotifyIsChecked2 = false;
                OdaddrText2 = "";
                OdpathText2 = "/AIOccupancyDetectionApp";
                Ssl2_SelectedIndex = -1;
                Ssl2_SelectedIndex = 0;
                OdportText2 = "443";
                OdusrText2 = "";
                OdpassText2 = new SecureString();
                Interval2_SelectedIndex = -1;
                Interval2_SelectedIndex = 1;

                NotifyIsChecked3 = false;
                OdaddrText3 = "";
                OdpathText3 = "/AIOccupancyDetectionApp";
                Ssl3_SelectedIndex = -1;
                Ssl3_SelectedIndex = 0;
                OdportText3 = "443";
                OdusrText3 = "";
                OdpassText3 = new SecureString();
                Interval3_SelectedIndex = -1;
                Interval3_SelectedIndex = 1;

                NotifyIsChecked4 = false;
                OdaddrText4 = "";
                OdpathText4 = "/AIOccupancyDetectionApp";
                Ssl4_SelectedIndex = -1;
                Ssl4_SelectedIndex = 0;
                OdportText4 = "443";
                OdusrText4 = "";
                OdpassText4 = new SecureString();
                Interval4_SelectedIndex = -1;
                Interval4_SelectedIndex = 1;

                //変更フラグ 
                IsNotifyModify1 = false;
                IsNotifyModify1 = true;
                IsNotifyModify2 = false;
                IsNotifyModify2 = true;
                IsNotifyModify3 = false;
                IsNotifyModify3 = true;
                 IsNotifyModify4 = false;
                IsNotifyModify4 = true;
            }
        }

        public void RefreshOccupancyDetectionPage()
        {
            // Pulses every area and notification modified flag so each tab reacts to the refresh.
            // IsAllModifyAction calls this.
            IsAreaStateModify1 = false;
            IsAreaStateModify1 = true;
            IsAreaStateModify2 = false;
            IsAreaStateModify2 = true;
            IsAreaStateModify3 = false;
            IsAreaStateModify3 = true;
            IsAreaStateModify4 = false;
            IsAreaStateModify4 = true;


            IsNotifyModify1 = false;
            IsNotifyModify1 = true;
            IsNotifyModify2 = false;
            IsNotifyModify2 = true;
            IsNotifyModify3 = false;
            IsNotifyModify3 = true;
            IsNotifyModify4 = false;
            IsNotifyModify4 = true;
        }

        private void SetToggleBtnAreastateEnabled(int areaId, bool isEnabled)
        {
            // Sets only the toggle for areaId 1-4, and any other id changes nothing. A delete-all
            // clears all four by calling this once per area.
            if (areaId == (int)DrawAreaT.AreaId1)
            {
                IsToggleBtnArea1stateEnabled = isEnabled;
            }
            if (areaId == (int)DrawAreaT.AreaId2)
            {
                IsToggleBtnArea2stateEnabled = isEnabled;
            }
            if (areaId == (int)DrawAreaT.AreaId3)
            {
                IsToggleBtnArea3stateEnabled = isEnabled;
            }
            if (areaId == (int)DrawAreaT.AreaId4)
            {
                IsToggleBtnArea4stateEnabled = isEnabled;
            }
        }
        #endregion
    }
}
