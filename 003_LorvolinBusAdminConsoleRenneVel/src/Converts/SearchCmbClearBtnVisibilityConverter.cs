/*
 * Shows an element while the bound string has text, and hides it while keeping its layout space
 * when the string is null or empty; ConvertBack never updates the source.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    public class SearchCmbClearBtnVisibilityConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stm = (string) value;
            return string.IsNullOrEmpty(stm) ? Visibility.Hidden : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        #endregion
    }
}
