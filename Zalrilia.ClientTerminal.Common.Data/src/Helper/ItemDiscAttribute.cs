/*
 * Attaches display text to enum fields, optionally with a comma-separated list of group names.
 * EnumHelper reads Description as display text or as a resource key, and uses Group to filter the
 * grouped dropdown lists.
 */
using System;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Common.Data.Helper
{
    /// <summary>
    /// 项描述
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ItemDiscAttribute : Attribute
    {
        private string _Description;
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private string _Group;
        /// <summary>
        /// 分组
        /// </summary>
        public string[] Group
        {
            // Splits the stored text on each read, returning a new array every time. The parts are
            // not trimmed. The result is null when the text is null, empty or whitespace, which is
            // always the case after the one-argument constructor.
            get
            {
                string[] lStrArr = null;
                if (!string.IsNullOrWhiteSpace(_Group))
                {
                    lStrArr = _Group.Split(',');
                }
                return lStrArr;
            }
        }

        /// <summary>
        /// 带分组描述的构造
        /// </summary>
        /// <param name="description"></param>
        /// <param name="group"></param>
        public ItemDiscAttribute(string description, string group)
        {
            _Description = description;
            _Group = group;
        }
        /// <summary>
        /// 普通的构造
        /// </summary>
        /// <param name="Description"></param>
        public ItemDiscAttribute(string Description)
        {
            _Description = Description;
        }

    }
}
