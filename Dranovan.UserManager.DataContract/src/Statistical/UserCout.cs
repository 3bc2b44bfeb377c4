/*
 * Pairs a user name with a count and indexes the pairs by UserName. Two entries for one name
 * cannot both be added, because the second throws ArgumentException.
 */
using System.Collections.ObjectModel;

namespace Dranovan.UserManager.DataContract.Statistical
{
    public class UserCount
    {
        private string fUserName;
        public string UserName 
        {
            get { return fUserName; }
            set { fUserName = value; }
        }


        private int fCount;
        public int Count
        {
            get { return fCount; }
            set { fCount = value; }
        }
    }

    public class UserCountCollection : KeyedCollection<string, UserCount>
    {
        protected override string GetKeyForItem(UserCount item)
        {
            return item.UserName;
        }
    }
}
