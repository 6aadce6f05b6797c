/*
 * Shows two images stacked in a left column beside a value with optional details text, then a
 * hint. The grid's auto-width first column holds the images, bound to "Source" and
 * "SecondImagePath". Its star-width second column holds the value and a details label, whose
 * visibility comes from passing "Details" through NotEmptyConverter. The parameterless constructor
 * passes false for hintTappable.
 */
using App.Controls;
using App.Core.Controls;
using FFImageLoading.Forms;
using TelleTix;
using TelleTix.Controls;
using TelleTix.Controls.Views;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class TwoImageOneRowTextDisplayFieldView : FieldViewBase
    {
        public TwoImageOneRowTextDisplayFieldView() : this(false) { }
        public TwoImageOneRowTextDisplayFieldView(bool hintTappable)
        {
			var imageSize = Styling.ListItemImageSize;
			var leftImage = new MyCachedImage()
			{                
				HeightRequest = imageSize / 2,
				WidthRequest = imageSize
			};
			leftImage.SetBinding(CachedImage.SourceProperty, "Source");
			
			var rightImage = new MyCachedImage()
			{
				HeightRequest = imageSize / 2,
				WidthRequest = imageSize
			};
			rightImage.SetBinding(CachedImage.SourceProperty, "SecondImagePath");
			
			// The stack's height is imageSize + 5: the two half-height images plus the 5-unit
			// spacing set below, so an imageSize of 40 requests 45.
			var verticalStack = new VerticalStack(leftImage, rightImage)
			{
				HeightRequest = imageSize + 5
			};
			
			verticalStack.SetSpacing(5);

            var label = new Label
            {
                FontSize = Styling.FormLabelFontSize,
                TextColor = Colors.TextColor,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap
            };

            label.SetBinding(Label.TextProperty, "Value");
            label.SetBinding(Label.TextColorProperty, "TextColor");

            var detailsLabel = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = Styling.SubdetailsFontSize,
                FontFamily = Styling.FontFamilyLight,
                VerticalOptions = LayoutOptions.Start,
                TextColor = Colors.ListItemSubdetailsTextColor
            };

            detailsLabel.SetBinding(Label.TextProperty, "Details");
            detailsLabel.SetBinding(IsVisibleProperty, "Details", converter: InstancedValueConverter<NotEmptyConverter>.Instance);

            // Centering the text stack vertically aligns the value and details with the middle of
            // the image column.
            var verticalStack2 = new VerticalStack(label, detailsLabel)
            {
                VerticalOptions = LayoutOptions.Center,
            };

			var grid = new CompressedGrid
			{
				Padding = new Thickness(0, 0, 0, 0),
			};

			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			grid.Add(verticalStack, 0, 0);
			grid.Add(verticalStack2,1,0);

			Children.Add(grid);

            Children.Add(CreateHint(hintTappable));
        }
    }
}
