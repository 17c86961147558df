/*
 * Turns two KeyValuePair<int, string> inputs into a grid length, with the converter parameter
 * picking the rule; a null array or a null first or second item returns Binding.DoNothing.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    public class UserAuthenticationNoreguserDataColVisibilityConverter : IMultiValueConverter
    {
        #region IMultiValueConverter 成员

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values[0] != null && values[1] != null)
            {
                var param = parameter.ToString();
                var visibility = (KeyValuePair<int, string>) values[0];
                var individualVisibility = (KeyValuePair<int, string>) values[1];
                // PermissionSetting gives zero width only when both keys are 0 and star width
                // otherwise, so keys 0 and 1 give star.
                if (param == "PermissionSetting")
                {
                    if (individualVisibility.Key == 0)
                    {
                        if (visibility.Key == 0)
                        {
                            return new GridLength(0);
                        }
                    }

                    return new GridLength(1, GridUnitType.Star);
                }
                
                else if (param == "Noreguser")
                {
                    if (visibility.Key == 0)
                    {
                        if (individualVisibility.Key == 1)
                        {
                            return new GridLength(1, GridUnitType.Star);
                        }
                    }
                }
                
                // Also reached for any other parameter, which always yields zero width.
                return new GridLength(0);
            }

            return Binding.DoNothing;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
