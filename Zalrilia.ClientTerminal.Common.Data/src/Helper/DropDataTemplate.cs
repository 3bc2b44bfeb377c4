/*
 * A plain row object for dropdown lists, filled by EnumHelper's builders. Index is the row number
 * given while building, Value is the member's int value, Description is its display text and
 * GroupKey is the group that was asked for. It raises no change notification, so edits after
 * binding are not shown.
 */
using System;

namespace Zalrilia.ClientTerminal.Common.Data.Helper
{
    /// <summary>
    /// 用于下拉的数据
    /// </summary>
    public class DropDataTemplate
    {
        private int _Index;
        /// <summary>
        /// 行ID
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        private string _Description;
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private int _Value;
        /// <summary>
        /// 值
        /// </summary>
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private string _GroupKey;
        /// <summary>
        /// 分组值
        /// </summary>
        public string GroupKey
        {
            get { return _GroupKey; }
            set { _GroupKey = value; }
        }

        /// <summary>
        /// Holds the typed enum value in ungrouped lists and stays null in rows from the grouped
        /// builders.
        /// </summary>
        private object _Tag;
        /// <summary>
        /// 附加内容
        /// </summary>
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
        
    }
}
