/*
 * Searches the WPF visual tree for the first child below, or the first ancestor above, that is of
 * type T. Both searches skip the starting node and return null when nothing matches.
 */
using System.Windows;
using System.Windows.Media;

namespace Zalrilia.PC.Common.Helpers
{
    /// <summary>
    /// DependencyObject扩展
    /// </summary>
    public class WPFVisualTreeHelper
    {
        /// <summary>
        /// 查找可视化子节点
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static T FindVisualChild<T>(DependencyObject parent)
            where T : DependencyObject
        {
            if (parent == null)
                return null;

            // The search goes depth first. Child i is tested, then its whole subtree is searched,
            // before child i+1 is looked at.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                // A null child ends the entire search with null rather than skipping to the next
                // sibling.
                if (child == null)
                    return null;

                T childType = child as T;
                if (childType != null)
                    return childType;

                var rlt = FindVisualChild<T>(child);
                if (rlt != null)
                    return rlt;
            }
            return null;
        }

        /// <summary>
        /// 查找可视化父节点
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="child"></param>
        /// <returns></returns>
        public static T FindVisualParent<T>(DependencyObject child)
            where T : DependencyObject
        {
            if (child == null)
                return null;

            // Each recursion climbs one level, and a null parent at the root ends the walk with
            // null.
            DependencyObject parent = VisualTreeHelper.GetParent(child);

            if (parent == null)
                return null;

            T parentType = parent as T;
            // The nearest matching ancestor is returned, so a nested element of type T hides any
            // outer one.
            return parentType ?? FindVisualParent<T>(parent);
        }


    }
}
