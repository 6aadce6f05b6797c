/*
 * Provides a base content view and static factory helpers for chat message cells: an avatar image,
 * a selectable markup text label, a time label, a time-and-state row with a retry hint, and a
 * rounded bubble frame holding two to six stacked views. Subclasses call these helpers with
 * binding paths. The bubble's background, shadow and corner radii, and the text colour, all derive
 * from one bound property through converters, so one layout can look different per message. Font
 * sizes of the text and time labels are bound from a separate property. SendForceUpdateSize raises
 * OnForceUpdateViewSizeEvent for any subscriber.
 */
using System;
using App;
using App.Controls;
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
using Resx;

namespace TelleTix.Views.Messages.Cells
{ 
	public abstract class ChatLikeCellBase:ContentView
	{
		/// <summary>
		/// Parameterless event. Within this class it is raised only through SendForceUpdateSize.
		/// </summary>
		public event Action OnForceUpdateViewSizeEvent;

		/// <summary>
		/// The padding is 8 left, 3 top, 40 right and 3 bottom in dp, converted to Xamarin units.
		/// The wider right side keeps empty space to the right of every message. The constructor
		/// applies it to each cell.
		/// </summary>
		protected static readonly Thickness GridPadding = new Thickness(DpHelper.ToXamSize(8), DpHelper.ToXamSize(3), DpHelper.ToXamSize(40), DpHelper.ToXamSize(3));
		/// <summary>
		/// Inner padding between the bubble's edge and its stacked content.
		/// </summary>
		private static readonly Thickness TextPadding = new Thickness(DpHelper.ToXamSize(10), DpHelper.ToXamSize(7), DpHelper.ToXamSize(10), DpHelper.ToXamSize(4));
		/// <summary>
		/// A 3-unit left gap that separates the time, state icon and retry label in the time row.
		/// </summary>
		private static readonly Thickness DateRowMargin = new Thickness(3, 0, 0, 0);

		/// <summary>
		/// Base corner radius of every bubble frame. The per-corner radii are bound separately in
		/// CreateTextLayoutFrame.
		/// </summary>
		public const int TextCornerRadius = 13;

		protected ChatLikeCellBase()
		{
			Padding = GridPadding;
		}

		/// <summary>
		/// Reuses the list-item image size, so avatars match other list images.
		/// </summary>
		protected static double GetImageSize()
		{
			return Styling.ListItemImageSize;
		}

		/// <summary>
		/// If visibleBinding is null or empty, no IsVisible binding is set. Otherwise visibility
		/// follows that path. A failed load is retried once after 250 ms, and loaded images are
		/// cached for one day.
		/// </summary>
		protected static MyCachedImage GetAvatarImage(double size, string visibleBinding = null)
		{
 			var image = new MyCachedImage
			{
				VerticalOptions = LayoutOptions.Start,
				HeightRequest = size,
				WidthRequest = size,
				RetryCount = 1,
				RetryDelay = 250,
				CacheDuration = TimeSpan.FromDays(1),
				Margin = new Thickness(0, 0, 5, 0)
			};
			if (!string.IsNullOrEmpty (visibleBinding)) {
				image.SetBinding (VisualElement.IsVisibleProperty, visibleBinding);
			}
			
			image.SetBinding(CachedImage.SourceProperty, "ImagePath");
			image.SetBinding(CachedImage.TransformationsProperty, "ImagePath", converter: InstancedValueConverter<ListItemImageTransformationConverter>.Instance);

			return image;
		}

		/// <summary>
		/// The same binding path feeds the source text and, through
		/// IsIncomeToChatTextColorConverter, the text colour. fsBinding feeds the font size
		/// directly.
		/// </summary>
		public static AllTagsMessageMarkupLabel GetTextLabel(String binding, String fsBinding )
		{
			var label = new AllTagsMessageMarkupLabel { 
				LinkColor = Colors.ChatLinkColor,
				FontFamily = Styling.FontFamily,
				Margin =  new Thickness(0, 0, DpHelper.ToXamSize(4), DpHelper.ToXamSize(4))
			};
			label.TextSelectionEnabled = true;
			label.AddQuoteMenu = true;
			label.SetBinding (Label.FontSizeProperty, fsBinding); //ФИКС маленького шрифта
			label.SetBinding (ParseableTextLabel.SourceTextProperty, binding);
			label.SetBinding (Label.TextColorProperty, binding, converter: InstancedValueConverter<IsIncomeToChatTextColorConverter>.Instance);
			return label;
		}

		protected static Label GetTimeLabel(String binding, String fsBinding)
		{
			var dateLabel = new Label
			{
				HorizontalOptions = LayoutOptions.End, 
				VerticalOptions = LayoutOptions.End,
				VerticalTextAlignment = TextAlignment.End,
				TextColor = Colors.ChatDateTextColor,
				FontFamily = Styling.FontFamilyLight,

			};
			// The time text's font size is derived from the message text size through
			// ChatTextToChatDateFontSizeConverter, so the time row scales with the text.
			dateLabel.SetBinding (Label.FontSizeProperty, fsBinding, converter: InstancedValueConverter<ChatTextToChatDateFontSizeConverter>.Instance); //ФИКС маленького шрифта
			dateLabel.SetBinding (Label.TextProperty, binding);
			return dateLabel;
		}


		/// <summary>
		/// Builds a right- and bottom-aligned row: time label, then a 17-unit state icon, then the
		/// retry hint.
		/// </summary>
		protected static View GetTimeAndStatePart(String datebinding, String datefsBinding )
		{
			const int imageSize = 17;

			var stateImage = new Image
			{
				WidthRequest = imageSize,
				HeightRequest = imageSize,
				HorizontalOptions = LayoutOptions.End, 
				VerticalOptions = LayoutOptions.End,
				Margin =  DateRowMargin
			};
			// Both the icon's visibility and its image are derived from State, each through its
			// own converter.
			stateImage.SetBinding(IsVisibleProperty, "State", converter: InstancedValueConverter<StateImageVisibleConverter>.Instance);
			stateImage.SetBinding(Image.SourceProperty, "State", converter: InstancedValueConverter<MessageStateToImageConverter>.Instance);

			var errorLabel = new Label
			{
				HorizontalOptions = LayoutOptions.End, 
				VerticalOptions = LayoutOptions.End,
				TextColor = Colors.ChatDateTextColor,
				FontFamily = Styling.FontFamilyLight,
				VerticalTextAlignment = TextAlignment.End,
				Text = SR.Chat_TapToRetry, 
				Margin = DateRowMargin
			};
			// The retry text is fixed. Its size tracks the date size, and IsVisible binds straight
			// to CanRetry, so that property must hold a bool.
			errorLabel.SetBinding (Label.FontSizeProperty, datefsBinding, converter: InstancedValueConverter<ChatTextToChatDateFontSizeConverter>.Instance);
			errorLabel.SetBinding(IsVisibleProperty, "CanRetry");

			return new HorizontalStack(GetTimeLabel(datebinding, datefsBinding), stateImage, errorLabel)
			{
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.End,
			};
		}


		/// <summary>
		/// The time row of a message: its Title, sized from its TextFontSize.
		/// </summary>
		protected static View GetTimeAndStatePart()
		{
			// Fixed binding paths for the default case.
			return GetTimeAndStatePart("Title", "TextFontSize");
		}

		/// <summary>
		/// Shared by every GetTextLayout overload. The flow direction is forced to left-to-right,
		/// and the background, shadow size and corner radii are all bound to the same path through
		/// three converters.
		/// </summary>
		private static Frame CreateTextLayoutFrame(String binding)
		{
			var textBack = new ChatFrame
			{
				Padding = TextPadding,
				HasShadow = false,
				CornerRadius = TextCornerRadius,
				FlowDirection = FlowDirection.LeftToRight,
				IsClippedToBounds = true,
				HorizontalOptions = LayoutOptions.Start
			};

			textBack.SetBinding(BackgroundColorProperty, binding, converter: InstancedValueConverter<IsIncomeToChatBackgroundColorConverter>.Instance);
			textBack.SetBinding(ChatFrame.ShadowSizeProperty, binding, converter: InstancedValueConverter<IsIncomeToShadowSizeConverter>.Instance);
			textBack.SetBinding(ChatFrame.CornersRadiusesProperty, binding, converter: InstancedValueConverter<IsIncomeToCornersRadiusesConverter>.Instance);
			return textBack;
		}

		/// <summary>
		/// The overloads differ only in how many children (two to six) they stack vertically, in
		/// argument order, inside one bubble frame.
		/// </summary>
		protected static Frame GetTextLayout(String binding, View c1, View c2)
		{
			var textBack = CreateTextLayoutFrame(binding);
			textBack.Content = new VerticalStack(c1, c2);
			return textBack;
		}

		protected static Frame GetTextLayout(String binding, View c1, View c2, View c3)
		{
			var textBack = CreateTextLayoutFrame(binding);
			textBack.Content = new VerticalStack(c1, c2, c3);
			return textBack;
		}

		protected static Frame GetTextLayout(String binding, View c1, View c2, View c3, View c4)
		{
			var textBack = CreateTextLayoutFrame(binding);
			textBack.Content = new VerticalStack(c1, c2, c3, c4);
			return textBack;
		}

		protected static Frame GetTextLayout(String binding, View c1, View c2, View c3, View c4, View c5)
		{
			var textBack = CreateTextLayoutFrame(binding);
			textBack.Content = new VerticalStack(c1, c2, c3, c4, c5);
			return textBack;
		}

		protected static Frame GetTextLayout(String binding, View c1, View c2, View c3, View c4, View c5, View c6)
		{
			var textBack = CreateTextLayoutFrame(binding);
			textBack.Content = new VerticalStack(c1, c2, c3, c4, c5, c6);
			return textBack;
		}

		/// <summary>
		/// The null-conditional invoke makes this do nothing when no handler is attached.
		/// </summary>
		protected void SendForceUpdateSize()
		{
			OnForceUpdateViewSizeEvent?.Invoke();
		}
	}
}
