/*
 * Shows a received notification as a popup. It has a fixed bold title, the notification text as
 * HTML with its code passed through WrapCodeWithBold, an optional action button and a close
 * button. The action depends on the NotificationViewModel: sending to the site when CanSendToSite
 * is true, otherwise copying the code when there is one, otherwise no action button.
 */
using App.Core.Popup;
using App.Utils.Extensions;
using Resx;
using TelleTix.Controls;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Models.Notifications;
using Xamarin.Forms;

namespace TelleTix.Core.Controls
{
    public class TelleTixPushSmsAlertPage : TelleTixAlertPage
    {
        /// <summary>
        /// Kept so that the notification can be marked read when the page disappears.
        /// </summary>
        private readonly NotificationViewModel _pn;

        public TelleTixPushSmsAlertPage(NotificationViewModel pn)
        {
            _pn = pn;
            _layout.Spacing = 5;
            var title = new Label
            {
                LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode,
                FontSize = 18,
                FontFamily = GuiHelper.Styling.FontFamilyBold,
                TextColor = GuiHelper.Colors.TextColor,
                Text = SR.Notifications_List_AlertTitle,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 0, 10)
            };
            
            _layout.Children.Add(title);
            
            var text = CreateHtmlLbl(pn.Text.WrapCodeWithBold(pn.Code));
            text.Margin = new Thickness(0, 0, 0, 20);
            _layout.Children.Add(text);
            
            if (pn.CanSendToSite)
            {
                var answer = CreateBtn(GuiHelper.Colors.FormSubmitButtonBackground, SR.Notifications_List_PushAnswer,
                    async () =>
                {
                    // The result is set before SendToSite is awaited, so whoever waits on the
                    // popup does not also wait for the send. By this point CreateBtn has already
                    // closed the popups.
                    Tcs.TrySetResult(new ConfirmResult());
                    await pn.SendToSite().ConfigureAwait(false);
                });
                
                answer.TextColor = Color.White;
                answer.FontFamily = TelleTixFonts.FontFamilyBold;
                _layout.Children.Add(answer);
            }
            else if (!string.IsNullOrEmpty(pn.Code))
            {
                var answer = CreateBtn(GuiHelper.Colors.FormSubmitButtonBackground, SR.Notifications_List_CopyCode,
                    () =>
                    {
                        Tcs.TrySetResult(new ConfirmResult());
                        pn.CopyCode();
                    });
                
                answer.TextColor = Color.White;
                answer.FontFamily = TelleTixFonts.FontFamilyBold;
                _layout.Children.Add(answer);
            }
             
            // The close button is always added and has no action.
            _layout.Children.Add(CreateBtn(Color.Transparent, SR.Alert_Confirm_Close));
        }

        protected override void OnDisappearing()
        {
            // Runs on every disappearance, so the notification is marked read however the popup
            // was closed.
            _pn.MarkAsRead();
            base.OnDisappearing();
        }
    }
}
