/*
 * Builds a three-page flip view of thumbnails and keeps the view model's thumbnail selection, zoom
 * target, title edits and visible-image count in step with user input. The constructor fills each
 * of the pages stk_Thumbnail_Page1 to stk_Thumbnail_Page3 with ten ThumbnailControl slots, and
 * binds slot i on every page to the same paths under DispThumblDataList[i]. Click, zoom and
 * text-box events from any slot go to shared handlers that update the ThumbnailCtrlViewModel and
 * then redraw the selection borders and checkboxes of the page shown in flp_Thumbnail. Flipping
 * pages asks the view model to move forward or back, and the bound flag properties below trigger
 * redraws, recolouring or checkbox resets whenever the view model toggles them. Exceptions are
 * written to the log and not rethrown.
 */
#region Using Directives

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using MahApps.Metro.Controls;

using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System.Collections.Generic;
using MaterialDesignExtensions.Controls;
using System.Web;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

#endregion

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// ThumbnailViewControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ThumbnailViewControl : UserControl
    {
        /// <summary>
        /// ID of the thumbnail whose title text box is being edited, set by the click handler and
        /// read by the lost-focus handler as the item whose title is saved or restored.
        /// </summary>
        private int lastGetFocuseId = 0;
        /// <summary>
        /// The construction order matters: InitializeComponent must create the stack panels and
        /// flp_Thumbnail before slots are added, and the slots must exist before GetDrawImageNum
        /// measures the first one.
        /// </summary>
        public ThumbnailViewControl()
        {
            InitializeComponent();

            try
            {
                for (int i = 0; i < 10; i++)
                {
                    ThumbnailControl thumbnailControl = new ThumbnailControl();
                    // Slot width scales with the display: at a ratio of 1 each slot is 238 wide
                    // plus a 3 right margin, so it takes 241 in layout.
                    thumbnailControl.Width = 238 * CommonFunc.CalculationWidthScalingRatio();
                    thumbnailControl.Margin = new Thickness(0, 0, 3, 0);
                    stk_Thumbnail_Page1.Children.Add(thumbnailControl);
                    // Tag holds the slot index within its page (0 to 9), so the same index appears
                    // once on each of the three pages.
                    thumbnailControl.Tag = i;
                    thumbnailControl.ThumbnailClick += stk_Thumbnail_MouseDown;
                    // A double-click and the zoom button both run the same zoom handler.
                    thumbnailControl.ThumbnailDoubleClick += thumbnail_ZoomClickEvent;
                    thumbnailControl.ZoomClickEvent += thumbnail_ZoomClickEvent;
                    thumbnailControl.TextboxLostFocusEvent += thumbnail_TextboxLostFocusEvent;
                    thumbnailControl.TextboxGetFocusEvent += thumbnail_TextboxGetFocusEvent;

                    // Slot i binds by position to DispThumblDataList[i]. The list therefore feeds
                    // at most ten visible items per page, and the same index on another page shows
                    // the same entry.
                    AcWpfUtility.SetBindControl(thumbnailControl,ThumbnailControl.DispImageProperty,"DispThumblDataList["+ i +"].DispImage",BindingMode.OneWay,UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.ThumbnailIdProperty, "DispThumblDataList[" + i + "].ID", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.DateTimeProperty, "DispThumblDataList[" + i + "].ImgDateTimeStr", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.ThumbnailToolTipProperty, "DispThumblDataList["+ i +"].ToolTip", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextFontSizeProperty, "FontSize12px", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextFontFamilyProperty, "FontName", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextBoxIsReadOnlyProperty, "DispThumblDataList[" + i + "].IsReadOnly", BindingMode.OneWay, UpdateSourceTrigger.Default);
                }
                // The view model drives the redraw after scrolling by changing
                // ScrollChangeEventFlg; the callback runs only when the bound value actually
                // changes.
                AcWpfUtility.SetBindControl(this, ThumbnailViewControl.ScrollBindSettingProperty, "ScrollChangeEventFlg", BindingMode.OneWay, UpdateSourceTrigger.Default);
                // Page 2 is built exactly like page 1, with the same handlers and the same indexed
                // bindings.
                for (int i = 0; i < 10; i++)
                {
                    ThumbnailControl thumbnailControl = new ThumbnailControl();
                    thumbnailControl.Width = 238 * CommonFunc.CalculationWidthScalingRatio();
                    thumbnailControl.Margin = new Thickness(0, 0, 3, 0);
                    stk_Thumbnail_Page2.Children.Add(thumbnailControl);
                    thumbnailControl.Tag = i;
                    thumbnailControl.ThumbnailClick += stk_Thumbnail_MouseDown;
                    thumbnailControl.ThumbnailDoubleClick += thumbnail_ZoomClickEvent;
                    thumbnailControl.ZoomClickEvent += thumbnail_ZoomClickEvent;
                    thumbnailControl.TextboxLostFocusEvent += thumbnail_TextboxLostFocusEvent;
                    thumbnailControl.TextboxGetFocusEvent += thumbnail_TextboxGetFocusEvent;

                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.DispImageProperty, "DispThumblDataList[" + i + "].DispImage", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.ThumbnailIdProperty, "DispThumblDataList[" + i + "].ID", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.DateTimeProperty, "DispThumblDataList[" + i + "].ImgDateTimeStr", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.ThumbnailToolTipProperty, "DispThumblDataList[" + i + "].ToolTip", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextFontSizeProperty, "FontSize12px", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextFontFamilyProperty, "FontName", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextBoxIsReadOnlyProperty, "DispThumblDataList[" + i + "].IsReadOnly", BindingMode.OneWay, UpdateSourceTrigger.Default);
                }

                // Page 3 is built the same way, so all three pages hold ten slots each; later
                // loops rely on this when they index the other pages using page 1's child count.
                for (int i = 0; i < 10; i++)
                {
                    ThumbnailControl thumbnailControl = new ThumbnailControl();
                    thumbnailControl.Width = 238 * CommonFunc.CalculationWidthScalingRatio();
                    thumbnailControl.Margin = new Thickness(0, 0, 3, 0);
                    stk_Thumbnail_Page3.Children.Add(thumbnailControl);
                    thumbnailControl.Tag = i;
                    thumbnailControl.ThumbnailClick += stk_Thumbnail_MouseDown;
                    thumbnailControl.ThumbnailDoubleClick += thumbnail_ZoomClickEvent;
                    thumbnailControl.ZoomClickEvent += thumbnail_ZoomClickEvent;
                    thumbnailControl.TextboxLostFocusEvent += thumbnail_TextboxLostFocusEvent;
                    thumbnailControl.TextboxGetFocusEvent += thumbnail_TextboxGetFocusEvent;

                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.DispImageProperty, "DispThumblDataList[" + i + "].DispImage", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.ThumbnailIdProperty, "DispThumblDataList[" + i + "].ID", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.DateTimeProperty, "DispThumblDataList[" + i + "].ImgDateTimeStr", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.ThumbnailToolTipProperty, "DispThumblDataList[" + i + "].ToolTip", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextFontSizeProperty, "FontSize12px", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextFontFamilyProperty, "FontName", BindingMode.OneWay, UpdateSourceTrigger.Default);
                    AcWpfUtility.SetBindControl(thumbnailControl, ThumbnailControl.TextBoxIsReadOnlyProperty, "DispThumblDataList[" + i + "].IsReadOnly", BindingMode.OneWay, UpdateSourceTrigger.Default);
                }

                // If DataContext is not yet a ThumbnailCtrlViewModel here, this call does nothing,
                // and the count is recalculated on the next SizeChanged.
                GetDrawImageNum();
                // Seeds the last-known page so the first flip is compared against the page
                // actually shown, not against 0.
                SelectPageIndex = flp_Thumbnail.SelectedIndex;
                AcWpfUtility.SetBindControl(this, ThumbnailViewControl.ColorChangedProperty, "IsColorChange", BindingMode.OneWay, UpdateSourceTrigger.Default);

            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the control can be left with fewer slots or
                // bindings than the three full pages.
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Bool flag whose value is never read. Any change, from true to false or from false to
        /// true, runs ThumbnailScrollChanged, so the view model must toggle it once for each redraw
        /// it wants.
        /// </summary>
        public static readonly DependencyProperty ScrollBindSettingProperty =
            DependencyProperty.Register("ThumbnailScrollBindSetting", typeof(bool), typeof(ThumbnailViewControl), new PropertyMetadata(false, new PropertyChangedCallback(ThumbnailScrollChanged)));

        public bool ThumbnailScrollBindSetting
        {
            get { return (bool)GetValue(ScrollBindSettingProperty); }
            set
            {
                SetValue(ScrollBindSettingProperty, value);
            }
        }

        /// <summary>
        /// Toggle flag bound to IsColorChange; any change reapplies the ForeColorBase brush to
        /// every slot through CtrlColorChanged.
        /// </summary>
        public static readonly DependencyProperty ColorChangedProperty =
            DependencyProperty.Register("ColorChanged", typeof(bool), typeof(ThumbnailViewControl), new PropertyMetadata(false, new PropertyChangedCallback(CtrlColorChanged)));

        public bool ColorChanged
        {
            get { return (bool)GetValue(ColorChangedProperty); }
            set
            {
                SetValue(ColorChangedProperty, value);
            }
        }

        /// <summary>
        /// Toggle flag for the select-all action. The callback ignores the new value, so setting
        /// either true or false after the other triggers it.
        /// </summary>
        public static readonly DependencyProperty AllSelectedCheckBoxProperty =
            DependencyProperty.Register("AllSelectedCheckBox", typeof(bool), typeof(ThumbnailViewControl), new PropertyMetadata(false, new PropertyChangedCallback(AllSelectedCheckBoxCallBack)));

        public bool AllSelectedCheckBox
        {
            get { return (bool)GetValue(AllSelectedCheckBoxProperty); }
            set
            {
                SetValue(AllSelectedCheckBoxProperty, value);
            }
        }

        /// <summary>
        /// Calls InitSelectCheckedStatus(false) whenever the flag changes; the
        /// ClearSelectedCheckBox callback is identical except that it passes true.
        /// </summary>
        private static void AllSelectedCheckBoxCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ThumbnailViewControl control = d as ThumbnailViewControl;
            if (control != null)
            {
                control.InitSelectCheckedStatus(false);
            }
        }

        /// <summary>
        /// Toggle flag for the clear-selection action, handled the same way as AllSelectedCheckBox.
        /// </summary>
        public static readonly DependencyProperty ClearSelectedCheckBoxProperty =
            DependencyProperty.Register("ClearSelectedCheckBox", typeof(bool), typeof(ThumbnailViewControl), new PropertyMetadata(false, new PropertyChangedCallback(ClearSelectedCheckBoxCallBack)));

        public bool ClearSelectedCheckBox
        {
            get { return (bool)GetValue(ClearSelectedCheckBoxProperty); }
            set
            {
                SetValue(ClearSelectedCheckBoxProperty, value);
            }
        }

        /// <summary>
        /// Passes true to InitSelectCheckedStatus, the only difference from
        /// AllSelectedCheckBoxCallBack.
        /// </summary>
        private static void ClearSelectedCheckBoxCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ThumbnailViewControl control = d as ThumbnailViewControl;
            if (control != null)
            {
                control.InitSelectCheckedStatus(true);
            }
        }

        /// <summary>
        /// Handles a click on any slot. It moves the view model to that thumbnail, updates
        /// SelectThumnailIDList (toggled by the checkbox, or replaced in single-select mode),
        /// refreshes the button state and redraws the visible page's frames.
        /// </summary>
        private void stk_Thumbnail_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ThumbnailControl control = (ThumbnailControl)sender;

                // Only click events whose Timestamp is 0 record the title-edit target; other
                // clicks leave lastGetFocuseId unchanged.
                if (e.Timestamp == 0)
                {
                    lastGetFocuseId = control.ThumbnailId;
                }

                int thumbnailid = control.ThumbnailId;

                // A read-only slot stops here, after the focus ID may already have been recorded,
                // so its selection and the view model stay as they were.
                if (control.TextBoxIsReadOnly)
                {
                    return;
                }
                // Hard cast: a null DataContext skips the work below, but any other type throws
                // and is logged.
                ThumbnailCtrlViewModel viewmodel = (ThumbnailCtrlViewModel)this.DataContext;

                if (viewmodel != null)
                {
                    // Scrolls the view model's grid to the clicked thumbnail before the selection
                    // is changed.
                    viewmodel.DataGridScroll(thumbnailid);
                  
                    viewmodel.SelectThumbnailID = thumbnailid;

                    // In checkbox mode the checkbox state decides membership: checked adds the ID
                    // once (duplicates are skipped), unchecked removes it. Removing an ID that is
                    // not in the list is harmless for a List.
                    if (control.IsSelectByCheckBox)
                    {
                        if (control.checkBoxSelect.IsChecked == true)
                        {
                            if (!viewmodel.SelectThumnailIDList.Contains(control.ThumbnailId))
                            {
                                viewmodel.SelectThumnailIDList.Add(control.ThumbnailId);
                            }
                        }
                        else
                        {
                            viewmodel.SelectThumnailIDList.Remove(control.ThumbnailId);
                            
                        }
                    }
                    else
                    {
                        // In single-select mode the list is cleared and then holds only the
                        // clicked ID, for example [3, 7] becomes [5] after clicking ID 5.
                        viewmodel.SelectThumnailIDList.Clear();
                        viewmodel.SelectThumnailIDList.Add(control.ThumbnailId);

                    }
                    // Runs after the list update so the button state and the redrawn frames both
                    // reflect the new selection.
                    viewmodel.SetBtnCtrlByThumb();
                    
                    
                    SelectThumbnailFrame();
                    
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// Repaints the selection state of the visible page: selected slots get the
        /// SelectThumbnailLine brush and a checked box, all others a transparent brush and an
        /// unchecked box.
        /// </summary>
        private void SelectThumbnailFrame()
        {
            try
            {
                // Loops over page 1's child count for whichever page is shown; flp_Thumbnail index
                // 0 and 1 map to pages 1 and 2, and any other index maps to page 3.
                for (int i = 0; i < stk_Thumbnail_Page1.Children.Count; i++)
                {
                    ThumbnailControl control = new ThumbnailControl();
                    if (flp_Thumbnail.SelectedIndex == 0)
                    {
                        control = (ThumbnailControl)stk_Thumbnail_Page1.Children[i];
                    }
                    else if (flp_Thumbnail.SelectedIndex == 1)
                    {
                        control = (ThumbnailControl)stk_Thumbnail_Page2.Children[i];
                    }
                    else
                    {
                        control = (ThumbnailControl)stk_Thumbnail_Page3.Children[i];
                    }

                    ThumbnailCtrlViewModel viewmodel = (ThumbnailCtrlViewModel)this.DataContext;

                    if (viewmodel != null)
                    {
                        // A slot is drawn as selected only if its ID is in the list and not
                        // negative, so a slot whose bound ID is below zero never shows as
                        // selected.
                        if (viewmodel.SelectThumnailIDList.Contains(control.ThumbnailId) && control.ThumbnailId >= 0)
                        {
                            control.BorderBrush = (SolidColorBrush)App.Current.FindResource("SelectThumbnailLine");
                            control.BorderThickness = new Thickness(2);
                            control.checkBoxSelect.IsChecked = true;
                        }
                        else
                        {
                            control.BorderBrush = new SolidColorBrush(Colors.Transparent);
                            control.BorderThickness = new Thickness(2);
                            control.checkBoxSelect.IsChecked = false;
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
        /// Same redraw as SelectThumbnailFrame. A deselected slot gets a transparent border brush,
        /// and its thickness and checkbox are reset.
        /// </summary>
        private static void ThumbnailScrollChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // This is a hard cast, and the loop below chooses the page from
                // flp_Thumbnail.SelectedIndex exactly as SelectThumbnailFrame does, keeping
                // thickness at 2 for both states.
                ThumbnailViewControl viewControl = (ThumbnailViewControl)obj;
                ThumbnailCtrlViewModel viewmodel = (ThumbnailCtrlViewModel)viewControl.DataContext;

                if (viewmodel != null)
                {
                    for (int i = 0; i < viewControl.stk_Thumbnail_Page1.Children.Count; i++)
                    {
                        ThumbnailControl control = new ThumbnailControl();
                        if (viewControl.flp_Thumbnail.SelectedIndex == 0)
                        {
                            control = (ThumbnailControl)viewControl.stk_Thumbnail_Page1.Children[i];
                        }
                        else if (viewControl.flp_Thumbnail.SelectedIndex == 1)
                        {
                            control = (ThumbnailControl)viewControl.stk_Thumbnail_Page2.Children[i];
                        }
                        else
                        {
                            control = (ThumbnailControl)viewControl.stk_Thumbnail_Page3.Children[i];
                        }
                        if (viewmodel.SelectThumnailIDList.Contains(control.ThumbnailId) && control.ThumbnailId >= 0)
                        {
                            control.BorderBrush = (SolidColorBrush)App.Current.FindResource("SelectThumbnailLine");
                            control.BorderThickness = new Thickness(2);
                            control.checkBoxSelect.IsChecked = true;
                        }
                        else
                        {
                            control.BorderBrush = new SolidColorBrush(Colors.Transparent);
                            control.BorderThickness = new Thickness(2);
                            control.checkBoxSelect.IsChecked = false;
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
        /// Each resize recomputes how many thumbnails fit across the flip view.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                GetDrawImageNum();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

        }

        /// <summary>
        /// Page index before the latest flip; the selection handler compares against it to tell
        /// direction and then overwrites it.
        /// </summary>
        public int SelectPageIndex = 0;
        /// <summary>
        /// Treats the three pages as a ring and decides the flip direction, then asks the view
        /// model for the next or previous set using the first thumbnail's ID as the anchor, and
        /// finally redraws the frames.
        /// </summary>
        private void flp_Thumbnail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                bool Type = true;

                // Type is true for forward: 0→1 and 1→2 match the +1 case, and 2→0 falls to the
                // last branch. 1→0 and 2→1 match the -1 case, and 0→2 is caught by the third
                // check. An unchanged index also ends up as forward.
                if (SelectPageIndex + 1 == flp_Thumbnail.SelectedIndex)
                {
                    Type = true;
                }
                else if (SelectPageIndex - 1 == flp_Thumbnail.SelectedIndex)
                {
                    Type = false;
                }
                else if (SelectPageIndex < flp_Thumbnail.SelectedIndex)
                {
                    Type = false;
                }
                else
                {
                    Type = true;
                }

                // Must be updated before the view model call so that the next flip is compared
                // against this page.
                SelectPageIndex = flp_Thumbnail.SelectedIndex;

                if (!Type)
                {
                    // Page 1's first slot serves as the anchor for every page, which relies on all
                    // pages binding slot 0 to the same list entry. An anchor with a negative ID
                    // sends no update.
                    if (stk_Thumbnail_Page1.Children.Count > 0)
                    {
                        ThumbnailCtrlViewModel viewmodel = (ThumbnailCtrlViewModel)this.DataContext;
                        if (viewmodel != null)
                        {
                            ThumbnailControl thumbnailcontrol = (ThumbnailControl)stk_Thumbnail_Page1.Children[0];
                            if (thumbnailcontrol.ThumbnailId >= 0)
                            {
                                viewmodel.ActiveThumbnailUpdate(false, thumbnailcontrol.ThumbnailId);
                            }
                        }
                    }
                }
                else
                {
                    if (stk_Thumbnail_Page1.Children.Count > 0)
                    {
                        // Forward flips zero the border thickness on page 1's slots;
                        // SelectThumbnailFrame below sets thickness 2 again on the page shown.
                        for (int i = 0; i < stk_Thumbnail_Page1.Children.Count; i++)
                        {
                            ((ThumbnailControl)stk_Thumbnail_Page1.Children[i]).BorderThickness = new Thickness(0);
                        }
                        ThumbnailCtrlViewModel viewmodel = (ThumbnailCtrlViewModel)this.DataContext;
                        if (viewmodel != null)
                        {
                            ThumbnailControl thumbnailcontrol = (ThumbnailControl)stk_Thumbnail_Page1.Children[0];
                            if (thumbnailcontrol.ThumbnailId >= 0)
                            {
                                viewmodel.ActiveThumbnailUpdate(true, thumbnailcontrol.ThumbnailId);
                            }
                        }
                    }
                }


                // Redraws after the view model update so the frames match the newly bound IDs.
                SelectThumbnailFrame();
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

        }

        /// <summary>
        /// Opens the zoom view for the slot that raised the event. A non-slot sender or a negative
        /// ID does nothing.
        /// </summary>
        private void thumbnail_ZoomClickEvent(object sender, System.EventArgs args)
        {
            try
            {
                ThumbnailControl thumbnailcontrol = sender as ThumbnailControl;

                if (thumbnailcontrol == null || thumbnailcontrol.ThumbnailId < 0)
                {
                    return;
                }
                // This is a hard cast without a null check, so a missing DataContext throws and is
                // logged.
                ThumbnailCtrlViewModel viewmodel = (ThumbnailCtrlViewModel)this.DataContext;

                // The ID is set before Execute, which receives null, so the command can only learn
                // the target from ZoomSelectId.
                viewmodel.ZoomSelectId = thumbnailcontrol.ThumbnailId;


                viewmodel.ImageZoomCommand.Execute(null);


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Handles the title text box losing focus. The sender is expected to be the TextBox
        /// itself; any other sender gives a null here, and the resulting exception is logged.
        /// </summary>
        private void thumbnail_TextboxLostFocusEvent(object sender, System.EventArgs args)
        {
            try
            {
                TextBox control = sender as TextBox;

                ThumbnailCtrlViewModel viewmodel = (ThumbnailCtrlViewModel)this.DataContext;

                // The title data is looked up for lastGetFocuseId, not for the sender's slot, so
                // it depends on the click handler having recorded the ID first.
                Tuple<string, string> currentInfo = viewmodel.GetTitleToXml(lastGetFocuseId);

                // An emptied box is refilled and nothing is saved: Item1 is used if present,
                // otherwise Item2. For example, ("", "default") restores "default".
                if (string.IsNullOrEmpty(control.Text))
                {
                    if (!string.IsNullOrEmpty(currentInfo.Item1))
                    {
                        control.Text = currentInfo.Item1;
                    }
                    else
                    {
                        control.Text = currentInfo.Item2;
                    }
                }
                else
                {
                    // Text equal to Item2 is not saved, and any other non-empty text is written
                    // through SetTitleToXml for the recorded ID.
                    if (control.Text.Equals(currentInfo.Item2))
                    {
                        return;
                    }

                    viewmodel.SetTitleToXml(control.Text, lastGetFocuseId);

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private void thumbnail_TextboxGetFocusEvent(object sender, System.EventArgs args)
        {

        }

        /// <summary>
        /// Sets DrawImageNum from the flip view's width divided by one slot's layout width, which
        /// includes its margin. It does nothing when there is no view model or no slot.
        /// </summary>
        private void GetDrawImageNum()
        {
            try
            {
                ThumbnailCtrlViewModel viewmodel = (ThumbnailCtrlViewModel)this.DataContext;
                if (viewmodel != null)
                {
                    double ImageNum = 0;
                    if (stk_Thumbnail_Page1.Children.Count > 0)
                    {
                        // With ActualWidth 1000 and a slot desired width of 241, Num is about
                        // 4.149.
                        double Num = flp_Thumbnail.ActualWidth / stk_Thumbnail_Page1.Children[0].DesiredSize.Width;
                        ImageNum = Math.Floor(Num);

                        // The floor is 4, and subtracting 0.9 gives 3.1. That is at most Num, so 1
                        // is added to give 4.1. For any finite Num the comparison holds, so the
                        // result is floor(Num) + 0.1.
                        ImageNum -= 0.9;

                        if (ImageNum <= Num)
                        {
                            ImageNum += 1;
                        }

                        // A non-positive result is stored as 0, and a NaN result also fails the
                        // test and becomes 0.
                        if (ImageNum > 0)
                        {
                            viewmodel.DrawImageNum = ImageNum;
                        }
                        else
                        {
                            viewmodel.DrawImageNum = 0;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }
        }

        /// <summary>
        /// Reads the ForeColorBase brush from application resources and applies it as the text
        /// colour of every slot on all three pages.
        /// </summary>
        private static void CtrlColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ThumbnailViewControl control = d as ThumbnailViewControl;
                if (control != null)
                {
                    SolidColorBrush TextFontColor = (SolidColorBrush)App.Current.FindResource("ForeColorBase");

                    if (control.stk_Thumbnail_Page1.Children.Count > 0)
                    {
                        // Uses page 1's count to index pages 2 and 3 as well, which relies on all
                        // three pages having been built with the same number of slots.
                        for (int i = 0; i < control.stk_Thumbnail_Page1.Children.Count; i++)
                        {
                            ((ThumbnailControl)control.stk_Thumbnail_Page1.Children[i]).TextFontColor = TextFontColor;
                            ((ThumbnailControl)control.stk_Thumbnail_Page2.Children[i]).TextFontColor = TextFontColor;
                            ((ThumbnailControl)control.stk_Thumbnail_Page3.Children[i]).TextFontColor = TextFontColor;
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
        /// Lets the view model reset its checkbox selection state, with isClear passed straight
        /// through, and then redraws the frames. Nothing happens if there is no view model or its
        /// selection list is null.
        /// </summary>
        private void InitSelectCheckedStatus(bool isClear)
        {
            ThumbnailCtrlViewModel viewmodel = this.DataContext as ThumbnailCtrlViewModel;
            if (viewmodel != null && viewmodel.SelectThumnailIDList != null)
            {
                viewmodel.InitSelectedCheckBoxList(isClear);

                SelectThumbnailFrame();
            }
        }
    }
}
