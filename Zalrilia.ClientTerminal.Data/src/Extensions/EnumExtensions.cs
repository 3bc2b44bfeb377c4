/*
 * Turns enum values into display text by reading the ItemDisc attribute on the matching enum
 * field. ToDescription returns the attribute text as written. Discription1 treats that text as a
 * resource name, looks it up for the resource culture and caches the result per value.
 * ToDictionary maps a whole enum type to that localized text, so it fills the same cache.
 */
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zalrilia.ClientTerminal.Data.Extensions
{
    /// <summary>
    /// 枚举扩展类。
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the description of the enum value's ItemDisc attribute.
        /// </summary>
        /// <param name="en">The enum value.</param>
        /// <returns>String representation of the attribute.</returns>
        public static string ToDescription(this Enum en)
        {
            // A null value throws on GetType inside the try and so comes back as an empty string.
            try
            {
                Type type = en.GetType();
                // GetMember finds nothing when ToString names no single member, such as an
                // undefined number (7 gives "7"); that text is then returned as is.
                MemberInfo[] memInfo = type.GetMember(en.ToString());

                if (memInfo != null && memInfo.Length > 0)
                {
                    object[] attrs = memInfo[0].GetCustomAttributes(typeof(ItemDiscAttribute),false);

                    if (attrs != null && attrs.Length > 0)
                        return ((ItemDiscAttribute)attrs[0]).Description;
                }
                return en.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Localized text keyed by boxed enum value; entries are never removed, so text resolved
        /// under one culture stays after the culture changes.
        /// </summary>
        private static Dictionary<Enum, string> dictDiscs = new Dictionary<Enum, string>();
        public static string Discription1(this Enum myEnum)
        {
            string discription = string.Empty;
            if (dictDiscs.ContainsKey(myEnum))
            {
                discription = dictDiscs[myEnum];
            }
            else
            {
                discription = GetDiscription(myEnum);
                dictDiscs.Add(myEnum, discription);
            }
            return discription;
        }
        private static string GetDiscription(Enum myEnum)
        {
            FieldInfo enumInfo = myEnum.GetType().GetField(myEnum.ToString());
            if (enumInfo == null)
            {
                return myEnum.ToString();
            }

            object[] enumAttributes = enumInfo.GetCustomAttributes(typeof(ItemDiscAttribute), true);

            if (enumAttributes != null && enumAttributes.Length > 0)
            {
                var attribute = enumAttributes[0] as ItemDiscAttribute;
                if (attribute != null)
                {
                    // ResourceManager.GetString gives null for a name it lacks, and Discription1
                    // caches that null like any other result.
                    string discription = Zalrilia_Resource.ResourceManager.GetString(attribute.Description,
                        Zalrilia_Resource.Culture);
                    return discription;
                }
            }
            return myEnum.ToString();
        }

        /// <summary>
        /// Enum数据字典
        /// </summary>
        private static Dictionary<string, List<DropDataTemplate>> _EnumList = new Dictionary<string, List<DropDataTemplate>>();

        /// <summary>
        /// 枚举转化Dictionary。
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <returns></returns>
        public static Dictionary<TEnum, string> ToDictionary<TEnum>() where TEnum : struct
        {
            try
            {
                var enumDict = new Dictionary<TEnum, string>();
                foreach (TEnum value in Enum.GetValues(typeof(TEnum)) as IEnumerable<TEnum>)
                {
                    var enumVar = (Enum)Enum.Parse(typeof(TEnum), value.ToString());
                    // Two members with the same numeric value give equal keys, so Add throws and
                    // the whole call returns null.
                    enumDict.Add(value, enumVar.Discription1());
                }
                // Sorted by enum value, e.g. members declared B=2 then A=1 come out as A, B.
                return enumDict.OrderBy(z => z.Key).ToDictionary(z => z.Key, z => z.Value);
            }
            catch
            {
                return null;
            }
        }

    }
}
