using System;
using System.Collections.Generic;
using System.Globalization;
using App.Core.Controls;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages.Cells
{
	/// <summary>
	/// Base of the chat message bubbles: adds the quote and forward headers a message may open
	/// with, the time row bound to the item's Title, and swipe-to-quote around the bubble.
	/// </summary>
	public abstract class TelleTixChatCellView : ChatLikeCellBase
	{
		/// <summary>
		/// Rounds the corners of a file preview; file type icons (not from the web) stay as they
		/// are.
		/// </summary>
		public class FileImageTransformationConverter : InstancedValueConverter<FileImageTransformationConverter>
		{
			private static readonly List<ITransformation> Rounded = new List<ITransformation> { new RoundedTransformation(10) };

			public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				return value is UriImageSource ? Rounded : null;
			}
		}

		/// <summary>
		/// The quote author's font size for a chat text font size, in the theme's subdetails-to-text
		/// proportion.
		/// </summary>
		public class ChatTextToQuoteAuthorFontSizeConverter : InstancedValueConverter<ChatTextToQuoteAuthorFontSizeConverter>
		{
			public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				var size = value is double d ? d : GuiHelper.Styling.ChatTextFontSize;
				return size * GuiHelper.Styling.SubdetailsFontSize / GuiHelper.Styling.ChatTextFontSize;
			}
		}

		/// <summary>
		/// The quoted message above the text: accent bar, preview, author and one line of text.
		/// Hidden when the item quotes nothing.
		/// </summary>
		protected static View GetQuoteView()
		{
			var img = new MyCachedImage
			{
				WidthRequest = 40,
				HeightRequest = 40,
				Aspect = Aspect.AspectFill,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 5, 0)
			};
			img.SetBinding(CachedImage.SourceProperty, "Quote.Image");
			img.SetBinding(IsVisibleProperty, "Quote.Image", converter: InstancedValueConverter<NotNullConverter>.Instance);
			img.SetBinding(CachedImage.TransformationsProperty, "Quote.Image", converter: FileImageTransformationConverter.Instance);

			var view = GetHeaderView("Quote", img);
			view.SetBinding(IsVisibleProperty, nameof(ChatItem.Quote), converter: InstancedValueConverter<NotNullConverter>.Instance);
			return view;
		}

		/// <summary>
		/// The forwarded-message header: the label and who it was forwarded from.
		/// </summary>
		protected static View GetForwardView()
		{
			var view = GetHeaderView(nameof(ChatItem.ForwardDetails), null);
			view.SetBinding(IsVisibleProperty, nameof(ChatItem.ForwardDetails), converter: InstancedValueConverter<NotNullConverter>.Instance);
			return view;
		}

		private static View GetHeaderView(string path, View image)
		{
			var author = new Label
			{
				TextColor = GuiHelper.Colors.ListItemTitleTextColor,
				FontFamily = GuiHelper.Styling.FontFamilyBold,
				LineBreakMode = LineBreakMode.TailTruncation,
				MaxLines = 1
			};
			author.SetBinding(Label.TextProperty, path + ".Author");
			author.SetBinding(Label.FontSizeProperty, nameof(ChatItem.TextFontSize), converter: ChatTextToQuoteAuthorFontSizeConverter.Instance);
			author.SetBinding(IsVisibleProperty, path + ".Author", converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var text = new Label
			{
				TextColor = GuiHelper.Colors.ChatText,
				FontFamily = TelleTixFonts.ChatFontFamily,
				LineBreakMode = LineBreakMode.TailTruncation,
				MaxLines = 1
			};
			text.SetBinding(Label.TextProperty, path + ".Text", converter: InstancedValueConverter<NoNewLinesConverter>.Instance);
			text.SetBinding(Label.FontSizeProperty, nameof(ChatItem.TextFontSize));

			var bar = new BoxView
			{
				WidthRequest = 3,
				Margin = new Thickness(0, 0, 5, 0),
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = GuiHelper.Colors.QuoteColor
			};
			var stack = image == null
				? new HorizontalStack(bar, new VerticalStack(author, text) { Margin = new Thickness(0, 4, 9, 4) })
				: new HorizontalStack(bar, image, new VerticalStack(author, text) { Margin = new Thickness(0, 4, 9, 4) });
			var frame = new Frame
			{
				Padding = 0,
				HasShadow = false,
				CornerRadius = 4,
				FlowDirection = FlowDirection.LeftToRight,
				IsClippedToBounds = true,
				HorizontalOptions = LayoutOptions.Start,
				Content = stack,
				BackgroundColor = GuiHelper.Colors.GetAppSpecific().QuoteBackgroundColor,
				Margin = new Thickness(0, 0, 0, 5)
			};
			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, path + ".TapCommand");
			frame.GestureRecognizers.Add(tap);
			return frame;
		}

		/// <summary>
		/// Puts the bubble inside a swipe-to-quote wrapper; the cell's padding moves inside the
		/// wrapper so the swipe covers the whole row.
		/// </summary>
		protected void SetSwipableContent(View content)
		{
			Content = new SwipeToQuoteWrapper(content, Padding);
			Padding = 0;
		}
	}
}
