/*
 * Builds a service-event row: an image on the left spanning three rows, beside a star-width column
 * with name, message and date stacked top to bottom.
 */
using App.Controls;
using Xamarin.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;

namespace TelleTix.Cells
{

    public class ServiceEventCell : EventsCell
    {

        public ServiceEventCell(double imageSize)
        {
            var image = EventsCell.CreateImage(imageSize);
            var name = EventsCell.CreateTitleLabel();
            var message = EventsCell.CreateDetailLabel(2);
            message.InputTransparent = true;
            var date = EventsCell.CreateDateLabel();

            var Grid = new Grid
            {
                Padding = new Thickness(20, 10),
                ColumnSpacing = 0,
                RowSpacing = 0,
                InputTransparent = true,
                CascadeInputTransparent = true,
                BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground
            };
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            // Name and date rows are auto-sized and the message row is star-sized, so any height
            // beyond what name and date need goes to the message row.
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Grid.Add(image, 0, 0);
            Grid.Add(name, 1, 0);
            Grid.Add(message, 1, 1);
            Grid.Add(date, 1, 2);
            // The span of 3 keeps the image beside all three text rows and must follow the row
            // count.
            Grid.SetRowSpan(image, 3);

            SetView(Grid);
        }
    }
}
