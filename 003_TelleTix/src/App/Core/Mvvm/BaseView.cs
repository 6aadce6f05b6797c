using TelleTix.Core.Mvvm;
using Xamarin.Forms;

namespace App.Core.Mvvm
{
	/// <summary>
	/// Page bound to a view model: tells it when the page appears and disappears, lets it handle
	/// the back button first, and tells it when the page lets go of it.
	/// </summary>
	public abstract class BaseView : ContentPage
	{
		private ViewModel _viewModel;

		protected ViewModel ViewModel => BindingContext as ViewModel;

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			var previous = _viewModel;
			_viewModel = BindingContext as ViewModel;
			if (previous != null && previous != _viewModel)
			{
				previous.OnDetached();
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			ViewModel?.OnViewAppearing();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			ViewModel?.OnViewDisappearing();
		}

		protected override bool OnBackButtonPressed()
		{
			return ViewModel?.OnBackButtonPressed() == true || base.OnBackButtonPressed();
		}
	}
}
