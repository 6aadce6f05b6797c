using TelleTix.Cells;
using TelleTix.Controls;
using Xamarin.Forms;

namespace TelleTix.Views.Megaseller
{
    /// <summary>
    /// Base of the campaign tiles: a square picture of the item's image, its title and a round
    /// badge, laid in the tile frame of TileTemplate.
    /// </summary>
    public abstract class MegasellerTile : TileTemplate
    {
        /// <summary>
        /// The item's picture filling a square of the given edge.
        /// </summary>
        protected View MyCreateImage(int size)
        {
            var image = new MyCachedImage
            {
                WidthRequest = size,
                HeightRequest = size,
                Aspect = Aspect.AspectFill,
                InputTransparent = true,
            };
            image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "ImagePath");
            return image;
        }

        /// <summary>
        /// The item's text in at most maxLines lines, cut at the end.
        /// </summary>
        protected Label MyCreateTitleLabel(int maxLines)
        {
            var label = new Label
            {
                TextColor = GuiHelper.Colors.ActionTileTextColor,
                FontSize = 13,
                FontFamily = TelleTixFonts.FontFamily,
                MaxLines = maxLines,
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.Start
            };
            label.SetBinding(Label.TextProperty, "Text");
            return label;
        }

        /// <summary>
        /// A round badge in the top right corner with the bound text, hidden while it is null.
        /// </summary>
        protected View CreateNotificationBagde(string binding)
        {
            return new MegasellerNotificationLayout(binding)
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End
            };
        }
    }
}
