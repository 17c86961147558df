/*
 * Holds the bindable state for a two-tab area detection page. The state includes caption strings,
 * per-tab mode and direction selections, image keys and visibilities, and delete-button
 * enablement. Assigning a tab's draw color maps it to an area, selects that tab, and reloads its
 * values with IsInitDataBtn raised, so the mode and direction setters skip writing back while
 * loading. Outside that loading, changing a mode or direction writes through
 * SetCorrespondingTabValueBase and then calls SetListViewDataInfo. For modes 4 and 16,
 * SwitchModelToDefault may replace the direction stored in ExpandRAMData with a default, then
 * pulses a DirectionModify flag so bound views re-read it.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
    {
        #region 属性

        private DrawAreaT SelectedArea = DrawAreaT.AreaId1;
        private DrawAreaT SecondSelected = DrawAreaT.AreaId1;
        /// <summary>
        /// Guard raised only for the span in which a color setter loads a tab's stored values.
        /// While it is true, the mode setters and the direction setters skip
        /// SetCorrespondingTabValueBase, so selections pushed in by that load are not written
        /// straight back. It is reset to false before the DirectionModify pulse.
        /// </summary>
        private bool IsInitDataBtn = false;

        #region Label

        /// <summary>
        /// Caption strings for the page. Each setter stores the value and raises OnPropertyChanged
        /// every time, even when the new value equals the old one.
        /// </summary>
        private string vmdPrivacyTitleLabel;
        public string VmdPrivacyTitleLabel
        {
            get => vmdPrivacyTitleLabel;
            set
            {
                vmdPrivacyTitleLabel = value;
                OnPropertyChanged(nameof(VmdPrivacyTitleLabel));
            }
        }

        private string headerLabel1;
        public string HeaderLabel1
        {
            get => headerLabel1;
            set
            {
                headerLabel1 = value;
                OnPropertyChanged(nameof(HeaderLabel1));
            }
        }

        private string whiteLabel1;
        public string WhiteLabel1
        {
            get => whiteLabel1;
            set
            {
                whiteLabel1 = value;
                OnPropertyChanged(nameof(WhiteLabel1));
            }
        }

        private string blueLabel1;
        public string BlueLabel1
        {
            get => blueLabel1;
            set
            {
                blueLabel1 = value;
                OnPropertyChanged(nameof(BlueLabel1));
            }
        }

        private string greenLabel1;
        public string GreenLabel1
        {
            get => greenLabel1;
            set
            {
                greenLabel1 = value;
                OnPropertyChanged(nameof(GreenLabel1));
            }
        }

        private string redLabel1;
        public string RedLabel1
        {
            get => redLabel1;
            set
            {
                redLabel1 = value;
                OnPropertyChanged(nameof(RedLabel1));
            }
        }

        private string yellowLabel1;
        public string YellowLabel1
        {
            get => yellowLabel1;
            set
            {
                yellowLabel1 = value;
                OnPropertyChanged(nameof(YellowLabel1));
            }
        }

        private string lightBlueLabel1;
        public string LightBlueLabel1
        {
            get => lightBlueLabel1;
            set
            {
                lightBlueLabel1 = value;
                OnPropertyChanged(nameof(LightBlueLabel1));
            }
        }

        private string purpleLabel1;
        public string PurpleLabel1
        {
            get => purpleLabel1;
            set
            {
                purpleLabel1 = value;
                OnPropertyChanged(nameof(PurpleLabel1));
            }
        }

        private string pinkLabel1;
        public string PinkLabel1
        {
            get => pinkLabel1;
            set
            {
                pinkLabel1 = value;
                OnPropertyChanged(nameof(PinkLabel1));
            }
        }

        private string headerLabel2;
        public string HeaderLabel2
        {
            get => headerLabel2;
            set
            {
                headerLabel2 = value;
                OnPropertyChanged(nameof(HeaderLabel2));
            }
        }

        private string checkBoxText;
        public string CheckBoxText
        {
            get => checkBoxText;
            set
            {
                checkBoxText = value;
                OnPropertyChanged(nameof(CheckBoxText));
            }
        }

        private string accountText;
        public string AccountText
        {
            get => accountText;
            set
            {
                accountText = value;
                OnPropertyChanged(nameof(AccountText));
            }
        }

        #endregion

        #region 人车两轮检测              
        /// <summary>
        /// Request keys kept as two parallel sets prefixed c1_ and c2_, with five keys in each set.
        /// The direction key is suffixed 1 in the first set and 3 in the second, matching
        /// DirectionVisibility1 and DirectionVisibility3 below.
        /// </summary>
        private CgiReqT c1_DetFig_Human;
        private CgiReqT c1_DetFig_Car;
        private CgiReqT c1_DetFig_Bike;
        private CgiReqT c1_DetFig_Mode;
        private CgiReqT c1_DetFig_Direction1;

        private CgiReqT c2_DetFig_Human;
        private CgiReqT c2_DetFig_Car;
        private CgiReqT c2_DetFig_Bike;
        private CgiReqT c2_DetFig_Mode;
        private CgiReqT c2_DetFig_Direction3;

        public CgiReqT C1_DetFig_Human
        {
            get => c1_DetFig_Human;
            set
            {
                c1_DetFig_Human = value;
                OnPropertyChanged(nameof(C1_DetFig_Human));
            }
        }

        public CgiReqT C1_DetFig_Car
        {
            get => c1_DetFig_Car;
            set
            {
                c1_DetFig_Car = value;
                OnPropertyChanged(nameof(C1_DetFig_Car));
            }
        }

        public CgiReqT C1_DetFig_Bike
        {
            get => c1_DetFig_Bike;
            set
            {
                c1_DetFig_Bike = value;
                OnPropertyChanged(nameof(C1_DetFig_Bike));
            }
        }

        public CgiReqT C1_DetFig_Mode
        {
            get => c1_DetFig_Mode;
            set
            {
                c1_DetFig_Mode = value;
                OnPropertyChanged(nameof(C1_DetFig_Mode));
            }
        }

        public CgiReqT C1_DetFig_Direction1
        {
            get => c1_DetFig_Direction1;
            set
            {
                c1_DetFig_Direction1 = value;
                OnPropertyChanged(nameof(C1_DetFig_Direction1));
            }
        }

        public CgiReqT C2_DetFig_Human
        {
            get => c2_DetFig_Human;
            set
            {
                c2_DetFig_Human = value;
                OnPropertyChanged(nameof(C2_DetFig_Human));
            }
        }

        public CgiReqT C2_DetFig_Car
        {
            get => c2_DetFig_Car;
            set
            {
                c2_DetFig_Car = value;
                OnPropertyChanged(nameof(C2_DetFig_Car));
            }
        }

        public CgiReqT C2_DetFig_Bike
        {
            get => c2_DetFig_Bike;
            set
            {
                c2_DetFig_Bike = value;
                OnPropertyChanged(nameof(C2_DetFig_Bike));
            }
        }

        public CgiReqT C2_DetFig_Mode
        {
            get => c2_DetFig_Mode;
            set
            {
                c2_DetFig_Mode = value;
                OnPropertyChanged(nameof(C2_DetFig_Mode));
            }
        }

        public CgiReqT C2_DetFig_Direction3
        {
            get => c2_DetFig_Direction3;
            set
            {
                c2_DetFig_Direction3 = value;
                OnPropertyChanged(nameof(C2_DetFig_Direction3));
            }
        }

        private string carText;
        public string CarText
        {
            get => carText;
            set
            {
                carText = value;
                OnPropertyChanged(nameof(CarText));
            }
        }

        private string motorbikeText;
        public string MotorbikeText
        {
            get => motorbikeText;
            set
            {
                motorbikeText = value;
                OnPropertyChanged(nameof(MotorbikeText));
            }
        }

        private string offFlgText;
        public string OffFlgText
        {
            get => offFlgText;
            set
            {
                offFlgText = value;
                OnPropertyChanged(nameof(OffFlgText));
            }
        }

        private string offFlg;
        public string OffFlg
        {
            get => offFlg;
            set
            {
                offFlg = value;
                OnPropertyChanged(nameof(OffFlg));
            }
        }

        private string onFlg;
        public string OnFlg
        {
            get => onFlg;
            set
            {
                onFlg = value;
                OnPropertyChanged(nameof(OnFlg));
            }
        }

        private string infoSetText;
        public string InfoSetText
        {
            get => infoSetText;
            set
            {
                infoSetText = value;
                OnPropertyChanged(nameof(InfoSetText));
            }
        }

        private string infoSetTip;
        public string InfoSetTip
        {
            get => infoSetTip;
            set
            {
                infoSetTip = value;
                OnPropertyChanged(nameof(InfoSetTip));
            }
        }

        /// <summary>
        /// Items for the delete choice. ResetDeleteBtnEnabled treats the entry with key 1 as one
        /// case and every other key as the other case.
        /// </summary>
        private Dictionary<int, string> deleteInfoSet;
        public Dictionary<int, string> DeleteInfoSet
        {
            get => deleteInfoSet;
            set
            {
                deleteInfoSet = value;
                OnPropertyChanged(nameof(DeleteInfoSet));
            }
        }

        private ExpandDrawColorT areaDrawColor1;
        private ExpandDrawColorT areaDrawColor2;

        /// <summary>
        /// Selecting a color drives the first tab. The setter stores the color, then loads that
        /// area's values with IsInitDataBtn raised. It then derives the tab index from the area and
        /// pulses the direction flag. This all runs whether or not the page has loaded, unlike
        /// AreaDrawColor2.
        /// </summary>
        public ExpandDrawColorT AreaDrawColor1
        {
            get => areaDrawColor1;
            set
            {
                areaDrawColor1 = value;

                IsInitDataBtn = true;
                // This runs before the tab index changes, so any mode or direction setters it
                // triggers see IsInitDataBtn as true and do not write back.
                SetCorrespondingTabValue(areaDrawColor1);
                // Area ids are treated as one-based and tab indexes as zero-based. For example, a
                // color whose area casts to 3 selects tab index 2.
                TabSelectedIndex1 = (int)GetAreaByColor(areaDrawColor1) - 1;
                IsInitDataBtn = false;

                // Setting false and then true raises two change notifications. Bindings watching
                // the flag therefore see a transition even when it was already true, and re-read
                // the direction.
                C1_DetFig_DirectionModify = false;
                C1_DetFig_DirectionModify = true;

                OnPropertyChanged(nameof(AreaDrawColor1));
            }
        }

        /// <summary>
        /// Same sequence as AreaDrawColor1, but the load, tab switch and direction pulse only
        /// happen once IsLoadedFlag() is true. Before that, the color is only stored and announced.
        /// </summary>
        public ExpandDrawColorT AreaDrawColor2
        {
            get => areaDrawColor2;
            set
            {
                areaDrawColor2 = value;
                if (IsLoadedFlag())
                {
                    IsInitDataBtn = true;
                    SetCorrespondingTabValue(AreaDrawColor2);
                    TabSelectedIndex2 = (int)GetAreaByColor(areaDrawColor2) - 1;
                    IsInitDataBtn = false;

                    C2_DetFig_DirectionModify = false;
                    C2_DetFig_DirectionModify = true;

                }

                OnPropertyChanged(nameof(AreaDrawColor2));
            }
        }

        private bool c1_DetFig_DirectionModify;
        public bool C1_DetFig_DirectionModify
        {
            get => c1_DetFig_DirectionModify;
            set
            {
                c1_DetFig_DirectionModify = value;
                OnPropertyChanged(nameof(C1_DetFig_DirectionModify));
            }
        }

        private bool c2_DetFig_DirectionModify;
        public bool C2_DetFig_DirectionModify
        {
            get => c2_DetFig_DirectionModify;
            set
            {
                c2_DetFig_DirectionModify = value;
                OnPropertyChanged(nameof(C2_DetFig_DirectionModify));
            }
        }

        /// <summary>
        /// A null value only stores the selection and notifies. Every other step sits inside the
        /// HasValue branch. DirectionVisibility1 is collapsed first, so it ends up visible only for
        /// modes 4 and 16, and only while ModeVisibility1 is Visible.
        /// </summary>
        private KeyValuePair<int, string>? modeSelectedItem1;
        public KeyValuePair<int, string>? ModeSelectedItem1
        {
            get => modeSelectedItem1;
            set
            {
                modeSelectedItem1 = value;
                DirectionVisibility1 = Visibility.Collapsed;
                if (modeSelectedItem1.HasValue == true)
                {
                    ImageSelected1Visibility = Visibility.Visible;
                    // The item key is cast straight to DetectionModeT. Any key other than modes 1,
                    // 2, 4 or 16 hides the image and leaves ImageSelected1 unchanged.
                    switch ((DetectionModeT)modeSelectedItem1.Value.Key)
                    {
                        case DetectionModeT.DetectionMode_1:
                            ImageSelected1 = "garsavikSet_AI_VMD_Intrusion_detection";
                            break;
                        case DetectionModeT.DetectionMode_2:
                            ImageSelected1 = "garsavikSet_AI_VMD_Stagnation_detection";
                            break;
                        case DetectionModeT.DetectionMode_4:
                            if (ModeVisibility1 == Visibility.Visible)
                            {
                                DirectionVisibility1 = Visibility.Visible;
                            }
                            ImageSelected1 = "garsavikSet_AI_VMD_Direction_detection";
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

                    // SwitchModelToDefault runs before the write-back, so a direction it resets in
                    // the store is already in place when the tab values are written and the list
                    // is refreshed.
                    SwitchModelToDefault();
                    if (!IsInitDataBtn)
                    {
                        SetCorrespondingTabValueBase(GetAreaByColor(AreaDrawColor1), 0);
                    }

                    SetListViewDataInfo();
                }
                OnPropertyChanged(nameof(ModeSelectedItem1));
            }
        }

        #region 切换模式对应的默认值

        /// <summary>
        /// 切换模式对应的默认值
        /// </summary>
        private void SwitchModelToDefault()
        {
            // The method chooses its tab from the tabSelectedIndexAI field, not from the setter
            // that called it. It returns early when the chosen tab has no mode or no direction
            // selected. For an index other than 0 or 1, this guard passes and the first-tab values
            // are used.
            if ((tabSelectedIndexAI == 0 && (!DetFig_DirectionItem1.HasValue || !ModeSelectedItem1.HasValue)) || (tabSelectedIndexAI == 1 && (!DetFig_DirectionItem2.HasValue || !ModeSelectedItem2.HasValue)))
            {
                return;
            }

            DrawAreaT curArea = GetAreaByColor(AreaDrawColor1);
            // GetValueOrDefault turns a missing selection into key 0. This line can only be
            // reached with empty first-tab items when the tab index is neither 0 nor 1.
            DetectionModeT mode = (DetectionModeT)ModeSelectedItem1.GetValueOrDefault().Key;
            DirectionSetupT direction = (DirectionSetupT)DetFig_DirectionItem1.GetValueOrDefault().Key;

            // For the second tab, the mode, the direction and the area are all taken from the
            // second set, overriding the first-tab values read above.
            if (tabSelectedIndexAI == 1)
            {
                mode = (DetectionModeT)modeSelectedItem2.Value.Key;
                direction = (DirectionSetupT)DetFig_DirectionItem2.Value.Key;
                curArea = GetAreaByColor(AreaDrawColor2);
            }

            // Only direction mode 4 and line-cross mode 16 carry a direction that may need a
            // default. Every other mode leaves the store untouched.
            if (mode != DetectionModeT.DetectionMode_4 && mode != DetectionModeT.DetectionMode_16)
            {
                return;
            }
            CgiReqT[] changePerimeterList = null;
            bool refreshFlag = false;
            // Only areas whose integer value is below 9 are looked up. For any other area,
            // refreshFlag stays false and the method changes nothing.
            if ((int)curArea < 9)
            {
                // DicHCB is indexed by tab and then by area, giving an array of request keys.
                // Element 5 is the key under which the direction value is read here and written
                // below.
                changePerimeterList = DicHCB[TabSelectedIndexAI][curArea];
                // The stored value is compared as a string against each direction's attribute
                // value converted to int and back to string. For example, an attribute value of
                // "7" is compared as "7".
                string underSpeedDirecParam = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), changePerimeterList[5]);
                switch (mode)
                {
                    case DetectionModeT.DetectionMode_4:
                        // Mode 4 keeps the current direction if the selected item is 0 or 2 to 8,
                        // or if the stored value matches a direction from 1 to 8. Only when all of
                        // these fail is DirectionSetup_7's attribute value written and a refresh
                        // requested.
                        if (direction != DirectionSetupT.DirectionSetup_0 &&
                                direction != DirectionSetupT.DirectionSetup_2 &&
                                direction != DirectionSetupT.DirectionSetup_3 &&
                                direction != DirectionSetupT.DirectionSetup_4 &&
                                direction != DirectionSetupT.DirectionSetup_5 &&
                                direction != DirectionSetupT.DirectionSetup_6 &&
                                direction != DirectionSetupT.DirectionSetup_7 &&
                                direction != DirectionSetupT.DirectionSetup_8 &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_1).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_2).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_3).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_4).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_5).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_6).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_7).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_8).Value.ToTypeDef<int>(0)))
                        {
                            ExpandRAMData.Instance.SetCameraDataByIndex(GetMacAddress(), changePerimeterList[5],
                                CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_7).Value);
                            refreshFlag = true;
                        }
                        break;
                    case DetectionModeT.DetectionMode_16:
                        // Mode 16 accepts only directions 9 to 11, either as the selected item or
                        // as the stored value. Otherwise it writes DirectionSetup_9's attribute
                        // value as the default.
                        if (direction != DirectionSetupT.DirectionSetup_9 &&
                                direction != DirectionSetupT.DirectionSetup_10 &&
                                direction != DirectionSetupT.DirectionSetup_11 &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_10).Value.ToTypeDef<int>(0)) &&
                                underSpeedDirecParam != Convert.ToString(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_11).Value.ToTypeDef<int>(0)))
                        {
                            ExpandRAMData.Instance.SetCameraDataByIndex(GetMacAddress(), changePerimeterList[5],
                                CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value);
                            refreshFlag = true;
                        }
                        break;


                }
            }
            // After a default is written, the matching tab's modify flag is pulsed false then
            // true, so views bound to that tab re-read the direction from the store.
            if (refreshFlag)
            {
                if (tabSelectedIndexAI == 0)
                {
                    C1_DetFig_DirectionModify = false;
                    C1_DetFig_DirectionModify = true;
                }
                else
                {
                    C2_DetFig_DirectionModify = false;
                    C2_DetFig_DirectionModify = true;
                }
            }

        }

        #endregion

        /// <summary>
        /// Mirrors ModeSelectedItem1 for the second tab, with one difference. Only the image and
        /// visibility switch is guarded by HasValue, so SwitchModelToDefault, the write-back and
        /// SetListViewDataInfo also run when the selection is cleared to null.
        /// </summary>
        private KeyValuePair<int, string>? modeSelectedItem2;
        public KeyValuePair<int, string>? ModeSelectedItem2
        {
            get => modeSelectedItem2;
            set
            {
                modeSelectedItem2 = value;
                DirectionVisibility3 = Visibility.Collapsed;
                if (modeSelectedItem2.HasValue == true)
                {
                    ImageSelected2Visibility = Visibility.Visible;
                    // Keys outside modes 1, 2, 4 and 16 collapse the second image and keep the
                    // previous ImageSelected2.
                    switch ((DetectionModeT)modeSelectedItem2.Value.Key)
                    {
                        case DetectionModeT.DetectionMode_1:
                            ImageSelected2 = "garsavikSet_AI_VMD_Intrusion_detection";
                            break;
                        case DetectionModeT.DetectionMode_2:
                            ImageSelected2 = "garsavikSet_AI_VMD_Stagnation_detection";
                            break;
                        case DetectionModeT.DetectionMode_4:
                            if (ModeVisibility2 == Visibility.Visible)
                            {
                                DirectionVisibility3 = Visibility.Visible;
                            }
                            ImageSelected2 = "garsavikSet_AI_VMD_Direction_detection";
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

                // This runs for a null selection too. On tab 1, the guard in SwitchModelToDefault
                // then returns at once, because ModeSelectedItem2 has no value.
                SwitchModelToDefault();
                if (!IsInitDataBtn)
                {
                    // The second tab's values go to tab slot 1, using the area mapped from
                    // AreaDrawColor2. This is skipped while a color setter is loading.
                    SetCorrespondingTabValueBase(GetAreaByColor(AreaDrawColor2), 1);
                }

                SetListViewDataInfo();
                OnPropertyChanged(nameof(ModeSelectedItem2));
            }
        }

        private Visibility imageSelected1Visibility;
        public Visibility ImageSelected1Visibility
        {
            get => imageSelected1Visibility;
            set
            {
                imageSelected1Visibility = value;
                OnPropertyChanged(nameof(ImageSelected1Visibility));
            }
        }

        private Visibility imageSelected2Visibility;
        public Visibility ImageSelected2Visibility
        {
            get => imageSelected2Visibility;
            set
            {
                imageSelected2Visibility = value;
                OnPropertyChanged(nameof(ImageSelected2Visibility));
            }
        }

        /// <summary>
        /// A direction change is written back only after the page has loaded and outside a
        /// color-driven load. The list view is refreshed in the same condition. Before load, the
        /// value is just stored and announced.
        /// </summary>
        private KeyValuePair<int, string>? detFig_DirectionItem1;
        public KeyValuePair<int, string>? DetFig_DirectionItem1
        {
            get => detFig_DirectionItem1;
            set
            {
                detFig_DirectionItem1 = value;
                if (IsLoadedFlag() && !IsInitDataBtn)
                {
                    SetCorrespondingTabValueBase(GetAreaByColor(AreaDrawColor1), 0);
                    SetListViewDataInfo();
                }

                OnPropertyChanged(nameof(DetFig_DirectionItem1));
            }
        }

        /// <summary>
        /// Same as DetFig_DirectionItem1, but for the area of AreaDrawColor2 and tab slot 1.
        /// </summary>
        private KeyValuePair<int, string>? detFig_DirectionItem2;
        public KeyValuePair<int, string>? DetFig_DirectionItem2
        {
            get => detFig_DirectionItem2;
            set
            {
                detFig_DirectionItem2 = value;
                if (IsLoadedFlag() && !IsInitDataBtn)
                {
                    SetCorrespondingTabValueBase(GetAreaByColor(AreaDrawColor2), 1);
                    SetListViewDataInfo();
                }

                OnPropertyChanged(nameof(DetFig_DirectionItem2));
            }
        }

        private string imageSelected1;
        public string ImageSelected1
        {
            get => imageSelected1;
            set
            {
                imageSelected1 = value;
                OnPropertyChanged(nameof(ImageSelected1));
            }
        }

        private string imageSelected2;
        public string ImageSelected2
        {
            get => imageSelected2;
            set
            {
                imageSelected2 = value;
                OnPropertyChanged(nameof(ImageSelected2));
            }
        }

        /// <summary>
        /// Every assignment recomputes the delete button state, including re-selecting the same
        /// item.
        /// </summary>
        private KeyValuePair<int, string> deleteInfoSelectedItem;
        public KeyValuePair<int, string> DeleteInfoSelectedItem
        {
            get => deleteInfoSelectedItem;
            set
            {
                deleteInfoSelectedItem = value;
                ResetDeleteBtnEnabled();
                OnPropertyChanged(nameof(DeleteInfoSelectedItem));
            }
        }

        /// <summary>
        /// Key 1 enables the button only when DrawGraphicsHelper.IsPictures reports pictures for
        /// AreaId16 through AreaId1. Any other key, including the default key 0 before anything is
        /// chosen, follows the enlarged thumbnail view's IsSelected. The result is pushed through
        /// AIVMDDeleteButtonEnabled.
        /// </summary>
        private void ResetDeleteBtnEnabled()
        {
            #region 擦除全部
            if (DeleteInfoSelectedItem.Key == 1)
            {
                if (DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                {
                    AIVMDDeleteButtonEnabled = true;
                }
                else
                {
                    AIVMDDeleteButtonEnabled = false;
                }

            }
            #endregion
            #region 删除区域
            else
            {
                if (GetEnlargeThumbnailViewMode().IsSelected)
                {
                    AIVMDDeleteButtonEnabled = true;
                }
                else
                {
                    AIVMDDeleteButtonEnabled = false;
                }
            }

            #endregion
        }

        /// <summary>
        /// Direction visibility for the first tab. ModeSelectedItem1 collapses it on every change
        /// and shows it again only for modes 4 and 16.
        /// </summary>
        private Visibility directionVisibility1;
        public Visibility DirectionVisibility1
        {
            get => directionVisibility1;
            set
            {
                directionVisibility1 = value;
                OnPropertyChanged(nameof(DirectionVisibility1));
            }
        }

        /// <summary>
        /// Direction visibility for the second tab, suffixed 3 to match C2_DetFig_Direction3.
        /// ModeSelectedItem2 resets it in the same way.
        /// </summary>
        private Visibility directionVisibility3;
        public Visibility DirectionVisibility3
        {
            get => directionVisibility3;
            set
            {
                directionVisibility3 = value;
                OnPropertyChanged(nameof(DirectionVisibility3));
            }
        }
        #endregion

        #endregion

        public const string STR_Alc_elc_speed = "8";
        public const string STR_Dnr = "128";

        #region 与OCX配合状态区

        DrawAreaT det_mask_area = DrawAreaT.AreaId1;
        private int int_area = 2;
        bool m_IsJsonSuccess = false;
        bool m_IsDelFlg = false;
        private int m_IsLineOverFlg = -1;
        DrawAreaT doGraphics = DrawAreaT.AreaId1;
        private bool ivmd3dObject1SizeModify;
        private bool ivmd3dObject2SizeModify;

        #endregion

        private ObservableCollection<AI_VMDDataInfo> _listViewDeviceDataTable;

        private bool toggleButtonChecked;
        private bool isAllModifyColor1, isAllModifyColor2;

        #region Tab属性

        private Type tabPage;
        private Visibility tabSelectedIndexAIVisib;
        private Visibility tabSelectedColor1Visib;
        private Visibility tabSelectedColor2Visib;

        private Visibility tabSelectedIndexAISetVisib;
        private Visibility tabSelectedIndexAISet1Visib;
        private Visibility tabSelectedIndexAISet2Visib;

        #endregion

        #region Tab3文本

        private string depthSettingHeadText;
        private string setLevel;
        private string timeSetText;
        private string infoTypeText;
        private string qualitySettingHeadTest;
        private string qualitySettingBodyTest;
        private string qualitySettingBntText;
        private string settingHeadTest;
        private string settingBodyTest;

        #endregion

        #region 深度方向Tab属性

        private Visibility markerVisibility;
        private string depthMarker;
        private string depthMarkerText;
        private string depthMarkerColor1;
        private string depthMarkerColor2;

        #endregion

        #region 侦测大小Tab属性

        private string sizeSettingText;

        #endregion

        #region 人车两轮检测

        private bool c1_Human_Check, c1_Car_Check, c1_Bike_Check;
        /// <summary>
        /// When this is not Visible, picking mode 4 or 16 in ModeSelectedItem1 still sets the
        /// image, but leaves the direction selector collapsed.
        /// </summary>
        private Visibility modeVisibility1;
        private bool c2_Human_Check, c2_Car_Check, c2_Bike_Check;
        /// <summary>
        /// Plays the same gating role for ModeSelectedItem2 and DirectionVisibility3.
        /// </summary>
        private Visibility modeVisibility2;

        #endregion

        #region 人车两轮大小
        private string ivmd3dObject1Size;
        private string ivmd3dObject2Size;
        #endregion


        #region 赋值给属性

        private int iAreaColor;

        /// <summary>
        /// Direction choices per tab. Their keys are cast to DirectionSetupT by
        /// SwitchModelToDefault.
        /// </summary>
        private Dictionary<int, string> detFig_DirectionItemSource1;
        private Dictionary<int, string> detFig_DirectionItemSource2;

        /// <summary>
        /// Mode choices per tab. Their keys are cast to DetectionModeT in the mode setters, so each
        /// key must be a value of that enum for the image switch to match.
        /// </summary>
        private Dictionary<int, string> modeItemSource1;
        private Dictionary<int, string> modeItemSource2;


        private int modeSelectedIndex1;

        private int modeSelectedIndex2;

        private bool delete3Enabled;
        private bool delete4Enabled;
        /// <summary>
        /// Backing value for AIVMDDeleteButtonEnabled. ResetDeleteBtnEnabled sets it to true or
        /// false on each change of the delete choice.
        /// </summary>
        private bool aIVMDDeleteButtonEnabled;

        /// <summary>
        /// Tab indexes for the two color setters. Each is set to the mapped area's value minus one.
        /// </summary>
        private int tabSelectedIndex1;
        private int tabSelectedIndex2;

        private double tabItemHeaderWidth;

        private double tabItemHeaderWarpWidth;
        #endregion
    }
}
