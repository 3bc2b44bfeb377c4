/*
 * A right-click menu entry bound to a context-menu command type. IsEnable and IsVisiable raise
 * change notifications through the MvvmLight Set helper, so bound controls update when they
 * change. Title, CommandType and Children are plain properties, so changing them raises no
 * notification.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Enums;
using System.Collections.Generic;
using System.Windows;

namespace Zalrilia.ClientTerminal.Data
{
    public class SysContextMenuItem : ViewModelBase
    {
        /// <summary>
        /// The item starts enabled. IsVisiable keeps the default Visibility value, Visible, and
        /// Children stays null until it is assigned.
        /// </summary>
        public SysContextMenuItem(string title, ContextMenuCommandType type)
        {
            Title = title;
            CommandType = type;
            _isEnable = true;
        }
        /// <summary>
        /// 菜单标题
        /// </summary>
        public string Title { get; set; }

        private bool _isEnable;
        /// <summary>
        /// 菜单是否可用
        /// </summary>
        public bool IsEnable { get { return _isEnable; } set { Set(() => IsEnable, ref _isEnable, value); } }

        private Visibility _isVisiable;
        /// <summary>
        /// 菜单可见性
        /// </summary>
        public Visibility IsVisiable { get { return _isVisiable; } set { Set(() => IsVisiable, ref _isVisiable, value); } }

        /// <summary>
        /// 菜单类型
        /// </summary>
        public ContextMenuCommandType CommandType { get; set; }

        /// <summary>
        /// 子菜单列表
        /// </summary>
        public List<SysContextMenuItem> Children { get; set; }
    }
}
