/*
 * List cell that shows the item's Text in a word-wrapping label, vertically centered and padded by
 * 7 on every side.
 */
using Xamarin.Forms;
using TelleTix.Cells;
using static TelleTix.GuiHelper;


namespace App.Pages.Diagnostics;

public class LogItemCell: NavigatableListItemCell
{
    public LogItemCell()
    {
        var lla = new Label
        {
            LineBreakMode = LineBreakMode.WordWrap,
            VerticalOptions = LayoutOptions.Center,
            FontSize = Styling.FormLabelFontSize,
            FontFamily = Styling.FontFamily,
            TextColor = Colors.FormLabelFontColor,
        };
        lla.SetBinding(Label.TextProperty, "Text");
        var grid = new ContentView
        {
            Padding = new Thickness(7),
            Content = lla
        };
        SetView(grid);
    }
}
