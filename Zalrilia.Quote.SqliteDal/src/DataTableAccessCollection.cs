/*
 * Keys table accessors by their TableName so DatabaseAccess can fetch them with the indexer; a
 * null item yields a null key and cannot be looked up.
 */
using System;
using System.Collections.ObjectModel;

namespace Zalrilia.Quote.SqliteDal
{
    [Serializable]
    class DataTableAccessCollection:KeyedCollection<string,ITableAccess>
    {
        protected override string GetKeyForItem(ITableAccess item)
        {
            if (item == null)
            {
                return null;
            }
            
            return item.TableName;
        }
    }
}
