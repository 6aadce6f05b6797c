/*
 * Waiting screen: an activity indicator with a message bound to the view model's Text, centered in
 * the free space, and a cancel button at the bottom. The message is hidden while Text is empty and
 * the button while CancelCommand is null, so a view model with no cancel command shows no button.
 */
using App.Core.Controls;
using FFImageLoading.Forms;
using Resx;
using TelleTix.Controls;
using TelleTix.Controls.Models;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Pages
{
    public class WaitingPage : PageBase
    {
        public WaitingPage()
        {
            var actInd = LoadingView.CreateActivityIndicator();
            var lbl = new Label
                      {
                      TextColor = Colors.FormLabelFontColor,
                      FontFamily = Styling.FontFamily,
                      VerticalOptions = LayoutOptions.Center,
                      HorizontalOptions = LayoutOptions.Center,
                      FontSize = Styling.FormTextSize
                      };
            lbl.SetBinding(Label.TextProperty, nameof(global::App.ViewModels.Pos.WaitingViewModel.Text));
            lbl.SetBinding(IsVisibleProperty, nameof(global::App.ViewModels.Pos.WaitingViewModel.Text), converter: NotEmptyConverter.Instance);
            lbl.Margin = new Thickness(0, 5, 0, 0);
            var cl = new FormButton
                     {
                     HorizontalOptions = LayoutOptions.Center,
                     VerticalOptions = LayoutOptions.End,
                     Text = SR.Alert_Confirm_Cancel,
                     Margin = new Thickness(5, 5, 5, 15)
                     };
            cl.SetBinding(Button.CommandProperty, nameof(global::App.ViewModels.Pos.WaitingViewModel.CancelCommand));
            cl.SetBinding(IsVisibleProperty, nameof(global::App.ViewModels.Pos.WaitingViewModel.CancelCommand), converter: NotNullConverter.Instance);

            // The indicator and message are grouped so CenterAndExpand centers them together,
            // while the cancel button stays below them.
            var embedded = new VerticalStack(actInd, lbl)
                           {
                           VerticalOptions = LayoutOptions.CenterAndExpand
                           };
            var view = new VerticalStack(embedded, cl)
                       {
                       VerticalOptions = LayoutOptions.FillAndExpand
                       };
           
            SetContent(view);
        }
    }
}
