/*
 * Formats a zoom position as "x" plus a magnification text. values[1] chooses one of four lookup
 * tables, and values[0], truncated to an int, is the index into it.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    public class ZoomOrFocusToZoomValueMulitConverter : IMultiValueConverter
    {
        #region IMultiValueConverter 成员

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values[0] == null || values[1] == null)
            {
                return Binding.DoNothing;
            }

            // A second value of 0 gives Binding.DoNothing. The values 3.1, 2.0 and 2.5 are matched
            // by exact double equality, and any other value uses the EL_690 table.
            if ((double) values[1] == 0)
            {
                return Binding.DoNothing;
            }

            if ((double) values[1] == 3.1)
            {
                // The cast truncates toward zero, so 5.9 reads index 5.
                int zoomValue2 = (int) (double) values[0];
                return "x" + Consts.CONST_EL_930_ZOOM_VALUE_ARRAY[zoomValue2].ToStrForView(1);
            }

            if ((double) values[1] == 2.0)
            {
                int zoomValue2 = (int) (double) values[0];
                return "x" + Consts.CONST_EL_600_ZOOM_VALUE_ARRAY[zoomValue2].ToStrForView(1);
            }

            if ((double) values[1] == 2.5)
            {
                int zoomValue2 = (int) (double) values[0];
                return "x" + Consts.CONST_1050_ZOOM_VALUE_ARRAY[zoomValue2].ToStrForView(1);
            }

            int zoomValue = (int) (double) values[0];
            return "x" + Consts.CONST_EL_690_ZOOM_VALUE_ARRAY[zoomValue].ToStrForView(1);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
