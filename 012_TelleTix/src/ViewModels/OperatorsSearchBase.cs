using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.Telepay;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models;

namespace TelleTix.ViewModels
{
    /// <summary>
    /// Searchable list of the enabled providers of the given categories, the most used first.
    /// Subclasses decide what a row opens.
    /// </summary>
    public abstract class OperatorsSearchBase : ListViewModelBase<OperatorListItemBase, DependeniesModel>
    {
        private readonly QuaritroUserModel _user;
        private readonly SourceList<OperatorListItemBase> _results = new SourceList<OperatorListItemBase>();
        private List<OperatorListItemBase> _all = new List<OperatorListItemBase>();

        public List<TalvoTorWebModelsTelepayCategory> Categories { get; set; }

        protected OperatorsSearchBase() : base(true, true)
        {
            _user = Resolver.Resolve<QuaritroUserModel>();
            UseCached = true;
            SearchPlaceholder = SR.List_Search;
            ListEmptyMessage = SR.Telepay_Index_NotFound;
            SearchCommand = new Xamarin.Forms.Command(Filter);
            Model.AddDeps(_user.Telepay.EnabledShortContractors);
        }

        protected abstract OperatorListItemBase CreateListItem(ShortContractor p);

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(true);

            var ids = Categories?.Select(x => x.Id).ToList();
            _all = _user.Telepay.EnabledShortContractors.Items
                .Where(x => ids == null || x.Categories?.Any(ids.Contains) == true)
                .OrderByDescending(x => x.Rank)
                .Select(CreateListItem)
                .ToList();
            Xamarin.Forms.Device.BeginInvokeOnMainThread(Filter);
        }

        private void Filter()
        {
            var sv = SearchValueNormalized;
            _results.Update(string.IsNullOrWhiteSpace(sv) ? _all : _all.Where(x => x.IsMatch(sv)).ToList());
        }

        protected override void BindModel()
        {
            SetSourceItems(_results.Connect());
            base.BindModel();
        }
    }

    /// <summary>
    /// A provider row, found by its name, service name and other names.
    /// </summary>
    public abstract class OperatorListItemBase : Pay.PayListItem
    {
        public ShortContractor Contractor { get; }

        protected OperatorListItemBase(ShortContractor p)
        {
            Contractor = p;
            Text = p.Name;
            Details = p.ServiceName;
            ImagePath = p.GetIcon();
            _searchables = new[] { p.Name, p.ServiceName }.Concat(p.Names ?? new List<string>())
                .Where(x => !string.IsNullOrEmpty(x))
                .Select(x => x.ToUpperInvariant())
                .ToArray();
        }
    }
}
