/*
 * Paged list of chat links, registered to an infinite-scroll page. SetupModel hands Wmid to the
 * model before the base setup runs, and BindModel projects each model item into a LinksListItem.
 * The page passes each shown item to LoadMoreCommand. The command fetches the next page only when
 * the model reports more data and that item is the last row. LoadMore then runs the model's fetch
 * off the UI thread and resets its busy flags in a finally block.
 */
using System.Linq;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Models.Messages;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
    [RegisterViewAttribite(typeof(InfiniteScrollListPage<TemplateSelector<Cells.LinksItemViewCell>>))]
    public class LinksViewModel : ListViewModelBase<LinksListItem, LinksModel>, IInfiniteScrollListViewModel
    {
        private bool _isLoading;

        public string Wmid { get; set; }

        public LinksViewModel() : base(true, true)
        {
            Title = Resx.SR.Messages_Links_Title;
            
            LoadMoreCommand = new ApiCallCommand(async i =>
                {
                    var listItem = i as LinksListItem;

                    if (!Model.CanLoadMore)
                        return;

                    // Example: with 20 rows, only the row at index 19 triggers a load. A row that
                    // is not in Items gives IndexOf -1, which never matches.
                    if (Items.Any() && Items.IndexOf(listItem) == Items.Count - 1)
                        await LoadMore().ConfigureAwait(false);
                });

            SearchVisible = false;
        }

        public Command LoadMoreCommand { get; set; }

        private async Task LoadMore()
        {
            // An overlapping request while a fetch is running returns at once instead of starting
            // a second page load.
            if (_isLoading)
                return;

            try
            {
                _isLoading = true;
                IsBusy = true;
                // ConfigureAwait(true) resumes on the captured context, so the finally block
                // resets IsBusy there.
                await Task.Run(Model.LoadMore).ConfigureAwait(true);
            }
            finally
            {
                IsBusy = false;
                _isLoading = false;
            }
        }

        protected override void SetupModel()
        {
            // Wmid must be assigned before setup runs, because this is the only place it reaches
            // the model.
            Model.Wmid = Wmid;
            base.SetupModel();
        }

        protected override void BindModel()
        {
            SetSourceItems(Model.Items.Connect().MyTransform(
                p => new LinksListItem(p)));

            base.BindModel();
        }
    }
}
