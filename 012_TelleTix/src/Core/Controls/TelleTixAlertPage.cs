/*
 * Builds a simple alert popup on top of AlertPageBase. It shows a markup label with the message,
 * then one button per AlertViewModel button, then a final default button. Subclasses reuse the
 * static label factories and CreateBtn to put their own content into the inherited _layout. Every
 * button made by CreateBtn first awaits CloseAllPopup and only then runs its action, so result
 * setting and side effects happen after the popups are closed.
 */
using System;
using App.Core.Popup;
using App.Utils.Extensions;
using Resx;
using TelleTix.Controls;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Core.Controls
{
    public class TelleTixAlertPage : AlertPageBase
    {
        /// <summary>
        /// Adds nothing to the layout, so subclasses can fill the inherited _layout themselves.
        /// </summary>
        protected TelleTixAlertPage()
        {
        }

        public TelleTixAlertPage(AlertViewModel m)
        {
            _layout.Children.Add(CreateLbl(m.Text));

            if (m.Buttons?.Length > 0)
            {
                // Each custom button runs its own command, if it has one, and then completes the
                // page result with an empty ConfirmResult.
                foreach (var btn in m.Buttons)
                    _layout.Children.Add(CreateBtn(Color.Transparent, btn.Text,
                        () => { btn.Command?.Execute(null); Tcs.TrySetResult(new ConfirmResult()); }));
            }

            // Trailing button with no action. Its text falls back to the localized OK string, and
            // tapping it only closes the popups.
            _layout.Children.Add(CreateBtn(Color.Transparent));
        }

        protected static Label CreateHtmlLbl(string text)
        {
            // HTML variant of the message label, styled like CreateLbl with the same 17pt font and
            // bottom margin, but also centred vertically.
            var ml = new MyHtmlLabel
            {

                AndroidLegacyMode = true, AndroidListIndent = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = GuiHelper.Styling.FontFamily,
                TextColor = GuiHelper.Colors.TextColor,
                FontSize = 17,
                Margin = new Thickness(0, 0, 0, 15)
            };
            ml.Text = text;


            return ml;
        }

        protected static Label CreateLbl(string text)
        {
            var lbl = new AlertTagsMarkupLabel
            {
                TextColor = GuiHelper.Colors.TextColor,
                FontFamily = GuiHelper.Styling.FontFamily,
                FontSize = 17, 
                Margin = new Thickness(0, 0, 0, 15)
            };
            lbl.SourceText = text;
            return lbl;
        }

        protected FormButton CreateBtn(Color c, string text = null, Action a = null)
        {
            var frm = new FormButton
            {
                BackgroundColor = c,
                BorderColor = c,
                HorizontalOptions = LayoutOptions.End,
                TextColor = GuiHelper.Colors.ListItemTitleTextColor,
                TextTransform = TextTransform.Uppercase,
                Text = text ?? SR.Alert_Alert_Ok,
                Padding = new Thickness(10, 10),
                Command = new Command(async () =>
                {
                    // The inherited flag is cleared only when an action is given. Plain close
                    // buttons, such as the default OK button, leave it untouched.
                    if (a != null) _setResultOnDisappearing = false;
                    await CloseAllPopup();
                    a?.Invoke();
                }),
                FontFamily = TelleTixFonts.FontFamilyBold,
                FontSize = 15
            };
            return frm;
        }
    }
}
