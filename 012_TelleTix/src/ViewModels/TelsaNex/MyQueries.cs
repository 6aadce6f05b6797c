/*
 * Shows the signed-in user's own exchange queries as a list and filters it by purse type and by
 * whether only active queries should be shown. The constructor sets up a fixed "All" filter entry
 * and the floating menu. BindModel turns the model's query and tool lists into list items and
 * picker entries. It then sends every change of the two filter properties back into the model and
 * refreshes the list. LoadData selects the "All" entry once, after the first load, which starts
 * the first filtered refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using App.Extensions;
using App.Utils.Extensions;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models.TelsaNex;
using TelleTix.Pages;
using TelleTix.ViewModels.TelsaNex.BuyCounter;
using TelleTix.ViewModels.TelsaNex.ChangeRate;
using TelleTix.ViewModels.TelsaNex.Split;
using TelleTix.Views.TelsaNex;
using Xamarin.Forms;
using FileImageSource = Xamarin.Forms.FileImageSource;

namespace TelleTix.ViewModels.TelsaNex
{

    [RegisterViewAttribite(typeof(TelleTix.Views.TelsaNex.MyQueries))]
    public class MyQueries : ListViewModelBase<MyQueriesListItem, MyQueriesModel>
    {
        /// <summary>
        /// Passed to each list item so its delete action can call the API for this user.
        /// </summary>
        readonly QuaritroUserModel _user;

        /// <summary>
        /// Picker entries built in BindModel; null until BindModel has run.
        /// </summary>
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

        /// <summary>
        /// False shows queries of every state. Toggled by the floating menu item and copied to
        /// Model.OnlyActive.
        /// </summary>
        private bool onlyActive = false;
        public bool OnlyActive
        {
            get => onlyActive;
            set => SetProperty(ref onlyActive, value);
        }

        /// <summary>
        /// Holds only the "All" entry. It is merged with the tool-derived entries so the picker
        /// always offers a way to clear the purse filter.
        /// </summary>
        readonly SourceList<PickerItem> _defaultItems;
        /// <summary>
        /// Kept as a field so BindModel can later rebind its icon and detail text to OnlyActive.
        /// </summary>
        readonly FabMenuItem _toggleEmptyToolbarItem;
        /// <summary>
        /// Filter value that means no purse filter. It is turned into a null Model.PurseFilter.
        /// </summary>
        const string All = "All";

        public MyQueries(QuaritroUserModel user) : base(true, false)
        {
            _user = user;

            this.Title = Resx.SR.TelsaNex_MyOffers_Title;

            UpdateType = 601;

            _defaultItems = new SourceList<PickerItem>();
            _defaultItems.Add(new PickerItem { Text = Resx.SR.TelsaNex_Index_All, Value = All });
            this.AddFabMenuItem(Resx.SR.TelsaNex_MyOffers_MyCounterQueries, Actions.Menu, new Xamarin.Forms.Command(async () => await this.Navigation.PushAsync<MyCounterQueries>(false).ConfigureAwait(false)));

            // The icon starts from the current OnlyActive value because the reactive bindings that
            // update it only exist once BindModel has run.
            _toggleEmptyToolbarItem = new FabMenuItem()
            {
                ImageName = GetIcon(this.OnlyActive),
                Command = new Xamarin.Forms.Command(() => OnlyActive = !OnlyActive)
            };
            this.AddFabMenuItem(_toggleEmptyToolbarItem);
        }



        /// <summary>
        /// Makes sure the default filter is applied only after the first load and not again on
        /// later refreshes.
        /// </summary>
        bool _isInitRequest = true;
        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            await base.LoadData(mode);

            if (_isInitRequest)
            {
                _isInitRequest = false;
                // Setting the filter here feeds the FilterValue/OnlyActive subscription in
                // BindModel, which writes the model filters and runs RefreshCommand.
                this.FilterValue = _defaultItems.Items.First();
            }
        }

        protected override void BindModel()
        {
            // Each query is matched to its tool by tool Id equal to the query's Type. When nothing
            // matches, the item gets a null Tool. Items are ordered with the newest Created first.
            this.SetSourceItems(this.Model.Queries
                .Connect()
                .Transform(p => new MyQueriesListItem(p, this.Model.Tools.Items.FirstOrDefault(x => x.Id == p.Type), _user, RefreshCommand))
                .Sort(SortExpressionComparer<MyQueriesListItem>.Descending(x => x.Item.Created)));

            // Tools map to one entry per distinct purse-type value, joined with the "All" entry
            // and sorted by Text. So "All" falls into alphabetical place rather than first.
            this.Model.Tools
                .Connect()
                .MyTransform(p => new PickerItem
                {
                    Text = p.GetInName(),
                    Value = p.InPurseTypeD.ToString()
                })
                .Distinct()
                .Or(_defaultItems.Connect())
                .Sort(SortExpressionComparer<PickerItem>.Ascending(x => x.Text))
                .MyObserveOnDispatcher()
                .BindFast(out var filterValues)
                .Subscribe();

            this.FilterValues = filterValues;

            // When OnlyActive is true the item shows the show_empty icon and "show completed"
            // text. Otherwise it shows hide_empty and "show only active". The text names what the
            // next tap will do.
            this.WhenValueChanged(x => x.OnlyActive).Select(GetIcon).MyObserveOnDispatcher().MyBindTo(_toggleEmptyToolbarItem, x => x.ImageName);
            this.WhenValueChanged(x => x.OnlyActive).Select(x => x ? Resx.SR.TelsaNex_MyOffers_ShowCompleted : Resx.SR.TelsaNex_MyOffers_ShowOnlyActive).MyObserveOnDispatcher().MyBindTo(_toggleEmptyToolbarItem, x => x.Detail);

            this.MyWhenValueChanged(x => x.FilterValue, x => x.OnlyActive)
                .MyObserveOnDispatcher()
                .Subscribe(x =>
                {
                    var val = x.Item1?.Value;
                    // A null FilterValue also yields a null PurseFilter, because null is not equal
                    // to All.
                    this.Model.PurseFilter = (val == All) ? null : val;
                    this.Model.OnlyActive = x.Item2;
                    this.RefreshCommand.Execute(null);
                });
            // The base call comes after the bindings above are set up.
            base.BindModel();
        }

        static FileImageSource GetIcon(bool hideEmpty)
        {
            return hideEmpty ? (FileImageSource)"assets/all/toolbar/show_empty.png" : (FileImageSource)"assets/all/toolbar/hide_empty.png";
        }
    }

}
