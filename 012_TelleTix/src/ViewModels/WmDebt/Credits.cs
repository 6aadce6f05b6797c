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
    /// The user's loans of one side (lent or borrowed), newest first; the toolbar switches
    /// between those still running and all of them.
    /// </summary>
    [RegisterViewAttribite(typeof(ListPage<TelleTixDatedListItemTemplateSelector>))]
    public class Credits : ListViewModelBase<CreditListItem>
    {
        private readonly QuaritroUserModel _user;
        private readonly SourceList<CreditListItem> _items = new SourceList<CreditListItem>();
        private readonly ToolbarItem _toggle;
        private bool _activeOnly = true;

        public CreditOperationTypes Type { get; set; }

        public Credits(QuaritroUserModel user) : base(true)
        {
            _user = user;
            Title = SR.WmDebt_Credits_Title;
            ListEmptyMessage = SR.Transactions_List_ListEmptyMessage;
            _toggle = new ToolbarItem { Text = SR.WmDebt_CreditLines_ShowClosed, Command = new Command(async () =>
            {
                _activeOnly = !_activeOnly;
                _toggle.Text = _activeOnly ? SR.WmDebt_CreditLines_ShowClosed : SR.WmDebt_CreditLines_ShowOnlyActive;
                await DoRefresh().ConfigureAwait(false);
            }) };
            AddToolbarItem(_toggle);
            SetSourceItems(_items.Connect());
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            try
            {
                var ds = _user.WmDebt.GetMyLoansItem(Type, _activeOnly);
                await ds.Load(mode).ConfigureAwait(true);
                _items.Update(ds.ToList().OrderByDescending(x => x.CreateDate).Select(x => new CreditListItem(x)).ToList());
            }
            finally
            {
                // The list starts as refreshing (ListViewModelBase), and Refresh runs only once a load clears it.
                IsRefreshing = false;
            }
        }
    }
}
