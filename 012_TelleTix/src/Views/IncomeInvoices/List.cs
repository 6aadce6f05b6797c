/*
 * Builds an invoice list page by stacking four children into the inherited layout: a date range
 * selector, the list built by CreateList, a pager and an empty-state view.
 */
using TelleTix.Cells;
using Resx;
using TelleTix.Pages;
using TelleTix.ViewModels;
using Xamarin.Forms;
using static TelleTix.Pages.ListPageBase<TelleTix.Cells.TelleTixAvatarThreeRowTemplateSelector>;
using IDataTemplate = TelleTix.Cells.TelleTixAvatarThreeRowTemplateSelector;

namespace TelleTix.Views.IncomeInvoices
{
    public class List : ListPageBase<IDataTemplate>
    {
        public List() : base(45)
        {
            layout.Children.Add(new Controls.TelleTixDateRangeSelector());
            // The order of these Add calls sets the order of the children in layout.
            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(CreatePager());
            layout.Children.Add(new EmptyView());
        }
    }
}
