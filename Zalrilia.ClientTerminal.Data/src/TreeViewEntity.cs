/*
 * A tree node with a key, display text and child nodes. Key and Value are plain properties, so
 * they raise no notification despite the observable base.
 */
using GalaSoft.MvvmLight;
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data
{
    /// <summary>
    /// 树型结构实体
    /// </summary>
    public class TreeViewEntity : ObservableObject
    {
        public TreeViewEntity()
        {
            
        }
        /// <summary>
        /// 节点的值
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 节点的显示内容
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// This is null until assigned, so code walking the tree must treat null as a leaf.
        /// </summary>
        public List<TreeViewEntity> Children { get; set; }
    }
}
