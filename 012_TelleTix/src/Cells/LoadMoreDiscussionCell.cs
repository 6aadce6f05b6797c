/*
 * Builds a single-row cell holding a full-width button that runs the context's LoadMoreCommand and
 * is enabled according to its IsEnabled property.
 */
using Resx;
using TelleTix.Controls.Views.FormFields;
using Xamarin.Forms;

namespace TelleTix.Cells
{
    public class LoadMoreDiscussionCell : EventsCell
    {
        private static View GetLoadMoreView()
        {
            var button = new FormButton
            {
                Text = SR.CaldeTor_Discussion_LoadMore,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The paths are plain strings, so renaming either property on the context breaks the
            // binding without a build error.
            button.SetBinding(Button.CommandProperty, "LoadMoreCommand");
            button.SetBinding(Button.IsEnabledProperty, "IsEnabled");
            // The frame has no padding, shadow or background, so only the button shows.
            return new Frame
            {
                Padding = 0,
                BackgroundColor = Color.Transparent,
                HasShadow = false,
                Content = button
            };
        }

        public LoadMoreDiscussionCell()
        {
            var Grid = new Grid
            {
                Padding = TelleTixSizes.GridPadding
            };
            Grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star)
            });
            Grid.Add(GetLoadMoreView(), 0, 0);
            SetView(Grid);
        }
    }
}
