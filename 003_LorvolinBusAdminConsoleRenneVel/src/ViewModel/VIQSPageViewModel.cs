/*
 * Backs a settings page where the user draws up to eight rectangular areas on one camera's
 * enlarged live view, with each rectangle mapped to four corner coordinate requests.
 * InitInfoByCameraData loads the stored corners under the name VIQS_AREA and redraws every area.
 * GetPageCameraSetDataForNotView reads the drawn rectangles back into CGI parameters in the same
 * area order. Events from the drawing control move the tab selection, tick and enable the per-area
 * status toggles, and switch the delete button on or off. The tab last chosen, kept in preTabItem
 * by tab clicks and by area selection, decides which area a delete request names;
 * DetectionAreaClearAfter resets the toggles of that area, or of all areas, once the delete result
 * comes back.
 */
using AxIPROPSAPIONVIFLib;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class VIQSPageViewModel : BaseViewModel
    {
        /// <summary>
        /// The string properties from here to PinkLabel hold localized text filled by
        /// InitLanguageByPage. Each setter stores the value and raises a change notification
        /// without comparing it to the old value, so reassigning the same text still notifies
        /// bindings.
        /// </summary>
        private string m_VIQSTitleLabel;
        public string VIQSTitleLabel
        {
            get => m_VIQSTitleLabel;
            set
            {
                m_VIQSTitleLabel = value;
                OnPropertyChanged(nameof(VIQSTitleLabel));
            }
        }

        private string m_VIQSConfirmLabel;
        public string VIQSConfirmLabel
        {
            get => m_VIQSConfirmLabel;
            set
            {
                m_VIQSConfirmLabel = value;
                OnPropertyChanged(nameof(VIQSConfirmLabel));
            }
        }

        private string m_VIQSCommonLabel;
        public string VIQSCommonLabel
        {
            get => m_VIQSCommonLabel;
            set
            {
                m_VIQSCommonLabel = value;
                OnPropertyChanged(nameof(VIQSCommonLabel));
            }
        }

        private string m_VmdPrivacyTitleLabel;
        public string VmdPrivacyTitleLabel
        {
            get => m_VmdPrivacyTitleLabel;
            set
            {
                m_VmdPrivacyTitleLabel = value;
                OnPropertyChanged(nameof(VmdPrivacyTitleLabel));
            }
        }

        /// <summary>
        /// The eight colour labels are filled from consecutive language ids in InitLanguageByPage,
        /// like the other texts.
        /// </summary>
        private string m_WhiteLabel;
        public string WhiteLabel
        {
            get => m_WhiteLabel;
            set
            {
                m_WhiteLabel = value;
                OnPropertyChanged(nameof(WhiteLabel));
            }
        }

        private string m_BlueLabel;
        public string BlueLabel
        {
            get => m_BlueLabel;
            set
            {
                m_BlueLabel = value;
                OnPropertyChanged(nameof(BlueLabel));
            }
        }

        private string m_GreenLabel;
        public string GreenLabel
        {
            get => m_GreenLabel;
            set
            {
                m_GreenLabel = value;
                OnPropertyChanged(nameof(GreenLabel));
            }
        }

        private string m_RedLabel;
        public string RedLabel
        {
            get => m_RedLabel;
            set
            {
                m_RedLabel = value;
                OnPropertyChanged(nameof(RedLabel));
            }
        }

        private string m_YellowLabel;
        public string YellowLabel
        {
            get => m_YellowLabel;
            set
            {
                m_YellowLabel = value;
                OnPropertyChanged(nameof(YellowLabel));
            }
        }

        private string m_LightBlueLabel;
        public string LightBlueLabel
        {
            get => m_LightBlueLabel;
            set
            {
                m_LightBlueLabel = value;
                OnPropertyChanged(nameof(LightBlueLabel));
            }
        }

        private string m_PurpleLabel;
        public string PurpleLabel
        {
            get => m_PurpleLabel;
            set
            {
                m_PurpleLabel = value;
                OnPropertyChanged(nameof(PurpleLabel));
            }
        }

        private string m_PinkLabel;
        public string PinkLabel
        {
            get => m_PinkLabel;
            set
            {
                m_PinkLabel = value;
                OnPropertyChanged(nameof(PinkLabel));
            }
        }

        /// <summary>
        /// Each StatusToggleIsCheckedN belongs to area N, from AreaId1 to AreaId8, and its value
        /// picks the line style of that area's rectangle through GetLineStyle. DrawAllArea reads
        /// the same value again when the areas are redrawn.
        /// </summary>
        private bool m_StatusToggleIsChecked;
        public bool StatusToggleIsChecked
        {
            get => m_StatusToggleIsChecked;
            set
            {
                m_StatusToggleIsChecked = value;
                // The rectangle is restyled before the change notification is raised. Any
                // assignment, including the ones DrawGraphicsEvent makes for type 2 events,
                // therefore restyles the drawn area, even when the value is unchanged.
                RefreshLineStyle(DrawAreaT.AreaId1, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged(nameof(StatusToggleIsChecked));
            }
        }

        private bool m_StatusToggleIsChecked2;
        public bool StatusToggleIsChecked2
        {
            get => m_StatusToggleIsChecked2;
            set
            {
                m_StatusToggleIsChecked2 = value;
                RefreshLineStyle(DrawAreaT.AreaId2, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged(nameof(StatusToggleIsChecked2));
            }
        }

        private bool m_StatusToggleIsChecked3;
        public bool StatusToggleIsChecked3
        {
            get => m_StatusToggleIsChecked3;
            set
            {
                m_StatusToggleIsChecked3 = value;
                RefreshLineStyle(DrawAreaT.AreaId3, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged(nameof(StatusToggleIsChecked3));
            }
        }

        private bool m_StatusToggleIsChecked4;
        public bool StatusToggleIsChecked4
        {
            get => m_StatusToggleIsChecked4;
            set
            {
                m_StatusToggleIsChecked4 = value;
                RefreshLineStyle(DrawAreaT.AreaId4, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged(nameof(StatusToggleIsChecked4));
            }
        }

        private bool m_StatusToggleIsChecked5;
        public bool StatusToggleIsChecked5
        {
            get => m_StatusToggleIsChecked5;
            set
            {
                m_StatusToggleIsChecked5 = value;
                RefreshLineStyle(DrawAreaT.AreaId5, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged(nameof(StatusToggleIsChecked5));
            }
        }

        private bool m_StatusToggleIsChecked6;
        public bool StatusToggleIsChecked6
        {
            get => m_StatusToggleIsChecked6;
            set
            {
                m_StatusToggleIsChecked6 = value;
                RefreshLineStyle(DrawAreaT.AreaId6, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged(nameof(StatusToggleIsChecked6));
            }
        }

        private bool m_StatusToggleIsChecked7;
        public bool StatusToggleIsChecked7
        {
            get => m_StatusToggleIsChecked7;
            set
            {
                m_StatusToggleIsChecked7 = value;
                RefreshLineStyle(DrawAreaT.AreaId7, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged(nameof(StatusToggleIsChecked7));
            }
        }

        private bool m_StatusToggleIsChecked8;
        public bool StatusToggleIsChecked8
        {
            get => m_StatusToggleIsChecked8;
            set
            {
                m_StatusToggleIsChecked8 = value;
                // Area 8 is the last toggle with this behaviour, matching DrawAllArea, which also
                // stops at AreaId8.
                RefreshLineStyle(DrawAreaT.AreaId8, (DrawLineStyleT)GetLineStyle(value));
                OnPropertyChanged(nameof(StatusToggleIsChecked8));
            }
        }

        /// <summary>
        /// StatusToggleRefresh to StatusToggleRefresh8 carry no logic of their own.
        /// ResetStatusToggle writes false and then true to them, so each pulse raises two
        /// notifications and bound views see a change for the affected area even when the value was
        /// already true.
        /// </summary>
        private bool m_StatusToggleRefresh;
        public bool StatusToggleRefresh
        {
            get => m_StatusToggleRefresh;
            set
            {
                m_StatusToggleRefresh = value;
                OnPropertyChanged(nameof(StatusToggleRefresh));
            }
        }

        private bool m_StatusToggleRefresh2;
        public bool StatusToggleRefresh2
        {
            get => m_StatusToggleRefresh2;
            set
            {
                m_StatusToggleRefresh2 = value;
                OnPropertyChanged(nameof(StatusToggleRefresh2));
            }
        }

        private bool m_StatusToggleRefresh3;
        public bool StatusToggleRefresh3
        {
            get => m_StatusToggleRefresh3;
            set
            {
                m_StatusToggleRefresh3 = value;
                OnPropertyChanged(nameof(StatusToggleRefresh3));
            }
        }

        private bool m_StatusToggleRefresh4;
        public bool StatusToggleRefresh4
        {
            get => m_StatusToggleRefresh4;
            set
            {
                m_StatusToggleRefresh4 = value;
                OnPropertyChanged(nameof(StatusToggleRefresh4));
            }
        }

        private bool m_StatusToggleRefresh5;
        public bool StatusToggleRefresh5
        {
            get => m_StatusToggleRefresh5;
            set
            {
                m_StatusToggleRefresh5 = value;
                OnPropertyChanged(nameof(StatusToggleRefresh5));
            }
        }

        private bool m_StatusToggleRefresh6;
        public bool StatusToggleRefresh6
        {
            get => m_StatusToggleRefresh6;
            set
            {
                m_StatusToggleRefresh6 = value;
                OnPropertyChanged(nameof(StatusToggleRefresh6));
            }
        }

        private bool m_StatusToggleRefresh7;
        public bool StatusToggleRefresh7
        {
            get => m_StatusToggleRefresh7;
            set
            {
                m_StatusToggleRefresh7 = value;
                OnPropertyChanged(nameof(StatusToggleRefresh7));
            }
        }

        private bool m_StatusToggleRefresh8;
        public bool StatusToggleRefresh8
        {
            get => m_StatusToggleRefresh8;
            set
            {
                m_StatusToggleRefresh8 = value;
                OnPropertyChanged(nameof(StatusToggleRefresh8));
            }
        }

        private string m_DeletedText;
        public string DeletedText
        {
            get => m_DeletedText;
            set
            {
                m_DeletedText = value;
                OnPropertyChanged(nameof(DeletedText));
            }
        }

        /// <summary>
        /// Stream flags 1 to 4 are plain bound values: setting one only stores it and raises a
        /// change notification.
        /// </summary>
        private bool m_StreamIsChecked1;
        public bool StreamIsChecked1
        {
            get => m_StreamIsChecked1;
            set
            {
                m_StreamIsChecked1 = value;
                OnPropertyChanged(nameof(StreamIsChecked1));
            }
        }

        private bool m_StreamIsChecked2;
        public bool StreamIsChecked2
        {
            get => m_StreamIsChecked2;
            set
            {
                m_StreamIsChecked2 = value;
                OnPropertyChanged(nameof(StreamIsChecked2));
            }
        }

        private bool m_StreamIsChecked3;
        public bool StreamIsChecked3
        {
            get => m_StreamIsChecked3;
            set
            {
                m_StreamIsChecked3 = value;
                OnPropertyChanged(nameof(StreamIsChecked3));
            }
        }

        private bool m_StreamIsChecked4;
        public bool StreamIsChecked4
        {
            get => m_StreamIsChecked4;
            set
            {
                m_StreamIsChecked4 = value;
                OnPropertyChanged(nameof(StreamIsChecked4));
            }
        }

        /// <summary>
        /// The stream confirm and tip texts are filled from language ids in InitLanguageByPage.
        /// </summary>
        private string m_StreamConfirmText1;
        public string StreamConfirmText1
        {
            get => m_StreamConfirmText1;
            set
            {
                m_StreamConfirmText1 = value;
                OnPropertyChanged(nameof(StreamConfirmText1));
            }
        }

        private string m_StreamConfirmText2;
        public string StreamConfirmText2
        {
            get => m_StreamConfirmText2;
            set
            {
                m_StreamConfirmText2 = value;
                OnPropertyChanged(nameof(StreamConfirmText2));
            }
        }

        private string m_StreamTipText1;
        public string StreamTipText1
        {
            get => m_StreamTipText1;
            set
            {
                m_StreamTipText1 = value;
                OnPropertyChanged(nameof(StreamTipText1));
            }
        }

        private string m_StreamTipText2;
        public string StreamTipText2
        {
            get => m_StreamTipText2;
            set
            {
                m_StreamTipText2 = value;
                OnPropertyChanged(nameof(StreamTipText2));
            }
        }

        private string m_StreamTipText3;
        public string StreamTipText3
        {
            get => m_StreamTipText3;
            set
            {
                m_StreamTipText3 = value;
                OnPropertyChanged(nameof(StreamTipText3));
            }
        }

        private string m_StreamTipText4;
        public string StreamTipText4
        {
            get => m_StreamTipText4;
            set
            {
                m_StreamTipText4 = value;
                OnPropertyChanged(nameof(StreamTipText4));
            }
        }

        private string m_StatusTipText;
        public string StatusTipText
        {
            get => m_StatusTipText;
            set
            {
                m_StatusTipText = value;
                OnPropertyChanged(nameof(StatusTipText));
            }
        }

        /// <summary>
        /// AreaDrawColor is set to Color_White when InitCommandByPage runs.
        /// </summary>
        private DrawColorT m_AreaDrawColor;
        public DrawColorT AreaDrawColor
        {
            get => m_AreaDrawColor;
            set
            {
                m_AreaDrawColor = value;
                OnPropertyChanged(nameof(AreaDrawColor));
            }
        }

        /// <summary>
        /// IsToggleBtnViqsStatusNEnabled decides whether area N's status toggle can be used. It
        /// becomes true when the area has stored corners or a type 2 draw event arrives for it, and
        /// false when the area has no corners or is cleared. SetToggleBtnViqsStatusEnabled maps an
        /// area number to the matching property.
        /// </summary>
        private bool m_isToggleBtnViqsStatus1Enabled;
        public bool IsToggleBtnViqsStatus1Enabled
        {
            get => m_isToggleBtnViqsStatus1Enabled;
            set
            {
                m_isToggleBtnViqsStatus1Enabled = value;
                OnPropertyChanged(nameof(IsToggleBtnViqsStatus1Enabled));
            }
        }

        private bool m_isToggleBtnViqsStatus2Enabled;
        public bool IsToggleBtnViqsStatus2Enabled
        {
            get => m_isToggleBtnViqsStatus2Enabled;
            set
            {
                m_isToggleBtnViqsStatus2Enabled = value;
                OnPropertyChanged(nameof(IsToggleBtnViqsStatus2Enabled));
            }
        }

        private bool m_isToggleBtnViqsStatus3Enabled;
        public bool IsToggleBtnViqsStatus3Enabled
        {
            get => m_isToggleBtnViqsStatus3Enabled;
            set
            {
                m_isToggleBtnViqsStatus3Enabled = value;
                OnPropertyChanged(nameof(IsToggleBtnViqsStatus3Enabled));
            }
        }

        private bool m_isToggleBtnViqsStatus4Enabled;
        public bool IsToggleBtnViqsStatus4Enabled
        {
            get => m_isToggleBtnViqsStatus4Enabled;
            set
            {
                m_isToggleBtnViqsStatus4Enabled = value;
                OnPropertyChanged(nameof(IsToggleBtnViqsStatus4Enabled));
            }
        }

        private bool m_isToggleBtnViqsStatus5Enabled;
        public bool IsToggleBtnViqsStatus5Enabled
        {
            get => m_isToggleBtnViqsStatus5Enabled;
            set
            {
                m_isToggleBtnViqsStatus5Enabled = value;
                OnPropertyChanged(nameof(IsToggleBtnViqsStatus5Enabled));
            }
        }

        private bool m_isToggleBtnViqsStatus6Enabled;
        public bool IsToggleBtnViqsStatus6Enabled
        {
            get => m_isToggleBtnViqsStatus6Enabled;
            set
            {
                m_isToggleBtnViqsStatus6Enabled = value;
                OnPropertyChanged(nameof(IsToggleBtnViqsStatus6Enabled));
            }
        }

        private bool m_isToggleBtnViqsStatus7Enabled;
        public bool IsToggleBtnViqsStatus7Enabled
        {
            get => m_isToggleBtnViqsStatus7Enabled;
            set
            {
                m_isToggleBtnViqsStatus7Enabled = value;
                OnPropertyChanged(nameof(IsToggleBtnViqsStatus7Enabled));
            }
        }

        private bool m_isToggleBtnViqsStatus8Enabled;
        public bool IsToggleBtnViqsStatus8Enabled
        {
            get => m_isToggleBtnViqsStatus8Enabled;
            set
            {
                m_isToggleBtnViqsStatus8Enabled = value;
                OnPropertyChanged(nameof(IsToggleBtnViqsStatus8Enabled));
            }
        }

        /// <summary>
        /// Created in InitCommandByPage; it runs TabItemMousseDown with the clicked TabItem.
        /// </summary>
        public DelegateCommand TabItemMousseDownCmd { get; set; }
        /// <summary>
        /// TabSelectedIndex is zero based, so area N selects tab N - 1 in DrawGraphicsEvent; for
        /// example, AreaId3 selects index 2.
        /// </summary>
        private int m_tabSelectedIndex;
        public int TabSelectedIndex
        {
            get => m_tabSelectedIndex;
            set
            {
                m_tabSelectedIndex = value;
                OnPropertyChanged(nameof(TabSelectedIndex));
            }
        }

        /// <summary>
        /// The header and wrap widths are derived from the page width in SetPageItemRange.
        /// </summary>
        private double m_TabItemHeaderWidth;
        public double TabItemHeaderWidth
        {
            get => m_TabItemHeaderWidth;
            set
            {
                m_TabItemHeaderWidth = value;
                OnPropertyChanged(nameof(TabItemHeaderWidth));
            }
        }

        private double m_TabItemHeaderWarpWidth;
        public double TabItemHeaderWarpWidth
        {
            get => m_TabItemHeaderWarpWidth;
            set
            {
                m_TabItemHeaderWarpWidth = value;
                OnPropertyChanged(nameof(TabItemHeaderWarpWidth));
            }
        }

        private double m_TextBlockWarpWidth;
        public double TextBlockWarpWidth
        {
            get => m_TextBlockWarpWidth;
            set
            {
                m_TextBlockWarpWidth = value;
                OnPropertyChanged(nameof(TextBlockWarpWidth));
            }
        }

        /// <summary>
        /// Holds the tab value last chosen by a tab click or by selecting an area on the view, and
        /// ProgressDoWorkerInputParams turns it into the area number sent with a delete request.
        /// Until either happens it holds the default TabItemT value.
        /// </summary>
        private TabItemT preTabItem;

        /// <summary>
        /// Created in InitCommandByPage and bound to DetectionAreaClear, which comes from the base
        /// class.
        /// </summary>
        public DelegateCommand DetectionAreaClearCommand { get; set; }

        /// <summary>
        /// Only hands both arguments to the base class. The page's labels, commands and areas are
        /// set up later by the Init overrides, not here.
        /// </summary>
        public VIQSPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        /// <summary>
        /// Returning true marks this page as one that draws graphics on the live view.
        /// </summary>
        public override bool IsGraphicsPage()
        {
            return true;
        }

        /// <summary>
        /// Selects rectangle drawing and control index 0 before the base setup runs. Writing -1
        /// before 0 makes the second write move the index away from a different value, even when it
        /// was already 0. RefreshLineTypeByBtn is called only after the rectangle type is in place.
        /// </summary>
        public override void InitPsApiControlSource()
        {
            GetEnlargeThumbnailViewMode().BtnDrawType = DrawLineTypeT.FigureDrawType_Rectangle;
            GetEnlargeThumbnailViewMode().PsApiVmdControlIndex = -1;
            GetEnlargeThumbnailViewMode().PsApiVmdControlIndex = 0;
            GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
            base.InitPsApiControlSource();
        }

        /// <summary>
        /// The base sets the usual visibilities first; this page then shows the VMD view on the
        /// enlarged control, overriding whatever the base chose for it.
        /// </summary>
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
            vm.VmdViewVisibity = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Returns a fresh list of 45 requests on each call: the level, area modes 1 to 8, streams
        /// 1 to 4, and four corner values for each of the eight areas in area order.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>
            {
                CgiReqT.ViqsLevel,
                CgiReqT.ViqsAreaMode1,
                CgiReqT.ViqsAreaMode2,
                CgiReqT.ViqsAreaMode3,
                CgiReqT.ViqsAreaMode4,
                CgiReqT.ViqsAreaMode5,
                CgiReqT.ViqsAreaMode6,
                CgiReqT.ViqsAreaMode7,
                CgiReqT.ViqsAreaMode8,
                CgiReqT.ViqsStream1,
                CgiReqT.ViqsStream2,
                CgiReqT.ViqsStream3,
                CgiReqT.ViqsStream4,
                CgiReqT.Viqs1UpLeftX,
                CgiReqT.Viqs1UpLeftY,
                CgiReqT.Viqs1BottomRightX,
                CgiReqT.Viqs1BottomRightY,
                CgiReqT.Viqs2UpLeftX,
                CgiReqT.Viqs2UpLeftY,
                CgiReqT.Viqs2BottomRightX,
                CgiReqT.Viqs2BottomRightY,
                CgiReqT.Viqs3UpLeftX,
                CgiReqT.Viqs3UpLeftY,
                CgiReqT.Viqs3BottomRightX,
                CgiReqT.Viqs3BottomRightY,
                CgiReqT.Viqs4UpLeftX,
                CgiReqT.Viqs4UpLeftY,
                CgiReqT.Viqs4BottomRightX,
                CgiReqT.Viqs4BottomRightY,
                CgiReqT.Viqs5UpLeftX,
                CgiReqT.Viqs5UpLeftY,
                CgiReqT.Viqs5BottomRightX,
                CgiReqT.Viqs5BottomRightY,
                CgiReqT.Viqs6UpLeftX,
                CgiReqT.Viqs6UpLeftY,
                CgiReqT.Viqs6BottomRightX,
                CgiReqT.Viqs6BottomRightY,
                CgiReqT.Viqs7UpLeftX,
                CgiReqT.Viqs7UpLeftY,
                CgiReqT.Viqs7BottomRightX,
                CgiReqT.Viqs7BottomRightY,
                CgiReqT.Viqs8UpLeftX,
                CgiReqT.Viqs8UpLeftY,
                CgiReqT.Viqs8BottomRightX,
                CgiReqT.Viqs8BottomRightY,
            };
        }

        /// <summary>
        /// Copies m_CgiReqCheckList into a new list, so a caller that adds or removes entries does
        /// not change the stored list.
        /// </summary>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            return new List<CgiReqT>(m_CgiReqCheckList);
        }

        /// <summary>
        /// Loads the stored corners into the coordinate list under the VIQS_AREA name and then
        /// redraws all areas. The mac argument is not read here; the drawing calls take the address
        /// from GetMacAddress.
        /// </summary>
        public override void InitInfoByCameraData(string mac)
        {
            InitAreaXY(EnlargeThumbnailViewModel, "VIQS_AREA", DrawAreaT.DeleteFigureDrawTypeAll);
            DrawAllArea();

            // Writing false and then true makes IsAllModify pass through a change to true, even if
            // it was already true.
            IsAllModify = false;
            IsAllModify = true;
        }

        /// <summary>
        /// Handles area notifications from the drawing control. IsSelected is cleared first, so it
        /// stays true only when a type 1 event names a non-zero area. A type 2 event for areas 1 to
        /// 8 selects that area's tab, ticks its status toggle (which restyles the rectangle through
        /// the setter) and enables the toggle. A type 1 event with id 0 only recomputes the delete
        /// button; any other type 1 id selects the area, enables delete and records the tab.
        /// </summary>
        public override void DrawGraphicsEvent(_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent)
        {
            base.DrawGraphicsEvent(areaEvent);
            GetEnlargeThumbnailViewMode().IsSelected = false;
            if (areaEvent.type == 2)
            {
                if (areaEvent.id == (int)DrawAreaT.AreaId1)
                {
                    TabSelectedIndex = 0;
                    StatusToggleIsChecked = true;
                    IsToggleBtnViqsStatus1Enabled = true;
                }
                else if (areaEvent.id == (int)DrawAreaT.AreaId2)
                {
                    TabSelectedIndex = 1;
                    StatusToggleIsChecked2 = true;
                    IsToggleBtnViqsStatus2Enabled = true;
                }
                else if (areaEvent.id == (int)DrawAreaT.AreaId3)
                {
                    TabSelectedIndex = 2;
                    StatusToggleIsChecked3 = true;
                    IsToggleBtnViqsStatus3Enabled = true;
                }
                else if (areaEvent.id == (int)DrawAreaT.AreaId4)
                {
                    TabSelectedIndex = 3;
                    StatusToggleIsChecked4 = true;
                    IsToggleBtnViqsStatus4Enabled = true;
                }
                else if (areaEvent.id == (int)DrawAreaT.AreaId5)
                {
                    TabSelectedIndex = 4;
                    StatusToggleIsChecked5 = true;
                    IsToggleBtnViqsStatus5Enabled = true;
                }
                else if (areaEvent.id == (int)DrawAreaT.AreaId6)
                {
                    TabSelectedIndex = 5;
                    StatusToggleIsChecked6 = true;
                    IsToggleBtnViqsStatus6Enabled = true;
                }
                else if (areaEvent.id == (int)DrawAreaT.AreaId7)
                {
                    TabSelectedIndex = 6;
                    StatusToggleIsChecked7 = true;
                    IsToggleBtnViqsStatus7Enabled = true;
                }
                else if (areaEvent.id == (int)DrawAreaT.AreaId8)
                {
                    TabSelectedIndex = 7;
                    StatusToggleIsChecked8 = true;
                    IsToggleBtnViqsStatus8Enabled = true;
                }
                // DeleteListSelectedItem is checked for null here, as in the type 1 branch, since
                // no selection may exist when a type 2 event arrives.
                if (EnlargeThumbnailViewModel.DeleteListSelectedItem != null && EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 1 && DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                {
                    EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                }
            }
            else if (areaEvent.type == 1)
            {
                // Id 0 names no area. The delete button is on only when the delete list choice has
                // key 1 and IsPictures returns true for this camera with AreaId16 and AreaId1;
                // otherwise it is turned off.
                if (areaEvent.id == 0)
                {
                    if (EnlargeThumbnailViewModel.DeleteListSelectedItem != null && EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 1 && DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                    {
                        EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                    }
                    else
                    {
                        EnlargeThumbnailViewModel.DeleteBtnIsEnabled = false;
                    }
                }
                else
                {
                    // Any non-zero id, even one outside 1 to 8, marks a selection and enables
                    // delete. Only ids 1 to 8 also move the tab and preTabItem; for example,
                    // AreaId5 gives tab index 4 and TabIndex5.
                    GetEnlargeThumbnailViewMode().IsSelected = true;
                    EnlargeThumbnailViewModel.DeleteBtnIsEnabled = true;
                    if (areaEvent.id == (int)DrawAreaT.AreaId1)
                    {
                        TabSelectedIndex = 0;
                        // preTabItem is kept in step with the tab, so a following delete request
                        // names this area.
                        preTabItem = TabItemT.TabIndex1;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId2)
                    {
                        TabSelectedIndex = 1;
                        preTabItem = TabItemT.TabIndex2;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId3)
                    {
                        TabSelectedIndex = 2;
                        preTabItem = TabItemT.TabIndex3;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId4)
                    {
                        TabSelectedIndex = 3;
                        preTabItem = TabItemT.TabIndex4;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId5)
                    {
                        TabSelectedIndex = 4;
                        preTabItem = TabItemT.TabIndex5;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId6)
                    {
                        TabSelectedIndex = 5;
                        preTabItem = TabItemT.TabIndex6;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId7)
                    {
                        TabSelectedIndex = 6;
                        preTabItem = TabItemT.TabIndex7;
                    }
                    else if (areaEvent.id == (int)DrawAreaT.AreaId8)
                    {
                        TabSelectedIndex = 7;
                        preTabItem = TabItemT.TabIndex8;
                    }
                }
            }
        }

        /// <summary>
        /// Calls the base first, then fills this page's labels, tips and confirmation texts from
        /// their language ids. Calling it again re-reads and re-announces every text.
        /// </summary>
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            VIQSTitleLabel = CommonFunc.GetLanguageStr(62450);
            WhiteLabel = CommonFunc.GetLanguageStr(60201);
            BlueLabel = CommonFunc.GetLanguageStr(60202);
            GreenLabel = CommonFunc.GetLanguageStr(60203);
            RedLabel = CommonFunc.GetLanguageStr(60204);
            YellowLabel = CommonFunc.GetLanguageStr(60205);
            LightBlueLabel = CommonFunc.GetLanguageStr(60206);
            PurpleLabel = CommonFunc.GetLanguageStr(60207);
            PinkLabel = CommonFunc.GetLanguageStr(60208);
            StreamTipText1 = CommonFunc.GetLanguageStr(60514);
            StreamTipText2 = CommonFunc.GetLanguageStr(60515);
            StreamTipText3 = CommonFunc.GetLanguageStr(60516);
            StreamTipText4 = CommonFunc.GetLanguageStr(60517);
            StatusTipText = CommonFunc.GetLanguageStr(60500);
            DeletedText = CommonFunc.GetLanguageStr(62451);
            VIQSCommonLabel = CommonFunc.GetLanguageStr(62452);
            VIQSConfirmLabel = CommonFunc.GetLanguageStr(62465);
            StreamConfirmText1 = CommonFunc.GetLanguageStr(62470);
            StreamConfirmText2 = CommonFunc.GetLanguageStr(62471);
        }

        /// <summary>
        /// Sets the draw colour to white and creates both commands; until this runs, both command
        /// properties are null.
        /// </summary>
        public override void InitCommandByPage()
        {
            AreaDrawColor = DrawColorT.Color_White;
            TabItemMousseDownCmd = new DelegateCommand(TabItemMousseDown);
            DetectionAreaClearCommand = new DelegateCommand(DetectionAreaClear);
        }

        /// <summary>
        /// Fixes the view at 304 by 830; obj is not read.
        /// </summary>
        public override void SetWindowRange(object obj)
        {
            SetViewWidth(304);
            SetViewHeight(830);
        }

        public override void SetPageItemRange(double pageWidth)
        {
            if (pageWidth == 0)
            {
                return;
            }
            TabItemHeaderWarpWidth = pageWidth - 24;
            TextBlockWarpWidth = pageWidth - 24;
            TabItemHeaderWidth = ((int)(TabItemHeaderWarpWidth / 4)).ToDoubleValue(true);
        }

        /// <summary>
        /// Adds nothing to the base loading step.
        /// </summary>
        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);
        }

        /// <summary>
        /// Clears the drawing state through CloseDrawGraphics, then sets up the eight areas with
        /// their current toggle styles. Coordinate indexes rise in steps of two because each
        /// rectangle uses two entries of CoordinateListInit, so area N starts at index 2 × (N - 1);
        /// area 4 uses entries 6 and 7.
        /// </summary>
        private void DrawAllArea()
        {
            DrawGraphicsHelper.CloseDrawGraphics(EnlargeThumbnailViewModel);

            InitLiveControlByArea(index: 0, lineStyle: (DrawLineStyleT)GetLineStyle(StatusToggleIsChecked), area: DrawAreaT.AreaId1);
            InitLiveControlByArea(index: 2, lineStyle: (DrawLineStyleT)GetLineStyle(StatusToggleIsChecked2), area: DrawAreaT.AreaId2);
            InitLiveControlByArea(index: 4, lineStyle: (DrawLineStyleT)GetLineStyle(StatusToggleIsChecked3), area: DrawAreaT.AreaId3);
            InitLiveControlByArea(index: 6, lineStyle: (DrawLineStyleT)GetLineStyle(StatusToggleIsChecked4), area: DrawAreaT.AreaId4);
            InitLiveControlByArea(index: 8, lineStyle: (DrawLineStyleT)GetLineStyle(StatusToggleIsChecked5), area: DrawAreaT.AreaId5);
            InitLiveControlByArea(index: 10, lineStyle: (DrawLineStyleT)GetLineStyle(StatusToggleIsChecked6), area: DrawAreaT.AreaId6);
            InitLiveControlByArea(index: 12, lineStyle: (DrawLineStyleT)GetLineStyle(StatusToggleIsChecked7), area: DrawAreaT.AreaId7);
            InitLiveControlByArea(index: 14, lineStyle: (DrawLineStyleT)GetLineStyle(StatusToggleIsChecked8), area: DrawAreaT.AreaId8);
            // AreaId8 is passed to SetFigureMaxAreaID only after all eight areas are set up.
            DrawGraphicsHelper.SetFigureMaxAreaID(GetMacAddress(), DrawAreaT.AreaId8);
        }

        /// <summary>
        /// Records the area's line style at position area - 1 of LineStyleList. It then either
        /// draws the stored rectangle or, when the area has no corners, prepares the control so the
        /// user can draw it. The result is true on every path, including after a logged exception.
        /// </summary>
        private bool InitLiveControlByArea(int index, DrawLineStyleT lineStyle, DrawAreaT area)
        {
            bool result = true;
            try
            {
                EnlargeThumbnailViewModel.LineStyleList[(int)area - 1] = lineStyle;
                // All four values reading 0 is taken to mean no stored rectangle: drawing is
                // switched on with this area's line style and the rectangle type, and the area's
                // status toggle is disabled. A rectangle with only one corner at 0,0 still counts
                // as stored and is drawn.
                if (EnlargeThumbnailViewModel.CoordinateListInit[index][0] == 0 &&
                    EnlargeThumbnailViewModel.CoordinateListInit[index][1] == 0 &&
                    EnlargeThumbnailViewModel.CoordinateListInit[index + 1][0] == 0 &&
                    EnlargeThumbnailViewModel.CoordinateListInit[index + 1][1] == 0)
                {
                    DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
                    DrawGraphicsHelper.SetLineStyle(GetMacAddress(), new List<DrawAreaT> { area }, new List<DrawLineStyleT> { lineStyle });
                    DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Rectangle);
                    SetToggleBtnViqsStatusEnabled((int)area, false);
                    return result;
                }

                // The two entries are passed as a pair and drawn as a rectangle for this area with
                // the current line style; once drawn, the area's status toggle is enabled.
                List<int[]> inputList = new List<int[]> { EnlargeThumbnailViewModel.CoordinateListInit[index], EnlargeThumbnailViewModel.CoordinateListInit[index + 1] };
                DrawGraphicsHelper.DrawGrapics(GetMacAddress(), EditBoxModelFigureDraw(inputList, 16711680, (int)lineStyle, area, EnlargeThumbnailViewModel, DrawLineTypeT.FigureDrawType_Rectangle));
                SetToggleBtnViqsStatusEnabled((int)area, true);
            }
            catch (Exception e)
            {
                // A failure in any step, such as an index outside the coordinate or style list, is
                // only logged, and the method still returns true.
                LogHelper.WriteLog(e, "");
            }

            return result;
        }

        /// <summary>
        /// Builds the parameters to send from the rectangles on the view. The current draw type is
        /// saved and rectangle mode is forced while the eight areas are read. Each area uses the
        /// same coordinate index as DrawAllArea, with its four corner requests in upper left X, Y,
        /// bottom right X, Y order, and the saved type is restored afterwards. An exception is
        /// logged, and the entries collected so far are returned.
        /// </summary>
        public override List<CgiParamModel> GetPageCameraSetDataForNotView()
        {
            List<CgiParamModel> cgiParamList = new List<CgiParamModel>();
            try
            {
                DrawLineTypeT oldDrawLineType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Rectangle);

                SetCgiListFigureDraw(0, new CgiReqT[] { CgiReqT.Viqs1UpLeftX, CgiReqT.Viqs1UpLeftY, CgiReqT.Viqs1BottomRightX, CgiReqT.Viqs1BottomRightY }, DrawAreaT.AreaId1, false, ref cgiParamList);
                SetCgiListFigureDraw(2, new CgiReqT[] { CgiReqT.Viqs2UpLeftX, CgiReqT.Viqs2UpLeftY, CgiReqT.Viqs2BottomRightX, CgiReqT.Viqs2BottomRightY }, DrawAreaT.AreaId2, false, ref cgiParamList);
                SetCgiListFigureDraw(4, new CgiReqT[] { CgiReqT.Viqs3UpLeftX, CgiReqT.Viqs3UpLeftY, CgiReqT.Viqs3BottomRightX, CgiReqT.Viqs3BottomRightY }, DrawAreaT.AreaId3, false, ref cgiParamList);
                SetCgiListFigureDraw(6, new CgiReqT[] { CgiReqT.Viqs4UpLeftX, CgiReqT.Viqs4UpLeftY, CgiReqT.Viqs4BottomRightX, CgiReqT.Viqs4BottomRightY }, DrawAreaT.AreaId4, false, ref cgiParamList);
                SetCgiListFigureDraw(8, new CgiReqT[] { CgiReqT.Viqs5UpLeftX, CgiReqT.Viqs5UpLeftY, CgiReqT.Viqs5BottomRightX, CgiReqT.Viqs5BottomRightY }, DrawAreaT.AreaId5, false, ref cgiParamList);
                SetCgiListFigureDraw(10, new CgiReqT[] { CgiReqT.Viqs6UpLeftX, CgiReqT.Viqs6UpLeftY, CgiReqT.Viqs6BottomRightX, CgiReqT.Viqs6BottomRightY }, DrawAreaT.AreaId6, false, ref cgiParamList);
                SetCgiListFigureDraw(12, new CgiReqT[] { CgiReqT.Viqs7UpLeftX, CgiReqT.Viqs7UpLeftY, CgiReqT.Viqs7BottomRightX, CgiReqT.Viqs7BottomRightY }, DrawAreaT.AreaId7, false, ref cgiParamList);
                SetCgiListFigureDraw(14, new CgiReqT[] { CgiReqT.Viqs8UpLeftX, CgiReqT.Viqs8UpLeftY, CgiReqT.Viqs8BottomRightX, CgiReqT.Viqs8BottomRightY }, DrawAreaT.AreaId8, false, ref cgiParamList);
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), oldDrawLineType);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }

            return cgiParamList;
        }



        /// <summary>
        /// A progress window is possible only when an area is selected on the view or the delete
        /// list choice has key 1. In those cases the base decides; otherwise false is returned
        /// without asking it.
        /// </summary>
        public override bool NeedShowProgressWindow()
        {
            if (!GetEnlargeThumbnailViewMode().IsSelected)
            {
                if (EnlargeThumbnailViewModel.DeleteListSelectedItem == null
                || EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key != 1)
                {
                    return false;
                }
            }

            return base.NeedShowProgressWindow();
        }

        /// <summary>
        /// param must be a ComboBoxElement, or the cast throws. InputParams is an unnamed object
        /// array, so its readers depend on the position of each of its 11 entries. The third entry
        /// is preTabItem's value plus one. The name matches the one InitInfoByCameraData passes to
        /// InitAreaXY, and 62906 is the same message id that GetTabControlErrMsgId returns.
        /// </summary>
        public override void ProgressDoWorkerInputParams(object param)
        {
            var value = (ComboBoxElement)param;
            InputParams = new object[]
            {
                GetMacAddress(),
                value,
                ((int)preTabItem) + 1,
                DrawAreaT.AreaId8,
                EnlargeThumbnailViewModel.DeleteListSelectedItem,
                "VIQS_AREA",
                null,
                true,
                62906,
                false,
                null
            };
        }

        /// <summary>
        /// Unpacks five results by position and cast: the choice, response text, response list,
        /// flag and area number. A different order or type in OutputParams makes a cast throw. When
        /// SendDeleteCommandResErrorProcess returns false, nothing on the page changes.
        /// </summary>
        public override void DetectionAreaClearAfter()
        {
            var value = (ComboBoxElement)OutputParams[0];
            var resText = (string)OutputParams[1];
            var resList = (List<string>)OutputParams[2];
            var resFlag = (bool)OutputParams[3];
            var area = (int)OutputParams[4];
            if (SendDeleteCommandResErrorProcess(value, resText, resList, resFlag))
            {
                GetEnlargeThumbnailViewMode().IsSelected = false;
                // No delete list choice, or key 0, clears only the returned area: its refresh
                // toggle is pulsed and its status toggle disabled. For example, area 3 affects
                // StatusToggleRefresh3 and IsToggleBtnViqsStatus3Enabled. Any other key treats
                // every area as cleared.
                if (EnlargeThumbnailViewModel.DeleteListSelectedItem == null || EnlargeThumbnailViewModel.DeleteListSelectedItem.Value.Key == 0)
                {
                    ResetStatusToggle((DrawAreaT)area);
                    SetToggleBtnViqsStatusEnabled(area, false);
                }
                else
                {
                    ResetStatusToggle(DrawAreaT.DeleteFigureDrawTypeAll);
                    // Areas are disabled one number at a time because
                    // SetToggleBtnViqsStatusEnabled handles a single area per call.
                    SetToggleBtnViqsStatusEnabled(1, false);
                    SetToggleBtnViqsStatusEnabled(2, false);
                    SetToggleBtnViqsStatusEnabled(3, false);
                    SetToggleBtnViqsStatusEnabled(4, false);
                    SetToggleBtnViqsStatusEnabled(5, false);
                    SetToggleBtnViqsStatusEnabled(6, false);
                    SetToggleBtnViqsStatusEnabled(7, false);
                    SetToggleBtnViqsStatusEnabled(8, false);
                }

                // The delete button goes off after any successful clear; a later area event can
                // turn it back on.
                EnlargeThumbnailViewModel.DeleteBtnIsEnabled = false;
            }
        }

        /// <summary>
        /// Every tab reports the same message id, whatever tabId is.
        /// </summary>
        public override int GetTabControlErrMsgId(int tabId)
        {
            return 62906;
        }

        /// <summary>
        /// Pulses the refresh flag of one area by writing false and then true. A value that
        /// converts to 0 matches every branch and pulses all eight flags. DetectionAreaClearAfter
        /// passes DeleteFigureDrawTypeAll here for its all-areas case. A value that matches no
        /// AreaIdN and is not 0 pulses nothing.
        /// </summary>
        private void ResetStatusToggle(DrawAreaT area)
        {
            if (area == DrawAreaT.AreaId1 || (int)area == 0)
            {
                StatusToggleRefresh = false;
                StatusToggleRefresh = true;
            }
            if (area == DrawAreaT.AreaId2 || (int)area == 0)
            {
                StatusToggleRefresh2 = false;
                StatusToggleRefresh2 = true;
            }
            if (area == DrawAreaT.AreaId3 || (int)area == 0)
            {
                StatusToggleRefresh3 = false;
                StatusToggleRefresh3 = true;
            }
            if (area == DrawAreaT.AreaId4 || (int)area == 0)
            {
                StatusToggleRefresh4 = false;
                StatusToggleRefresh4 = true;
            }
            if (area == DrawAreaT.AreaId5 || (int)area == 0)
            {
                StatusToggleRefresh5 = false;
                StatusToggleRefresh5 = true;
            }
            if (area == DrawAreaT.AreaId6 || (int)area == 0)
            {
                StatusToggleRefresh6 = false;
                StatusToggleRefresh6 = true;
            }
            if (area == DrawAreaT.AreaId7 || (int)area == 0)
            {
                StatusToggleRefresh7 = false;
                StatusToggleRefresh7 = true;
            }
            if (area == DrawAreaT.AreaId8 || (int)area == 0)
            {
                StatusToggleRefresh8 = false;
                StatusToggleRefresh8 = true;
            }
        }

        /// <summary>
        /// After the base drawing step, the selection flag is cleared and rectangle mode is set
        /// again, so drawing on this page continues in rectangle mode.
        /// </summary>
        public override void DrawGraphics(object obj)
        {
            base.DrawGraphics(obj);
            GetEnlargeThumbnailViewMode().IsSelected = false;
            DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Rectangle);
        }

        /// <summary>
        /// Runs the base selection step, then asks the helper to select graphics for this camera.
        /// </summary>
        public override void SelectDrawGraphics(object obj)
        {
            base.SelectDrawGraphics(obj);
            DrawGraphicsHelper.SelectedGraphics(GetMacAddress());
        }

        /// <summary>
        /// Clears the stored values for one area: the same coordinate index as DrawAllArea, its
        /// four corner requests and its area mode request. par is passed by reference so PsAPIClear
        /// can change it. Areas other than 1 to 8 leave par untouched.
        /// </summary>
        public override void EditParameter(DrawAreaT area, ref Dictionary<CgiReqT, string> par)
        {
            if (area == DrawAreaT.AreaId1)
            {
                PsAPIClear(0, new CgiReqT[] { CgiReqT.Viqs1UpLeftX, CgiReqT.Viqs1UpLeftY, CgiReqT.Viqs1BottomRightX, CgiReqT.Viqs1BottomRightY, CgiReqT.ViqsAreaMode1 }, ref par);
            }
            else if (area == DrawAreaT.AreaId2)
            {
                PsAPIClear(2, new CgiReqT[] { CgiReqT.Viqs2UpLeftX, CgiReqT.Viqs2UpLeftY, CgiReqT.Viqs2BottomRightX, CgiReqT.Viqs2BottomRightY, CgiReqT.ViqsAreaMode2 }, ref par);
            }
            else if (area == DrawAreaT.AreaId3)
            {
                PsAPIClear(4, new CgiReqT[] { CgiReqT.Viqs3UpLeftX, CgiReqT.Viqs3UpLeftY, CgiReqT.Viqs3BottomRightX, CgiReqT.Viqs3BottomRightY, CgiReqT.ViqsAreaMode3 }, ref par);
            }
            else if (area == DrawAreaT.AreaId4)
            {
                PsAPIClear(6, new CgiReqT[] { CgiReqT.Viqs4UpLeftX, CgiReqT.Viqs4UpLeftY, CgiReqT.Viqs4BottomRightX, CgiReqT.Viqs4BottomRightY, CgiReqT.ViqsAreaMode4 }, ref par);
            }
            else if (area == DrawAreaT.AreaId5)
            {
                PsAPIClear(8, new CgiReqT[] { CgiReqT.Viqs5UpLeftX, CgiReqT.Viqs5UpLeftY, CgiReqT.Viqs5BottomRightX, CgiReqT.Viqs5BottomRightY, CgiReqT.ViqsAreaMode5 }, ref par);
            }
            else if (area == DrawAreaT.AreaId6)
            {
                PsAPIClear(10, new CgiReqT[] { CgiReqT.Viqs6UpLeftX, CgiReqT.Viqs6UpLeftY, CgiReqT.Viqs6BottomRightX, CgiReqT.Viqs6BottomRightY, CgiReqT.ViqsAreaMode6 }, ref par);
            }
            else if (area == DrawAreaT.AreaId7)
            {
                PsAPIClear(12, new CgiReqT[] { CgiReqT.Viqs7UpLeftX, CgiReqT.Viqs7UpLeftY, CgiReqT.Viqs7BottomRightX, CgiReqT.Viqs7BottomRightY, CgiReqT.ViqsAreaMode7 }, ref par);
            }
            else if (area == DrawAreaT.AreaId8)
            {
                PsAPIClear(14, new CgiReqT[] { CgiReqT.Viqs8UpLeftX, CgiReqT.Viqs8UpLeftY, CgiReqT.Viqs8BottomRightX, CgiReqT.Viqs8BottomRightY, CgiReqT.ViqsAreaMode8 }, ref par);
            }
        }

        /// <summary>
        /// obj must be the clicked TabItem. Its Tag is compared with Equals against boxed ints, so
        /// only an int Tag of 0 to 7 can match; a string Tag of "0" never does. A click on the tab
        /// already held in preTabItem changes nothing.
        /// </summary>
        private void TabItemMousseDown(object obj)
        {
            var tabItem = (TabItem)obj;
            if (tabItem.Tag != null && !tabItem.Tag.Equals((int)preTabItem))
            {
                if (tabItem.Tag.Equals(0))
                {
                    preTabItem = TabItemT.TabIndex1;
                }
                else if (tabItem.Tag.Equals(1))
                {
                    preTabItem = TabItemT.TabIndex2;
                }
                else if (tabItem.Tag.Equals(2))
                {
                    preTabItem = TabItemT.TabIndex3;
                }
                else if (tabItem.Tag.Equals(3))
                {
                    preTabItem = TabItemT.TabIndex4;
                }
                else if (tabItem.Tag.Equals(4))
                {
                    preTabItem = TabItemT.TabIndex5;
                }
                else if (tabItem.Tag.Equals(5))
                {
                    preTabItem = TabItemT.TabIndex6;
                }
                else if (tabItem.Tag.Equals(6))
                {
                    preTabItem = TabItemT.TabIndex7;
                }
                else if (tabItem.Tag.Equals(7))
                {
                    preTabItem = TabItemT.TabIndex8;
                }
            }
        }

        /// <summary>
        /// Sets whether the status toggle of one area, numbered 1 to 8, is enabled; any other
        /// number is ignored. Callers pass either (int)area or a literal area number.
        /// </summary>
        private void SetToggleBtnViqsStatusEnabled(int areaId, bool isEnabled)
        {
            if (areaId == 1)
            {
                IsToggleBtnViqsStatus1Enabled = isEnabled;
            }
            if (areaId == 2)
            {
                IsToggleBtnViqsStatus2Enabled = isEnabled;
            }
            if (areaId == 3)
            {
                IsToggleBtnViqsStatus3Enabled = isEnabled;
            }
            if (areaId == 4)
            {
                IsToggleBtnViqsStatus4Enabled = isEnabled;
            }
            if (areaId == 5)
            {
                IsToggleBtnViqsStatus5Enabled = isEnabled;
            }
            if (areaId == 6)
            {
                IsToggleBtnViqsStatus6Enabled = isEnabled;
            }
            if (areaId == 7)
            {
                IsToggleBtnViqsStatus7Enabled = isEnabled;
            }
            if (areaId == 8)
            {
                IsToggleBtnViqsStatus8Enabled = isEnabled;
            }
        }
    }
}
