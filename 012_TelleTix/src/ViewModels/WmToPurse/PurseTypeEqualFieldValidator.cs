/*
 * Checks that the purse chosen in a correspondent-purse field has the currency in
 * RequiredCurrency, and picks a message that says whether any known purse has that currency.
 */
using System.Linq;
using App.Core.Validation;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Extensions;
using Resx;

namespace TelleTix.ViewModels.WmToPurse
{
    public class PurseTypeEqualFieldValidator : ValidationRule<string>
    {
        private readonly CorrPurseSelectorField _field;

        public string RequiredCurrency { get; set; }

        public PurseTypeEqualFieldValidator(CorrPurseSelectorField field) : base(SR.CorrPurseSelector_PurseTypesNotMatch)
        {
            _field = field;
        }

        protected override string GetErrorMessage()
        {
            // A missing match with an empty or matching purse list gets the generic message; only
            // a non-empty list with no purses of that currency gets the currency-specific
            // template.
            if (_field.CorrPurses.Count == 0 || _field.CorrPurses.Any(x => x.Value.GetCurrency() == RequiredCurrency))
            {
                return SR.CorrPurseSelector_PurseTypesNotMatch;
            }

            return string.Format(SR.CorrPurseSelector_NoKnownPursesOfThisTypeTemplate, RequiredCurrency);
        }

        protected override bool IsValid(string str)
        {
            var selectedPurse = _field.Value;

            // The check reads the field's own value, not the str argument, and an empty selection
            // passes.
            if (string.IsNullOrEmpty(selectedPurse))
            {
                return true;
            }

            return selectedPurse.GetCurrency() == RequiredCurrency;
        }
    }
}
