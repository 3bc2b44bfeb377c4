/*
 * Declares an empty view model that has only a parameterless constructor; it holds no state,
 * registers no messages and exposes no members.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using ZalriLia.Chart.Data.Models;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;


namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    public class QuoteCardViewModel
    {
        public QuoteCardViewModel() { }
    }
}
