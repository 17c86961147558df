/*
 * Converts between an integer draw-color number and a checked state, so several toggles can share
 * one bound value. Convert yields true only when the bound number equals the converter parameter.
 * ConvertBack turns a checked state back into that parameter as ExpandDrawColorT.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandConverts
{
    public class ExpandDrawColorToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string id = parameter.ToString();
            // The value is unboxed as int and the parameter is read through ToString, so neither
            // may be null. Parameters other than 0 through 7 always give false.
            int colorNum = (int)value;
            switch (id)
            {
                case "0":
                    return colorNum == 0 ? true : false;
                case "1":
                    return colorNum == 1 ? true : false;
                case "2":
                    return colorNum == 2 ? true : false;
                case "3":
                    return colorNum == 3 ? true : false;
                case "4":
                    return colorNum == 4 ? true : false;
                case "5":
                    return colorNum == 5 ? true : false;
                case "6":
                    return colorNum == 6 ? true : false;
                case "7":
                    return colorNum == 7 ? true : false;
                default:
                    return false;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unchecking yields null rather than a color number, so only the checked toggle
            // reports its value.
            if (!(bool)value)
            {
                return null;
            }
            else
            {
                return (ExpandDrawColorT)int.Parse(parameter.ToString());
            }
        }
    }
}
