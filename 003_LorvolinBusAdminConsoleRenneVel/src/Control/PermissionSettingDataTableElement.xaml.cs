/*
 * Shows a user's camera access rights as check boxes, one per UserAccessT flag, each flag named in
 * the box's Tag. Display reads the camera value as a hex number and checks every tagged box whose
 * flag is set. GetDispValue and GetStringToCameraValue OR together the flags of the checked boxes.
 * They return that sum as a decimal string and as an uppercase hex string. The dependency
 * properties control the column title, the header/check-box layout, select-all, and an error
 * display keyed by ErrorUserAccessType. SetErrGridVisibility fills in ErrorUserAccessType from
 * CgiReq.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public partial class PermissionSettingDataTableElement
    {
        /// <summary>
        /// Null hides the error grid; any value, UserAccessTypeT.None included, keeps it shown.
        /// </summary>
        public static readonly DependencyProperty ErrorUserAccessTypeProperty =
             DependencyProperty.Register("ErrorUserAccessType", typeof(UserAccessTypeT?), typeof(PermissionSettingDataTableElement), new PropertyMetadata(null, new PropertyChangedCallback(UserAccessTypePropertyChangedCallback)));

        public static readonly DependencyProperty ColumnNameProperty =
            DependencyProperty.Register("ColumnName", typeof(string), typeof(PermissionSettingDataTableElement), new PropertyMetadata(string.Empty, new PropertyChangedCallback(ColumnNamePropertyChangedCallback)));


        public static readonly DependencyProperty IsShowTitleProperty =
          DependencyProperty.Register("IsShowTitle", typeof(Visibility), typeof(PermissionSettingDataTableElement), new PropertyMetadata(Visibility.Visible, new PropertyChangedCallback(IsShowTitlePropertyChangedCallback)));


        public static readonly DependencyProperty IsAllCheckProperty =
         DependencyProperty.Register("IsAllCheck", typeof(bool), typeof(PermissionSettingDataTableElement), new PropertyMetadata(false, new PropertyChangedCallback(IsAllCheckPropertyChangedCallback)));



        public UserAccessTypeT? ErrorUserAccessType
        {
            get { return (UserAccessTypeT?)GetValue(ErrorUserAccessTypeProperty); }
            set { SetValue(ErrorUserAccessTypeProperty, value); }
        }

        /// <summary>
        /// With a value present, the grid is only made visible when it is Collapsed, so a Hidden
        /// grid stays Hidden.
        /// </summary>
        private static void UserAccessTypePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PermissionSettingDataTableElement ctrl = d as PermissionSettingDataTableElement;
            if (ctrl != null)
            {
                if (!ctrl.ErrorUserAccessType.HasValue)
                {
                    ctrl.ErrGrid.Visibility = Visibility.Collapsed;
                }
                else
                {
                    if (ctrl.ErrGrid.Visibility == Visibility.Collapsed)
                    {
                        ctrl.ErrGrid.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Hiding the grid does not clear ErrorUserAccessType. A later Visible call that maps to
        /// the same type does not raise the callback again, because the value does not change.
        /// CameraCtrlLevel maps to Ctrl, LiveLevel to Live, NoRegUserLevel to NoUser, and any other
        /// request to None.
        /// </summary>
        public override void SetErrGridVisibility(Visibility visibility)
        {
            this.ErrGrid.Visibility = visibility;
            if (visibility == Visibility.Visible)
            {
                if (CgiReq == CgiReqT.CameraCtrlLevel)
                {
                    this.ErrorUserAccessType = UserAccessTypeT.Ctrl;
                }
                else if (CgiReq == CgiReqT.LiveLevel)
                {
                    this.ErrorUserAccessType = UserAccessTypeT.Live;
                }
                else if (CgiReq == CgiReqT.NoRegUserLevel)
                {
                    this.ErrorUserAccessType = UserAccessTypeT.NoUser;
                }
                else
                {
                    this.ErrorUserAccessType = UserAccessTypeT.None;
                }
            }
        }

        public string ColumnName
        {
            get { return (string)GetValue(ColumnNameProperty); }
            set { SetValue(ColumnNameProperty, value); }
        }

        /// <summary>
        /// A null name is ignored, so tbColName keeps its previous text.
        /// </summary>
        private static void ColumnNamePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PermissionSettingDataTableElement ctrl = d as PermissionSettingDataTableElement;
            if (ctrl != null && (e.NewValue != null))
            {
                ctrl.tbColName.Text = e.NewValue.ToString();
            }
        }


        public Visibility IsShowTitle
        {
            get { return (Visibility)GetValue(IsShowTitleProperty); }
            set { SetValue(IsShowTitleProperty, value); }
        }


        /// <summary>
        /// The header and the check-box grid are shown in turn, never both, and the hidden side's
        /// column is set to zero width; no path restores that width. For example, Collapsed hides
        /// the header, zeroes column 0, shows the boxes and sets the error text. Visible does the
        /// reverse and returns before the error text. Since the default is Visible, this runs only
        /// after the value changes.
        /// </summary>
        private static void IsShowTitlePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PermissionSettingDataTableElement ctrl = d as PermissionSettingDataTableElement;
            if (ctrl != null)
            {
                ctrl.TableHeadGrid.Visibility = ctrl.IsShowTitle;
                if (ctrl.TableHeadGrid.Visibility != Visibility.Visible)
                {
                    ctrl.DataTableGrid.ColumnDefinitions[0].Width = new GridLength(0);
                }
                Visibility visibility = ctrl.IsShowTitle == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
                ctrl.CheckBoxContentGrid.Visibility = visibility;
                if (ctrl.CheckBoxContentGrid.Visibility != Visibility.Visible)
                {
                    ctrl.DataTableGrid.ColumnDefinitions[1].Width = new GridLength(0);
                    return;
                }
                ctrl.txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));
            }
        }

        public bool IsAllCheck
        {
            get { return (bool)GetValue(IsAllCheckProperty); }
            set { SetValue(IsAllCheckProperty, value); }
        }

        /// <summary>
        /// Only true checks every CheckBox that is a direct child of CheckBoxContentGrid. False
        /// leaves the boxes as they are.
        /// </summary>
        private static void IsAllCheckPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PermissionSettingDataTableElement ctrl = d as PermissionSettingDataTableElement;
            if (ctrl != null)
            {

                if ((bool)e.NewValue)
                {
                    foreach (UIElement element in ctrl.CheckBoxContentGrid.Children)
                    {
                        if (element is CheckBox)
                        {
                            ((CheckBox)element).IsChecked = true;
                        }
                    }
                }

            }
        }


        /// <summary>
        /// No tip area exists, so TipMsg is null. The error text is filled in later by the
        /// IsShowTitle callback.
        /// </summary>
        public PermissionSettingDataTableElement()
        {
            InitializeComponent();
            this.ErrGrid = this.errMsgGrid;
            this.ErrText = this.txtError;
            this.TipMsg = null;
            this.errMsgGrid.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
        }

        /// <summary>
        /// The camera value is parsed as base 16, so "1A" becomes 26. This parse is outside the
        /// try, so a bad value reaches the caller. Tags are parsed without regard to case. Boxes
        /// without a Tag are left alone, and an unknown tag stops the loop after it is logged.
        /// ValueByCamera is still set afterwards.
        /// </summary>
        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            if (CgiReq == CgiReqT.None)
            {
                return;
            }

            UserAccessT userAccessType = (UserAccessT)Convert.ToInt32(this.GetCameraSettingValue(this.CgiReq, null).ToString(), 16);
            try
            {
                foreach (UIElement element in this.CheckBoxContentGrid.Children)
                {
                    if (element is CheckBox)
                    {
                        if (((CheckBox)element).Tag != null)
                        {
                            ((CheckBox)element).IsChecked = userAccessType.HasFlag((UserAccessT)Enum.Parse(typeof(UserAccessT), ((CheckBox)element).Tag.ToString(), true));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            this.ValueByCamera = (int)userAccessType;
        }

        /// <summary>
        /// Returns the decimal sum of the checked flags as a string, not a number.
        /// </summary>
        public override object GetDispValue()
        {
            return this.GetUserPermissionSettingValue();
        }

        /// <summary>
        /// For example, a sum of "26" is sent as "1A".
        /// </summary>
        public override string GetStringToCameraValue(bool isReset)
        {
            // The camera parses the access flags as hex, so the decimal sum is converted here.
            return Convert.ToInt32(this.GetUserPermissionSettingValue()).ToString("X");
        }

        /// <summary>
        /// Unchecked and indeterminate boxes add nothing. If a checked box's Tag is missing or not
        /// a UserAccessT name, the loop stops and is logged. The flags gathered up to then are
        /// returned. For example, checked boxes with flags 2 and 8 give "10".
        /// </summary>
        private string GetUserPermissionSettingValue()
        {
            int value = 0;
            try
            {
                foreach (UIElement element in CheckBoxContentGrid.Children)
                {
                    if (element is CheckBox)
                    {
                        if (((CheckBox)element).IsChecked.HasValue)
                        {
                            if (((CheckBox)element).IsChecked.Value)
                            {
                                value |= (int)(UserAccessT)Enum.Parse(typeof(UserAccessT), ((CheckBox)element).Tag.ToString(), true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return value.ToString();
        }

        /// <summary>
        /// Runs on every Loaded event, so the header texts follow the current language each time
        /// the element is loaded.
        /// </summary>
        private void ElementBase_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbColName1.Text = CommonFunc.GetLanguageStr(60513);
            this.tbLiveSelectable.Text = CommonFunc.GetLanguageStr(63324);
            this.tbListen.Text = CommonFunc.GetLanguageStr(63325);
            this.tbTalk.Text = CommonFunc.GetLanguageStr(63326);
            this.tbRefreshRate.Text = CommonFunc.GetLanguageStr(63327);
            this.tbSnapShot.Text = CommonFunc.GetLanguageStr(63328);
            this.tbPlaybackLogDisp.Text = CommonFunc.GetLanguageStr(63329);
            this.tbManualRecDelRec.Text = CommonFunc.GetLanguageStr(63330);
            this.tbBrightness.Text = CommonFunc.GetLanguageStr(63331);
            this.tbAUX.Text = CommonFunc.GetLanguageStr(63332);
        }
    }
}
