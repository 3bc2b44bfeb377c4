/*
 * Declares a void callback type taking one int named process.
 */
using Zalrilia.ClientTerminal.Infrastructure.Enums;
using GalaSoft.MvvmLight.Messaging;
namespace Zalrilia.ClientTerminal.Infrastructure.Cache
{
    public delegate void DataDownloadingEventHandler(int process);
}
