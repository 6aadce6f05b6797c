/*
 * Builds a read-only field row with an actionable image on the left, text in the middle and an
 * optional tappable image on the right, all bound to an ImageOneRowTextDisplayField. Below that
 * row it adds a hint, which is tappable only when the constructor is told so. The parameterless
 * constructor gives a non-tappable hint.
 */
using App.Controls;
using App.Core;
using App.Core.Controls;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Theming;
using TelleTix.Converters;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using TelleTix.Cells.Details;
using FFImageLoading.Forms;
using Xamarin.Forms;

using Xamarin.CommunityToolkit.Markup;
namespace TelleTix.Views
    {
    public class TelleTixImageOneRowTextDisplayFieldView : FieldViewBase
        {
        public TelleTixImageOneRowTextDisplayFieldView()
            : this(false)
            {
            }
        public TelleTixImageOneRowTextDisplayFieldView(bool hintTappable)
            {
            var sourceSize = Styling.ListItemImageSize;
            // The image takes the list-item image size and is bound to the field's Source. The
            // frame gets the same size and binding name, so both follow the same source.
            var Source = new TextFieldImage(sourceSize, nameof(ImageOneRowTextDisplayField.Source));

            var imageAction = new ActionImageFrame(sourceSize, Source, nameof(ImageOneRowTextDisplayField.Source));

            var valueLabel = new Label()
                {
                FontSize = Styling.FormLabelFontSize,
                TextColor = Colors.TextColor,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                }.Bind(Label.TextProperty, nameof(ImageOneRowTextDisplayField.Value))
                .Bind(Label.TextColorProperty, nameof(ImageOneRowTextDisplayField.TextColor));

            // The details line is shown or hidden by passing Details through NotEmptyConverter, so
            // its visibility follows the Details value.
            var Details = new Label()
                {
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = Styling.SubdetailsFontSize,
                FontFamily = Styling.FontFamilyLight,
                VerticalOptions = LayoutOptions.Start,
                TextColor = Colors.ListItemSubdetailsTextColor
                }.Bind(Label.TextProperty, nameof(ImageOneRowTextDisplayField.Details))
                 .Bind(IsVisibleProperty, nameof(ImageOneRowTextDisplayField.Details), converter: InstancedValueConverter<NotEmptyConverter>.Instance);

            // The right image is fixed at 30 by 30. Its source and its visibility are both bound
            // to RightImageSource, the visibility through NotNullConverter, and tapping it runs
            // RightImageTap.
            TappableImage cachedImageRight = new TappableImage();
            int btnSize = 30;
            cachedImageRight.HeightRequest = btnSize;
            cachedImageRight.WidthRequest = btnSize;
            cachedImageRight.Bind(CachedImage.SourceProperty, nameof(ImageOneRowTextDisplayField.RightImageSource))
            .Bind(TappableImage.TapCommandProperty, nameof(ImageOneRowTextDisplayField.RightImageTap))
            .Bind(IsVisibleProperty, nameof(ImageOneRowTextDisplayField.RightImageSource), converter: InstancedValueConverter<NotNullConverter>.Instance);

            var leftPart = new VerticalStack(valueLabel, Details)
                {
                VerticalOptions = LayoutOptions.Center
                };

            var grid = new CompressedGrid()
                {
                Padding = new Thickness(0, 0, 0, 0)
                };
            // This star width is given to the first and third columns, not to the text. The image
            // columns split the width left over after the auto-sized middle column. For example,
            // in a 300-wide row with 100-wide text, each image column gets 100.
            var leftSideWidth = new GridLength(1, GridUnitType.Star);

            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = leftSideWidth });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = leftSideWidth });
            grid.Add(imageAction, 0, 0);
            grid.Add(leftPart, 1, 0);
            grid.Add(cachedImageRight, 2, 0);

            Children.Add(grid);
            // The hint goes below the grid and takes its tappability from the constructor
            // argument.
            Children.Add(CreateHint(hintTappable));
            }
        }
    }
