/*
 * Chooses the cell for each discussion list item: a LoadUpDiscussionListItem gets the load-more
 * cell, and any other item, including null, gets the standard discussion cell.
 */
using Xamarin.Forms;
using TelleTix.Cells;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using TelleTix.ViewModels.CaldeTor;

namespace TelleTix.Views.CaldeTor
{
    public class DiscussionTemplateSelector : ListPageTemplateSelectorBase
    {
        protected static readonly DataTemplate Single = new DataTemplate(() => new DiscussionCell(Styling.ListItemImageSize));
        protected static readonly DataTemplate RootSingle = new DataTemplate(() => new LoadMoreDiscussionCell());

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return item is LoadUpDiscussionListItem ? RootSingle : Single;
        }
    }
}
