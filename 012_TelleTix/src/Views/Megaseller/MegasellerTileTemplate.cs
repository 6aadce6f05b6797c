/*
 * Builds a product tile: a rounded square image, a price line and a title stacked in a frame, with
 * a discount badge placed in the same grid cell, so it sits on top of the frame.
 */
using App.Core.Controls;
using TelleTix.Cells;
using TelleTix.Core.Theming;
using Xamarin.Forms;

namespace TelleTix.Views.Megaseller
{
    public class MegasellerTileTemplate : MegasellerTile
    {

        private Label CreatePriceLabel()
        {
            var label = new Label
            {
                TextColor = GuiHelper.Colors.GetAppSpecific().NegativeAmountColor,
                FontSize = 15,
                FontFamily = TelleTix.TelleTixFonts.FontFamilyBold,
                LineBreakMode = LineBreakMode.NoWrap,
                HorizontalOptions = LayoutOptions.Start
            };
            label.SetBinding(Label.TextProperty, "Price");

            return label;

        }

        /// <summary>
        /// Without a size the tile is 100 units square.
        /// </summary>
        public MegasellerTileTemplate() : this(100) { }
        public MegasellerTileTemplate(int size)
        {
            var image = MyCreateImage(size);
            // Clipping with a corner radius of 7 rounds the image's corners.
            var content = new Frame
            {
                WidthRequest = size,
                HeightRequest = size,
                HasShadow = false,
                Padding = 0,
                IsClippedToBounds = true,
                CornerRadius = 7,
                Content = image
            };

            var label = MyCreateTitleLabel(2);

            var notification = CreateNotificationBagde("Discount");
            VerticalStack stack = new VerticalStack(content, CreatePriceLabel(), label);
            stack.SetSpacing(5);
            var allC = 65;
            // The frame is 65 units taller than the image to leave room for the spacing, price and
            // title under it.
            var contentFrame = CreateFrame(size + allC, stack);

            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Star}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition {Width = GridLength.Star}
                },
                Children =
                {
                    contentFrame,
                    notification
                }
            };
            Content = grid;
        }
    }
}
