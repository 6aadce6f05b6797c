using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Market
{
    /// <summary>
    /// Confirms buying a good: the item, how many, and where the purchase is sent; once paid the
    /// purchase opens with its content.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : ConfirmableFormViewModel
    {
        private readonly QuaritroUserModel _user;
        private readonly OneRowTextDisplayField _good;
        private readonly OneRowTextDisplayField _count;
        private readonly OneRowTextDisplayField _email;

        public TalvoTorWebModelsMarketGoodModel Item { get; set; }
        public List<TalvoTorWebModelsMarketPurchaseOptionValueModel> Options { get; set; }
        public decimal UnitCount { get; set; }
        public TalvoTorWebModelsMarketInitiateResult PurchaseInitResult { get; set; }

        public Confirm(AppModel appModel, QuaritroUserModel user) : base(user.Confirmation, appModel)
        {
            _user = user;
            Title = SR.Transaction_Confirm_Title;

            AddField(new SectionHeaderField { Label = SR.Market_Confirm_Details });
            _good = new OneRowTextDisplayField { Label = SR.Market_Confirm_Good };
            AddField(_good);
            _count = new OneRowTextDisplayField { Label = SR.Indx_CreateOffer_Count, Visible = false };
            AddField(_count);
            _email = new OneRowTextDisplayField { Label = SR.Market_Confirm_Email };
            AddField(_email);

            AddField(Confirmation);
            MainActionVisible = false;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            Vc.StartVendorCheck(OperationId);
            _good.Value = PurchaseInitResult?.Name ?? Item?.Name;
            _count.Value = UnitCount.Format();
            _count.Visible = UnitCount > 0;
            _email.Value = PurchaseInitResult?.Email;
            await StartConfirmation().ConfigureAwait(false);
        }

        public override async Task CompleteOperation()
        {
            var res = await _user.Market.Complete(OperationId).ConfigureAwait(true);
            Dialogs.Toast(SR.Transaction_Create_Success, 2000);
            await Navigation.PushAsync<PurchaseDetails>((vm, page) => vm.HistoryItemId = res.HistoryItemId, false).ConfigureAwait(true);
        }
    }
}
