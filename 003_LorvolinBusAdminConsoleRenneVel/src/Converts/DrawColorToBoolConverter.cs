/*
 * Two-way converter between a DrawColorT value and a bool. Convert returns true when the value
 * equals the color named in the converter parameter, and ConvertBack returns that color when the
 * bound control becomes true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    public class DrawColorToBoolConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Enum.TryParse is case-sensitive here and also accepts numeric strings; a null
            // parameter throws at ToString.
            var isSuccess =
                Enum.TryParse(parameter.ToString(), out DrawColorT drawColorType);
            // The value is unboxed before the parse result is checked, so a value that is not a
            // DrawColorT throws even when the parameter is invalid.
            var drawColor = (DrawColorT) value;
            if (isSuccess)
            {
                // Each of the eight listed colors returns whether the value equals the parameter
                // color; any other parsed member or number falls to false.
                switch (drawColorType)
                {
                    case DrawColorT.Color_White:
                        return drawColor == DrawColorT.Color_White ? true : false;

                    case DrawColorT.Color_Blue:
                        return drawColor == DrawColorT.Color_Blue ? true : false;

                    case DrawColorT.Color_Green:
                        return drawColor == DrawColorT.Color_Green ? true : false;

                    case DrawColorT.Color_Red:
                        return drawColor == DrawColorT.Color_Red ? true : false;

                    case DrawColorT.Color_Yellow:
                        return drawColor == DrawColorT.Color_Yellow ? true : false;

                    case DrawColorT.Color_LightBlue:
                        return drawColor == DrawColorT.Color_LightBlue ? true : false;

                    case DrawColorT.Color_Purple:
                        return drawColor == DrawColorT.Color_Purple ? true : false;

                    case DrawColorT.Color_Pink:
                        return drawColor == DrawColorT.Color_Pink ? true : false;
                    default:
                        return false;
                }
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var isChecked = (bool) value;
            // False yields null, so only the control that turns true writes a color back.
            if (!isChecked)
            {
                return null;
            }

            // The parse result is ignored, so an unparseable parameter returns the zero value of
            // DrawColorT.
            Enum.TryParse(parameter.ToString(), out DrawColorT drawColorType);
            return drawColorType;
        }

        #endregion
    }
}
