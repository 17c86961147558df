/*
 * Attribute that holds an optional operation string and a list of types. The first type names the
 * zoom/focus command model, and any further types are kept as alternative models. The string
 * constants are the operation values it can carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// ズーム/フォーカスの操作用値
    /// </summary>
    public class ZoomFocusProcessTypeAttribute : Attribute
    {
        public ZoomFocusProcessTypeAttribute(string value, params Type[] objArr)
        {
            Value = value;
            TypeProcess(objArr);
        }
        public ZoomFocusProcessTypeAttribute(params Type[] objArr)
        {
            TypeProcess(objArr);
        }

        /// <summary>
        /// Splits the types: (A, B, C) gives ZoomCommandModelType A and ValuesTypeList [B, C]. A
        /// single type leaves an empty list, and no types leave both properties null.
        /// </summary>
        private void TypeProcess(params Type[] objArr)
        {
            if (objArr != null && objArr.Length > 0)
            {
                ZoomCommandModelType = objArr[0];
                ValuesTypeList = objArr.ToList();
                ValuesTypeList.RemoveAt(0);
            }
        }

        public string Value { get; set; }

        /// <summary>
        /// Zoom/Focus的CgiParam数据
        /// </summary>
        public Type ZoomCommandModelType { get; set; }

        /// <summary>
        /// 若操作按钮对应多种Model时将用来设置操作模型
        /// </summary>
        public List<Type> ValuesTypeList { get; set; }

        public const string DOWN = "down";

        public const string UP = "up";

        public const string MINUS2 = "-2";

        public const string PLUS2 = "2";

        public const string MOUSEUP = "0";

        public const string NEAR = "near";

        public const string FAR = "far";
    }
}
