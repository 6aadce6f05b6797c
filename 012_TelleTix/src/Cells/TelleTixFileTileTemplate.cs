/*
 * Builds a square file tile: a rounded, clipped image frame of the given size over a title, an
 * owner avatar with details, and a date. The image is sized, sourced and tinted from
 * LargeImagePath, and the converters branch on whether that value is a UriImageSource. A remote
 * image fills the whole frame untinted. Any other source is shrunk to a third of the size and
 * tinted with the accent color, so it sits centred as an icon. Tapping the owner row runs
 * IconTapCommand, and tapping anywhere else on the tile runs NavigateCommand with the item.
 */
using System;
using System.Globalization;
using App.Core.Controls;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using TelleTix.Converters;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;
using IContentsItemVm = TelleTix.ViewModels.WmFiles.ListItem;

namespace TelleTix.Cells
{
	public class TelleTixFileTileTemplate : TileTemplate
	{
		/// <summary>
		/// Defaults to a 120-unit tile.
		/// </summary>
		public TelleTixFileTileTemplate() : this(120)
		{}
		
		public TelleTixFileTileTemplate(int size)
		{
			Padding = new Thickness(10);
			
			var image = new Controls.MyCachedImage
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				Aspect = Aspect.AspectFill
			};
			// One converter instance per tile carries this tile's size into the width and height
			// bindings.
			var sizeConv = new ImgToSizeConverter(size);
			
			image.SetBinding(Image.WidthRequestProperty, nameof(IContentsItemVm.LargeImagePath), BindingMode.OneWay, sizeConv);
			image.SetBinding(Image.HeightRequestProperty, nameof(IContentsItemVm.LargeImagePath), BindingMode.OneWay, sizeConv);
			image.SetBinding(CachedImage.SourceProperty, nameof(IContentsItemVm.LargeImagePath), BindingMode.OneWay);
			// Visibility is bound to OwnerImagePath through IsNullConverter, not to
			// LargeImagePath, which every other image binding here uses.
			image.SetBinding(IsVisibleProperty, nameof(IContentsItemVm.OwnerImagePath), converter: InstancedValueConverter<IsNullConverter>.Instance);
			// Remote sources get no transformation, and other sources get the shared accent tint
			// list.
			image.SetBinding(CachedImage.TransformationsProperty, nameof(IContentsItemVm.LargeImagePath), BindingMode.OneWay, InstancedValueConverter<ImageToTintTransformationConverter>.Instance);

			
			var title = new ListItemTitleLabel
			{
				FontFamily = TelleTixFonts.FontFamilyBold
			};

			var detail = new ListItemDetailLabel
			{
			};
			detail.SetBinding(IsVisibleProperty, nameof(IContentsItemVm.FormattedDetails),
				converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var date = new ListItemDateLabel()
			{
				FontSize = GuiHelper.Styling.SubdetailsFontSize
			};
			// The avatar is sized to the detail font size and cropped to a circle, with 5 units of
			// right spacing before the details label.
			var ownerImage = new CachedStatusImage(GuiHelper.Styling.ListItemDetailFontSize, new Thickness(0,0,5,0));
			ownerImage.Transformations.Add(new CircleTransformation());

			var ownerImageAndNameStack = new HorizontalStack(ownerImage, detail)
			{
				HorizontalOptions = LayoutOptions.Start,
			};
			// No CommandParameter is bound, so IconTapCommand runs with a null parameter.
			var ownerTap = new TapGestureRecognizer();
			ownerTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(IContentsItemVm.IconTapCommand));
			ownerImageAndNameStack.GestureRecognizers.Add(ownerTap);
			
			// The frame keeps the full size even when the image inside is shrunk, so every tile
			// lines up on the same grid. IsClippedToBounds together with CornerRadius 15 rounds
			// the image corners.
			var imageFrame = new Frame
			{
				HorizontalOptions = LayoutOptions.Center,
				BackgroundColor = GuiHelper.Colors.IncomeChatMessageBackground,
				IsClippedToBounds = true,
				HasShadow = false,
				Padding = 0,
				CornerRadius = 15,
				Content = image,
				WidthRequest = size,
				HeightRequest = size
			};

			// The stack width matches the frame, so long titles wrap within the tile instead of
			// widening it.
			var stack = new VerticalStack( imageFrame, title, ownerImageAndNameStack, date){WidthRequest = size};
			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(IContentsItemVm.NavigateCommand));
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			stack.GestureRecognizers.Add(tap);
			
			Content = stack;
		}
		
		public class ImgToSizeConverter : IValueConverter
		{
			private readonly int _size;
			public const int Size = 120;
			public const int Padding = 10;
			public ImgToSizeConverter(int size=120) { _size = size;}
			public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				// A UriImageSource gets the full size; anything else, null included, gets size/3
				// with integer division, for example 120 gives 40 and 100 gives 33.
				return value is UriImageSource ? _size : _size / 3;
			}
			public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
			{
				throw new NotSupportedException();
			}
		}
		
		public class ImageToTintTransformationConverter : InstancedValueConverter<ImageToTintTransformationConverter>
		{
			public const string CircleClass = "circle-transform";

			/// <summary>
			/// One static list is returned from every conversion, so all tiles share the same
			/// TintTransformation instance.
			/// </summary>
			public static readonly System.Collections.Generic.List<ITransformation> Transformations = new System.Collections.Generic.List<ITransformation>()
			{
				new TintTransformation(GuiHelper.Colors.Accent.ToHex())
				{
					// EnableSolidColor makes the whole image the accent color instead of blending
					// it.
					EnableSolidColor = true
				}
			};
			
			public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				// null clears any transformation for remote images.
				return value is UriImageSource ? null : Transformations;
			}
		}
		
		
		public class LayoutOptionsConverter : InstancedValueConverter<LayoutOptionsConverter>
		{
			public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				// Centres remote images and start-aligns every other source, null included.
				return value is UriImageSource ? LayoutOptions.Center : LayoutOptions.Start;
			}
		}

		public class MarginConverter : InstancedValueConverter<LayoutOptionsConverter>
		{
			public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				// The same thickness goes on all four sides, 0 for a remote image and 20 for any
				// other value.
				return new Thickness(value is UriImageSource ? 0 : 20);
			}
		}
	}
}
