/*
 * Date picker that can show no date. Changes to Date are copied into the two-way NullableDate
 * property. A null NullableDate hides the shown text by swapping Format for a blank-looking one,
 * and the real format is saved and restored once a value arrives.
 */
using System;
using Xamarin.Forms;

namespace TelleTix.Pages
{
    public class NullableDatePicker : Controls.Views.FormFields.MyDatePicker
    {
        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(NullableDatePicker), null, BindingMode.TwoWay);

        private string _format;

        public NullableDatePicker()
        {
            FontSize = GuiHelper.Styling.FormInputTextSize;
            Unfocused += MyDatePicker_Unfocused;
        }

        private void MyDatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            // Moving Date to an extreme value and back makes OnPropertyChanged see Date change, so
            // confirming the date already shown still copies it into NullableDate.
            var tempDate = Date;
            if (Device.RuntimePlatform == "UWP")
            {
                Date = DateTime.MaxValue;
            } else
            {
                Date = DateTime.MinValue;
            }
            
            Date = tempDate;
        }

        public DateTime? NullableDate
        {
            get => (DateTime?)GetValue(NullableDateProperty);
            set => SetValue(NullableDateProperty, value);
        }

        private void UpdateDate()
        {
            if (NullableDate.HasValue)
            {
                if (_format != null) { Format = _format; _format = null; }
                // This check ends the loop between the two properties. Setting Date copies it back
                // into NullableDate, which calls this method again, and there the values now
                // match.
                if (Date != NullableDate.Value)
                {
                    Date = NullableDate.Value;
                }
            }
            else
            {
                // The format is saved only once, so a second null does not replace the real format
                // with the blank one.
                if (_format == null) _format = Format;
                if (Device.RuntimePlatform == "UWP") Format = "  ";
                else Format = "\u3164  ";
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Running this on a new binding context makes a null NullableDate show blank before
            // any change event arrives.
            UpdateDate();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Date))
            {
                NullableDate = Date;
            }
            else if (propertyName == nameof(NullableDate))
            {
                UpdateDate();
            }
        }
    }
}
