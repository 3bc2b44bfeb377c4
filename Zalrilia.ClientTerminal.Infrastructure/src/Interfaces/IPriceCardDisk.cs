/*
 * Declares a contract whose implementers provide one parameterless, void cleanup method.
 */
using ZalriLia.Chart.Data;
namespace Zalrilia.ClientTerminal.Infrastructure.Interfaces
{
    public interface IPriceCardDisk
    {
        /// <summary>
        /// 释放资源
        /// </summary>
        void Disposable();     
    }
}
