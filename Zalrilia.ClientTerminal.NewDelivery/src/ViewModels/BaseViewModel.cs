/*
 * Base view model that runs its query once when constructed and again whenever a string message
 * with the Refresh token arrives on the default messenger.
 */
#region

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.IBLL;

#endregion

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
	public class BaseViewModel : ViewModelBase
	{
		public BaseViewModel()
		{
			// Runs before the first query so overrides can set the parameters it reads; it runs
			// before the derived constructor body.
			InitQueryParamter();
			if (QueryCommand != null)
			{
				QueryCommand.Execute(null);
				Messenger.Default.Register<string>(this, ToolBarCommand.Refresh, s =>
				{
					QueryCommand.Execute(null);
				});
			}
		}

		/// <summary>
		/// Each get creates a new command, and by default it does nothing.
		/// </summary>
		public virtual RelayCommand QueryCommand { get { return new RelayCommand(() => { }); } }

		protected IDeliveryManageService DeliveryManageService
		{
			// Resolved from the container on every access.
			get { return SimpleIoc.Default.GetInstance<IDeliveryManageService>(); }
		}

		public virtual void InitQueryParamter()
		{
		}
	}
}
