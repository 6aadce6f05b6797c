/*
 * Builds the desktop row for a recent-conversation list: an avatar with a typing badge over its
 * corner, a title, a date, and detail text followed by a message-state icon. The constructor lays
 * these out in a two-row, three-column grid, and the row's bindings read IsTyping, IsSelected,
 * CanHaveState and SendingState from a RecentListItem. The converter class at the end turns
 * IsSelected into the row's background colour.
 */
using System;
using App.Core.Controls;
using FFImageLoading.Forms;
using TelleTix;
using TelleTix.Cells;
using TelleTix.Controls;
using static TelleTix.GuiHelper;
using TelleTix.Models;
using TelleTix.Views;
using Xamarin.Forms;
using IndexCellViewModel = TelleTix.ViewModels.RecentListItem;

namespace TelleTix.Views.Messages.Desktop;

public class DesktopIndexCell : NavigatableListItemCell
{
    /// <summary>
    /// Right margin on the title, keeping it clear of the date in the third column.
    /// </summary>
    private const int HorMarg = 10;

    /// <summary>
    /// The badge is 3/8 of the list image size (48 gives 18), anchored to the bottom-right of an
    /// avatar-sized container so it sits over the avatar's corner, and it is visible only while
    /// IsTyping is true.
    /// </summary>
    public static View GetTypingView()
    {
        var allMargins = 0;
        var mainSize = (Styling.ListItemImageSize * 3d / 8d);
        var imageSize = mainSize - allMargins;
        var img = new MyCachedImage
        {
            Margin = new Thickness(-1, 0, 0, 0),
            HeightRequest = imageSize,
            WidthRequest = imageSize,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            Source = ImageHelper.ChatTypingPlaceholder
        };
		// The negative right and bottom margins push the badge 3 units past the container edge;
		// its corner radius of (mainSize - 3) / 2 (7.5 for 18) is slightly under half its size.
		var innerMarg = 3;
        var innerFrame = new Frame
        {
            Padding = new Thickness(0),
            Margin = new Thickness(0, 0, -innerMarg, -innerMarg),
            HasShadow = false,
            VerticalOptions = LayoutOptions.End,
            HorizontalOptions = LayoutOptions.End,
            BackgroundColor = Xamarin.Forms.Color.White.MultiplyAlpha(0.85),
            HeightRequest = mainSize,
            WidthRequest = mainSize,
            CornerRadius = (float)(mainSize - 3) / 2,
            Content = img
        };
        // Uses the same size and margin as the avatar image, so the badge lines up with it in the
        // shared grid cell.
        var frm = new ContentView
        {
            Content = innerFrame,
            VerticalOptions = LayoutOptions.Start,
            HeightRequest = Styling.ListItemImageSize,
            WidthRequest = Styling.ListItemImageSize,
            Margin = TappableViewCell.ListImageMargin
        };
        frm.SetBinding(VisualElement.IsVisibleProperty, nameof(IndexCellViewModel.IsTyping));
        return frm;
    }

    public DesktopIndexCell()
    {
        var img = new ListItemCachedImage(Styling.ListItemImageSize, ListImageMargin)
        {
            VerticalOptions = LayoutOptions.Start
        };
        var typing = GetTypingView();
        var titleLabel = new TelleTixListItemTitleLabel()
        {
            Margin = new Thickness(0, 0, HorMarg, 0)
        };
        var detailLabel = new TelleTixListItemDetailLabel
        {
            LineBreakMode = Styling.TailTrunctionLineBreakMode
        };
        var detailDateLabel = new TelleTixListItemDateLabel();
        var stateParts = AddStatePart(detailLabel);

        var grid = new Grid
        {
            ColumnSpacing = 0,
            RowSpacing = 0,
            Padding = TelleTixSizes.GridPadding,
            BackgroundColor = Colors.UnevenListItemRowBackground,
        };
        // Once the binding context supplies IsSelected, this binding decides the colour, replacing
        // the initial background set above.
        grid.SetBinding(VisualElement.BackgroundColorProperty, nameof(IndexCellViewModel.IsSelected),
            converter: Converters.InstancedValueConverter<DesktopIndexCellBackgroundColorConverter>.Instance);
        // Two auto-height rows; the columns are auto (avatar), star (text) and auto (date).
        grid.RowDefinitions.Add(new RowDefinition
        {
            Height = new GridLength(1, GridUnitType.Auto)
        });
        grid.RowDefinitions.Add(new RowDefinition
        {
            Height = new GridLength(1, GridUnitType.Auto)
        });
        grid.ColumnDefinitions.Add(new ColumnDefinition()
        {
            Width = new GridLength(1, GridUnitType.Auto)
        });
        grid.ColumnDefinitions.Add(new ColumnDefinition()
        {
            Width = new GridLength(1, GridUnitType.Star)
        });
        grid.ColumnDefinitions.Add(new ColumnDefinition()
        {
            Width = new GridLength(1, GridUnitType.Auto)
        });
        
        // Avatar and badge share cell (0,0) and both span two rows; the badge is added second, so
        // it is drawn on top.
        grid.Add(img, 0, 0);
        grid.Add(typing, 0, 0);
        grid.Add(titleLabel, 1, 0);
        grid.Add(stateParts, 1, 1);
        grid.Add(detailDateLabel, 2, 0);
        Grid.SetRowSpan(img, 2);
        Grid.SetRowSpan(typing, 2);
        // Spanning columns 1 and 2 lets the detail line run under the date as well.
        Grid.SetColumnSpan(stateParts, 2);
        SetView(grid);
    }

    /// <summary>
    /// Puts the given view and a 17x17 state icon side by side; the icon shows only when
    /// CanHaveState is true, and its image comes from SendingState through the converter.
    /// </summary>
    private static View AddStatePart(View view)
    {
        var image = new Image
        {
            WidthRequest = 17,
            HeightRequest = 17,
            VerticalOptions = LayoutOptions.Center,
            Margin = new Thickness(3, 0, 0, 0)
        };
        image.SetBinding(VisualElement.IsVisibleProperty, nameof(IndexCellViewModel.CanHaveState));
        image.SetBinding(Image.SourceProperty, nameof(IndexCellViewModel.SendingState),
            converter: Converters.InstancedValueConverter<Converters.MessageStateToImageConverter>.Instance);
        var stack = new HorizontalStack();
        stack.Add(view, true);
        stack.Add(image, false);
        return stack;
    }
}

public class DesktopIndexCellBackgroundColorConverter : Converters.InstancedValueConverter<DesktopIndexCellBackgroundColorConverter>
{
    /// <summary>
    /// True gives the selected colour and false the normal row colour, matching the grid's initial
    /// background; any non-bool value, null included, yields null.
    /// </summary>
    public override object? Convert(object value, Type? targetType, object? parameter, System.Globalization.CultureInfo? culture)
    {
        if (value is bool selectedValue)
        {
            return selectedValue
                ? Colors.ListItemSelectedBackground
                : Colors.UnevenListItemRowBackground;
        }
        return null;
    }
}
