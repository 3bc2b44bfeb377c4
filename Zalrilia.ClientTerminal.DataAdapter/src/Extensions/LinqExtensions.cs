using System;
using System.Collections.Generic;
using System.Linq;

namespace Zalrilia.ClientTerminal.DataAdapter.Extensions
{
    /// <summary>
    /// Keeps the first element of each distinct selector value, in the order those values first
    /// appear in the source; later duplicates are dropped.
    /// </summary>
    public static class LinqExtensions
    {
        //需要对List对象的某属性去重时使用:
        //使用linq的Distinct扩展方法
        public static IEnumerable<TSource> Distinct<TSource, TProperty>(
                this IEnumerable<TSource> source,
                Func<TSource, TProperty> selector)
        {
            //判断
            if (source == null) throw new ArgumentNullException("source");
            if (selector == null) throw new ArgumentNullException("selector");


            //返回lambda表达式结果
            var items = source
                        .Select(t => selector(t))//将取出指定属性(如所有的Age属性)选出组成一个新的IEnumerable对象
                        .Distinct();//通过Distinct方法去重(仅针对刚选出的属性)

            // The source is enumerated again for each distinct value, so it must yield the same
            // items each time; a null key matches a null key.
            foreach (var item in items)
            {
                //First运算:返回序列中满足指定条件的第一个元素
                yield return source.First(t => EqualityComparer<TProperty>.Default.Equals(selector(t), item));
            }
        }
    }
}
