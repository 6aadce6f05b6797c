using TelleTix.Pages;
using PageBase = TelleTix.Pages.PageBase;

namespace TelleTix.Views.Transactions
{
    // List of operations with a date range filter and a pager.
    public class List : ListPageBase<TransHistoryRowTemplateSelector>
    {
        public List() : base(45)
        {
            // The children stack top to bottom in this order: date filter, list, pager, then the
            // empty-state view.
            layout.Children.Add(new Controls.TelleTixDateRangeSelector());            
            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(CreatePager());
            layout.Children.Add(new EmptyView(250));
        }
    }
}
