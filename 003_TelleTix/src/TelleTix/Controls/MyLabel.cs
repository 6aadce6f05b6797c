using App.Controls;
using Xamarin.Forms;

namespace TelleTix.Controls
{
	/// <summary>
	/// A label of chat and list texts: TextSelectionEnabled lets the user select its text while
	/// the activity runs an action mode, AddQuoteMenu adds a quote item to that mode's menu.
	/// </summary>
	public class MyLabel : MaxLinesLabel
	{
		public static readonly BindableProperty TextSelectionEnabledProperty =
			BindableProperty.Create(nameof(TextSelectionEnabled), typeof(bool), typeof(MyLabel), false);

		public bool TextSelectionEnabled
		{
			get => (bool)GetValue(TextSelectionEnabledProperty);
			set => SetValue(TextSelectionEnabledProperty, value);
		}

		public bool AddQuoteMenu { get; set; }
	}
}
