/*
 * Combines four bound values into a Visible or Collapsed result.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    public class TextBoxClearButtonVisibilityMulitConverter : IMultiValueConverter
    {
        #region IMultiValueConverter 成员

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return Binding.DoNothing;
            }

            // Expects at least four values in this order: the text (values[0]), a flag that must
            // be true, a flag that must be false, and a Visibility that must be Visible; any other
            // combination collapses.
            if ((Visibility) values[3] == Visibility.Visible && !string.IsNullOrEmpty(values[0].ToString()) &&
                (bool) values[1] && !(bool) values[2])
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
