/*
 * Divides a bound width by a column count chosen through the converter parameter. NextMultiCamera
 * uses the camera channel count, Stream3And4Collapsed uses 4 or 2 depending on whether streams 3
 * and 4 exist, and any other parameter is read as a number. Any unusable input returns
 * Binding.DoNothing, which leaves the target unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    public class TabItemControlWidthConverter : IValueConverter
    {
        #region IValueConverter 成员

        /// <param name="parameter">列数</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Requires a boxed double that is not NaN and a non-null parameter.
            if (!(value  is double) || double.IsNaN((double) value) || parameter == null)
            {
                return Binding.DoNothing;
            }

            string param = parameter.ToString();
            int columnCount = 1;
            //根据摄像机型号NEXT，且含有多重摄像机拿到对应的多重摄像机数
            if (param.IsNullOrEmpty())
            {
                return Binding.DoNothing;
            }

            // Parameter names are compared exactly, case included.
            if (param.Equals("NextMultiCamera"))
            {
                CameraInfoModel infoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                if (infoModel != null && infoModel.IsNextMultiCamera())
                {
                    columnCount = (int) infoModel.CameraModel.GetCameraChannelNo();
                }
                else
                {
                    return Binding.DoNothing;
                }
            }
            else if (param.Equals("Stream3And4Collapsed"))
            {
                columnCount = ConvertUtil.IsStream3AndStream4Exists() ? 4 : 2;
            }
            else
            {
                columnCount = param.ToInt();
            }

            // Guards the division against a zero column count.
            if (columnCount == 0)
            {
                return Binding.DoNothing;
            }

            // For example, a width of 800 with parameter 4 gives 200.
            return (double) value / columnCount;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
