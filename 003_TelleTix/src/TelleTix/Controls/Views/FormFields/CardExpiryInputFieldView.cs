/*
 * Builds an expiry-date input from two pickers, month and year, with a slash between them, a label
 * above, and hint and validation views after. Each picker takes its items and selected value from
 * the binding context by property name. Choosing an entry writes back through SelectedItem, which
 * binds two-way by default, and a model change moves the selection. Both pickers display each
 * item's Text and are enabled or disabled together through the "Enabled" path.
 */
using TelleTix.Controls.Models.FormFields;
using System.Collections.Generic;
using Resx;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
using App.Core.Controls;

namespace TelleTix.Controls.Views.FormFields
{
    public class CardExpiryInputFieldView : TelleTix.Controls.Views.FieldViewBase
    {
        public CardExpiryInputFieldView()
        {
            // Label
            var label = CreateLabel();
            // nameof only supplies the path string; the binding resolves against whatever
            // BindingContext the view is given.
            label.SetBinding(Label.TextProperty, nameof(CardExpiryInputField.Label));
            Children.Add(label);

            // Input
            var monthInput = new SmallPicker
            {
                HorizontalOptions = LayoutOptions.Start,
                FontFamily = Styling.FormInputFontFamily,
                TextColor = Colors.InputTextColor,
                BackgroundColor = Color.Transparent,
                FontSize = (double)Styling.FormInputTextSize,
                HeightRequest = Styling.FormInputHeight
            };
            monthInput.SetBinding(Picker.ItemsSourceProperty, nameof(CardExpiryInputField.Months));
            monthInput.SetBinding(Picker.SelectedItemProperty, nameof(CardExpiryInputField.Month));
            monthInput.ItemDisplayBinding = new Binding(nameof(PickerItem.Text));
            // The placeholder title is padded with spaces to at least six characters; a longer
            // string is left as it is.
            monthInput.Title = FillTo(SR.Card_Attach_Expiry_SelectMonth, 6);
            monthInput.SetBinding(IsEnabledProperty, "Enabled");

            var yearInput = new SmallPicker
            {
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Colors.InputTextColor,
                FontFamily = Styling.FormInputFontFamily,
                BackgroundColor = Color.Transparent,
                FontSize = (double)Styling.FormInputTextSize,
                HeightRequest = Styling.FormInputHeight
            };
            yearInput.SetBinding(Picker.ItemsSourceProperty, nameof(CardExpiryInputField.Years));
            yearInput.SetBinding(Picker.SelectedItemProperty, nameof(CardExpiryInputField.Year));
            yearInput.ItemDisplayBinding = new Binding(nameof(PickerItem.Text));
            yearInput.Title = FillTo(SR.Card_Attach_Expiry_SelectYear, 6);
            yearInput.SetBinding(IsEnabledProperty, "Enabled");

            // Each picker is wrapped in a corner frame before layout, so margin and alignment are
            // set on the frame rather than on the picker.
            var leftInput = WrapCornerFrame(monthInput);
            leftInput.HorizontalOptions = LayoutOptions.Start;

            var seper = new Label
            {
                Text = "/",
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Colors.FormLabelFontColor,
                FontFamily = Styling.FontFamily,
                Margin = LeftSpacing
            };


            var rightInput = WrapCornerFrame(yearInput);
            // Only the slash and the year frame get LeftSpacing, which puts a gap on each side of
            // the slash and none before the month frame.
            rightInput.Margin = LeftSpacing;
            rightInput.HorizontalOptions = LayoutOptions.Start;

            // Stack
            var stack = new HorizontalStack(leftInput, seper, rightInput);
            // The validation image is appended after the year frame only when styling turns
            // validation images on.
            if (Styling.UseFieldValidationImage)
            {
                stack.Add(CreateValidationImage(true));
            }


            Children.Add(stack);

            Children.Add(CreateHint(false, true));


            Children.Add(CreateValidation());
        }

        /// <summary>
        /// Right-pads text with spaces to len characters, so "abc" with len 6 becomes "abc   ".
        /// Text of len or more characters is returned unchanged. text must not be null, because its
        /// Length is read first.
        /// </summary>
        string FillTo(string text, int len)
        {
            if (text.Length >= len)
            {
                return text;
            }

            var dif = len - text.Length;
            return text + new string(' ', dif);
        }
    }
}
