/*
 * Builds a group row as one four-column grid: an image, a text block of title over formatted
 * details, a badge for new events, and a box for new discussions. Every piece is bound by property
 * name to the row's binding context. The height of each text line comes from its own bound text
 * through NotEmptyToGridLengthConverter. The nested converter picks a badge colour from a count.
 */
using System;
using App.Controls;
using Xamarin.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.ViewModels.CaldeTor;
using static TelleTix.GuiHelper;

namespace TelleTix.Cells
{
    public class GroupItemCell : EventsCell
    {
        /// <summary>
        /// Read afresh on each access rather than cached, so the cell and the converter both get
        /// the colour GuiHelper holds at that moment.
        /// </summary>
        protected static Xamarin.Forms.Color EventsNotificationColor => GuiHelper.Colors.MenuNotificationBadge;
        public GroupItemCell(double imageSize) : base()
        {
            var image = EventsCell.CreateImage(imageSize, new Thickness(0, 10, 10, 10));
            image.VerticalOptions = LayoutOptions.Center;
            var title = EventsCell.CreateTitleLabel();
            var detail = new Label
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                FontSize = Styling.ListItemDetailFontSize,
                TextColor = GuiHelper.Colors.ListItemDetailTextColor
            };
            detail.SetBinding(Label.FormattedTextProperty, nameof(GroupListItem.FormattedDetails));
            var label = new global::App.Controls.CompressedGrid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Margin = new Thickness(0, 10)
            };
            var titleRow = new RowDefinition();
            // Row heights are bound, not fixed. The title row follows FormattedText and the detail
            // row below it follows FormattedDetails, both through the same converter.
            titleRow.SetBinding(RowDefinition.HeightProperty, nameof(GroupListItem.FormattedText), converter: NotEmptyToGridLengthConverter.Instance);
            label.RowDefinitions.Add(titleRow);
            var detailRow = new RowDefinition();
            detailRow.SetBinding(RowDefinition.HeightProperty, nameof(GroupListItem.FormattedDetails), converter: NotEmptyToGridLengthConverter.Instance);
            label.RowDefinitions.Add(detailRow);
            label.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            label.Add(title, 0, 0);
            label.Add(detail, 0, 1);

            // The event badge is bound to NewEventsCount and the discussion box to a path written
            // as a literal string, so renaming that property does not update this binding.
            var notification = TappableViewCell.CreateNotifcationLayout($"{nameof(GroupListItem.NewEventsCount)}", EventsNotificationColor);
            var notificationDisc = EventsCell.CreateNewDiscussionBox("NewDiscussionsCount", 2);

            // Columns are image (auto), text (star, taking the remaining width), event badge
            // (auto) and discussion box (auto). Only the left side is padded, so the badges run to
            // the right edge.
            var Grid = new Grid
            {
                Padding = new Thickness(20, 0, 0, 0),
                ColumnSpacing = 0,
                RowSpacing = 0,
                BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground
            };
            Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            Grid.Add(image, 0, 0);
            Grid.Add(label, 1, 0);
            Grid.Add(notification, 2, 0);
            Grid.Add(notificationDisc, 3, 0);
            SetView(Grid);
        }

        public class NewDiscussionColorConverter : InstancedValueConverter<NewDiscussionColorConverter>
        {
            /// <summary>
            /// The value is unboxed as int, so it must be a boxed int; null or any other type
            /// throws. Any nonzero count, negative included, gives the badge colour, and zero gives
            /// Transparent.
            /// </summary>
            public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
                => (int)value != 0 ? EventsNotificationColor : Xamarin.Forms.Color.Transparent;
        }
    }
}
