/*
 * Card expiry input built from two pickers, month and year. Both item lists are fixed at
 * construction, and a picked item's Value string is what the validator checks. Picking either a
 * month or a year counts as a value change for the whole field.
 */
using System.Collections.Generic;
using System.Linq;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using App.Core.Validation;
using System;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(CardExpiryInputFieldView))]
    public class CardExpiryInputField : FormInputField
    {
        readonly FieldValidator<CardExpiryInputField, string> _validator;
		private PickerItem month;
		private PickerItem year;

		public CardExpiryInputField()
		{
            // The earliest year is used both for the picker list and for the year rule's lower
            // bound, so the two stay consistent.
            var minY = 2021;
            _validator = new FieldValidator<CardExpiryInputField, string>(this);
            // The rules read the string properties, not the PickerItems, so a picker with nothing
            // selected is checked as null.
            _validator.AddRule(x => x.MonthValue, new IntegerValidator(Resx.SR.Validation_IncorrectValue, 1, 12, true));
            _validator.AddRule(x => x.YearValue, new IntegerValidator(Resx.SR.Validation_IncorrectValue, minY, 0, true));

			// Gives twelve two-digit strings "01" to "12", each used as both the item text and its
			// value.
			Months = Enumerable.Range(1, 12).Select(x => x.ToString("00")).Select(x => new PickerItem { Text = x, Value = x }).ToList();
            // Gives twenty four-digit years starting at minY, so 2021 through 2040.
            Years = Enumerable.Range(minY, 20).Select(x => x.ToString("0000")).Select(x => new PickerItem { Text = x, Value = x }).ToList();
		}

        protected override IValidator GetValidator()
        {
            return _validator;
        }

        /// <summary>
        /// Null until a year is picked, because of the null-conditional access.
        /// </summary>
        public string YearValue { get { return Year?.Value; } }

		public string MonthValue { get { return Month?.Value; } }

        public PickerItem Month
        {
            get { return month; }
            set { SetProperty(ref month, value); }
        }

        public List<PickerItem> Months { get; }


        public PickerItem Year
        {
            get { return year; }
            set { SetProperty(ref year, value); }
        }


        public List<PickerItem> Years { get; }

		/// <summary>
		/// Year and Month together form this field's value, so a change to either raises Changed.
		/// It revalidates only once ValidateOnChange is on, which the first Validate call sets.
		/// </summary>
		protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			if (e.PropertyName == nameof(Year) || e.PropertyName == nameof(Month))
			{
                OnValueChanged();
                if (ValidateOnChange) Validate();
			}
		}
    }
}
