/*
 * Default base for view models. It raises change notifications for IsBusy, holds the navigation
 * set by the view factory, and provides empty lifecycle hooks. Back-button presses are not handled
 * by default.
 */
using System.Threading.Tasks;
using App.Utils.Extensions;

namespace TelleTix.Core.Mvvm
{
	public abstract class ViewModel : ObservableObject, IViewModel
	{
		private bool _isBusy;
		public virtual Task Initialize()
		{
			return Task.CompletedTask;
		}

		public ViewModelNavigation Navigation { get; set; }

		public bool IsBusy
		{
			get => _isBusy;
			set => SetProperty(ref _isBusy, value);
		}

		public virtual void OnViewAppearing()
		{
		}

		public virtual void OnDetached()
		{
		}

		public virtual void OnViewDisappearing()
		{
		}

		public virtual bool OnBackButtonPressed()
		{
			return false;
		}
	}
}
