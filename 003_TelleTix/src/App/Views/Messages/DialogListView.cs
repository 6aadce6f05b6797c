/*
 * Shows a message list bound to a dialog view model's Items, LoadHistoryCommand and IsListEmpty.
 * Rows appearing and disappearing move a First, Middle or Last position marker. Unless the
 * position is Last, a row among the first ten appearing starts a single history load, guarded by a
 * lock-protected flag. Only VmOnHistoryLoaded clears that flag, and it first scrolls back to the
 * row that started the load. It runs when Items is replaced, when rows are inserted at index 0, or
 * on a reset. Other inserts scroll to the last row, and Scroll keeps calls to ScrollTo at least
 * 150 ms apart on the main thread.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Utils.Extensions;
using App.ViewModels;
using DynamicData.Binding;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;
using TelleTix.Models;
using TelleTix.Views.Messages;
using Xamarin.Forms;

namespace App.Views.Messages;

public class DialogListView : ListView
{
    /// <inheritdoc />
    public DialogListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
    {
    }
}

public class DialogListView<T, TModel> : DialogListView, IDisposable
    where T : DialogMessage
    where TModel : Model
{
    public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(DialogListView<T, TModel>), defaultBindingMode: BindingMode.OneWay);
    public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }

    /// <summary>
    /// Guards _isHistoryLoading and _currentLastItem, which OnItemAppearing sets and
    /// VmOnHistoryLoaded reads and clears, possibly off the UI thread.
    /// </summary>
    private readonly object _loadingSyncRoot = new();
    private object _currentLastItem;
    private bool _isHistoryLoading;

    /// <summary>
    /// MinValue makes the first Scroll call skip the wait loop, since the elapsed time is far above
    /// 150 ms.
    /// </summary>
    private DateTime _lastScrollRequest = DateTime.MinValue;
    private readonly TimeSpan _scrollPeriod = TimeSpan.FromMilliseconds(150);

    private TelleTix.Views.Messages.ViewPosition _viewPosition;
    private DialogViewModelBase<T, TModel> ViewModel => BindingContext as DialogViewModelBase<T, TModel>;

    private static ListViewCachingStrategy ListViewRecycle => ListViewCachingStrategy.RetainElement;

    public DialogListView(DataTemplate dts) : base(ListViewRecycle)
    {
        // Clearing the selection right away leaves no row selected, so the same row can raise
        // ItemSelected again.
        ItemSelected += (sender, e) => ((ListView)sender).SelectedItem = null;

        IsPullToRefreshEnabled = false;
        SeparatorVisibility = SeparatorVisibility.None;
        BackgroundColor = Color.Transparent;
        HasUnevenRows = true;

        ItemTemplate = dts;

        this.SetBinding(LoadMoreCommandProperty, nameof(ViewModel.LoadHistoryCommand));
        this.SetBinding(ItemsSourceProperty, nameof(ViewModel.Items));
        this.SetBinding(IsVisibleProperty, nameof(ViewModel.IsListEmpty), converter: InstancedValueConverter<NotConverter>.Instance);

        ItemAppearing += OnItemAppearing;
        ItemDisappearing += OnItemDisappearing;

    }

    private void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        if (e.Item is not T message)
        {
            return;
        }

        var items = ViewModel?.Items;
        if (items is null)
        {
            return;
        }

        var count = items.Count;
        var itemIndex = e.ItemIndex;

        var oldPosition = _viewPosition;

        // Reaching row 0 from Middle only marks the top, and this appearance starts no load; later
        // appearances near the top can.
        if (oldPosition == ViewPosition.Middle && e.ItemIndex == 0)
        {
            _viewPosition = ViewPosition.First;
            return;
        }

        if (oldPosition == ViewPosition.Middle && itemIndex == count - 1)
        {
            _viewPosition = ViewPosition.Last;
            return;
        }

        // Example: at First, row 4 appearing gives 4 < 10, so a load starts unless one is already
        // running; at Last, no load starts whatever the index.
        const int endOfSetOffset = 10;
        if (oldPosition != ViewPosition.Last && itemIndex < endOfSetOffset)
        {
            lock (_loadingSyncRoot)
            {
                if (_isHistoryLoading)
                {
                    return;
                }

                _isHistoryLoading = true;

                // The triggering row is remembered so that VmOnHistoryLoaded can scroll it back
                // into view once rows are inserted.
                _currentLastItem = message;
            }

            // Execute runs outside the lock, and the flag stays set until VmOnHistoryLoaded clears
            // it, so near-top rows are ignored in the meantime.
            LoadMoreCommand?.Execute(message);
        }
    }

    private void OnItemDisappearing(object sender, ItemVisibilityEventArgs e)
    {
        if (ViewModel?.Items is null)
        {
            return;
        }

        var itemIndex = e.ItemIndex;

        if (IsMiddlePosition(itemIndex))
        {
            _viewPosition = ViewPosition.Middle;
        }
    }

    private bool IsMiddlePosition(int index)
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return false;
        }

        // Example with 20 items: at First, rows 0 or 1 disappearing, or at Last, rows 18 or 19
        // (index > 17) disappearing, sets the position to Middle.
        bool isMiddlePosition = _viewPosition == ViewPosition.First && index < 2
                                || _viewPosition == ViewPosition.Last && index > vm.Items.Count - 3;

        return isMiddlePosition;
    }

    private void ScrollToBottom()
    {
        var vm = ViewModel;
        if (vm is null)
        {
            return;
        }

        var item = vm.Items.LastOrDefault();
        if (item is null)
        {
            return;
        }

        Scroll(item, ScrollToPosition.Start);
    }

    private async void VmOnHistoryLoaded(object sender, EventArgs eventArgs)
    {
        var lastItem = _currentLastItem;

        if (ViewModel is { } vm)
        {
            var items = vm.Items;
            // If the remembered row was removed or never set, the last row is used instead; an
            // empty list gives null and skips the scroll.
            if (!items.Contains<object>(lastItem))
            {
                lastItem = items.LastOrDefault();
            }

            if (lastItem != null)
            {
                // ConfigureAwait(false) lets the rest run off the UI thread, which is why Scroll
                // posts its work to the main thread.
                await Task.Delay(150)
                    .ConfigureAwait(false);

                Scroll(lastItem, ScrollToPosition.Start);
            }
        }

        await Task.Delay(25)
                .ConfigureAwait(false);

        // Clearing the flag lets OnItemAppearing start the next load.
        lock (_loadingSyncRoot)
        {
            _isHistoryLoading = false;
        }
    }

    public void SyncPosition()
    {
        _viewPosition = ViewPosition.Last;

        ScrollToBottom();
    }

    public void Scroll(object item, ScrollToPosition position)
    {
        try
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var attempts = 0;
                // If a scroll ran within the last 150 ms, this waits in 150 ms steps. After four
                // waits the fifth check drops the request without scrolling.
                while (DateTime.UtcNow.Subtract(_lastScrollRequest) < _scrollPeriod)
                {
                    attempts++;
                    if (attempts == 5)
                    {
                        return;
                    }

                    await Task.Delay(_scrollPeriod)
                            .ConfigureAwait(true);
                }

                // The item is checked again on the main thread because Items may have changed
                // since the request was posted.
                if (ViewModel is { } vm
                    && vm.Items.Contains<object>(item))
                {
                    var index = vm.Items.IndexOf<object>(item);
                    // The timestamp is taken before ScrollTo, so any Scroll posted within the next
                    // 150 ms waits.
                    _lastScrollRequest = DateTime.UtcNow;

                    ScrollTo(item, position, false);
                }
            });
        }
        catch (Exception e)
        {
            Logger.Exception(this, e);
            Tracker.Report(e);
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (ViewModel is { } vm)
        {
            vm.PropertyChanged += Vm_PropertyChanged;
        }
    }

    private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ViewModel.Items))
        {
            if (ViewModel is { Items: { } container } vm)
            {
                // Each new Items collection gets its own subscription, which sends every
                // collection change to OnChanged.
                container.ObserveCollectionChanges()
                    .Subscribe(x => OnChanged(x));
            }

            // Replacing Items is treated as a finished history load, which clears the loading
            // flag.
            VmOnHistoryLoaded(null, null);
        }
    }

    private void OnChanged(EventPattern<NotifyCollectionChangedEventArgs> ep)
    {
        var e = ep.EventArgs;

        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:

                // Inserts at index 0 take the history path, and inserts at any other index scroll
                // to the bottom; actions other than Add and Reset are ignored.
                if (e.NewStartingIndex == 0)
                {
                    VmOnHistoryLoaded(null, null);
                }
                else
                {
                    Vm_ItemsAdded(null, null);
                }

                break;

            case NotifyCollectionChangedAction.Reset:

                VmOnHistoryLoaded(null, null);

                break;
        }
    }

    private async void Vm_ItemsAdded(object sender, EventArgs e)
    {
        await Task.Delay(25)
            .ConfigureAwait(false);

        ScrollToBottom();
    }

    public void Dispose()
    {
        // Detaches the handler that OnBindingContextChanged attached to the current view model.
        if (ViewModel is { } vm)
        {
            vm.PropertyChanged -= Vm_PropertyChanged;
        }
    }
}
