using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A button of the top toolbar: text, icon and command, with change notification so the bar
	/// follows a new icon; HasNotifications shows a badge on it.
	/// </summary>
	public class TopMenuItem : MenuItem
	{
		public static readonly BindableProperty HasNotificationsProperty =
			BindableProperty.Create(nameof(HasNotifications), typeof(bool), typeof(TopMenuItem), false);

		public bool HasNotifications
		{
			get => (bool)GetValue(HasNotificationsProperty);
			set => SetValue(HasNotificationsProperty, value);
		}
	}
}
