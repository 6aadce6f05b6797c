/*
 * Links a list screen to a model resolved from the container at construction. `Initialize` starts
 * `BindModel` on a thread-pool task. Each `LoadData` marks the list as refreshing, loads the model
 * on another task and awaits both, then clears `IsRefreshing` on the main thread. `AddTiles` adds
 * an optional toolbar toggle between tile and list layouts, whose choice is saved in the client
 * settings.
 */
using System;
using System.Threading.Tasks;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Core.Dialogs;
using Xamarin.Forms;
using App.Core.Settings;
using Resx;
using App.Extensions;
using App.Utils.Diagnostics;
using Api.Core;

namespace TelleTix.ViewModels
{
    public abstract class ListViewModelBase<T, TModel> : ListViewModelBase<T> where TModel : Model
    {
        protected TModel Model { get; set; }

        protected ListViewModelBase(bool searchable, bool showGroupItem, bool addRefreshToolbarItem)
                                   : this(addRefreshToolbarItem, searchable)
        {
            ShowGroupItem = showGroupItem;
        }

        protected ListViewModelBase(bool addRefreshToolbarItem = true, bool searchVisible = false)
                                   : base(addRefreshToolbarItem, searchVisible)
        {
            Model = CreateModel();
        }

        static TModel CreateModel()
        {
            return Resolver.Resolve<TModel>();
        }

        protected virtual void SetupModel(){ }

        public override Task Initialize()
        {
            // `LoadData` awaits this task as well, so a load finishes only after the `BindModel`
            // subscriptions exist. `Initialize` must therefore run before `LoadData`.
            _asyncBind = Task.Run(() => BindModel());
            return base.Initialize();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            try
            {
                IsRefreshing = true;
                SetupModel();
                Timestamp.Get();
                var t1 = Task.Run(async () => { await Model.Load(mode). ConfigureAwait(false); });
                await Task.WhenAll(t1, _asyncBind).ConfigureAwait(false);
            }
            finally
            {
                // Cleared in `finally` on the main thread, so the refresh command becomes
                // available again even after a failed load.
                Device.BeginInvokeOnMainThread(() => 
                {
                    IsRefreshing = false;
                });
            }
        }

        Task _asyncBind;
        ICommonClientSettings _sett;
        ToolbarItem _toggleGroupToolbarItem;

        /// <summary>
        /// Starts from the saved `UseTiles` value. Tapping the item flips `TilesEnabled` and then
        /// calls `OnTilesToggled`, which saves the new value. The text and icon name the layout a
        /// tap switches to. The item is inserted first in the toolbar.
        /// </summary>
        protected void AddTiles()
        {
            _sett = Resolver.Resolve<ICommonClientSettings>();
            TilesEnabled = _sett.UseTiles;
            _toggleGroupToolbarItem = new ToolbarItem() 
            { 
                Command = new Command(() =>
                {
                    TilesEnabled = !TilesEnabled;
                    OnTilesToggled();
                })
            };
            this.MyWhenAnyPropertyChanged(nameof(TilesEnabled))
                .MyObserveOnDispatcher()
                .Subscribe(x =>
                {
                    _toggleGroupToolbarItem.Text = !x.TilesEnabled ? SR.List_TileView : SR.List_ListView;
                    _toggleGroupToolbarItem.IconImageSource =  !x.TilesEnabled ? "assets/all/toolbar/toolbar_list_tileview.png"
																			   : "assets/all/toolbar/toolbar_list_detailview.png";
                });
            InsertToolbarItem(0, _toggleGroupToolbarItem);
        }

        /// <summary>
        /// The base implementation saves the choice; an override that skips it stops the layout
        /// being remembered.
        /// </summary>
        protected virtual void OnTilesToggled()
        {
            _sett.UseTiles = TilesEnabled;
        }
    }
}
