/*
 * Treats two data points as equal exactly when their Date values are equal, so hashed collections
 * or Distinct using it keep one point per timestamp whatever their prices.
 */
using System;
using System.Collections.Generic;

namespace ZalriLia.Chart.Data.Interfaces
{
    /// <summary>
    /// T类型,必须实现IDateDataPoint
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DataPointComparer<T> : IEqualityComparer<T>
        where T: IDateDataPoint
    {
        #region IEqualityComparer<T> Members

        public bool Equals(T x, T y)
        {
            return x.Date.CompareTo(y.Date) == 0;
        }

        public int GetHashCode(T obj)
        {
            return obj.Date.GetHashCode();
        }

        #endregion
    }
}
