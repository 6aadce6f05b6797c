/*
 * Base for action tiles: a padded content view whose flex basis fits three tiles per row on phones
 * and four on other devices. Its factory helpers give derived tiles a title, an auto-fitting
 * detail label, a notification badge and an image, which they place in a rounded frame that reacts
 * to touch. These parts bind to list-item properties such as FormattedText, FormattedDetails,
 * ImagePath and NavigateCommand. Nested converters pick how many lines the detail text may use and
 * which transformations the image gets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using App.Core.Fonts;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace TelleTix.Cells
{
    public abstract class TileTemplate : ContentView
    {
        /// <summary>
        /// Picks 1 or 2 maximum lines from the word count, splitting on spaces and hyphens. Zero or
        /// one word gives 1 and three or more give 2. Exactly two words give 1 if the shorter word
        /// has at most 3 characters, otherwise 2. For example, "Buy now" gives 1 because "now" has
        /// 3 letters, while "Check-in desk" splits into three words and gives 2.
        /// </summary>
        private class TileMaxLinesConverter : InstancedValueConverter<TileMaxLinesConverter>
        {
            public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Accepts a FormattedString or a plain string. Any other value counts as empty
                // text and yields 1.
                var asString = (value as FormattedString)?.ToString() ?? value as string;
                var data = (asString ?? string.Empty).Split(new[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries) ?? new string[] { };
                var nomOfWords = data.Length;
                if (nomOfWords <= 1)
                {
                    return 1;
                }
                if (nomOfWords > 2)
                {
                    return 2;
                }
                var inputShortestWord = data.Min(x => x.Length);
                if (inputShortestWord <= 3)
                {
                    return 1;
                }
                return 2;
            }
        }
        /// <summary>
        /// Maps a tile image source to FFImageLoading transformations. Sources marked with the
        /// circle or white-bg-icon class, and avatar URIs, get a colour fill plus a circle crop.
        /// File and stream sources get the app-specific tint. Null and any other URI get none.
        /// </summary>
        public class TileImageTransformationConverter : InstancedValueConverter<TileImageTransformationConverter>
        {
            public const string CircleClass = "circle-transform";
            /// <summary>
            /// One shared list, built once, whose transformations are applied in list order: the
            /// fill first, then the circle crop.
            /// </summary>
            static readonly System.Collections.Generic.List<FFImageLoading.Work.ITransformation> Circle = new System.Collections.Generic.List<FFImageLoading.Work.ITransformation>
            {
                 new FFImageLoading.Transformations.ColorFillTransformation(GuiHelper.Colors.ActionListFrameColorIconBackground.ToHex()),
                new FFImageLoading.Transformations.CircleTransformation()
            };
            public override object Convert(
                object value,
                Type targetType,
                object parameter,
                System.Globalization.CultureInfo culture
            )
            {
                if (value == null)
                    return null;

                if (value is ImageSource imageSource)
                {
                    // The class checks run before the type checks, so a marked file or stream
                    // source gets the circle and not the tint.
                    if (imageSource.HasClass(CircleClass) || imageSource.HasClass("white-bg-icon"))
                    {
                        return Circle;
                    }
                }

                if (value is FileImageSource)
                {
                    return Core.Theming.IAppColorsExtensions.GetAppSpecific(GuiHelper.Colors).ActionTileImageTintTransform;
                }

                if (value is StreamImageSource)
                {
                    return Core.Theming.IAppColorsExtensions.GetAppSpecific(GuiHelper.Colors).ActionTileImageTintTransform;
                }

                // Any source type not matched above ends up returning null here.
                if (!(value is UriImageSource uriSource))
                    return null;

                if (Api.Core.SharedApiUriHelper.IsAvatarUrl(uriSource.Uri))
                {
                    return Circle;
                }

                return null;
            }

        }

        protected const int ImageSize = 40;
        public const int TileMargin = 4;

        protected TileTemplate()
        {

            Padding = TileMargin;
            if (Xamarin.Forms.Device.Idiom == TargetIdiom.Phone)
            {
                // The basis is relative: 0.3333 of the line gives three tiles per row on phones,
                // and 0.25 gives four on other idioms.
                Xamarin.Forms.FlexLayout.SetBasis(this, new FlexBasis(.3333f, true));
            }
            else
            {
                Xamarin.Forms.FlexLayout.SetBasis(this, new FlexBasis(.25f, true));
            }
        }

        protected Label CreateTitleLabel(int maxlines)
        {
            var label = new Label
            {
                TextColor = GuiHelper.Colors.ActionTileTextColor,
                FontSize = 15,
                FontFamily = TelleTixFonts.FontFamilyBold,
            };

            label.HorizontalOptions = LayoutOptions.Start;
            label.LineHeight = 0.9;
            label.MaxLines = maxlines;

            // Text comes from FormattedText through a converter, while the caller fixes the line
            // count through maxlines.
            label.SetBinding(Label.TextProperty, "FormattedText", converter: InstancedValueConverter<FormattedToTextConverter>.Instance);

            label.Effects.Add(new global::App.Effects.AutoFitFontSizeEffect());

            return label;
        }

        protected View CreateNotificationBagde()
        {
            // The translations move the badge 3 right and 4 up, so with End and Start alignment it
            // overlaps the tile's top-right corner.
            var imageIcon = new Controls.TelleTixNotificationLayout(
                nameof(ActionListItem.Notifications),
                nameof(ActionListItem.NotificationsLevel)
                )
            {
                Margin = 0,
                TranslationX = 3,
                TranslationY = -4,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };

            return imageIcon;

        }

        protected Label CreateDetailLabel()
        {
            var label = new Label
            {
                MaxLines = 2
            };

            label.Effects.Add(new global::App.Effects.AutoFitFontSizeEffect());
            label.TextColor = GuiHelper.Colors.ActionTileTextColor;
            label.FontSize = 13;
            label.LineHeight = 0.9;
            label.FontFamily = TelleTixFonts.FontFamily;
            label.SetBinding(
                Label.TextProperty,
                nameof(DetailsListItemBase.FormattedDetails),
                converter: InstancedValueConverter<FormattedToTextConverter>.Instance
                );
            label.SetBinding(
             VisualElement.IsVisibleProperty,
             nameof(DetailsListItemBase.FormattedDetails),
             converter: InstancedValueConverter<NotEmptyConverter>.Instance
             );
            // Once FormattedDetails is bound, this binding replaces the initial MaxLines of 2 with
            // the TileMaxLinesConverter result.
            label.SetBinding(
                Label.MaxLinesProperty,
                nameof(DetailsListItemBase.FormattedDetails),
                converter: InstancedValueConverter<TileMaxLinesConverter>.Instance
                );

            return label;
        }

        protected Controls.MyCachedImage CreateImage()
        {
            var imageView = new Controls.MyCachedImage
            {
                WidthRequest = ImageSize,
                HeightRequest = ImageSize,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start,
                LoadingPriority = FFImageLoading.Work.LoadingPriority.Highest,
                Margin = 10,
                InputTransparent = true,
            };
            // The source and the transformations both bind to ImagePath, so the converter sees the
            // same value the image loads.
            imageView.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "ImagePath");
            imageView.SetBinding(
                FFImageLoading.Forms.CachedImage.TransformationsProperty,
                "ImagePath",
                converter: InstancedValueConverter<TileImageTransformationConverter>.Instance);
            return imageView;
        }


        protected static View CreateFrame(int fs, View grid)
        {
            var listFrame = new Frame { HasShadow = false };
            listFrame.Padding = 10.0;
            // fs sets the frame height, and the grid supplied by the caller becomes its content.
            listFrame.HeightRequest = fs;
            listFrame.BackgroundColor = GuiHelper.Colors.ActionTileBackgroundColor;
            listFrame.CornerRadius = 10.0f;
            listFrame.Content = grid;
            // The touch effect switches between the normal and pressed tile colours and receives
            // NavigateCommand as a binding path.
            Core.TouchEffectHelper.AddTouchEffect(listFrame, GuiHelper.Colors.ActionTileBackgroundColor, GuiHelper.Colors.ActionTilePressedBackgroundColor, "NavigateCommand", 1, true);

            return listFrame;
        }

    }
}
