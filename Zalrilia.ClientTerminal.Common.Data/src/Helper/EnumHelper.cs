/*
 * Turns enum members into display text and dropdown rows by reading ItemDisc and KindDisc
 * attributes through reflection. Discription resolves one value's text, trying the resource table
 * first, and keeps it in dictDiscs. The EnumToDictionary builders produce DropDataTemplate lists
 * and cache them in _EnumList under a key made from the enum type name and, for grouped lists, the
 * group. A cached list is handed out as the same instance each time, so changes made to a returned
 * list are seen by later callers. Members are read with a cast to int, so the builders expect an
 * int-based enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zalrilia.ClientTerminal.Resources;


namespace Zalrilia.ClientTerminal.Common.Data.Helper
{
    public static class EnumHelper
    {

        /// <summary>
        /// Keys are boxed enum values, which compare by both type and value, so Direction.Bid and
        /// CardType.Id stay separate even though both are 0.
        /// </summary>
        private static Dictionary<Enum, string> dictDiscs = new Dictionary<Enum, string>();

        /// <summary>
        /// Returns Kind from the first KindDisc attribute, or 0 when there is none. The field is
        /// found by the member's name, so the value should be a named member.
        /// </summary>
        public static int GetKind(Enum myEnum)
        {
            FieldInfo field = myEnum.GetType().GetField(myEnum.ToString());
            object[] objs = field.GetCustomAttributes(typeof(KindDiscAttribute), true);
            if (objs != null && objs.Length > 0)
            {
                KindDiscAttribute da = objs[0] as KindDiscAttribute;
                if (da != null)
                {
                    return da.Kind;
                }
            }
            return 0;
        }

        /// <summary>
        /// Only the first lookup for a value runs GetDiscription. Later calls return the stored
        /// text, so changing Zalrilia_Resource.Culture afterwards does not alter descriptions
        /// already cached.
        /// </summary>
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

        /// <summary>
        /// Falls back in three steps: the resource string keyed by the ItemDisc text, then the
        /// ItemDisc text itself, then the member name. A value with no matching field, such as an
        /// undefined number, returns its ToString form.
        /// </summary>
        private static string GetDiscription(Enum myEnum)
        {

            FieldInfo field = myEnum.GetType().GetField(myEnum.ToString());
            if (field == null) {
                return myEnum.ToString();
            }
            object[] objs = field.GetCustomAttributes(typeof(ItemDiscAttribute), true);
            if (objs != null && objs.Length > 0)
            {
                ItemDiscAttribute da = objs[0] as ItemDiscAttribute;
                if (da != null)
                {
                    // The attribute text serves as the resource key. When the table has no entry,
                    // GetString gives null and the raw text is returned.
                    string result = Zalrilia_Resource.ResourceManager.GetString(da.Description, Zalrilia_Resource.Culture);
                    if (result != null) return result;
                    else return da.Description;
                }
            }
            return myEnum.ToString();
        }

        /// <summary>
        /// Keyed by enum full name, plus the group name for the grouped builders, so each builder
        /// and group keeps its own list.
        /// </summary>
        private static Dictionary<string, List<DropDataTemplate>> _EnumList = new Dictionary<string, List<DropDataTemplate>>();
        /// <summary>
        /// 枚举转换成字典
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="AdditionalItems">附件字典值</param>
        /// <returns></returns>
        public static List<DropDataTemplate> EnumToDictionary(Type enumType, List<DropDataTemplate> AdditionalItems)
        {
            // Builds a new list on each call, extra items first and then the cached enum rows, so
            // the cached list itself is untouched. The enum rows keep their own Index from 0, so
            // they do not continue numbering after the extra items.
            List<DropDataTemplate> drops = new List<DropDataTemplate>();
            foreach (var item in AdditionalItems)
                drops.Add(item);
            foreach (var item in EnumToDictionary(enumType))
                drops.Add(item);

            return drops;
        }
        /// <summary>
        /// 枚举转换成字典
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
        public static List<DropDataTemplate> EnumToDictionary(Type enumType)
        {
            // Grouped lists add '|' and the group text to this key, so they are stored apart from
            // this ungrouped list.
            string typeFullName = enumType.FullName;
            if (!_EnumList.ContainsKey(typeFullName))
            {
                List<DropDataTemplate> drops = new List<DropDataTemplate>();
                int index = 0;
                // Enum.GetValues orders members by the unsigned magnitude of their values. For
                // Direction the rows come out as Bid (Index 0), Ask (1), then All (2), because
                // int.MinValue is the largest value when read unsigned.
                foreach (int enumValue in Enum.GetValues(enumType))
                {
                    string strName = Enum.GetName(enumType, enumValue);
                    string showName = string.Empty;
                    // Only the raw ItemDisc text is used here, without a resource lookup. A member
                    // with no attribute or empty text shows its name.
                    object[] attrs = enumType.GetField(strName).GetCustomAttributes(typeof(ItemDiscAttribute), false);
                    if (attrs.Length > 0)
                    {
                        showName = ((ItemDiscAttribute)attrs[0]).Description;
                    }
                    drops.Add(new DropDataTemplate()
                    {
                        Index = index++,
                        Value = enumValue,
                        Description = string.IsNullOrEmpty(showName) ? strName : showName,
                        Tag = Enum.Parse(enumType, strName),
                    });
                }

                // The list is added only while the key is still absent, so if two builds happen
                // for one type, the first stored list is the one every caller gets.
                object syncObj = new object();
                if (!_EnumList.ContainsKey(typeFullName))
                {
                    lock (syncObj)
                    {
                        if (!_EnumList.ContainsKey(typeFullName))
                        {
                            _EnumList.Add(typeFullName, drops);
                        }
                    }
                }
            }
            return _EnumList[typeFullName];
        }
        /// <summary>
        /// 根据分组枚举转换成字典
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public static List<DropDataTemplate> EnumToDictionary(Type enumType, string groupName)
        {
            string typeFullName = enumType.FullName + "|" + groupName;
            if (!_EnumList.ContainsKey(typeFullName))
            {
                List<DropDataTemplate> drops = new List<DropDataTemplate>();
                int index = 0;
                foreach (int enumValue in Enum.GetValues(enumType))
                {
                    string strName = Enum.GetName(enumType, enumValue);
                    string showName = string.Empty;
                    string[] groupNames;
                    object[] attrs = enumType.GetField(strName).GetCustomAttributes(typeof(ItemDiscAttribute), false);
                    // With a null or blank groupName no member is added, and an empty list is
                    // cached for that key.
                    if (!string.IsNullOrWhiteSpace(groupName))
                    {
                        // Members with no ItemDisc attribute or no group text are skipped.
                        groupNames = attrs.Length > 0 ? ((ItemDiscAttribute)attrs[0]).Group : null;
                        // Matching is exact and case-sensitive against the comma-split Group
                        // parts, which are not trimmed. For group text "a, b", asking for "b"
                        // finds nothing, because the part is " b".
                        if (groupNames != null && groupNames.Where(x => x == groupName).Count() > 0)
                        {
                            if (attrs.Length > 0)
                            {
                                showName = ((ItemDiscAttribute)attrs[0]).Description;
                            }
                            var drop = new DropDataTemplate()
                            {
                                Index = index++,
                                Value = enumValue,
                                GroupKey = groupName,
                                Description = string.IsNullOrEmpty(showName) ? strName : showName
                            };
                            drops.Add(drop);
                        }
                    }
                }
                // Index is given in GetValues order before this sort, so afterwards it no longer
                // matches list position. For example, values 0, 1, 3 get Index 0, 1, 2 and end up
                // ordered 3, 1, 0 with Index 2, 1, 0.
                drops = drops.OrderByDescending(x => x.Value).ToList();

                object syncObj = new object();
                if (!_EnumList.ContainsKey(typeFullName))
                {
                    lock (syncObj)
                    {
                        if (!_EnumList.ContainsKey(typeFullName))
                        {
                            _EnumList.Add(typeFullName, drops);
                        }
                    }
                }
            }
            return _EnumList[typeFullName];
        }

        /// <summary>
        /// 根据分组枚举转换成字典(资源)
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public static List<DropDataTemplate> EnumToDictionary_Resource(Type enumType, string groupName)
        {
            // This key is kept apart from the plain grouped key because Description here holds
            // resource text rather than raw attribute text.
            string typeFullName = enumType.FullName + "|Resource|" + groupName;
            if (!_EnumList.ContainsKey(typeFullName))
            {
                List<DropDataTemplate> drops = new List<DropDataTemplate>();
                int index = 0;
                foreach (int enumValue in Enum.GetValues(enumType))
                {
                    string strName = Enum.GetName(enumType, enumValue);
                    string showName = string.Empty;
                    string[] groupNames;
                    object[] attrs = enumType.GetField(strName).GetCustomAttributes(typeof(ItemDiscAttribute), false);
                    if (!string.IsNullOrWhiteSpace(groupName))
                    {
                        groupNames = attrs.Length > 0 ? ((ItemDiscAttribute)attrs[0]).Group : null;
                        if (groupNames != null && groupNames.Where(x => x == groupName).Count() > 0)
                        {
                            if (attrs.Length > 0)
                            {
                                // Unlike Discription, a missing resource entry does not fall back
                                // to the attribute text: GetString gives null, and the member name
                                // is shown.
                                showName = Zalrilia_Resource.ResourceManager.GetString(((ItemDiscAttribute)attrs[0]).Description, Zalrilia_Resource.Culture);
                            }
                            var drop = new DropDataTemplate()
                            {
                                Index = index++,
                                Value = enumValue,
                                GroupKey = groupName,
                                Description = string.IsNullOrEmpty(showName) ? strName : showName
                            };
                            drops.Add(drop);
                        }
                    }
                }
                drops = drops.OrderByDescending(x => x.Value).ToList();

                object syncObj = new object();
                if (!_EnumList.ContainsKey(typeFullName))
                {
                    lock (syncObj)
                    {
                        if (!_EnumList.ContainsKey(typeFullName))
                        {
                            _EnumList.Add(typeFullName, drops);
                        }
                    }
                }
            }
            return _EnumList[typeFullName];
        }

        /// <summary>
        /// 枚举转换成字典(只要枚举值与描述)
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
        public static Dictionary<object, string> ToDictionaryEnum(Type enumType)
        {
            // Built fresh on each call, with no cache and no resource lookup. Keys are boxed enum
            // values, so members that share one value end up as a single entry.
            Dictionary<object, string> drops = new Dictionary<object, string>();
            foreach (int enumValue in Enum.GetValues(enumType))
            {
                string strName = Enum.GetName(enumType, enumValue);
                string showName = string.Empty;
                object[] attrs = enumType.GetField(strName).GetCustomAttributes(typeof(ItemDiscAttribute), false);
                if (attrs.Length > 0)
                {
                    showName = ((ItemDiscAttribute)attrs[0]).Description;
                }
                drops[Enum.Parse(enumType, strName)] = string.IsNullOrEmpty(showName) ? strName : showName;
            }
            return drops;
        }

        /// <summary>
        /// 获取描述
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        public static string GetEnumShowName(Type enumType, int Index)
        {
            // Reads the cached ungrouped list. For Direction, Index 2 gives All's text even though
            // All's value is int.MinValue. An Index at or past the member count throws
            // ArgumentOutOfRangeException from the list indexer.
            var items = EnumToDictionary(enumType);
            // Index here is the list position, not the enum value.
            return items[Index].Description;
        }

    }
}
