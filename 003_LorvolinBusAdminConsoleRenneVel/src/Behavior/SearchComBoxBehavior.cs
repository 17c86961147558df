/*
 * Adjusts a searchable ComboBox's template and finds its popup's ScrollViewer. On attach, when
 * UpdateFlg is not Collapsed, work is queued at Background priority. Once the owning window is
 * loaded, that work resizes the template's editable TextBox, hides the toggle button's arrow, and
 * hooks TextChanged so the caret moves to the end after each edit. Separately, each change of
 * IsPopupOpened searches PART_Popup's content for a ScrollViewer and stores it, until one has been
 * found. Exceptions are caught and logged instead of propagating.
 */
using MahApps.Metro.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;
using System.Windows.Shapes;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class SearchComBoxBehavior : Behavior<ComboBox>
    {
        public string MacAddress
        {
            get => (string)GetValue(MacAddressProperty);
            set => SetValue(MacAddressProperty, value);
        }

        /// <summary>
        /// MacAddressProperty
        /// </summary>
        public static readonly DependencyProperty MacAddressProperty =
            DependencyProperty.Register("MacAddress", typeof(string),
            typeof(SearchComBoxBehavior), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 更新フラグ
        /// </summary>
        public Visibility UpdateFlg
        {
            // Backed by PageTypeProperty, which is registered under the name "UpdateFlg".
            get => (Visibility)GetValue(PageTypeProperty);
            set => SetValue(PageTypeProperty, value);
        }
        /// <summary>
        ///  PageTypeProperty
        /// </summary>
        public static readonly DependencyProperty PageTypeProperty =
            DependencyProperty.Register("UpdateFlg", typeof(Visibility),
            typeof(SearchComBoxBehavior), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Filled by PopupOpenedChanged. Once it is non-null the popup is not searched again.
        /// </summary>
        public ScrollViewer SearchComboBoxPopupScrollViewer
        {
            get => (ScrollViewer)GetValue(SearchComboBoxPopupProperty);
            set => SetValue(SearchComboBoxPopupProperty, value);
        }

        /// <summary>
        /// SearchComboBox専用のPopupのScrollViewerを取得する
        /// 範囲外スクロールを無効化する対処で必要
        /// </summary>
        public static readonly DependencyProperty SearchComboBoxPopupProperty =
            DependencyProperty.Register("SearchComboBoxPopupScrollViewer", typeof(ScrollViewer),
                typeof(SearchComBoxBehavior), new PropertyMetadata(null));

        public bool IsPopupOpened
        {
            get => (bool)GetValue(IsPopupOpenedProperty);
            set => SetValue(IsPopupOpenedProperty, value);
        }

        /// <summary>
        /// SearchComboBoxPopupのオープン判定
        /// </summary>
        public static readonly DependencyProperty IsPopupOpenedProperty =
            DependencyProperty.Register("IsPopupOpened", typeof(bool),
                typeof(SearchComBoxBehavior), new PropertyMetadata(false, PopupOpenedChanged));

        /// <summary>
        /// SearchComboBoxPopupのオープン判定
        /// </summary>
        private static void PopupOpenedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SearchComBoxBehavior fBehavior = (SearchComBoxBehavior)d;
            // The callback fires on both opening and closing, and the search runs only while
            // nothing is stored yet.
            if (fBehavior.SearchComboBoxPopupScrollViewer == null)
            {
                var popup = TreeHelper.FindChild<MaterialDesignThemes.Wpf.ComboBoxPopup>(fBehavior.AssociatedObject, "PART_Popup");
                var childObjects = TreeHelper.GetChildObjects(popup, false);

                // Each ContentControl child is searched. If several hold a ScrollViewer, the last
                // one found is kept.
                foreach (var childObject in childObjects)
                {
                    if (childObject is ContentControl)
                    {
                        var scrollviewer = TreeHelper.FindChild<ScrollViewer>(childObject as ContentControl, "");
                        if (scrollviewer != null)
                        {
                            fBehavior.SearchComboBoxPopupScrollViewer = scrollviewer;
                        }
                    }
                }
            }
        }

        protected override void OnAttached()
        {
            try
            {
                base.OnAttached();
                var cmb = this.AssociatedObject;
                if (cmb != null)
                {
                    // With the default Collapsed, attaching returns here and the template is left
                    // unchanged.
                    if (UpdateFlg == Visibility.Collapsed)
                    {
                        return;
                    }

                    try
                    {
                        //textbox設定参照
                        Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                //Controlテンプレートのルートパネルを見る
                                Window _Window = TreeHelper.TryFindParent<Window>(cmb);
                                // If the window is not loaded when the queued work runs, nothing
                                // is changed and nothing retries.
                                if (_Window != null && _Window.IsLoaded)
                                {
                                    Grid targetGrid = cmb.Template.FindName("templateRoot", cmb) as Grid;

                                    ToggleButton button = targetGrid.FindName("toggleButton") as ToggleButton;
                                    

                                    Path path = button.Template.FindName("arrow", button) as Path;

                                    TextBox _textRoot = targetGrid.FindName("PART_EditableTextBox") as TextBox;
                                    // The base width is scaled by the ratio. For example, a ratio
                                    // of 1.5 gives 281 * 1.5 = 421.5.
                                    _textRoot.Width = 281d * CommonFunc.CalculationWidthScalingRatio();

                                    _textRoot.TextChanged += TextChanged;
                                    // 矢印を消す
                                    path.Visibility = Visibility.Collapsed;

                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLogError(ex);
                            }
                        }), System.Windows.Threading.DispatcherPriority.Background);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLogError(ex);
                    }
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// キャレットを末尾に移動
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">TextChangedEventArgs</param>
        private static void TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Setting SelectionStart to the text length moves the caret after the last character.
            // Empty text is left as it is.
            try
            {
                TextBox sectTextBox = (TextBox)sender;
                if (!String.IsNullOrEmpty(sectTextBox.Text))
                {
                    sectTextBox.SelectionStart = sectTextBox.Text.Length;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
    }
}
