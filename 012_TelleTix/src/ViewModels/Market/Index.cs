/*
 * Shows the market screen. By default the list holds the top sections. For a search of three or
 * more characters it holds the sections whose names match, followed by server search rows fetched
 * 40 per page. Further pages are appended when the last item appears. _results is the list's
 * source: DoSearch refills it and RequestSearch appends to it. _isLoading is shared by DoSearch
 * and LoadMore so that only one server request runs at a time. A toolbar item lets the user pick a
 * currency, which is stored in the user's market settings. A change of currency or of either
 * section list re-runs the search through the merged observable in BindModel. MarketIndexListItem
 * wraps a top section, section or search row and chooses the page it opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using App.Core;
using App.Utils.Extensions;
using Api.Core;
using DynamicData;
using DynamicData.Binding;
using Resx;
using TelleTix.Core;
using Xamarin.Forms;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Market
{
    [RegisterViewAttribite(typeof(Views.Market.Index))]
    public class Index : ListViewModelBase<Pay.PayListItem, Models.Market.IndexModel>,
        IInfiniteScrollListViewModel
    {
        public string SearchHint
        {
            get => _searchHint;
            set => SetProperty(ref _searchHint, value);
        }

        private string _searchHint;

        public string Currency
        {
            get => _currency;
            set => SetProperty(ref _currency, value);
        }

        private readonly int _pageSize = 40;
        /// <summary>
        /// The 1-based number of the last server page requested for the current search.
        /// </summary>
        private int _pageNumber = 1;
        private bool _isLoading;
        /// <summary>
        /// Set from the response's page count, and checked before any load-more request.
        /// </summary>
        private bool _canLoadMore = true;
        private readonly DynamicData.SourceList<Pay.PayListItem> _results = new DynamicData.SourceList<Pay.PayListItem>();
        private string _currency;
        private readonly Core.Model.QuaritroUserModel _user;
        private readonly Core.Settings.QuaritroClientSettings _sett;

        private IObservableList<MarketIndexListItem> _topSections;
        private IObservableList<MarketIndexListItem> _sections;

        private readonly ToolbarItem _cti;
        public Index(Core.Model.QuaritroUserModel user,Core.Settings.QuaritroClientSettings sett) : base(true, true)
        {
            UseCached = true;

            _user = user;
            _sett = sett;
            Title = SR.Market_Index_Title;
            SearchHint = SR.Market_Index_SearchHint;
            IsPullToRefreshEnabled = false;
            SearchPlaceholder = SR.List_Search;
            ListEmptyMessage = SR.Telepay_Index_NotFound;

            SearchCommand = new ApiCallCommand(this, async () => { await DoSearch().ConfigureAwait(false); });
            // Receives the item being shown and fetches only when that item is the last one in
            // Items. For example, with 40 items, the item at index 39 triggers a fetch.
            LoadMoreCommand = new ApiCallCommand(async (i) =>
            {
                if (!_canLoadMore)
                {
                    return;
                }

                var x = i as Pay.PayListItem;
                if (Items.Any() && Items.IndexOf(x) == Items.Count - 1)
                {
                    await LoadMore().ConfigureAwait(false);
                }
            });

            AddFabMenuItem(SR.Market_History_Title, ImageHelper.Actions.History,
                new Command(async () => { await Navigation.PushAsync<History>().ConfigureAwait(false); }));

            PopOnInitException = true;

            // Built once, and inserted into the toolbar by LoadData only when the model has
            // currencies.
            _cti = new ToolbarItem()
            {
                Text = SR.Market_Index_Currency,
                Command = new Command(async() =>
                {
                    var currencies = Model.Currencies.Select(x => x.Name).ToArray();
                    var selected = await Dialogs.ActionSheet(SR.Market_Index_Currency_AlertTitle, SR.Alert_Confirm_Cancel,
                        currencies);
                    // A cancel or an unknown choice leaves both the stored and the shown currency
                    // unchanged.
                    if (selected == null || !currencies.Contains(selected)) return;
                    _user.Market.SetSelectedCurrecy(selected);
                    // Changing Currency fires the WhenValueChanged stream in BindModel, which
                    // re-runs the search so rows are rebuilt with the new currency's price.
                    Currency = selected;
                })
            };
            _cti.IconImageSource = "assets/all/toolbar/toolbar_settings.png";
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // The currency is restored from the user's market settings before the base load runs.
            Currency = _user.Market.GetSelectedCurrecy();
            await base.LoadData(mode);

            if (Model.Currencies.Count > 0)
            {
                InsertToolbarItem(0, _cti);
            }
        }

        protected override void BindModel()
        {
            SetSourceItems(SubscribeList(_results.Connect(), out var searchResults));

            // Each top section becomes an item linked to the flat section with the same Id, and
            // these items are sorted by name. They form the default list.
            _topSections = Model.TopSections
                .Connect()
                .MyTransform(x => new MarketIndexListItem(Model.FlatSections.Items, Model.Sections, x))
                .Sort(SortExpressionComparer<MarketIndexListItem>.Ascending(x => x.TopSection.Name))
                .AsObservableList();

            // Flat sections become the items that local search matches against.
            _sections = Model.FlatSections.Connect().MyTransform(x => new MarketIndexListItem(Model.Sections, x)).AsObservableList();

            // Each stream is mapped to 1 and merged, so a currency change or any change in either
            // section list triggers the search command.
            SetSearchObservableCommand(
                Observable.Merge(
                    this.WhenValueChanged(x => x.Currency).Select(x => 1),
                    _topSections
                    .Connect()
                    .Select(x => 1),
                    _sections
                    .Connect()
                    .Select(x => 1)
                    ));

            base.BindModel();
        }

        private async Task DoSearch()
        {
            // Input shorter than three characters after trimming gives null, so the default list
            // is shown and no server request is made.
            var s = GetSearchValue();

            // Local items go into the list first, and server rows from RequestSearch are appended
            // after them.
            _results.Update(GetItems(s));

            // The _isLoading guard is shared with LoadMore, so a search that starts while a
            // page is loading is skipped. The local matches from above still stay in the
            // list.
            if (!string.IsNullOrEmpty(s) && !_isLoading)
            {
                try
                {
                    _isLoading = true;

                    IsBusy = true;
                    // A new search always starts again from page 1.
                    _pageNumber = 1;

                    await RequestSearch(s).ConfigureAwait(false);
                }
                finally
                {
                    IsBusy = false;
                    _isLoading = false;
                }
            }

            // Set on the main thread, from the final count in _results.
            Device.BeginInvokeOnMainThread(() => { IsListEmpty = _results.Count == 0; });
        }

        private async Task RequestSearch(string sv)
        {
            // The query is sent in lower case, and the page number comes from _pageNumber.
            var r = await _user.Execute(new TalvoTor.Api.Requests.Market.SearchRequest(_pageNumber, _pageSize, sv.ToLowerInvariant())).ConfigureAwait(true);

            // If the search text changed while the request was pending, the rows are dropped. The
            // match ignores case, so "SHOES" and "shoes" count as the same search.
            if (!string.Equals(GetSearchValue(), sv, StringComparison.OrdinalIgnoreCase)) return;

            _results.AddRange(r.Rows.Select(x => new MarketIndexListItem(x, Currency)));

            // For example, with Pages = 3, page 2 allows another load and page 3 stops further
            // loads.
            _canLoadMore = r.Pages > _pageNumber;
        }

        private List<Pay.PayListItem> GetDefaultItems()
        {
            // Returns a new list holding the current top-section items.
            return new List<Pay.PayListItem>(_topSections.Items);
        }

        private List<Pay.PayListItem> GetItems(string search = null)
        {
            if (string.IsNullOrWhiteSpace(search))
            {
                return GetDefaultItems();
            }

            var items = new List<Pay.PayListItem>();

            // Only flat-section items are filtered here; top sections are not part of a search
            // result.
            items.AddRange(_sections.Items.Where(x => x.IsMatch(search)).ToList());

            return items;
        }

        private void AddItem(string sv, Pay.PayListItem item, bool first = false)
        {
            if (SearchValue.Equals(sv, StringComparison.OrdinalIgnoreCase))
            {
                if (first)
                {
                    _results.Insert(0, item);
                }
                else
                {
                    _results.Add(item);
                }
            }
        }

        private async Task LoadMore()
        {
            // Returns at once while a search or another load is running.
            if (_isLoading) return;
            try
            {
                _isLoading = true;

                IsBusy = true;

                var s = GetSearchValue();
                if (!string.IsNullOrEmpty(s))
                {
                    // The page is advanced before the request, because RequestSearch reads
                    // _pageNumber.
                    _pageNumber++;
                    await RequestSearch(s).ConfigureAwait(true);
                }
            }
            finally
            {
                IsBusy = false;
                _isLoading = false;
            }
        }

        public Command LoadMoreCommand { get; set; }

        private string GetSearchValue()
        {
            var s = SearchValueNormalized?.Trim();
            // Example: " ab " trims to "ab", two characters, and gives null, while "abc" is
            // returned as is.
            if (string.IsNullOrEmpty(s) || s.Length <= 2) return null;

            return s;
        }
    }

    public partial class MarketIndexListItem : Pay.PayListItem
    {
        public IO.Swagger.Model.TalvoTorWebModelsMarketTopSectionModel TopSection { get; set; }
        public IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel Section { get; set; }
        public IO.Swagger.Model.TalvoTorWebModelsMarketSearchRowModel SearchRow { get; set; }
        /// <summary>
        /// A section with folders or subsections opens a MethodsActions list; any other section
        /// opens the Section page, and a search row opens GoodDetails by Id. An item with none of
        /// these does nothing.
        /// </summary>
        protected override Task Navigate()
        {
            if (Section != null)
            {
                if (Section.Folders?.Any() == true || Section.Sections?.Any() == true)
                {
                    var section = Section;

                    var folders = section.Folders?.Select(f => ToActionItem(f)) ?? new List<DetailsListItemBase>();
                    var sections = section.Sections?.Select(s => ToActionItem(s)) ?? new List<DetailsListItemBase>();

                    return Navigation.PushAsync<MethodsActions>((t, p) =>
                    {
                        t.Title = section.Name;
                        t.InitialItems.AddRange(folders.Union(sections));
                    }, false);
                }

                return Navigation.PushAsync<Section>((v, page) =>
                {
                    v.Item = Section;
                }, false);
            }

            if (SearchRow != null)
            {
                return Navigation.PushAsync<GoodDetails>((v, page) =>
                {
                    v.GoodId = SearchRow.Id;
                }, false);
            }

            return Task.CompletedTask;
        }

        public MarketIndexListItem(string title, string details = null, string image = null)
        {
            Text = title;
            // Details is assigned only for non-empty text, so an empty value leaves the base
            // default in place.
            if (!string.IsNullOrEmpty(details))
            {
                Details = details;
            }
            ImagePath = image;
        }

        public MarketIndexListItem(IO.Swagger.Model.TalvoTorWebModelsMarketSearchRowModel x, string currency) :
            this(x.Name)
        {
            SearchRow = x;
            ImagePath = x.Image;
            // Details are computed when requested, using the currency captured here, so a later
            // currency change needs new items.
            FormattedDetailsFunc = () =>
            {
                return GetPriceDetails(x, currency);
            };
            DateText = x.SellerName;
        }

        /// <summary>
        /// The found good's price in the selected currency; empty when it has no price in it.
        /// </summary>
        private static FormattedString GetPriceDetails(IO.Swagger.Model.TalvoTorWebModelsMarketSearchRowModel x, string currency)
        {
            // Takes the first price whose currency matches regardless of case.
            var price = x.Prices?.FirstOrDefault(p => string.Equals(p.Currency, currency, StringComparison.OrdinalIgnoreCase));
            return new FormattedString { Spans = { new Span { Text = price == null ? string.Empty : price.Price.FormatDecimal() + " " + price.Currency } } };
        }

        public MarketIndexListItem(IEnumerable<IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel> flat, List<IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel> catalog, IO.Swagger.Model.TalvoTorWebModelsMarketTopSectionModel x)
        {
            TopSection = x;
            // A top section with no flat section of the same Id gets no icon or details, and
            // Navigate then does nothing for it.
            Section = flat.FirstOrDefault(c => c.Id == x.Id);

            Text = x.Name;

            if (Section != null)
            {
                ImagePath = Section.GetIcon();
                Details = x.GetTopSectionName(catalog.ToList()); ;
            }
        }

        public MarketIndexListItem(List<IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel> catalog, IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel x)
        {
            var topsection = x.GetTopSectionName(catalog.ToList());

            Text = x.Name;
            Section = x;
            ImagePath = x.GetIcon();
            Details = topsection;

            // Sets the searchable text to the upper-cased section name.
            _searchables = new[] { x.Name.ToUpperInvariant() };
        }

        /// <summary>
        /// Converts a section recursively. A section with children becomes a MethodsActions link
        /// listing them, and one without children becomes a Section page link; both show the
        /// section's goods count.
        /// </summary>
        private static DetailsListItemBase ToActionItem(IO.Swagger.Model.TalvoTorWebModelsMarketSectionModel x)
        {
            var folders = x.Folders?.Select(f => ToActionItem(f)) ?? new List<DetailsListItemBase>();
            var sections = x.Sections?.Select(s => ToActionItem(s)) ?? new List<DetailsListItemBase>();
            // Union drops any item equal to an earlier one.
            var subitems = folders.Union(sections).ToList();

            DetailsListItemBase item;

            if (subitems.Count > 0)
            {
                item = new ActionListItem<MethodsActions>(text: x.Name, link: (t, p) =>
                  {
                      t.Title = x.Name;
                      t.InitialItems.AddRange(subitems);
                  });
            }
            else
            {
                item = new ActionListItem<Section>(text: x.Name, link: (v, page) =>
                  {
                      v.Title = x.Name;
                      v.Item = x;
                  });
            }

            item.ImagePath = x.GetIcon();
            item.Details = x.Count.GetCountText(SR.Market_Index_Good, SR.Market_Index_2Goods, SR.Market_Index_Goods) ?? "";

            return item;
        }

        public override bool Equals(object obj)
        {
            var to = obj as MarketIndexListItem;
            return to != null && Equals(to);
        }

        /// <summary>
        /// Besides base equality, the fields are compared in order: TopSection, then Section, then
        /// SearchRow. The first pair present on both items decides by Id and Name, and if no pair
        /// is present the items are unequal.
        /// </summary>
        private bool Equals(MarketIndexListItem to)
        {
            if(!base.Equals(to))
            {
                return false;
            }

            if(TopSection != null && to.TopSection != null)
            {
                return TopSection.Id == to.TopSection.Id && TopSection.Name == to.TopSection.Name;
            }

            if(Section != null && to.Section != null)
            {
                return Section.Id == to.Section.Id && Section.Name == to.Section.Name;
            }

            if(SearchRow != null && to.SearchRow != null)
            {
                return SearchRow.Id == to.SearchRow.Id && SearchRow.Name == to.SearchRow.Name;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps equal items hashing equally and leaves hash-based collections
            // to tell items apart through Equals.
            return 0;
        }
    }
}
