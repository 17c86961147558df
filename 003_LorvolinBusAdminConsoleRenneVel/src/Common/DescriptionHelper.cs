using System;
using System.Collections.Generic;
using System.Reflection;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Reads the attributes that describe enum fields and other members. Written from
    /// its callers.
    /// </summary>
    public static class DescriptionHelper
    {
        /// <summary>
        /// Maps each field of TEnum that carries a TAttribute to that attribute. Fields without one
        /// are left out; when two fields share a value, the first declared wins.
        /// </summary>
        public static Dictionary<TEnum, TAttribute> GetEnumFiledDescription<TEnum, TAttribute>()
        {
            var dic = new Dictionary<TEnum, TAttribute>();
            foreach (var field in typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = GetMemberDescription<TAttribute>(field);
                var key = (TEnum)field.GetValue(null);
                if (attribute != null && !dic.ContainsKey(key))
                {
                    dic.Add(key, attribute);
                }
            }
            return dic;
        }

        /// <summary>
        /// Maps the integer value of each field of enumType that carries a TAttribute to that
        /// attribute.
        /// </summary>
        public static Dictionary<int, TAttribute> GetEnumFiledDescriptionByType<TAttribute>(Type enumType)
        {
            var dic = new Dictionary<int, TAttribute>();
            foreach (var field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = GetMemberDescription<TAttribute>(field);
                var key = Convert.ToInt32(field.GetValue(null));
                if (attribute != null && !dic.ContainsKey(key))
                {
                    dic.Add(key, attribute);
                }
            }
            return dic;
        }

        /// <summary>
        /// The first attribute of type T on the member, or default when it has none.
        /// </summary>
        public static T GetMemberDescription<T>(MemberInfo member)
        {
            if (member == null)
            {
                return default(T);
            }
            foreach (var attribute in member.GetCustomAttributes(true))
            {
                if (attribute is T found)
                {
                    return found;
                }
            }
            return default(T);
        }
    }
}
