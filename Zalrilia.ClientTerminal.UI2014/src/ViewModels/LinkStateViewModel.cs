/*
 * Keeps an observable list of connection states for the link status view, rebuilt from
 * LinkerManager.LinkerEntities every two seconds. The constructor hooks the timer, fills the list
 * once and starts polling. Each tick stops the timer, queues a rebuild on the view's dispatcher
 * and restarts it. Each rebuild clears the list and adds one LinkState per linker with its display
 * name, address parts and whether its proxy is usable. Cleanup stops the polling.
 */
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014.Views;
using System;
using System.Collections.ObjectModel;
using System.Timers;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
   public class LinkStateViewModel : ViewModelBase
    {
       LinkStateView View;
       public ObservableCollection<LinkState> Links
       {
           get { return _links; }
       }
       private ObservableCollection<LinkState> _links = new ObservableCollection<LinkState>();
       public LinkStateViewModel(LinkStateView view)
       {
           View = view;
           timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
           RefrushState();
           timer.Start();

       }

       public void RefrushState()
       {
           if (View != null)
           {
               // System.Timers raises Elapsed on a worker thread, so the rebuild is marshalled to
               // the view's UI thread before touching the bound collection; with no view nothing
               // is refreshed.
               View.Dispatcher.BeginInvoke(new Action(() =>
               {
                   // Cleared before the null check, so a missing linker list leaves the view
                   // showing no links rather than stale ones.
                   _links.Clear();
                   var list = LinkerManager.LinkerEntities;
                   if (list == null)
                       return;
                   LinkState state;
                   foreach (var linker in list)
                   {
                       state = new LinkState();
                       state.LinkerEntity = linker;
                       state.Name = linker.LinkName;
                       switch (linker.LinkerType)
                       {
                           case ServiceProxyType.OtherService:
                               state.Name = Zalrilia_Resource.Link_Other_Service;
                               break;
                           case ServiceProxyType.QuoteClient:
                               break;
                           case ServiceProxyType.FinanceClient:
                               break;
                           case ServiceProxyType.TradeServices:
                               break;
                           default:
                               break;
                       }

                       try
                       {
                           // Expects an address such as host:8080/, which gives Ip host and Port
                           // 8080; a null proxy or address, a missing colon or a non-numeric port
                           // all fall to the catch, giving the unknown text and port 0.
                           var address = linker.ServiceProxy.IPAddress;

                           var values = address.Split(':');
                           state.Ip = values[0];
                           state.Port = int.Parse(values[1].Replace("/", ""));
                       }
                       catch
                       {
                           state.Ip = Zalrilia_Resource.Link_Unknow;
                           state.Port = 0;
                       }

                       // A link counts as enabled unless its proxy is missing or its WCF state is
                       // Closed, Closing or Faulted.
                       if (linker.ServiceProxy == null || linker.ServiceProxy.ClientState == System.ServiceModel.CommunicationState.Closed ||
                           linker.ServiceProxy.ClientState == System.ServiceModel.CommunicationState.Closing ||
                           linker.ServiceProxy.ClientState == System.ServiceModel.CommunicationState.Faulted)
                       {
                           state.IsEnable = false;
                       }
                       else
                       {
                           state.IsEnable = true;
                       }

                       _links.Add(state);
                   }
               }), new object[0]);
           }
       }

       /// <summary>
       /// Field initializers run before the constructor body, so the timer exists when the
       /// constructor subscribes to it; the interval is 2000 ms.
       /// </summary>
       private Timer timer = new Timer(2000);
       private void timer_Elapsed(object sender, ElapsedEventArgs e)
       {
           timer.Stop();
           RefrushState();
           timer.Start();

       }

       public override void Cleanup()
       {
           base.Cleanup();
           if (timer != null)
           {
               timer.Stop();
           }
       }
    }
}
