using System.Threading.Tasks;
using App.Core.Extensions;
using Rg.Plugins.Popup.Pages;
using TelleTix;
using TelleTix.Core.Ioc;
using Xamarin.Forms;

namespace App.Core.Popup
{
	/// <summary>
	/// A centred popup card whose subclasses fill <see cref="_layout"/>. Its result comes through
	/// <see cref="Tcs"/>; closing it any other way (back, a tap outside) completes it with a plain
	/// ConfirmResult unless a subclass has cleared <see cref="_setResultOnDisappearing"/> to set
	/// its own.
	/// </summary>
	public class AlertPageBase : PopupPage
	{
		protected readonly StackLayout _layout;
		protected bool _setResultOnDisappearing = true;
		protected readonly TaskCompletionSource<ConfirmResult> Tcs = new TaskCompletionSource<ConfirmResult>();

		/// <summary>
		/// Completes when the alert is answered or closed.
		/// </summary>
		public Task<ConfirmResult> Task => Tcs.Task;

		protected AlertPageBase()
		{
			CloseWhenBackgroundIsClicked = true;
			BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);

			_layout = new StackLayout { Spacing = 0 };
			Content = new Frame
			{
				Content = _layout,
				HasShadow = false,
				CornerRadius = 10,
				Padding = new Thickness(20, 20, 20, 10),
				Margin = new Thickness(30, 0),
				BackgroundColor = GuiHelper.Colors.PopupPageBackground,
				VerticalOptions = LayoutOptions.Center,
			};
		}

		/// <summary>
		/// Closes every popup but a toast, this one included.
		/// </summary>
		protected Task CloseAllPopup()
		{
			return Resolver.Resolve<Rg.Plugins.Popup.Contracts.IPopupNavigation>().ClearStackBesidesToast();
		}

		protected override void OnDisappearing()
		{
			if (_setResultOnDisappearing)
			{
				Tcs.TrySetResult(new ConfirmResult());
			}

			base.OnDisappearing();
		}
	}
}
