using TelleTix.Extensions;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using Resx;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmDebt
{
    /// <summary>
    /// The loans taken on one credit line (with one correspondent, one side), the issued ones
    /// first; the toolbar also shows the completed ones.
    /// </summary>
    [RegisterViewAttribite(typeof(ListPage<TelleTixDatedListItemTemplateSelector>))]
    public class CreditLineLoans : ListViewModelBase<CreditListItem>
    {
        private readonly QuaritroUserModel _user;
        private readonly SourceList<CreditListItem> _items = new SourceList<CreditListItem>();
        private readonly ToolbarItem _toggle;
        private bool _activeOnly = true;

        public string Wmid { get; set; }
        public CreditOperationTypes Type { get; set; }

        public CreditLineLoans(QuaritroUserModel user) : base(true)
        {
            _user = user;
            Title = SR.WmDebt_CreditLineLoans_Title;
            _toggle = new ToolbarItem { Text = SR.WmDebt_CreditLineLoans_ShowCompleted, Command = new Command(async () =>
            {
                _activeOnly = !_activeOnly;
                _toggle.Text = _activeOnly ? SR.WmDebt_CreditLineLoans_ShowCompleted : SR.WmDebt_CreditLineLoans_ShowOnlyActive;
                await DoRefresh().ConfigureAwait(false);
            }) };
            AddToolbarItem(_toggle);
            SetSourceItems(_items.Connect());
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            try
            {
                var ds = _user.WmDebt.GetMyLoansWithCorrItem(Type, Wmid, _activeOnly);
                await ds.Load(mode).ConfigureAwait(true);
                _items.Update(ds.ToList().OrderByDescending(x => x.CreateDate).Select(x => new CreditListItem(x)).ToList());
            }
            finally
            {
                IsRefreshing = false;
            }
        }
    }

    /// <summary>
    /// A credit line with a correspondent: its details and the loans taken on it.
    /// </summary>
    [RegisterViewAttribite(typeof(RootPageBase))]
    public class CreditLineRoot : RootViewModelBase
    {
        public string Wmid { get; set; }
        public CreditOperationTypes Type { get; set; }

        public CreditLineRoot()
        {
            PopOnInitException = true;
        }

        protected override Task LoadData(ApiRequestMode mode)
        {
            Title = SR.WmDebt_CreditLine_RootTitle;
            Tabs.Clear();
            Tabs.AddRange(new[]
            {
                new TabModel(this, typeof(CreditLine), (t, p) =>
                {
                    var vm = (CreditLine)t;
                    vm.Wmid = Wmid;
                    vm.Type = Type;
                }, SR.WmDebt_CreditLine_Details_RootTitle),
                new TabModel(this, typeof(CreditLineLoans), (t, p) =>
                {
                    var vm = (CreditLineLoans)t;
                    vm.Icon = ImageHelper.Tabs.WmDebtClCurrentLoans;
                    vm.Wmid = Wmid;
                    vm.Type = Type;
                }, SR.WmDebt_CreditLineLoans_Title)
            }, true);
            return Task.CompletedTask;
        }
    }
}
