/*
 * Draws one chat group header: a single padded star cell holding a left-aligned, non-wrapping
 * 14-point label on the chat background colour.
 */
using TelleTix.Core.Theming;
using Xamarin.Forms;

namespace TelleTix.Views.Messages
{
    public class ChatHeaderView : Grid
    {
        public ChatHeaderView()
        {
            var grTitle = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.NoWrap,
                FontSize = 14,
                FontFamily = GuiHelper.Styling.FontFamily,
                TextColor = GuiHelper.Colors.ChatGroupDateText
            };
            // ListView gives each group header its group object as binding context, so Title is
            // read from that group.
            grTitle.SetBinding(Label.TextProperty, "Title");

            ColumnSpacing = 0;
            RowSpacing = 0;
            Padding = 10;
            BackgroundColor = GuiHelper.Colors.ChatBackground;

            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            this.Add(grTitle, 0, 0);
        }
    }
}
