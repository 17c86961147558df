/*
 * A WPF user control that pairs an icon label with a combo box of int-keyed string pairs, used to
 * show and edit the camera setting selected by CgiReq for the device at MacAddress. Each
 * dependency property has a change callback that copies its value onto the matching inner control.
 * Display either binds a supplied ItemSource and preselects the camera's current value, or, with
 * no source, asks DisplayProcess for the items, hint title and display value. When the user picks
 * an item, its key is mapped through the CgiReq enum attributes to a camera string, which is
 * stored in ExpandRAMData under MacAddress.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using MaterialDesignThemes.Wpf;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// ComBoxWithImageElement.xaml 的互動邏輯
    /// </summary>
    public partial class ComBoxWithImageElement : ExpandElementBase
    {
        /// <summary>
        /// Content for imageLabel; it is filled by the IconReource callback and pushed to the label
        /// again at the end of ComboBoxWithImageDisplayProcess.
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(object), typeof(ComBoxWithImageElement), new PropertyMetadata(null));

        /// <summary>
        /// Resource key of a Viewbox icon; the callback looks it up and shows it.
        /// </summary>
        public static readonly DependencyProperty IconReourceProperty =
            DependencyProperty.Register("IconReource", typeof(string), typeof(ComBoxWithImageElement), new PropertyMetadata(string.Empty, IconReourcePropertyCallback));

        public static readonly DependencyProperty ImageVisibilityProperty =
            DependencyProperty.Register("ImageVisibility", typeof(Visibility), typeof(ComBoxWithImageElement), new PropertyMetadata(Visibility.Visible, SetImageVisibility));

        public static readonly DependencyProperty ComboBoxIsEnabledProperty =
            DependencyProperty.Register("ComboBoxIsEnabled", typeof(bool), typeof(ComBoxWithImageElement), new PropertyMetadata(true, SetComboBoxIsEnabled));

        /// <summary>
        /// Only assigning a different dictionary raises SetItemSource, which rebinds the combo;
        /// changing entries inside the same instance raises no callback, because the property value
        /// is unchanged.
        /// </summary>
        public static readonly DependencyProperty ItemSourceProperty =
            DependencyProperty.Register("ItemSource", typeof(Dictionary<int, string>), typeof(ComBoxWithImageElement), new PropertyMetadata(null, SetItemSource));

        /// <summary>
        /// Mirrors the combo's selection as a nullable pair; null means nothing selected or a
        /// selected item that is not an int/string pair.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(KeyValuePair<int, string>?), typeof(ComBoxWithImageElement), new PropertyMetadata(null, SetSelectedItem));

        public static readonly DependencyProperty TipTextProperty =
            DependencyProperty.Register("TipText", typeof(string), typeof(ComBoxWithImageElement), new PropertyMetadata(string.Empty, SetTipText));

        /// <summary>
        /// The default of -1 is the Selector value for no selection.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(
            "SelectedIndex", typeof(int), typeof(ComBoxWithImageElement), new PropertyMetadata(-1, SelectedIndexCallBack));

        public ComBoxWithImageElement()
        {
            // Hands the error grid, error text and tip label to the base class so its shared error
            // and tip logic can drive them.
            InitializeComponent();
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = tipMsg;

            // Set Error Message Default Values
            errMsgGrid.SetValue(VisibilityProperty, Visibility.Collapsed);
            // Error text starts with the generic message from the language table.
            txtError.SetValue(System.Windows.Controls.TextBlock.TextProperty, CommonFunc.GetLanguageStr((int)LangAdvExpansionCameraSetting.Error_Message));
        }

        private void ComBoxWithImageElement_Loaded(object sender, RoutedEventArgs e)
        {
            // The font is copied once, on Loaded, so later FontFamily changes do not reach the
            // tooltip text.
            txtToolTip.FontFamily = this.FontFamily;
        }

        public object Image
        {
            get { return GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public string IconReource
        {
            get { return (string)GetValue(IconReourceProperty); }
            set { SetValue(IconReourceProperty, value); }
        }

        private static void IconReourcePropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var This = (ComBoxWithImageElement)d;
            // A null or empty key leaves the previous Image in place; FindResource throws if the
            // key is not found, and the cast throws if the resource is not a Viewbox.
            if (!string.IsNullOrEmpty(This.IconReource))
            {
                This.Image = (Viewbox)This.FindResource(This.IconReource);
                This.imageLabel.SetValue(System.Windows.Controls.ContentControl.ContentProperty, This.Image);
            }
        }

        public Visibility ImageVisibility
        {
            get { return (Visibility)GetValue(ImageVisibilityProperty); }
            set { SetValue(ImageVisibilityProperty, value); }
        }

        private static void SetImageVisibility(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var This = (ComBoxWithImageElement)d;
            This.imageLabel.Visibility = This.ImageVisibility;
        }

        public bool ComboBoxIsEnabled
        {
            get { return (bool)GetValue(ComboBoxIsEnabledProperty); }
            set { SetValue(ComboBoxIsEnabledProperty, value); }
        }

        private static void SetComboBoxIsEnabled(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var This = (ComBoxWithImageElement)d;
            This.cmb.IsEnabled = This.ComboBoxIsEnabled;
        }

        public Dictionary<int, string> ItemSource
        {
            get { return (Dictionary<int, string>)GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }

        private static void SetItemSource(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ComBoxWithImageElement)d).Display(false, true, false);
        }

        public KeyValuePair<int, string>? SelectedItem
        {
            get { return (KeyValuePair<int, string>?)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        private static void SetSelectedItem(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var This = (ComBoxWithImageElement)d;
            // If comboBox_SelectionChanged is attached and the selection really changes, that
            // handler runs and also writes the new value to ExpandRAMData.
            This.cmb.SelectedItem = This.SelectedItem;
        }

        public void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Events that only remove items, such as clearing SelectedValue to null, are
                // ignored, so SelectedItem and the RAM value are left as they were.
                if (0 < e.AddedItems.Count)
                {
                    // An item of another type clears SelectedItem but still falls through to the
                    // RAM write below.
                    if (e.AddedItems[0] is KeyValuePair<int, string>)
                    {
                        SelectedItem = (KeyValuePair<int, string>)e.AddedItems[0];
                    }
                    else
                    {
                        SelectedItem = null;
                    }

                    // The value stored is the mapped camera string, or null when the selected key
                    // has no enum attribute.
                    ExpandRAMData.Instance.SetExpandRAMDataValue(MacAddress, CgiParamMgr.GetCgiParamModelByIndex(CgiReq).GetParam, GetStringToCameraValue(false));
                }
            }
            catch(Exception exp)
            {
                // Errors, including a failed cast in GetStringToCameraValue, are logged and
                // swallowed, so the selection stays changed in the UI.
                LogHelper.WriteLog(exp, string.Empty);
            }
        }

        public string TipText
        {
            get { return (string)GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }

        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var This = (ComBoxWithImageElement)d;
            This.txtToolTip.Text = This.TipText;
        }

        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            if(isItemSource && (null != ItemSource))
            {
                // The handler is detached while the source is swapped, so the selection reset
                // caused by the new source writes nothing. It is reattached before the camera
                // value is selected, so that selection does write.
                cmb.SelectionChanged -= comboBox_SelectionChanged;
                cmb.SetValue(ItemsControl.ItemsSourceProperty, ItemSource);
                cmb.SelectionChanged += comboBox_SelectionChanged;
                // Clearing to null first forces a real change. For example, with 2 already
                // selected and camera value 2, setting 2 alone changes nothing; null then 2
                // re-adds the item and fires the handler.
                cmb.SetValue(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, null);
                cmb.SetValue(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, GetCameraSettingTabValue(CgiReq, MacAddress));
            }
            else
            { 
                // Default Value Setting - Display Info (After select Camera)
                if (CgiReq.Equals(CgiReqT.NULL))
                {
                    return;    
                }
                ComboBoxWithImageDisplayProcess();
            }
        }

        private void ComboBoxWithImageDisplayProcess()
        {
            object displayValue;
            System.Collections.IEnumerable comboBoxSource;
            string selectTitle;
            string hintTitle;
            bool isKeyCompare;

            // Update - Detect Common - ComboBoxWithImage Control
            if (CgiReq.Equals(CgiReqT.Det_fig1_mode) || CgiReq.Equals(CgiReqT.Det_fig2_mode) ||
                CgiReq.Equals(CgiReqT.Det_fig3_mode) || CgiReq.Equals(CgiReqT.Det_fig4_mode) ||
                CgiReq.Equals(CgiReqT.Det_fig5_mode) || CgiReq.Equals(CgiReqT.Det_fig6_mode) ||
                CgiReq.Equals(CgiReqT.Det_fig7_mode) || CgiReq.Equals(CgiReqT.Det_fig8_mode) || // VMD - AC4002
                CgiReq.Equals(CgiReqT.adam_cgi_Det_fig1_mode) || CgiReq.Equals(CgiReqT.adam_cgi_Det_fig2_mode) ||
                CgiReq.Equals(CgiReqT.adam_cgi_Det_fig3_mode) || CgiReq.Equals(CgiReqT.adam_cgi_Det_fig4_mode) ||
                CgiReq.Equals(CgiReqT.adam_cgi_Det_fig5_mode) || CgiReq.Equals(CgiReqT.adam_cgi_Det_fig6_mode) ||
                CgiReq.Equals(CgiReqT.adam_cgi_Det_fig7_mode) || CgiReq.Equals(CgiReqT.adam_cgi_Det_fig8_mode) || // VMD - S30/S35
                // Update - AC4002 - VMD 360 All Setting
                CgiReq.Equals(CgiReqT.Det_fig1_mode_360Degree) || CgiReq.Equals(CgiReqT.Det_fig2_mode_360Degree) ||
                CgiReq.Equals(CgiReqT.Det_fig3_mode_360Degree) || CgiReq.Equals(CgiReqT.Det_fig4_mode_360Degree) ||
                CgiReq.Equals(CgiReqT.Det_fig5_mode_360Degree) || CgiReq.Equals(CgiReqT.Det_fig6_mode_360Degree) ||
                CgiReq.Equals(CgiReqT.Det_fig7_mode_360Degree) || CgiReq.Equals(CgiReqT.Det_fig8_mode_360Degree) || // VMD - AC4002
                CgiReq.Equals(CgiReqT.adam_cgi_Det_fig1_mode_360Degree) || CgiReq.Equals(CgiReqT.adam_cgi_Det_fig2_mode_360Degree) ||
                CgiReq.Equals(CgiReqT.adam_cgi_Det_fig3_mode_360Degree) || CgiReq.Equals(CgiReqT.adam_cgi_Det_fig4_mode_360Degree) ||
                CgiReq.Equals(CgiReqT.adam_cgi_Det_fig5_mode_360Degree) || CgiReq.Equals(CgiReqT.adam_cgi_Det_fig6_mode_360Degree) ||
                CgiReq.Equals(CgiReqT.adam_cgi_Det_fig7_mode_360Degree) || CgiReq.Equals(CgiReqT.adam_cgi_Det_fig8_mode_360Degree)) // VMD - S30/S35
            {
                // The 32 detection-figure mode requests (figures 1–8, plain and adam_cgi, normal
                // and 360Degree) use the AI VMD variant, which also receives this control's
                // ItemSource. All other requests use the generic lookup.
                DisplayProcess.GetDefComboBoxDisplayForAiVMD(MacAddress,
                                                        CgiParamModel,
                                                        GetCameraSettingTabValue,
                                                        ItemSource,
                                                        out displayValue,
                                                        out comboBoxSource,
                                                        out selectTitle,
                                                        out hintTitle,
                                                        out isKeyCompare);
            }
            else
            {
                // The generic lookup gets no ItemSource; items and value come only from the
                // CgiParamModel and the camera value getter.
                DisplayProcess.GetDefTitleAndSource(MacAddress,
                                                CgiParamModel,
                                                GetCameraSettingTabValue,
                                                out displayValue,
                                                out comboBoxSource,
                                                out selectTitle,
                                                out hintTitle,
                                                out isKeyCompare);
            }
            // Default Value Setting - Tool Tip
            TipText = GetHintLanguageStr(CgiParamModel);

            // Default Value Setting
            cmb.SetValue(HintAssist.HintProperty, selectTitle);
            // The source is replaced while the handler may still be attached, so resetting and
            // then selecting displayValue can write to ExpandRAMData, unlike the guarded swap in
            // Display.
            cmb.SetValue(ItemsControl.ItemsSourceProperty, comboBoxSource);
            cmb.SetValue(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, null);
            // The same null-then-value step as in Display makes an equal value still count as a
            // new selection.
            cmb.SetValue(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, displayValue);
            // ValueByCamera keeps the raw displayValue as loaded, not the item the combo matched.
            ValueByCamera = displayValue;
            
            // Image is null here if IconReource was never set, which empties the label.
            imageLabel.SetValue(System.Windows.Controls.ContentControl.ContentProperty, Image);
        }

        public override object GetDispValue()
        {
            // This is the combo's SelectedValue, not the mapped camera string.
            return cmb.SelectedValue;
        }

        public override string GetStringToCameraValue(bool isReset)
        {
            var enumAttributes = CommonResource.GetEnumAttributesByCgiReq(CgiReq);
            // With nothing selected there is no value to send.
            if (null == cmb.SelectedItem)
            {
                return null;
            }
            // The selected item must be an int/string pair. Its key looks up the CgiReq enum
            // attributes, for example key 3 returns attribute 3's Value, and a key missing from
            // the attributes returns null.
            return enumAttributes.ContainsKey(((KeyValuePair<int, string>)cmb.SelectedItem).Key)
                    ? enumAttributes[((KeyValuePair<int, string>)cmb.SelectedItem).Key].Value : null;
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        private static void SelectedIndexCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var This = (ComBoxWithImageElement)d;
            // An out-of-range index, other than -1, is handled by ComboBox itself.
            This.cmb.SelectedIndex = This.SelectedIndex;
        }
    }
}
