using System.Threading.Tasks;
using Resx;
using TalvoTor.Api.Core.Telepay;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Telepay
{
    /// <summary>
    /// Providers of one or more categories; a row starts a payment to that provider.
    /// </summary>
    [RegisterViewAttribite(typeof(ListPage<Cells.TelleTixAvatarTwoRowTemplateSelector>))]
    public class Operators : OperatorsSearchBase
    {
        public Operators()
        {
            Title = SR.Pay_Index_Contractor;
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            // A single category names the page.
            if (Categories?.Count == 1)
                Title = Categories[0].Name;
            await base.LoadData(mode).ConfigureAwait(true);
        }

        protected override OperatorListItemBase CreateListItem(ShortContractor p) => new OperatorListItem(p);
    }

    public class OperatorListItem : OperatorListItemBase
    {
        public OperatorListItem(ShortContractor p) : base(p)
        {
        }

        protected override Task Navigate() =>
            Navigation.PushAsync<Pay>((vm, page) => vm.PayDataSource = new PayDataSource(Contractor.Id));
    }
}
