/*
 * Maps feed items to event cells by their runtime type, choosing among single, grouped and service
 * event cells, all built with the shared list image size.
 */
using Xamarin.Forms;
using TelleTix.Cells;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using TelleTix.ViewModels.CaldeTor;

namespace TelleTix.Views.CaldeTor
{
    public class FeedTemplateSelector : ListPageTemplateSelectorBase
    {
        protected static readonly DataTemplate Single = new DataTemplate(() => new SingleEventCell(Styling.ListItemImageSize));
        protected static readonly DataTemplate Service = new DataTemplate(() => new ServiceEventCell(Styling.ListItemImageSize));
        protected static readonly DataTemplate Grouped = new DataTemplate(() => new GroupedEventCell(Styling.ListItemImageSize));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Type patterns are tested in order; an item matching none of them, including null,
            // falls through to the single event cell.
            switch (item)
            {
                case SingleEventFeedListItem _:
                    return Single;
                case GroupedEventFeedListItem _:
                    return Grouped;
                case ServiceEventFeedListItem _:
                    return Service;
            }
            return Single;
        }
    }
}
