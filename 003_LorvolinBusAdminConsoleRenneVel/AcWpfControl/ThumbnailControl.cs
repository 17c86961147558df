/*
 * Builds one thumbnail slot in code, with no XAML: a picture above a bottom row that holds the
 * check box, the title box and the zoom button. Each dependency property has a change callback
 * that copies the new value into the matching child control. Three inputs feed the one
 * ThumbnailClick event: a picture click, a check-box click and the title box taking focus.
 * Handlers tell them apart by IsSelectByCheckBox and the event's Timestamp, and IsSelectByCheckBox
 * is always set before the event is raised.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.AcWpfControl
{
    /// <summary>
    /// One thumbnail slot of the thumbnail strip: the still picture, a selection check box, an
    /// editable title line and a zoom button. An empty slot carries a negative ThumbnailId.
    /// </summary>
    public class ThumbnailControl : UserControl
    {
        /// <summary>
        /// WPF runs a change callback only when the value changes, so a default is never copied
        /// into a child control; each child starts with its own default.
        /// </summary>
        public static readonly DependencyProperty DispImageProperty =
            DependencyProperty.Register("DispImage", typeof(ImageSource), typeof(ThumbnailControl),
                                        new PropertyMetadata(null, (d, e) => ((ThumbnailControl)d).imgThumbnail.Source = (ImageSource)e.NewValue));

        /// <summary>
        /// The default -1 marks an empty slot; no callback is attached, so nothing on screen shows
        /// the id.
        /// </summary>
        public static readonly DependencyProperty ThumbnailIdProperty =
            DependencyProperty.Register("ThumbnailId", typeof(int), typeof(ThumbnailControl), new PropertyMetadata(-1));

        /// <summary>
        /// A null title is stored as null but shown as an empty text.
        /// </summary>
        public static readonly DependencyProperty DateTimeProperty =
            DependencyProperty.Register("DateTime", typeof(string), typeof(ThumbnailControl),
                                        new PropertyMetadata(string.Empty, (d, e) => ((ThumbnailControl)d).txtTitle.Text = (string)e.NewValue ?? string.Empty));

        /// <summary>
        /// Sets the ToolTip of the whole control, so the tip covers both the picture and the bottom
        /// row.
        /// </summary>
        public static readonly DependencyProperty ThumbnailToolTipProperty =
            DependencyProperty.Register("ThumbnailToolTip", typeof(string), typeof(ThumbnailControl),
                                        new PropertyMetadata(null, (d, e) => ((ThumbnailControl)d).ToolTip = e.NewValue));

        /// <summary>
        /// Since the callback runs only on a change, the 12.0 default is never copied to txtTitle;
        /// setting 12.0 on a new control changes nothing, and the box keeps its own size.
        /// </summary>
        public static readonly DependencyProperty TextFontSizeProperty =
            DependencyProperty.Register("TextFontSize", typeof(double), typeof(ThumbnailControl),
                                        new PropertyMetadata(12.0, (d, e) => ((ThumbnailControl)d).txtTitle.FontSize = (double)e.NewValue));

        public static readonly DependencyProperty TextFontFamilyProperty =
            DependencyProperty.Register("TextFontFamily", typeof(FontFamily), typeof(ThumbnailControl),
                                        new PropertyMetadata(null, (d, e) =>
                                        {
                                            // A null font is ignored, so the title keeps its
                                            // current font; setting null cannot reset it.
                                            if (e.NewValue != null) ((ThumbnailControl)d).txtTitle.FontFamily = (FontFamily)e.NewValue;
                                        }));

        public static readonly DependencyProperty TextBoxIsReadOnlyProperty =
            DependencyProperty.Register("TextBoxIsReadOnly", typeof(bool), typeof(ThumbnailControl),
                                        new PropertyMetadata(false, (d, e) => ((ThumbnailControl)d).txtTitle.IsReadOnly = (bool)e.NewValue));

        /// <summary>Selection check box; the strip ticks it for the selected ids.</summary>
        public CheckBox checkBoxSelect;

        private readonly Image imgThumbnail;
        private readonly TextBox txtTitle;

        /// <summary>A click on the picture or the check box; a zero Timestamp means the title box took focus.</summary>
        public event MouseButtonEventHandler ThumbnailClick;

        public event EventHandler ThumbnailDoubleClick;

        public event EventHandler ZoomClickEvent;

        /// <summary>Raised with the title TextBox as sender.</summary>
        public event EventHandler TextboxLostFocusEvent;

        /// <summary>Raised with the title TextBox as sender.</summary>
        public event EventHandler TextboxGetFocusEvent;

        public ThumbnailControl()
        {
            // Uniform keeps the picture's aspect ratio inside row 0.
            imgThumbnail = new Image { Stretch = Stretch.Uniform };
            imgThumbnail.MouseLeftButtonDown += Image_MouseLeftButtonDown;

            checkBoxSelect = new CheckBox { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(2) };
            checkBoxSelect.Click += CheckBoxSelect_Click;

            txtTitle = new TextBox { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(2) };
            txtTitle.GotFocus += TxtTitle_GotFocus;
            // The sender is the TextBox, not this control.
            txtTitle.LostFocus += (s, e) => TextboxLostFocusEvent?.Invoke(txtTitle, EventArgs.Empty);

            // The button is not focusable, so clicking it leaves keyboard focus where it is (for
            // example in the title box) and raises no LostFocus there.
            var btnZoom = new Button { Content = "+", Focusable = false, Margin = new Thickness(2), MinWidth = 20 };
            btnZoom.Click += (s, e) => ZoomClickEvent?.Invoke(this, EventArgs.Empty);

            var bottom = new DockPanel();
            DockPanel.SetDock(checkBoxSelect, Dock.Left);
            DockPanel.SetDock(btnZoom, Dock.Right);
            bottom.Children.Add(checkBoxSelect);
            bottom.Children.Add(btnZoom);
            // The title box is added last, so the DockPanel's last-child fill gives it all the
            // width between the check box and the zoom button.
            bottom.Children.Add(txtTitle);

            var grid = new Grid();
            // Row 0 takes all the height that the auto-sized bottom row leaves free; the image has
            // no row set, so it sits in row 0.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(bottom, 1);
            grid.Children.Add(imgThumbnail);
            grid.Children.Add(bottom);
            Content = grid;
        }

        public ImageSource DispImage
        {
            get { return (ImageSource)GetValue(DispImageProperty); }
            set { SetValue(DispImageProperty, value); }
        }

        public int ThumbnailId
        {
            get { return (int)GetValue(ThumbnailIdProperty); }
            set { SetValue(ThumbnailIdProperty, value); }
        }

        public string DateTime
        {
            get { return (string)GetValue(DateTimeProperty); }
            set { SetValue(DateTimeProperty, value); }
        }

        public string ThumbnailToolTip
        {
            get { return (string)GetValue(ThumbnailToolTipProperty); }
            set { SetValue(ThumbnailToolTipProperty, value); }
        }

        public double TextFontSize
        {
            get { return (double)GetValue(TextFontSizeProperty); }
            set { SetValue(TextFontSizeProperty, value); }
        }

        public FontFamily TextFontFamily
        {
            get { return (FontFamily)GetValue(TextFontFamilyProperty); }
            set { SetValue(TextFontFamilyProperty, value); }
        }

        public bool TextBoxIsReadOnly
        {
            get { return (bool)GetValue(TextBoxIsReadOnlyProperty); }
            set { SetValue(TextBoxIsReadOnlyProperty, value); }
        }

        /// <summary>Colour of the title text.</summary>
        public Brush TextFontColor
        {
            // This is a plain property over txtTitle.Foreground, not a dependency property, so it
            // cannot be the target of a binding.
            get { return txtTitle.Foreground; }
            set { txtTitle.Foreground = value; }
        }

        /// <summary>True when the last click came from the check box (toggle), false for the picture (select only this).</summary>
        public bool IsSelectByCheckBox { get; private set; }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A double click raises only ThumbnailDoubleClick; its first press already passed
            // through here with ClickCount 1 and raised ThumbnailClick.
            if (e.ClickCount >= 2)
            {
                ThumbnailDoubleClick?.Invoke(this, EventArgs.Empty);
                return;
            }
            IsSelectByCheckBox = false;
            ThumbnailClick?.Invoke(this, e);
        }

        private void CheckBoxSelect_Click(object sender, RoutedEventArgs e)
        {
            IsSelectByCheckBox = true;
            // The event args are built by hand; OR-ing with 1 sets the low bit, so the Timestamp
            // is never 0 and cannot be mistaken for the title-focus signal.
            ThumbnailClick?.Invoke(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, Environment.TickCount | 1, MouseButton.Left));
        }

        private void TxtTitle_GotFocus(object sender, RoutedEventArgs e)
        {
            // Timestamp 0 tells the strip that the title box of this slot took focus.
            IsSelectByCheckBox = false;
            // ThumbnailClick is raised first, so the slot is treated as clicked before
            // TextboxGetFocusEvent reports the focus.
            ThumbnailClick?.Invoke(this, new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left));
            TextboxGetFocusEvent?.Invoke(txtTitle, EventArgs.Empty);
        }
    }
}
