using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A tab of the bottom menu: text, icon and command, whether it is the current one and whether
	/// it has unread notifications.
	/// </summary>
	public class BottomMenuItem : MenuItem
	{
		public static readonly BindableProperty SelectedProperty =
			BindableProperty.Create(nameof(Selected), typeof(bool), typeof(BottomMenuItem), false);

		public static readonly BindableProperty HasNotificationsProperty =
			BindableProperty.Create(nameof(HasNotifications), typeof(bool), typeof(BottomMenuItem), false);

		public bool Selected
		{
			get => (bool)GetValue(SelectedProperty);
			set => SetValue(SelectedProperty, value);
		}

		public bool HasNotifications
		{
			get => (bool)GetValue(HasNotificationsProperty);
			set => SetValue(HasNotificationsProperty, value);
		}
	}
}
