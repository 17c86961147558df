/*
 * A user control wrapping a titled combo box. Values the host sets on its dependency properties
 * are pushed into named child elements through change callbacks: title text, tip text, font size,
 * width, hint, items and selected index. The user's choice flows back out through SelectedItem and
 * CheckedCommand. Items are a Dictionary<int, string>, so each entry is a KeyValuePair, and
 * SelectedIndex counts positions in that list, not dictionary keys. Nothing copies a user's pick
 * back into SelectedIndex, so that property only carries what the host last set.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GarsaVik.AiOnsiteOfflineTools.Control
{
    /// <summary>
    /// ComboBoxElement.xaml 的交互逻辑
    /// </summary>
    public partial class ComboBoxElement : UserControl
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public ComboBoxElement()
        {
            InitializeComponent();
            // Both start collapsed because the Title and TipMessage callbacks run only when a
            // value differs from the null default; without these lines an unset title or tip would
            // stay visible but empty.
            this.tipMsg.Visibility = Visibility.Collapsed;
            this.title.Visibility = Visibility.Collapsed;
        }

        #region FontSize
        /// <summary>
        /// 字体大小
        /// </summary>
        public double ComboxBoxFontSize
        {
            get { return (double)GetValue(ComboxBoxFontSizeProperty); }
            set { SetValue(ComboxBoxFontSizeProperty, value); }
        }

        /// <summary>
        /// The callback does not fire for the 10.0 default, so the title and combo box keep the
        /// font size from XAML until a different value is assigned.
        /// </summary>
        public static readonly DependencyProperty ComboxBoxFontSizeProperty = DependencyProperty.Register(nameof(ComboxBoxFontSize), typeof(double), typeof(ComboBoxElement), new PropertyMetadata(10.0, ComboxBoxFontSizeCallback));

        /// <summary>
        /// 字体大小回调
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void ComboxBoxFontSizeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as ComboBoxElement;
            var fontSize = (double)e.NewValue;
            control.title.FontSize = fontSize;
            control.comboBox.FontSize = fontSize;
        }
        #endregion

        #region text



        /// <summary>
        /// 文本
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(ComboBoxElement), new PropertyMetadata(null, TitleCallback));

        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void TitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as ComboBoxElement;
            var text = (string)e.NewValue;
            // Null or an empty string only hides the title and leaves the previous Text in place;
            // a later non-empty value overwrites it as the title is shown again.
            if (!string.IsNullOrEmpty(text))
            {
                control.title.Visibility = Visibility.Visible;
                control.title.Text = text;
            }
            else
            {
                control.title.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string TipMessage
        {
            get { return (string)GetValue(TipMessageProperty); }
            set { SetValue(TipMessageProperty, value); }
        }

        public static readonly DependencyProperty TipMessageProperty = DependencyProperty.Register(nameof(TipMessage), typeof(string), typeof(ComboBoxElement), new PropertyMetadata(null, TipMessageCallback));

        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void TipMessageCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as ComboBoxElement;
            var text = (string)e.NewValue;
            // Visibility is toggled on tipMsg while the text goes into txtToolTip, so the whole
            // tip element appears or disappears together.
            if (!string.IsNullOrEmpty(text))
            {
                control.tipMsg.Visibility = Visibility.Visible;
                control.txtToolTip.Text = text;
            }
            else
            {
                control.tipMsg.Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        #region Commond
        /// <summary>
		/// 控件下拉框选择项命令
		/// </summary>
		public ICommand CheckedCommand
        {
            get { return (ICommand)GetValue(CheckedCommandProperty); }
            set { SetValue(CheckedCommandProperty, value); }
        }

        /// <summary>
        /// No metadata or callback is registered, so the command is only read in
        /// comboBox_SelectionChanged, which passes this control as the parameter.
        /// </summary>
        public static readonly DependencyProperty CheckedCommandProperty = DependencyProperty.Register(nameof(CheckedCommand), typeof(ICommand), typeof(ComboBoxElement));
        #endregion


        /// <summary>
        /// 自动选择选项 如果是-1则为无选中但显示提示
        /// </summary>
        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        /// <summary>
        /// With the -1 default the inner box starts with nothing selected and shows its hint. A
        /// later value is copied straight into the inner box, and that raises SelectionChanged, so
        /// CheckedCommand runs for host-driven changes too.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(ComboBoxElement), new PropertyMetadata(-1, SelectedIndexCallBack));

        /// <summary>
		/// 自动选择选项 回调
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void SelectedIndexCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ComboBoxElement)d;
            control.comboBox.SelectedIndex = (int)e.NewValue;
        }
        /// <summary>
        /// 提示文字
        /// </summary>
        public string HintText
        {
            get { return (string)GetValue(HintTextProperty); }
            set { SetValue(HintTextProperty, value); }
        }

        /// <summary>
        /// The callback copies the value onto the MaterialDesign HintAssist.Hint attached property
        /// of the inner box, which that library's combo box style shows as placeholder text.
        /// </summary>
        public static readonly DependencyProperty HintTextProperty = DependencyProperty.Register(nameof(HintText), typeof(string), typeof(ComboBoxElement), new PropertyMetadata(null, HintTextCallBack));
        /// <summary>
		/// 控件提示文字 回调
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void HintTextCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ComboBoxElement).comboBox.SetValue(MaterialDesignThemes.Wpf.HintAssist.HintProperty, e.NewValue);
        }



        public Dictionary<int, string> ComboBoxItemSource
        {
            get { return (Dictionary<int, string>)GetValue(ComboBoxItemSourceProperty); }
            set { SetValue(ComboBoxItemSourceProperty, value); }
        }

        /// <summary>
        /// For example, with items {5:"A", 9:"B"} and SelectedIndex 1, the callback selects the
        /// pair (9, "B"), the second entry in the dictionary's enumeration order, not key 1.
        /// </summary>
        public static readonly DependencyProperty ComboBoxItemSourceProperty = DependencyProperty.Register(nameof(ComboBoxItemSource), typeof(Dictionary<int, string>), typeof(ComboBoxElement), new PropertyMetadata(null, SetComboBoxItemSourceByVM));

        /// <summary>
        /// 赋值 回调
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetComboBoxItemSourceByVM(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as ComboBoxElement;
            control.comboBox.ItemsSource = e.NewValue as Dictionary<int, string>;
            // The number is a position in the new list, as in the SelectedIndex callback, and -1
            // selects nothing. It is applied after ItemsSource so the selection survives
            // the list being replaced.
            control.comboBox.SelectedIndex = control.SelectedIndex;
        }

        /// <summary>
        /// This is only written by the selection handler. Setting it from outside has no callback
        /// and does not move the inner box's selection.
        /// </summary>
        public KeyValuePair<int, string>? SelectedItem
        {
            get { return (KeyValuePair<int, string>?)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(KeyValuePair<int, string>?), typeof(ComboBoxElement));

        #region Width
        /// <summary>
        /// 下拉框宽度
        /// </summary>
        public double ComboxBoxWidth
        {
            get { return (double)GetValue(ComboxBoxWidthProperty); }
            set { SetValue(ComboxBoxWidthProperty, value); }
        }

        /// <summary>
        /// As with the font size, the 10.0 default never reaches the callback, so the XAML width
        /// applies until another value is set.
        /// </summary>
        public static readonly DependencyProperty ComboxBoxWidthProperty = DependencyProperty.Register(nameof(ComboxBoxWidth), typeof(double), typeof(ComboBoxElement), new PropertyMetadata(10.0, ComboxBoxWidtheCallback));

        /// <summary>
        /// 下拉框宽度回调
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void ComboxBoxWidtheCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as ComboBoxElement;
            var width = (double)e.NewValue;
            control.comboBox.Width = width;
        }
        #endregion

        /// <summary>
        /// SelectedItem is assigned before the command runs, so a command that reads it from the
        /// passed control sees the new pair. When the selection is cleared, for example by a new
        /// item list with SelectedIndex -1, the cast gives null and the command still runs.
        /// </summary>
        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var control = sender as ComboBox;
            SelectedItem = control.SelectedItem as KeyValuePair<int, string>?;
            CheckedCommand?.Execute(this);
        }
    }
}
