/*
 * Builds a title bar as a one-row grid, with an image frame in an auto-width column and a stack of
 * title and details labels in the remaining width. The image source, its load-error command, the
 * details text and both visibilities come from bindings to TitleViewImage,
 * TitleViewImageLoadErrorCommand and TitleViewDetails on the binding context. A tap recognizer on
 * the grid runs the bound TitleViewTapCommand.
 */
using App.Core.Controls;
using App.Core.Extensions;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace App.Pages.Parts;

public class PageTitleView : Grid
{
	public PageTitleView()
	{

		ColumnSpacing = 0;
		RowSpacing = 0;
		Padding = 0;

		RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

		// The auto column is sized by the image frame, and the star column gives the labels all
		// remaining width.
		ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
		ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });


		var imageBorderColor = TelleTix.GuiHelper.Colors.TitleViewImageBorderColor;

		// Casting int.MaxValue gives this image's load the largest LoadingPriority value an int
		// can hold.
		var sourceImage = new TitleViewImage { LoadingPriority = (LoadingPriority)int.MaxValue };

		// The image gets a circle crop with a border in the configured color only when that color
		// is not transparent; otherwise it is shown uncropped.
		if (imageBorderColor != Color.Transparent)
		{
			sourceImage.Transformations = new()
			{
				new CircleTransformation(25.0, imageBorderColor.ToHexNoAlpha())
			};
		}

		sourceImage.SetBinding(CachedImage.SourceProperty, nameof(TitleViewImage));
		sourceImage.SetBinding( CachedImage.ErrorCommandProperty, "TitleViewImageLoadErrorCommand");

		ActionImageFrame image = new ActionImageFrame(Styling.TitleViewImageSize, sourceImage, nameof(TitleViewImage))
		{
			BackgroundColor = TelleTix.GuiHelper.Colors.TitleViewImageBackgroundColor,
			VerticalOptions = LayoutOptions.Center,
			Margin = new Thickness(0,0,10,0),
			DisableBackgroundColor = true,
		};
		// The frame is shown or hidden by passing the same TitleViewImage value through
		// NotNullConverter.
		image.SetBinding(IsVisibleProperty, nameof(TitleViewImage), converter: InstancedValueConverter<NotNullConverter>.Instance);

		TitleViewLabel titleLabel = new TitleViewLabel();

		TitleViewDetailsLabel detailsLabel = new TitleViewDetailsLabel();
		detailsLabel.SetBinding(Label.FormattedTextProperty, "TitleViewDetails");
		// The details label's visibility follows the TitleViewDetails value through
		// NotEmptyConverter.
		detailsLabel.SetBinding(IsVisibleProperty, "TitleViewDetails", converter: InstancedValueConverter<NotEmptyConverter>.Instance);

		VerticalStack labels = new VerticalStack(titleLabel, detailsLabel)
		{
			VerticalOptions = LayoutOptions.Center,
		};

		this.Add(image, 0, 0);
		this.Add(labels, 1, 0);

		// The recognizer is attached to the grid itself rather than to one child.
		TapGestureRecognizer tgr = new TapGestureRecognizer();
		tgr.SetBinding(TapGestureRecognizer.CommandProperty, "TitleViewTapCommand");
		GestureRecognizers.Add(tgr);
	}
}
