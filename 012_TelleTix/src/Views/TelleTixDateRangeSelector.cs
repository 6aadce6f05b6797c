/*
 * Provides two generic list pages with a date range selector above a list drawn with template T.
 * They stack their views in the order selector, list, then an empty view. The paged version
 * inserts a pager between the list and the empty view, and passes 45 instead of 0 to its base.
 */
using Xamarin.Forms;
using App.Core;
using TelleTix.ViewModels;
using static TelleTix.GuiHelper;

using Xamarin.CommunityToolkit.Markup;
using TelleTix.Cells;
using TelleTix.Pages;
using TelleTix.Controls;
using TelleTix.Core.Theming;

namespace TelleTix.Views
    {
    public class TelleTixDatePeriodListPage<T> : ListPageBase<T> where T : DataTemplate, new()
        {
        public TelleTixDatePeriodListPage() : base(0)
            {
            layout.Children.Add(new TelleTixDateRangeSelector());
            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(new EmptyView(250));
            }
        }
    public class TelleTixPagedDatePeriodListPage<T> : ListPageBase<T> where T : DataTemplate, new()
        {
        public TelleTixPagedDatePeriodListPage() : base(45)
            {
            layout.Children.Add(new TelleTixDateRangeSelector());
            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(CreatePager());
            layout.Children.Add(new EmptyView(250));
            }

        }
    }
