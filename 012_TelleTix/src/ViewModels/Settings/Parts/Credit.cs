/*
 * Credit settings page. LoadData fetches the credit settings and the user's purses together and
 * only then builds the fields, so the form is empty until loading finishes. Each switch and picker
 * is registered as an old-value trackable. SetOldValues records the loaded state, and SubmitAction
 * sends a save request only when a field has changed since then, after which it records the new
 * state. The issue switch enables or disables the block holding the status and passport pickers,
 * both on load and on every change. Picker values are enum numbers stored as strings and parsed
 * back with int.Parse on save.
 */
using Api.Core;
using Api.Core.Core.Settings;
using Api.Core.Requests;
using App.Core.Model;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Extensions;
using TelleTix.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Settings.Parts
{
    [RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
    public class Credit : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// Filled in LoadData and read in SubmitAction, so a submit relies on a finished load.
        /// </summary>
        private List<TalvoTorWebModelsPursesPurse> _purses;
        private SwitchField _hideStatus;
        private SwitchField _allowIssueCreditInvoices;
        private PickerField _purse;
        private PickerField _passport;
        private PickerField _corrState;
        /// <summary>
        /// Groups the status and passport pickers so they can be enabled and indented as one block.
        /// </summary>
        private CompositeFormPart _protection;

        public Credit(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Settings_Credit_Title;
            SubmitButtonText = SR.Settings_Permissions_Save;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Both requests run at once and are awaited together before any field is built.
            var csr = _user.Execute<TalvoTorWebModelsSettingsCreditSettingsModel, ISettingsApi>(new GetCreditSettingsRequest());
            var wm = _user.Purses.WmPurses.Load(mode);
            await Task.WhenAll(csr, wm).ConfigureAwait(true);
            // Only purses of type NUMBER_0 can be chosen as the payout purse.
            _purses = _user.Purses.WmPurses.ToList(x => x.Type == TalvoTorWebModelsPursesPurse.TypeEnum.NUMBER_0);

            // With no NUMBER_0 purse, the purse picker is never created and _purse stays null.
            if (_purses.Any())
            {
                _purse = new PickerField {Label = SR.Settings_Credit_Purse, Title = SR.Settings_Credit_Purse_SelectorTitle};
                _purse.UpdateValues(_purses.Select(x => new Controls.Models.FormFields.PickerItem {Text = x.GetPurseSelectorText(), Value = x.PurseName}).ToList());
                AddField(_purse);
                // The purse whose Id matches the saved PurseId is preselected. If none matches,
                // the picker's value is left unset.
                var purse = _purses.FirstOrDefault(x => x.Id == csr.Result.PurseId);
                if (purse != null) _purse.Value = purse.PurseName;
                AddOldValueTrackable(_purse);
            }

            _hideStatus = new SwitchField {Label = SR.Settings_Credit_HideStatus, Value = csr.Result.HideCreditStatus};
            AddOldValueTrackable(_hideStatus);
            AddField(_hideStatus);
            // The switch is on for any allowed status except NUMBER_0, so NUMBER_0 stands for "issuing
            // disabled".
            _allowIssueCreditInvoices = new SwitchField {Label = SR.Settings_Credit_AllowIssueCreditInvoices, Value = csr.Result.AllowedStatus != TalvoTorWebModelsSettingsCreditSettingsModel.AllowedStatusEnum.NUMBER_0};
            AddOldValueTrackable(_allowIssueCreditInvoices);
            AddField(_allowIssueCreditInvoices);
            _protection = new CompositeFormPart();
            _corrState = new PickerField {Label = SR.Settings_Credit_CorrState, Title = SR.Settings_Credit_CorrState_SelectorTitle};
            // Forbid is excluded from the list. Each remaining status becomes an item with
            // localized text and its numeric value as a string; for example, a member with value 2
            // gets Value "2".
            var statuses = Enum.GetValues(typeof(CreditStatusesToIssueCreditInvoice)).Cast<CreditStatusesToIssueCreditInvoice>()
                .Where(x => x != CreditStatusesToIssueCreditInvoice.Forbid)
                .Select(x => new Controls.Models.FormFields.PickerItem {Text = GetStatusString(x), Value = ((int) x).ToString()}).ToList();
            _corrState.UpdateValues(statuses);
            // The saved status and passport are selected by their numeric value, which matches the
            // item Value strings built here.
            _corrState.Value = ((int)csr.Result.AllowedStatus).ToString();
            AddOldValueTrackable(_corrState);
            _protection.AddField(_corrState);
            _passport = new PickerField {Label = SR.Settings_Credit_Passport, Title = SR.Settings_Credit_Passport_SelectorTitle};
            var passports = Enum.GetValues(typeof(MinPassportsToIssueCreditInvoice)).Cast<MinPassportsToIssueCreditInvoice>()
                .Select(x => new Controls.Models.FormFields.PickerItem {Text = GetPassportString(x), Value = ((int) x).ToString()}).ToList();
            _passport.UpdateValues(passports);
            _passport.Value = ((int)csr.Result.AllowedPassport).ToString();
            AddOldValueTrackable(_passport);
            _protection.AddField(_passport);
            AddField(_protection);
            _allowIssueCreditInvoices.Changed += AllowIssueCreditInvoices_Changed;
            // Must run after every trackable is registered and holds its loaded value, otherwise
            // HasChanged would compare against the wrong state.
            SetOldValues();
            EnableForm();
            // Applied after EnableForm, so the block follows the switch whatever state EnableForm
            // left it in.
            _protection.Enabled = _allowIssueCreditInvoices.Value;
            _protection.Padding = new Thickness(20, 0, 0, 0);
            CanBeSubmitted = false;
        }

        private string GetStatusString(CreditStatusesToIssueCreditInvoice s)
        {
            // Looks up a resource named after the enum member (member X gives
            // Settings_Credit_CorrState_X) and falls back to the member name when no such resource
            // exists.
            return SR.ResourceManager.GetString($"Settings_Credit_CorrState_{s}", SR.Culture) ?? s.ToString();
        }

        private string GetPassportString(MinPassportsToIssueCreditInvoice s)
        {
            return SR.ResourceManager.GetString($"Settings_Credit_Passport_{s}", SR.Culture) ?? s.ToString();
        }

        private void AllowIssueCreditInvoices_Changed(object sender, EventArgs e)
        {
            _protection.Enabled = _allowIssueCreditInvoices.Value;
        }

        protected override async Task SubmitAction()
        {
            // With no changes nothing is sent, but the saved toast is still shown.
            if (OldValueTrackables.Any(x => x.HasChanged()))
            {
                var settings = new TalvoTorWebModelsSettingsCreditSettingsModel();
                // int.Parse throws on a null or non-numeric value, so the picker must hold one of
                // the numeric item values.
                settings.AllowedPassport = (TalvoTorWebModelsSettingsCreditSettingsModel.AllowedPassportEnum) int.Parse(_passport.Value);
                // When no purse is selected, or no NUMBER_0 purse exists, the settings are saved
                // without a purse.
                var purse = _purses.FirstOrDefault(x => x.PurseName == _purse.Value);
                if (purse != null)
                    settings.PurseId = purse.Id;
                settings.HideCreditStatus = _hideStatus.Value;
                // With the switch off, NUMBER_0 is sent whatever the status picker shows.
                if (!_allowIssueCreditInvoices.Value) settings.AllowedStatus = TalvoTorWebModelsSettingsCreditSettingsModel.AllowedStatusEnum.NUMBER_0;
                else settings.AllowedStatus = (TalvoTorWebModelsSettingsCreditSettingsModel.AllowedStatusEnum) int.Parse(_corrState.Value);
                await _user.Execute<ISettingsApi>(new SaveCreditSettingsRequest(settings)).ConfigureAwait(true);
                // The saved values become the new baseline, so a second submit without edits sends
                // nothing.
                SetOldValues();
            }
            Dialogs.Toast(SR.Settings_Permissions_Saved, 2000);
            EnableForm();
            _protection.Enabled = _allowIssueCreditInvoices.Value;
            CanBeSubmitted = false;
        }
    }
}
