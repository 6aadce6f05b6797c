/*
 * Lays out tappable icon-and-text buttons, one per ImgButtonRowItem, in a FlexLayout that fills
 * rows from the left and wraps onto new lines. Each button comes from the shared template and
 * binds its icon, text, background and tap command to its own item. The row passes its binding
 * context on to every item, so the items can bind against the row's context.
 */
using System.Collections;
using System.Collections.Generic;
using App.Core.Controls;
using App.Core.Fonts;
using Resx;
using TelleTix.Converters;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages
{
	public class ImgButtonRow : FlexLayoutWrapper
	{
		public static readonly DataTemplate Template = new DataTemplate(typeof(BottomMenuItemTemplate));

		private readonly List<ImgButtonRowItem> _items;

		public class BottomMenuItemTemplate : ContentView
		{
			private class InnerLayout : HorizontalStack
			{
				public InnerLayout()
				{
					SetSpacing(10);
					var iconSize = 30;
					var image = new Image
					{
						WidthRequest = iconSize,
						HeightRequest = iconSize,
						VerticalOptions = LayoutOptions.Center,
						HorizontalOptions = LayoutOptions.Center
					};
					image.SetBinding(Image.SourceProperty, nameof(ImgButtonRowItem.IconImageSource));

					var label = new Label
					{
						TextColor = GuiHelper.Colors.EnabledButtonTextColor,
						FontSize = GuiHelper.Styling.ChatTextFontSize,
						VerticalOptions = LayoutOptions.Center,
						FontFamily = TelleTixFonts.FontFamilyBold,
					};
					label.SetBinding(Label.TextProperty, nameof(ImgButtonRowItem.Text));

					Add(image);
					Add(label);
				}
			}

			public BottomMenuItemTemplate()
			{
				Padding = new Thickness(0, 0, 6, 0);
				VerticalOptions = LayoutOptions.Center;

				var frame = new Frame
				{
					HasShadow = false,
					CornerRadius = 5,
					Margin = new Thickness(0,3,0,3),
					Padding = new Thickness(14, 10),
					Content = new InnerLayout()
				};
				frame.SetBinding(BackgroundColorProperty, nameof(ImgButtonRowItem.BackgroundColor));

				var tap = new TapGestureRecognizer();
				tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ImgButtonRowItem.Command));
				frame.GestureRecognizers.Add(tap);

				// Items whose IsDestructive is true are hidden from the row.
				this.SetBinding(IsVisibleProperty, nameof(ImgButtonRowItem.IsDestructive),
					converter: InstancedValueConverter<NotConverter>.Instance);
				Content = frame;
			}
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			foreach (var r in _items)
			{
				// The template's own context is the item, which BindableLayout sets; here each
				// item also receives the row's context whenever that changes.
				r.BindingContext = BindingContext;
			}
		}


		/// <summary>
		/// CreateFlex runs in the base constructor call, before _items is assigned. The same list
		/// is the layout's item source and the set that receives the binding context.
		/// </summary>
		public ImgButtonRow(List<ImgButtonRowItem> items) : base(CreateFlex(items))
		{
			_items = items;
			BackgroundColor = Color.Transparent;
		}

		static FlexLayout CreateFlex(IEnumerable items)
		{
			var res = new FlexLayout();
			res.BackgroundColor = Color.Transparent;
			res.Direction = FlexDirection.Row;
			res.Wrap = FlexWrap.Wrap;
			res.JustifyContent = FlexJustify.Start;
			res.AlignItems = FlexAlignItems.Start;
			res.AlignContent = FlexAlignContent.Stretch;
			BindableLayout.SetItemTemplate(res, Template);
			BindableLayout.SetItemsSource(res, items);
			return res;
		}
	}
}
