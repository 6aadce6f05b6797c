using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Extensions;
using Resx;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using TelleTix;
using TelleTix.Core.Popup;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace App.Core.Popup
{
	/// <summary>
	/// IPopupDialogs over the popup stack: toasts that close themselves, a text alert through the
	/// app's alert page, and a filter sheet; the app supplies its alert, confirmation and picker
	/// pages.
	/// </summary>
	public abstract class PopupDialogs : IPopupDialogs
	{
		private readonly IPopupNavigation _popup;

		protected PopupDialogs(IPopupNavigation popup)
		{
			_popup = popup;
		}

		public abstract Task Alert(AlertViewModel model);

		public abstract Task<bool> Confirm(string str, string no = null, string yes = null);

		public abstract Task<PickerListItem> Picker(PickerSettings sett);

		public Task Alert(string text)
		{
			return Alert(new AlertViewModel { Text = text });
		}

		public void Toast(string title, int timeoutMs = 2000, Action tap = null)
		{
			ShowToast(new ToastPage(title, GuiHelper.Colors.ToastBackground, GuiHelper.Colors.ToastTextColor, tap), timeoutMs);
		}

		public void ToastError(string title, int timeoutMs = 2000)
		{
			ShowToast(new ToastPage(title, GuiHelper.Colors.InputNotValidBackgroundColor, GuiHelper.Colors.ToastTextColor), timeoutMs);
		}

		/// <summary>
		/// A new toast replaces one still showing; each goes away by itself after its time.
		/// </summary>
		private void ShowToast(ToastPage page, int timeoutMs)
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				foreach (var old in _popup.PopupStack.OfType<ToastPage>().ToList())
				{
					await _popup.RemovePopupPage(old).ConfigureAwait(true);
				}

				await _popup.PushAsync(page, false).ConfigureAwait(true);
				Device.StartTimer(TimeSpan.FromMilliseconds(timeoutMs), () =>
				{
					_popup.RemovePopupPage(page);
					return false;
				});
			});
		}

		/// <summary>
		/// Shows the items with a check box each; OK hands them to OnOk as the user left them.
		/// </summary>
		public async Task Filter(FilterModel model)
		{
			await _popup.ClearStackBesidesToast().ConfigureAwait(true);
			var page = new PopupPage { CloseWhenBackgroundIsClicked = true, BackgroundColor = Color.FromRgba(0, 0, 0, 0.5) };
			var layout = new StackLayout();
			layout.Children.Add(new Label { Text = model.Title, FontSize = 17, TextColor = GuiHelper.Colors.TextColor });
			foreach (var item in model.Items)
			{
				var box = new CheckBox { BindingContext = item };
				box.SetBinding(CheckBox.IsCheckedProperty, nameof(FilterItem.Selected));
				var text = new Label { BindingContext = item, TextColor = GuiHelper.Colors.TextColor, VerticalOptions = LayoutOptions.Center };
				text.SetBinding(Label.TextProperty, nameof(FilterItem.Text));
				layout.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { box, text } });
			}

			layout.Children.Add(new Button
			{
				Text = SR.Alert_Alert_Ok,
				HorizontalOptions = LayoutOptions.End,
				Command = new Command(async () =>
				{
					await _popup.RemovePopupPage(page).ConfigureAwait(true);
					model.OnOk?.Invoke(model.Items);
				}),
			});
			page.Content = new Frame
			{
				Content = new ScrollView { Content = layout },
				HasShadow = false,
				CornerRadius = 10,
				Margin = new Thickness(30, 0),
				BackgroundColor = GuiHelper.Colors.PopupPageBackground,
				VerticalOptions = LayoutOptions.Center,
			};
			await _popup.PushAsync(page).ConfigureAwait(false);
		}
	}
}
