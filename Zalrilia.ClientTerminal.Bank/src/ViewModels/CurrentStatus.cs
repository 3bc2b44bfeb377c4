using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;

using Zalrilia.ClientTerminal.Infrastructure;
using Zalrilia.ClientTerminal.Infrastructure.Windows;


namespace Zalrilia.ClientTerminal.Bank.ViewModels
{
    /// <summary>
    /// 存管银行更改保证金账户状态
    /// </summary>
    public enum CurrentStatus
    {
        /// <summary>
        /// 选择银行
        /// </summary>
        SelectBank,
        /// <summary>
        /// 读取银行账户信息
        /// </summary>
        ReadInfo,
        /// <summary>
        /// 填写读取信息文本框
        /// </summary>
        FillInfo,
    }
}
