/*
 * Horizontal paging bar with five buttons, each taking its context from a view model property such
 * as FirstButton, and its text, command, visibility and enabled state from that context. Two "..."
 * labels sit after the first and after the fourth button, shown by FirstLabelVisible and
 * SecondLabelVisible. A total label pushed to the right end shows TotalText, and the whole bar
 * hides while IsListEmpty is true.
 */
namespace TelleTix.Pages;

using Converters;
using global::App.Core.Controls;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

public class Pager : HorizontalStack
{
    /// <summary>
    /// Its bindings are relative to the property named by binding, so one class serves every slot
    /// in the pager.
    /// </summary>
    public class PagerButton : Xamarin.Forms.Button
    {
        public PagerButton(string binding)
        {
            this.SetBinding(Button.TextProperty, nameof(TelleTix.ViewModels.PagerButton.Text));
            this.SetBinding(Button.CommandProperty, nameof(TelleTix.ViewModels.PagerButton.Command));
            this.SetBinding(IsVisibleProperty, nameof(TelleTix.ViewModels.PagerButton.IsVisible));
            this.SetBinding(IsEnabledProperty, nameof(TelleTix.ViewModels.PagerButton.IsEnabled));
            // The bindings above use paths on the PagerButton model, and they resolve once this
            // context binding picks that model out of the pager's context.
            this.SetBinding(BindingContextProperty, binding);
            // The enabled state also sets the background and text colours through the two
            // converters.
            this.SetBinding(BackgroundColorProperty, nameof(TelleTix.ViewModels.PagerButton.IsEnabled),
                converter: InstancedValueConverter<ButtonBackgroundColorConverter>.Instance);
            this.SetBinding(TextColorProperty, nameof(TelleTix.ViewModels.PagerButton.IsEnabled),
                converter: InstancedValueConverter<ButtonTextColorConverter>.Instance);
            Margin = new Thickness(2, 4);
            FontSize = Styling.FormLabelFontSize;
            FontFamily = Styling.FontFamily;
            Padding = 0;
            WidthRequest = 40;
            HeightRequest = 40;
        }
    }
    
    public Pager() : base()
    { 
        // NotConverter inverts IsListEmpty, so an empty list hides the whole bar.
        SetBinding(IsVisibleProperty, new Binding("IsListEmpty", converter: InstancedValueConverter<NotConverter>.Instance));
        Add(new PagerButton("FirstButton"));
        Label firstDiv = new Label
        {
            FontFamily = Styling.FontFamily,
            FontSize = Styling.FormLabelFontSize,
            VerticalOptions = LayoutOptions.Center,
            Text = "...", 
            LineBreakMode = LineBreakMode.NoWrap
        };
        firstDiv.SetBinding(IsVisibleProperty, "FirstLabelVisible");
        firstDiv.TextColor = Colors.TextColor;
        Add(firstDiv);
        Add(new PagerButton("SecondButton"));
        Add(new PagerButton("ThirdButton"));
        Add(new PagerButton("FourthButton"));
        Label secondDiv = new Label
        {
            FontFamily = Styling.FontFamily,
            FontSize = Styling.FormLabelFontSize,
            VerticalOptions = LayoutOptions.Center,
            Text = "...", 
            LineBreakMode = LineBreakMode.NoWrap
        };
        secondDiv.SetBinding(IsVisibleProperty, "SecondLabelVisible");
        secondDiv.TextColor = Colors.TextColor;
        Add(secondDiv);
        Add(new PagerButton("FifthButton"));
        Label totalLabel = new Label
        {
            FontFamily = Styling.FontFamily,
            FontSize = Styling.FormLabelFontSize,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.EndAndExpand,
            LineBreakMode = LineBreakMode.NoWrap
        };
        totalLabel.SetBinding(Label.TextProperty, "TotalText");
        totalLabel.TextColor = Colors.TextColor;
        Add(totalLabel);
    }
}
