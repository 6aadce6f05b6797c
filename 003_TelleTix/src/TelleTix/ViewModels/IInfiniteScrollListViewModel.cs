/*
 * Exposes a settable command used to load more list items.
 */
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
    public interface IInfiniteScrollListViewModel
    {
        Command LoadMoreCommand { get; set; }
    }
}
