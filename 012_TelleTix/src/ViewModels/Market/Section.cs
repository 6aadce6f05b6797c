/*
 * Lists the goods in one market section with infinite scrolling. A caller sets Item, and
 * SetupModel passes its Id, a page size of 50 and the stored currency to the SectionModel.
 * BindModel then turns each row of the model's content into a ListItem, which opens GoodDetails
 * for its row. Reaching the last row asks the model for the next page. A toolbar sheet lets the
 * user pick a currency, stores it and refreshes the list.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using App.Core;
using App.Core.Model;
using Api.Core;
using DynamicData;
using DynamicData.Binding;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;
using App.Extensions;
using Resx;
using TelleTix.Extensions;
using TelleTix.Models.Market;
using IO.Swagger.Model;

namespace TelleTix.ViewModels.Market
{
    public class ListItem : DetailsListItemBase
    {
        public TalvoTorWebModelsMarketSectionRowModel Item { get; set; }

        public ListItem(TalvoTorWebModelsMarketSectionRowModel p)
        {
            Item = p;
            ImagePath = Item.ImageUrl;
            ImageCacheDuration = ForeverImageCacheDuration;
            Text = p.Name;
            // The details line is p.Price + p.Currency, with no separator between them.
            FormattedDetailsFunc = () => new FormattedString()
            {
                Spans =
                {
                    new Span() { Text = p.Price + p.Currency }
                }
            };
            DateText = p.SellerName;
        }

        protected override Task Navigate()
        {
            return Navigation.PushAsync<GoodDetails>((v, page) => {
                v.GoodId = Item.Id;
            });
        }
    }

    [RegisterViewAttribite(typeof(InfiniteScrollListPage<Views.Market.SectionTemplateSelector>))]
    public class Section : ListViewModelBase<ListItem, SectionModel>, IInfiniteScrollListViewModel
    {
        private readonly QuaritroUserModel _user;
        private readonly int _pageSize = 50;
        private TalvoTorWebModelsMarketSectionModel _item;
        private bool _isLoading;
        private readonly ToolbarItem _cti;

        public TalvoTorWebModelsMarketSectionModel Item
        {
            get => _item;
            set => SetProperty(ref _item, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public Command LoadMoreCommand { get; set; }        

        public Section(QuaritroUserModel user) : base(true, true)
        {
            _user = user;

            // Called with the item being shown. It loads the next page only when the model can
            // load more and that item is the last one in Items; with 50 items, for example, only
            // the item at index 49 triggers it.
            LoadMoreCommand = new ApiCallCommand(async (i) =>
            {
                if (!Model.CanLoadMore)
                {
                    return;
                }

                var item = i as ListItem;

                var lastIndex = Items.Count - 1;
                if (Items.Any() && Items.IndexOf(item) == lastIndex)
                {
                    await LoadMore().ConfigureAwait(false);
                }
            });

            _cti = new ToolbarItem()
            {
                Text = SR.Market_Index_Currency,
                IconImageSource = "assets/all/toolbar/toolbar_settings.png",
                Command = new Command(async () =>
                {
                    var currencies = Model.Currencies.Select(x => x.Name).ToArray();
                    // The chosen name is stored and the list is then refreshed with it; a cancel
                    // changes nothing.
                    var result = await Dialogs.ActionSheet(SR.Market_Index_Currency_AlertTitle, SR.Alert_Confirm_Cancel, currencies);
                    if (result == null || !currencies.Contains(result)) return;

                    _user.Market.SetSelectedCurrecy(result);
                    RefreshCommand?.Execute(null);
                })
            };

            SearchVisible = false;
        }

        /// <summary>
        /// _isLoading stops a second call while a page is still loading. It is set on the field, so
        /// no property notification fires. The finally block clears it and IsBusy even when
        /// Model.LoadMore throws.
        /// </summary>
        private async Task LoadMore()
        {
            if (_isLoading)
            {
                return;
            }

            try
            {
                _isLoading = true;
                IsBusy = true;
                // Model.LoadMore runs on a worker thread, and ConfigureAwait(true) brings the
                // finally block back to the calling context.
                await Task.Run(Model.LoadMore).ConfigureAwait(true);
            }
            finally
            {
                IsBusy = false;
                _isLoading = false;
            }
        }

        protected override void BindModel()
        {
            SetSourceItems(Model.Content.Connect().MyTransform(p => new ListItem(p), false));

            // The title follows Item's name on the dispatcher. Null or empty names are skipped, so
            // the existing title is kept.
            this.WhenValueChanged(x => x.Item)
                .Select(x => x?.Name)
                .Where(x => !string.IsNullOrEmpty(x))
                .MyObserveOnDispatcher()
                .MyBindTo(this, x => x.Title);

            base.BindModel();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode);

            // The currency button is inserted at the front of the toolbar only when the loaded
            // model offers currencies.
            if (Model.Currencies.Count > 0)
            {
                InsertToolbarItem(0, _cti);
            }
        }

        protected override void SetupModel()
        {
            Model.PageSize = _pageSize;
            // Item must be set before this runs, since its Id picks the section to load.
            Model.SectionId = Item.Id;
            Model.Currency = _user.Market.GetSelectedCurrecy();

            base.SetupModel();
        }
    }
}
