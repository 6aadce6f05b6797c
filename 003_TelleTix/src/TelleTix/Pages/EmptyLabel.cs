/*
 * A centred label, styled from the shared GuiHelper settings, whose text is bound to the
 * list-empty message of its inherited binding context.
 */
using Xamarin.Forms;

namespace TelleTix.Pages;

public class EmptyLabel : Label
{
    public EmptyLabel()
    {
        VerticalOptions = LayoutOptions.CenterAndExpand;

        HorizontalTextAlignment = TextAlignment.Center;
        TextColor = GuiHelper.Colors.TextColor;
        FontFamily = GuiHelper.Styling.FontFamily;
        FontSize = GuiHelper.Styling.FormLabelFontSize;

        // The binding names only a path, so it takes its value from whatever view model the label
        // inherits as binding context.
        this.SetBinding(TextProperty, nameof(TelleTix.ViewModels.ListViewModelBase.ListEmptyMessage));
    }
}
