/*
 * Returns a shuffled copy by sorting on random keys drawn from one shared Random, and locks it
 * because Random is not thread-safe.
 */
using System;
using System.Linq;

namespace Zalrilia.ClientTerminal.UI2014.Utilities
{
    public static class ArrayExtensions
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// 打乱顺序后的新数组（原数组不变）
        /// </summary>
        public static T[] ToRandomArray<T>(this T[] array)
        {
            lock (_random)
            {
                return array.OrderBy(z => _random.Next()).ToArray();
            }
        }
    }
}
