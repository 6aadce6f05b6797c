using System;
using System.Collections.ObjectModel;
using System.Linq;
using App.Core.Validation;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.Telepay;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.ViewModels.Telepay;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    /// <summary>
    /// The payment form of a service provider (its controls) as form fields: an input per control,
    /// filled from what the payment already knows.
    /// </summary>
    public static class ContractorExtensions
    {
        private const string OperatorIconTemplate = "assets/all/wm/telepay/operators/telepay_operators_{0}.png";

        /// <summary>
        /// The provider's logo, or the app's own picture of that provider when it has none.
        /// </summary>
        public static ImageSource GetIcon(this ShortContractor contractor)
        {
            return string.IsNullOrEmpty(contractor.Logo)
                ? (ImageSource)string.Format(OperatorIconTemplate, contractor.Id)
                : ImageSource.FromUri(new Uri(contractor.Logo));
        }

        /// <summary>
        /// One input for a control of the provider's form. Its value comes from the form data the
        /// server sent for it (a later page), else from the data source (template, bill, earlier
        /// payment, link); a phone control starts with the user's phone. A template's fields may
        /// stay empty, so only a payment's are required.
        /// </summary>
        public static FormInputField<string> GetParameterField(this Contractor contractor, PaymentControl control, bool isTemplate,
            PayDataSource ds, TalvoTorWebModelsTelepayControlDataModel controlData = null)
        {
            var options = controlData?.Options ?? control.Options;
            FormInputField<string> field;
            switch (control.Type)
            {
                case ControlModelTypes.Select:
                    var picker = new PickerField { Title = control.Lingvo?.Header };
                    picker.UpdateValues((options ?? new System.Collections.Generic.List<TalvoTorWebModelsTelepaySelectOptionModel>())
                        .Select(x => new PickerItem { Text = x.Label, Value = x.Value, SearchNames = x.Names }).ToList());
                    field = picker;
                    break;
                case ControlModelTypes.Date:
                    field = new DateField(string.IsNullOrEmpty(control.Format) ? "dd.MM.yyyy" : control.Format);
                    break;
                case ControlModelTypes.Card:
                    field = new CreditCardNumberField { KeyboardType = Keyboard.Numeric };
                    break;
                case ControlModelTypes.Textbox:
                    field = new TextAreaField();
                    break;
                default:
                    var keyboard = control.Type == ControlModelTypes.Phone ? Keyboard.Telephone
                        : control.Type == ControlModelTypes.Numeric || control.KeyboardType == KeyboardTypes.Numeric ? Keyboard.Numeric
                        : Keyboard.Default;
                    field = control.Name == TalvoTorWebModelsTelepayFrontendContractorModelExtensions.AmountControlName
                        ? new AmountField()
                        : new InputField { KeyboardType = keyboard };
                    break;
            }

            field.Label = control.Lingvo?.Header ?? control.Name;
            field.Hint = control.Lingvo?.Footer;
            field.Placeholder = control.Placeholder;
            field.ReadOnly = control.IsReadonly();

            var value = controlData?.Value ?? ds?.Parameters.LastOrDefault(x => x.Name == control.Name)?.Value;
            if (string.IsNullOrEmpty(value) && control.Type == ControlModelTypes.Phone)
            {
                value = ds?.CurrentUserPhone;
            }

            field.Value = value;

            if (!field.ReadOnly)
            {
                var required = control.Required && !isTemplate;
                var message = SR.Validation_IncorrectValue;
                if (field is AmountField)
                {
                    field.SetValidator(new RegexValidator(".", message, required), new DecimalValidator(message, control.MinValue, control.MaxValue));
                }
                else if (field is CreditCardNumberField)
                {
                    field.SetValidator(new RegexValidator(control.Regex ?? ".", message, required), new CreditCardNumberValidator(message));
                }
                else
                {
                    field.SetValidator(new RegexValidator(string.IsNullOrEmpty(control.Regex) ? "." : control.Regex, message, required));
                }
            }

            return field;
        }

        /// <summary>
        /// An amount with a few fixed choices (the server's options for it) as a group of which one
        /// is picked.
        /// </summary>
        public static FormInputField<string> GetAmountCheckboxGroupField(this Contractor contractor, PaymentControl control,
            TalvoTorWebModelsTelepayControlDataModel controlData)
        {
            var field = new RadioButtonGroupField
            {
                Label = control.Lingvo?.Header ?? SR.Telepay_Payment_Amount,
                Title = control.Lingvo?.Header,
                Hint = control.Lingvo?.Footer,
            };
            field.UpdateValues(controlData.Options.Select(x => new PickerItem { Text = x.Label, Value = x.Value }).ToList());
            field.Value = controlData.Value;
            field.SetValidator(new RegexValidator(".", SR.Validation_IncorrectValue, true));
            return field;
        }

        /// <summary>
        /// A control of an earlier page shown read-only with the value the payment holds for it
        /// (a picked option by its text).
        /// </summary>
        public static FormFieldPart GetParameterDisplayField(this Contractor contractor, PaymentControl control,
            TalvoTorWebModelsTelepayPaymentStatusResult payment)
        {
            string value;
            if (control.Name == TalvoTorWebModelsTelepayFrontendContractorModelExtensions.AccountControlName && !string.IsNullOrEmpty(payment?.Account))
            {
                value = payment.Account;
            }
            else
            {
                value = payment?.Parameters?.LastOrDefault(x => x.Name == control.Name)?.Value;
            }

            value = control.Options?.FirstOrDefault(x => x.Value == value)?.Label ?? value;
            return new OneRowTextDisplayField(control.Lingvo?.Header ?? control.Name, value);
        }
    }
}
