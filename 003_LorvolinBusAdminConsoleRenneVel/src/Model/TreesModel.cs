/*
 * Builds the two roots of the settings menu tree from static tables. CreateStandard adds every
 * standard group and page with no condition. CreateExtensions keeps only the extension pages whose
 * apps are in the installed list, and adds the action schedule page on request. Each root holds
 * MenuTreeModel groups, each group holds SubItem entries named by page type name, and SubItems
 * flattens them in menu order. PageNamesByFunctionId reads the same extension table as
 * CreateExtensions, so the lookup and the menu list the same pages.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// A menu root (first menu level): the standard settings or the extensions. Its groups follow
    /// MenuTree1T and the tab-level text ids of LanConsts (Con0 roots, Con1 groups, Con2 pages).
    /// </summary>
    public class TreesModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Standard pages by group, in menu order: page type name and text id.
        /// </summary>
        private static readonly (MenuTree1T Tree, int LanId, (string Page, int LanId)[] Pages)[] StandardMenu =
        {
            (MenuTree1T.Basic, LanConsts.Con1_Basic, new[]
            {
                ("SettingPage_Basic", LanConsts.Con2_Basic),
                ("SettingPage_Date", LanConsts.Con2_DateTimeNTP),
                ("SettingPage_SdMemoryCard", LanConsts.Con2_SDMemoryCard),
                ("SettingPage_OverlayImage", LanConsts.Con2_Overlay),
                ("SettingPage_ExZoomOrFocus", LanConsts.Con2_EXZoom),
            }),
            (MenuTree1T.Image, LanConsts.Con1_Image, new[]
            {
                ("SettingPage_PictureQualityAdjustment", LanConsts.Con2_ImageQuality),
                ("SettingPage_StreamJPEG", LanConsts.Con2_Stream),
                ("SettingPage_ZoomOrFocus", LanConsts.Con2_ZoomFocusAdjust),
                ("SettingPage_Privacy", LanConsts.Con2_PrivacyZone),
                ("SettingPage_VIQS", LanConsts.Con2_VIQS),
                ("SettingPage_LensDistortion", LanConsts.Con2_LensDistortion),
            }),
            (MenuTree1T.Audio, LanConsts.Con1_Audio, new[]
            {
                ("SettingPage_Audio", LanConsts.Con2_Audio),
                ("SettingPage_AudioCorrection", LanConsts.Con2_AudioDetection),
            }),
            (MenuTree1T.Alarm, LanConsts.Con1_Alarm, new[]
            {
                ("SettingPage_Alarm", LanConsts.Con2_Alarm),
                ("SettingPage_MotionDetectionArea", LanConsts.Con2_VMDArea),
                ("SettingPage_SceneChangeDetectionArea", LanConsts.Con2_SCDArea),
            }),
            (MenuTree1T.Notify, LanConsts.Con1_Notification, new[]
            {
                ("SettingPage_AlarmProtocolNotification", LanConsts.Con2_AlarmNotify),
                ("SettingPage_HttpNotification", LanConsts.Con2_HTTPAlarmNotify),
            }),
            (MenuTree1T.UserManage, LanConsts.Con1_UserMng, new[]
            {
                ("SettingPage_UserAuthentication", LanConsts.Con2_UserAuth),
                ("SettingPage_HostCertification", LanConsts.Con2_HostAuth),
            }),
            (MenuTree1T.Network, LanConsts.Con1_Network, new[]
            {
                ("SettingPage_SMTP", LanConsts.Con2_SMTP),
                ("SettingPage_DDNS", LanConsts.Con2_DDNS),
                ("SettingPage_SNMP", LanConsts.Con2_SNMP),
            }),
            (MenuTree1T.Schedule, LanConsts.Con1_Schedule, new[]
            {
                ("SettingPage_Schedule", LanConsts.Con2_Schedule),
            }),
        };

        /// <summary>
        /// Extension pages in menu order: the apps that provide each page (any one of them is
        /// enough; the first installed one is the page's function id), the page type name and text id.
        /// </summary>
        private static readonly (FunctionIDT[] Apps, string Page, int LanId)[] ExtensionMenu =
        {
            (new[] { FunctionIDT.AiVmdApp }, "SettingPage_AI_VMDArea", LanConsts.Con2_AI_VMD),
            (new[] { FunctionIDT.FaceBestshotApp, FunctionIDT.FaceBestShotOptionApp }, "SettingPage_AI_FaceBestShot", LanConsts.Con2_FaceBestShot),
            (new[] { FunctionIDT.HumanBestshotApp }, "SettingPage_AI_HumanBestShot", LanConsts.Con2_HumanBestShot),
            (new[] { FunctionIDT.VehicleBestshotApp }, "SettingPage_AI_VehicleBestShot", LanConsts.Con2_VehicleBestShot),
            (new[] { FunctionIDT.AiPrivacyGuard }, "SettingPage_PrivacyGuard", LanConsts.Con2_PrivacyGuard),
            (new[] { FunctionIDT.CongestionDetection }, "SettingPage_AI_Occupancy_Detection", LanConsts.Con2_OccupancyDetection),
            (new[] { FunctionIDT.MaskNotWornDetection }, "SettingPage_AI_MaskNonWearDetection", 81229),
            (new[] { FunctionIDT.AI360DegreeApp }, "SettingPage_AI_CommonSet", LanConsts.Con2_CommonSetting),
            (new[] { FunctionIDT.AI360DegreeApp }, "SettingPage_AI_VMD360Degree", LanConsts.Con2_AI_VMD),
            (new[] { FunctionIDT.AI360DegreeApp }, "SettingPage_AI_LineCount", LanConsts.Con2_LineCount),
            (new[] { FunctionIDT.AI360DegreeApp }, "SettingPage_AI_Occupancy_Detection360Degree", LanConsts.Con2_AreaCount_Occupancy),
            (new[] { FunctionIDT.AI360DegreeApp }, "SettingPage_AI_Heatmap", LanConsts.Con2_Heatmap),
            (new[] { FunctionIDT.AI360DegreeApp }, "SettingPage_AI_MaskAreaSetting", LanConsts.Con2_MaskAreaSetting),
        };

        /// <summary>
        /// This is the type name of the only page the action schedule group can hold. It is public,
        /// so it can be compared with SubItem.PageName outside this class.
        /// </summary>
        public const string ActionSchedulePage = "SettingPage_Action_Schedule";

        private string m_Header;
        /// <summary>
        /// Roots start expanded, while MenuTreeModel groups start collapsed.
        /// </summary>
        private bool m_IsExpanded = true;
        private bool m_IsVisible = true;

        /// <summary>
        /// The factory methods below pass Con0_Standard or Con0_Ext as the root's text id.
        /// </summary>
        public TreesModel(int lanId)
        {
            LanId = lanId;
            // Header starts as the text id written in digits until a caller sets real text.
            m_Header = lanId.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int LanId { get; private set; }

        public ObservableCollection<MenuTreeModel> Children { get; } = new ObservableCollection<MenuTreeModel>();

        public string Header
        {
            get { return m_Header; }
            set { m_Header = value; OnPropertyChanged("Header"); }
        }

        public bool IsExpanded
        {
            get { return m_IsExpanded; }
            set { m_IsExpanded = value; OnPropertyChanged("IsExpanded"); }
        }

        public bool IsVisible
        {
            get { return m_IsVisible; }
            set { m_IsVisible = value; OnPropertyChanged("IsVisible"); }
        }

        /// <summary>Every page entry of this root, in menu order.</summary>
        public IEnumerable<SubItem> SubItems
        {
            // Walks the groups and then their pages again on each read. Hidden groups and pages
            // are included too.
            get { return Children.SelectMany(tree => tree.Children); }
        }

        /// <summary>
        /// The standard settings root with all its groups; the first entry is the Basic page.
        /// </summary>
        public static TreesModel CreateStandard()
        {
            // Every group and page of StandardMenu is added without checking the camera kind or
            // the installed apps. Order follows the table, so the first entry is
            // SettingPage_Basic.
            var root = new TreesModel(LanConsts.Con0_Standard);
            foreach (var group in StandardMenu)
            {
                var tree = new MenuTreeModel(group.Tree, group.LanId);
                foreach (var page in group.Pages)
                {
                    // Standard entries carry no function id (FunctionID stays null).
                    tree.Children.Add(new SubItem(page.Page, page.LanId));
                }
                root.Children.Add(tree);
            }
            return root;
        }

        /// <summary>
        /// The extensions root: one entry for each page of an installed app, carrying that app's
        /// function id, and the action schedule group when actionSchedule is true. A group without
        /// entries is hidden.
        /// </summary>
        public static TreesModel CreateExtensions(IEnumerable<FunctionIDT> installedApps, bool actionSchedule)
        {
            // Null counts as no installed apps. The set also drops duplicates and makes the
            // Contains checks below cheap.
            var installed = new HashSet<FunctionIDT>(installedApps ?? Enumerable.Empty<FunctionIDT>());
            var root = new TreesModel(LanConsts.Con0_Ext);

            var extensions = new MenuTreeModel(MenuTree1T.Extensions, LanConsts.Con1_Application);
            foreach (var page in ExtensionMenu)
            {
                // Keeps the row's apps that are installed, in table order. Example: the face
                // best-shot row lists FaceBestshotApp, then FaceBestShotOptionApp. With only the
                // option app installed, apps is [FaceBestShotOptionApp] and the entry carries it.
                // With both installed, FaceBestshotApp is first, because the table order decides
                // and not the installed list.
                FunctionIDT[] apps = page.Apps.Where(installed.Contains).ToArray();
                if (apps.Length > 0)
                {
                    // Six rows name AI360DegreeApp, so that one app adds six entries, each
                    // carrying AI360DegreeApp as its function id.
                    extensions.Children.Add(new SubItem(page.Page, page.LanId, apps[0]));
                }
            }
            // The group is added to the root even when it is empty, only hidden. Children
            // therefore always holds both groups, extensions first.
            extensions.IsVisible = extensions.Children.Count > 0;
            root.Children.Add(extensions);

            // The schedule group uses the page's own text id as its header id, the same id as its
            // one entry.
            var schedule = new MenuTreeModel(MenuTree1T.ActionSchedule, LanConsts.Con2_OperationSchedule);
            if (actionSchedule)
            {
                schedule.Children.Add(new SubItem(ActionSchedulePage, LanConsts.Con2_OperationSchedule));
            }
            // The group stays hidden unless actionSchedule added the page.
            schedule.IsVisible = schedule.Children.Count > 0;
            root.Children.Add(schedule);

            // The root shows when at least one group has an entry. Example: no installed apps and
            // actionSchedule false hide the whole root.
            root.IsVisible = extensions.IsVisible || schedule.IsVisible;
            return root;
        }

        /// <summary>
        /// The page type names an app provides, in menu order.
        /// </summary>
        public static IEnumerable<string> PageNamesByFunctionId(FunctionIDT functionId)
        {
            // This is a deferred query over the static table. An app that no row names gives an
            // empty sequence. AI360DegreeApp gives its six page names in table order, and
            // FaceBestShotOptionApp gives SettingPage_AI_FaceBestShot.
            return ExtensionMenu.Where(page => page.Apps.Contains(functionId)).Select(page => page.Page);
        }

        /// <summary>
        /// Raised on every set, even when the value is unchanged.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
