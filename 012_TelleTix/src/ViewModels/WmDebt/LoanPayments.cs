/*
 * Lists the payments of a single loan. SetupModel copies Id into the model, then BindModel turns
 * the model's payment collection into rows.
 */
using System;
using System.Reactive.Linq;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Api;
using Resx;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Cells;


namespace TelleTix.ViewModels.WmDebt
{
    [RegisterViewAttribite(typeof(ListPage<TelleTixDatedListItemTemplateSelector>))]
    public class LoanPayments : ListViewModelBase<PaymentsListItem, LoanPaymentsModel>
    {
        public int Id { get; set; }
        public LoanPayments() : base(true, false)
        {
            Title = SR.WmDebt_LoanPayments_Title;
            UseCached = true;
        }
        protected override void SetupModel()
        {
            // Id must be assigned before setup runs. If it is left unset, the model receives the
            // default 0.
            Model.Id = Id;
        }
        protected override void BindModel()
        {
            // Each payment becomes a PaymentsListItem, and the rows are ordered ascending by
            // payment date, so earlier payments appear first.
            SetSourceItems(Model.Payments
               .Connect()
               .MyTransform((p) => new PaymentsListItem(p))
               .Sort(SortExpressionComparer<PaymentsListItem>.Ascending(x => x.Item.Date))
               );
            base.BindModel();
        }
    }
}
