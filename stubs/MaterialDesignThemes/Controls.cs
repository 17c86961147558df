// Stand-in for MaterialDesignThemes (assembly MaterialDesignThemes.Wpf), which NuGet does not
// serve here. Written from its callers in 002 and 003: HintAssist.Hint, TimePicker
// (SelectedTime, SelectedTimeChanged, Is24Hours), Card, PackIcon (Kind) and ComboBoxPopup,
// each a plain WPF type deriving from the nearest WPF class.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]
[assembly: XmlnsPrefix("http://materialdesigninxaml.net/winfx/xaml/themes", "materialDesign")]

namespace MaterialDesignThemes.Wpf
{
    /// <summary>The hint (placeholder) that an input control shows while it is empty.</summary>
    public static class HintAssist
    {
        public static readonly DependencyProperty HintProperty =
            DependencyProperty.RegisterAttached("Hint", typeof(object), typeof(HintAssist), new FrameworkPropertyMetadata(null));

        public static object GetHint(DependencyObject element)
        {
            return element.GetValue(HintProperty);
        }

        public static void SetHint(DependencyObject element, object value)
        {
            element.SetValue(HintProperty, value);
        }
    }

    /// <summary>A content panel drawn as a card.</summary>
    public class Card : ContentControl
    {
    }

    /// <summary>The icons that the XAML names.</summary>
    public enum PackIconKind
    {
        Close,
        Eye,
        InformationOutline,
    }

    /// <summary>An icon chosen by Kind; it shows the kind's name.</summary>
    public class PackIcon : Control
    {
        public static readonly DependencyProperty KindProperty =
            DependencyProperty.Register("Kind", typeof(PackIconKind), typeof(PackIcon), new PropertyMetadata(default(PackIconKind)));

        public PackIconKind Kind
        {
            get { return (PackIconKind)GetValue(KindProperty); }
            set { SetValue(KindProperty, value); }
        }

        public override string ToString()
        {
            return Kind.ToString();
        }
    }

    /// <summary>The drop-down popup of a combo box (template part PART_Popup).</summary>
    public class ComboBoxPopup : Popup
    {
    }

    /// <summary>A time picker: a text box that holds SelectedTime and parses what is typed.</summary>
    public class TimePicker : Control
    {
        private readonly TextBox textBox = new TextBox();
        private bool updatingText;

        public static readonly DependencyProperty SelectedTimeProperty =
            DependencyProperty.Register("SelectedTime", typeof(DateTime?), typeof(TimePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedTimeChanged));

        public static readonly DependencyProperty Is24HoursProperty =
            DependencyProperty.Register("Is24Hours", typeof(bool), typeof(TimePicker), new PropertyMetadata(false, OnIs24HoursChanged));

        public static readonly RoutedEvent SelectedTimeChangedEvent =
            EventManager.RegisterRoutedEvent("SelectedTimeChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<DateTime?>), typeof(TimePicker));

        public TimePicker()
        {
            textBox.LostFocus += (s, e) => ParseText();
            AddVisualChild(textBox);
            AddLogicalChild(textBox);
        }

        public DateTime? SelectedTime
        {
            get { return (DateTime?)GetValue(SelectedTimeProperty); }
            set { SetValue(SelectedTimeProperty, value); }
        }

        public bool Is24Hours
        {
            get { return (bool)GetValue(Is24HoursProperty); }
            set { SetValue(Is24HoursProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<DateTime?> SelectedTimeChanged
        {
            add { AddHandler(SelectedTimeChangedEvent, value); }
            remove { RemoveHandler(SelectedTimeChangedEvent, value); }
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index)
        {
            return textBox;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            textBox.Measure(constraint);
            return textBox.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            textBox.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        private static void OnSelectedTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (TimePicker)d;
            picker.ShowTime();
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<DateTime?>((DateTime?)e.OldValue, (DateTime?)e.NewValue, SelectedTimeChangedEvent));
        }

        private static void OnIs24HoursChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TimePicker)d).ShowTime();
        }

        private void ShowTime()
        {
            updatingText = true;
            textBox.Text = SelectedTime.HasValue ? SelectedTime.Value.ToString(Is24Hours ? "HH:mm" : "h:mm tt") : string.Empty;
            updatingText = false;
        }

        private void ParseText()
        {
            if (updatingText)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(textBox.Text))
            {
                SelectedTime = null;
            }
            else if (DateTime.TryParse(textBox.Text, out DateTime time))
            {
                // Only the time of day is taken; the date stays that of the current value.
                DateTime date = SelectedTime ?? DateTime.Today;
                SelectedTime = date.Date + time.TimeOfDay;
            }
            else
            {
                ShowTime();
            }
        }
    }
}
