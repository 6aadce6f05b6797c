/*
 * Shows the Buttons collection of a HintButtonsRow binding context as tappable chips that flow
 * left to right and wrap inside one flex layout. Setting the context fills the layout and
 * subscribes to the collection's changes, and each change rebuilds every chip from scratch. Each
 * chip binds its colors, text, font and tap command by property name to its own button item.
 */
using App.Core.Controls;
using App.Controls;
using TelleTix.Controls.Views;
using TelleTix.Controls.Models;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
	public class HintButtonsRowView : FieldViewBase
	{
		/// <summary>
		/// Only child of this view; it holds one chip per button and is cleared on every rebuild.
		/// </summary>
		private readonly MyFlexLayout _flex;

		private HintButtonsRow ViewModel => BindingContext as HintButtonsRow;

		public HintButtonsRowView()
		{
			Spacing = 0;
			var flex = new MyFlexLayout
			{
				Wrap = FlexWrap.Wrap,
				JustifyContent = FlexJustify.Start,
				AlignItems = FlexAlignItems.Start,
				AlignContent = FlexAlignContent.Start,
			};
			_flex = flex;

			Children.Add(flex);
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// A null context returns before any rebuild, so chips built for the previous context
			// stay on screen.
			if (BindingContext == null)
				return;

			UpdateFormFields();

			ViewModel.Buttons.CollectionChanged += Fields_CollectionChanged;
		}

		private void Fields_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			UpdateFormFields();
		}

		private void UpdateFormFields()
		{
			// The rebuild ignores the kind of change: adding one item to a three-item collection
			// discards three chips and creates four.
			_flex.Children.Clear();

			foreach (var child in ViewModel.Buttons)
			{
				var element = new HintButtonsRowItem
				{
					BindingContext = child
				};

				_flex.Children.Add(element);
			}
		}

		private class HintButtonsRowItem : ChatFrame
		{
			public HintButtonsRowItem()
			{
				Padding = new Thickness(10, 5);
				Margin = new Thickness(0, 0, 5, 5);
				HasShadow = false;
				CornerRadius = 5;
				// nameof supplies only the path string, so whatever object is the chip's context
				// needs properties with these names.
				this.SetBinding(VisualElement.BackgroundColorProperty, nameof(SubmitButtonExt.BackgroundColor));
				this.SetBinding(Button.BorderColorProperty, nameof(SubmitButtonExt.BorderColor));

				var label = new Label
				{
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.Center,
				};
				label.SetBinding(Label.TextColorProperty, nameof(SubmitButtonExt.TextColor));
				label.SetBinding(Label.TextProperty, nameof(SubmitButtonExt.Text));
				label.SetBinding(Label.FontFamilyProperty, nameof(SubmitButtonExt.FontFamily));

				var tgr = new TapGestureRecognizer();
				tgr.SetBinding(TapGestureRecognizer.CommandProperty, "Command");
				GestureRecognizers.Add(tgr);

				Content = label;
			}
		}
	}
}
