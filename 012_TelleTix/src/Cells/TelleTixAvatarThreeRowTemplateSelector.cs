using App.Core;
using App.Core.Controls;
using App.Core.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TelleTix.Cells
{
    /// <summary>
    /// No IHaveRowHeight here; the three auto rows give this cell a variable height.
    /// </summary>
    public class TelleTixAvatarThreeRowTemplateSelector : TemplateSelector<TelleTixAvatarThreeRowCell>
    {
        
    }

    /// <summary>
    /// Avatar row with a status badge over the image and three text lines: title, detail and date.
    /// </summary>
    public class TelleTixAvatarThreeRowCell : NavigatableListItemCell
    {
        internal static readonly Thickness ImageMargin = new Thickness(0, 5, 10, 0);

        public TelleTixAvatarThreeRowCell()
        {
            var size = TelleTix.GuiHelper.Styling.ListItemImageSize;
            var image = new ListItemCachedImage(size, 0);
            var imageFrame = new ActionImageFrame(size, image, nameof(TelleTixAvatarListItemViewModel.ImagePath))
            {
                VerticalOptions = LayoutOptions.Start
            };
            var titleLabel = new Views.TelleTixListItemTitleLabel
            {
                FontFamily = TelleTixFonts.FontFamilyBold,
            };
            var detailLabel = new Views.TelleTixListItemDetailLabel
            {
                VerticalOptions = LayoutOptions.Center,
            };
            var dateDelabel = new Views.TelleTixListItemDateLabel
            {
                VerticalOptions = LayoutOptions.Center
            };
            // The badge is 0.4 of the avatar size. For example, a size of 50 gives 20.
            var statusImage = new StatusImage(size * .4, 0)
            {
                HorizontalOptions = LayoutOptions.End,              
                VerticalOptions = LayoutOptions.Start,
            };
            // The image and badge share cell 0,0 of one grid. The badge is added second so it is
            // drawn on top. End and Start place it at the top right corner of the avatar.
            var avatarGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Margin = ImageMargin
            };
            avatarGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            avatarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            avatarGrid.Add(imageFrame, 0, 0);
            avatarGrid.Add(statusImage, 0, 0);

            var grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = TelleTixSizes.GridPadding,
                BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground
            };

            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.Add(avatarGrid, 0, 0);
            grid.Add(titleLabel, 1, 0);
            grid.Add(detailLabel, 1, 1);
            grid.Add(dateDelabel, 1, 2);

            // The avatar spans all three text rows so the row height follows the text.
            Grid.SetRowSpan(avatarGrid, 3);

            SetView(grid);
        }
    }
}
