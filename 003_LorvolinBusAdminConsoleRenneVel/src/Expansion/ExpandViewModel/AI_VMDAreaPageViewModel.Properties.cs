/*
 * Holds the bindable state of the AI VMD area page: each property keeps a private m_ field, and
 * its setter stores the value and then calls OnPropertyChanged with the property's own name, so a
 * WPF binding on that name reads it again. Nothing here validates or converts a value, and no
 * property depends on another, so the meaning of each label, check box, selection or visibility is
 * set by whoever assigns it. Many members come in numbered pairs (1 and 2) that are declared alike
 * but hold separate values.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// The bound properties of the AI VMD area page that the other pieces of the class set and
    /// read but none declares: labels, tab and area selections, check boxes and visibilities.
    /// Each raises PropertyChanged.
    /// </summary>
    public sealed partial class AI_VMDAreaPageViewModel
    {
        /// <summary>
        /// The setter has no equality check, so assigning the value already held still raises
        /// PropertyChanged and bound controls re-read it on every assignment. Every property below
        /// follows the same pattern.
        /// </summary>
        private bool m_aIVMDDeleteButtonEnabled;
        public bool AIVMDDeleteButtonEnabled
        {
            get { return m_aIVMDDeleteButtonEnabled; }
            // The string passed to OnPropertyChanged must spell the property name exactly, because
            // a binding on "AIVMDDeleteButtonEnabled" is not told of a change raised under any
            // other name. Renaming the property means changing this string as well.
            set { m_aIVMDDeleteButtonEnabled = value; OnPropertyChanged("AIVMDDeleteButtonEnabled"); }
        }

        /// <summary>
        /// Delete3Enabled and Delete4Enabled are kept apart from AIVMDDeleteButtonEnabled and from
        /// each other, so setting one leaves the others as they were. All three start false, the
        /// default of bool.
        /// </summary>
        private bool m_delete3Enabled;
        public bool Delete3Enabled
        {
            get { return m_delete3Enabled; }
            set { m_delete3Enabled = value; OnPropertyChanged("Delete3Enabled"); }
        }

        private bool m_delete4Enabled;
        public bool Delete4Enabled
        {
            get { return m_delete4Enabled; }
            set { m_delete4Enabled = value; OnPropertyChanged("Delete4Enabled"); }
        }

        /// <summary>
        /// The string properties start as null, not as an empty string, until something assigns
        /// them; a text bound to one of them shows nothing in that state.
        /// </summary>
        private string m_depthMarker;
        public string DepthMarker
        {
            get { return m_depthMarker; }
            set { m_depthMarker = value; OnPropertyChanged("DepthMarker"); }
        }

        /// <summary>
        /// DepthMarkerColor1 and DepthMarkerColor2 are plain strings with no format check, so any
        /// value a caller stores is handed to the binding as it is.
        /// </summary>
        private string m_depthMarkerColor1;
        public string DepthMarkerColor1
        {
            get { return m_depthMarkerColor1; }
            set { m_depthMarkerColor1 = value; OnPropertyChanged("DepthMarkerColor1"); }
        }

        private string m_depthMarkerColor2;
        public string DepthMarkerColor2
        {
            get { return m_depthMarkerColor2; }
            set { m_depthMarkerColor2 = value; OnPropertyChanged("DepthMarkerColor2"); }
        }

        /// <summary>
        /// Header, body and button texts such as this one are only stored and announced here; the
        /// words themselves come from whoever assigns them.
        /// </summary>
        private string m_depthSettingHeadText;
        public string DepthSettingHeadText
        {
            get { return m_depthSettingHeadText; }
            set { m_depthSettingHeadText = value; OnPropertyChanged("DepthSettingHeadText"); }
        }

        private string m_infoTypeText;
        public string InfoTypeText
        {
            get { return m_infoTypeText; }
            set { m_infoTypeText = value; OnPropertyChanged("InfoTypeText"); }
        }

        private string m_qualitySettingBntText;
        public string QualitySettingBntText
        {
            get { return m_qualitySettingBntText; }
            set { m_qualitySettingBntText = value; OnPropertyChanged("QualitySettingBntText"); }
        }

        /// <summary>
        /// QualitySettingBodyTest and QualitySettingHeadTest keep their names as spelled, and any
        /// binding must use exactly the same spelling.
        /// </summary>
        private string m_qualitySettingBodyTest;
        public string QualitySettingBodyTest
        {
            get { return m_qualitySettingBodyTest; }
            set { m_qualitySettingBodyTest = value; OnPropertyChanged("QualitySettingBodyTest"); }
        }

        private string m_qualitySettingHeadTest;
        public string QualitySettingHeadTest
        {
            get { return m_qualitySettingHeadTest; }
            set { m_qualitySettingHeadTest = value; OnPropertyChanged("QualitySettingHeadTest"); }
        }

        /// <summary>
        /// SetLevel is held as a string, so a caller with a numeric level must convert it before
        /// storing it.
        /// </summary>
        private string m_setLevel;
        public string SetLevel
        {
            get { return m_setLevel; }
            set { m_setLevel = value; OnPropertyChanged("SetLevel"); }
        }

        private string m_settingBodyTest;
        public string SettingBodyTest
        {
            get { return m_settingBodyTest; }
            set { m_settingBodyTest = value; OnPropertyChanged("SettingBodyTest"); }
        }

        private string m_settingHeadTest;
        public string SettingHeadTest
        {
            get { return m_settingHeadTest; }
            set { m_settingHeadTest = value; OnPropertyChanged("SettingHeadTest"); }
        }

        private string m_sizeSettingText;
        public string SizeSettingText
        {
            get { return m_sizeSettingText; }
            set { m_sizeSettingText = value; OnPropertyChanged("SizeSettingText"); }
        }

        private string m_timeSetText;
        public string TimeSetText
        {
            get { return m_timeSetText; }
            set { m_timeSetText = value; OnPropertyChanged("TimeSetText"); }
        }

        /// <summary>
        /// Check-box states start false, so each box bound here is unchecked until a value is
        /// assigned.
        /// </summary>
        private bool m_depthMarkerOffButtonChecked;
        public bool DepthMarkerOffButtonChecked
        {
            get { return m_depthMarkerOffButtonChecked; }
            set { m_depthMarkerOffButtonChecked = value; OnPropertyChanged("DepthMarkerOffButtonChecked"); }
        }

        private bool m_depthSettingOffButtonChecked;
        public bool DepthSettingOffButtonChecked
        {
            get { return m_depthSettingOffButtonChecked; }
            set { m_depthSettingOffButtonChecked = value; OnPropertyChanged("DepthSettingOffButtonChecked"); }
        }

        private bool m_toggleButtonChecked;
        public bool ToggleButtonChecked
        {
            get { return m_toggleButtonChecked; }
            set { m_toggleButtonChecked = value; OnPropertyChanged("ToggleButtonChecked"); }
        }

        /// <summary>
        /// DisplayFlag is stored as a bool, unlike the Visibility-typed ...Visib properties further
        /// down.
        /// </summary>
        private bool m_displayFlag;
        public bool DisplayFlag
        {
            get { return m_displayFlag; }
            set { m_displayFlag = value; OnPropertyChanged("DisplayFlag"); }
        }

        /// <summary>
        /// IsAllModifyColor1 and IsAllModifyColor2 are independent flags; setting one does not
        /// change the other.
        /// </summary>
        private bool m_isAllModifyColor1;
        public bool IsAllModifyColor1
        {
            get { return m_isAllModifyColor1; }
            set { m_isAllModifyColor1 = value; OnPropertyChanged("IsAllModifyColor1"); }
        }

        private bool m_isAllModifyColor2;
        public bool IsAllModifyColor2
        {
            get { return m_isAllModifyColor2; }
            set { m_isAllModifyColor2 = value; OnPropertyChanged("IsAllModifyColor2"); }
        }

        /// <summary>
        /// The six C1_ and C2_ flags form two groups of Human, Car and Bike, one group per number.
        /// Each flag is set on its own, and nothing here requires at least one of a group to stay
        /// checked.
        /// </summary>
        private bool m_c1_Human_Check;
        public bool C1_Human_Check
        {
            get { return m_c1_Human_Check; }
            set { m_c1_Human_Check = value; OnPropertyChanged("C1_Human_Check"); }
        }

        private bool m_c1_Car_Check;
        public bool C1_Car_Check
        {
            get { return m_c1_Car_Check; }
            set { m_c1_Car_Check = value; OnPropertyChanged("C1_Car_Check"); }
        }

        private bool m_c1_Bike_Check;
        public bool C1_Bike_Check
        {
            get { return m_c1_Bike_Check; }
            set { m_c1_Bike_Check = value; OnPropertyChanged("C1_Bike_Check"); }
        }

        private bool m_c2_Human_Check;
        public bool C2_Human_Check
        {
            get { return m_c2_Human_Check; }
            set { m_c2_Human_Check = value; OnPropertyChanged("C2_Human_Check"); }
        }

        private bool m_c2_Car_Check;
        public bool C2_Car_Check
        {
            get { return m_c2_Car_Check; }
            set { m_c2_Car_Check = value; OnPropertyChanged("C2_Car_Check"); }
        }

        private bool m_c2_Bike_Check;
        public bool C2_Bike_Check
        {
            get { return m_c2_Bike_Check; }
            set { m_c2_Bike_Check = value; OnPropertyChanged("C2_Bike_Check"); }
        }

        /// <summary>
        /// Ivmd3dObject1Size and Ivmd3dObject2Size hold sizes as text, and no range or numeric
        /// check is made when they are set.
        /// </summary>
        private string m_ivmd3dObject1Size;
        public string Ivmd3dObject1Size
        {
            get { return m_ivmd3dObject1Size; }
            set { m_ivmd3dObject1Size = value; OnPropertyChanged("Ivmd3dObject1Size"); }
        }

        private string m_ivmd3dObject2Size;
        public string Ivmd3dObject2Size
        {
            get { return m_ivmd3dObject2Size; }
            set { m_ivmd3dObject2Size = value; OnPropertyChanged("Ivmd3dObject2Size"); }
        }

        /// <summary>
        /// Replacing ListViewDeviceDataTable raises PropertyChanged, so the list rebinds to the new
        /// collection. Rows added to or removed from the current collection are reported by the
        /// ObservableCollection's own CollectionChanged, with no PropertyChanged from here. The
        /// field starts null.
        /// </summary>
        private ObservableCollection<AI_VMDDataInfo> m_listViewDeviceDataTable;
        public ObservableCollection<AI_VMDDataInfo> ListViewDeviceDataTable
        {
            get { return m_listViewDeviceDataTable; }
            set { m_listViewDeviceDataTable = value; OnPropertyChanged("ListViewDeviceDataTable"); }
        }

        /// <summary>
        /// A Dictionary raises no change events, so editing ModeItemSource1 in place leaves a bound
        /// list as it was. Only assigning a new dictionary makes the binding read it again, and
        /// ModeItemSource2 works the same way.
        /// </summary>
        private Dictionary<int, string> m_modeItemSource1;
        public Dictionary<int, string> ModeItemSource1
        {
            get { return m_modeItemSource1; }
            set { m_modeItemSource1 = value; OnPropertyChanged("ModeItemSource1"); }
        }

        private Dictionary<int, string> m_modeItemSource2;
        public Dictionary<int, string> ModeItemSource2
        {
            get { return m_modeItemSource2; }
            set { m_modeItemSource2 = value; OnPropertyChanged("ModeItemSource2"); }
        }

        /// <summary>
        /// A Visibility field starts as Visibility.Visible, the enum's zero value, so controls
        /// bound to ModeVisibility1 and ModeVisibility2 are shown until a value is assigned.
        /// </summary>
        private Visibility m_modeVisibility1;
        public Visibility ModeVisibility1
        {
            get { return m_modeVisibility1; }
            set { m_modeVisibility1 = value; OnPropertyChanged("ModeVisibility1"); }
        }

        private Visibility m_modeVisibility2;
        public Visibility ModeVisibility2
        {
            get { return m_modeVisibility2; }
            set { m_modeVisibility2 = value; OnPropertyChanged("ModeVisibility2"); }
        }

        /// <summary>
        /// Both header widths start at 0 and are only stored; nothing here derives them from the
        /// tab count or the header text.
        /// </summary>
        private double m_tabItemHeaderWarpWidth;
        public double TabItemHeaderWarpWidth
        {
            get { return m_tabItemHeaderWarpWidth; }
            set { m_tabItemHeaderWarpWidth = value; OnPropertyChanged("TabItemHeaderWarpWidth"); }
        }

        private double m_tabItemHeaderWidth;
        public double TabItemHeaderWidth
        {
            get { return m_tabItemHeaderWidth; }
            set { m_tabItemHeaderWidth = value; OnPropertyChanged("TabItemHeaderWidth"); }
        }

        /// <summary>
        /// Tab indices start at 0, the first tab. No range check is made, so a value past the
        /// number of tabs reaches the control unchanged.
        /// </summary>
        private int m_tabSelectedIndex1;
        public int TabSelectedIndex1
        {
            get { return m_tabSelectedIndex1; }
            set { m_tabSelectedIndex1 = value; OnPropertyChanged("TabSelectedIndex1"); }
        }

        private int m_tabSelectedIndex2;
        public int TabSelectedIndex2
        {
            get { return m_tabSelectedIndex2; }
            set { m_tabSelectedIndex2 = value; OnPropertyChanged("TabSelectedIndex2"); }
        }

        /// <summary>
        /// TabSelectedIndexAI and TabSelectedIndexSet are separate from the numbered tab indices
        /// above, and changing one raises only its own notification.
        /// </summary>
        private int m_tabSelectedIndexAI;
        public int TabSelectedIndexAI
        {
            get { return m_tabSelectedIndexAI; }
            set { m_tabSelectedIndexAI = value; OnPropertyChanged("TabSelectedIndexAI"); }
        }

        private int m_tabSelectedIndexSet;
        public int TabSelectedIndexSet
        {
            get { return m_tabSelectedIndexSet; }
            set { m_tabSelectedIndexSet = value; OnPropertyChanged("TabSelectedIndexSet"); }
        }

        /// <summary>
        /// The four ...Visib properties are set one at a time, so showing one does not hide the
        /// others. A caller switching views must set each one it wants changed.
        /// </summary>
        private Visibility m_tabSelectedIndexAIVisib;
        public Visibility TabSelectedIndexAIVisib
        {
            get { return m_tabSelectedIndexAIVisib; }
            set { m_tabSelectedIndexAIVisib = value; OnPropertyChanged("TabSelectedIndexAIVisib"); }
        }

        private Visibility m_tabSelectedIndexAISetVisib;
        public Visibility TabSelectedIndexAISetVisib
        {
            get { return m_tabSelectedIndexAISetVisib; }
            set { m_tabSelectedIndexAISetVisib = value; OnPropertyChanged("TabSelectedIndexAISetVisib"); }
        }

        private Visibility m_tabSelectedIndexAISet1Visib;
        public Visibility TabSelectedIndexAISet1Visib
        {
            get { return m_tabSelectedIndexAISet1Visib; }
            set { m_tabSelectedIndexAISet1Visib = value; OnPropertyChanged("TabSelectedIndexAISet1Visib"); }
        }

        private Visibility m_tabSelectedIndexAISet2Visib;
        public Visibility TabSelectedIndexAISet2Visib
        {
            get { return m_tabSelectedIndexAISet2Visib; }
            set { m_tabSelectedIndexAISet2Visib = value; OnPropertyChanged("TabSelectedIndexAISet2Visib"); }
        }
    }
}
