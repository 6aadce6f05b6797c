/*
 * Renders a bound collection of reactions as wrapping buttons that flow left to right. The
 * constructor takes a binding path and uses it twice. It fills a flex layout through
 * BindableLayout. It also hides the whole view when that property is null. ReactionTs picks a
 * template per item: items of type ViewUserReactionsItem get a text-only button and all others get
 * an icon-and-count button. Both button types come from ReactionBtnBase, which sends taps to the
 * item's Tap command with the item itself as the parameter.
 */
using System;
using App.Core.Controls;
using FFImageLoading.Forms;
using TelleTix.Controls;
using TelleTix.Core.Theming;
using TelleTix.Converters;
using TelleTix.ViewModels.CaldeTor;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace TelleTix.Cells
{
	public class ReactionsView : VerticalStack
	{
		/// <summary>
		/// One selector instance is shared by every ReactionsView, so its two DataTemplates are
		/// created once.
		/// </summary>
		private static readonly DataTemplateSelector ReactionTemplate = new ReactionTs();

		/// <summary>
		/// binding is a property path on the view's BindingContext that holds the reaction items.
		/// </summary>
		public ReactionsView(string binding) : base( )
		{
			Padding = new Thickness(0,5,0,0);

			var reactionsFlexLayout = new MyFlexLayout
			{
				Wrap = FlexWrap.Wrap,
				JustifyContent = FlexJustify.Start,
				AlignItems = FlexAlignItems.Start,
				AlignContent = FlexAlignContent.Start
			};
			reactionsFlexLayout.SetBinding(BindableLayout.ItemsSourceProperty, binding);
			BindableLayout.SetItemTemplateSelector(reactionsFlexLayout, ReactionTemplate);

			// The flex layout goes inside FlexLayoutWrapper rather than being added directly.
			Add( new FlexLayoutWrapper(reactionsFlexLayout) );
			
			// A null collection hides the view and its top padding. Visibility here uses
			// NotNullConverter, so an empty collection still leaves the view visible.
			this.SetBinding(IsVisibleProperty, binding, converter: InstancedValueConverter<NotNullConverter>.Instance);
		}

		public class ReactionBorderColorConverter : InstancedValueConverter<ReactionBorderColorConverter>
		{
			public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				// true gives the my-reaction border color and false gives the other-users color.
				// Any non-bool value, null included, also falls back to the other-users color.
				if (value is bool)
				{
					var shouldBeColoredFirstUNow = (bool) value;
					return  shouldBeColoredFirstUNow ? GuiHelper.Colors.GetAppSpecific().EventsMyReactionBorder : GuiHelper.Colors.GetAppSpecific().EventsOtherUsersReactionBorder;
				}
				return GuiHelper.Colors.GetAppSpecific().EventsOtherUsersReactionBorder;
			}
		}


		public abstract class ReactionBtnBase : Xamarin.Forms.Frame
		{
			protected ReactionBtnBase()
			{
				Padding = 7;
				HasShadow = false;
				BackgroundColor = Color.Transparent;
				CornerRadius = 10;
				VerticalOptions = LayoutOptions.Center;
				Margin = new Thickness(0, 0, 5, 5);
				// Command binds to the item's Tap, and CommandParameter "." passes the bound item
				// itself, so the command can tell which reaction was tapped.
				var tap = new TapGestureRecognizer();
				tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(UserReaction.Tap));
				tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
				GestureRecognizers.Add(tap);
			}
		}
		public class ReactionBtn : ReactionBtnBase
		{
			public ReactionBtn()
			{
				var label = new Label
				{
					LineBreakMode = LineBreakMode.NoWrap,
					FontSize = GuiHelper.Styling.ListItemDateFontSize,
					FontFamily = TelleTixFonts.FontFamilyBold,
					TextColor = GuiHelper.Colors.ListItemDetailTextColor,
					VerticalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.Center,
					Margin = new Thickness(6, 0, 0, 0)
				};
				label.SetBinding(Label.TextProperty, "Text");
				// A reaction with no text shows only its 20x20 icon, and the label with its left
				// margin of 6 collapses.
				label.SetBinding(IsVisibleProperty, "Text", converter: InstancedValueConverter<NotEmptyConverter>.Instance);

				var icon = new Image()
				{
					HeightRequest = 20, WidthRequest = 20, VerticalOptions = LayoutOptions.Center,
				};
				icon.SetBinding(Image.SourceProperty, "Icon");
				
				var stack = new HorizontalStack( icon, label );

				// IsMine picks the border color, so the user's own reactions stand out from the
				// transparent background.
				this.SetBinding(BorderColorProperty, "IsMine", converter: InstancedValueConverter<ReactionBorderColorConverter>.Instance);

				Content = stack;
			}
		}
		
		public class ReactionTextBtn : ReactionBtnBase
		{
			public ReactionTextBtn()
			{
				var label = new Label
				{
					LineBreakMode = LineBreakMode.NoWrap,
					FontSize = GuiHelper.Styling.ListItemDateFontSize,
					FontFamily = TelleTixFonts.FontFamily,
					TextColor = GuiHelper.Colors.ListItemDateTextColor,
					VerticalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.Center,
				};
				label.SetBinding(Label.TextProperty, "Text");
				label.SetBinding(IsVisibleProperty, "Text", converter: InstancedValueConverter<NotEmptyConverter>.Instance);
				Content = new HorizontalStack( label );
			}
		}

		public class ReactionTs : DataTemplateSelector
		{
			private static readonly DataTemplate ItemTemplate = new DataTemplate(typeof(ReactionBtn));
			private static readonly DataTemplate TextItemTemplate = new DataTemplate(typeof(ReactionTextBtn));

			/// <summary>
			/// Only the item's runtime type is checked; the container is ignored.
			/// </summary>
			protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
			{
				if (item is ViewUserReactionsItem)
					return TextItemTemplate;
				return ItemTemplate;
			}
		}
	}
}
