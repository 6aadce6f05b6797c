/*
 * Date input whose string Value and DateTime Date are converted into each other through Format,
 * using exact parsing.
 */
using System;
using System.Globalization;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(DateFieldView))]
    public class DateField: StringFormInputField
    {
        DateTime date;

        public DateField(string format)
        {
            Format = format;
        }

        public DateTime Date
        {
            get { return date; }
            set { SetProperty(ref date, value); }
        }

        string format;
        public string Format
        {
            get { return format; }
            set { SetProperty(ref format, value); }
        }

        public override string Value {
            get
            {
                // Value is formatted from Date on every read, so the string that was assigned is
                // never returned as it was.
                return Date.ToString(Format);
            }
            set
            {
                // Input that does not match Format exactly under the invariant culture, including
                // null, sets Date to the current time. For example, with Format "dd/MM/yyyy", the
                // input "31/02/2024" falls back to now.
                Date = DateTime.TryParseExact(value, Format,
                     CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : DateTime.Now;
                SetProperty(ref val, value);
            }
        }
    }
}
