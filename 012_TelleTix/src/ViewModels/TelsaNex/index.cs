/*
 * Lists exchange pairs from the user's visible tools and lets the user filter them by currency.
 * BindModel builds two streams from the same source: tools filtered by the picked currency,
 * grouped into direction pairs and turned into sorted ListItem rows, and the set of currency names
 * that fills the picker. LoadData sets the first filter once the base load is done. A toolbar
 * button opens the user's own offers.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using App.Core.Model;
using Api.Core;
using TelleTix.Core.Model;
using System.Reactive.Linq;
using App.Core.Mvvm;
using DynamicData;
using DynamicData.Alias;
using DynamicData.Binding;
using System.Linq.Expressions;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Extensions;
using IO.Swagger.Model;
using DynamicData.Kernel;
using TelleTix.Extensions;
using Xamarin.Forms;
using TelleTix.Pages;

namespace TelleTix.ViewModels.TelsaNex
{
    [RegisterViewAttribite(typeof(Views.TelsaNex.Index))]
    public class Index : ListViewModelBase<ListItem, Models.DependeniesModel>
    {
        private readonly QuaritroUserModel _user;

        private readonly SourceList<PickerItem> _defaultItems;

        /// <summary>
        /// Picker value meaning no filter; the default picker item and the filter check must both
        /// use it.
        /// </summary>
        private const string All = "All";

        public string Currency { get; set; }

        public string BuyCurrency { get; set; }

        public string SellCurrency { get; set; }

        private ReadOnlyObservableCollection<PickerItem> _filterValues;
        public ReadOnlyObservableCollection<PickerItem> FilterValues
        {
            get => _filterValues;
            private set => SetProperty(ref _filterValues, value);
        }

        private PickerItem _filterValue;
        public PickerItem FilterValue
        {
            get => _filterValue;
            set => SetProperty(ref _filterValue, value);
        }

        public Index(QuaritroUserModel user) : base(true, false)
        {
            _user = user;

            Title = Resx.SR.TelsaNex_Index_Title;
            UseCached = true;

            // Registers the visible tools as a dependency of the list model.
            Model.AddDeps(_user.TelsaNex.VisibleTools);

            _defaultItems = new SourceList<PickerItem>();
            _defaultItems.Add(new PickerItem()
            {
                Text = Resx.SR.TelsaNex_Index_All,
                Value = All
            });

            AddToolbarItem(0, Resx.SR.TelsaNex_MyOffers_Title, "assets/all/toolbar/toolbar_history.png", new Command(async () =>
            {
                await Navigation.PushAsync<MyQueries>(false).ConfigureAwait(false);
            }));
        }

        private static string GetGroup(TalvoTorWebModelsTelsaNexExchangeTypeModel x)
        {
            // Gives both directions of a pair the same key by putting the type with the lower D
            // value first: In 5 with Out 3 gives "3type_5type", and In 3 with Out 5 gives the
            // same.
            return x.InPurseTypeD >= x.OutPurseTypeD ? $"{x.OutPurseType}_{x.InPurseType}" : $"{x.InPurseType}_{x.OutPurseType}";
        }

        protected override async System.Threading.Tasks.Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode).ConfigureAwait(false);

            // A new picker item fires the FilterValue change, which rebuilds the filter; without a
            // Currency it falls back to the "All" default item.
            FilterValue = new PickerItem { Value = Currency ?? _defaultItems.Items.First().Value };
        }

        protected override void BindModel()
        {
            // Each FilterValue change emits a new predicate: a null or "All" value passes every
            // tool, and any other value keeps tools whose in or out name matches it.
            var filter = this
                .WhenValueChanged(x => x.FilterValue)
                .Select(x => new Func<TalvoTorWebModelsTelsaNexExchangeTypeModel, bool>(p => x?.Value == null ||
                                                                                                  x.Value == All ||
                                                                                                  p.GetInName() == x.Value ||
                                                                                                  p.GetOutName() == x.Value));

            SetSourceItems(_user.TelsaNex.VisibleTools.Connect(this)
                                .Filter(filter)
                                .GroupOn(GetGroup)
                                .Filter(x =>
                                {
                                    // Only groups of exactly two records, one with rate type 1 and
                                    // one with rate type 0, go on; ListItem's constructor needs
                                    // one of each.
                                    if (x.List.Count == 2 && x.List.Items.Count(z => z.RateType == 1) == 1)
                                        return x.List.Items.Count(z => z.RateType == 0) == 1;

                                    return false;
                                })
                                .MyTransform(x => new ListItem(x, BuyCurrency, SellCurrency))
                                .Sort(SortExpressionComparer<ListItem>.Ascending(x => x.Item.InPurseTypeD)
                                                                      .ThenByAscending(x => x.Item.OutPurseTypeD)));

            // The picker options are every distinct in and out name, joined with the default "All"
            // item and sorted by value.
            _user.TelsaNex.VisibleTools.Connect(this)
                 .SelectMany(x => new[] { x.GetInName(), x.GetOutName() })
                 .Distinct()
                 .MyTransform(p => new PickerItem()
                 {
                     Text = p,
                     Value = p
                 })
                 .Or(_defaultItems.Connect())
                 .Sort(SortExpressionComparer<PickerItem>.Ascending(x => x.Value))
                 .MyObserveOnDispatcher()
                 .BindFast(out var filters, true, 25)
                 .Subscribe();

            FilterValues = filters;

            // The base class is called last, after the sources it depends on have been set.
            base.BindModel();
        }
    }
}
