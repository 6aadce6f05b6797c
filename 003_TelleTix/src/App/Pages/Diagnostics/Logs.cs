/*
 * Diagnostics page that lists log entries under a header row. The header holds a fixed "Logger"
 * label and a picker that chooses which log to show. The picker binds to FilterValues and
 * FilterValue on the page's binding context, so the selection and its options live in the view
 * model, not the page. The inherited layout stacks the header, a separator, the list and a
 * 250-tall EmptyView. It is then placed in a single star-sized grid cell, so it fills the page.
 */
using Xamarin.Forms;
using App.Controls;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using TelleTix.Cells;

namespace App.Pages.Diagnostics;

public class Logs : ListPageBase<TemplateSelector<LogItemCell>>
{
    public Logs() : base(0)
    {
        var  txt = new Label
        {
            FontSize = Styling.FormLabelFontSize,
            FontFamily = Styling.FontFamily,
            VerticalOptions = LayoutOptions.Center,
            TextColor = Colors.TextColor
        };
        txt.Text = "Logger";
        // The auto-width column sizes to the label, and the star column gives the picker the
        // remaining width.
        var compressedGrid = new CompressedGrid
        {
            RowDefinitions = { new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) } },
            ColumnDefinitions =
            {
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)},
                new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)}
            }
        };
        compressedGrid.Add(txt,0,0);
        compressedGrid.Add(CreateSearchFilter(), 1, 0);
        compressedGrid.Margin = TappableViewCell.GridPadding;
            
        layout.Children.Add(compressedGrid);
        layout.Children.Add(CreateSeparator());           
        // The list uses the page's recycling setting and template selector, so each entry is drawn
        // as a LogItemCell.
        layout.Children.Add(CreateList(ListViewRecycle, Dts));
        layout.Children.Add(new EmptyView(250));

        var content=new Grid
        {
            VerticalOptions=LayoutOptions.FillAndExpand,
            RowDefinitions={ new RowDefinition {Height=new GridLength(1,GridUnitType.Star)}},
            ColumnDefinitions={ new ColumnDefinition {Width=new GridLength(1,GridUnitType.Star)}},
        };
        content.Add(layout,0,0);
        SetContent(content, 0);
    }

    /// <summary>
    /// Builds the log picker: options come from FilterValues, the choice is two-way bound through
    /// FilterValue, and each option is shown by its Text.
    /// </summary>
    protected View CreateSearchFilter()
    {
        var fv = new Picker
        {
            FontSize = Styling.FormInputTextSize,
            FontFamily = Styling.FormInputFontFamily,
            HeightRequest = Styling.FormInputHeight,
            BackgroundColor = Xamarin.Forms.Color.Transparent,
            TextColor = Colors.InputTextColor,
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center
        };
            
        fv.SetBinding(Picker.ItemsSourceProperty, "FilterValues");
        fv.SetBinding(Picker.SelectedItemProperty, "FilterValue");
        fv.ItemDisplayBinding = new Binding("Text");
        fv.Title = "Select log";
        var  fvw=new FormInputCornerWrapper(fv)
        {
            HorizontalOptions=LayoutOptions.StartAndExpand
        };
        return fvw;

    }
}
