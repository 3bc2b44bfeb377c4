/*
 * A view-model for a main menu entry. Which constructor is used decides what kind of entry it is.
 * A title with a command type gives an Enum entry in the make-market mode. A title with a code
 * gives a News entry. A title alone chains to the command constructor with no command. IsChecked,
 * IsVisible, IsEnabled and Title raise change notifications; the other properties are plain.
 */
using System;
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Enums;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Data
{
    /// <summary>
    /// The constructors here set Enum or News; Quote is never assigned by this class itself.
    /// </summary>
    public enum SysMenuType
    {
        Enum,
        News,
        Quote
    }

    public class SysMenuItem : ViewModelBase
    {
        /// <summary>
        /// This chains to the command constructor with MenuCommandType.None, so the item becomes an
        /// enabled Enum entry. IsCheckable is then set to false explicitly.
        /// </summary>
        public SysMenuItem(string title)
            : this(title, MenuCommandType.None)
        {
            IsCheckable = false;
        }

        /// <summary>
        /// This starts as true, so an item from any constructor is visible until IsVisible is set.
        /// </summary>
        private bool _isVisible = true;

        /// <summary>
        /// Only this constructor, and the one chained to it, sets MarkeTypeEnum to MakeMarket.
        /// </summary>
        public SysMenuItem(string title, MenuCommandType commandType)
        {
            Title = title;
            SysCommandType = commandType;
            IsEnabled = true;
            SysMenuType = Data.SysMenuType.Enum;

            MarkeTypeEnum = MarketType.MakeMarket;
        }

        /// <summary>
        /// SysCommandType and MarkeTypeEnum keep their default enum values here, and Code
        /// identifies the entry.
        /// </summary>
        public SysMenuItem(string title,string code)
        {
            Title = title;
            Code = code;
            IsEnabled = true;
            SysMenuType = Data.SysMenuType.News;
        }

        /// <summary>
        /// Children and ParentItem are independent properties. Adding a child does not set that
        /// child's ParentItem.
        /// </summary>
        public List<SysMenuItem> Children { get; set; }

        public SysMenuItem ParentItem { get; set; }

        public string InputGestureText { get; set; }

        /// <summary>
        /// 菜单类型(单选或多选)
        /// </summary>
        public bool IsCheckable { get; set; }

        /// <summary>
        /// 菜单类型
        /// </summary>
        public MenuCommandType SysCommandType { get; set; }

        /// <summary>
        /// SysMenu还是QuoteMenu
        /// </summary>
        public SysMenuType SysMenuType { get; set; }


        /// <summary>
        /// 菜单代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 行情菜单参数(JSON格式)
        /// </summary>
        public string QuoteParameters { get; set; }

        /// <summary>
        /// 行情菜单参数类型
        /// </summary>
        public int QuoteParameterType { get; set; }

        public MarketType MarkeTypeEnum { get; set; }

        bool _isChecked=false;

        /// <summary>
        /// 菜单标记
        /// </summary>
        public bool IsChecked { get { return _isChecked; }set { Set(() => IsChecked, ref _isChecked, value); } }

        /// <summary>
        ///菜单显示还是隐藏
        /// </summary>
        public bool IsVisible { get {return _isVisible; } set {Set(()=>IsVisible,ref _isVisible,value);} }

        /// <summary>
        /// The false initial value never survives construction, because every constructor sets
        /// IsEnabled to true.
        /// </summary>
        bool _isEnabled=false;

        /// <summary>
        /// 菜单启用还是关闭
        /// </summary>
        public bool IsEnabled { get { return _isEnabled; } set { Set(() => IsEnabled, ref _isEnabled, value); } }

        string _title;
        /// <summary>
        /// Title is the only text property that notifies, so a renamed item refreshes in bound
        /// menus.
        /// </summary>
        public string Title { get { return _title; } set { Set(() => Title, ref _title, value); } }
        /// <summary>
        /// 菜单的父菜单
        /// </summary>
        public string ParentTitle { get; set; }

        /// <summary>
        /// 此项菜单命令
        /// </summary>
        public ICommand Command { get; set; }
    }
}
