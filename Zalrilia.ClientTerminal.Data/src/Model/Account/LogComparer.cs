/*
 * Log entries count as equal when LogType and the exact Time match, ignoring Content; the hash
 * uses Time alone, which fits that rule.
 */
namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    using System.Collections.Generic;
    using System.Linq.Expressions;

    public class LogComparer : IEqualityComparer<Log>
    {
        #region IEqualityComparer<Log> Members

        public bool Equals(Log x, Log y)
        {
            // A null on either side, even on both, compares unequal.
            if (x == null || y == null)
            {
                return false;
            }
            return x.LogType == y.LogType && x.Time == y.Time;
        }

        public int GetHashCode(Log obj)
        {
            return obj.Time.GetHashCode();
        }

        #endregion
    }
}
