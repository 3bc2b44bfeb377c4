using System;
using System.Collections.Generic;
using System.Linq;

namespace Zalrilia.ClientTerminal.Data.Extensions
{
    /// <summary>
    /// linq 扩展
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// 按条件查重
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="source"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static IEnumerable<TSource> Distinct<TSource, TProperty>(this IEnumerable<TSource> source,
            Func<TSource, TProperty> selector)
        {
            // These checks run only when enumeration starts, because the method is an iterator.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (selector == null)
            {
                throw new ArgumentNullException("selector");
            }
            // Each distinct key rescans the source from the start, so cost grows with the square
            // of the size and the source is enumerated more than once.
            foreach (var item in source.Select(selector).Distinct())
            {
                // The first item in source order wins for each key; a null key matches a null
                // key.
                yield return source.First(t => EqualityComparer<TProperty>.Default.Equals(selector(t), item));
            }
        }
    }
}
