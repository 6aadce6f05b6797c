using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Contacts;
using App.Core.Exceptions;
using App.Core.Extensions;
using App.Core.Popup;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using Xamarin.Forms;
using static Xamarin.Essentials.Permissions;

namespace TelleTix.ViewModels.WmToPhone
{
    /// <summary>
    /// The purse a transfer to a phone starts from (a purse's server menu item).
    /// </summary>
    public class WmToPhoneDataSource
    {
        public WmToPhoneDataSource(string purse)
        {
            Purse = purse;
        }

        public string Purse { get; set; }
    }

    /// <summary>
    /// Sends money from a purse to a phone number, within the limits the server sets for the
    /// purse's currency; Confirm shows who receives it.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly IContactService _contacts;
        private readonly IPermissions _permissions;
        private readonly PickerField _fromPurse;
        private readonly HintedInputField _phone;
        private readonly HintedMaxAmountField _amount;
        private readonly DecimalValidator _amountValidator;
        private readonly InputField _comment;
        private List<PursePickerItem> _purses;
        private List<TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel> _limits;

        public WmToPhoneDataSource DataSource { get; set; }

        public Index(QuaritroUserModel user, IContactService contacts, IPermissions permissions)
        {
            _user = user;
            _contacts = contacts;
            _permissions = permissions;
            UseCached = true;
            Title = SR.WmToPhone_Create_Title;

            _fromPurse = new PickerField { Label = SR.Transaction_Create_FromPurse, Title = SR.Transaction_Create_FromPurse_Selector_Title };
            _fromPurse.SetValidator(new Core.Validation.PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            _fromPurse.Changed += (s, e) => UpdateLimits();
            AddField(_fromPurse);

            _phone = new HintedInputField
            {
                Label = SR.WmToPhone_Create_To,
                Placeholder = SR.WmToPhone_Create_To_Placeholder,
                KeyboardType = Keyboard.Telephone,
                MaxLength = 20,
                ButtonText = SR.WmToPhone_Create_To_SelectorTitle,
                ButtonAction = new Action(async () => await PickContact().ConfigureAwait(false))
            };
            _phone.SetValidator(new PhoneNumberValidator(true, SR.Validation_IncorrectValue));
            AddField(_phone);

            _amount = new HintedMaxAmountField { Label = SR.Transaction_Create_Amount };
            _amountValidator = new DecimalValidator(SR.Validation_IncorrectValue, 0.01M);
            _amount.SetValidator(_amountValidator);
            AddField(_amount);

            _comment = new InputField { Label = SR.Transaction_Create_Comment, Placeholder = SR.Transaction_Create_Comment_Placeholder };
            _comment.SetValidator(new StringValidator(SR.Validation_Notes_TooLong, 0, 255, true));
            AddField(_comment);

            SubmitButtonText = SR.Transaction_Create_Send;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var limitsTask = _user.WmToPhone.GetLimits();
            await Task.WhenAll(limitsTask, _user.Purses.WmPurses.Load(mode)).ConfigureAwait(true);
            _limits = limitsTask.Result ?? new List<TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel>();

            // Only purses of a currency the service takes, and with money, can send.
            _purses = _user.Purses.WmPurses
                .Where(x => x.Amount > 0 && _limits.Any(l => l.Type == x.Currency))
                .Select(x => new PursePickerItem(x))
                .OrderByDescending(x => x.Amount)
                .ToList();
            if (_purses.Count == 0)
                throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);

            _fromPurse.Values = new ObservableCollection<PickerItem>(_purses);
            if (!DataInitiated)
                _fromPurse.Value = (_purses.FirstOrDefault(x => x.PurseName == DataSource?.Purse) ?? _purses[0]).Value;

            UpdateLimits();
            EnableForm();
        }

        private TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel SelectedLimit()
        {
            var purse = _purses?.FirstOrDefault(x => x.Value == _fromPurse.Value);
            return purse == null ? null : _limits.FirstOrDefault(x => x.Type == purse.Currency);
        }

        private void UpdateLimits()
        {
            var purse = _purses?.FirstOrDefault(x => x.Value == _fromPurse.Value);
            var limit = SelectedLimit();
            if (purse == null || limit == null)
                return;

            var max = limit.Max > 0 ? Math.Min(limit.Max, purse.MaxSendAmount) : purse.MaxSendAmount;
            _amountValidator.Min = limit.Min > 0 ? limit.Min : 0.01M;
            _amountValidator.Max = max;
            _amount.MaxAmount = max;
            _amount.Hint = $"{SR.WmToPhone_Create_MinAmountForThisCurrencyIs} {limit.Min.Format()} {purse.Currency}";
        }

        private async Task PickContact()
        {
            if (!await _permissions.CheckPermissions(new ContactsRead(), SR.WmToPhone_Index_ContactsPermissionReason).ConfigureAwait(true))
                return;

            var items = await _contacts.GetPickerItems(v => _phone.Value = v).ConfigureAwait(true);
            await Resolver.Resolve<IPopupDialogs>()
                .Picker(new PickerSettings { SearchVisible = true, Title = SR.WmToPhone_Create_To_SelectorTitle, Items = items })
                .ConfigureAwait(false);
        }

        protected override async Task SubmitAction()
        {
            var purse = _purses.First(x => x.Value == _fromPurse.Value);
            var model = new TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel
            {
                FromPurse = purse.PurseName,
                ToPhone = _phone.Value.CleanPhoneNumber(),
                Amount = StringParser.ParseDecimal(_amount.Value),
                Notes = _comment.Value,
                SecurityData = GetSecurityData()
            };

            var res = await _user.WmToPhone.Initiate(model).ConfigureAwait(true);

            await Navigation.PushAsync<Confirm>((vm, page) =>
            {
                vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                vm.OperationId = res.OperationId;
                vm.PushRegIdSent = !string.IsNullOrEmpty(model.SecurityData?.PushRegId);
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
            }, false).ConfigureAwait(true);
            EnableForm();
        }
    }
}
