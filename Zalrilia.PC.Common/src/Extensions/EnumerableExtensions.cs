/*
 * Sequence helpers: a copy into an ObservableCollection that passes null through, and an OrderBy
 * overload that sorts by a property named at runtime.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace Zalrilia.PC.Common.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// 转换为可观察的集合实体(ObservableCollection)
        /// </summary>
        /// <typeparam name="T">集合类型</typeparam>
        /// <param name="source">源集合</param>
        /// <returns>ObservableCollection对象</returns>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return source == null ? null : new ObservableCollection<T>(source);
        }

        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> list, string sortField, string sortDirection = "asc")
        {
            try
            {
                // A blank or unknown property name leaves the sequence unsorted, as does any
                // exception while setting up the sort, such as a null sortField.
                if (string.IsNullOrWhiteSpace(sortField.Trim())) return list;
                // GetProperty matches public properties by exact, case-sensitive name.
                PropertyInfo prop = typeof(T).GetProperty(sortField.Trim());
                if (prop == null)
                {
                    return list;
                }
                // Only "desc", after trimming and lowering, sorts descending; any other direction
                // text, including "DESC " or "down", is treated as ascending except the first.
                return sortDirection.Trim().ToLower() == "desc"
                    ? list.OrderByDescending(x => prop.GetValue(x, null))
                    : list.OrderBy(x => prop.GetValue(x, null));
            }
            catch
            {
                return list;
            }
        }
    }
}
