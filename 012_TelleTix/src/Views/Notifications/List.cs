/*
 * Shows notifications in a chat-style DialogListView wrapped in a pull-to-refresh layout,
 * alongside an empty view. Refreshing runs the context's PullToRefreshCommand and keeps
 * IsRefreshing two-way bound to IsBusy. The refresh layout is hidden while IsListEmpty is true. On
 * each binding context change, the page subscribes to the model's OnMakeVisible event so it can
 * scroll the list to a requested item.
 */
using System.Threading.Tasks;
using App.Views.Messages;
using TelleTix.Models.Notifications;
using TelleTix.Pages;
using TelleTix.ViewModels.Notifications;
using Xamarin.Forms;
using App.Core.Controls;
using App.Controls;
using TelleTix.Converters;

namespace TelleTix.Views.Notifications
{
    
    public class List : ListPageBase
    {
        private static readonly DataTemplate Template = new DataTemplate(typeof(DialogMessageCell));

        private readonly DialogListView<ListItem, ListModel> _list ;

        public List() :base(0)
        {
            _list = new DialogListView<ListItem, ListModel>(Template)
             {
                 VerticalOptions   = LayoutOptions.FillAndExpand,
                 HorizontalOptions = LayoutOptions.FillAndExpand,
             };

            View list = _list;

            var pullToRefresh = new PullToRefreshLayout()
            {
                IsPullToRefreshEnabled = true,
            };
            pullToRefresh.SetBinding(PullToRefreshLayout.RefreshCommandProperty, "PullToRefreshCommand");
            pullToRefresh.SetBinding(PullToRefreshLayout.IsRefreshingProperty,
                new Binding(nameof(ViewModel.IsBusy), BindingMode.TwoWay));

            // The list is rotated 180 inside a parent that is also rotated 180, so the two cancel
            // for the list while the refresh layout is upside down.
            pullToRefresh.Rotation =
            _list.Rotation         = 180;


            // A one-row, one-column grid sized by star units, with the list in its only cell.
            var p = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition
                    {
                        Height = new GridLength(1, GridUnitType.Star)
                    },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    }
                }
            };
            p.Add(_list, 0);
            pullToRefresh.Content = p;
            // From here, list refers to the refresh layout, so the visibility binding below hides
            // the whole layout, not just the inner list.
            list = pullToRefresh;

            list.SetBinding(IsVisibleProperty, nameof(ViewModel.IsListEmpty),
                converter: InstancedValueConverter<NotConverter>.Instance);
            BackgroundColor = GuiHelper.Colors.ChatBackground;
            layout.Children.Add(new EmptyView());
            layout.Children.Add(list);

            SetContent(layout, 0);
        }


        /// <summary>
        /// Hides the inherited ViewModel member; null unless the context is a Notifications List
        /// model.
        /// </summary>
        private new ViewModels.Notifications.List ViewModel => BindingContext as ViewModels.Notifications.List;


        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is ViewModels.Notifications.List vm)
            {
                // Removing the handler before adding it keeps a single subscription when the same
                // model is set again.
                vm.OnMakeVisible -= Vm_OnMakeVisible;
                vm.OnMakeVisible += Vm_OnMakeVisible;
            }
        }
        private async void Vm_OnMakeVisible(object sender, ViewModels.Notifications.List.MakeVisibleEventArg e)
        {
            // Waits 50 ms and then scrolls the list to e.Item at e.Position. As async void, any
            // exception here is not seen by the code raising the event.
            await Task.Delay(50);
            _list.Scroll(e.Item, e.Position);
        }

    }
}
