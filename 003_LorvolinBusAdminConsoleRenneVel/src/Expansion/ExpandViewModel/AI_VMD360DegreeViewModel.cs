/*
 * Backs the settings panel for AI motion detection on a 360-degree camera. It covers two groups of
 * eight drawn areas, and each area has human and car flags, a detection mode and a direction. The
 * values live in a shared tree reached through ExpandViewModelData.GetAiVMDTree360Degree, keyed by
 * group (0 or 1) and then by area. Each area's array holds the human flag in entry 0, the car flag
 * in entry 1, the figure position in entry 2, the mode in entry 3 and the direction in entry 4.
 * Tab and colour changes load an area's entries into the properties, while checkbox and combo
 * edits write single entries back and rebuild a sixteen-row summary. Changes reach the camera
 * either in bulk as grouped CGI posts or per figure through a base64 post to adam.cgi, and the
 * shared m_IsLineOverFlg switches between line-cross and area behaviour.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// Most state besides the tree comes from ExpandModelBase, including TabSelectedIndex (the
    /// active group), IsDrawGraph, IsDeleteGraph, SelectedGraphDrawArea and the enlarged-view model
    /// used for drawing.
    /// </summary>
    public class AI_VMD360DegreeViewModel : ExpandModelBase, Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon.IAI360Degree
    {
        #region property

        /// <summary>
        /// Caption strings filled by InitLanguageByPage. Like every setter in this class, this one
        /// raises PropertyChanged on each assignment without comparing against the old value, so
        /// assigning the same value again still notifies.
        /// </summary>
        private string headerLabel1;
        public string HeaderLabel1
        {
            get { return this.headerLabel1; }
            set { this.headerLabel1 = value; this.OnPropertyChanged("HeaderLabel1"); }
        }

        private string headerLabel2;
        public string HeaderLabel2
        {
            get { return this.headerLabel2; }
            set { this.headerLabel2 = value; this.OnPropertyChanged("HeaderLabel2"); }
        }

        private string whiteLabel1;
        public string WhiteLabel1
        {
            get { return this.whiteLabel1; }
            set { this.whiteLabel1 = value; this.OnPropertyChanged("WhiteLabel1"); }
        }

        private string blueLabel1;
        public string BlueLabel1
        {
            get { return this.blueLabel1; }
            set { this.blueLabel1 = value; this.OnPropertyChanged("BlueLabel1"); }
        }

        private string greenLabel1;
        public string GreenLabel1
        {
            get { return this.greenLabel1; }
            set { this.greenLabel1 = value; this.OnPropertyChanged("GreenLabel1"); }
        }

        private string redLabel1;
        public string RedLabel1
        {
            get { return this.redLabel1; }
            set { this.redLabel1 = value; this.OnPropertyChanged("RedLabel1"); }
        }

        private string yellowLabel1;
        public string YellowLabel1
        {
            get { return this.yellowLabel1; }
            set { this.yellowLabel1 = value; this.OnPropertyChanged("YellowLabel1"); }
        }

        private string lightBlueLabel1;
        public string LightBlueLabel1
        {
            get { return this.lightBlueLabel1; }
            set { this.lightBlueLabel1 = value; this.OnPropertyChanged("LightBlueLabel1"); }
        }

        private string purpleLabel1;
        public string PurpleLabel1
        {
            get { return this.purpleLabel1; }
            set { this.purpleLabel1 = value; this.OnPropertyChanged("PurpleLabel1"); }
        }

        private string pinkLabel1;
        public string PinkLabel1
        {
            get { return this.pinkLabel1; }
            set { this.pinkLabel1 = value; this.OnPropertyChanged("PinkLabel1"); }
        }

        /// <summary>
        /// Texts for the off and on states of the display toggle, loaded from the language
        /// resources.
        /// </summary>
        private string offFlg;
        public string OffFlg
        {
            get { return this.offFlg; }
            set { this.offFlg = value; this.OnPropertyChanged("OffFlg"); }
        }

        private string onFlg;
        public string OnFlg
        {
            get { return this.onFlg; }
            set { this.onFlg = value; this.OnPropertyChanged("OnFlg"); }
        }

        private string timeSetText;
        public string TimeSetText
        {
            get { return this.timeSetText; }
            set { this.timeSetText = value; this.OnPropertyChanged("TimeSetText"); }
        }

        private string infoSetText;
        public string InfoSetText
        {
            get { return this.infoSetText; }
            set { this.infoSetText = value; this.OnPropertyChanged("InfoSetText"); }
        }

        private string infoSetTip;
        public string InfoSetTip
        {
            get { return this.infoSetTip; }
            set { this.infoSetTip = value; this.OnPropertyChanged("InfoSetTip"); }
        }

        private string drawingTypeTip;
        public string DrawingTypeTip
        {
            get { return this.drawingTypeTip; }
            set { this.drawingTypeTip = value; this.OnPropertyChanged("DrawingTypeTip"); }
        }

        private string detectionObjectTip;
        public string DetectionObjectTip
        {
            get { return this.detectionObjectTip; }
            set { this.detectionObjectTip = value; this.OnPropertyChanged("DetectionObjectTip"); }
        }

        private string vmdPrivacyTitleLabel;
        public string VmdPrivacyTitleLabel
        {
            get { return this.vmdPrivacyTitleLabel; }
            set { this.vmdPrivacyTitleLabel = value; this.OnPropertyChanged("VmdPrivacyTitleLabel"); }
        }

        private string checkBoxText;
        public string CheckBoxText
        {
            get { return this.checkBoxText; }
            set { this.checkBoxText = value; this.OnPropertyChanged("CheckBoxText"); }
        }

        /// <summary>
        /// The misspelt property name is kept as it stands because the view may refer to it by that
        /// name.
        /// </summary>
        private string recommendationRangeLable;
        public string RecommendationRangeLable
        {
            get { return this.recommendationRangeLable; }
            set { this.recommendationRangeLable = value; this.OnPropertyChanged("RecommendationRangeLable"); }
        }

        private string recommendationRangeTip;
        public string RecommendationRangeTip
        {
            get { return this.recommendationRangeTip; }
            set { this.recommendationRangeTip = value; this.OnPropertyChanged("RecommendationRangeTip"); }
        }

        private string showBtnContent;
        public string ShowBtnContent
        {
            get { return this.showBtnContent; }
            set { this.showBtnContent = value; this.OnPropertyChanged("ShowBtnContent"); }
        }

        /// <summary>
        /// Group 1 refresh trigger. The class sets it to false and then true after reloads, so that
        /// anything listening sees two notifications even when the value was already true.
        /// </summary>
        private bool isAllModifyColor1;
        public bool IsAllModifyColor1
        {
            get { return this.isAllModifyColor1; }
            set { this.isAllModifyColor1 = value; this.OnPropertyChanged("IsAllModifyColor1"); }
        }

        /// <summary>
        /// Group 2 counterpart of IsAllModifyColor1, flipped in the same false-then-true pattern.
        /// </summary>
        private bool isAllModifyColor2;
        public bool IsAllModifyColor2
        {
            get { return this.isAllModifyColor2; }
            set { this.isAllModifyColor2 = value; this.OnPropertyChanged("IsAllModifyColor2"); }
        }

        /// <summary>
        /// Visibility of the AI settings area. TabSelectedIndexProcess relies on it, together with
        /// ToggleButtonChecked, to decide whether InitInfoByCameraData may switch to line drawing.
        /// </summary>
        private Visibility tabSelectedIndexAIVisib;
        public Visibility TabSelectedIndexAIVisib
        {
            get { return this.tabSelectedIndexAIVisib; }
            set { this.tabSelectedIndexAIVisib = value; this.OnPropertyChanged("TabSelectedIndexAIVisib"); }
        }

        /// <summary>
        /// Follows ToggleButtonChecked once the page is loaded: Visible when checked and Collapsed
        /// when unchecked. InitData starts it Collapsed.
        /// </summary>
        private Visibility tabSelectedIndexAISet1Visib;
        public Visibility TabSelectedIndexAISet1Visib
        {
            get { return this.tabSelectedIndexAISet1Visib; }
            set { this.tabSelectedIndexAISet1Visib = value; this.OnPropertyChanged("TabSelectedIndexAISet1Visib"); }
        }

        /// <summary>
        /// Visibility of the group 1 mode row. Besides hiding the combo, it gates whether choosing
        /// DetectionMode_16 in ModeSelectedItem1 also reveals the direction row.
        /// </summary>
        private Visibility modeVisibility1;
        public Visibility ModeVisibility1
        {
            get { return this.modeVisibility1; }
            set { this.modeVisibility1 = value; this.OnPropertyChanged("ModeVisibility1"); }
        }

        /// <summary>
        /// Only one of the two colour-tab strips is visible at a time. TabSelectedIndexProcess sets
        /// them for group index 0 or 1 and leaves them as they were for any other index.
        /// </summary>
        private Visibility tabSelectedColor1Visib;
        public Visibility TabSelectedColor1Visib
        {
            get { return this.tabSelectedColor1Visib; }
            set { this.tabSelectedColor1Visib = value; this.OnPropertyChanged("TabSelectedColor1Visib"); }
        }

        private Visibility tabSelectedColor2Visib;
        public Visibility TabSelectedColor2Visib
        {
            get { return this.tabSelectedColor2Visib; }
            set { this.tabSelectedColor2Visib = value; this.OnPropertyChanged("TabSelectedColor2Visib"); }
        }

        /// <summary>
        /// Visibility of the mode illustration image for group 1. It is collapsed when the selected
        /// mode has no image of its own.
        /// </summary>
        private Visibility imageSelected1Visibility;
        public Visibility ImageSelected1Visibility
        {
            get { return this.imageSelected1Visibility; }
            set { this.imageSelected1Visibility = value; this.OnPropertyChanged("ImageSelected1Visibility"); }
        }

        /// <summary>
        /// Direction row visibility for group 1. It is Visible only when the mode in effect is the
        /// line-cross mode (DetectionMode_16) or when the mode list in use is tmpModeList2.
        /// </summary>
        private Visibility directionVisibility1;
        public Visibility DirectionVisibility1
        {
            get { return this.directionVisibility1; }
            set { this.directionVisibility1 = value; this.OnPropertyChanged("DirectionVisibility1"); }
        }

        /// <summary>
        /// Direction row visibility for group 2, the counterpart of DirectionVisibility1. The name
        /// uses the suffix 3 instead of 2.
        /// </summary>
        private Visibility directionVisibility3;
        public Visibility DirectionVisibility3
        {
            get { return this.directionVisibility3; }
            set { this.directionVisibility3 = value; this.OnPropertyChanged("DirectionVisibility3"); }
        }

        private Visibility modeVisibility2;
        public Visibility ModeVisibility2
        {
            get { return this.modeVisibility2; }
            set { this.modeVisibility2 = value; this.OnPropertyChanged("ModeVisibility2"); }
        }

        private Visibility imageSelected2Visibility;
        public Visibility ImageSelected2Visibility
        {
            get { return this.imageSelected2Visibility; }
            set { this.imageSelected2Visibility = value; this.OnPropertyChanged("ImageSelected2Visibility"); }
        }

        /// <summary>
        /// CGI identifiers of the group 1 area currently shown. SetCorrespondingTabValue and
        /// InitData take them from entries 0, 1, 3 and 4 of that area's tree array, so the view can
        /// tell which parameter each control edits.
        /// </summary>
        private CgiReqT c1_DetFig_Human;
        public CgiReqT C1_DetFig_Human
        {
            get { return this.c1_DetFig_Human; }
            set
            {
                this.c1_DetFig_Human = value;
                this.OnPropertyChanged("C1_DetFig_Human");
            }
        }
        private CgiReqT c1_DetFig_Car;
        public CgiReqT C1_DetFig_Car
        {
            get { return this.c1_DetFig_Car; }
            set { this.c1_DetFig_Car = value; this.OnPropertyChanged("C1_DetFig_Car"); }
        }
        private CgiReqT c1_DetFig_Mode;
        public CgiReqT C1_DetFig_Mode
        {
            get { return this.c1_DetFig_Mode; }
            set { this.c1_DetFig_Mode = value; this.OnPropertyChanged("C1_DetFig_Mode"); }
        }
        private CgiReqT c1_DetFig_Direction1;
        public CgiReqT C1_DetFig_Direction1
        {
            get { return this.c1_DetFig_Direction1; }
            set { this.c1_DetFig_Direction1 = value; this.OnPropertyChanged("C1_DetFig_Direction1"); }
        }
        /// <summary>
        /// The same four CGI identifiers for the area shown in group 2.
        /// </summary>
        private CgiReqT c2_DetFig_Human;
        public CgiReqT C2_DetFig_Human
        {
            get { return this.c2_DetFig_Human; }
            set { this.c2_DetFig_Human = value; this.OnPropertyChanged("C2_DetFig_Human"); }
        }
        private CgiReqT c2_DetFig_Car;
        public CgiReqT C2_DetFig_Car
        {
            get { return this.c2_DetFig_Car; }
            set { this.c2_DetFig_Car = value; this.OnPropertyChanged("C2_DetFig_Car"); }
        }
        private CgiReqT c2_DetFig_Mode;
        public CgiReqT C2_DetFig_Mode
        {
            get { return this.c2_DetFig_Mode; }
            set { this.c2_DetFig_Mode = value; this.OnPropertyChanged("C2_DetFig_Mode"); }
        }
        private CgiReqT c2_DetFig_Direction3;
        public CgiReqT C2_DetFig_Direction3
        {
            get { return this.c2_DetFig_Direction3; }
            set { this.c2_DetFig_Direction3 = value; this.OnPropertyChanged("C2_DetFig_Direction3"); }
        }

        /// <summary>
        /// Width of one area tab header. SetPageItemRange derives it as a quarter of
        /// TabItemHeaderWarpWidth.
        /// </summary>
        private double tabItemHeaderWidth;
        public double TabItemHeaderWidth
        {
            get { return this.tabItemHeaderWidth; }
            set { this.tabItemHeaderWidth = value; this.OnPropertyChanged("TabItemHeaderWidth"); }
        }

		private double tabItemHeaderWarpWidth;
		public double TabItemHeaderWarpWidth
        {
			get { return this.tabItemHeaderWarpWidth; }
			set { this.tabItemHeaderWarpWidth = value; this.OnPropertyChanged("TabItemHeaderWarpWidth"); }
		}

        /// <summary>
        /// Selected direction for group 1. Its Key is cast to DirectionSetupT when written into the
        /// tree.
        /// </summary>
        private KeyValuePair<int, string>? detFig_DirectionItem1;
        public KeyValuePair<int, string>? DetFig_DirectionItem1
        {
            get { return this.detFig_DirectionItem1; }
            set
            {
                this.detFig_DirectionItem1 = value;
                // Only user edits after load are stored: entry 4 (the direction) of the shown
                // group 1 area is written and the summary is rebuilt. While a colour setter holds
                // IsInitDataBtn, the value is only kept and announced.
                if (this.IsLoadedFlag() && !IsInitDataBtn)
                {
                    this.SetCorrespondingTabValueBase(this.GetAreaByColor(this.AreaDrawColor1), 0, 4);
                    SetListViewDataInfo();
                }
                this.OnPropertyChanged("DetFig_DirectionItem1");
            }
        }

        private KeyValuePair<int, string>? detFig_DirectionItem2;
        public KeyValuePair<int, string>? DetFig_DirectionItem2
        {
            get { return this.detFig_DirectionItem2; }
            set
            {
                this.detFig_DirectionItem2 = value;
                // Same as the group 1 direction, but it writes entry 4 of the area chosen by
                // AreaDrawColor2 in group 1 of the tree, that is, index 1.
                if (this.IsLoadedFlag() && !IsInitDataBtn)
                {
                    this.SetCorrespondingTabValueBase(this.GetAreaByColor(this.AreaDrawColor2), 1, 4);
                    SetListViewDataInfo();
                }
                this.OnPropertyChanged("DetFig_DirectionItem2");
            }
        }
        /// <summary>
        /// Group 1 direction refresh trigger. It is flipped false-then-true after every reload of
        /// area data so that listeners re-read the direction.
        /// </summary>
        private bool c1_DetFig_DirectionModify;
        public bool C1_DetFig_DirectionModify
        {
            get { return this.c1_DetFig_DirectionModify; }
            set { this.c1_DetFig_DirectionModify = value; this.OnPropertyChanged("C1_DetFig_DirectionModify"); }
        }

        private bool c2_DetFig_DirectionModify;
        public bool C2_DetFig_DirectionModify
        {
            get { return this.c2_DetFig_DirectionModify; }
            set { this.c2_DetFig_DirectionModify = value; this.OnPropertyChanged("C2_DetFig_DirectionModify"); }
        }

        /// <summary>
        /// Human flag of the shown group 1 area. Its setter writes tree entry 0.
        /// </summary>
        private bool c1_Human_Check;
        public bool C1_Human_Check
        {
            get { return this.c1_Human_Check; }
            set
            {
                this.c1_Human_Check = value;
                // The write-back is skipped during area loads (IsInitDataBtn) and while a figure
                // is being drawn or deleted, because in those phases the tree is being filled from
                // the camera rather than from the user. After writing, line styles, mode/direction
                // visibility and the summary are refreshed in that order.
                if (this.IsLoadedFlag() && !IsInitDataBtn && !IsDeleteGraph && !IsDrawGraph)
                {
                    this.SetCorrespondingTabValueBase(this.GetAreaByColor(this.AreaDrawColor1), 0, 0);
                    SetLineStyle();
                    SetModeDirection();
                    SetListViewDataInfo();
                }
                this.OnPropertyChanged("C1_Human_Check");
            }
        }
        private bool c1_Car_Check;
        public bool C1_Car_Check
        {
            get { return this.c1_Car_Check; }
            set
            {
                this.c1_Car_Check = value;
                // Same guard as the human flag. It writes entry 1 (car) of the group 1 area, then
                // refreshes styles, visibility and the summary.
                if (this.IsLoadedFlag() && !IsInitDataBtn && !IsDeleteGraph && !IsDrawGraph)
                {
                    this.SetCorrespondingTabValueBase(this.GetAreaByColor(this.AreaDrawColor1), 0, 1);
                    SetLineStyle();
                    SetModeDirection();
                    SetListViewDataInfo();
                }
                this.OnPropertyChanged("C1_Car_Check");
            }
        }
        private bool c2_Human_Check;
        public bool C2_Human_Check
        {
            get { return this.c2_Human_Check; }
            set
            {
                this.c2_Human_Check = value;
                // Group 2 human flag. It writes entry 0 of the area chosen by AreaDrawColor2 under
                // the tree's group key 1.
                if (this.IsLoadedFlag() && !IsInitDataBtn && !IsDeleteGraph && !IsDrawGraph)
                {
                    this.SetCorrespondingTabValueBase(this.GetAreaByColor(this.AreaDrawColor2), 1, 0);
                    SetLineStyle();
                    SetModeDirection();
                    SetListViewDataInfo();
                }
                this.OnPropertyChanged("C2_Human_Check");
            }
        }
        private bool c2_Car_Check;
        public bool C2_Car_Check
        {
            get { return this.c2_Car_Check; }
            set
            {
                this.c2_Car_Check = value;
                // Group 2 car flag. It writes entry 1 under group key 1 with the same guard and
                // refresh sequence.
                if (this.IsLoadedFlag() && !IsInitDataBtn && !IsDeleteGraph && !IsDrawGraph)
                {
                    this.SetCorrespondingTabValueBase(this.GetAreaByColor(this.AreaDrawColor2), 1, 1);
                    SetLineStyle();
                    SetModeDirection();
                    SetListViewDataInfo();
                }
                this.OnPropertyChanged("C2_Car_Check");
            }
        }

        /// <summary>
        /// Index of the group 1 area tab, equal to the area's numeric value minus one;
        /// GetPageCameraSetDataForNotView turns it back into an area with +1. For example, index 2
        /// corresponds to area value 3.
        /// </summary>
        private int tabSelectedIndex1;
        public int TabSelectedIndex1
        {
            get { return this.tabSelectedIndex1; }
            set { this.tabSelectedIndex1 = value; this.OnPropertyChanged("TabSelectedIndex1"); }
        }

        private int tabSelectedIndex2;
        public int TabSelectedIndex2
        {
            get { return this.tabSelectedIndex2; }
            set { this.tabSelectedIndex2 = value; this.OnPropertyChanged("TabSelectedIndex2"); }
        }

        /// <summary>
        /// Mode choices for group 1. The class assigns tmpModeList1 or tmpModeList2 here by
        /// reference rather than copying them.
        /// </summary>
        private Dictionary<int, string> modeItemSource1;
        public Dictionary<int, string> ModeItemSource1
        {
            get { return modeItemSource1; }
            set
            {
                this.modeItemSource1 = value;
                this.OnPropertyChanged("ModeItemSource1");
            }
        }

        private Dictionary<int, string> modeItemSource2;
        public Dictionary<int, string> ModeItemSource2
        {
            get { return modeItemSource2; }
            set
            {
                this.modeItemSource2 = value;
                this.OnPropertyChanged("ModeItemSource2");
            }
        }

        private int modeSelectedIndex1;
        public int ModeSelectedIndex1
        {
            get { return this.modeSelectedIndex1; }
            set
            {
                this.modeSelectedIndex1 = value;
                this.OnPropertyChanged("ModeSelectedIndex1");
            }
        }

        private int modeSelectedIndex2;
        public int ModeSelectedIndex2
        {
            get { return this.modeSelectedIndex2; }
            set
            {
                this.modeSelectedIndex2 = value;
                this.OnPropertyChanged("ModeSelectedIndex2");
            }
        }

        /// <summary>
        /// Selected detection mode for group 1. Its Key is cast to DetectionModeT, so the
        /// dictionaries feeding the combo must use enum values as keys.
        /// </summary>
        private KeyValuePair<int, string>? modeSelectedItem1;
        public KeyValuePair<int, string>? ModeSelectedItem1
        {
            get { return modeSelectedItem1; }
            set
            {
                modeSelectedItem1 = value;
                // The direction row is hidden first, and only the line-cross branch below can show
                // it again. A null selection therefore just hides the row and notifies.
                DirectionVisibility1 = Visibility.Collapsed;
                if (modeSelectedItem1 != null)
                {
                    ImageSelected1Visibility = Visibility.Visible;
                    // This chooses the illustration resource key for the mode. Any mode other than
                    // the three listed hides the image entirely.
                    switch ((DetectionModeT)modeSelectedItem1.Value.Key)
                    {
                        case DetectionModeT.DetectionMode_1:
                            ImageSelected1 = "garsavikSet_AI_VMD_Intrusion_detection";
                            break;
                        case DetectionModeT.DetectionMode_2:
                            ImageSelected1 = "garsavikSet_AI_VMD_Stagnation_detection";
                            break;
                        case DetectionModeT.DetectionMode_16:
                            // Choosing line-cross reveals the direction row only when the mode row
                            // itself is visible, so a hidden mode row never exposes a direction.
                            if (ModeVisibility1 == Visibility.Visible)
                            {
                                DirectionVisibility1 = Visibility.Visible;
                            }
                            ImageSelected1 = "garsavikSet_AI_VMD_Line_cross";
                            break;
                        default:
                            ImageSelected1Visibility = Visibility.Collapsed;
                            break;
                    }
                    // SwitchModelToDefault may store DirectionSetup_9 as the direction before the
                    // mode is written. It acts only when both a mode and a direction are selected
                    // and the mode is DetectionMode_16.
                    this.SwitchModelToDefault();
                    // During an area load the mode only drives images and visibility. Otherwise it
                    // is written into entry 3 of the group 1 area in the tree.
                    if (!this.IsInitDataBtn)
                    {
                        this.SetCorrespondingTabValueBase(this.GetAreaByColor(this.AreaDrawColor1), 0, 3);
                    }
                    // The summary is rebuilt even during loads, so the list always reflects the
                    // tree after a mode change.
                    SetListViewDataInfo();
                }
                this.OnPropertyChanged("ModeSelectedItem1");
            }
        }

        /// <summary>
        /// Group 2 mode selection. It mirrors ModeSelectedItem1, using DirectionVisibility3,
        /// ModeVisibility2, ImageSelected2 and tree group key 1.
        /// </summary>
        private KeyValuePair<int, string>? modeSelectedItem2;
        public KeyValuePair<int, string>? ModeSelectedItem2
        {
            get { return modeSelectedItem2; }
            set
            {
                modeSelectedItem2 = value;
                DirectionVisibility3 = Visibility.Collapsed;
                if (modeSelectedItem2 != null)
                {
                    ImageSelected2Visibility = Visibility.Visible;
                    switch ((DetectionModeT)modeSelectedItem2.Value.Key)
                    {
                        case DetectionModeT.DetectionMode_1:
                            ImageSelected2 = "garsavikSet_AI_VMD_Intrusion_detection";
                            break;
                        case DetectionModeT.DetectionMode_2:
                            ImageSelected2 = "garsavikSet_AI_VMD_Stagnation_detection";
                            break;
                        case DetectionModeT.DetectionMode_16:
                            // For group 2 the direction row is likewise revealed only if the group
                            // 2 mode row is visible.
                            if (ModeVisibility2 == Visibility.Visible)
                            {
                                DirectionVisibility3 = Visibility.Visible;
                            }
                            ImageSelected2 = "garsavikSet_AI_VMD_Line_cross";
                            break;
                        default:
                            ImageSelected2Visibility = Visibility.Collapsed;
                            break;
                    }
                    // The same defaulting and write-back as group 1. The mode goes into entry 3 of
                    // the AreaDrawColor2 area under tree group 1.
                    this.SwitchModelToDefault();
                    if (!this.IsInitDataBtn)
                    {
                        this.SetCorrespondingTabValueBase(this.GetAreaByColor(this.AreaDrawColor2), 1, 3);
                    }
                    SetListViewDataInfo();
                }
                this.OnPropertyChanged("ModeSelectedItem2");
            }
        }

        /// <summary>
        /// Resource key of the mode illustration, or empty when InitInfoByCameraData has no mode to
        /// show.
        /// </summary>
        private string imageSelected1;
        public string ImageSelected1
        {
            get { return imageSelected1; }
            set
            {
                imageSelected1 = value;
                this.OnPropertyChanged("ImageSelected1");
            }
        }

        private string imageSelected2;
        public string ImageSelected2
        {
            get { return imageSelected2; }
            set
            {
                imageSelected2 = value;
                this.OnPropertyChanged("ImageSelected2");
            }
        }

        /// <summary>
        /// Display toggle of the settings panel. Before the page is loaded, only the field and
        /// DisplayFlag change.
        /// </summary>
        private bool toggleButtonChecked;
        public bool ToggleButtonChecked
        {
            get { return toggleButtonChecked; }
            set
            {
                toggleButtonChecked = value;
                // After load, checking shows the set area and unchecking hides it. The info-set
                // button is shown, the current selection in the enlarged view is cleared, and the
                // delete button state is recomputed each time.
                if(this.IsLoadedFlag())
                {
                if (toggleButtonChecked)
                {
                    TabSelectedIndexAISet1Visib = Visibility.Visible;
                }
                else
                {
                    TabSelectedIndexAISet1Visib = Visibility.Collapsed;
                }
                EnlargeThumbnailViewModel.InfoSetViewVisibleButton = Visibility.Visible;
                GetEnlargeThumbnailViewMode().IsSelected = false;
                // deleteBtnEnabled
                this.ResetDeleteBtnEnabled();
                }

                // DisplayFlag always copies the toggle, whether or not the page is loaded.
                DisplayFlag = value;
                this.OnPropertyChanged("ToggleButtonChecked");
            }
        }

        /// <summary>
        /// Starts true. Because ToggleButtonChecked copies into it on every set, InitData leaves it
        /// false.
        /// </summary>
        private bool displayFlag = true;

        /// <summary>
        /// Colour of the group 1 area being edited. Each colour maps to one area through
        /// GetAreaByColor, so setting it selects the area.
        /// </summary>
        private ExpandDrawColorT areaDrawColor1;
        public ExpandDrawColorT AreaDrawColor1
        {
            get { return areaDrawColor1; }
            set 
            {
                areaDrawColor1 = value;
                // IsInitDataBtn is held true while the area's values are loaded, so that the mode
                // and direction setters that fire as a result do not write them back into the
                // tree. It is cleared before the refresh triggers run.
                IsInitDataBtn = true;
                SetCorrespondingTabValue(areaDrawColor1);
                // This keeps the tab strip in step with the colour. For example, a colour mapping
                // to area value 4 selects tab index 3.
                TabSelectedIndex1 = (int)GetAreaByColor(areaDrawColor1) - 1;
                IsInitDataBtn = false;
                // The false-then-true flip forces a direction refresh, even when the flag was
                // already true.
                C1_DetFig_DirectionModify = false;
                C1_DetFig_DirectionModify = true;
                this.OnPropertyChanged("AreaDrawColor1");
            }
        }

        private ExpandDrawColorT areaDrawColor2;
        public ExpandDrawColorT AreaDrawColor2
        {
            get { return areaDrawColor2; }
            set
            {
                areaDrawColor2 = value;
                // Unlike group 1, group 2 only reloads the area once the page is loaded. Before
                // that, the colour is just stored and announced.
                if(this.IsLoadedFlag())
                {
                IsInitDataBtn = true;
                SetCorrespondingTabValue(areaDrawColor2);
                TabSelectedIndex2 = (int)GetAreaByColor(areaDrawColor2) - 1;
                IsInitDataBtn = false;
                C2_DetFig_DirectionModify = false;
                C2_DetFig_DirectionModify = true;
                }
                this.OnPropertyChanged("AreaDrawColor2");
            }
        }

		/// <summary>
		/// Mode lists built by CreateModeItem. List 1 holds the enum keys below 3 except key 2, and
		/// list 2 holds the keys from 3 up. m_IsLineOverFlg chooses which of them a group shows.
		/// </summary>
		private Dictionary<int, string> tmpModeList1 = new Dictionary<int, string>();
		private Dictionary<int, string> tmpModeList2 = new Dictionary<int, string>();

        public bool DisplayFlag
        {
            get
            {
                return displayFlag;
            }

            set
            {
                displayFlag = value;
                this.OnPropertyChanged("DisplayFlag");
            }
        }

        /// <summary>
        /// Sixteen rows of per-area summary, rebuilt as a whole by SetListViewDataInfo.
        /// ResetCgiByArea reads it by row index.
        /// </summary>
        private ObservableCollection<AI_VMDDataInfo> _listViewDeviceDataTable;
        public ObservableCollection<AI_VMDDataInfo> ListViewDeviceDataTable
        {
            get
            {
                return _listViewDeviceDataTable;
            }
            set
            {
                _listViewDeviceDataTable = value;
                this.OnPropertyChanged("ListViewDeviceDataTable");
            }
        }

        public ExpandDelegateCommand DeleteInfoSetClickCommand { get; set; }

        public ExpandDelegateCommand LineClickCommand { get; set; }

        public ExpandDelegateCommand Polygon1ClickCommand { get; set; }

        public ExpandDelegateCommand Polygon3ClickCommand { get; set; }

        public ExpandDelegateCommand Area1_TabItemMousseDownCmd { get; set; }

		public ExpandDelegateCommand Area2_TabItemMousseDownCmd { get; set; }
        
        /// <summary>
        /// Areas treated as deleted, per group (key 0 or 1); SetListViewDataInfo blanks the mode
        /// and direction columns of the listed areas. InitInfoByCameraData recreates it with both
        /// keys, and SetListViewDataInfo indexes both directly.
        /// </summary>
        private Dictionary<int, List<DrawAreaT>> delGraphics = new Dictionary<int, List<DrawAreaT>>();

        /// <summary>
        /// Detection object choices, filled from the DetectionObjectT enum attributes. Together
        /// with the drawing type they choose which size parameters DrawCircle reads.
        /// </summary>
        private Dictionary<int, string> detectionObjectListSource;
        public Dictionary<int, string> DetectionObjectListSource
        {
            get { return detectionObjectListSource; }
            set
            {
                this.detectionObjectListSource = value;
                this.OnPropertyChanged("DetectionObjectListSource");
            }
        }
	    private Dictionary<int, string> drawingTypeListSource;
        public Dictionary<int, string> DrawingTypeListSource
        {
            get { return drawingTypeListSource; }
            set
            {
                this.drawingTypeListSource = value;
                this.OnPropertyChanged("DrawingTypeListSource");
            }
        }

        private int detectionObjectSelectedIndex;
        public int DetectionObjectSelectedIndex
        {
            get { return this.detectionObjectSelectedIndex; }
            set
            {
                this.detectionObjectSelectedIndex = value;
                this.OnPropertyChanged("DetectionObjectSelectedIndex");
            }
        }
    	private int drawingTypeSelectedIndex;
        public int DrawingTypeSelectedIndex
        {
            get { return this.drawingTypeSelectedIndex; }
            set
            {
                this.drawingTypeSelectedIndex = value;
                this.OnPropertyChanged("DrawingTypeSelectedIndex");
            }
        }

        /// <summary>
        /// Every change of the detection object redraws the reference circle and the figures
        /// through ShowCircle.
        /// </summary>
        private KeyValuePair<int, string> detectionObjectSelectedItem;
        public KeyValuePair<int, string> DetectionObjectSelectedItem
        {
            get { return detectionObjectSelectedItem; }
            set
            {
                detectionObjectSelectedItem = value;
                this.ShowCircle(null);
                this.OnPropertyChanged("DetectionObjectSelectedItem");
            }
        }
        /// <summary>
        /// Every change of the drawing type also redraws the circle and figures.
        /// </summary>
        private KeyValuePair<int, string> drawingTypeSelectedItem;
        public KeyValuePair<int, string> DrawingTypeSelectedItem
        {
            get { return drawingTypeSelectedItem; }
            set
            {
                drawingTypeSelectedItem = value;
                this.ShowCircle(null);
                this.OnPropertyChanged("DrawingTypeSelectedItem");
            }
        }
	    /// <summary>
	    /// Numeric value of the active group's draw colour, set by GetAreaDrawColor.
	    /// CameraModifyResultProcess compares it with Int_area after a single delete.
	    /// </summary>
	    private int iAreaColor;
        /// <summary>
        /// Line/area mode switch. SetIsLineOverFlg stores 1 or 2, and PolygonClick may store 2 or
        /// 4. A value of 1 selects tmpModeList2 and forces DetectionMode_16 in GetSetCgiDic; any
        /// other value selects tmpModeList1 and restricts the mode to DetectionMode_1 or
        /// DetectionMode_2.
        /// </summary>
        private int m_IsLineOverFlg;
	    /// <summary>
	    /// True only while AreaDrawColor1 or AreaDrawColor2 is loading an area. The mode, direction
	    /// and flag setters check it to avoid writing loaded values back into the tree.
	    /// </summary>
	    private bool IsInitDataBtn;
        #endregion

		#region Construct

		/// <summary>
		/// Passes the enlarged-view model and the status callback straight to the base. All setup
		/// happens in the page lifecycle overrides.
		/// </summary>
		public AI_VMD360DegreeViewModel(EnlargeThumbnailViewModel vm, Action<String, bool> setUpdateInfo) : base(vm, setUpdateInfo)
        {

        }

		#endregion



		#region The realization of the inheritance method
		/// <summary>
		/// Loads every caption through CommonFunc.GetLanguageStr using numeric resource ids, after
		/// the base captions. Any exception is logged, and captions not yet assigned stay as they
		/// were.
		/// </summary>
		public override void InitLanguageByPage()
        {
            try
            {
                base.InitLanguageByPage();
                this.VmdPrivacyTitleLabel = CommonFunc.GetLanguageStr(80205);

                this.HeaderLabel1 = CommonFunc.GetLanguageStr(80206);
                this.HeaderLabel2 = CommonFunc.GetLanguageStr(80207);

                this.WhiteLabel1 = CommonFunc.GetLanguageStr(60201);
                this.BlueLabel1 = CommonFunc.GetLanguageStr(60202);
                this.GreenLabel1 = CommonFunc.GetLanguageStr(60203);
                this.RedLabel1 = CommonFunc.GetLanguageStr(60204);
                this.YellowLabel1 = CommonFunc.GetLanguageStr(60205);
                this.LightBlueLabel1 = CommonFunc.GetLanguageStr(60206);
                this.PurpleLabel1 = CommonFunc.GetLanguageStr(60207);
                this.PinkLabel1 = CommonFunc.GetLanguageStr(60208);

                this.CheckBoxText = CommonFunc.GetLanguageStr(80204);
                this.RecommendationRangeLable = CommonFunc.GetLanguageStr(85400);
                this.RecommendationRangeTip = CommonFunc.GetLanguageStr(85407);

                this.OffFlg = CommonFunc.GetLanguageStr(80209);
                this.OnFlg = CommonFunc.GetLanguageStr(60506);


                this.DetectionObjectTip = CommonFunc.GetLanguageStr(85404);
                this.DrawingTypeTip = CommonFunc.GetLanguageStr(85403);
                this.TimeSetText = CommonFunc.GetLanguageStr(80146);
                this.InfoSetText = CommonFunc.GetLanguageStr(80208);
                this.InfoSetTip = CommonFunc.GetLanguageStr(85406);
                this.ShowBtnContent = CommonFunc.GetLanguageStr(82322);
                // Choices for the delete action. Key 1 means all eight areas of the group in
                // GetDeleteAppData and CameraModifyResultProcess, while key 0 means only the
                // selected area.
                this.DeleteInfoSet = new Dictionary<int, string>
                {
                    {0, CommonFunc.GetLanguageStr(80237)},
                    {1,CommonFunc.GetLanguageStr(80238)}
                };
                // Both combo sources come from enum attribute data. Their keys are cast back to
                // DetectionObjectT and DrawingTypeT in DrawCircle.
                this.DetectionObjectListSource =
                CommonResource.GetListDataByType<EnumAttribute>(typeof(DetectionObjectT));
                this.DrawingTypeListSource =
                CommonResource.GetListDataByType<EnumAttribute>(typeof(DrawingTypeT));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Refreshes the panel after camera data arrives. It resets deletion tracking, flips the
        /// refresh triggers, clears the drawn figures, rebuilds the summary and circle, and
        /// recomputes the mode images without writing to the tree.
        /// </summary>
        public override void InitInfoByCameraData(string mac)
        {
            try
            {
                // Both group keys must exist, because SetListViewDataInfo indexes delGraphics for
                // group 0 and group 1 without checking.
                delGraphics = new Dictionary<int, List<DrawAreaT>> { { 0, new List<DrawAreaT>() }, { 1, new List<DrawAreaT>() } };

                // Each trigger goes false first and true afterwards, so that listeners receive a
                // change for every flag even if it was already true.
                IsAllModify = false;
                this.IsAllModifyColor1 = false;
                this.IsAllModifyColor2 = false;
                this.C1_DetFig_DirectionModify = false;
                this.C2_DetFig_DirectionModify = false;
                this.IsAllModify = true;
                this.IsAllModifyColor1 = true;
                this.IsAllModifyColor2 = true;
                this.C1_DetFig_DirectionModify = true;
                this.C2_DetFig_DirectionModify = true;
                // All figures for this camera are removed before InitGraphicsByAiVMD redraws them
                // from current data.
                DrawGraphicsHelper.DeleteFigureDraw(this.GetMacAddress(), DrawAreaT.DeleteFigureDrawTypeAll);
                SetListViewDataInfo();
                ShowCircle(null);
                this.InitGraphicsByAiVMD();
                ImageSelected1 = string.Empty;
                ImageSelected1Visibility = Visibility.Visible;
                DirectionVisibility1 = Visibility.Collapsed;

                // This repeats the image and direction choice of the ModeSelectedItem1 setter
                // without calling it, so no tree write or defaulting happens here. With no
                // selected mode, the image is hidden.
                if (ModeSelectedItem1.HasValue)
                {
                    switch ((DetectionModeT)ModeSelectedItem1.Value.Key)
                    {
                        case DetectionModeT.DetectionMode_1:
                            ImageSelected1 = "garsavikSet_AI_VMD_Intrusion_detection";
                            break;
                        case DetectionModeT.DetectionMode_2:
                            ImageSelected1 = "garsavikSet_AI_VMD_Stagnation_detection";
                            break;
                        case DetectionModeT.DetectionMode_16:
                            if (ModeVisibility1 == Visibility.Visible)
                            {
                                DirectionVisibility1 = Visibility.Visible;
                            }
                            ImageSelected1 = "garsavikSet_AI_VMD_Line_cross";
                            break;
                        default:
                            ImageSelected1Visibility = Visibility.Collapsed;
                            break;
                    }
                }
                else
                {
                    ImageSelected1Visibility = Visibility.Collapsed;
                }

                ImageSelected2 = string.Empty;
                ImageSelected2Visibility = Visibility.Visible;
                DirectionVisibility3 = Visibility.Collapsed;

                // The same image and direction selection for group 2.
                if (ModeSelectedItem2.HasValue)
                {
                    switch ((DetectionModeT)ModeSelectedItem2.Value.Key)
                    {
                        case DetectionModeT.DetectionMode_1:
                            ImageSelected2 = "garsavikSet_AI_VMD_Intrusion_detection";
                            break;
                        case DetectionModeT.DetectionMode_2:
                            ImageSelected2 = "garsavikSet_AI_VMD_Stagnation_detection";
                            break;
                        case DetectionModeT.DetectionMode_16:
                            if (ModeVisibility2 == Visibility.Visible)
                            {
                                DirectionVisibility3 = Visibility.Visible;
                            }
                            ImageSelected2 = "garsavikSet_AI_VMD_Line_cross";
                            break;
                        default:
                            ImageSelected2Visibility = Visibility.Collapsed;
                            break;
                    }
                }
                else
                {
                    ImageSelected2Visibility = Visibility.Collapsed;
                }
                // After load, and when the toggle is off or the AI area is visible, a line flag of
                // 1 switches the drawing tool back to line drawing.
                if (IsLoadedFlag())
                {
                if (!toggleButtonChecked || this.TabSelectedIndexAIVisib == Visibility.Visible)
                {
                    if (m_IsLineOverFlg == 1)
                    {
                        this.LineClick(null);
                    }
                }
                }
                // The delete button state is recomputed last, after graphics and visibility have
                // settled.
                ResetDeleteBtnEnabled();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// After the base resets the draw type, the line style of area 8 is refreshed as well.
        /// </summary>
        public override void ResetFigureDrawType()
        {
            base.ResetFigureDrawType();
            this.RefreshLineStyle(DrawAreaT.AreaId8);
        }

        /// <summary>
        /// Camera data for this page only feeds the shared tree. InitAiVMDData copies it into the
        /// tree according to the draw and delete phase.
        /// </summary>
        public override void LoadedProcessByPageGetCameraData()
	    {
			this.InitAiVMDData();
		}

		/// <summary>
		/// Loading order matters. InitData sets TabSelectedIndex to 0 and the group defaults, which
		/// CreateModeItem reads; the graphics are drawn only afterwards.
		/// </summary>
		public override void LoadedProcessByPage(object obj)
        {
            try
            {
                base.LoadedProcessByPage(obj);
                this.InitData();
                CreateModeItem();
                InitGraphicsByAiVMD();
                EnlargeThumbnailViewModel.InfoSetViewVisibleButton = Visibility.Visible;
				this.GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
				// The page starts in area (non-line) mode. C1_DetFig_DirectionModify is then
				// flipped true and back to false, which leaves it false.
				m_IsLineOverFlg = 2;
                this.C1_DetFig_DirectionModify = true;
                this.C1_DetFig_DirectionModify = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Binds each view command to its handler. It has to run before the view invokes any
        /// command, because the properties are null until then.
        /// </summary>
        public override void InitCommandByPage()
        {
            DeleteInfoSetClickCommand = new ExpandDelegateCommand(this.DeleteInfoSetClick);
            LineClickCommand = new ExpandDelegateCommand(this.LineClick);
            Polygon1ClickCommand = new ExpandDelegateCommand(this.Polygon1Click);
            Polygon3ClickCommand = new ExpandDelegateCommand(this.Polygon3Click);
            Area1_TabItemMousseDownCmd = new ExpandDelegateCommand(this.Area1_TabItemMousseDown);
            Area2_TabItemMousseDownCmd = new ExpandDelegateCommand(this.Area2_TabItemMousseDown);
        }

        /// <summary>
        /// Selects detection drawing in the enlarged view. Writing -1 before 1 makes the final
        /// assignment of 1 a change even when the index was already 1.
        /// </summary>
        public override void InitPsApiControlSource()
        {
            this.GetEnlargeThumbnailViewMode().BtnDrawType = DrawLineTypeT.FigureDrawType_Detection;
			this.GetEnlargeThumbnailViewMode().PsApiAiVmd360DegreeControlIndex = -1;
			this.GetEnlargeThumbnailViewMode().PsApiAiVmd360DegreeControlIndex = 1;
			GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
		}

		/// <summary>
		/// Builds the CGI parameter models to send for every area except the one currently selected
		/// in each group, because the selected areas are handled elsewhere. Line CGIs are never
		/// included, and the figure draw type is saved at the start and restored at the end.
		/// </summary>
		public override List<CgiParamModel> GetPageCameraSetDataForNotView()
        {
            List<CgiParamModel> ret = new List<CgiParamModel>();
            CgiParamModel cgiParamModel = null;
            string macAdress = this.GetMacAddress();
            try
            {
                DrawLineTypeT figureDrawType = DrawGraphicsHelper.GetFigureDrawType(macAdress);
                string val = string.Empty;
                string oldVal = string.Empty;
                bool isDoSetting = true;
                string tmpValue = string.Empty;
                // The selected area of each group is the tab index plus one. For example,
                // TabSelectedIndex1 = 0 excludes area 1 of group 0.
                DrawAreaT mode1 = (DrawAreaT)(TabSelectedIndex1 + 1);
                DrawAreaT mode3 = (DrawAreaT)(TabSelectedIndex2 + 1);
                foreach (var item in ExpandViewModelData.GetAiVMDTree360Degree())
                {
                    foreach (var list in item.Value)
                    {
                        // IsDoSetValue judges the whole area once, and the result decides whether
                        // the area's mode and direction CGIs are sent below.
                        isDoSetting = IsDoSetValue(list.Value);
                        foreach (var cgi in list.Value)
                        {
                            if (!ExpandViewModelData.IsLineCgi(cgi.CgiReq))
                            {
                                cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgi.CgiReq);
                                val = cgi.Value;
                                oldVal = CameraInfo.Instance.GetCameraDataByIndex(macAdress, cgi.CgiReq);
                                // When IsGotoPage is set, only values differing from the camera
                                // cache are sent, and mode/direction values only if the area is
                                // active per IsDoSetValue; other entries get a null SetValue.
                                // Otherwise the tree value is sent as it is.
                                if (IsGotoPage)
                                {
                                    if (val != oldVal)
                                    {
                                        if (isDoSetting || !cgi.CgiReq.IsModeDirectionCgi())
                                        {
                                            tmpValue = val;
                                        }
                                        else
                                        {
                                            tmpValue = null;
                                        }
                                    }
                                    else
                                    {
                                        tmpValue = null;
                                    }
                                }
                                else
                                {
                                    tmpValue = cgi.Value;
                                }

                                // Group key 0 is compared with group 1's selected area and key 1
                                // with group 2's. Models for the remaining areas are added with
                                // their computed SetValue.
                                if (item.Key == 0)
                                {
                                    if (list.Key != mode1)
                                    {
                                        cgiParamModel.SetValue = tmpValue;
                                        ret.Add(cgiParamModel);
                                    }
                                }
                                else
                                {
                                    if (list.Key != mode3)
                                    {
                                        cgiParamModel.SetValue = tmpValue;
                                        ret.Add(cgiParamModel);
                                    }
                                }

                            }
                        }
                    }
                }
                // The draw type saved before the loop is written back, so that building the list
                // leaves the drawing tool unchanged even if the calls above altered it.
                DrawGraphicsHelper.SetFigureDrawType(macAdress, figureDrawType);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Records a CGI change under the key "CgiReq,SetParam", which CameraModifyHttpProcess
        /// splits again. Models with a null SetValue are skipped.
        /// </summary>
        public override void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            try
            {
                if (cgiParamModel.SetValue != null)
                {
                    string value = cgiParamModel.SetValue.ToString();
                    // Human and car flags are normalised to "1" when IsStrDetFigTrue holds and to
                    // "0" otherwise, so any other text becomes "0".
                    if (cgiParamModel.CgiReq.IsHumanCarCgi())
                    {
                        if (value.IsStrDetFigTrue())
                        {
                            value = 1.ToString();
                        }
                        else
                        {
                            value = 0.ToString();
                        }
                    }
                    // Indexer assignment means a repeated key overwrites the earlier value instead
                    // of throwing.
                    changedDic[cgiParamModel.CgiReq.ToString() + "," + cgiParamModel.SetParam] = value;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Adds converters for values sent to the camera. The direction CGI (entry 4) of every area
        /// goes through GetDetFigDirectionValueToCamera when the camera supports that CGI, and the
        /// intruder time goes through a divide-by-ten converter.
        /// </summary>
        public override Dictionary<string, Func<string, string>> GetSpecialProcessFuncDic()
        {
            Dictionary<string, Func<string, string>> cgiParmDic = base.GetSpecialProcessFuncDic();
            foreach (var item in ExpandViewModelData.AiVMDTree360Degree)
            {
                foreach (var temp in item.Value)
                {
                    // AddOrUpdate is used because several areas may share a SetParam key.
                    if (CgiParamMgr.IsCgiSupport(temp.Value[4].CgiReq))
                    {
                        cgiParmDic.AddOrUpdate(CgiParamMgr.GetCgiParamModelByIndex(temp.Value[4].CgiReq).SetParam, ChangeValueToCameraFunc);
                    }
                }
            }
            // Add, unlike AddOrUpdate above, requires that the base dictionary has no entry for
            // this parameter yet.
            cgiParmDic.Add(CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.intruder_time_360Degree).SetParam, ChangeIntruderTimeValueToCameraFunc);
            return cgiParmDic;
        }

        /// <summary>
        /// Divides the value by ten before formatting it for the camera. For example, "50" becomes
        /// 5 and "25" becomes 2.5, each then passed to ToStrForCamera.
        /// </summary>
        private string ChangeIntruderTimeValueToCameraFunc(string value)
        {
            value = (value.ToDoubleValue() / 10).ToStrForCamera();
            return value;
        }

        private string ChangeValueToCameraFunc(string value)
        {
            value = CommonFunc.GetDetFigDirectionValueToCamera(value);
            return value;
        }

        /// <summary>
        /// Splits the changes into three posts. Direction-1 CGIs go with sel_condition for
        /// DetectionType1, direction-2 CGIs go with sel_condition for DetectionType2, and
        /// everything else goes without a condition. They are sent in that order, and the method
        /// stops at the first response that fails the code check.
        /// </summary>
        public override string CameraModifyHttpProcess(Dictionary<string, string> changedDic)
        {
            string ret = "200";
            // The sel_condition entry goes into the first two dictionaries up front. A group is
            // posted only if at least one change was routed to it.
            Dictionary<string, string> changedDic1 = new Dictionary<string, string> { { "sel_condition", CommonResource.GetDetectionType(DetectionTypeT.DetectionType1) } };
            Dictionary<string, string> changedDic2 = new Dictionary<string, string> { { "sel_condition", CommonResource.GetDetectionType(DetectionTypeT.DetectionType2) } };
            Dictionary<string, string> changedDic3 = new Dictionary<string, string>();
            bool isHardwareExists1 = false;
            bool isHardwareExists2 = false;
            bool isHardwareExists3 = false;
            foreach (var item in changedDic)
            {
                // Keys come from AddChangedDic as "CgiReq,SetParam". The first part selects the
                // group, and the second becomes the posted parameter name.
                string[] s = item.Key.Split(',');
                if (ExpandViewModelData.IsDirection1Cgi(s[0]))
                {
                    changedDic1.Add(s[1], item.Value);
                    isHardwareExists1 = true;
                }
                else if (ExpandViewModelData.IsDirection2Cgi(s[0]))
                {
                    changedDic2.Add(s[1], item.Value);
                    isHardwareExists2 = true;
                }
                else
                {
                    changedDic3.Add(s[1], item.Value);
                    isHardwareExists3 = true;
                }
            }
            // ret starts as "200", so when a group is skipped the following check sees the
            // previous result.
            if (isHardwareExists1)
            {
                ret = CameraModify(changedDic1);
            }
            if (!HttpHelper.IsResponseCode(ret))
            {
                return ret;
            }
            if (isHardwareExists2)
            {
                ret = CameraModify(changedDic2);
            }
            if (!HttpHelper.IsResponseCode(ret))
            {
                return ret;
            }
            if (isHardwareExists3)
            {
                ret = CameraModify(changedDic3);
            }

            return ret;
        }

        /// <summary>
        /// Returns false when entry 2 of the area's array is null or empty, or when both the human
        /// flag (entry 0) and car flag (entry 1) are false. Otherwise it returns true, which
        /// includes the case where reading the array throws and the exception is logged.
        /// </summary>
        private bool IsDoSetValue(CgiParmData[] cgis)
        {
            bool result = true;
            string val = string.Empty;
            string detFig = string.Empty;
            string detFigHuman = string.Empty;
            try
            {
                string mode = cgis[2].Value;
                detFig = cgis[0].Value;
                detFigHuman = cgis[1].Value;
                // Due to precedence, this reads as an empty entry 2, or else both flags false. One
                // of the two flags being true is enough to keep the area active.
                if (string.IsNullOrEmpty(mode) || ((detFig.IsStrDetFigFalse()) && (detFigHuman.IsStrDetFigFalse())))
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return result;
        }

        public override List<CgiReqT> GetCgiReqAllList()
        {
            return ExpandViewModelData.GetCgiList(false);
        }

        public override bool IsGraphicsPage()
        {
            return true;
        }

        public override bool IsCamearAlarmPage()
        {
            return true;
        }
        
        /// <summary>
        /// Alarm lamps are shown through the AI-VMD variant of the base handler.
        /// </summary>
        public override void ShowCameraAlarmLamp(CameraAlarmData alarmData)
        {
            base.ShowCameraAlarmLampForAiVmd(alarmData);
        }

        /// <summary>
        /// The panel uses a fixed size of 304 by 830.
        /// </summary>
        public override void SetWindowRange(object obj)
        {
            this.SetViewWidth(304);
            this.SetViewHeight(830);
        }

        /// <summary>
        /// The tab header width is a quarter of the page width less 24, truncated to a whole
        /// number. For example, 304 gives 280 and then 70, while 330 gives 306 and then 76. A width
        /// of 0 changes nothing.
        /// </summary>
        public override void SetPageItemRange(double pageWidth)
        {
            if (pageWidth == 0)
            {
                return;
            }
            TabItemHeaderWarpWidth = pageWidth - 24;
            TabItemHeaderWidth = (((int) (TabItemHeaderWarpWidth / 4))).ToDoubleValue();
        }

        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
            vm.InfoSet360DegreeViewVisible = Visibility.Visible;
        }

        /// <summary>
        /// Reacts to a change of group tab. It clears the selected figure, redraws when the change
        /// is real and the page is loaded, shows the matching colour strip, recomputes the delete
        /// button and resets that group to area 1.
        /// </summary>
        public override void TabSelectedIndexProcess(int selectedIndex)
        {
            base.TabSelectedIndexProcess(selectedIndex);
            // The selected area is cleared before anything else, so that no figure stays selected
            // across groups.
            this.SetSelectedArea(DrawAreaT.DeleteFigureDrawTypeAll);
            // Initialization select tab , TabSelectedIndex = -1.
            if (selectedIndex != -1 && this.IsLoadedFlag())
            {
                m_IsLineOverFlg = 2;
            this.InitGraphicsByAiVMD();
            }
            this.GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
            if (selectedIndex == 0)
            {
                TabSelectedColor1Visib = Visibility.Visible;
                TabSelectedColor2Visib = Visibility.Collapsed;
            }
            else if (selectedIndex == 1)
            {
                TabSelectedColor1Visib = Visibility.Collapsed;
                TabSelectedColor2Visib = Visibility.Visible;
            }
            GetEnlargeThumbnailViewMode().IsSelected = false;
            // deleteBtnEnabled
            ResetDeleteBtnEnabled();

            // Switching group always returns it to area 1, through the colour setter, which
            // reloads that area's values.
            if (MyExtensions.IsDirection1Tab(selectedIndex))
            {
                AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId1);
            }
            else if (MyExtensions.IsDirection2Tab(selectedIndex))
            {
                AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId1);
            }
        }

        /// <summary>
        /// After the base redraw, the reference circle for the selected object and drawing type is
        /// drawn again.
        /// </summary>
        public override void ReCircleFrameDraw()
        {
            base.ReCircleFrameDraw();
            DrawCircle();
        }

        /// <summary>
        /// The post parameters hold methodName, then the base parameters from GetPramDic, then
        /// s_appData.
        /// </summary>
        public override Dictionary<string, string> GetPostPram(string strAppData)
        {
            Dictionary<string, string> pramDic = new Dictionary<string, string>();
            pramDic.Add("methodName", "sendDataToAdamApplication");
            GetPramDic(pramDic);
            pramDic.Add("s_appData", strAppData);
            return pramDic;
        }

        /// <summary>
        /// Builds app data that resets the areas to camera defaults. Delete key 1 covers areas 1 to
        /// 8 of the current group, and any other key covers only SelectedMaskArea. GetDeleteCgiDic
        /// also writes those defaults into the tree.
        /// </summary>
        public override string GetDeleteAppData()
        {
            string appData = string.Empty;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (DeleteInfoSelectedItem.Key == 1)
	        {
                dic = GetDeleteCgiDic(DrawAreaT.AreaId1, DrawAreaT.AreaId8);
	        }
            else
            {
                dic = GetDeleteCgiDic(SelectedMaskArea, SelectedMaskArea);
            }
            GetSetInfo(dic, GetCurrentPageAppMethodType(), ref appData);
            return appData;
        }

        /// <summary>
        /// Posts a moved or redrawn figure for one area immediately. The area is normalised, its
        /// CGIs are packed as base64 app data and posted to adam.cgi on a worker thread while a
        /// progress window is shown, then the camera state is re-read and compared.
        /// </summary>
        public async override Task SetAnyTimePostGraphics(string movePos, DrawAreaT areaEventId)
        {
            // When the area's mode no longer suits the figure, or its summary row has no mode,
            // ResetCgiByArea first re-selects the area and rewrites its entries.
            this.ResetCgiByArea(areaEventId);

            string appData = string.Empty;
            // Passing the same area as start and end makes GetSetCgiDic replace the area's line
            // CGI with movePos.
            Dictionary<string, string> dicCgi = GetSetCgiDic(areaEventId, areaEventId, movePos);
            GetSetInfo(dicCgi, ExpandAppMethodType.AppMethodAlm, ref appData);

            string base64Data = HttpHelper.IsToBase64(appData);

            Dictionary<string, string> parDic = GetCgiPram(base64Data);
            string ret = string.Empty;
            // The progress window is opened on the UI thread, because this method can continue on
            // other threads after awaits.
            Application.Current.Dispatcher.Invoke(new Action(() => {
                var enlargeWinow = this.GetEnlargeThumbnailViewMode().EnlargeWindow;
                ProgressWindowHelper.OpenProcessWindow(this, enlargeWinow, CommonFunc.GetLanguageStr(60560));
            }));
            try
            {
            // The HTTP post and re-read run off the UI thread. The finally block closes the
            // progress window even if they throw.
            await Task.Run(() =>
            {
                ret = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", parDic)[0];
                if (HttpHelper.IsResponseCode(ret))
                {
                    // IsDrawGraph is true only during the re-read. This makes InitAiVMDData
                    // refresh only the selected area and suppresses the flag setters' write-back.
                    IsDrawGraph = true;
                    HttpStatusCodeT code = this.GetAdamJsonData(true);
                    IsDrawGraph = false;
                    ret = CommonResource.GetHttpStatusCode(code);

                }
            });
            }
            finally
            {
                ProgressWindowHelper.CloseProcessWindow();
            }

			bool result= true;
            // If entry 2 of the area still differs from the posted position, the figure did not
            // take effect: the result becomes false and the graphics are redrawn from data.
            // Otherwise, in select mode, the figure is re-selected.
            if (ExpandViewModelData.GetAiVMDTree360Degree(TabSelectedIndex, areaEventId)[2].Value != movePos)
            {
                result = false;
                this.InitGraphicsByAiVMD();
            }
            else if (DrawGraphicsHelper.GetFigureDrawType(this.GetMacAddress()) == DrawLineTypeT.FigureDrawType_SelectGraphics)
	        {
                DrawGraphicsHelper.SelectedGraphics(this.GetMacAddress());
	        }

            // The status callback receives the message from GetErrorMsg, which may also change the
            // result.
            if (UpdateInfoAction != null)
            {
                string returnVal = string.Empty;
                returnVal = GetErrorMsg(ret, ref result);
                UpdateInfoAction(returnVal, result);
            }
            // The refresh triggers are flipped for the active group, so that its controls pick up
            // values changed by the re-read.
            if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
            {
                this.IsAllModifyColor1 = false;
                this.IsAllModifyColor1 = true;
                this.C1_DetFig_DirectionModify = false;
                this.C1_DetFig_DirectionModify = true;
            }
            else if (MyExtensions.IsDirection2Tab(TabSelectedIndex))
            {
                this.IsAllModifyColor2 = false;
                this.IsAllModifyColor2 = true;
                this.C2_DetFig_DirectionModify = false;
                this.C2_DetFig_DirectionModify = true;
            }
        }

        /// <summary>
        /// The intruder and loitering times come from the camera cache. Every other CGI is read
        /// from the tree.
        /// </summary>
        public override string GetValueByCgiReq(CgiReqT cgiReq)
        {
            if (cgiReq == CgiReqT.intruder_time_360Degree || cgiReq == CgiReqT.loitering_time_360Degree )
            {
                return CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), cgiReq);
            }
            return ExpandViewModelData.GetAiVMDTree360Degree(cgiReq);
        }

        /// <summary>
        /// Adjusts the panel after a camera update. Deleting all areas hides the active group's
        /// mode and direction rows, and so does a single delete when iAreaColor equals Int_area.
        /// Then the base result is taken, the shown area is reloaded or re-announced, and the
        /// graphics, summary and line styles are rebuilt.
        /// </summary>
        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            if (DeleteInfoSelectedItem.Key == 1)
            {
                if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                {
                    ModeVisibility1 = Visibility.Collapsed;
                    DirectionVisibility1 = Visibility.Collapsed;
                }
                else if (MyExtensions.IsDirection2Tab(TabSelectedIndex))
                {
                    ModeVisibility2 = Visibility.Collapsed;
                    DirectionVisibility3 = Visibility.Collapsed;
                }
            }
            else if (DeleteInfoSelectedItem.Key == 0 && iAreaColor == Int_area)
            {
                if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                {
                    ModeVisibility1 = Visibility.Collapsed;
                    DirectionVisibility1 = Visibility.Collapsed;
                }
                else
                {
                    ModeVisibility2 = Visibility.Collapsed;
                    DirectionVisibility3 = Visibility.Collapsed;
                }
            }
            // The base result is computed after the visibility changes and is returned unchanged.
            bool result = base.CameraModifyResultProcess(httpRes, setToCameraCgiParamModelList);
            // When the selected figure belongs to the shown group 1 area, a delete reloads that
            // area through SetCorrespondingTabValue, and other updates only flip the triggers. The
            // group 2 branch below applies the same rule to AreaDrawColor2's area.
            if (MyExtensions.IsDirection1Tab(this.TabSelectedIndex))
            {
                if (this.SelectedGraphDrawArea == this.GetAreaByColor(this.AreaDrawColor1))
                {
                    if (IsDeleteGraph)
                    {
                        SetCorrespondingTabValue(AreaDrawColor1);
                    }
                    else
                    {
                    this.IsAllModifyColor1 = false;
                    this.IsAllModifyColor1 = true;
                    this.C1_DetFig_DirectionModify = false;
                    this.C1_DetFig_DirectionModify = true;
                }
                }
            }
            else if (this.SelectedGraphDrawArea == this.GetAreaByColor(this.AreaDrawColor2))
            {
                if (IsDeleteGraph)
                {
                    SetCorrespondingTabValue(AreaDrawColor2);
                }
                else
                {
                this.IsAllModifyColor2 = false;
                this.IsAllModifyColor2 = true;
                this.C2_DetFig_DirectionModify = false;
                this.C2_DetFig_DirectionModify = true;
            }
            }
            // Graphics, summary and line styles are rebuilt in every case, whatever the result.
            InitGraphicsByAiVMD();
            SetListViewDataInfo();
            SetLineStyle();
            return result;
        }
        public override void ResetSettingPageStatus()
        {
            this.SetModeDirection();
        }

        /// <summary>
        /// Sets the line flag from the figure of an area. A given colour replaces the area
        /// argument. The flag becomes 1 when the area has edit positions and the first element of
        /// the first one is at most 2, and 2 otherwise, including when no positions exist.
        /// </summary>
        public override void SetIsLineOverFlg(DrawAreaT area, ExpandDrawColorT? color)
        {
            if (color != null)
            {
                area = this.GetAreaByColor(color.Value);
            }
            var linePoint = DrawGraphicsHelper.GetFigureDrawImageEditPos(GetMacAddress(), (int)area);
            if (linePoint.Count > 0 && (linePoint[0][0] <= 2))
            {
                m_IsLineOverFlg = 1;
            }
            else
            {
                m_IsLineOverFlg = 2;
            }
        }

        public override bool IsStream2CanGoToView()
        {
            return false;
        }

        /// <summary>
        /// Copies camera cache values into the tree. While drawing, only the selected area of the
        /// active group is refreshed. While deleting, the whole active group is refreshed, or only
        /// the selected area when it is not a full delete. In any other phase every entry of both
        /// groups is refreshed.
        /// </summary>
        public override void InitAiVMDData()
        {
            Dictionary<int, Dictionary<DrawAreaT, CgiParmData[]>> tmp = ExpandViewModelData.GetAiVMDTree360Degree();
            foreach (var item in tmp)
            {
                foreach (var item1 in tmp[item.Key])
                {
                    foreach (var item2 in tmp[item.Key][item1.Key])
                    {
                        // Checking the phase flags keeps areas the user has not touched from being
                        // overwritten in the middle of an operation.
                        if (IsDrawGraph)
                        {
                            if (item.Key == this.TabSelectedIndex && SelectedGraphDrawArea == item1.Key)
                            {
                                ExpandViewModelData.SetAiVMDTree360Degree(item2.CgiReq, CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), item2.CgiReq));
                            }

                        }
                        else if (IsDeleteGraph)
                        {
                            if (IsAllDelete)
                            {
                                if (item.Key == this.TabSelectedIndex)
                                {
                                    ExpandViewModelData.SetAiVMDTree360Degree(item2.CgiReq, CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), item2.CgiReq));
                                }
                            }
                            else
                            {
                                if (item.Key == this.TabSelectedIndex && SelectedGraphDrawArea == item1.Key)
                            {
                                ExpandViewModelData.SetAiVMDTree360Degree(item2.CgiReq, CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), item2.CgiReq));
                            }
                        }
                        }
                        else
                        {
                            ExpandViewModelData.SetAiVMDTree360Degree(item2.CgiReq, CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), item2.CgiReq));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills only the detection list with the six AI-VMD attribute kinds. The command, colour
        /// and colour array arguments are returned untouched.
        /// </summary>
        public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection, ref DrawAttributeDetectionT command, ref DrawColorT? color, ref DrawColorT?[] colorArry)
        {
            detection = new DrawAttributeDetectionT[] {
                DrawAttributeDetectionT.CommonType_AiVMD_AttributeDetection,
                DrawAttributeDetectionT.CommonType_AiVMD_IntruderDetection,
                DrawAttributeDetectionT.CommonType_AiVMD_StagnationDetection,
                DrawAttributeDetectionT.CommonType_AiVMD_DirectionDetection,
                DrawAttributeDetectionT.CommonType_AiVMD_LineCrossDetection,
                DrawAttributeDetectionT.CommonType_AiVMD_DetectionTrajectory,
            };
        }

        public override bool IsAiVmdPage()
        {
            return true;
        }
        #endregion



        #region Specific method
        /// <summary>
        /// Builds the parameter dictionary posted for areas startDrawArea to endDrawArea of the
        /// active group, beginning with the group's sel_condition entry. The value of each array
        /// entry is mapped to its SetParam, and flags, line positions, modes and directions are
        /// adjusted on the way.
        /// </summary>
        private Dictionary<string, string> GetSetCgiDic(DrawAreaT startDrawArea, DrawAreaT endDrawArea, string movePos)
        {
            Dictionary<string, string> dicCgi = new Dictionary<string, string>();
            if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
            {
                dicCgi.Add("sel_condition", CommonResource.GetDetectionType(DetectionTypeT.DetectionType1));
            }
            else if (MyExtensions.IsDirection2Tab(TabSelectedIndex))
            {
                dicCgi.Add("sel_condition", CommonResource.GetDetectionType(DetectionTypeT.DetectionType2));
            }
            string val = string.Empty;
            // The loop runs through the area enum values in numeric order, so a start and end of
            // AreaId1 and AreaId8 would cover all eight areas.
            for (DrawAreaT i = startDrawArea; i <= endDrawArea; i++)
            {
                CgiParmData[] arrays = ExpandViewModelData.GetAiVMDTree360Degree(TabSelectedIndex, i);
                for (int k = 0; k < arrays.Length; k++)
                {
                    var item = arrays[k];
                    CgiReqT cgiReq = item.CgiReq;

                    var cgiParam = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                    // Human and car flags are sent as integer strings converted from their boolean
                    // text.
                    if (cgiReq.IsHumanCarCgi())
                    {
                        val = item.Value.ToIntValueStrByBool();
                    }
                    else
                    {
                        val = item.Value;
                    }
                    // Entries 0 to 2 are data entries. For a single-area post with a position, any
                    // line CGI among them carries movePos instead of the stored value.
                    if (k < 3)
                    {
                        if (movePos.IsNotNullOrEmpty() && startDrawArea == endDrawArea)
                        {
                            if (ExpandViewModelData.IsLineCgi(cgiReq))
                            {
                                val = movePos;
                            }
                        }
                    }
                    else
                    {
                        // With the line flag at 1, the mode (entry 3) is forced to
                        // DetectionMode_16 and the direction (entry 4) to DirectionSetup_9, unless
                        // it is already 9, 10 or 11.
                        if (m_IsLineOverFlg == 1)
                        {
                            if (k == 3)
                            {
                                if (!(CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value.Equals(val)))
                                {
                                    val = CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value;
                                }
                            }
                            else if (k == 4)
                            {
                                if (!(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value.Equals(val)
                                || CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_10).Value.Equals(val)
                                || CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_11).Value.Equals(val)))
                                {
                                    val = CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value;
                                }
                            }
                        }
                        else
                        {
                            // Outside line mode, any mode other than DetectionMode_1 or
                            // DetectionMode_2 becomes DetectionMode_1, and a direction of 9, 10 or
                            // 11 is cleared to empty. For example, a stored line-cross area posted
                            // in area mode is sent as mode 1 with no direction.
                            if (k == 3)
                            {
                                if (!(CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_1).Value.Equals(val)
                                || CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_2).Value.Equals(val)))
                                {
                                    val = CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_1).Value;
                                }
                            }
                            else if (k == 4)
                            {
                                if ((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value.Equals(val)
                                || CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_10).Value.Equals(val)
                                || CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_11).Value.Equals(val)))
                                {
                                    val = string.Empty;
                                }
                            }
                        }
                    }

                    // Entries are added under their SetParam names. A name that appears twice
                    // would make Add throw.
                    dicCgi.Add(cgiParam.SetParam, val);
                }
            }
            return dicCgi;
        }

        /// <summary>
        /// Builds the dictionary that resets the areas to camera defaults. Line CGIs become empty
        /// and the other entries take the camera default values. The tree is updated to match as
        /// each entry is processed.
        /// </summary>
        private Dictionary<string, string> GetDeleteCgiDic(DrawAreaT startDrawArea, DrawAreaT endDrawArea)
        {
            Dictionary<string, string> dicCgi = new Dictionary<string, string>();
            string val = string.Empty;
            if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
            {
                dicCgi.Add("sel_condition", CommonResource.GetDetectionType(DetectionTypeT.DetectionType1));
            }
            else if (MyExtensions.IsDirection2Tab(TabSelectedIndex))
            {
                dicCgi.Add("sel_condition", CommonResource.GetDetectionType(DetectionTypeT.DetectionType2));
            }
            
            for (DrawAreaT i = startDrawArea; i <= endDrawArea; i++)
            {
                foreach (var item in ExpandViewModelData.GetAiVMDTree360Degree(TabSelectedIndex, i))
                {
                    CgiReqT cgiReq = item.CgiReq;
                    CgiParamModel cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                    cgiParamModel.SetValue = val;
                    // A line CGI is cleared in both the model and the posted value, which removes
                    // the figure's position.
                    if (ExpandViewModelData.IsLineCgi(cgiReq))
                    {
                        val = string.Empty;
                        cgiParamModel.SetValue = val;
                    }
                    else if (cgiReq.IsHumanCarCgi())
                    {
                        // For human and car flags, the tree keeps the default in its stored form,
                        // while the post gets its integer string.
                        val = CameraInfo.Instance.GetCameraDefaultValueByIndex(this.GetMacAddress(), cgiReq);
                        cgiParamModel.SetValue = val;
                        val = val.ToIntValueStrByBool();
                    }
                    else
                    {
                        val = CameraInfo.Instance.GetCameraDefaultValueByIndex(this.GetMacAddress(), cgiReq);
                        cgiParamModel.SetValue = val;
                    }
                    // The tree is written before the entry is added, so it already holds the
                    // defaults when the post is built.
                    ExpandViewModelData.SetAiVMDTree360Degree(cgiReq, Convert.ToString(cgiParamModel.SetValue));
                    dicCgi.Add(CgiParamMgr.GetCgiParamModelByIndex(cgiReq).SetParam, val);
                }
            }
            return dicCgi;
        }

        /// <summary>
        /// Rebuilds the sixteen-row summary from the tree. Rows 0 to 7 are areas 1 to 8 of the
        /// first group and rows 8 to 15 the same areas of the second. Each row shows the group
        /// number, colour and name, the object types, the mode and, for line-cross, the direction.
        /// The new collection replaces the old one whole, so a single notification covers it.
        /// </summary>
        private void SetListViewDataInfo()
        {
            try
            {
                // Eight hex colour strings and eight caption ids, both indexed by the area number
                // within the group minus one.
                string[] line = new string[] { "#ffffff", "#0070c0", "#00b050", "#ff5f00", 
                    "#ffff00", "#00ffff", "#7030a0", "#ff66ff" };
                int[] lan = new int[] { 60201, 60202, 60203, 60204, 
                    60205, 60206, 60207, 60208 };
                ObservableCollection<AI_VMDDataInfo> tempDeviceDataTable = new ObservableCollection<AI_VMDDataInfo>();
                string human = string.Empty;
                string car = string.Empty;
                string mode = string.Empty;
                string direction = string.Empty;
                string boundingBox = string.Empty;
                this.GetMacAddress();
                AI_VMDDataInfo dataInfo = null;
                for (int n = 0; n < 16; n++)
                {
                    // Row n maps to area n+1 across both groups. For example, n = 10 maps to area
                    // 11, which gives group 1 and area 3.
                    var dicIndex = GetDicHCBIndexByArea((DrawAreaT)(n + 1));
                    CgiParmData[] aiVmdInfo = ExpandViewModelData.GetAiVMDTree360Degree(dicIndex[0], (DrawAreaT)dicIndex[1]);
                    int listViewInfoIndex11 = 0;
                    dataInfo = new AI_VMDDataInfo();
                    System.Drawing.Color clColor = ColorHx16toRGB(line[dicIndex[1] - 1]);
                    dataInfo.ListViewInfoIndex2 = CommonFunc.GetLanguageStr(lan[dicIndex[1] - 1]);
                    // The first five entries of the array are read in order: human, car, bounding
                    // box (entry 2), mode and direction.
                    human = aiVmdInfo[listViewInfoIndex11++].Value;
                    car = aiVmdInfo[listViewInfoIndex11++].Value;
                    boundingBox = aiVmdInfo[listViewInfoIndex11++].Value;
                    mode = aiVmdInfo[listViewInfoIndex11++].Value;
                    direction = aiVmdInfo[listViewInfoIndex11++].Value;
                    dataInfo.Color = new SolidColorBrush(Color.FromRgb(clColor.R, clColor.G, clColor.B));
                    int currentTab;
                    int dicAreaIndex;
                    // The local group and area numbers follow the same split as
                    // GetDicHCBIndexByArea. They select the delGraphics list and the group label
                    // "1" or "2".
                    if (n < 8)
                    {
                        dicAreaIndex = n + 1;
                        currentTab = 0;
                        dataInfo.ListViewInfoIndex1 = "1";
                    }
                    else
                    {
                        dicAreaIndex = n - 7;
                        currentTab = 1;
                        dataInfo.ListViewInfoIndex1 = "2";
                    }
                    // The objects column joins the object captions that apply, and the mode column
                    // gets the caption of the mode, or nothing for an unknown mode.
                    dataInfo.ListViewInfoIndex3 = HumanCar(human.IsStrDetFigTrue(), car.IsStrDetFigTrue());
                    dataInfo.ListViewInfoIndex4 = GetModeInfo(mode);
                    // Precedence gives an empty bounding box, or an area listed as deleted, or
                    // both flags false. Any of these clears the mode and direction columns.
                    if (string.IsNullOrEmpty(boundingBox) || delGraphics[currentTab].Contains((DrawAreaT)dicAreaIndex) || (human.IsStrDetFigFalse()) && car.IsStrDetFigFalse())
                    {
                        dataInfo.ListViewInfoIndex4 = string.Empty;
                        dataInfo.ListViewInfoIndex5 = string.Empty;
                    }
                    else
                    {
                        // The direction is listed only for line-cross mode with a direction of 9,
                        // 10 or 11. Every other combination leaves the column empty.
                        if (mode == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value)
                        {
                            if (direction == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value
                                || direction == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_10).Value
                                || direction == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_11).Value)
                            {
                                dataInfo.ListViewInfoIndex5 = DirectionInfo(direction);
                            }
                            else
                            {
                                dataInfo.ListViewInfoIndex5 = string.Empty;
                }
            }
                        else
                        {
                            dataInfo.ListViewInfoIndex5 = string.Empty;
                        }
                    }
                    tempDeviceDataTable.Add(dataInfo);
                }
                // The EnlargeThumbnailViewModel column tips are reset on each rebuild, after the
                // rows are assigned.
                this.ListViewDeviceDataTable = tempDeviceDataTable;
                //InfoGlance tip
                EnlargeThumbnailViewModel.ListViewInfoIndex1Infoglance = CommonFunc.GetLanguageStr(80202);
                EnlargeThumbnailViewModel.ListViewInfoIndex2Infoglance = CommonFunc.GetLanguageStr(80203);
                EnlargeThumbnailViewModel.ListViewInfoIndex3Infoglance = CommonFunc.GetLanguageStr(80204);
                EnlargeThumbnailViewModel.ListViewInfoIndex4Infoglance = CommonFunc.GetLanguageStr(80215);
                EnlargeThumbnailViewModel.ListViewInfoIndex5Infoglance = CommonFunc.GetLanguageStr(80223);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Turns a combined area number (1 to 16) into group and area. For example, 5 gives [0, 5]
        /// and 11 gives [1, 3]. Numbers above 8 move to group 1 with 8 taken off.
        /// </summary>
        private int[] GetDicHCBIndexByArea(DrawAreaT area)
        {
            int[] r = new int[] { 0, (int)area };
            if (r[1] > 8)
            {
                r[0] = 1;
                r[1] -= 8;
            }
            return r;
        }

        /// <summary>
        /// Joins the human and car captions with the ideographic comma. Both flags give
        /// "human、car", one flag gives only its caption and neither gives an empty string.
        /// </summary>
        private static string HumanCar(bool bHuman, bool bCar)
        {
            string str = string.Empty;
            try
            {
                if (bHuman)
                {
                    str = CommonFunc.GetLanguageStr(80001);
                }
                if (bCar)
                {
                    if (string.IsNullOrEmpty(str))
                    {
                        str = CommonFunc.GetLanguageStr(80003);
                    }
                    else
                    {
                        str += "、" + CommonFunc.GetLanguageStr(80003);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return str;
        }

        /// <summary>
        /// Converts a mode value into its caption for the summary. Only DetectionMode_1,
        /// DetectionMode_2 and DetectionMode_16 are recognised, and any other value gives an empty
        /// string.
        /// </summary>
        private static string GetModeInfo(string strModeInfo)
        {
            string str = string.Empty;
            try
            {
                // Each attribute value is converted to int (0 if it cannot be converted) and back
                // to a string before the comparison, so the stored value must be in that same
                // integer form.
                if (strModeInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DetectionModeT.DetectionMode_1).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80217);
                }
                else if (strModeInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DetectionModeT.DetectionMode_2).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80218);
                }
                else if (strModeInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DetectionModeT.DetectionMode_16).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80221);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return str;
        }

        /// <summary>
        /// Converts a direction value (DirectionSetup_1 to DirectionSetup_11) into its caption,
        /// compared in the same integer-string form as GetModeInfo. Unmatched values give an empty
        /// string.
        /// </summary>
        private static string DirectionInfo(string strDirectionInfo)
        {
            string str = string.Empty;
            try
            {

                if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_1).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80225);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_2).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80226);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_3).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80227);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_4).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80228);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_5).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80229);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_6).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80230);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_7).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80231);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_8).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80232);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_9).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80233);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_10).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80234);
                }
                else if (strDirectionInfo == Convert.ToString(CommonResource.GetEnumAttributeByField(
                    DirectionSetupT.DirectionSetup_11).Value.ToTypeDef<int>(0)))
                {
                    str = CommonFunc.GetLanguageStr(80235);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return str;
        }

        /// <summary>
        /// Sets the startup state. Group 0 is selected, the set area is hidden, area 1 is loaded in
        /// each group, the refresh triggers are flipped, the toggle is turned off and all tab and
        /// combo indices are reset to 0.
        /// </summary>
        private void InitData()
        {
            IsSetButtonClick = false;
            TabSelectedIndex = 0;
            TabSelectedIndexAIVisib = Visibility.Visible;
            TabSelectedIndexAISet1Visib = Visibility.Collapsed;
            // The colour setter loads area 1 of group 0 with IsInitDataBtn held, which also syncs
            // TabSelectedIndex1.
            AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId1);
            var tempHCB = ExpandViewModelData.GetAiVMDTree360Degree(0, DrawAreaT.AreaId1);
            int iHumanAddr = 0;
            // The index goes 0, then 1, then 3, then 4. After two post-increments it is 2, and
            // each "= +1" raises it before use, so entry 2 is skipped, as in
            // SetCorrespondingTabValue.
            C1_DetFig_Human = tempHCB[iHumanAddr++].CgiReq;
            C1_DetFig_Car = tempHCB[iHumanAddr++].CgiReq;
            C1_DetFig_Mode = tempHCB[iHumanAddr = iHumanAddr + 1].CgiReq;
            C1_DetFig_Direction1 = tempHCB[iHumanAddr = iHumanAddr + 1].CgiReq;
            this.IsAllModifyColor1 = false;
            this.IsAllModifyColor1 = true;
            this.C1_DetFig_DirectionModify = false;
            this.C1_DetFig_DirectionModify = true;

            tempHCB = ExpandViewModelData.GetAiVMDTree360Degree(1, DrawAreaT.AreaId1);
            iHumanAddr = 0;
            C2_DetFig_Human = tempHCB[iHumanAddr++].CgiReq;
            C2_DetFig_Car = tempHCB[iHumanAddr++].CgiReq;
            C2_DetFig_Mode = tempHCB[iHumanAddr = iHumanAddr + 1].CgiReq;
            C2_DetFig_Direction3 = tempHCB[iHumanAddr = iHumanAddr + 1].CgiReq;
            this.IsAllModifyColor2 = false;
            this.IsAllModifyColor2 = true;
            this.C2_DetFig_DirectionModify = false;
            this.C2_DetFig_DirectionModify = true;

            // Turning the toggle off also hides the set area after load and clears DisplayFlag.
            ToggleButtonChecked = false;
            TabSelectedIndex1 = 0;
            TabSelectedIndex2 = 0;
            DetectionObjectSelectedIndex = 0;
            DrawingTypeSelectedIndex = 0;
        }

        /// <summary>
        /// Selects the drawing tool for this camera. A non-zero flag also replaces m_IsLineOverFlg,
        /// so a flag of 0 keeps the current line/area state.
        /// </summary>
        private void PolygonClick(DrawLineTypeT lineType, int isLineOverFlg)
        {
            DrawGraphicsHelper.SetFigureDrawType(this.GetMacAddress(), lineType);
            if (isLineOverFlg != 0)
            {
                m_IsLineOverFlg = isLineOverFlg;
            }
        }

        /// <summary>
        /// Deletes the information of areas 1 to 8 through the base process, after clearing the
        /// set-button state.
        /// </summary>
        private void DeleteInfoSetClick(object obj)
        {
            IsSetButtonClick = false;
            this.DeleteInfoDataProcess(DrawAreaT.AreaId1, DrawAreaT.AreaId8);
        }

        /// <summary>
        /// Switches to line drawing, keeping the current line flag.
        /// </summary>
        private void LineClick(object obj)
        {
            try
            {
                PolygonClick(DrawLineTypeT.FigureDrawType_Line, 0);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Switches to detection-area drawing and sets the line flag to 2 (area mode).
        /// </summary>
        private void Polygon1Click(object obj)
        {
            try
            {
                PolygonClick(DrawLineTypeT.FigureDrawType_Detection, 2);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Switches to figure selection and stores 4 in the line flag, which is neither the line
        /// nor the area value.
        /// </summary>
        private void Polygon3Click(object obj)
        {
            try
            {
                PolygonClick(DrawLineTypeT.FigureDrawType_SelectGraphics, 4);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Maps the clicked group 1 tab to its area. The Tag strings "0" to "7" select areas 1 to 8
        /// through their colours. Any other Tag, or a null Tag, changes nothing, and an argument
        /// that is not a TabItem makes the cast throw.
        /// </summary>
        private void Area1_TabItemMousseDown(object obj)
        {
            TabItem eventSender = (TabItem)obj;
            if (eventSender.Tag != null)
            {
                if (eventSender.Tag.Equals(Convert.ToString(0)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId1);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(1)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId2);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(2)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId3);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(3)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId4);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(4)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId5);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(5)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId6);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(6)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId7);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(7)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId8);
                }
            }
        }

        /// <summary>
        /// Maps the clicked group 2 tab to its area, in the same way as for group 1, using
        /// AreaDrawColor2.
        /// </summary>
        private void Area2_TabItemMousseDown(object obj)
        {
            TabItem eventSender = (TabItem)obj;
            if (eventSender.Tag != null)
            {
                if (eventSender.Tag.Equals(Convert.ToString(0)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId1);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(1)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId2);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(2)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId3);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(3)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId4);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(4)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId5);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(5)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId6);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(6)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId7);
                }
                else if (eventSender.Tag.Equals(Convert.ToString(7)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId8);
                }
            }
        }

        /// <summary>
        /// The circle is drawn before the figures are rebuilt.
        /// </summary>
        private void ShowCircle(object obj)
        {
            DrawCircle();
            InitGraphicsByAiVMD();
        }

        /// <summary>
        /// Rebuilds both mode lists from the DetectionModeT attributes, then sets the active
        /// group's mode list and row visibility from the camera cache. For example, keys 0, 1, 2
        /// and 3 give list 1 = {0, 1} and list 2 = {3}.
        /// </summary>
        private void CreateModeItem()
        {
            tmpModeList1 = new Dictionary<int, string>();
            tmpModeList2 = new Dictionary<int, string>();
            string temp = string.Empty;
            foreach (var item in CommonResource.GetEnumAttributeByType(typeof(DetectionModeT)))
            {
                // Key 2 is left out of both lists.
                if (item.Key < 3)
                {
                    if (item.Key != 2)
                    {
                        tmpModeList1.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                    }
                    else
                    {
                        continue;
                    }
                    
                }
                else
                {
                    tmpModeList2.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                }
            }
            // Group 0 reads the Det_fig1 CGIs from the camera cache, and any other group reads the
            // adam_cgi counterparts.
            if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
            {
                string value = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.Det_fig1_360Degree);
                ModeItemSource1 = new Dictionary<int, string>();
                // An empty value, or both object flags false, gives list 1 with the mode and
                // direction rows hidden.
                if (string.IsNullOrEmpty(value) || (CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.Det_fig1_human_360Degree).IsStrDetFigFalse()) && (CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.Det_fig1_car_360Degree).IsStrDetFigFalse()))
                {
                    ModeItemSource1 = tmpModeList1;
                    ModeVisibility1 = Visibility.Collapsed;
                    DirectionVisibility1 = Visibility.Collapsed;
                }
                else
                {
                    // A value starting with "0" keeps list 1, and the direction row is shown only
                    // if the camera's mode equals line-cross. Any other first character gives list
                    // 2 with both rows visible.
                    if (value.Substring(0, 1) == "0")
                    {
                        ModeItemSource1 = tmpModeList1;
                        ModeVisibility1 = Visibility.Visible;
                        if (CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.Det_fig1_mode_360Degree) == Convert.ToString(
                            CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value.ToTypeDef<int>(0)))
                        {
                            DirectionVisibility1 = Visibility.Visible;
                        }
                        else
                        {
                            DirectionVisibility1 = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        ModeItemSource1 = tmpModeList2;
                        ModeVisibility1 = Visibility.Visible;
                        DirectionVisibility1 = Visibility.Visible;
                    }
                }
            }
            else
            {
                string value = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_360Degree);
                ModeItemSource2 = new Dictionary<int, string>();
                if (string.IsNullOrEmpty(value) || (CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_human_360Degree).IsStrDetFigFalse()) && (CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_car_360Degree).IsStrDetFigFalse()))
                {
                    ModeItemSource2 = tmpModeList1;
                    ModeVisibility2 = Visibility.Collapsed;
                    DirectionVisibility3 = Visibility.Collapsed;
                }
                else
                {
                    if (value.Substring(0, 1) == "0")
                    {
                        ModeItemSource2 = tmpModeList1;
                        ModeVisibility2 = Visibility.Visible;
                        if (CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), CgiReqT.adam_cgi_Det_fig1_mode_360Degree) == Convert.ToString(
                            CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value.ToTypeDef<int>(0)))
                        {
                            DirectionVisibility3 = Visibility.Visible;
                        }
                        else
                        {
                            DirectionVisibility3 = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        ModeItemSource2 = tmpModeList2;
                        ModeVisibility2 = Visibility.Visible;
                        DirectionVisibility3 = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Loads an area of the active group into the properties. It sets the CGI identifiers from
        /// entries 0, 1, 3 and 4, updates the line flag and iAreaColor, and sets the mode and
        /// direction row visibility and the mode list from the stored values. After load, it also
        /// flips the active group's refresh triggers.
        /// </summary>
        private void SetCorrespondingTabValue(ExpandDrawColorT areaDrawColor)
        {
            DrawAreaT area = GetAreaByColor(areaDrawColor);
            CgiParmData[] cgis = ExpandViewModelData.GetAiVMDTree360Degree(TabSelectedIndex, area);
            if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
            {
                C1_DetFig_Human = cgis[0].CgiReq;
                C1_DetFig_Car = cgis[1].CgiReq;
                C1_DetFig_Mode = cgis[3].CgiReq;
                C1_DetFig_Direction1 = cgis[4].CgiReq;
                // The line flag is recomputed from the area's figure before the mode list is
                // chosen below, because that choice depends on it.
                SetIsLineOverFlg(DrawAreaT.DeleteFigureDrawTypeAll, areaDrawColor);
            }
            else
            {
                C2_DetFig_Human = cgis[0].CgiReq;
                C2_DetFig_Car = cgis[1].CgiReq;
                C2_DetFig_Mode = cgis[3].CgiReq;
                C2_DetFig_Direction3 = cgis[4].CgiReq;
                SetIsLineOverFlg(DrawAreaT.DeleteFigureDrawTypeAll, areaDrawColor);
            }
            try
            {
                GetAreaDrawColor();
                string mode = cgis[2].Value;
                // Rows are hidden when entry 2 is empty or both object flags are false. Otherwise,
                // a mode (entry 3) of DetectionMode_16 shows the direction row, and any other mode
                // shows only the mode row.
                if (string.IsNullOrEmpty(mode) || ((cgis[0].Value.IsStrDetFigFalse())) && (cgis[1].Value.IsStrDetFigFalse()))
                {
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        ModeVisibility1 = Visibility.Collapsed;
                        DirectionVisibility1 = Visibility.Collapsed;
                    }
                    else
                    {
                        ModeVisibility2 = Visibility.Collapsed;
                        DirectionVisibility3 = Visibility.Collapsed;
                    }
                }
                else if (CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value == cgis[3].Value)
                {
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        ModeVisibility1 = Visibility.Visible;
                        DirectionVisibility1 = Visibility.Visible;
                    }
                    else
                    {
                        ModeVisibility2 = Visibility.Visible;
                        DirectionVisibility3 = Visibility.Visible;
                    }
                }
                else
                {
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        ModeVisibility1 = Visibility.Visible;
                        DirectionVisibility1 = Visibility.Collapsed;
                    }
                    else
                    {
                        ModeVisibility2 = Visibility.Visible;
                        DirectionVisibility3 = Visibility.Collapsed;
                    }
                }
                // Line areas (flag 1) get list 2 and all other areas get list 1. The assignment of
                // a new empty dictionary just before is replaced at once.
                if (m_IsLineOverFlg == 1)
                {
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        ModeItemSource1 = new Dictionary<int, string>();
                        ModeItemSource1 = tmpModeList2;
                    }
                    else
                    {
                        ModeItemSource2 = new Dictionary<int, string>();
                        ModeItemSource2 = tmpModeList2;
                    }
                }
                else
                {
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        ModeItemSource1 = new Dictionary<int, string>();
                        ModeItemSource1 = tmpModeList1;
                    }
                    else
                    {
                        ModeItemSource2 = new Dictionary<int, string>();
                        ModeItemSource2 = tmpModeList1;
                    }
                }
                // DirectionModify
                if (this.IsLoadedFlag())
                {
                    // Refresh triggers are flipped only once the page is loaded.
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        this.IsAllModifyColor1 = false;
                        this.IsAllModifyColor1 = true;
                        this.C1_DetFig_DirectionModify = false;
                        this.C1_DetFig_DirectionModify = true;
                    }
                    else if (MyExtensions.IsDirection2Tab(TabSelectedIndex))
                    {
                        this.IsAllModifyColor2 = false;
                        this.IsAllModifyColor2 = true;
                        this.C2_DetFig_DirectionModify = false;
                        this.C2_DetFig_DirectionModify = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private void GetAreaDrawColor()
        {
            try
            {
                if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                {
                    iAreaColor = Convert.ToInt32(this.AreaDrawColor1);
                }
                else
                {
                    iAreaColor = Convert.ToInt32(this.AreaDrawColor2);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Writes the property values of one group (tabIndex 0 or 1) into the tree array of the
        /// given area, but only where they differ from what is stored. index limits the write to
        /// one entry: 0 for human, 1 for car, 3 for mode and 4 for direction. Null writes every
        /// entry that differs. Nothing happens before the page is loaded.
        /// </summary>
        private void SetCorrespondingTabValueBase(DrawAreaT area, int tabIndex, int? index = null)
        {
            if (!this.IsLoadedFlag())
            {
                return;
            }
            CgiParmData[] cgis = ExpandViewModelData.GetAiVMDTree360Degree(tabIndex, area);
            string str = string.Empty;
            Dictionary<int, object[]> trigger;
            // The current selections of both groups are captured as the human flag, car flag, mode
            // value and direction value, with an empty string when no mode or direction is
            // selected. Only the row for tabIndex is used.
            Dictionary<int, object[]> nloop_dic = new Dictionary<int, object[]>() {
            { 0, new object[] { this.C1_Human_Check, this.C1_Car_Check, this.ModeSelectedItem1.HasValue ? CommonResource.GetEnumAttributeByField((DetectionModeT)this.ModeSelectedItem1.Value.Key).Value : string.Empty, this.DetFig_DirectionItem1.HasValue ? CommonResource.GetEnumAttributeByField((DirectionSetupT)this.DetFig_DirectionItem1.Value.Key).Value : string.Empty } },
            { 1, new object[] { this.C2_Human_Check, this.C2_Car_Check, this.ModeSelectedItem2.HasValue ? CommonResource.GetEnumAttributeByField((DetectionModeT)this.ModeSelectedItem2.Value.Key).Value : string.Empty, this.DetFig_DirectionItem2.HasValue ? CommonResource.GetEnumAttributeByField((DirectionSetupT)this.DetFig_DirectionItem2.Value.Key).Value : string.Empty } }
            };
            trigger = nloop_dic;

            // Booleans are stored in the tree's flag-string form, so for example a checked human
            // box is compared and stored as ToDetFigStrValue(true).
            str = Convert.ToBoolean(trigger[tabIndex][0]).ToDetFigStrValue();
            if (str != cgis[0].Value)//Human
            {
                if (index == null || (int)index == 0)
                {
                    ExpandViewModelData.SetAiVMDTree360Degree(cgis[0].CgiReq, str);
                }
            }
            str = Convert.ToBoolean(trigger[tabIndex][1]).ToDetFigStrValue();
            if (str != cgis[1].Value)//Car
            {
                if (index == null || (int)index == 1)
                {
                    ExpandViewModelData.SetAiVMDTree360Degree(cgis[1].CgiReq, str);
                }
            }
            // Mode is written only when the group given by tabIndex has a selected mode.
            if (tabIndex == 0 ? this.ModeSelectedItem1 != null : this.ModeSelectedItem2 != null)
            {
                // The mode is compared against entry 3 and written there when the index allows it.
                str = Convert.ToString(trigger[tabIndex][2]);
                if (str != cgis[3].Value)//Mode
                {
                    if (index == null || (int)index == 3)
                    {
                        ExpandViewModelData.SetAiVMDTree360Degree(cgis[3].CgiReq, str);
                    }
                }
            }
            // The direction is written when either group has a selected direction and a visible
            // direction row. The value comes from the tabIndex row and goes into entry 4.
            if ((this.DetFig_DirectionItem1 != null && (DirectionVisibility1 == Visibility.Visible)) ||
                (this.DetFig_DirectionItem2 != null && (DirectionVisibility3 == Visibility.Visible)))
            {
                str = Convert.ToString(trigger[tabIndex][3]);
                if (str != cgis[4].Value)//Direction1 or Direction3
                {
                    if (index == null || (int)index == 4)
                    {
                        ExpandViewModelData.SetAiVMDTree360Degree(cgis[4].CgiReq, str);
                    }
                }
            }
        }

        /// <summary>
        /// Marks each area of the active group with line style 1 when both its object flags are
        /// false, and style 0 otherwise. The style goes to the drawing helper and to
        /// EnlargeThumbnailViewModel.LineStyleList. Group 2 areas are mapped back to drawing areas
        /// 1 to 8.
        /// </summary>
        private void SetLineStyle()
        {
            try
            {
                int startArea = 1;// AreaId1
                // Group 2 uses combined area numbers 9 to 16, and the list check below then
                // requires at least 16 entries.
                if (MyExtensions.IsDirection2Tab(TabSelectedIndex))
                {
                    startArea = 9; // AreaId9, add eight
                }
                int[] indexArray = null;
                CgiParmData[] cgis = null;
                DrawLineStyleT lineStyle = DrawLineStyleT.LineType_0;
                int dirArea = 0;
                // set graphics forbidden style
                if (EnlargeThumbnailViewModel.LineStyleList != null && EnlargeThumbnailViewModel.LineStyleList.Length >= (startArea + 7))
                {
                    // For example, in group 2, i = 12 gives group 1 and area 4. Its style goes to
                    // drawing area 4 and to list slot 3.
                    for (int i = startArea; i <= (startArea + 7); i++)
                    {
                        indexArray = GetDicHCBIndexByArea((DrawAreaT)i);
                        cgis = ExpandViewModelData.GetAiVMDTree360Degree(indexArray[0], (DrawAreaT)indexArray[1]);
                        lineStyle = DrawLineStyleT.LineType_0;
                        // An area with neither human nor car detection is drawn in the alternate
                        // style.
                        if (cgis[0].Value.IsStrDetFigFalse() && cgis[1].Value.IsStrDetFigFalse())
                        {
                            lineStyle = DrawLineStyleT.LineType_1;
                        }
                        if (startArea > 8)
                        {
                            dirArea = i - startArea + 1;
                            DrawGraphicsHelper.SetLineStyle(this.GetMacAddress(), (DrawAreaT)dirArea, lineStyle);
                        }
                        else
                        {
                            dirArea = i;
                            DrawGraphicsHelper.SetLineStyle(this.GetMacAddress(), (DrawAreaT)dirArea, lineStyle);
                        }
                        if (EnlargeThumbnailViewModel.LineStyleList != null && EnlargeThumbnailViewModel.LineStyleList.Length >= (dirArea - 1))
                        {
                            EnlargeThumbnailViewModel.LineStyleList[dirArea - 1] = lineStyle;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Recomputes the mode and direction row visibility for the active group's current area
        /// from the tree. It then switches that group's mode list by the first character of entry
        /// 2: "0" selects list 1 and anything else selects list 2.
        /// </summary>
        private void SetModeDirection()
        {
            try
            {
                GetAreaDrawColor();
                string mode = string.Empty;
                DrawAreaT drawAreaT = DrawAreaT.AreaId1;
                if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                {
                    drawAreaT = GetAreaByColor(AreaDrawColor1);
                }
                else
                {
                    drawAreaT = GetAreaByColor(AreaDrawColor2);
                }
                CgiParmData[] cgis = null;
                // Areas numbered above 8 are first split into group and area. Lower numbers are
                // read directly from the active group.
                if ((int)drawAreaT > 8)
                {
                    var index = this.GetDicHCBIndexByArea(drawAreaT);
                    cgis = ExpandViewModelData
                        .GetAiVMDTree360Degree(index[0], (DrawAreaT)index[1]);
                }
                else
                {
                    cgis = ExpandViewModelData
                    .GetAiVMDTree360Degree(TabSelectedIndex, drawAreaT);
                }
                // entry 2 drives both the visibility test and the list choice below. The direction
                // row depends on whether entry 3 is DetectionMode_16.
                mode = cgis[2].Value;
                if (string.IsNullOrEmpty(mode) || ((cgis[0].Value.IsStrDetFigFalse())) && (cgis[1].Value.IsStrDetFigFalse()))
                {
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        ModeVisibility1 = Visibility.Collapsed;
                        DirectionVisibility1 = Visibility.Collapsed;
                    }
                    else
                    {
                        ModeVisibility2 = Visibility.Collapsed;
                        DirectionVisibility3 = Visibility.Collapsed;
                    }
                }
                else if (CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value == cgis[3].Value)
                {
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        ModeVisibility1 = Visibility.Visible;
                        DirectionVisibility1 = Visibility.Visible;
                    }
                    else
                    {
                        ModeVisibility2 = Visibility.Visible;
                        DirectionVisibility3 = Visibility.Visible;
                    }
                }
                else
                {
                    if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                    {
                        ModeVisibility1 = Visibility.Visible;
                        DirectionVisibility1 = Visibility.Collapsed;
                    }
                    else
                    {
                        ModeVisibility2 = Visibility.Visible;
                        DirectionVisibility3 = Visibility.Collapsed;
                    }
                }
                // enable mode
                if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                {
                    // An empty entry 2 leaves the mode list unchanged.
                    if (!string.IsNullOrEmpty(mode))
                    {
                        if (mode.Substring(0, 1) == "0")
                        {
                            // List 1 is reassigned only when the current list is not null and its
                            // count differs from list 1. A null list stays null.
                            if (ModeItemSource1 != null && ModeItemSource1.Count != tmpModeList1.Count)
                            {
                                ModeItemSource1 = new Dictionary<int, string>();
                                ModeItemSource1 = tmpModeList1;
                            }
                        }
                        else
                        {
                            ModeItemSource1 = tmpModeList2;
                        }
                    }
                }
                else if (MyExtensions.IsDirection2Tab(TabSelectedIndex))
                {
                    if (!string.IsNullOrEmpty(mode))
                    {
                        if (mode.Substring(0, 1) == "0")
                        {
                            if (ModeItemSource2 != null && ModeItemSource2.Count != tmpModeList1.Count)
                            {
                                ModeItemSource2 = new Dictionary<int, string>();
                                ModeItemSource2 = tmpModeList1;
                            }
                        }
                        else
                        {
                            ModeItemSource2 = tmpModeList2;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Prepares an area before a figure is posted. If the area's mode does not suit the current
        /// line state, or its summary row has no mode, the area is re-selected and all of its
        /// entries are rewritten from the properties. Area numbers 9 and above are ignored.
        /// </summary>
        private void ResetCgiByArea(DrawAreaT areaEventId)
        {
            bool reset = false;
            string mode = string.Empty;
            int i = (int)areaEventId;
            if (i < 9)  // >9 add eight
            {
                mode = ExpandViewModelData.GetAiVMDTree360Degree(TabSelectedIndex, areaEventId)[3].Value;
            }
            else
            {
                return;
            }
            // The summary row is found by adding 8 for group 2. For example, area 3 in group 2
            // becomes 11, which is row 10, the row built for that group's area 3.
            if (MyExtensions.IsDirection2Tab(TabSelectedIndex)) // modfify index number
            {
                i = i + 8;
            }
            // This reads as (mode 1 or 2 while the line flag is 1) or an empty mode column in the
            // row. Either one triggers the reset.
            if ((mode == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_1).Value ||
                mode == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_2).Value) &&
                m_IsLineOverFlg == 1 || string.IsNullOrEmpty(this.ListViewDeviceDataTable[i - 1].ListViewInfoIndex4))
            {
                reset = true;
            }
            // SetAreaDetection runs first, so the colour and mode selections are in place before
            // they are written into the tree with no index limit.
            if (reset)
            {                
                SetAreaDetection(areaEventId);
                SetCorrespondingTabValueBase(areaEventId, TabSelectedIndex);
            }
        }

        /// <summary>
        /// Makes an area the current one of the active group. It sets the group's colour and tab
        /// index and rebuilds its mode combo from the area's object flags. Areas numbered 9 and
        /// above are ignored.
        /// </summary>
        private void SetAreaDetection(DrawAreaT area)
        {
            string human = string.Empty;
            string car = string.Empty;
            if ((int)area < 9) // >9 add eight
            {
                CgiParmData[] cgis = ExpandViewModelData.GetAiVMDTree360Degree(TabSelectedIndex, area);
                human = cgis[0].Value;
                car = cgis[1].Value;
                if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                {
                    // GetAreaColor gives the same colour mapping as the tab handlers, so the
                    // colour setter loads this area.
                    AreaDrawColor1 = GetAreaColor(area);
                    TabSelectedIndex1 = Convert.ToInt32(area) - 1;
                    IsCoboxSourceVisibility1(human, car, area);
                }
                else
                {
                    AreaDrawColor2 = GetAreaColor(area);
                    TabSelectedIndex2 = Convert.ToInt32(area) - 1;
                    IsCoboxSourceVisibility2(human, car, area);
                }
            }
        }

        /// <summary>
        /// Rebuilds the group 2 mode combo. It picks list 2 with the direction row shown for line
        /// areas (flag 1), or list 1 without it for area mode (flag 2), and hides both rows when
        /// both object flags are false. It then selects the first mode and flips the refresh
        /// triggers.
        /// </summary>
        private void IsCoboxSourceVisibility2(string humanInfo, string carInfo, DrawAreaT? area)
        {
            try
            {
                // Clearing the selection runs the ModeSelectedItem2 setter with null, which only
                // hides the direction row.
                this.ModeItemSource2 = null;
                ModeSelectedItem2 = null;
                if (m_IsLineOverFlg == 1)
                {
                    ModeItemSource2 = tmpModeList2;
                    ModeVisibility2 = Visibility.Visible;
                    DirectionVisibility3 = Visibility.Visible;
                }
                else if (m_IsLineOverFlg == 2)
                {
                    ModeItemSource2 = tmpModeList1;
                    ModeVisibility2 = Visibility.Visible;
                    DirectionVisibility3 = Visibility.Collapsed;
                }
                if ((humanInfo.IsStrDetFigFalse()) && (carInfo.IsStrDetFigFalse()))
                {
                    ModeVisibility2 = Visibility.Collapsed;
                    DirectionVisibility3 = Visibility.Collapsed;
                }
                // The selection has just been cleared, so the first entry of the new list is
                // selected. That runs the mode setter, which may write the mode into the tree.
                if (area == null || ModeSelectedItem2 == null)
                {
                    foreach (var item in ModeItemSource2)
                    {
                        ModeSelectedItem2 = item;
                        break;
                    }
                }

                IsAllModifyColor2 = false;
                IsAllModifyColor2 = true;
                C2_DetFig_DirectionModify = false;
                C2_DetFig_DirectionModify = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// The group 1 version of the combo rebuild, working with ModeItemSource1,
        /// ModeSelectedItem1 and DirectionVisibility1.
        /// </summary>
        private void IsCoboxSourceVisibility1(string humanInfo, string carInfo, DrawAreaT? area)
        {
            try
            {
                this.ModeItemSource1 = null;
                ModeSelectedItem1 = null;
                if (m_IsLineOverFlg == 1)
                {
                    ModeItemSource1 = tmpModeList2;
                    ModeVisibility1 = Visibility.Visible;
                    DirectionVisibility1 = Visibility.Visible;
                }
                else if (m_IsLineOverFlg == 2)
                {
                    ModeItemSource1 = tmpModeList1;
                    ModeVisibility1 = Visibility.Visible;
                    DirectionVisibility1 = Visibility.Collapsed;
                }
                if ((humanInfo.IsStrDetFigFalse()) && (carInfo.IsStrDetFigFalse()))
                {
                    ModeVisibility1 = Visibility.Collapsed;
                    DirectionVisibility1 = Visibility.Collapsed;
                }
                if (area == null || ModeSelectedItem1 == null)
                {
                    foreach (var item in ModeItemSource1)
                    {
                        ModeSelectedItem1 = item;
                        break;
                    }
                }
                IsAllModifyColor1 = false;
                IsAllModifyColor1 = true;
                C1_DetFig_DirectionModify = false;
                C1_DetFig_DirectionModify = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Maps areas 1 to 8 to their fixed ExpandDrawColorT members. Any other area gets the same
        /// colour as area 1.
        /// </summary>
        private ExpandDrawColorT GetAreaColor(DrawAreaT area)
        {
            ExpandDrawColorT result = ExpandDrawColorT.C_006ebe;
            switch (area)
            {
                case DrawAreaT.AreaId1:
                    result = ExpandDrawColorT.C_ffffff;
                    break;
                case DrawAreaT.AreaId2:
                    result = ExpandDrawColorT.C_006ebe;
                    break;
                case DrawAreaT.AreaId3:
                    result = ExpandDrawColorT.C_10a54c;
                    break;
                case DrawAreaT.AreaId4:
                    result = ExpandDrawColorT.C_fe0600;
                    break;
                case DrawAreaT.AreaId5:
                    result = ExpandDrawColorT.C_ffeb3b;
                    break;
                case DrawAreaT.AreaId6:
                    result = ExpandDrawColorT.C_29b6f6;
                    break;
                case DrawAreaT.AreaId7:
                    result = ExpandDrawColorT.C_512da8;
                    break;
                case DrawAreaT.AreaId8:
                    result = ExpandDrawColorT.C_ea80fc;
                    break;
                default:
                    result = ExpandDrawColorT.C_ffffff;
                    break;
            }
            return result;
        }

        /// <summary>
        /// When the active group uses line-cross mode with both a mode and a direction selected,
        /// this makes sure its area has a line direction. If neither the selected direction nor the
        /// stored one is 9, 10 or 11, DirectionSetup_9 is stored and the direction trigger is
        /// flipped.
        /// </summary>
        private void SwitchModelToDefault()
        {
            // The method returns early when the active group has no direction or no mode selected.
            // A group index that is neither direction tab passes this check.
            if ((MyExtensions.IsDirection1Tab(TabSelectedIndex) && (this.DetFig_DirectionItem1 == null || this.ModeSelectedItem1 == null))
                || (MyExtensions.IsDirection2Tab(TabSelectedIndex) && (this.DetFig_DirectionItem2 == null || this.ModeSelectedItem2 == null)))
            {
                return;
            }
            // Group 1 values are taken first and replaced by group 2's when group 2 is active.
            var area = GetAreaByColor(AreaDrawColor1);
            DetectionModeT mode = (DetectionModeT)(this.ModeSelectedItem1 == null ? 0 : this.ModeSelectedItem1.Value.Key);
            DirectionSetupT direction = (DirectionSetupT)(this.DetFig_DirectionItem1 == null ? 0 : this.DetFig_DirectionItem1.Value.Key);
            if (MyExtensions.IsDirection2Tab(TabSelectedIndex))
            {
                mode = (DetectionModeT)(this.ModeSelectedItem2 == null ? 0 : this.ModeSelectedItem2.Value.Key);
                direction = (DirectionSetupT)(this.DetFig_DirectionItem2 == null ? 0 : this.DetFig_DirectionItem2.Value.Key);
                area = GetAreaByColor(AreaDrawColor2);
            }
            // Only the line-cross mode needs a direction, so every other mode leaves the tree
            // unchanged.
            if (mode != DetectionModeT.DetectionMode_16)
            {
                return;
            }
            CgiParmData[] cgis = null;
            bool isSet = false;
            if ((int)area < 9) // >9 add eight
            {
                cgis = ExpandViewModelData.GetAiVMDTree360Degree(TabSelectedIndex, area);
                string directionValue = cgis[4].Value;

                // Both the selected direction and the stored value must be outside 9, 10 and 11
                // before anything is written. For example, a stored direction of 10 is kept even
                // when the combo shows another direction.
                if (direction != DirectionSetupT.DirectionSetup_9
                && direction != DirectionSetupT.DirectionSetup_10
                && direction != DirectionSetupT.DirectionSetup_11
                && directionValue != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value.ToTypeDef<int>(0))
                && directionValue != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_10).Value.ToTypeDef<int>(0))
                && directionValue != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_11).Value.ToTypeDef<int>(0))
                )
                {
                    ExpandViewModelData.SetAiVMDTree360Degree(cgis[4].CgiReq,
                        CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value);
                    isSet = true;
                }
            }

            // The trigger is flipped only when something was written.
            if (isSet)
            {
                if (MyExtensions.IsDirection1Tab(TabSelectedIndex))
                {
                    this.C1_DetFig_DirectionModify = false;
                    this.C1_DetFig_DirectionModify = true;
                }
                else
                {
                    this.C2_DetFig_DirectionModify = false;
                    this.C2_DetFig_DirectionModify = true;
                }
            }
        }

        /// <summary>
        /// Draws the reference circle for the selected detection object and drawing type. The width
        /// and height values come from the two CGIs listed for that pair in AreaPercentAivmdData.
        /// </summary>
        private void DrawCircle()
        {
            AreaPercentAivmdData areaPercentAivmdData = AreaPercentAivmdData.GetAreaPercentAivmdData((DetectionObjectT)this.DetectionObjectSelectedItem.Key,
                (DrawingTypeT)this.DrawingTypeSelectedItem.Key);
            string width = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), areaPercentAivmdData.CgiReqArray[0]);
            string height = CameraInfo.Instance.GetCameraDataByIndex(this.GetMacAddress(), areaPercentAivmdData.CgiReqArray[1]);
            // Values are parsed as doubles and then rounded by Convert.ToInt32, which rounds
            // halves to even. For example, "12.5" becomes 12 and "13.5" becomes 14.
            int pWidth = Convert.ToInt32(width.ToDoubleValue());
            int pHeight = Convert.ToInt32(height.ToDoubleValue());
            DrawGraphicsHelper.CircleFrameDraw(this.GetMacAddress(), pWidth, pHeight, DrawLineDirectionT.LineDirection_CircleFrameOnly, 3);
        }

        #endregion
    }
}
