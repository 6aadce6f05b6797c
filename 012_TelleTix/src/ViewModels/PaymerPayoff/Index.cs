/*
 * Runs the form for a Paymer payoff: pick a purse, enter a number, a code and an amount, and
 * accept the linked agreement. LoadData loads the WM purses, drops the listed purse types, fills
 * the purse picker and enables the form. SubmitAction sends an initiate request and opens the
 * Confirm page with the returned confirmation methods and operation id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Theming;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using Resx;
using IO.Swagger.Model;

namespace TelleTix.ViewModels.PaymerPayoff
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly AmountField _amount;
        public readonly InputField Number;
        public readonly InputField Code;
        private readonly TappableLabelField _agreement;
        /// <summary>
        /// Kept after LoadData runs; only the picker items derived from it are read later.
        /// </summary>
        private List<TalvoTorWebModelsPursesPurse> _allPurses;

        public PickerField Purse { get; set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Paymer_Payoff_Title;

            Purse = new PickerField
            {
                Label = SR.Paymer_Payoff_Purse,
                Title = SR.Paymer_Payoff_Purse_Selector_Title
            };
            Purse.SetValidator(new PurseValidator(SR.Validation_IncorrectValue));
            AddField(Purse);

            Number = new InputField
            {
                Label = SR.Paymer_Payoff_Number,
                KeyboardType = Xamarin.Forms.Keyboard.Numeric,
                Placeholder = SR.Paymer_Payoff_NumberPlaceholder
            };
            // Accepts only 4 to 33 digits, so "1234" passes while "123" and "12a4" fail.
            Number.SetValidator(new RegexValidator("^\\d{4,33}$", SR.Validation_IncorrectValue, true));
            AddField(Number);

            Code = new InputField
            {
                Label = SR.Paymer_Payoff_Code,
                KeyboardType = Xamarin.Forms.Keyboard.Numeric,
                Placeholder = SR.Paymer_Payoff_CodePh
            };
            // Accepts only 10 to 99 digits.
            Code.SetValidator(new RegexValidator("^\\d{10,99}$", SR.Validation_IncorrectValue, true));
            AddField(Code);

            _amount = new AmountField
            {
                Label = SR.Paymer_Payoff_Amount
            };
            _amount.SetValidator(new DecimalValidator(
                SR.Validation_IncorrectValue,
                0.01M,
                Decimal.Zero));
            AddField(_amount);

            // Three spans make up the label: the lead-in text, a space, and the agreement name
            // drawn in the theme's hint link color.
            var agreementLabel = new Xamarin.Forms.FormattedString();
            agreementLabel.Spans.Add(new Xamarin.Forms.Span { Text = SR.Paymer_Payoff_YouConfirmAcceptanceOf });
            agreementLabel.Spans.Add(new Xamarin.Forms.Span { Text = " " });
            agreementLabel.Spans.Add(new Xamarin.Forms.Span
            {
                Text = SR.Paymer_Payoff_Agreement,
                ForegroundColor = GuiHelper.Colors.GetAppSpecific().PageHintLinkColor
            });
            _agreement = new AlertTappableField { Value = agreementLabel };
            // Tapping the field opens the agreement address taken from the resources.
            _agreement.TapCommand = TelleTix.NavigationHelper.OpenUri(SR.Paymer_Payoff_AgreementUrl);
            AddField(_agreement);

            SubmitButtonText = SR.Paymer_Payoff_Payoff;

            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Purses whose type is in this list are left out of the picker.
            var excludeTypes = new[] { PurseTypes.RK, PurseTypes.RB, PurseTypes.RC, PurseTypes.RD, PurseTypes.RG, PurseTypes.RM, PurseTypes.RR, PurseTypes.RUB, PurseTypes.RV };

            await _user.Purses.WmPurses.Load(mode).ConfigureAwait(true);
            // The raw Type value is cast to PurseTypes before it is compared with the excluded
            // list.
            _allPurses = _user.Purses.WmPurses.ToList(x => !excludeTypes.Contains((PurseTypes)x.Type));
            // Each item shows the selector text, but its value is the PurseName, which
            // SubmitAction sends as the model's Purse.
            Purse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(_allPurses.Select(x =>
                new PickerItem
                {
                    Text = x.GetPurseSelectorText(),
                    Value = x.PurseName,
                }));

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            var model = new TalvoTorWebModelsPaymerPayoffInitiateModel
            {
                Purse = Purse.Value,
                Number = Number.Value,
                Code = Code.Value,
                Amount = StringParser.ParseDecimal(_amount.Value, decimal.Zero)
            };

            // ConfigureAwait(true) resumes on the captured context before navigation runs.
            var res = await _user.PaymerPayoff.Initiate(model).ConfigureAwait(true);
            await Navigation.PushAsync<TelleTix.ViewModels.PaymerPayoff.Confirm>((vm, page) =>
            {
                vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                vm.OperationId = res.OperationId;
            });
            // The form is enabled only after navigation to Confirm completes; if Initiate throws,
            // this line is not reached.
            EnableForm();
        }
    }
}
