/*
 * Returns one shared notification cell template for every item in a notifications list, whatever
 * its type, using the list image size.
 */
using Xamarin.Forms;
using TelleTix.Cells;
using static TelleTix.GuiHelper;
using TelleTix.Pages;

namespace TelleTix.Views.CaldeTor
{
    public class NotificationsTemplateSelector : ListPageTemplateSelectorBase
    {
        protected static readonly DataTemplate Single = new DataTemplate(() => new NotificationCell(Styling.ListItemImageSize));
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return Single;
        }
    }
}
