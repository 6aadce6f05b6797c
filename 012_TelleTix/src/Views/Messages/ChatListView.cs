/*
 * Shows the chat messages as a grouped ListView: ItemsSource is the view model's Groups, each
 * group gets a ChatHeaderCell header, and each message gets a cell picked by
 * ChatMessageCellTemplateSelector. Item appear and disappear events, and scroll data passed in
 * through SendScrolled, are forwarded to the view model. The view model's OnMakeVisible event
 * scrolls the given item into view on the main thread. ForceUpdateSize only raises an event for
 * its subscribers.
 */
using System;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;
using TelleTix.ViewModels.Messages;
using TelleTix.Views.Messages;
using TelleTix.Views.Messages.Cells;
using Xamarin.Forms;
using ChatVm = TelleTix.ViewModels.Messages.Chat;

namespace TelleTix.Views.Messages
{
    /// <summary>
    /// Scroll measurements passed to the view model: the visible height, the full content height
    /// and the current vertical offset.
    /// </summary>
    public class ChatListViewScrolledEventArgs : EventArgs
    {
        public double ViewportHeight { get; set; }
        public double ExtentHeight { get; set; }
        public double VerticalOffset { get; set; }
    }
    
    public class ChatListView : ListView
    {
        public event Action ForceUpdateSizeEvent;

        /// <summary>
        /// Both overloads do nothing while the binding context is not a chat view model.
        /// </summary>
        public void SendScrolled(ItemsViewScrolledEventArgs e)
        {
            ViewModel?.OnScrolled(e);
        }

        public void SendScrolled(ChatListViewScrolledEventArgs e)
        {
            ViewModel?.OnScrolled(e);
        }

        public void ForceUpdateSize()
        {
            ForceUpdateSizeEvent?.Invoke();
        }

        private ChatVm ViewModel => BindingContext as ChatVm;

        /// <summary>
        /// The templates are static, so every ChatListView instance shares them.
        /// </summary>
        static readonly DataTemplate ChatGroupHeaderTemplate = new DataTemplate(typeof(ChatHeaderCell));
        static readonly DataTemplateSelector Dts = new ChatMessageCellTemplateSelector();

        /// <summary>
        /// Always RetainElement, which keeps one cell for each item instead of reusing cells while
        /// scrolling.
        /// </summary>
        private static ListViewCachingStrategy ListViewRecycle
        {
            get
            {
                return ListViewCachingStrategy.RetainElement;
            }
        }

        public ChatListView() : base(ListViewRecycle)
        {
            // Clears the selection right away, so tapping a message leaves no row highlighted.
            this.ItemSelected += (sender, e) => { ((ListView) sender).SelectedItem = null; };
            IsPullToRefreshEnabled = false;
            BackgroundColor = Xamarin.Forms.Color.Transparent;
            SeparatorVisibility = SeparatorVisibility.None;
            HasUnevenRows = true; //if you need performance improvements you could set it false and set the row height manually
            ItemTemplate = Dts;
            // Groups is a grouped source, which matches IsGroupingEnabled; each group supplies
            // Title for its header and ShortGroupName for the group short name.
            this.SetBinding(ItemsSourceProperty, nameof(ChatVm.Groups));
            IsGroupingEnabled = true;
            GroupDisplayBinding = new Binding(nameof(ChatDayGroup.Title));
            GroupHeaderTemplate = ChatGroupHeaderTemplate;
            GroupShortNameBinding = new Binding(nameof(ChatDayGroup.ShortGroupName));
            this.SetBinding(IsVisibleProperty, nameof(ChatVm.NoMessages),
                converter: Converters.InstancedValueConverter<Converters.NotConverter>.Instance);
            
            ItemAppearing += OnItemAppearing;
            ItemDisappearing += OnItemDisappearing;
        }

        private void OnItemAppearing(object sender, ItemVisibilityEventArgs itemVisibilityEventArgs)
        {
            ViewModel?.OnItemAppearing(itemVisibilityEventArgs.Item);
        }

        private void OnItemDisappearing(object sender, ItemVisibilityEventArgs itemVisibilityEventArgs)
        {
            ViewModel?.OnItemDisappearing(itemVisibilityEventArgs.Item);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (ViewModel != null)
            {
                // Removing the handler first means that setting the same view model again leaves
                // one subscription instead of two.
                ViewModel.OnMakeVisible -= Vm_OnMakeVisible; // для безопасности
                ViewModel.OnMakeVisible += Vm_OnMakeVisible;
            }
        }

        private void Vm_OnMakeVisible(object sender, MakeVisibleEventArg e)
        {
            // MakeVisible scrolls only as far as needed to bring the item into view.
            Scroll(e.Item, ScrollToPosition.MakeVisible);
        }
        
        private void ScrollImpl(object item, ScrollToPosition position)
        {
            try
            {
                // The scroll is not animated; an exception here is logged and reported instead of
                // being thrown to the caller.
                ScrollTo(item, position, false);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
                Tracker.Report(ex);
            }
        }

        void Scroll(object item, ScrollToPosition position)
        {
            // The scroll is queued on the main thread, so the view model can raise OnMakeVisible
            // from any thread; it runs later, not before this method returns.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                ScrollImpl(item, position);
            });
        }
    }
}
