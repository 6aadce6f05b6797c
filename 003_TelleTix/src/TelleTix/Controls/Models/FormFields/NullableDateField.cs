/*
 * Keeps an optional DateTime and exposes it to the form as a string in the given Format. Setting
 * Date also announces a Value change, since Value is derived from Date; Value parses back with the
 * same Format under the invariant culture.
 */
using System.Globalization;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(NullableDateFieldView))]
    public class NullableDateField : StringFormInputField
    {
        private System.DateTime? date;
        private System.DateTime maximumDate;
        private System.DateTime minimumDate;
        private string format;

        public NullableDateField(string format)
        {
            Format = format;
            Date = null;

            // Bounds start at the full DateTime range, so no date is excluded until callers narrow
            // them.
            MaximumDate = System.DateTime.MaxValue;
            MinimumDate = System.DateTime.MinValue;
        }

        public System.DateTime? Date
        {
            get { return date; }
            set
            {
                SetProperty(ref date, value);
                NotifyPropertyChanged(nameof(Value));
            }
        }

        public System.DateTime MaximumDate
        {
            get { return maximumDate; }
            set { SetProperty(ref maximumDate, value); }
        }

        public System.DateTime MinimumDate
        {
            get { return minimumDate; }
            set { base.SetProperty(ref minimumDate, value); }
        }

        public string Format
        {
            get { return format; }
            set { base.SetProperty(ref format, value); }
        }

        public override string Value
        {
            // Formats with the current culture while the setter parses with the invariant one; a
            // null Date reads as null.
            get { return Date?.ToString(Format); }
            set
            {
                if (value == null)
                {
                    Date = null;
                    return;
                }

                System.DateTime d;
                // Text that does not match Format exactly becomes the current local time rather
                // than being rejected; with Format dd.MM.yyyy, a value written in any other layout
                // yields DateTime.Now.
                Date = System.DateTime.TryParseExact(value, Format, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d) ? d : System.DateTime.Now;

            }
        }
    }
}
