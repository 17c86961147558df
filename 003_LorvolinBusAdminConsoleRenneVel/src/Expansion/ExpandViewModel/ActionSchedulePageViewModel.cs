/*
 * Backs the action-schedule page with bindable state: an install-id combo, seven per-day values
 * and request ids, and two tabbed time tables (white and blue) of six ScheduleModel slots each,
 * with delete checkboxes, labels and visibilities. Choosing an install id sets SelectedFunctionId.
 * When the camera model treats that function as an Adam schedule, the selection also creates an
 * ActionScheduleAdamPageViewModel, which then takes over change collection and the HTTP modify
 * step. Once the page reports itself loaded, data for a new selection is fetched behind a progress
 * window. Delete checkboxes and the delete-list selection feed the white or blue flag handlers,
 * and three static lookup tables are built on first use and shared by all instances.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using static Lorvolin.Bus.AdminConsole.RenneVel.Common.CommonFunc;
using static Lorvolin.Bus.AdminConsole.RenneVel.Data.CommonResource;
using static Lorvolin.Bus.AdminConsole.RenneVel.Model.CameraInfoModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// ActionSchedulePage ViewModel
    /// </summary>
    public partial class ActionSchedulePageViewModel : BaseViewModel
    {
        /// <summary>
        /// InstallIdSelectItem
        /// </summary>
        private KeyValuePair<int, string>? installIdSelectItem;
        /// <summary>
        /// the installId for combo selection changed
        /// </summary>
        public KeyValuePair<int, string>? InstallIdSelectItem
        {
            // Holds the install-id combo selection; its int key is treated as a FunctionIDT value,
            // and the string part is not read in this file.
            get { return installIdSelectItem; }
            set
            {
                // A change is accepted when nothing is selected yet, or when a non-null value has
                // a different key. Examples: null to key 3 applies; key 3 to key 5 applies; key 3
                // to key 3 is ignored with no notification; key 3 to null is ignored, so an
                // existing selection cannot be cleared here. The right-hand test reads
                // installIdSelectItem.Value only after the left side has shown it is non-null.
                if (!this.InstallIdSelectItem.HasValue || (value.HasValue && this.installIdSelectItem.Value.Key != value.Value.Key))
                {
                    installIdSelectItem = value;
                    // The int key is cast directly to FunctionIDT, and a null selection gives a
                    // null id. This assignment must come before the Adam check below, which reads
                    // SelectedFunctionId.Value.
                    SelectedFunctionId = value.HasValue ? (FunctionIDT)value.Value.Key : (FunctionIDT?)null;
                    // The camera model decides whether the chosen function is an Adam-style
                    // schedule. The value.HasValue test runs first so that
                    // SelectedFunctionId.Value is never read while it is null.
                    if (value.HasValue && CameraInfoModelMgr.Instance.GetCameraModelInfo().IsActionScheduleAdam(SelectedFunctionId.Value))
                    {
                        // A fresh Adam sub view model is built on every accepted change. It is
                        // tied to the chosen function, the current ext app index and the shared
                        // AdamCgiReqMgrDic, and AddChangedDic and CameraModifyHttpProcess forward
                        // to it while it exists.
                        m_ActionScheduleAdamPageViewModel = new ActionScheduleAdamPageViewModel(this.EnlargeThumbnailViewModel, SelectedFunctionId.Value, GetExtAppIndex(), AdamCgiReqMgrDic, this.UpdateInfoAction);
                    }
                    else
                    {
                        // Dropping the reference sends CameraModifyHttpProcess back to the base
                        // implementation for non-Adam functions and for a null selection.
                        m_ActionScheduleAdamPageViewModel = null;
                    }
                    // Before the page is loaded, only the selection state, function id and sub
                    // view model change; no data is fetched.
                    if (IsLoadedFlag())
                    {
                        // Runs GetSelectItemDataDoWork and then GetSelectItemDataCompleted behind
                        // a progress window, using the view mode from GetEnlargeThumbnailViewMode
                        // and a message from GetLanguageStr. The Adam sub view model has already
                        // been replaced by the time this starts.
                        ProgressWindowHelper.ShowProgressWindowOpened(GetSelectItemDataDoWork, GetSelectItemDataCompleted, GetEnlargeThumbnailViewMode(), GetLanguageStr(60560));
                    }
                    // Raised only for accepted changes, after the function id and sub view model
                    // are updated, so listeners see the new state as a whole.
                    this.OnPropertyChanged("InstallIdSelectItem");
                }
            }
        }
        /// <summary>
        /// SelectedFunctionId
        /// </summary>
        private FunctionIDT? selectedFunctionId;
        /// <summary>
        /// SelectedFunctionId
        /// </summary>
        public FunctionIDT? SelectedFunctionId
        {
            // Assigned from InstallIdSelectItem in this file. AddChangedDic reads its Value, so
            // while it is null that method throws inside its try and only logs.
            get { return selectedFunctionId; }
            set
            {
                selectedFunctionId = value;
                this.OnPropertyChanged("SelectedFunctionId");
            }
        }
        /// <summary>
        /// IsActionScheduleTimeEnable
        /// </summary>
        private bool isActionScheduleTimeEnable;
        /// <summary>
        /// IsActionScheduleTimeEnable
        /// </summary>
        public bool IsActionScheduleTimeEnable
        {
            // Plain bindable flag; the setter stores and notifies without any check.
            get { return isActionScheduleTimeEnable; }
            set
            {
                isActionScheduleTimeEnable = value;
                this.OnPropertyChanged("IsActionScheduleTimeEnable");
            }
        }
        /// <summary>
        /// ExtMon
        /// </summary>
        private int extMon;
        /// <summary>
        /// ExtMon
        /// </summary>
        public int ExtMon
        {
            // First of seven per-day integer bindings, ExtMon through ExtSun. Each setter stores
            // the value and raises PropertyChanged with no range check, so any int the view
            // supplies is kept.
            get { return extMon; }
            set
            {
                extMon = value;
                this.OnPropertyChanged("ExtMon");
            }
        }
        /// <summary>
        /// ExtTue
        /// </summary>
        private int extTue;
        /// <summary>
        /// ExtTue
        /// </summary>
        public int ExtTue
        {
            get { return extTue; }
            set
            {
                extTue = value;
                this.OnPropertyChanged("ExtTue");
            }
        }
        /// <summary>
        /// ExtWed
        /// </summary>
        private int extWed;
        /// <summary>
        /// ExtWed
        /// </summary>
        public int ExtWed
        {
            get { return extWed; }
            set
            {
                extWed = value;
                this.OnPropertyChanged("ExtWed");
            }
        }
        /// <summary>
        /// ExtThu
        /// </summary>
        private int extThu;
        /// <summary>
        /// ExtThu
        /// </summary>
        public int ExtThu
        {
            get { return extThu; }
            set
            {
                extThu = value;
                this.OnPropertyChanged("ExtThu");
            }
        }
        /// <summary>
        /// ExtFri
        /// </summary>
        private int extFri;
        /// <summary>
        /// ExtFri
        /// </summary>
        public int ExtFri
        {
            get { return extFri; }
            set
            {
                extFri = value;
                this.OnPropertyChanged("ExtFri");
            }
        }
        /// <summary>
        /// ExtSat
        /// </summary>
        private int extSat;
        /// <summary>
        /// ExtSat
        /// </summary>
        public int ExtSat
        {
            get { return extSat; }
            set
            {
                extSat = value;
                this.OnPropertyChanged("ExtSat");
            }
        }
        /// <summary>
        /// ExtSun
        /// </summary>
        private int extSun;
        /// <summary>
        /// ExtSun
        /// </summary>
        public int ExtSun
        {
            get { return extSun; }
            set
            {
                extSun = value;
                this.OnPropertyChanged("ExtSun");
            }
        }
        /// <summary>
        /// CgiExtMon
        /// </summary>
        private CgiReqT cgiExtMon = CgiReqT.EXT1_MON;
        /// <summary>
        /// CgiExtMon
        /// </summary>
        public CgiReqT CgiExtMon
        {
            // The seven CgiExt request ids start at the matching EXT1_* day members and can be
            // rebound. Each setter only stores and notifies.
            get { return cgiExtMon; }
            set
            {
                cgiExtMon = value;
                this.OnPropertyChanged("CgiExtMon");
            }
        }
        /// <summary>
        /// CgiExtTue
        /// </summary>
        private CgiReqT cgiExtTue = CgiReqT.EXT1_TUE;
        /// <summary>
        /// CgiExtTue
        /// </summary>
        public CgiReqT CgiExtTue
        {
            get { return cgiExtTue; }
            set
            {
                cgiExtTue = value;
                this.OnPropertyChanged("CgiExtTue");
            }
        }
        /// <summary>
        /// CgiExtWed
        /// </summary>
        private CgiReqT cgiExtWed = CgiReqT.EXT1_WED;
        /// <summary>
        /// CgiExtWed
        /// </summary>
        public CgiReqT CgiExtWed
        {
            get { return cgiExtWed; }
            set
            {
                cgiExtWed = value;
                this.OnPropertyChanged("CgiExtWed");
            }
        }
        /// <summary>
        /// CgiExtThu
        /// </summary>
        private CgiReqT cgiExtThu = CgiReqT.EXT1_THU;
        /// <summary>
        /// CgiExtThu
        /// </summary>
        public CgiReqT CgiExtThu
        {
            get { return cgiExtThu; }
            set
            {
                cgiExtThu = value;
                this.OnPropertyChanged("CgiExtThu");
            }
        }
        /// <summary>
        /// CgiExtFri
        /// </summary>
        private CgiReqT cgiExtFri = CgiReqT.EXT1_FRI;
        /// <summary>
        /// CgiExtFri
        /// </summary>
        public CgiReqT CgiExtFri
        {
            get { return cgiExtFri; }
            set
            {
                cgiExtFri = value;
                this.OnPropertyChanged("CgiExtFri");
            }
        }
        /// <summary>
        /// CgiExtSat
        /// </summary>
        private CgiReqT cgiExtSat = CgiReqT.EXT1_SAT;
        /// <summary>
        /// CgiExtSat
        /// </summary>
        public CgiReqT CgiExtSat
        {
            get { return cgiExtSat; }
            set
            {
                cgiExtSat = value;
                this.OnPropertyChanged("CgiExtSat");
            }
        }
        /// <summary>
        /// CgiExtSun
        /// </summary>
        private CgiReqT cgiExtSun = CgiReqT.EXT1_SUN;
        /// <summary>
        /// CgiExtSun
        /// </summary>
        public CgiReqT CgiExtSun
        {
            get { return cgiExtSun; }
            set
            {
                cgiExtSun = value;
                this.OnPropertyChanged("CgiExtSun");
            }
        }

        #region Bind Label property
        /// <summary>
        /// ScheduleTitleLabel
        /// </summary>
        private string scheduleTitleLabel;
        /// <summary>
        /// ScheduleTitleLabel
        /// </summary>
        public string ScheduleTitleLabel
        {
            // The label strings from ScheduleTitleLabel through ScheduleDeleteLabel start null and
            // are plain store-and-notify bindings.
            get { return scheduleTitleLabel; }
            set
            {
                scheduleTitleLabel = value;
                this.OnPropertyChanged("ScheduleTitleLabel");
            }
        }
        /// <summary>
        /// ScheduleMonLabel
        /// </summary>
        private string scheduleMonLabel;
        /// <summary>
        /// ScheduleMonLabel
        /// </summary>
        public string ScheduleMonLabel
        {
            get { return scheduleMonLabel; }
            set
            {
                scheduleMonLabel = value;
                this.OnPropertyChanged("ScheduleMonLabel");
            }
        }
        /// <summary>
        /// ScheduleTueLabel
        /// </summary>
        private string scheduleTueLabel;
        /// <summary>
        /// ScheduleTueLabel
        /// </summary>
        public string ScheduleTueLabel
        {
            get { return scheduleTueLabel; }
            set
            {
                scheduleTueLabel = value;
                this.OnPropertyChanged("ScheduleTueLabel");
            }
        }
        /// <summary>
        /// ScheduleWedLabel
        /// </summary>
        private string scheduleWedLabel;
        /// <summary>
        /// ScheduleWedLabel
        /// </summary>
        public string ScheduleWedLabel
        {
            get { return scheduleWedLabel; }
            set
            {
                scheduleWedLabel = value;
                this.OnPropertyChanged("ScheduleWedLabel");
            }
        }
        /// <summary>
        /// ScheduleThuLabel
        /// </summary>
        private string scheduleThuLabel;
        /// <summary>
        /// ScheduleThuLabel
        /// </summary>
        public string ScheduleThuLabel
        {
            get { return scheduleThuLabel; }
            set
            {
                scheduleThuLabel = value;
                this.OnPropertyChanged("ScheduleThuLabel");
            }
        }
        /// <summary>
        /// ScheduleFriLabel
        /// </summary>
        private string scheduleFriLabel;
        /// <summary>
        /// ScheduleFriLabel
        /// </summary>
        public string ScheduleFriLabel
        {
            get { return scheduleFriLabel; }
            set
            {
                scheduleFriLabel = value;
                this.OnPropertyChanged("ScheduleFriLabel");
            }
        }
        /// <summary>
        /// ScheduleSatLabel
        /// </summary>
        private string scheduleSatLabel;
        /// <summary>
        /// ScheduleSatLabel
        /// </summary>
        public string ScheduleSatLabel
        {
            get { return scheduleSatLabel; }
            set
            {
                scheduleSatLabel = value;
                this.OnPropertyChanged("ScheduleSatLabel");
            }
        }
        /// <summary>
        /// ScheduleSunLabel
        /// </summary>
        private string scheduleSunLabel;
        /// <summary>
        /// ScheduleSunLabel
        /// </summary>
        public string ScheduleSunLabel
        {
            get { return scheduleSunLabel; }
            set
            {
                scheduleSunLabel = value;
                this.OnPropertyChanged("ScheduleSunLabel");
            }
        }
        /// <summary>
        /// ScheduleDeleteLabel
        /// </summary>
        private string scheduleDeleteLabel;
        /// <summary>
        /// ScheduleDeleteLabel
        /// </summary>
        public string ScheduleDeleteLabel
        {
            get { return scheduleDeleteLabel; }
            set
            {
                scheduleDeleteLabel = value;
                this.OnPropertyChanged("ScheduleDeleteLabel");
            }
        }
        /// <summary>
        /// tabColor
        /// </summary>
        private DrawColorT tabColor;
        /// <summary>
        /// tabColor
        /// </summary>
        public DrawColorT TabColor
        {
            get { return tabColor; }
            set
            {
                // The field is written before the rebuild, so any read of TabColor inside
                // MakeScheduleList already returns the new color.
                tabColor = value;
                // The schedule list is rebuilt only once the page is loaded, so a color set during
                // setup is just stored. After loading, every assignment rebuilds the list, even
                // when the color is the same.
                if (IsLoadedFlag())
                {
                    MakeScheduleList();
                }
                // PropertyChanged fires only after any rebuild has finished.
                this.OnPropertyChanged("TabColor");
            }
        }
        /// <summary>
        /// IsWhiteModify
        /// </summary>
        private bool isWhiteModify = false;
        /// <summary>
        /// IsWhiteModify
        /// </summary>
        public bool IsWhiteModify
        {
            // IsWhiteModify and IsBlueModify start false and only store and notify here.
            get { return isWhiteModify; }
            set
            {
                isWhiteModify = value;
                this.OnPropertyChanged("IsWhiteModify");
            }
        }
        /// <summary>
        /// IsBlueModify
        /// </summary>
        private bool isBlueModify = false;
        /// <summary>
        /// IsBlueModify
        /// </summary>
        public bool IsBlueModify
        {
            get { return isBlueModify; }
            set
            {
                isBlueModify = value;
                this.OnPropertyChanged("IsBlueModify");
            }
        }
        /// <summary>
        /// WhiteLabel
        /// </summary>
        private string whiteLabel;
        /// <summary>
        /// WhiteLabel
        /// </summary>
        public string WhiteLabel
        {
            get { return whiteLabel; }
            set
            {
                whiteLabel = value;
                this.OnPropertyChanged("WhiteLabel");
            }
        }
        /// <summary>
        /// BlueLabel
        /// </summary>
        private string blueLabel;
        /// <summary>
        /// BlueLabel
        /// </summary>
        public string BlueLabel
        {
            get { return blueLabel; }
            set
            {
                blueLabel = value;
                this.OnPropertyChanged("BlueLabel");
            }
        }
        /// <summary>
        /// TimeTableWhiteVisibility
        /// </summary>
        private Visibility timeTableWhiteVisibility;
        /// <summary>
        /// TimeTableWhiteVisibility
        /// </summary>
        public Visibility TimeTableWhiteVisibility
        {
            // Left at default(Visibility), which is Visibility.Visible, so both time tables show
            // until something assigns Collapsed or Hidden.
            get { return timeTableWhiteVisibility; }
            set
            {
                timeTableWhiteVisibility = value;
                this.OnPropertyChanged("TimeTableWhiteVisibility");
            }
        }
        /// <summary>
        /// TimeTableBlueVisibility
        /// </summary>
        private Visibility timeTableBlueVisibility;
        /// <summary>
        /// TimeTableBlueVisibility
        /// </summary>
        public Visibility TimeTableBlueVisibility
        {
            get { return timeTableBlueVisibility; }
            set
            {
                timeTableBlueVisibility = value;
                this.OnPropertyChanged("TimeTableBlueVisibility");
            }
        }
        /// <summary>
        /// IsEnableDeleteButton
        /// </summary>
        private bool isEnableDeleteButton = false;
        /// <summary>
        /// IsEnableDeleteButton
        /// </summary>
        public bool IsEnableDeleteButton
        {
            // Starts false. DeleteListSelected sets it to true directly for the all-select entry,
            // and every other case goes through the white or blue flag handlers.
            get { return isEnableDeleteButton; }
            set
            {
                isEnableDeleteButton = value;
                this.OnPropertyChanged("IsEnableDeleteButton");
            }
        }

        /// <summary>
        /// funcScheduleModelWhite1
        /// </summary>
        private ScheduleModel funcScheduleModelWhite1 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelWhite1
        /// </summary>
        public ScheduleModel FuncScheduleModelWhite1
        {
            // Each of the twelve schedule slots (White1 to White6, Blue1 to Blue6) starts with its
            // own ScheduleModel, so bindings have an object before any data arrives. The setter
            // stores any value, null included, and notifies.
            get { return funcScheduleModelWhite1; }
            set
            {
                funcScheduleModelWhite1 = value;
                this.OnPropertyChanged("FuncScheduleModelWhite1");
            }
        }
        /// <summary>
        /// DeleteWhite1
        /// </summary>
        private bool deleteWhite1 = false;
        /// <summary>
        /// DeleteWhite1
        /// </summary>
        public bool DeleteWhite1
        {
            // Delete checkbox for white slot 1. Every assignment reruns
            // WhiteTableDeleteFlagChanged, including one that repeats the current value.
            get { return deleteWhite1; }
            set
            {
                deleteWhite1 = value;
                // The field is written first, so a read of DeleteWhite1 inside the handler returns
                // the new flag; the property's own notification follows after the handler returns.
                WhiteTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteWhite1");
            }
        }

        /// <summary>
        /// funcScheduleModelWhite2
        /// </summary>
        private ScheduleModel funcScheduleModelWhite2 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelWhite2
        /// </summary>
        public ScheduleModel FuncScheduleModelWhite2
        {
            get { return funcScheduleModelWhite2; }
            set
            {
                funcScheduleModelWhite2 = value;
                this.OnPropertyChanged("FuncScheduleModelWhite2");
            }
        }
        /// <summary>
        /// DeleteWhite2
        /// </summary>
        private bool deleteWhite2 = false;
        /// <summary>
        /// DeleteWhite2
        /// </summary>
        public bool DeleteWhite2
        {
            // Same order as DeleteWhite1: store the flag, run the white handler, then notify.
            get { return deleteWhite2; }
            set
            {
                deleteWhite2 = value;
                WhiteTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteWhite2");
            }
        }

        /// <summary>
        /// funcScheduleModelWhite3
        /// </summary>
        private ScheduleModel funcScheduleModelWhite3 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelWhite3
        /// </summary>
        public ScheduleModel FuncScheduleModelWhite3
        {
            get { return funcScheduleModelWhite3; }
            set
            {
                funcScheduleModelWhite3 = value;
                this.OnPropertyChanged("FuncScheduleModelWhite3");
            }
        }
        /// <summary>
        /// DeleteWhite3
        /// </summary>
        private bool deleteWhite3 = false;
        /// <summary>
        /// DeleteWhite3
        /// </summary>
        public bool DeleteWhite3
        {
            // Same store, white handler, notify order for slot 3.
            get { return deleteWhite3; }
            set
            {
                deleteWhite3 = value;
                WhiteTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteWhite3");
            }
        }

        /// <summary>
        /// funcScheduleModelWhite4
        /// </summary>
        private ScheduleModel funcScheduleModelWhite4 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelWhite4
        /// </summary>
        public ScheduleModel FuncScheduleModelWhite4
        {
            get { return funcScheduleModelWhite4; }
            set
            {
                funcScheduleModelWhite4 = value;
                this.OnPropertyChanged("FuncScheduleModelWhite4");
            }
        }
        /// <summary>
        /// DeleteWhite4
        /// </summary>
        private bool deleteWhite4 = false;
        /// <summary>
        /// DeleteWhite4
        /// </summary>
        public bool DeleteWhite4
        {
            // Same store, white handler, notify order for slot 4.
            get { return deleteWhite4; }
            set
            {
                deleteWhite4 = value;
                WhiteTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteWhite4");
            }
        }

        /// <summary>
        /// funcScheduleModelWhite5
        /// </summary>
        private ScheduleModel funcScheduleModelWhite5 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelWhite5
        /// </summary>
        public ScheduleModel FuncScheduleModelWhite5
        {
            get { return funcScheduleModelWhite5; }
            set
            {
                funcScheduleModelWhite5 = value;
                this.OnPropertyChanged("FuncScheduleModelWhite5");
            }
        }
        /// <summary>
        /// DeleteWhite5
        /// </summary>
        private bool deleteWhite5 = false;
        /// <summary>
        /// DeleteWhite5
        /// </summary>
        public bool DeleteWhite5
        {
            // Same store, white handler, notify order for slot 5.
            get { return deleteWhite5; }
            set
            {
                deleteWhite5 = value;
                WhiteTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteWhite5");
            }
        }

        /// <summary>
        /// funcScheduleModelWhite6
        /// </summary>
        private ScheduleModel funcScheduleModelWhite6 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelWhite6
        /// </summary>
        public ScheduleModel FuncScheduleModelWhite6
        {
            get { return funcScheduleModelWhite6; }
            set
            {
                funcScheduleModelWhite6 = value;
                this.OnPropertyChanged("FuncScheduleModelWhite6");
            }
        }
        /// <summary>
        /// DeleteWhite6
        /// </summary>
        private bool deleteWhite6 = false;
        /// <summary>
        /// DeleteWhite6
        /// </summary>
        public bool DeleteWhite6
        {
            // Same store, white handler, notify order for slot 6, the last white slot.
            get { return deleteWhite6; }
            set
            {
                deleteWhite6 = value;
                WhiteTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteWhite6");
            }
        }

        /// <summary>
        /// funcScheduleModelBlue1
        /// </summary>
        private ScheduleModel funcScheduleModelBlue1 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelBlue1
        /// </summary>
        public ScheduleModel FuncScheduleModelBlue1
        {
            get { return funcScheduleModelBlue1; }
            set
            {
                funcScheduleModelBlue1 = value;
                this.OnPropertyChanged("FuncScheduleModelBlue1");
            }
        }
        /// <summary>
        /// DeleteBlue1
        /// </summary>
        private bool deleteBlue1 = false;
        /// <summary>
        /// DeleteBlue1
        /// </summary>
        public bool DeleteBlue1
        {
            // Blue-tab counterpart of DeleteWhite1: the field is stored,
            // BlueTableDeleteFlagChanged runs, then the property notifies.
            get { return deleteBlue1; }
            set
            {
                deleteBlue1 = value;
                BlueTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteBlue1");
            }
        }

        /// <summary>
        /// funcScheduleModelBlue2
        /// </summary>
        private ScheduleModel funcScheduleModelBlue2 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelBlue2
        /// </summary>
        public ScheduleModel FuncScheduleModelBlue2
        {
            get { return funcScheduleModelBlue2; }
            set
            {
                funcScheduleModelBlue2 = value;
                this.OnPropertyChanged("FuncScheduleModelBlue2");
            }
        }
        /// <summary>
        /// DeleteBlue2
        /// </summary>
        private bool deleteBlue2 = false;
        /// <summary>
        /// DeleteBlue2
        /// </summary>
        public bool DeleteBlue2
        {
            // Same store, blue handler, notify order for blue slot 2.
            get { return deleteBlue2; }
            set
            {
                deleteBlue2 = value;
                BlueTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteBlue2");
            }
        }

        /// <summary>
        /// funcScheduleModelBlue3
        /// </summary>
        private ScheduleModel funcScheduleModelBlue3 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelBlue3
        /// </summary>
        public ScheduleModel FuncScheduleModelBlue3
        {
            get { return funcScheduleModelBlue3; }
            set
            {
                funcScheduleModelBlue3 = value;
                this.OnPropertyChanged("FuncScheduleModelBlue3");
            }
        }
        /// <summary>
        /// DeleteBlue3
        /// </summary>
        private bool deleteBlue3 = false;
        /// <summary>
        /// DeleteBlue3
        /// </summary>
        public bool DeleteBlue3
        {
            // Same store, blue handler, notify order for blue slot 3.
            get { return deleteBlue3; }
            set
            {
                deleteBlue3 = value;
                BlueTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteBlue3");
            }
        }

        /// <summary>
        /// funcScheduleModelBlue4
        /// </summary>
        private ScheduleModel funcScheduleModelBlue4 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelBlue4
        /// </summary>
        public ScheduleModel FuncScheduleModelBlue4
        {
            get { return funcScheduleModelBlue4; }
            set
            {
                funcScheduleModelBlue4 = value;
                this.OnPropertyChanged("FuncScheduleModelBlue4");
            }
        }
        /// <summary>
        /// DeleteBlue4
        /// </summary>
        private bool deleteBlue4 = false;
        /// <summary>
        /// DeleteBlue4
        /// </summary>
        public bool DeleteBlue4
        {
            // Same store, blue handler, notify order for blue slot 4.
            get { return deleteBlue4; }
            set
            {
                deleteBlue4 = value;
                BlueTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteBlue4");
            }
        }

        /// <summary>
        /// funcScheduleModelBlue5
        /// </summary>
        private ScheduleModel funcScheduleModelBlue5 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelBlue5
        /// </summary>
        public ScheduleModel FuncScheduleModelBlue5
        {
            get { return funcScheduleModelBlue5; }
            set
            {
                funcScheduleModelBlue5 = value;
                this.OnPropertyChanged("FuncScheduleModelBlue5");
            }
        }
        /// <summary>
        /// DeleteBlue5
        /// </summary>
        private bool deleteBlue5 = false;
        /// <summary>
        /// DeleteBlue5
        /// </summary>
        public bool DeleteBlue5
        {
            // Same store, blue handler, notify order for blue slot 5.
            get { return deleteBlue5; }
            set
            {
                deleteBlue5 = value;
                BlueTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteBlue5");
            }
        }

        /// <summary>
        /// funcScheduleModelBlue6
        /// </summary>
        private ScheduleModel funcScheduleModelBlue6 = new ScheduleModel();
        /// <summary>
        /// FuncScheduleModelBlue6
        /// </summary>
        public ScheduleModel FuncScheduleModelBlue6
        {
            get { return funcScheduleModelBlue6; }
            set
            {
                funcScheduleModelBlue6 = value;
                this.OnPropertyChanged("FuncScheduleModelBlue6");
            }
        }
        /// <summary>
        /// DeleteBlue6
        /// </summary>
        private bool deleteBlue6 = false;
        /// <summary>
        /// DeleteBlue6
        /// </summary>
        public bool DeleteBlue6
        {
            // Same store, blue handler, notify order for blue slot 6, the last blue slot.
            get { return deleteBlue6; }
            set
            {
                deleteBlue6 = value;
                BlueTableDeleteFlagChanged();
                this.OnPropertyChanged("DeleteBlue6");
            }
        }

        /// <summary>
        /// operationScheduleExt
        /// </summary>
        private string operationScheduleExt;
        /// <summary>
        /// operationScheduleExt
        /// </summary>
        public string OperationScheduleExt
        {
            // OperationScheduleExt, OperatingDayOfWeek, TimeTable, ScheduleModeLabel and
            // TipDataContext are store-and-notify strings that start null.
            get { return operationScheduleExt; }
            set
            {
                operationScheduleExt = value;
                this.OnPropertyChanged("OperationScheduleExt");
            }
        }
        
        /// <summary>
        /// operatingDayOfWeek
        /// </summary>
        private string operatingDayOfWeek;
        /// <summary>
        /// operatingDayOfWeek
        /// </summary>
        public string OperatingDayOfWeek
        {
            get { return operatingDayOfWeek; }
            set
            {
                operatingDayOfWeek = value;
                this.OnPropertyChanged("OperatingDayOfWeek");
            }
        }

        /// <summary>
        /// timeTable
        /// </summary>
        private string timeTable;
        /// <summary>
        /// timeTable
        /// </summary>
        public string TimeTable
        {
            get { return timeTable; }
            set
            {
                timeTable = value;
                this.OnPropertyChanged("TimeTable");
            }
        }

        /// <summary>
        /// scheduleModeLabel
        /// </summary>
        private string scheduleModeLabel;
        /// <summary>
        /// scheduleModeLabel
        /// </summary>
        public string ScheduleModeLabel
        {
            get { return scheduleModeLabel; }
            set
            {
                scheduleModeLabel = value;
                this.OnPropertyChanged("ScheduleModeLabel");
            }
        }

        /// <summary>
        /// TipDataContext
        /// </summary>
        private string tipDataContext;
        /// <summary>
        /// TipDataContext
        /// </summary>
        public string TipDataContext
        {
            get { return tipDataContext; }
            set
            {
                tipDataContext = value;
                this.OnPropertyChanged("TipDataContext");
            }
        }

        /// <summary>
        /// errorMsg
        /// </summary>
        private string errorMsg;
        /// <summary>
        /// ErrorMsg
        /// </summary>
        public string ErrorMsg
        {
            // Message text for the error grid; it starts null and is stored without checks.
            get { return errorMsg; }
            set
            {
                errorMsg = value;
                this.OnPropertyChanged("ErrorMsg");
            }
        }
        /// <summary>
        /// errorMsgGrid
        /// </summary>
        private Visibility errorMsgGrid;
        /// <summary>
        /// ErrorMsgGrid
        /// </summary>
        public Visibility ErrorMsgGrid
        {
            // Like the other Visibility fields, this starts at Visibility.Visible until it is
            // assigned.
            get { return errorMsgGrid; }
            set
            {
                errorMsgGrid = value;
                this.OnPropertyChanged("ErrorMsgGrid");
            }
        }

        /// <summary>
        /// scheduleList
        /// </summary>
        private ObservableCollection<ActionScheduleGraphDayModel> mScheduleList = new ObservableCollection<ActionScheduleGraphDayModel>();
        /// <summary>
        /// ScheduleList
        /// </summary>
        public ObservableCollection<ActionScheduleGraphDayModel> ScheduleList
        {
            // Starts as an empty collection so the view never binds to null. Items added to or
            // removed from it notify through ObservableCollection itself, while replacing the
            // whole collection notifies through this setter.
            get { return mScheduleList; }
            set
            {
                mScheduleList = value;
                this.OnPropertyChanged("ScheduleList");
            }
        }

    /// <summary>
    /// deleteListSelected
    /// </summary>
    private KeyValuePair<int, string>? deleteListSelected;
        /// <summary>
        /// DeleteListSelected
        /// </summary>
        public KeyValuePair<int, string>? DeleteListSelected
        {
            get { return deleteListSelected; }
            set
            {
                // The selection is stored before the branching, so a read of DeleteListSelected
                // inside either handler returns the new value.
                deleteListSelected = value;
                // Choosing the all-select entry turns the delete button on directly, without
                // consulting any delete checkbox.
                if (deleteListSelected.HasValue && deleteListSelected.Value.Key == (int)AllSelectT.AllSelect)
                {
                    IsEnableDeleteButton = true;
                }
                else if (this.SelectedTabIndex == (int)TimeTableTabIndexT.TimeTableWhite)
                {
                    // Otherwise, including a null selection, the active tab's handler decides; the
                    // white handler runs only when SelectedTabIndex equals the white tab's index.
                    WhiteTableDeleteFlagChanged();
                }
                else
                {
                    // Every index other than the white tab's goes to the blue handler.
                    BlueTableDeleteFlagChanged();
                }
                // Notification follows whichever branch ran, so the delete button state is already
                // updated when listeners react.
                this.OnPropertyChanged("DeleteListSelected");
            }
        }
        /// <summary>
        /// selectedTabIndex
        /// </summary>
        private int selectedTabIndex = -1;
        /// <summary>
        /// SelectedTabIndex
        /// </summary>
        public int SelectedTabIndex
        {
            // Starts at -1. Assignments are not range-checked and do not call the delete handlers
            // themselves; the tab index is only consulted when DeleteListSelected changes.
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                this.OnPropertyChanged("SelectedTabIndex");
            }
        }

        /// <summary>
        /// scheduleGridWidth
        /// </summary>
        private double scheduleGridWidth;
        /// <summary>
        /// ScheduleGridWidth
        /// </summary>
        public double ScheduleGridWidth
        {
            // Width for the schedule grid, stored and notified without check.
            get { return scheduleGridWidth; }
            set
            {
                scheduleGridWidth = value;
                this.OnPropertyChanged("ScheduleGridWidth");
            }
        }

        /// <summary>
        /// ScheduleDeleteCmd
        /// </summary>
        public DelegateCommand ScheduleDeleteCommand { get; set; }

        /// <summary>
        /// TabItemMousseDownCmd
        /// </summary>
        public DelegateCommand TabItemMousseDownCmd { get; set; }

        /// <summary>
        /// m_ScheduleDrawInfos1
        /// </summary>
        private Dictionary<ActionScheduleDataNoT, ActionScheduleInfo> m_ScheduleDrawInfos1;

        /// <summary>
        /// m_ScheduleDrawInfos2
        /// </summary>
        private Dictionary<ActionScheduleDataNoT, ActionScheduleInfo> m_ScheduleDrawInfos2;

        /// <summary>
        /// m_ActionScheduleAdamPageViewModel
        /// </summary>
        private ActionScheduleAdamPageViewModel m_ActionScheduleAdamPageViewModel;

        /// <summary>
        /// CgiReqAndValueDic
        /// </summary>
        private static Dictionary<ExtAppNoT, Dictionary<CgiReqT, string>> CgiReqAndValueDic
        {
            get
            {
                // Built by GetCgiReqAndValueDic on first read and then cached in a static field.
                // Every instance therefore shares one table mapping an ext app number to
                // per-request string values, and it is not rebuilt while the field is non-null.
                if (m_CgiReqAndValueDic == null)
                {
                    m_CgiReqAndValueDic = GetCgiReqAndValueDic();
                }
                return m_CgiReqAndValueDic;
            }
        }

        /// <summary>
        /// AdamCgiReqMgrDic
        /// </summary>
        public static Dictionary<CgiReqT, Dictionary<ExtAppNoT, CgiReqT>> AdamCgiReqMgrDic
        {
            get
            {
                // Lazily built map from a request id to per-ext-app request ids. The same cached
                // instance is handed to every ActionScheduleAdamPageViewModel created in
                // InstallIdSelectItem.
                if (m_AdamCgiReqMgrDic == null)
                {
                    m_AdamCgiReqMgrDic = GetAdamCgiReqMgrDic();
                }
                return m_AdamCgiReqMgrDic;
            }
        }

        /// <summary>
        /// ExtIdDic
        /// </summary>
        private static Dictionary<ExtAppNoT, CgiReqT> ExtIdDic
        {
            get
            {
                // Lazily built map from an ext app number to the request id that AddChangedDic
                // uses to read install-id data on next multi-camera models. A key missing for the
                // current index throws KeyNotFoundException there, which that method's catch logs.
                if (m_ExtIdDic == null)
                {
                    m_ExtIdDic = GetExtIdDic();
                }
                return m_ExtIdDic;
            }
        }
        #endregion
        /// <summary>
        /// constructor
        /// </summary>
        public ActionSchedulePageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            // Fills two separate schedule-info tables with one entry per key, so lookups by
            // ActionScheduleNo1 through ActionScheduleNo6 succeed before any schedule data is
            // read.
            m_ScheduleDrawInfos1 = new Dictionary<ActionScheduleDataNoT, ExpandControl.ActionScheduleInfo>();
            m_ScheduleDrawInfos2 = new Dictionary<ActionScheduleDataNoT, ExpandControl.ActionScheduleInfo>();
            // Incrementing the enum visits every integer value from ActionScheduleNo1 to
            // ActionScheduleNo6 inclusive, whether or not each value is named.
            for (var enumIndex = ActionScheduleDataNoT.ActionScheduleNo1; enumIndex <= ActionScheduleDataNoT.ActionScheduleNo6; enumIndex++)
            {
                ActionScheduleInfo draworigin = new ActionScheduleInfo();
                // Each entry starts in the mode given by ExtTimeScheMode_0's attribute value, with
                // a span from 0:00 to 0:00.
                draworigin.Mode = GetEnumAttributeByField(ExtTimeScheModeT.ExtTimeScheMode_0).Value;
                draworigin.StartHour = 0;
                draworigin.StartMinute = 0;
                draworigin.EndHour = 0;
                draworigin.EndMinute = 0;
                m_ScheduleDrawInfos1.Add(enumIndex, draworigin);
                // A distinct object is created for the second table, so editing an entry in one
                // table does not change the other.
                ActionScheduleInfo drawinfo2 = new ActionScheduleInfo();
                drawinfo2.Mode = GetEnumAttributeByField(ExtTimeScheModeT.ExtTimeScheMode_0).Value;
                drawinfo2.StartHour = 0;
                drawinfo2.StartMinute = 0;
                drawinfo2.EndHour = 0;
                drawinfo2.EndMinute = 0;
                m_ScheduleDrawInfos2.Add(enumIndex, drawinfo2);
            }
        }

        /// <summary>
        /// Add changed to dic
        /// </summary>
        /// <param name="cgiParamModel">Cgi param model</param>
        /// <param name="changedDic">Changed dic</param>
        public override void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            // Everything runs inside one try. Any exception, such as a null SelectedFunctionId or
            // a missing ExtIdDic key, is logged, and the method returns without adding anything to
            // changedDic.
            try
            {
                CameraInfoModel cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                // The install-id parameter and all other parameters take different routes, each
                // split again by whether the selected function is an Adam schedule.
                if (cgiParamModel.CgiReq == CgiReqT.installid)
                {
                    if (cameraInfoModel.IsActionScheduleAdam(SelectedFunctionId.Value))
                    {
                        // For an Adam function the install id is not passed on to either the base
                        // or the sub view model.
                        return;
                    }
                    else
                    {
                        // Only next multi-camera models replace the value, using the camera data
                        // found by MAC address under the request id that ExtIdDic maps from the
                        // current ext app index.
                        if (cameraInfoModel.IsNextMultiCamera())
                        {
                            cgiParamModel.SetValue = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), ExtIdDic[GetExtAppIndex()]);
                        }
                        // If that lookup gave null, or the model is not multi-camera and the
                        // incoming value is null, the value falls back to the attribute value of
                        // the selected function id. A non-null incoming value on a
                        // non-multi-camera model is kept as it is.
                        if (cgiParamModel.SetValue == null)
                        {
                            cgiParamModel.SetValue = GetEnumAttributeByField(GetSelectedFuncId()).Value;
                        }
                    }
                }
                else
                {
                    // Non-install-id parameters of an Adam function are handed entirely to the sub
                    // view model and skip the base handling.
                    if (cameraInfoModel.IsActionScheduleAdam(SelectedFunctionId.Value))
                    {
                        m_ActionScheduleAdamPageViewModel.AddChangedDic(cgiParamModel, changedDic);
                        return;
                    }
                }
                // Reached for a non-Adam install id once its value is resolved, and for every
                // parameter of a non-Adam function.
                base.AddChangedDic(cgiParamModel, changedDic);
            }
            catch (Exception err)
            {
                // The exception is logged and swallowed, so callers get no signal that the
                // parameter was skipped.
                LogHelper.WriteLog(err, "");
            }
        }

        /// <summary>
        /// Camera modify http process
        /// </summary>
        /// <param name="changedDic">changedDic</param>
        /// <returns>Result from subView</returns>
        public override string CameraModifyHttpProcess(Dictionary<string, string> changedDic)
        {
            // The path is chosen by whether InstallIdSelectItem left an Adam sub view model in
            // place. If it did, the sub view model processes the whole changed dictionary and its
            // result is returned unchanged; otherwise the base implementation handles it.
            if (m_ActionScheduleAdamPageViewModel != null)
            {
                return m_ActionScheduleAdamPageViewModel.CameraModifyHttpProcess(changedDic);
            }
            else
            {
                return base.CameraModifyHttpProcess(changedDic);
            }
        }
    }
}
