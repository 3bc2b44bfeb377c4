/*
 * Describes enum members for display and drop-down lists through two field attributes: ItemDisc
 * carries a display text and optional comma-separated group names, and KindDisc carries a text and
 * an integer kind. EnumHelper reads them by reflection. Discription localizes the ItemDisc text
 * through the resource manager and caches it per value, and GetKind returns the KindDisc number.
 * The EnumToDictionary overloads turn a whole enum type, or the members of one group, into
 * DropDataTemplate lists that are cached per type and group and shared with every caller.
 * GetEnumShowName indexes into the ungrouped list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Zalrilia.ClientTerminal.Resources;


namespace Zalrilia.ClientTerminal.Data.Helper
{
    /// <summary>
    /// 数据字典类
    /// </summary>
    public class DropDataTemplate
    {
        /// <summary>
        /// 索引
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 实际值
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 组名
        /// </summary>
        public string GroupKey { get; set; }

        /// <summary>
        /// 枚举实际值
        /// </summary>
        public object Tag { get; set; }

    }


    /// <summary>
    /// 功能号扩展属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class KindDiscAttribute : Attribute
    {
        /// <summary>
        /// 枚举值（对应功能号）
        /// </summary>
        private string _Description;
        /// <summary>
        /// 类型（0全系统通用、1客户端、2后台、3手机端）
        /// </summary>
        private int _Kind;

        /// <summary>
        /// 枚举名称
        /// </summary>
        public string Description
        {
            set
            {
                _Description = value;
            }
            get
            {
                return _Description;
            }
        }

        /// <summary>
        /// 枚举值（对应功能号）
        /// </summary>
        public int Kind
        {
            set
            {
                _Kind = value;
            }
            get
            {
                return _Kind;
            }
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="description">枚举名称</param>
        /// <param name="kind">类型（0全系统通用、1客户端、2后台、3手机端）</param>
        public KindDiscAttribute(string description, int kind)
        {
            // Both values are stored as given and read back unchanged by the Description and Kind
            // properties and by GetKind.
            this._Description = description;
            this._Kind = kind;
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="description">枚举名称</param>
        public KindDiscAttribute(string description)
        {
            // Kind keeps its default 0, so GetKind returns the same 0 as for a member without the
            // attribute.
            this._Description = description;
        }
    }

    /// <summary>
    /// 下拉列表项扩展属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ItemDiscAttribute : Attribute
    {
        /// <summary>
        /// 枚举显示名称
        /// </summary>
        private string _Description;
        /// <summary>
        /// 所属枚举名称（枚举名全称:“所属组名1,所属组名”）
        /// </summary>
        private string _Group;

        /// <summary>
        /// 枚举名称
        /// </summary>
        public string Description
        {
            set
            {
                _Description = value;
            }
            get
            {
                return _Description;
            }
        }

        /// <summary>
        /// 所属枚举名称
        /// </summary>
        public string[] Group
        {
            get
            {
                // When the single-argument constructor was used the group string is null and
                // a single empty group name is returned.
                return (_Group ?? string.Empty).Split(',');
            }
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="description">枚举显示名称</param>
        /// <param name="group">所属组名，如果属于多个组用“,”分割</param>
        public ItemDiscAttribute(string description, string group)
        {
            // group is kept as one string and split only when Group is read, e.g. "Buy,Sell" gives
            // Buy and Sell; spaces after commas stay part of the names.
            this._Description = description;
            this._Group = group;
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="Description">枚举显示名称</param>
        public ItemDiscAttribute(string Description)
        {
            // Only the display text is set; the group string stays null, which Group turns into
            // one empty name.
            this._Description = Description;
        }
    }

    /// <summary>
    /// 枚举类型扩展
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Localized text keyed by boxed enum value, so equal numbers in two enum types are
        /// separate entries; it is distinct from the cache in EnumExtensions and never cleared, so
        /// text resolved under one culture stays after the culture changes.
        /// </summary>
        private static Dictionary<Enum,string> dictDiscs = new Dictionary<Enum, string>();
        /// <summary>
        /// 获取枚举值显示名称（带本地化）
        /// </summary>
        /// <param name="myEnum"></param>
        /// <returns></returns>
        public static string Discription(this Enum myEnum)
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
            // GetField is null when ToString names no single field, e.g. an undefined value 9
            // prints "9", and that text is returned.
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
                    // The ItemDisc text serves as a resource name looked up under
                    // Zalrilia_Resource.Culture; ResourceManager.GetString gives null for a name
                    // it lacks, and Discription caches that null like any other result.
                    string discription = Zalrilia_Resource.ResourceManager.GetString(attribute.Description, 
                        Zalrilia_Resource.Culture);
                    return discription;
                }
            }
            return myEnum.ToString();
        }
        
        /// <summary>
        /// 获取枚举值描述信息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="myEnum"></param>
        /// <returns></returns>
        public static string Discription<T>(this Enum myEnum)
        {
            //获取枚举类中字段对应描述信息 到已选择字段的纪论
            FieldInfo enumInfo = myEnum.GetType().GetField(myEnum.ToString());
            //获取枚举已选择字段的该标签的所在的集合
            object[] enumAttributes = enumInfo.GetCustomAttributes(typeof(T), true);

            //判断此标签是否存在
            if (enumAttributes != null && enumAttributes.Length > 0)
            {
                //获取此集合中的标签类型
                Type enumAttributesType = enumAttributes[0].GetType();
                //获取标签中的属性
                PropertyInfo enumPropertyInfo = enumAttributesType.GetProperty("Description");
                //获取属性中对应的字符串
                return (string)enumPropertyInfo.GetValue(enumAttributes[0], null);
            }
            //如果没有此标签 返回原来字段的信息
            return myEnum.ToString();
        }

        /// <summary>
        /// 获取枚举值功能号
        /// </summary>
        /// <param name="myEnum"></param>
        /// <returns></returns>
        public static int GetKind(this Enum myEnum)
        {
            //获取枚举类中字段对应描述信息 到已选择字段的纪论
            FieldInfo enumInfo = myEnum.GetType().GetField(myEnum.ToString());
            // No matching field, no KindDisc attribute, or a KindDisc built without a kind all end
            // in 0.
            if (enumInfo != null)
            {
                //获取枚举已选择字段的该标签的所在的集合
                object[] enumAttributes = enumInfo.GetCustomAttributes(typeof(KindDiscAttribute), true);

                //判断此标签是否存在
                if (enumAttributes != null && enumAttributes.Length > 0)
                {
                    var attribute = enumAttributes[0] as KindDiscAttribute;
                    if (attribute != null)
                        return attribute.Kind;
                }
            }
            return 0;
        }

        /// <summary>
        /// Enum数据字典
        /// </summary>
        private static Dictionary<string,List<DropDataTemplate>> _EnumList = new Dictionary<string,List<DropDataTemplate>>();
        /// <summary>
        /// 将一个枚举类型，返回 数据字典（集合）
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
        public static List<DropDataTemplate> EnumToDictionary(Type enumType)
        {
            // Cache key is the enum's full type name; the grouped overload appends "|" and the
            // group name, e.g. "Ns.Side|Buy", and both overloads share one dictionary.
            string key = enumType.FullName;
            if (!_EnumList.ContainsKey(key))
            {
                List<DropDataTemplate> enumData = new List<DropDataTemplate>();
                int index = 0;
                // Each boxed value is unboxed to int, so enumType must have int as its underlying
                // type; GetValues yields values sorted by unsigned magnitude, so -1 comes after 5.
                foreach (int iEnum in Enum.GetValues(enumType))
                {
                    // GetName maps the int back to a member name, which then serves both as the
                    // field lookup key and as the fallback text.
                    string enumVar = Enum.GetName(enumType, iEnum);
                    string returnStr = string.Empty;
                    // The ItemDisc text is used as written, without the resource lookup
                    // Discription performs; an empty or missing text falls back to the member
                    // name.
                    object[] objAtt = enumType.GetField(enumVar).GetCustomAttributes(typeof(ItemDiscAttribute), false);
                    if (objAtt.Length > 0)
                    {
                        returnStr = ((ItemDiscAttribute)objAtt[0]).Description;
                    }
                    // Index is the list position (0, 1, 2...), Value the int value, and Tag the
                    // boxed enum value for bindings that need the typed value.
                    enumData.Add(new DropDataTemplate()
                    {
                        Index = index++,
                        Value = iEnum,
                        Description = string.IsNullOrEmpty(returnStr) ? enumVar : returnStr,
                        Tag = Enum.Parse(enumType, enumVar)
                    });
                }
                
                object thisObj = new object();
                if (!_EnumList.ContainsKey(key))
                {
                    lock (thisObj)
                    {
                        if (!_EnumList.ContainsKey(key))
                        {
                            _EnumList.Add(key, enumData);
                        }
                    }
                }
                
            }
            // Every caller gets the same List instance, so changing it changes what later calls
            // return.
            return _EnumList[key];
        }

        /// <summary>
        /// 将枚举类型组合组名后，返回 数据字典（目前可返回1个组）
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public static List<DropDataTemplate> EnumToDictionary(Type enumType, string groupName)
        {
            //大的枚举类型作为key
            string key = enumType.FullName + "|" + groupName;
            // Cached per type and group name, separately from the ungrouped overload.
            if (!_EnumList.ContainsKey(key))
            {
                List<DropDataTemplate> enumData = new List<DropDataTemplate>();
                // Index counts only members that pass the group test, e.g. members 1, 2, 5 where
                // only 2 and 5 match get indexes 0 and 1.
                int index = 0;
                // Enumerates the same values as the ungrouped overload, each unboxed to int.
                foreach (int iEnum in Enum.GetValues(enumType))
                {
                    string enumVar = Enum.GetName(enumType, iEnum);
                    string returnStr = string.Empty;
                    object[] objAtt = enumType.GetField(enumVar).GetCustomAttributes(typeof(ItemDiscAttribute), false);
  
                    // A blank groupName, or a member without ItemDisc, adds nothing; a blank group
                    // therefore yields an empty list, which is cached like any other.
                    if (!string.IsNullOrWhiteSpace(groupName) && objAtt.Length > 0)
                    {
                        // An attribute built without a group matches no group name.
                        var arry = ((ItemDiscAttribute)objAtt[0]).Group;
                        // Matching is exact and case-sensitive against each split name, e.g. a
                        // group string "Buy, Sell" matches "Buy" and " Sell" but not "Sell".
                        if (arry.Where(x => x == groupName).Count() > 0)
                        {
                            if (objAtt.Length > 0)
                            {
                                // Inside a match the same text fallback as the ungrouped overload
                                // applies, and GroupKey records the requested name.
                                returnStr = ((ItemDiscAttribute)objAtt[0]).Description;
                            }
                            //每个枚举里面所对应的值按类型存入字典
                            enumData.Add(new DropDataTemplate()
                            {
                                Index = index++,
                                Value = iEnum,
                                GroupKey = groupName,
                                Description = string.IsNullOrEmpty(returnStr) ? enumVar : returnStr,
                                Tag = Enum.Parse(enumType, enumVar)
                            });
                        }
                    }
                }
                object thisObj = new object();
                if (!_EnumList.ContainsKey(key))
                {
                    lock (thisObj)
                    {
                        if (!_EnumList.ContainsKey(key))
                        {
                            _EnumList.Add(key, enumData);
                        }
                    }
                }

            }
            // Returns the cached list for this type and group, shared with every later caller.
            return _EnumList[key];
        }

        /// <summary>
        /// 将一个枚举类型输出成 展示名称字典
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
        public static Dictionary<object, string> ToDictionaryEnum(Type enumType)
        {
            // Built anew on every call with no caching; keys are boxed enum values, so look up
            // with the enum value rather than its int.
            Dictionary<object, string> enumData = new Dictionary<object, string>();
            // Same int-underlying-type requirement as the EnumToDictionary overloads.
            foreach (int iEnum in Enum.GetValues(enumType))
            {
                string enumVar = Enum.GetName(enumType, iEnum);
                string returnStr = string.Empty;
                object[] objAtt = enumType.GetField(enumVar).GetCustomAttributes(typeof(ItemDiscAttribute), false);
                if (objAtt.Length > 0)
                {
                    returnStr = ((ItemDiscAttribute)objAtt[0]).Description;
                }
                // The indexer assignment lets a repeated value replace the earlier entry instead
                // of throwing.
                enumData[Enum.Parse(enumType, enumVar)] = string.IsNullOrEmpty(returnStr) ? enumVar : returnStr;
            }
            return enumData;
        }

        /// <summary>
        /// 根据索引号到字典中获取展示名称
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        public static string GetEnumShowName(Type enumType, int Index)
        {
            // Index is a list position, not the enum value; e.g. for values 1, 2, 5 the index of 5
            // is 2. Out-of-range indexes throw.
            return EnumToDictionary(enumType)[Index].Description;
        }
    }
}
