using System;
using System.Collections.Generic;
using System.Globalization;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// What the zoom/focus pages (ExZoomAndZoomBase.NotifyExecute) send for a command: the command model
    /// of a ZoomFocusProcessTypeT built from the page's values, and its setdata parameters.
    /// </summary>
    public static class ZoomCommandPostData
    {
        /// <summary>
        /// setdata parameter of each command model. VZOOM is the camera's zoom value (x100); the others
        /// carry the model's Value ("up", "down", "reset", "-2", "2", "0", "near", "far").
        /// </summary>
        private static readonly Dictionary<Type, string> ZoomCommandParamDic = new Dictionary<Type, string>()
        {
            { typeof(ZoomExecuteSetVZoomCommandModel), "VZOOM" },
            { typeof(ZoomClickSetVZoomCommandModel), "zoom" },
            { typeof(ZoomLongPressSetVZoomCommandModel), "zoom_speed" },
            { typeof(ExZoomClickSetZoomCommandModel), "exzoom" },
            { typeof(ExZoomLongPressSetExZoomCommandModel), "exzoom_speed" },
            { typeof(ClickBackFocusCommandModel), "focus" },
            { typeof(LongPressBackFocusCommandModel), "focus_speed" },
            { typeof(ResetSetAbfAreaCommandModel), "abf_area" },
            { typeof(ExecuteBackFocusCommandModel), "abf" },
            { typeof(ExecuteSetAbfAreaCommandModel), "abf_area" },
        };

        /// <summary>
        /// The command model of the process type, the page's values converted to the types its attribute names
        /// </summary>
        public static ZoomCommandModel CreateModel(ZoomFocusProcessTypeT processType, params object[] values)
        {
            return ZoomOrFocusCommandExecuteHelper.CreateFocusModel(processType, ToValueTypes(processType, values));
        }

        /// <summary>
        /// setdata parameters of a command model (null for none)
        /// </summary>
        public static Dictionary<string, string> Get(ZoomCommandModel model)
        {
            if (model == null)
            {
                return null;
            }
            var postData = new Dictionary<string, string>();
            if (model is PanAndTiltModel panAndTilt)
            {
                postData.Add("pan", panAndTilt.PanValue.ToString(CultureInfo.InvariantCulture));
                postData.Add("tilt", panAndTilt.TiltValue.ToString(CultureInfo.InvariantCulture));
                return postData;
            }
            if (!ZoomCommandParamDic.TryGetValue(model.GetType(), out string param))
            {
                return null;
            }
            string value = model.Value;
            if (model is ZoomExecuteSetVZoomCommandModel)
            {
                // The page holds the zoom as a multiple (2.3); the camera's VZOOM is that value x100.
                value = ((int)Math.Round(double.Parse(model.Value, CultureInfo.InvariantCulture) * 100, MidpointRounding.AwayFromZero)).ToString(CultureInfo.InvariantCulture);
            }
            else if (model is ExecuteSetAbfAreaCommandModel abfArea)
            {
                value = string.Join(",", abfArea.Area);
            }
            else if (model is ResetSetAbfAreaCommandModel)
            {
                value = "reset";
            }
            else if (model is ExecuteBackFocusCommandModel)
            {
                value = "execute";
            }
            postData.Add(param, value);
            return postData;
        }

        /// <summary>
        /// Converts the caller's values to the types the process type's attribute names (a double zoom
        /// value to the model's string)
        /// </summary>
        public static object[] ToValueTypes(ZoomFocusProcessTypeT processType, object[] values)
        {
            if (values == null || values.Length == 0)
            {
                return values;
            }
            var attrDic = DescriptionHelper.GetEnumFiledDescription<ZoomFocusProcessTypeT, ZoomFocusProcessTypeAttribute>();
            if (attrDic == null || !attrDic.ContainsKey(processType) || attrDic[processType].ValuesTypeList == null)
            {
                return values;
            }
            List<Type> types = attrDic[processType].ValuesTypeList;
            object[] result = (object[])values.Clone();
            for (int i = 0; i < result.Length && i < types.Count; i++)
            {
                if (result[i] != null && types[i] == typeof(string) && !(result[i] is string))
                {
                    result[i] = Convert.ToString(result[i], CultureInfo.InvariantCulture);
                }
            }
            return result;
        }
    }
}
