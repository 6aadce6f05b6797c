/*
 * Reads market goods and their options, and turns each option into form input fields. GetField
 * picks the field kind from the option type. It then gives every field the same string validator,
 * which is required only when the option demands it and the caller does not skip that. The other
 * members answer lookups: the price in a currency, whether units or options exist, and the display
 * text of a stored option value.
 */
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TelleTix.Controls.Models.FormFields;
using System.ComponentModel.DataAnnotations;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using ValidationResult = App.Core.Validation.ValidationResult;
using ValidationRule = App.Core.Validation.ValidationRule<string>;
using StringValidator = App.Core.Validation.StringValidator;
using Resx;
using Xamarin.Forms;
using TelleTix.Core.Dialogs;
using Api.Portable.Core;
using TelleTix.Extensions;

namespace TelleTix.Extensions
{
	public static class TalvoTorWebModelsMarketGoodOptionModelExtensions
	{
	    public static TalvoTorWebModelsMarketGoodPriceModel GetPrice(this TalvoTorWebModelsMarketGoodModel good, string c)
        {
            // The currency match ignores case; the result is null when no price is in that
            // currency.
            return good.Prices.FirstOrDefault(x => x.Currency.Equals(c, StringComparison.OrdinalIgnoreCase));
        }

		public static bool HasUnits(this TalvoTorWebModelsMarketGoodModel good)
        {
	        // Units count only when a unit price above zero is set.
	        return good.Units != null && good.Units.Price > 0;
        }

		public static bool HasOptions(this TalvoTorWebModelsMarketGoodModel good)
        {
	        return good.Options != null && good.Options.Count > 0;
        }

		public static bool HasUnitsOrOptions(this TalvoTorWebModelsMarketGoodModel good)
        {
	        return good.HasUnits() || good.HasOptions();
        }

		public static string GetTextValue(this TalvoTorWebModelsMarketGoodOptionModel parameter, string val)
        {
	        // For "text" options the value is shown as typed. Otherwise the matching value's text
	        // is used, falling back to the raw value when the list is null or has no match, so "r"
	        // with no entry gives "r".
	        return parameter.Type == "text" ? val : parameter.Values
		                                                 ?.FirstOrDefault(x => x.Value == val)
		                                                 ?.Text ?? val;
        }

		public static List<FormInputField<string>> GetField(this TalvoTorWebModelsMarketGoodOptionModel parameter, bool skipRequire = false)
	    {
	        var fields = new List<FormInputField<string>>();

		    // Checkboxes give one field per value, and "radio" and "select" give a picker. Any
		    // other type gives a picker when it has values and a plain input otherwise.
		    switch (parameter.Type)
		    {
			    case "checkbox":
				    fields.AddRange(parameter.GetCheckbox());
				    break;
			    case "radio":
			    case "select":
				    fields.Add(parameter.GetPicker());
				    break;
			    default:
				    if (parameter.Values?.Any() == true)
				    {
					    fields.Add(parameter.GetPicker());
				    }
				    else
				    {
					    fields.Add(parameter.GetInput());
				    }
				    break;
		    }

	        // IsRequired must equal exactly 1, and skipRequire makes every field optional whatever
	        // the option says.
	        var required = !skipRequire && parameter.IsRequired == 1;
            foreach (var field in fields)
			{
				field.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 1, 0, required));
			}

			return fields;
	    }

	    private static List<FormInputField<string>> GetCheckbox(
		    this TalvoTorWebModelsMarketGoodOptionModel parameter)
        {
            var result = new List<FormInputField<string>>();
            var values = parameter.Values ?? new List<TalvoTorWebModelsMarketGoodOptionValueModel>();
            // Only the first checkbox carries the option label, so three values show one caption
            // above three boxes, each with the option comment as its hint.
            for (var i = 0; i < values.Count; i++)
            {
                var val = values[i];
                result.Add(new CheckBoxValuedField(val.Value)
                {
                    Label = i == 0 ? parameter.Label : null,
                    Hint = parameter.Comment,
                    Text = val.Text
                });
            }

            return result;
	    }

        private static StringFormInputField GetInput(this TalvoTorWebModelsMarketGoodOptionModel parameter)
        {
            return new InputField() { Label = parameter.Label, Hint = parameter.Comment };
        }
	    
        /// <summary>
        /// A null value list yields a picker with no items; the only caller in GetField reaches
        /// this for the "radio" and "select" types without checking it.
        /// </summary>
        private static PickerField GetPicker(
		    this TalvoTorWebModelsMarketGoodOptionModel parameter)
	    {
	        var values = parameter.Values ?? new List<TalvoTorWebModelsMarketGoodOptionValueModel>();
	        // Each item shows its Text, or its Value when Text is empty, plus the modifier in
	        // brackets. Text "Red" with Modify "+10" reads "Red (+10)", while the item's value
	        // stays the raw Value.
	        return new PickerField()
	               {
		               DefaultEmpty = true,
		               Label = parameter.Label,
		               Title = SR.Market_Payment_Select,
		               Values = new ObservableCollection<PickerItem>(
			               values.Select(x => new PickerItem()
			                                   {
				                                   Text = (string.IsNullOrEmpty(x.Text) ?
					                                           x.Value :
					                                           x.Text) + (string.IsNullOrEmpty(x.Modify) ?
						                                           string.Empty :
						                                           $" ({x.Modify})"),
				                                   Value = x.Value
			                                   })),
		               Hint = parameter.Comment
	               };
	    }
	}
}
