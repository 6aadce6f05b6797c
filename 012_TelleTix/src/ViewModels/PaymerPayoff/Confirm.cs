using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using App.Utils.Extensions;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.PaymerPayoff
{
    /// <summary>
    /// Confirms redeeming a check into a purse: shows the check, the purse and the amount, then
    /// completes once the confirmation passes; the purse's history opens afterwards.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : ConfirmableFormViewModel
    {
        private readonly QuaritroUserModel _user;
        private readonly OneRowTextDisplayField _number;
        private readonly OneRowTextDisplayField _purse;
        private readonly OneRowTextDisplayField _amount;
        private string _purseName;

        public Confirm(AppModel appModel, QuaritroUserModel user) : base(user.Confirmation, appModel)
        {
            _user = user;
            Title = SR.Paymer_Payoff_Confirm_Title;

            AddField(new SectionHeaderField { Label = SR.Transaction_Confirm_Details });
            _number = new OneRowTextDisplayField { Label = SR.Paymer_Payoff_Number };
            AddField(_number);
            _purse = new OneRowTextDisplayField { Label = SR.Paymer_Payoff_Purse };
            AddField(_purse);
            _amount = new OneRowTextDisplayField { Label = SR.Paymer_Payoff_Amount, TextColor = GuiHelper.Colors.PositiveAmountColor };
            AddField(_amount);

            AddField(Confirmation);
            MainActionVisible = false;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            Vc.StartVendorCheck(OperationId);
            var details = await _user.PaymerPayoff.GetDetails(OperationId).ConfigureAwait(true);
            _purseName = details.Purse;
            _number.Value = details.Number;
            _purse.Value = details.Purse;
            _amount.Value = $"{details.Amount.Format()} {details.Purse.GetCurrency()}";
            await StartConfirmation().ConfigureAwait(false);
        }

        public override async Task CompleteOperation()
        {
            await _user.PaymerPayoff.Complete(OperationId).ConfigureAwait(true);
            Dialogs.Toast(SR.Transaction_Create_Success, 2000);
            await Navigation.PushAsync<Purses.Details.DetailsHistoryViewModel>((vm, page) =>
                vm.DataSource = new Models.Purses.Details.PurseDataSource(_purseName), false).ConfigureAwait(true);
        }
    }
}
