/*
 * Builds the Xamarin.Forms pieces that event feed list cells are made of: a list image, title,
 * subtitle, detail, date and comment labels, a status image, an attachment strip, a side colour
 * bar and an accept/reject button row. Each static factory creates one control and binds it by
 * property path to whatever binding context the cell receives, mostly to FeedListItem member
 * names. Most factories also bind IsVisible to the same path through a converter, so the control
 * hides itself based on that value. Subclasses of the abstract EventsCell put these pieces
 * together, and attachments are shown as AttachmentItem frames that switch between an image
 * preview and a file-type icon with the file name.
 */
using App.Controls;
using App.Core.Controls;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Resx;
using System;
using System.Collections.Generic;
using TelleTix.Controls;
using TelleTix.Core.Theming;
using TelleTix.ViewModels;
using TelleTix.ViewModels.CaldeTor;
using TelleTix.Views.Messages;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
using Converters = TelleTix.Converters;


namespace TelleTix.Cells
{
	public abstract class EventsCell : NavigatableListItemCell
	{
		/// <summary>
		/// Shared by every strip that CreateAttachmentsLayout builds. It calls the parameterless
		/// AttachmentItem constructor, so items made from it get no tap gesture.
		/// </summary>
		private static readonly DataTemplate CellTemplate = new DataTemplate(() => new AttachmentItem());

		/// <summary>
		/// Uses ListImageMargin, which comes from the static GuiHelper import.
		/// </summary>
		public static MyCachedImage CreateImage(double size)
		{
			return CreateImage(size, ListImageMargin);
		}


		public static MyCachedImage CreateImage(double size, Thickness margin)
		{
			// TimeSpan.MaxValue is only the starting value, because the binding below replaces
			// CacheDuration with the context's ImageCacheDuration.
			var image = new MyCachedImage
			{
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = size,
                        HeightRequest = size,
                        Margin = margin,
				CacheDuration = TimeSpan.MaxValue
			};

			image.SetBinding(FFImageLoading.Forms.CachedImage.CacheDurationProperty, nameof(FeedListItem.ImageCacheDuration));
			image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(FeedListItem.ImagePath));
			// Transformations follow the same ImagePath as Source, so the converter picks the
			// transformations for each image path.
			image.SetBinding(FFImageLoading.Forms.CachedImage.TransformationsProperty, nameof(FeedListItem.ImagePath),
				converter: Converters.InstancedValueConverter<Converters.ListItemImageTransformationConverter>.Instance);

			return image;
		}

		public static View CreateAttachmentsLayout()
		{
			var repeater = new RepeaterView
			{
				HorizontalOptions = LayoutOptions.Start,
				Margin = new Thickness(0, 5, 0, 0),
			};

			// The path is spelled Attachements to match the FeedListItem member; nameof keeps the
			// two in step.
			repeater.SetBinding(BindableLayout.ItemsSourceProperty, nameof(FeedListItem.Attachements));
			BindableLayout.SetItemTemplate(repeater, CellTemplate);

			// Visibility comes from the same collection through CollectionNotEmptyConverter, so
			// the strip's margin only takes space when the converter allows it.
			repeater.SetBinding(VisualElement.IsVisibleProperty, nameof(FeedListItem.Attachements),
				converter: Converters.InstancedValueConverter<Converters.CollectionNotEmptyConverter>.Instance);

			// Items set their FlexLayout shrink to 0 in AttachmentItem, so inside this wrapper
			// they keep their fixed 65-unit size.
			var flexWrap = new FlexLayoutWrapper(repeater);

			return flexWrap;
		}

		public static Label CreateTitleLabel()
		{
			var label = new Label
			{
				LineBreakMode = Styling.TailTrunctionLineBreakMode,
				VerticalOptions = LayoutOptions.Center,
				FontSize = Styling.ListItemTitleFontSize,
				FontFamily = Styling.FontFamily,
				TextColor = Colors.ListItemTitleTextColor
			};

			// The path is a string literal, not nameof, so renaming the context's FormattedText
			// property would fail silently at runtime.
			label.SetBinding(Label.FormattedTextProperty, "FormattedText");
			label.SetBinding(VisualElement.IsVisibleProperty, "FormattedText",
				converter: Converters.InstancedValueConverter<Converters.NotEmptyConverter>.Instance);

			return label;
		}

		/// <summary>
		/// The binding path drives both the text and the visibility; CreateSubTitleLayout passes
		/// SingleEventFeedListItem.SubText.
		/// </summary>
		public static Label CreateSubTitleLabel(string binding)
		{
			var label = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				LineBreakMode = Styling.TailTrunctionLineBreakMode,
				FontFamily = Styling.FontFamily,
				FontSize = Styling.ListItemTitleFontSize,
				TextColor = Colors.ListItemTitleTextColor
			};

			label.SetBinding(Label.TextProperty, binding);
			label.SetBinding(VisualElement.IsVisibleProperty, binding, converter: Converters.InstancedValueConverter<Converters.NotEmptyConverter>.Instance);

			return label;
		}

		public static Label CreateSubDetailLabel()
		{
			var label = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				LineBreakMode = LineBreakMode.WordWrap,
				FontSize = Styling.SubdetailsFontSize,
				FontFamily = Styling.FontFamilyLight,
				TextColor = Colors.ListItemSubdetailsTextColor
			};

			label.SetBinding(Label.FormattedTextProperty, nameof(FeedListItem.SubDetail));
			label.SetBinding(VisualElement.IsVisibleProperty, nameof(FeedListItem.SubDetail),
				converter: Converters.InstancedValueConverter<Converters.NotEmptyConverter>.Instance);

			return label;
		}

		public static MyLabel CreateDetailLabel(int maxLines = 2)
		{
			var label = new CaldeTorMarkupLabel
			{
				LineBreakMode = LineBreakMode.WordWrap,
				FontSize = Styling.ListItemDetailFontSize,
				TextColor = Colors.ListItemDetailTextColor,
				VerticalOptions = LayoutOptions.Center,
			};

			// A value of 0 or less leaves MyMaxLines at the label's own default. The default
			// argument limits the label to 2 lines.
			if (maxLines > 0)
			{
				label.MyMaxLines = maxLines;
			}

			// The markup label receives FormattedDetails through SourceTextProperty instead of
			// Text.
			label.SetBinding(ParseableTextLabel.SourceTextProperty, nameof(FeedListItem.FormattedDetails));
			label.SetBinding(VisualElement.IsVisibleProperty, nameof(FeedListItem.FormattedDetails),
				converter: Converters.InstancedValueConverter<Converters.NotEmptyConverter>.Instance);

			return label;
		}

		public static Label CreateDateLabel()
		{
			var label = new Label
			{
				LineBreakMode = LineBreakMode.NoWrap,
				VerticalOptions = LayoutOptions.Center,
				FontSize = Styling.ListItemDateFontSize,
				FontFamily = Styling.FontFamilyLight,
				TextColor = Colors.ListItemDateTextColor
			};

			label.SetBinding(Label.TextProperty, nameof(FeedListItem.DateText));
			label.SetBinding(VisualElement.IsVisibleProperty, nameof(FeedListItem.DateText),
				converter: Converters.InstancedValueConverter<Converters.NotEmptyConverter>.Instance);

			return label;
		}

		public static Label CreateCommentFormattedLabel()
		{
			var label = new Label
			{
				LineBreakMode = LineBreakMode.TailTruncation,
				VerticalOptions = LayoutOptions.Center,
				FontSize = Styling.ListItemDateFontSize,
				FontFamily = Styling.FontFamilyLight,
				TextColor = Colors.ListItemDateTextColor,
				Margin = new Thickness(0, 0, 3, 0)
			};

			label.SetBinding(Label.FormattedTextProperty, nameof(FeedListItem.CommentFormattedText));
			label.SetBinding(VisualElement.IsVisibleProperty, nameof(FeedListItem.CommentFormattedText),
				converter: Converters.InstancedValueConverter<Converters.NotEmptyConverter>.Instance);

			return label;
		}

		public static MyCachedImage CreateStateImage()
		{
			// The image is a fixed 20 by 20 square, even though the variable is called label.
			const int size = 20;

			var label = new MyCachedImage
			{
				WidthRequest = size,
				HeightRequest = size,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 1, 0, 0),
				CacheDuration = ListItemBase.DefaultImageCacheDuration
			};

			label.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(FeedListItem.StatusImage));
			// NotNullConverter ties visibility to whether StatusImage holds a value.
			label.SetBinding(VisualElement.IsVisibleProperty, nameof(FeedListItem.StatusImage),
				converter: Converters.InstancedValueConverter<Converters.NotNullConverter>.Instance);

			// Crops the loaded image to a circle.
			label.Transformations.Add(new CircleTransformation());

			return label;
		}

		public static View CreateSubTitleLayout()
		{
			var image = CreateStateImage();
			// The status image is placed left of the subtitle, with 5 units of spacing set below.
			var label = CreateSubTitleLabel(nameof(SingleEventFeedListItem.SubText));

			var stack = new HorizontalStack(image, label);
			stack.SetSpacing(5);

			return stack;
		}

		/// <summary>
		/// vmargin is applied to both the top and the bottom of a 6-wide bar. Its colour comes from
		/// the bound value through GroupItemCell's NewDiscussionColorConverter.
		/// </summary>
		public static BoxView CreateNewDiscussionBox(string binding, int vmargin = 2)
		{
			var box = new BoxView
			{
				WidthRequest = 6,
				Margin = new Thickness(2, vmargin, 8, vmargin)
			};

			box.SetBinding(VisualElement.BackgroundColorProperty, binding,
				converter: Converters.InstancedValueConverter<GroupItemCell.NewDiscussionColorConverter>.Instance);

			return box;
		}

		public static View CreateButtons()
		{
			// Both local functions append to this list, so buttons appear in call order: accept
			// first, then reject.
			var row = new List<ImgButtonRowItem>();

			void AddAcceptButton()
			{
				var item = new ImgButtonRowItem
				{
					Text = SR.Chat_Accept,
					IconImageSource = ImageHelper.Actions.AuthAccept
				};

				item.SetBinding(MenuItem.CommandProperty, nameof(FeedListItem.Accept));
				
				// IsDestructive is bound to the same Accept command through IsNullConverter, so
				// the flag depends on whether the context supplies that command.
				item.SetBinding(MenuItem.IsDestructiveProperty, nameof(FeedListItem.Accept),
					converter: Converters.InstancedValueConverter<Converters.IsNullConverter>.Instance);

				row.Add(item);
			}

			void AddRejectButton()
			{
				var item = new ImgButtonRowItem
				{
					Text = SR.Chat_Reject,
					IconImageSource = ImageHelper.Actions.AuthReject,
					BackgroundColor = Colors.GetAppSpecific().ChatButtonRejectBackground
				};

				item.SetBinding(MenuItem.CommandProperty, nameof(FeedListItem.Reject));

				item.SetBinding(MenuItem.IsDestructiveProperty, nameof(FeedListItem.Reject),
					converter: Converters.InstancedValueConverter<Converters.IsNullConverter>.Instance);

				row.Add(item);
			}

			AddAcceptButton();
			AddRejectButton();

			var row2 = new ImgButtonRow(row);
			row2.Margin = new Thickness(0, 5, 0, 0);
			// Bound without a converter, so HasButtons must be a bool for the row to hide and
			// show.
			row2.SetBinding(VisualElement.IsVisibleProperty, nameof(FeedListItem.HasButtons));

			return row2;
		}

		public class AttachmentItem : ChatFrame
		{
			/// <summary>
			/// Delegates with navigatable false; this is the constructor CellTemplate uses.
			/// </summary>
			public AttachmentItem()
				: this(false)
			{
			}

			public AttachmentItem(bool navigatable)
			{
				// This one size sets the frame, the preview image and the no-preview wrapper. For
				// example, the file icon becomes 65 / 2.5 = 26 units.
				int size = 65;

				WidthRequest = size;
				HeightRequest = size;
				Padding = 0;
				BackgroundColor = Colors.LayoutBackgroundColor;
				Margin = new Thickness(0, 0, 5, 5);
				HasShadow = false;
				CornerRadius = 5;


				var preview = GetPreviewLayout(size);
				// Both layouts share PreviewVisible, and the second goes through NotConverter.
				// When the preview is visible the no-preview layout is hidden, and the reverse.
				preview.SetBinding(IsVisibleProperty, nameof(EventAttachment.PreviewVisible));

				var noPreview = GetNoPreviewLayout(size);
				noPreview.SetBinding(IsVisibleProperty, nameof(EventAttachment.PreviewVisible),
					converter: Converters.InstancedValueConverter<Converters.NotConverter>.Instance);

				if (navigatable)
				{
					var gestureRecognizer = new TapGestureRecognizer();
					// Binds to a context property named "Command". The "." parameter passes the
					// attachment object itself to that command.
					gestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(Command));
					gestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
					GestureRecognizers.Add(gestureRecognizer);
				}

				Content = new MultiContentView(preview, noPreview);
				// Keeps FlexLayoutWrapper from shrinking the item below its fixed size when the
				// row is crowded.
				FlexLayout.SetShrink(this, 0f);
			}

			private static View GetPreviewLayout(int size)
			{
				// A failed load is retried once after 250 ms before the error command fires.
				var image = new MyCachedImage
				{
					WidthRequest = size,
					HeightRequest = size,
					RetryCount = 1,
					Aspect = Aspect.AspectFill,
					RetryDelay = 250,
				};

				image.SetBinding(FFImageLoading.Forms.CachedImage.CacheDurationProperty, nameof(FeedListItem.ImageCacheDuration));
				image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(EventAttachment.Preview));
				// Success and error commands are bound by string paths on the attachment, so
				// missing properties go unnoticed at compile time.
				image.SetBinding(FFImageLoading.Forms.CachedImage.SuccessCommandProperty, "ImageLoadingSuccessCommand");
				image.SetBinding(FFImageLoading.Forms.CachedImage.ErrorCommandProperty, "ImageLoadingErrorCommand");

				return Wrap(image, size);
			}

			private static View GetNoPreviewLayout(int size)
			{
				var fileTypeImage = new MyCachedImage
				{
					WidthRequest = size / 2.5,
					HeightRequest = size / 2.5,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center
				};

				// Tints the file-type icon with a solid fill of the text colour, using its hex
				// form.
				fileTypeImage.Transformations.Add(new TintTransformation(Colors.TextColor.ToHex())
				{
					EnableSolidColor = true
				});

				fileTypeImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(EventAttachment.FileTypeImage));

				var fileNameLabel = new Label
				{
					LineBreakMode = Styling.TailTrunctionLineBreakMode,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					FontSize = 10,
					FontFamily = Styling.FontFamily,
					TextColor = Colors.FormLabelFontColor
				};

				fileNameLabel.SetBinding(Label.TextProperty, nameof(EventAttachment.FileName));

				var v = new VerticalStack(fileTypeImage, fileNameLabel)
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.Center
				};

				v.SetLegacySpacing();

				// The no-preview content gets 3 units of padding inside the frame, while the
				// preview image fills its frame with 0.
				return Wrap(v, size, 3);
			}

			/// <summary>
			/// Gives both layouts the same size-by-size rounded frame, so switching between them
			/// keeps the item's shape.
			/// </summary>
			private static Frame Wrap(View inner, int size, int padding = 0)
			{
				return new Frame
				{
					WidthRequest = size,
					HeightRequest = size,
					Padding = padding,
					BorderColor = Colors.GetAppSpecific().EventsOtherUsersReactionBorder,
					BackgroundColor = Colors.LayoutBackgroundColor,
					Margin = 0,
					HasShadow = false,
					CornerRadius = 5,
					Content = inner
				};
			}
		}
	}
}
