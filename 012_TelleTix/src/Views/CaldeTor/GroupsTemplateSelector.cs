/*
 * Returns one shared group cell template for every item in a groups list, whatever its type, with
 * cells sized by the list image size.
 */
using Xamarin.Forms;
using TelleTix.Cells;
using static TelleTix.GuiHelper;
using TelleTix.Pages;

namespace TelleTix.Views.CaldeTor
{
    public class GroupsTemplateSelector : ListPageTemplateSelectorBase
    {
        protected static readonly DataTemplate Single = new DataTemplate(() => new GroupItemCell(Styling.ListItemImageSize));
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return Single;
        }
    }
}
