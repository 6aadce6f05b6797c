using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Utils.Extensions;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;

namespace TelleTix.ViewModels.Market
{
    /// <summary>
    /// A bought good: what, when, for how much, its state and what was delivered (text, a file
    /// or a link).
    /// </summary>
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class PurchaseDetails : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;

        public int HistoryItemId { get; set; }

        public PurchaseDetails(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Market_PurchaseDetails_Title;
            UseCached = true;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var ds = _user.Market.GetPurchase(HistoryItemId);
            await ds.Load(mode).ConfigureAwait(true);
            var p = ds.Data ?? throw new ViewModelInitException(SR.ViewModelInitException_DefaultMessage);

            Fields.Clear();
            Fields.Add(new DetailsField(SR.Market_Confirm_Good, p.GoodName));
            Fields.Add(new DetailsField(SR.Market_PurchaseDetails_Id, p.Id.ToString()));
            Fields.Add(new DetailsField(SR.Market_PurchaseDetails_Date, p.Created.FormatLocal()));
            Fields.Add(new DetailsField(SR.Transaction_Create_Amount, $"{p.Price.Format()} {p.FromPurse.GetCurrency()}"));
            Fields.Add(new DetailsField(SR.Market_PurchaseDetails_State, p.StateDescription));
            AddFieldIfNotEmpty(SR.Market_PurchaseDetails_Content, p.Text, true);
            if (!string.IsNullOrEmpty(p.Url?.Url))
                Fields.Add(new UriDetailsField(SR.Market_PurchaseDetails_Url, p.Url.Url, p.Url.Label ?? SR.Market_PurchaseDetails_Url_Open, false, false));
            if (!string.IsNullOrEmpty(p.File?.Link))
            {
                Fields.Add(new UriDetailsField(SR.Market_PurchaseDetails_File, p.File.Link, p.File.Name ?? SR.Market_PurchaseDetails_File, false, false));
                Fields.Add(new DetailsField(SR.Market_PurchaseDetails_FileSize, p.File.Size.ToString()));
            }
        }
    }
}
